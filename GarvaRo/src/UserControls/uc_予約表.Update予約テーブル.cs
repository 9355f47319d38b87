/*
 * Copies a reservation row found through SelectSQL_WEB onto the 予約テーブル row found through
 * SelectSQL, and gives that row the first row's 予約コード. The first lookup is by the current shop, an
 * empty 予約取得日時 and a 元予約コード equal to strYoyakuCode; the second is by that 元予約コード alone. The method
 * builds one parameterised UPDATE whose SET list grows with pairs of p_ClmChk flags and with the
 * first row's WEB予約区分. It then fills SPList_Update under the same conditions, so each @name in the
 * text gets one parameter. Phone, e-mail and birth month/day are copied as stored or passed
 * through Cryptlight.DeCrypt, depending on 暗号コード and the source. After UpdateSQL runs, the new
 * code is quoted and handed to Update予約テーブル_Web.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;


namespace GarvaRo.UserControls
{

    public partial class uc_予約表 : uc_ベース用
    {
        /// <summary>
        /// 予約テーブルを更新
        /// </summary>
        /// <param name="strYoyakuCode">更新対象の予約コード</param>
        private void Update予約テーブル(string strYoyakuCode)
        {
            // Parameters and result table for the first lookup only; the second lookup and the
            // UPDATE each build their own list, so parameter names never collide between
            // statements.
            List<System.Data.SqlClient.SqlParameter> SPList_W = new List<System.Data.SqlClient.SqlParameter>();
            System.Data.DataTable dtYoyaku_W = new System.Data.DataTable();

            // strYoyakuCode is matched against 元予約コード, not 予約コード, in both lookups; the shop code
            // from Classes.Global.g_ShopCode narrows only this first one.
            SPList_W.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約コード", System.Data.SqlDbType.Char), strYoyakuCode));
            SPList_W.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("店舗コード", System.Data.SqlDbType.Char), Classes.Global.g_ShopCode));

            StringBuilder _sb = new StringBuilder();
            _sb.Append("\r\n");
            // Only rows whose 予約取得日時 is still null qualify, so a row that already has that column
            // filled is not picked up again by this method.
            _sb.Append("SELECT * FROM 予約テーブル WHERE 店舗コード = @店舗コード AND 予約取得日時 Is Null AND 元予約コード = @予約コード");

            // Every value written by the UPDATE below is read from row 0 of dtYoyaku_W; when
            // several rows match, the first one the query returns is used and the rest are
            // ignored, since the SELECT has no ORDER BY.
            Classes.Utility.SelectSQL_WEB(_sb, dtYoyaku_W, SPList_W);

            // With no matching row, the method ends without touching the database and without
            // calling Update予約テーブル_Web.
            if (dtYoyaku_W.Rows.Count > 0)
            {


                // _web予約区分 picks which optional columns are written and where phone and birth data
                // come from. Most tests are exact string matches ("PC", "HPB", "yoga", "WEB本社",
                // the half-width katakana values), but kanzashi is matched case-insensitively as a
                // substring, so for example "Kanzashi_2" lowercases to "kanzashi_2" and counts as
                // kanzashi.
                string _web予約区分 = dtYoyaku_W.Rows[0]["WEB予約区分"].ToString();
                // An empty 暗号コード means phone, e-mail and birth values are copied as stored; a
                // non-empty one is passed as the key to Cryptlight.DeCrypt for those fields.
                string 暗号コード = dtYoyaku_W.Rows[0]["暗号コード"].ToString();
                // Although named for the phone number, this variable is reused as scratch for
                // every DeCrypt result (phone, birth month, birth day, e-mail), so its value after
                // any later block is that block's result.
                string 電話番号 = "";
                // Column-name suffix for numbered slots: empty for the first slot, then "2", "3"
                // and so on for the _sub columns, or "1" to "5" for 枠 and 男女指名.
                string _枠s = "";

                _sb = new StringBuilder();
                _sb.Append("\r\n");
                // The second lookup has no shop or 予約取得日時 filter, so it can match a row the first
                // lookup skipped; its row 0 is the one the UPDATE targets.
                _sb.Append("SELECT * FROM 予約テーブル WHERE 元予約コード = @予約コード");

                List<System.Data.SqlClient.SqlParameter> SPList = new List<System.Data.SqlClient.SqlParameter>();
                System.Data.DataTable dtYoyaku = new System.Data.DataTable();
                SPList.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約コード", System.Data.SqlDbType.Char), strYoyakuCode));
                // dtYoyaku is read through SelectSQL rather than SelectSQL_WEB; its row supplies
                // the WHERE key and, for some sources, the phone and birth values.
                Classes.Utility.SelectSQL(_sb, dtYoyaku, SPList);

                // These hold the matched row's own customer data. The phone and birth fields are
                // written back in place of the dtYoyaku_W values when the reservation source is
                // not one of the listed web sources.
                string strKokyakuCode = "";
                string strKokyakuName = "";
                string strTel = "";
                string strYearOfBirth = "";
                string strMonthOfBirth = "";
                string strDayOfBirth = "";
                // No target row means nothing to update: the method returns before any UPDATE is
                // built, and Update予約テーブル_Web is not called.
                if (dtYoyaku.Rows.Count == 0) return;
                strKokyakuCode = dtYoyaku.Rows[0]["顧客コード"].ToString();
                strKokyakuName = dtYoyaku.Rows[0]["顧客名"].ToString();
                strTel = dtYoyaku.Rows[0]["電話番号"].ToString();
                strYearOfBirth = dtYoyaku.Rows[0]["誕生年"].ToString();
                strMonthOfBirth = dtYoyaku.Rows[0]["誕生月"].ToString();
                strDayOfBirth = dtYoyaku.Rows[0]["誕生日"].ToString();





                // The dtYoyaku_W row's 技術者コード is mapped through GetStaffData once here. An empty
                // result makes the 技術者コード parameter blank further down.
                string _技術者コード = GetStaffData(dtYoyaku_W.Rows[0]["技術者コード"].ToString());



                // _cr is only used where 暗号コード is non-empty; each DeCrypt call falls back to ""
                // through ?? when it returns null.
                Classes.Cryptlight _cr = new Classes.Cryptlight();



                // The SET list is built in pieces. Every clause ends with a comma except 付箋内容,
                // which is always appended last, so any new clause must end with a comma and go
                // before the 枠/付箋 tail.
                _sb = new StringBuilder();
                List<System.Data.SqlClient.SqlParameter> SPList_Update = new List<System.Data.SqlClient.SqlParameter>();

                _sb.Append("\r\n");
                _sb.Append("UPDATE\r\n");
                _sb.Append("    予約テーブル\r\n");
                _sb.Append("SET\r\n");
                // 予約コード is overwritten with @新予約コード while the WHERE clause matches @予約コード, the
                // matched row's current code, so the updated row takes the dtYoyaku_W row's code.
                _sb.Append("    予約コード = @新予約コード,\r\n");
                _sb.Append("    顧客コード = @顧客コード,\r\n");
                _sb.Append("    電話番号 = @電話番号,\r\n");
                _sb.Append("    予約時間 = @予約時間,\r\n");
                _sb.Append("    予約分数 = @予約分数,\r\n");
                _sb.Append("    顧客名 = @顧客名,\r\n");
                _sb.Append("    予約日 = @予約日,\r\n");
                _sb.Append("    受付日 = @受付日,\r\n");
                _sb.Append("    受付時間 = @受付時間,\r\n");
                _sb.Append("    来店時間 = @来店時間,\r\n");
                _sb.Append("    開始時間 = @開始時間,\r\n");
                _sb.Append("    終了時間 = @終了時間,\r\n");
                _sb.Append("    マス目 = @マス目,\r\n");
                _sb.Append("    技術コード = @技術コード,\r\n");
                _sb.Append("    技術者コード = @技術者コード,\r\n");
                _sb.Append("    椅子コード = @椅子コード,\r\n");
                _sb.Append("    新規区分 = @新規区分,\r\n");
                _sb.Append("    指名区分 = @指名区分,\r\n");
                _sb.Append("    予約区分 = @予約区分,\r\n");
                _sb.Append("    仮売上_FLG = @仮売上_FLG,\r\n");
                _sb.Append("    受付者コード = @受付者コード,\r\n");
                // The fixed _sub to _sub5 columns match the parameter loop that runs with _cnt =
                // 6; _sub6 to _sub9 are appended only in the lesson block below, where the loop
                // runs with _cnt = 10.
                _sb.Append("    予約時間_sub = @予約時間_sub,\r\n");
                _sb.Append("    予約分数_sub = @予約分数_sub,\r\n");
                _sb.Append("    マス目_sub = @マス目_sub,\r\n");
                _sb.Append("    技術コード_sub = @技術コード_sub,\r\n");
                _sb.Append("    技術者コード_sub = @技術者コード_sub,\r\n");
                _sb.Append("    椅子コード_sub = @椅子コード_sub,\r\n");
                _sb.Append("    予約時間_sub2 = @予約時間_sub2,\r\n");
                _sb.Append("    予約分数_sub2 = @予約分数_sub2,\r\n");
                _sb.Append("    マス目_sub2 = @マス目_sub2,\r\n");
                _sb.Append("    技術コード_sub2 = @技術コード_sub2,\r\n");
                _sb.Append("    技術者コード_sub2 = @技術者コード_sub2,\r\n");
                _sb.Append("    椅子コード_sub2 = @椅子コード_sub2,\r\n");
                _sb.Append("    来店動機 = @来店動機,\r\n");
                _sb.Append("    紹介者コード = @紹介者コード,\r\n");
                _sb.Append("    紹介者 = @紹介者,\r\n");
                _sb.Append("    誕生年 = @誕生年,\r\n");
                _sb.Append("    誕生月 = @誕生月,\r\n");
                _sb.Append("    誕生日 = @誕生日,\r\n");
                _sb.Append("    指名区分_sub = @指名区分_sub,\r\n");
                _sb.Append("    指名区分_sub2 = @指名区分_sub2,\r\n");
                _sb.Append("    予約時間_sub3 = @予約時間_sub3,\r\n");
                _sb.Append("    技術コード_sub3 = @技術コード_sub3,\r\n");
                _sb.Append("    技術者コード_sub3 = @技術者コード_sub3,\r\n");
                _sb.Append("    マス目_sub3 = @マス目_sub3,\r\n");
                _sb.Append("    予約分数_sub3 = @予約分数_sub3,\r\n");
                _sb.Append("    椅子コード_sub3 = @椅子コード_sub3,\r\n");
                _sb.Append("    指名区分_sub3 = @指名区分_sub3,\r\n");
                _sb.Append("    予約時間_sub4 = @予約時間_sub4,\r\n");
                _sb.Append("    技術コード_sub4 = @技術コード_sub4,\r\n");
                _sb.Append("    技術者コード_sub4 = @技術者コード_sub4,\r\n");
                _sb.Append("    マス目_sub4 = @マス目_sub4,\r\n");
                _sb.Append("    予約分数_sub4 = @予約分数_sub4,\r\n");
                _sb.Append("    椅子コード_sub4 = @椅子コード_sub4,\r\n");
                _sb.Append("    指名区分_sub4 = @指名区分_sub4,\r\n");
                _sb.Append("    予約時間_sub5 = @予約時間_sub5,\r\n");
                _sb.Append("    技術コード_sub5 = @技術コード_sub5,\r\n");
                _sb.Append("    技術者コード_sub5 = @技術者コード_sub5,\r\n");
                _sb.Append("    マス目_sub5 = @マス目_sub5,\r\n");
                _sb.Append("    予約分数_sub5 = @予約分数_sub5,\r\n");
                _sb.Append("    椅子コード_sub5 = @椅子コード_sub5,\r\n");
                _sb.Append("    指名区分_sub5 = @指名区分_sub5,\r\n");

                // コメント, キャンセル待ちFLG, 時間チェック対象 and メモ are always written; their parameters are added
                // unconditionally further down.
                _sb.Append("    コメント= @コメント,\r\n");
                _sb.Append("    キャンセル待ちFLG= @キャンセル待ちFLG,\r\n");

                _sb.Append("    時間チェック対象= @時間チェック対象,\r\n");

                _sb.Append("    メモ= @メモ,\r\n");


                // Lesson code and slots _sub6 to _sub9 are added only when both lesson-code flags
                // are true. The parameter section tests the same two flags, adding レッスンコード and
                // raising the slot loop to ten, so the two conditions must change together.
                if ((this.p_ClmChk_予約テーブル_レッスンコード) && (this.p_ClmChk_予約テーブル_Web_レッスンコード))
                {
                    // The bare line break only separates this group in the SQL text; it does not
                    // change the statement.
                    _sb.Append("\r\n");
                    _sb.Append("    レッスンコード = @レッスンコード,\r\n");

                    _sb.Append("    予約時間_sub6 = @予約時間_sub6,\r\n");
                    _sb.Append("    技術コード_sub6 = @技術コード_sub6,\r\n");
                    _sb.Append("    技術者コード_sub6 = @技術者コード_sub6,\r\n");
                    _sb.Append("    マス目_sub6 = @マス目_sub6,\r\n");
                    _sb.Append("    予約分数_sub6 = @予約分数_sub6,\r\n");
                    _sb.Append("    椅子コード_sub6 = @椅子コード_sub6,\r\n");
                    _sb.Append("    指名区分_sub6 = @指名区分_sub6,\r\n");

                    _sb.Append("    予約時間_sub7 = @予約時間_sub7,\r\n");
                    _sb.Append("    技術コード_sub7 = @技術コード_sub7,\r\n");
                    _sb.Append("    技術者コード_sub7 = @技術者コード_sub7,\r\n");
                    _sb.Append("    マス目_sub7 = @マス目_sub7,\r\n");
                    _sb.Append("    予約分数_sub7 = @予約分数_sub7,\r\n");
                    _sb.Append("    椅子コード_sub7 = @椅子コード_sub7,\r\n");
                    _sb.Append("    指名区分_sub7 = @指名区分_sub7,\r\n");

                    _sb.Append("    予約時間_sub8 = @予約時間_sub8,\r\n");
                    _sb.Append("    技術コード_sub8 = @技術コード_sub8,\r\n");
                    _sb.Append("    技術者コード_sub8 = @技術者コード_sub8,\r\n");
                    _sb.Append("    マス目_sub8 = @マス目_sub8,\r\n");
                    _sb.Append("    予約分数_sub8 = @予約分数_sub8,\r\n");
                    _sb.Append("    椅子コード_sub8 = @椅子コード_sub8,\r\n");
                    _sb.Append("    指名区分_sub8 = @指名区分_sub8,\r\n");

                    _sb.Append("    予約時間_sub9 = @予約時間_sub9,\r\n");
                    _sb.Append("    技術コード_sub9 = @技術コード_sub9,\r\n");
                    _sb.Append("    技術者コード_sub9 = @技術者コード_sub9,\r\n");
                    _sb.Append("    マス目_sub9 = @マス目_sub9,\r\n");
                    _sb.Append("    予約分数_sub9 = @予約分数_sub9,\r\n");
                    _sb.Append("    椅子コード_sub9 = @椅子コード_sub9,\r\n");
                    _sb.Append("    指名区分_sub9 = @指名区分_sub9,\r\n");
                }
                // Kana name, Web予約区分, e-mail and customer gender are written for the listed
                // sources, any kanzashi source, or when both Cloud区分 flags are true. The parameter
                // block that adds カナ名, Web予約区分, 顧客性別 and PCe_mailアドレス repeats this exact
                // condition; editing one without the other leaves a name with no value or a value
                // with no name.
                if ((_web予約区分 == "PC") || (_web予約区分 == "ﾚｺｻﾛ") || (_web予約区分 == "ﾘｻﾞﾋﾞｱ") ||
                    (_web予約区分 == "BeautyMerist") || (_web予約区分 == "HPB") || (_web予約区分 == "yoga" )
                                                     || (_web予約区分.ToLower().Contains("kanzashi")) ||
                    ((this.p_ClmChk_予約テーブル_Cloud区分) && (this.p_ClmChk_予約テーブル_Web_Cloud区分)))
                {

                    _sb.Append("    カナ名 = @カナ名,\r\n");
                    _sb.Append("    Web予約区分 = @Web予約区分,\r\n");
                    _sb.Append("    PCe_mailアドレス = @PCe_mailアドレス,\r\n");
                    _sb.Append("    顧客性別 = @顧客性別,\r\n");


                }
                else if (_web予約区分 == "WEB本社")
                {
                    // A WEB本社 source that fails the test above writes only Web予約区分, matched by the
                    // WEB本社 branch in the parameter section.
                    _sb.Append(" Web予約区分 = @Web予約区分, ");
                }
                string _slot_name = "";
                if (_web予約区分.ToLower().Contains("kanzashi"))
                    _slot_name = Classes.Global.Selectかんざし経路名(_web予約区分);
                // ﾚｺｻﾛ, ﾘｻﾞﾋﾞｱ, BeautyMerist and kanzashi sources may write 予約者ID, 予約ID and
                // クーポン情報, each only when its pair of flags is true; the same nesting is repeated
                // where the parameters are added.
                if ((_web予約区分 == "ﾚｺｻﾛ") || (_web予約区分 == "ﾘｻﾞﾋﾞｱ") || (_web予約区分 == "BeautyMerist") ||
                        (_web予約区分.ToLower().Contains("kanzashi")))
                {
                    if ((this.p_ClmChk_予約テーブル_予約者ID) && (this.p_ClmChk_予約テーブル_Web_予約者ID))
                        _sb.Append(" 予約者ID = @予約者ID, ");
                    if ((this.p_ClmChk_予約テーブル_予約ID) && (this.p_ClmChk_予約テーブル_Web_予約ID))
                        _sb.Append(" 予約ID = @予約ID, ");
                    if ((this.p_ClmChk_予約テーブル_クーポン情報) && (this.p_ClmChk_予約テーブル_Web_クーポン情報))
                        _sb.Append(" クーポン情報 = @クーポン情報, ");
                }
                else if (((_web予約区分 == "PC") || (_web予約区分 == "HPB")) && (this.p_ClmChk_予約テーブル_クーポン情報) && (this.p_ClmChk_予約テーブル_Web_クーポン情報))
                {
                    // PC and HPB sources get only the coupon column, and only when both coupon
                    // flags are true.
                    _sb.Append(" クーポン情報 = @クーポン情報, ");
                }

                // From here each optional column is written only when both its p_ClmChk property
                // and its Web counterpart are true; each test is repeated, in the same form, in
                // the parameter section.
                if ((this.p_ClmChk_予約テーブル_性別) && (this.p_ClmChk_予約テーブル_Web_性別))
                    _sb.Append(" 性別 = @性別, ");
                if ((this.p_ClmChk_予約テーブル_男女指名) && (this.p_ClmChk_予約テーブル_Web_男女指名))
                {
                    // The 男女指名 group covers the base column plus 1 to 5, six names in all, matched
                    // by a six-pass loop over the same suffixes when parameters are added.
                    _sb.Append("\r\n");
                    _sb.Append("    男女指名 = @男女指名,\r\n");
                    _sb.Append("    男女指名1 = @男女指名1,\r\n");
                    _sb.Append("    男女指名2 = @男女指名2,\r\n");
                    _sb.Append("    男女指名3 = @男女指名3,\r\n");
                    _sb.Append("    男女指名4 = @男女指名4,\r\n");
                    _sb.Append("    男女指名5 = @男女指名5,\r\n");
                }
                if ((this.p_ClmChk_予約テーブル_家族情報) && (this.p_ClmChk_予約テーブル_Web_家族情報))
                {
                    // The 家族情報 group covers the base column plus _sub to _sub5, matched by six
                    // explicit parameters below under the same flags.
                    _sb.Append("\r\n");
                    _sb.Append("    家族情報 = @家族情報,\r\n");
                    _sb.Append("    家族情報_sub = @家族情報_sub,\r\n");
                    _sb.Append("    家族情報_sub2 = @家族情報_sub2,\r\n");
                    _sb.Append("    家族情報_sub3 = @家族情報_sub3,\r\n");
                    _sb.Append("    家族情報_sub4 = @家族情報_sub4,\r\n");
                    _sb.Append("    家族情報_sub5 = @家族情報_sub5,\r\n");
                }


                if ((this.p_ClmChk_予約テーブル_予約施術) && (this.p_ClmChk_予約テーブル_Web_予約施術))
                    _sb.Append(" 予約施術 = @予約施術, ");
                if ((this.p_ClmChk_予約テーブル_asmobi会員登録FLG) && (this.p_ClmChk_予約テーブル_Web_asmobi会員登録FLG))
                    _sb.Append(" asmobi会員登録FLG = @asmobi会員登録FLG, ");
                // The かんざし flags use the p_ClmChk_Web_予約テーブル_ name order rather than
                // p_ClmChk_予約テーブル_Web_; the parameter section uses the same pair.
                if ((this.p_ClmChk_予約テーブル_かんざし予約ID) && (this.p_ClmChk_Web_予約テーブル_かんざし予約ID))
                    _sb.Append(" かんざし予約ID = @かんざし予約ID, ");
                if ((this.p_ClmChk_予約テーブル_かんざしログID) && (this.p_ClmChk_Web_予約テーブル_かんざしログID))
                    _sb.Append(" かんざしログID = @かんざしログID, ");
                // The Cloud予約区分 column is written whenever both Cloud区分 flags are true,
                // independent of the source checks above.
                if ((this.p_ClmChk_予約テーブル_Cloud区分) && (this.p_ClmChk_予約テーブル_Web_Cloud区分))
                    _sb.Append(" Cloud予約区分 = @Cloud予約区分, ");
                if ((this.p_ClmChk_予約テーブル_元予約コード) && (this.p_ClmChk_予約テーブル_Web_元予約コード))
                    _sb.Append(" 元予約コード = @元予約コード, ");
                if ((this.p_ClmChk_予約テーブル_予約施術1) && (this.p_ClmChk_予約テーブル_Web_予約施術1))
                    _sb.Append(" 予約施術1 = @予約施術1, ");
                if ((this.p_ClmChk_予約テーブル_予約施術2) && (this.p_ClmChk_予約テーブル_Web_予約施術2))
                    _sb.Append(" 予約施術2 = @予約施術2, ");
                if ((this.p_ClmChk_予約テーブル_予約施術3) && (this.p_ClmChk_予約テーブル_Web_予約施術3))
                    _sb.Append(" 予約施術3 = @予約施術3, ");
                if ((this.p_ClmChk_予約テーブル_予約施術4) && (this.p_ClmChk_予約テーブル_Web_予約施術4))
                    _sb.Append(" 予約施術4 = @予約施術4, ");
                if ((this.p_ClmChk_予約テーブル_予約施術5) && (this.p_ClmChk_予約テーブル_Web_予約施術5))
                    _sb.Append(" 予約施術5 = @予約施術5, ");
                // 早予約FLG is the last optional column; everything after it is always present.
                if ((this.p_ClmChk_予約テーブル_早予約FLG) && (this.p_ClmChk_Web_予約テーブル_早予約FLG))
                    _sb.Append(" 早予約FLG = @早予約FLG, ");

                // 枠 and 枠1 to 枠5 plus グループ and the 付箋 columns are always written; 枠 names match
                // the six-pass loop that builds their parameters.
                _sb.Append("\r\n");
                _sb.Append("    枠 = @枠,\r\n");
                _sb.Append("    枠1 = @枠1,\r\n");
                _sb.Append("    枠2 = @枠2,\r\n");
                _sb.Append("    枠3 = @枠3,\r\n");
                _sb.Append("    枠4 = @枠4,\r\n");
                _sb.Append("    枠5 = @枠5,\r\n");
                _sb.Append("    グループ = @グループ,\r\n");
                _sb.Append("    付箋FLG = @付箋FLG,\r\n");
                // 付箋内容 carries no trailing comma because it closes the SET list; every optional
                // clause above ends with one.
                _sb.Append("    付箋内容 = @付箋内容\r\n");
                _sb.Append("WHERE\r\n");
                // The WHERE clause targets the matched row by its own code, not by 元予約コード, so only
                // that one row is changed even if several share the 元予約コード.
                _sb.Append("    予約コード = @予約コード \r\n");

                // The old code comes from the dtYoyaku row and is trimmed, since a Char column can
                // return padded text that would not match the parameter value otherwise.
                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約コード", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku.Rows[0]["予約コード"].ToString().Trim())));//元の予約コード
                // The new code is the dtYoyaku_W row's 予約コード, also trimmed; it becomes the row's
                // key after the update.
                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("新予約コード", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["予約コード"].ToString().Trim())));
                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("顧客コード", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["顧客コード"].ToString().Trim())));
                // Time columns are normalised to "HH:mm": a stored "10:30:00" parses to a DateTime
                // and is written as "10:30". An empty value is written as "" without parsing,
                // because DateTime.Parse would throw on it.
                if (dtYoyaku_W.Rows[0]["予約時間"].ToString() == "")
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約時間", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));

                }
                else
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約時間", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(DateTime.Parse(dtYoyaku_W.Rows[0]["予約時間"].ToString()).ToString("HH:mm"))));

                }

                // 予約分数, 顧客名 and the two dates are copied from the dtYoyaku_W row as text, without
                // trimming or reformatting.
                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約分数", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["予約分数"].ToString())));
                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("顧客名", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["顧客名"].ToString())));
                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約日", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["予約日"].ToString())));
                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("受付日", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["受付日"].ToString())));
                if (dtYoyaku_W.Rows[0]["受付時間"].ToString() == "")
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("受付時間", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));
                }
                else
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("受付時間", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(DateTime.Parse(dtYoyaku_W.Rows[0]["受付時間"].ToString()).ToString("HH:mm"))));
                }
                if (dtYoyaku_W.Rows[0]["来店時間"].ToString() == "")
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("来店時間", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));
                }
                else
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("来店時間", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(DateTime.Parse(dtYoyaku_W.Rows[0]["来店時間"].ToString()).ToString("HH:mm"))));
                }
                if (dtYoyaku_W.Rows[0]["開始時間"].ToString() == "")
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("開始時間", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));
                }
                else
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("開始時間", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(DateTime.Parse(dtYoyaku_W.Rows[0]["開始時間"].ToString()).ToString("HH:mm"))));
                }
                if (dtYoyaku_W.Rows[0]["終了時間"].ToString() == "")
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("終了時間", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));
                }
                else
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("終了時間", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(DateTime.Parse(dtYoyaku_W.Rows[0]["終了時間"].ToString()).ToString("HH:mm"))));
                }

                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("マス目", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["マス目"].ToString())));
                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("技術コード", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["技術コード"].ToString())));
                // 技術者コード is blank if the row's value is empty or GetStaffData returned empty;
                // otherwise the mapped value from GetStaffData is written, not the raw one.
                if ((dtYoyaku_W.Rows[0]["技術者コード"].ToString() == "") || (_技術者コード == ""))
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("技術者コード", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));
                }
                else
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("技術者コード", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(_技術者コード)));
                }
                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("椅子コード", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["椅子コード"].ToString())));
                // 新規区分 values "" and "0" are both written as "", so for example a stored "0" is
                // cleared while "1" is copied through.
                if (dtYoyaku_W.Rows[0]["新規区分"].ToString() == "" || dtYoyaku_W.Rows[0]["新規区分"].ToString() == "0")
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("新規区分", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));
                }
                else
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("新規区分", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["新規区分"].ToString())));
                }
                // 指名区分 keeps only the value "1"; any other value, including "0" or empty, is
                // written as "".
                if (dtYoyaku_W.Rows[0]["指名区分"].ToString() == "1")
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("指名区分", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["指名区分"].ToString())));
                }
                else
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("指名区分", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));
                }
                // 予約区分 follows the same rule as 指名区分: "1" is copied, anything else becomes "".
                if (dtYoyaku_W.Rows[0]["予約区分"].ToString() == "1")
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約区分", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["予約区分"].ToString())));
                }
                else
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約区分", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));
                }
                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("仮売上_FLG", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["仮売上_FLG"].ToString())));
                if ((dtYoyaku_W.Rows[0]["受付者コード"].ToString() == "") || (_技術者コード == ""))
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("受付者コード", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));
                }
                else
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("受付者コード", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(_技術者コード)));
                }


                // Phone source. For PC, ﾚｺｻﾛ, ﾘｻﾞﾋﾞｱ and HPB the dtYoyaku_W phone is used. For
                // every other source, including BeautyMerist and kanzashi, the matched row's phone
                // (strTel) is kept, unless the cloud setting is on and the row is "A-Cloud".
                // Exactly one 電話番号 parameter is added on every path.
                if (_web予約区分 != "PC" && _web予約区分 != "ﾚｺｻﾛ" && _web予約区分 != "ﾘｻﾞﾋﾞｱ" &&
                    _web予約区分 != "HPB")
                {
                    // The cloud path needs GetHensuData("90110") to return "1" and both Cloud区分
                    // flags true; otherwise the else branch keeps strTel.
                    if (Classes.Global.GetHensuData("90110") == "1" && (this.p_ClmChk_予約テーブル_Cloud区分) && (this.p_ClmChk_予約テーブル_Web_Cloud区分))
                    {
                        // Only a Cloud予約区分 of exactly "A-Cloud" takes the dtYoyaku_W phone; any
                        // other cloud value falls back to the matched row's phone.
                        if (dtYoyaku_W.Rows[0]["Cloud予約区分"].ToString() == "A-Cloud")
                        {
                            if (暗号コード == "")
                            {
                                if (dtYoyaku_W.Rows[0]["電話番号"].ToString() == "")
                                {
                                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("電話番号", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));
                                }
                                else
                                {
                                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("電話番号", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["電話番号"].ToString())));
                                }
                            }
                            else
                            {
                                // With a key present the stored phone is decrypted; a null or
                                // empty result is written as "".
                                電話番号 = _cr.DeCrypt(暗号コード, dtYoyaku_W.Rows[0]["電話番号"].ToString()) ?? "";
                                if (電話番号 == "")
                                {
                                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("電話番号", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));
                                }
                                else
                                {
                                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("電話番号", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(電話番号)));
                                }
                            }
                        }
                        else
                        {
                            // Non-A-Cloud rows keep the phone already on the matched row, so the
                            // update does not replace it.
                            if (strTel == "")
                            {
                                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("電話番号", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));
                            }
                            else
                            {
                                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("電話番号", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(strTel)));
                            }
                        }
                    }
                    else
                    {
                        if (strTel == "")
                        {
                            SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("電話番号", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));
                        }
                        else
                        {
                            SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("電話番号", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(strTel)));
                        }
                    }
                }
                else
                {
                    // For the listed web sources the dtYoyaku_W phone is copied as stored when
                    // there is no key, or decrypted with 暗号コード when there is one.
                    if (暗号コード == "")
                    {
                        if (dtYoyaku_W.Rows[0]["電話番号"].ToString() == "")
                        {
                            SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("電話番号", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));
                        }
                        else
                        {
                            SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("電話番号", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["電話番号"].ToString())));
                        }
                    }
                    else
                    {
                        電話番号 = _cr.DeCrypt(暗号コード, dtYoyaku_W.Rows[0]["電話番号"].ToString()) ?? "";
                        if (電話番号 == "")
                        {
                            SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("電話番号", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));
                        }
                        else
                        {
                            SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("電話番号", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(電話番号)));
                        }
                    }

                }

                // _cnt is one past the last slot index: 10 yields slots 1 to 9 (_sub to _sub9)
                // when the lesson columns exist, 6 yields slots 1 to 5 (_sub to _sub5), matching
                // the SET text built above.
                int _cnt = 0;
                if ((this.p_ClmChk_予約テーブル_レッスンコード) && (this.p_ClmChk_予約テーブル_Web_レッスンコード))
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("レッスンコード", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["レッスンコード"].ToString())));
                    _cnt = 10; 
                }
                else
                {
                    _cnt = 6;
                }
                // Trace: i = 1 gives suffix "" and names like 予約時間_sub; i = 2 gives "2" and
                // 予約時間_sub2; with _cnt = 6 the last pass is i = 5 and 予約時間_sub5. Each pass adds
                // seven parameters.
                for (int i = 1; i < _cnt; i++)
                {
                    if (i > 1)
                    {
                        _枠s = i.ToString();
                    }
                    else
                    {
                        _枠s = "";
                    }

                    if (dtYoyaku_W.Rows[0]["予約時間_sub" + _枠s].ToString() == "")
                    {
                        SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約時間_sub" + _枠s, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));

                    }
                    else
                    {
                        // Sub-slot times get the same "HH:mm" normalisation as the main times, and
                        // an empty value is skipped for the same reason.
                        SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約時間_sub" + _枠s, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(DateTime.Parse(dtYoyaku_W.Rows[0]["予約時間_sub" + _枠s].ToString()).ToString("HH:mm"))));

                    }

                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約分数_sub" + _枠s, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["予約分数_sub" + _枠s].ToString())));
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("マス目_sub" + _枠s, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["マス目_sub" + _枠s].ToString())));
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("技術コード_sub" + _枠s, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["技術コード_sub" + _枠s].ToString())));
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("椅子コード_sub" + _枠s, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["椅子コード_sub" + _枠s].ToString())));
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("指名区分_sub" + _枠s, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["指名区分_sub" + _枠s].ToString())));

                    // Each slot's staff code is mapped through GetStaffData separately; a blank
                    // raw value or a blank mapping writes "".
                    string _技術者コードs = GetStaffData(dtYoyaku_W.Rows[0]["技術者コード_sub" + _枠s].ToString());
                    if ((dtYoyaku_W.Rows[0]["技術者コード_sub" + _枠s].ToString() == "") || (_技術者コードs == ""))
                    {
                        SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("技術者コード_sub" + _枠s, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));
                    }
                    else
                    {
                        SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("技術者コード_sub" + _枠s, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(_技術者コードs)));
                    }

                }
                // 来店動機 and the two 紹介者 columns are copied from the dtYoyaku_W row as text, with no
                // reformatting.
                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("来店動機", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["来店動機"].ToString())));
                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("紹介者コード", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["紹介者コード"].ToString())));
                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("紹介者", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["紹介者"].ToString())));

                // Single quotes in コメント are replaced with backticks before writing; メモ, カナ名 and
                // クーポン情報 get the same replacement, while other text columns are copied unchanged.
                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("コメント", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["コメント"].ToString().Replace("'", "`"))));
                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("キャンセル待ちFLG", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["キャンセル待ちFLG"].ToString())));

                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("時間チェック対象", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["時間チェック対象"].ToString())));

                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("メモ", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["メモ"].ToString().Replace("'", "`"))));
                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("グループ", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["グループ"].ToString())));

                // Each optional parameter here mirrors an optional SET clause above with the
                // identical pair of flags.
                if ((this.p_ClmChk_予約テーブル_性別) && (this.p_ClmChk_予約テーブル_Web_性別))
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("性別", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["性別"].ToString())));
                }

                if ((this.p_ClmChk_予約テーブル_予約施術) && (this.p_ClmChk_予約テーブル_Web_予約施術))
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約施術", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["予約施術"].ToString())));

                }
                if ((this.p_ClmChk_予約テーブル_asmobi会員登録FLG) && (this.p_ClmChk_予約テーブル_Web_asmobi会員登録FLG))
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("asmobi会員登録FLG", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["asmobi会員登録FLG"].ToString())));
                }


                // Birth data. Sources other than PC, ﾚｺｻﾛ, ﾘｻﾞﾋﾞｱ, BeautyMerist, HPB and kanzashi
                // keep the matched row's own year, month and day. This source list differs from
                // the phone list, since BeautyMerist and kanzashi appear here but not there.
                if ((_web予約区分 != "PC") && (_web予約区分 != "ﾚｺｻﾛ") && (_web予約区分 != "ﾘｻﾞﾋﾞｱ") &&
                    (_web予約区分 != "BeautyMerist") && (_web予約区分 != "HPB") &&
                    (!_web予約区分.ToLower().Contains("kanzashi")))
                {


                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生年", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(strYearOfBirth)));
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生月", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(strMonthOfBirth)));
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生日", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(strDayOfBirth)));
                }
                else
                {
                    // For the listed sources the birth year is always written as "", and only
                    // month and day come from the dtYoyaku_W row.
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生年", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("")));
                    // With no key, or for ﾚｺｻﾛ and ﾘｻﾞﾋﾞｱ even with a key, month and day are
                    // copied as stored.
                    if (暗号コード == "" || _web予約区分 == "ﾚｺｻﾛ" || _web予約区分 == "ﾘｻﾞﾋﾞｱ")
                    {
                        SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生月", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["誕生月"].ToString())));
                        SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生日", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["誕生日"].ToString())));
                    }
                    else
                    {
                        // Otherwise each field is tested with int.TryParse: a value such as "4"
                        // parses and is copied as is, while a value that is not an integer is
                        // treated as encrypted and passed to DeCrypt. _monthval is only the out
                        // target and its number is not used.
                        int _monthval = 0;
                        bool _ismonth = false;
                        _ismonth = int.TryParse(dtYoyaku_W.Rows[0]["誕生月"].ToString(), out _monthval);
                        if (_ismonth)
                        {
                            SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生月", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["誕生月"].ToString())));
                        }
                        else
                        {
                            電話番号 = _cr.DeCrypt(暗号コード, dtYoyaku_W.Rows[0]["誕生月"].ToString()) ?? "";
                            SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生月", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(電話番号)));
                        }
                        // The same test is repeated for the birth day, reusing _ismonth and
                        // _monthval.
                        _ismonth = int.TryParse(dtYoyaku_W.Rows[0]["誕生日"].ToString(), out _monthval);
                        if (_ismonth)
                        {
                            SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生日", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["誕生日"].ToString())));
                        }
                        else
                        {
                            電話番号 = _cr.DeCrypt(暗号コード, dtYoyaku_W.Rows[0]["誕生日"].ToString()) ?? "";
                            SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生日", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(電話番号)));
                        }
                    }
                }

                // Same condition as the SET group that adds カナ名, Web予約区分, PCe_mailアドレス and 顧客性別;
                // the four parameters here must stay in step with those four clauses.
                if ((_web予約区分 == "PC") || (_web予約区分 == "ﾚｺｻﾛ") || (_web予約区分 == "ﾘｻﾞﾋﾞｱ") ||
                    (_web予約区分 == "BeautyMerist") || (_web予約区分 == "HPB") ||
                    (_web予約区分 == "yoga") || (_web予約区分.ToLower().Contains("kanzashi")) ||
                    ((this.p_ClmChk_予約テーブル_Cloud区分) && (this.p_ClmChk_予約テーブル_Web_Cloud区分)))
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("カナ名", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["カナ名"].ToString().Replace("'", "`"))));
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Web予約区分", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["Web予約区分"].ToString())));

                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("顧客性別", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["顧客性別"].ToString())));
                    // PCe_mailアドレス is filled from the dtYoyaku_W row's 携帯e_mailアドレス column, as
                    // stored when 暗号コード is empty or decrypted with it otherwise.
                    if (暗号コード == "")
                    {
                        SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("PCe_mailアドレス", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["携帯e_mailアドレス"].ToString())));
                    }
                    else
                    {
                        電話番号 = _cr.DeCrypt(暗号コード, dtYoyaku_W.Rows[0]["携帯e_mailアドレス"].ToString()) ?? "";
                        SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("PCe_mailアドレス", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(電話番号)));
                    }
                }
                else if (_web予約区分 == "WEB本社")
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Web予約区分", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["Web予約区分"].ToString())));
                }

                // The ID and coupon parameters repeat the nesting and flags of the SET block
                // above; クーポン情報 also has its single quotes replaced with backticks.
                if ((_web予約区分 == "ﾚｺｻﾛ") || (_web予約区分 == "ﾘｻﾞﾋﾞｱ") || (_web予約区分 == "BeautyMerist") ||
                        (_web予約区分.ToLower().Contains("kanzashi")))
                {
                    if ((this.p_ClmChk_予約テーブル_予約者ID) && (this.p_ClmChk_予約テーブル_Web_予約者ID))
                    {
                        SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約者ID", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["予約者ID"].ToString())));
                    }
                    if ((this.p_ClmChk_予約テーブル_予約ID) && (this.p_ClmChk_予約テーブル_Web_予約ID))
                    {
                        SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約ID", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["予約ID"].ToString())));
                    }
                    if ((this.p_ClmChk_予約テーブル_クーポン情報) && (this.p_ClmChk_予約テーブル_Web_クーポン情報))
                    {
                        SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("クーポン情報", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["クーポン情報"].ToString().Replace("'", "`"))));
                    }
                }
                else if (((_web予約区分 == "PC") || (_web予約区分 == "HPB")) && (this.p_ClmChk_予約テーブル_クーポン情報) && (this.p_ClmChk_予約テーブル_Web_クーポン情報))
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("クーポン情報", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["クーポン情報"].ToString().Replace("'", "`"))));
                }

                // j = 0 gives 枠, j = 1 to 5 give 枠1 to 枠5: six parameters, one per 枠 clause in the
                // SET text.
                for (int j = 0; j < 6; j++)
                {
                    _枠s = (j == 0 ? "" : j.ToString());
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("枠" + _枠s, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["枠" + _枠s].ToString())));
                }
                // Same six suffixes for 男女指名, added only under the flags that added the 男女指名
                // clauses.
                if ((this.p_ClmChk_予約テーブル_男女指名) && (this.p_ClmChk_予約テーブル_Web_男女指名))
                {
                    for (int j = 0; j < 6; j++)
                    {
                        _枠s = (j == 0 ? "" : j.ToString());
                        SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("男女指名" + _枠s, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["男女指名" + _枠s].ToString())));
                    }
                }
                // The six 家族情報 parameters are listed one by one and must match the six clauses
                // appended under the same flags.
                if ((this.p_ClmChk_予約テーブル_家族情報) && (this.p_ClmChk_予約テーブル_Web_家族情報))
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族情報", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["家族情報"].ToString())));
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族情報_sub", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["家族情報_sub"].ToString())));
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族情報_sub2", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["家族情報_sub2"].ToString())));
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族情報_sub3", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["家族情報_sub3"].ToString())));
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族情報_sub4", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["家族情報_sub4"].ToString())));
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族情報_sub5", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["家族情報_sub5"].ToString())));
                }
                // The かんざし parameters use the same p_ClmChk_Web_予約テーブル_ flag pair as their SET
                // clauses.
                if ((this.p_ClmChk_予約テーブル_かんざし予約ID) && (this.p_ClmChk_Web_予約テーブル_かんざし予約ID))
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("かんざし予約ID", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["かんざし予約ID"].ToString())));
                }
                if ((this.p_ClmChk_予約テーブル_かんざしログID) && (this.p_ClmChk_Web_予約テーブル_かんざしログID))
                {
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("かんざしログID", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["かんざしログID"].ToString())));
                }
                // The remaining optional parameters each repeat the flag pair of their SET clause;
                // adding a clause above needs a matching parameter here under the same test.
                if ((this.p_ClmChk_予約テーブル_Cloud区分) && (this.p_ClmChk_予約テーブル_Web_Cloud区分))
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Cloud予約区分", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["Cloud予約区分"].ToString())));
                if ((this.p_ClmChk_予約テーブル_元予約コード) && (this.p_ClmChk_予約テーブル_Web_元予約コード))
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("元予約コード", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["元予約コード"].ToString())));
                if ((this.p_ClmChk_予約テーブル_予約施術1) && (this.p_ClmChk_予約テーブル_Web_予約施術1))
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約施術1", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["予約施術1"].ToString())));
                if ((this.p_ClmChk_予約テーブル_予約施術2) && (this.p_ClmChk_予約テーブル_Web_予約施術2))
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約施術2", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["予約施術2"].ToString())));
                if ((this.p_ClmChk_予約テーブル_予約施術3) && (this.p_ClmChk_予約テーブル_Web_予約施術3))
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約施術3", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["予約施術3"].ToString())));
                if ((this.p_ClmChk_予約テーブル_予約施術4) && (this.p_ClmChk_予約テーブル_Web_予約施術4))
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約施術4", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["予約施術4"].ToString())));
                if ((this.p_ClmChk_予約テーブル_予約施術5) && (this.p_ClmChk_予約テーブル_Web_予約施術5))
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約施術5", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["予約施術5"].ToString())));
                if ((this.p_ClmChk_予約テーブル_早予約FLG) && (this.p_ClmChk_Web_予約テーブル_早予約FLG))
                    SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("早予約FLG", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["早予約FLG"].ToString())));

                // The two 付箋 parameters close the list, matching the always-present tail of the
                // SET text.
                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("付箋FLG", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["付箋FLG"].ToString())));
                SPList_Update.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("付箋内容", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(dtYoyaku_W.Rows[0]["付箋内容"].ToString())));

                // At this point every @name used in _sb has been added once to SPList_Update, and
                // UpdateSQL runs the statement with them.
                Classes.Utility.UpdateSQL(_sb, SPList_Update);

                // The new 予約コード is trimmed and wrapped in single quotes, so a code ABC becomes
                // 'ABC', before being passed on.
                string _strYoyaku = "";
                _strYoyaku = _strYoyaku + "'" + dtYoyaku_W.Rows[0]["予約コード"].ToString().Trim() + "'";
                // Update予約テーブル_Web is called only after UpdateSQL, and only on paths where both
                // lookups found a row.
                Update予約テーブル_Web(_strYoyaku);
            }
        }
    }
}
