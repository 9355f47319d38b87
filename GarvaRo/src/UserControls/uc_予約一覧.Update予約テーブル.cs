/*
 * Copies a reservation row from the web side onto the matching local row of 予約テーブル. Update予約テーブル
 * reads the first web row whose 元予約コード equals the given code, then the local row that has that
 * 予約コード. It builds a single UPDATE whose SET list grows with the paired p_ClmChk_ column flags and
 * with the row's WEB予約区分, and fills a parameter list that must hold a value for every placeholder
 * the SQL text ends up with. Phone, birth and mail values may first be decrypted with the row's
 * 暗号コード through Cryptlight. After the local UPDATE runs, the quoted code is passed to
 * Update予約テーブル_Web.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    public partial class uc_予約一覧 : uc_ベース用
    {
        /// <summary>
        /// 関係する予約に変更をかける
        /// </summary>
        private void Update予約テーブル(String strYoyakuCode)
        {
            // Parameters for the web lookup. The shop code comes from Classes.Global.g_ShopCode,
            // so only rows belonging to the current shop can match.
            List<SqlParameter> lst = new List<SqlParameter>();
            DataTable dtData = new DataTable();
            // The code is bound as a Char parameter and is used as given, with no trimming.
            lst.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), strYoyakuCode));
            lst.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Classes.Global.g_ShopCode));

            StringBuilder sql = new StringBuilder();
            // Selects web rows whose 元予約コード is the given code and whose 予約取得日時 is still null. If
            // several rows match, only the first is used below.
            sql.Append("\r\nSELECT * FROM 予約テーブル WHERE 店舗コード = @店舗コード AND 予約取得日時 Is Null AND 元予約コード = @予約コード");
            // This read goes through SelectSQL_WEB, while the local row below is read through
            // SelectSQL. dtData is the source of almost every value written later.
            Classes.Utility.SelectSQL_WEB(sql, dtData, lst);

            // If no web row matches, the method ends without touching either table and without
            // calling Update予約テーブル_Web.
            if(dtData.Rows.Count > 0)
            {
                //予約区分・・・WEB or 暗号予約
                String strWebYoyakukbn = dtData.Rows[0]["WEB予約区分"].ToString();
                // 暗号コード is the key passed to Cryptlight.DeCrypt. Where the branches below test it,
                // an empty key means phone, birth and mail values are copied as stored instead of
                // being decrypted.
                string AngoCode = dtData.Rows[0]["暗号コード"].ToString();

                // strTenwa receives the result of every decryption, not only the phone. strPlus
                // holds the column-name suffix in the numbered-column loops.
                String strTenwa = "";
                String strPlus = "";

                //予約テーブル更新処理
                sql = new StringBuilder();
                // The local row is fetched by the code alone, with no shop filter. Its 予約コード
                // becomes the WHERE key, and its phone and birth fields are used as fallbacks.
                sql.Append("\r\nSELECT * FROM 予約テーブル WHERE 予約コード = @予約コード");
                List<SqlParameter> lstP = new List<SqlParameter>();
                DataTable dt = new DataTable();
                lstP.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), strYoyakuCode));
                // This is read separately from dtData so that local values can be kept where the
                // web row should not overwrite them.
                Classes.Utility.SelectSQL(sql, dt, lstP);
                string strID = "";
                string strName = "";
                string strTel = "";
                string strBirthY = "";
                string strBirthM = "";
                string strBirthD = "";

                // If there is no local row, there is nothing to update. The method returns before
                // any SQL is built and before the web-side call.
                if(dt.Rows.Count == 0) return;

                strID = dt.Rows[0]["顧客コード"].ToString();
                strName = dt.Rows[0]["顧客名"].ToString();
                // The local phone and birth parts are written back unchanged on several paths
                // below, so existing local values survive for those reservation kinds.
                strTel = dt.Rows[0]["電話番号"].ToString();
                strBirthY = dt.Rows[0]["誕生年"].ToString();
                strBirthM = dt.Rows[0]["誕生月"].ToString();
                strBirthD = dt.Rows[0]["誕生日"].ToString();

                // GetStaffData maps the web row's 技術者コード to the value that is stored. An empty
                // result blanks the technician parameter further down.
                String strStaffCode = GetStaffData(dtData.Rows[0]["技術者コード"].ToString());

                // A single Cryptlight instance serves every DeCrypt call in this method.
                Classes.Cryptlight cl = new Classes.Cryptlight();

                sql = new StringBuilder();
                List<SqlParameter> lstP2 = new List<SqlParameter>();
                // Base SET list, always present. Every column line ends with a comma because more
                // fragments follow. The list is closed by the 付箋内容 line appended last, which has
                // no trailing comma. 予約コード is set to @新予約コード, so the local row's key is rewritten
                // to the web row's code.
                sql.Append("\r\nUPDATE\r\n    予約テーブル\r\nSET\r\n    予約コード = @新予約コード,\r\n    顧客コード = @顧客コード,\r\n    電話番号 = @電話番号,\r\n    予約時間 = @予約時間,\r\n    予約分数 = @予約分数,\r\n    顧客名 = @顧客名,\r\n    予約日 = @予約日,\r\n    受付日 = @受付日,\r\n    受付時間 = @受付時間,\r\n    来店時間 = @来店時間,\r\n    開始時間 = @開始時間,\r\n    終了時間 = @終了時間,\r\n    マス目 = @マス目,\r\n    技術コード = @技術コード,\r\n    技術者コード = @技術者コード,\r\n    椅子コード = @椅子コード,\r\n    新規区分 = @新規区分,\r\n    指名区分 = @指名区分,\r\n    予約区分 = @予約区分,\r\n    仮売上_FLG = @仮売上_FLG,\r\n    受付者コード = @受付者コード,\r\n    予約時間_sub = @予約時間_sub,\r\n    予約分数_sub = @予約分数_sub,\r\n    マス目_sub = @マス目_sub,\r\n    技術コード_sub = @技術コード_sub,\r\n    技術者コード_sub = @技術者コード_sub,\r\n    椅子コード_sub = @椅子コード_sub,\r\n    予約時間_sub2 = @予約時間_sub2,\r\n    予約分数_sub2 = @予約分数_sub2,\r\n    マス目_sub2 = @マス目_sub2,\r\n    技術コード_sub2 = @技術コード_sub2,\r\n    技術者コード_sub2 = @技術者コード_sub2,\r\n    椅子コード_sub2 = @椅子コード_sub2,\r\n    来店動機 = @来店動機,\r\n    紹介者コード = @紹介者コード,\r\n    紹介者 = @紹介者,\r\n    誕生年 = @誕生年,\r\n    誕生月 = @誕生月,\r\n    誕生日 = @誕生日,\r\n    指名区分_sub = @指名区分_sub,\r\n    指名区分_sub2 = @指名区分_sub2,\r\n    予約時間_sub3 = @予約時間_sub3,\r\n    技術コード_sub3 = @技術コード_sub3,\r\n    技術者コード_sub3 = @技術者コード_sub3,\r\n    マス目_sub3 = @マス目_sub3,\r\n    予約分数_sub3 = @予約分数_sub3,\r\n    椅子コード_sub3 = @椅子コード_sub3,\r\n    指名区分_sub3 = @指名区分_sub3,\r\n    予約時間_sub4 = @予約時間_sub4,\r\n    技術コード_sub4 = @技術コード_sub4,\r\n    技術者コード_sub4 = @技術者コード_sub4,\r\n    マス目_sub4 = @マス目_sub4,\r\n    予約分数_sub4 = @予約分数_sub4,\r\n    椅子コード_sub4 = @椅子コード_sub4,\r\n    指名区分_sub4 = @指名区分_sub4,\r\n    予約時間_sub5 = @予約時間_sub5,\r\n    技術コード_sub5 = @技術コード_sub5,\r\n    技術者コード_sub5 = @技術者コード_sub5,\r\n    マス目_sub5 = @マス目_sub5,\r\n    予約分数_sub5 = @予約分数_sub5,\r\n    椅子コード_sub5 = @椅子コード_sub5,\r\n    指名区分_sub5 = @指名区分_sub5,\r\n    コメント= @コメント,\r\n    キャンセル待ちFLG= @キャンセル待ちFLG,\r\n    時間チェック対象= @時間チェック対象,\r\n    メモ= @メモ,\r\n");

                // Each optional column is added only when both the local flag and the matching Web
                // flag are true. This block adds the lesson code and sub slots 6 to 9 together,
                // and the sub-slot loop later widens its range under the same test.
                if(p_ClmChk_予約テーブル_レッスンコード && p_ClmChk_予約テーブル_Web_レッスンコード)
                {
                    sql.Append("\r\n    レッスンコード = @レッスンコード,\r\n    予約時間_sub6 = @予約時間_sub6,\r\n    技術コード_sub6 = @技術コード_sub6,\r\n    技術者コード_sub6 = @技術者コード_sub6,\r\n    マス目_sub6 = @マス目_sub6,\r\n    予約分数_sub6 = @予約分数_sub6,\r\n    椅子コード_sub6 = @椅子コード_sub6,\r\n    指名区分_sub6 = @指名区分_sub6,\r\n    予約時間_sub7 = @予約時間_sub7,\r\n    技術コード_sub7 = @技術コード_sub7,\r\n    技術者コード_sub7 = @技術者コード_sub7,\r\n    マス目_sub7 = @マス目_sub7,\r\n    予約分数_sub7 = @予約分数_sub7,\r\n    椅子コード_sub7 = @椅子コード_sub7,\r\n    指名区分_sub7 = @指名区分_sub7,\r\n    予約時間_sub8 = @予約時間_sub8,\r\n    技術コード_sub8 = @技術コード_sub8,\r\n    技術者コード_sub8 = @技術者コード_sub8,\r\n    マス目_sub8 = @マス目_sub8,\r\n    予約分数_sub8 = @予約分数_sub8,\r\n    椅子コード_sub8 = @椅子コード_sub8,\r\n    指名区分_sub8 = @指名区分_sub8,\r\n    予約時間_sub9 = @予約時間_sub9,\r\n    技術コード_sub9 = @技術コード_sub9,\r\n    技術者コード_sub9 = @技術者コード_sub9,\r\n    マス目_sub9 = @マス目_sub9,\r\n    予約分数_sub9 = @予約分数_sub9,\r\n    椅子コード_sub9 = @椅子コード_sub9,\r\n    指名区分_sub9 = @指名区分_sub9,\r\n");
                }

                // These providers, and any row once both Cloud区分 flags are set, also get kana, web
                // kind, e-mail and customer gender. kanzashi is matched case-insensitively as a
                // substring, so Kanzashi2 qualifies. The same condition is repeated where the
                // parameters are added. If the two differ, a placeholder is left without a value
                // and the UPDATE fails.
                if(strWebYoyakukbn == "PC" || strWebYoyakukbn == "ﾚｺｻﾛ" || strWebYoyakukbn == "ﾘｻﾞﾋﾞｱ" ||
                   strWebYoyakukbn == "BeautyMerist" || strWebYoyakukbn == "HPB" || strWebYoyakukbn == "yoga" ||
                   strWebYoyakukbn.ToLower().Contains("kanzashi") ||
                   (p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分))
                {
                    sql.Append("\r\n    カナ名 = @カナ名,\r\n    Web予約区分 = @Web予約区分,\r\n    PCe_mailアドレス = @PCe_mailアドレス,\r\n    顧客性別 = @顧客性別,\r\n");
                }
                else if(strWebYoyakukbn == "WEB本社")
                {
                    // WEB本社 rows update only the web kind column from this group.
                    sql.Append(" Web予約区分 = @Web予約区分, ");
                }

                String strCode = "";
                if(strWebYoyakukbn.ToLower().Contains("kanzashi"))
                {
                    strCode = Classes.Global.Selectかんざし経路名(strWebYoyakukbn);
                }

                // Provider IDs and coupon text are written for ﾚｺｻﾛ, ﾘｻﾞﾋﾞｱ, BeautyMerist and
                // kanzashi kinds. PC and HPB get only the coupon text. Both branches also require
                // their column flag pairs.
                if(strWebYoyakukbn == "ﾚｺｻﾛ" || strWebYoyakukbn == "ﾘｻﾞﾋﾞｱ" || strWebYoyakukbn == "BeautyMerist" || strWebYoyakukbn.ToLower().Contains("kanzashi"))
                {
                    if(p_ClmChk_予約テーブル_予約者ID && p_ClmChk_予約テーブル_Web_予約者ID) sql.Append(" 予約者ID = @予約者ID, ");
                    if(p_ClmChk_予約テーブル_予約ID && p_ClmChk_予約テーブル_Web_予約ID) sql.Append(" 予約ID = @予約ID, ");
                    if(p_ClmChk_予約テーブル_クーポン情報 && p_ClmChk_予約テーブル_Web_クーポン情報) sql.Append(" クーポン情報 = @クーポン情報, ");
                }
                else if((strWebYoyakukbn == "PC" || strWebYoyakukbn == "HPB") && p_ClmChk_予約テーブル_クーポン情報 && p_ClmChk_予約テーブル_Web_クーポン情報)
                {
                    sql.Append(" クーポン情報 = @クーポン情報, ");
                }

                // Each optional column from here on has a matching parameter block further down,
                // guarded by the same flag pair. The order inside the SET list does not matter,
                // but a fragment added without its parameter does.
                if(p_ClmChk_予約テーブル_性別 && p_ClmChk_予約テーブル_Web_性別) sql.Append(" 性別 = @性別, ");

                if(p_ClmChk_予約テーブル_男女指名 && p_ClmChk_予約テーブル_Web_男女指名)
                {
                    sql.Append("\r\n    男女指名 = @男女指名,\r\n    男女指名1 = @男女指名1,\r\n    男女指名2 = @男女指名2,\r\n    男女指名3 = @男女指名3,\r\n    男女指名4 = @男女指名4,\r\n    男女指名5 = @男女指名5,\r\n");
                }

                if(p_ClmChk_予約テーブル_家族情報 && p_ClmChk_予約テーブル_Web_家族情報)
                {
                    sql.Append("\r\n    家族情報 = @家族情報,\r\n    家族情報_sub = @家族情報_sub,\r\n    家族情報_sub2 = @家族情報_sub2,\r\n    家族情報_sub3 = @家族情報_sub3,\r\n    家族情報_sub4 = @家族情報_sub4,\r\n    家族情報_sub5 = @家族情報_sub5,\r\n");
                }

                if(p_ClmChk_予約テーブル_予約施術 && p_ClmChk_予約テーブル_Web_予約施術) sql.Append(" 予約施術 = @予約施術, ");
                if(p_ClmChk_予約テーブル_asmobi会員登録FLG && p_ClmChk_予約テーブル_Web_asmobi会員登録FLG) sql.Append(" asmobi会員登録FLG = @asmobi会員登録FLG, ");
                if(p_ClmChk_予約テーブル_かんざし予約ID && p_ClmChk_Web_予約テーブル_かんざし予約ID) sql.Append(" かんざし予約ID = @かんざし予約ID, ");
                if(p_ClmChk_予約テーブル_かんざしログID && p_ClmChk_Web_予約テーブル_かんざしログID) sql.Append(" かんざしログID = @かんざしログID, ");
                if(p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分) sql.Append(" Cloud予約区分 = @Cloud予約区分, ");
                if(p_ClmChk_予約テーブル_元予約コード && p_ClmChk_予約テーブル_Web_元予約コード) sql.Append(" 元予約コード = @元予約コード, ");
                if(p_ClmChk_予約テーブル_予約施術1 && p_ClmChk_予約テーブル_Web_予約施術1) sql.Append(" 予約施術1 = @予約施術1, ");
                if(p_ClmChk_予約テーブル_予約施術2 && p_ClmChk_予約テーブル_Web_予約施術2) sql.Append(" 予約施術2 = @予約施術2, ");
                if(p_ClmChk_予約テーブル_予約施術3 && p_ClmChk_予約テーブル_Web_予約施術3) sql.Append(" 予約施術3 = @予約施術3, ");
                if(p_ClmChk_予約テーブル_予約施術4 && p_ClmChk_予約テーブル_Web_予約施術4) sql.Append(" 予約施術4 = @予約施術4, ");
                if(p_ClmChk_予約テーブル_予約施術5 && p_ClmChk_予約テーブル_Web_予約施術5) sql.Append(" 予約施術5 = @予約施術5, ");
                if(p_ClmChk_予約テーブル_早予約FLG && p_ClmChk_Web_予約テーブル_早予約FLG) sql.Append(" 早予約FLG = @早予約FLG, ");

                // The closing fragment holds the frame, group and sticky-note columns, then the
                // WHERE clause. It has no leading comma, so every optional fragment above must end
                // with one.
                sql.Append("\r\n    枠 = @枠,\r\n    枠1 = @枠1,\r\n    枠2 = @枠2,\r\n    枠3 = @枠3,\r\n    枠4 = @枠4,\r\n    枠5 = @枠5,\r\n    グループ = @グループ,\r\n    付箋FLG = @付箋FLG,\r\n    付箋内容 = @付箋内容\r\nWHERE\r\n    予約コード = @予約コード \r\n");

                // The WHERE key is the local row's code, trimmed. @新予約コード is the web row's code,
                // also trimmed. Every value here goes through DbNullChk before binding.
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["予約コード"].ToString().Trim())));
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("新予約コード", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["予約コード"].ToString().Trim())));
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["顧客コード"].ToString().Trim())));

                // Times are reduced to hours and minutes, so a stored value like 1900/01/01
                // 14:30:00 becomes 14:30. An empty column is passed as an empty string. Non-empty
                // text that DateTime.Parse cannot read throws before the UPDATE is run.
                if(dtData.Rows[0]["予約時間"].ToString() == "") lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間", SqlDbType.Char), Classes.Utility.DbNullChk("")));
                else lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間", SqlDbType.Char), Classes.Utility.DbNullChk(DateTime.Parse(dtData.Rows[0]["予約時間"].ToString()).ToString("HH:mm"))));

                // Minutes, name and dates are copied as text without reformatting.
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["予約分数"].ToString())));
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("顧客名", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["顧客名"].ToString())));
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["予約日"].ToString())));
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("受付日", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["受付日"].ToString())));

                if(dtData.Rows[0]["受付時間"].ToString() == "") lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("受付時間", SqlDbType.Char), Classes.Utility.DbNullChk("")));
                else lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("受付時間", SqlDbType.Char), Classes.Utility.DbNullChk(DateTime.Parse(dtData.Rows[0]["受付時間"].ToString()).ToString("HH:mm"))));

                if(dtData.Rows[0]["来店時間"].ToString() == "") lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("来店時間", SqlDbType.Char), Classes.Utility.DbNullChk("")));
                else lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("来店時間", SqlDbType.Char), Classes.Utility.DbNullChk(DateTime.Parse(dtData.Rows[0]["来店時間"].ToString()).ToString("HH:mm"))));

                if(dtData.Rows[0]["開始時間"].ToString() == "") lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("開始時間", SqlDbType.Char), Classes.Utility.DbNullChk("")));
                else lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("開始時間", SqlDbType.Char), Classes.Utility.DbNullChk(DateTime.Parse(dtData.Rows[0]["開始時間"].ToString()).ToString("HH:mm"))));

                if(dtData.Rows[0]["終了時間"].ToString() == "") lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("終了時間", SqlDbType.Char), Classes.Utility.DbNullChk("")));
                else lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("終了時間", SqlDbType.Char), Classes.Utility.DbNullChk(DateTime.Parse(dtData.Rows[0]["終了時間"].ToString()).ToString("HH:mm"))));

                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("マス目", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["マス目"].ToString())));
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術コード", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["技術コード"].ToString())));
                // The web 技術者コード is not copied directly. The value written is what GetStaffData
                // returned, and it is blanked when either the column or that result is empty.
                if(dtData.Rows[0]["技術者コード"].ToString() == "" || strStaffCode == "") lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード", SqlDbType.Char), Classes.Utility.DbNullChk("")));
                else lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード", SqlDbType.Char), Classes.Utility.DbNullChk(strStaffCode)));
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["椅子コード"].ToString())));

                // A 新規区分 of 0 or empty is stored as empty. Any other value, for example 1, is
                // copied as is.
                if(dtData.Rows[0]["新規区分"].ToString() == "" || dtData.Rows[0]["新規区分"].ToString() == "0") lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("新規区分", SqlDbType.Char), Classes.Utility.DbNullChk("")));
                else lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("新規区分", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["新規区分"].ToString())));

                // Only 1 is kept for 指名区分 and for 予約区分. Any other value, such as 0 or 2, is stored
                // as empty.
                if(dtData.Rows[0]["指名区分"].ToString() == "1") lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("指名区分", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["指名区分"].ToString())));
                else lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("指名区分", SqlDbType.Char), Classes.Utility.DbNullChk("")));

                if(dtData.Rows[0]["予約区分"].ToString() == "1") lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約区分", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["予約区分"].ToString())));
                else lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約区分", SqlDbType.Char), Classes.Utility.DbNullChk("")));

                // Copied straight from the web row with no mapping.
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("仮売上_FLG", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["仮売上_FLG"].ToString())));

                if(dtData.Rows[0]["受付者コード"].ToString() == "" || strStaffCode == "") lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("受付者コード", SqlDbType.Char), Classes.Utility.DbNullChk("")));
                else lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("受付者コード", SqlDbType.Char), Classes.Utility.DbNullChk(strStaffCode)));

                // The phone source depends on the reservation kind. For kinds other than PC, ﾚｺｻﾛ,
                // ﾘｻﾞﾋﾞｱ and HPB, the web phone is used only when setting 90110 is 1, both Cloud区分
                // flags are set and Cloud予約区分 is A-Cloud. Every other path on this side keeps the
                // local phone read earlier.
                if(strWebYoyakukbn != "PC" && strWebYoyakukbn != "ﾚｺｻﾛ" && strWebYoyakukbn != "ﾘｻﾞﾋﾞｱ" && strWebYoyakukbn != "HPB")
                {
                    if(Classes.Global.GetHensuData("90110") == "1" && p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分)
                    {
                        if(dtData.Rows[0]["Cloud予約区分"].ToString() == "A-Cloud")
                        {
                            // Without 暗号コード, the web phone is copied as stored. With it, the phone
                            // is decrypted, and a null result is treated as empty.
                            if(AngoCode == "")
                            {
                                if(dtData.Rows[0]["電話番号"].ToString() == "") lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk("")));
                                else lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["電話番号"].ToString())));
                            }
                            else
                            {
                                strTenwa = cl.DeCrypt(AngoCode, dtData.Rows[0]["電話番号"].ToString()) ?? "";
                                if(strTenwa == "") lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk("")));
                                else lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk(strTenwa)));
                            }
                        }
                        else
                        {
                            // This is a non-A-Cloud row, so the local phone is written back.
                            if(strTel == "") lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk("")));
                            else lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk(strTel)));
                        }
                    }
                    else
                    {
                        // The setting is off or the Cloud columns are absent, so the local phone
                        // is written back.
                        if(strTel == "") lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk("")));
                        else lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk(strTel)));
                    }
                }
                else
                {
                    // PC, ﾚｺｻﾛ, ﾘｻﾞﾋﾞｱ and HPB always take the phone from the web row, decrypted
                    // when 暗号コード is set.
                    if(AngoCode == "")
                    {
                        if(dtData.Rows[0]["電話番号"].ToString() == "") lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk("")));
                        else lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["電話番号"].ToString())));
                    }
                    else
                    {
                        strTenwa = cl.DeCrypt(AngoCode, dtData.Rows[0]["電話番号"].ToString()) ?? "";
                        if(strTenwa == "") lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk("")));
                        else lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk(strTenwa)));
                    }
                }

                // iCt is the exclusive upper bound of the sub-slot loop. 10 covers slots 1 to 9
                // when the lesson columns exist, and 6 covers slots 1 to 5. This matches the _sub
                // to _sub9, or _sub to _sub5, columns placed in the SQL text.
                int iCt = 0;
                if(p_ClmChk_予約テーブル_レッスンコード && p_ClmChk_予約テーブル_Web_レッスンコード)
                {
                    // Bound under the same flag pair that added @レッスンコード to the SET list.
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("レッスンコード", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["レッスンコード"].ToString())));
                    iCt = 10;
                }
                else
                {
                    iCt = 6;
                }
                for(int i = 1; i < iCt; i++)
                {
                    // Suffix rule: i = 1 gives _sub, i = 2 gives _sub2, and so on up to i = 9
                    // giving _sub9. Slot one has no digit in its column names.
                    strPlus = (i > 1) ? i.ToString() : "";
                    // Each sub time follows the same HH:mm rule as the main reservation time.
                    if(dtData.Rows[0]["予約時間_sub" + strPlus].ToString() == "")
                        lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub" + strPlus, SqlDbType.Char), Classes.Utility.DbNullChk("")));
                    else
                        lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub" + strPlus, SqlDbType.Char), Classes.Utility.DbNullChk(DateTime.Parse(dtData.Rows[0]["予約時間_sub" + strPlus].ToString()).ToString("HH:mm"))));
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub" + strPlus, SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["予約分数_sub" + strPlus].ToString())));
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("マス目_sub" + strPlus, SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["マス目_sub" + strPlus].ToString())));
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術コード_sub" + strPlus, SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["技術コード_sub" + strPlus].ToString())));
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub" + strPlus, SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["椅子コード_sub" + strPlus].ToString())));
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("指名区分_sub" + strPlus, SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["指名区分_sub" + strPlus].ToString())));
                    // Each sub slot's technician is mapped through GetStaffData separately. As for
                    // the main slot, it is blanked when the column or the lookup result is empty.
                    string strStaffCodeSub = GetStaffData(dtData.Rows[0]["技術者コード_sub" + strPlus].ToString());
                    if(dtData.Rows[0]["技術者コード_sub" + strPlus].ToString() == "" || strStaffCodeSub == "")
                        lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub" + strPlus, SqlDbType.Char), Classes.Utility.DbNullChk("")));
                    else
                        lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub" + strPlus, SqlDbType.Char), Classes.Utility.DbNullChk(strStaffCodeSub)));
                }

                // Visit reason and referrer fields are copied without change.
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("来店動機", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["来店動機"].ToString())));
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("紹介者コード", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["紹介者コード"].ToString())));
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("紹介者", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["紹介者"].ToString())));
                // Single quotes in free text are replaced with backquotes before binding, so it's
                // becomes it`s in the stored value. The same replacement is applied to メモ, カナ名 and
                // クーポン情報.
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("コメント", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["コメント"].ToString().Replace("'", "`"))));
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("キャンセル待ちFLG", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["キャンセル待ちFLG"].ToString())));
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("時間チェック対象", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["時間チェック対象"].ToString())));
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("メモ", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["メモ"].ToString().Replace("'", "`"))));
                // グループ is always bound because it sits in the closing SQL fragment.
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("グループ", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["グループ"].ToString())));

                // Bound only if the flag pair that added the 性別 fragment holds.
                if(p_ClmChk_予約テーブル_性別 && p_ClmChk_予約テーブル_Web_性別)
                {
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("性別", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["性別"].ToString())));
                }

                if(p_ClmChk_予約テーブル_予約施術 && p_ClmChk_予約テーブル_Web_予約施術)
                {
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約施術", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["予約施術"].ToString())));
                }

                if(p_ClmChk_予約テーブル_asmobi会員登録FLG && p_ClmChk_予約テーブル_Web_asmobi会員登録FLG)
                {
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("asmobi会員登録FLG", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["asmobi会員登録FLG"].ToString())));
                }

                // Birth fields: for kinds outside the provider list, the local row's year, month
                // and day are kept. For listed providers the year is cleared, and the month and
                // day come from the web row.
                if(strWebYoyakukbn != "PC" && strWebYoyakukbn != "ﾚｺｻﾛ" && strWebYoyakukbn != "ﾘｻﾞﾋﾞｱ" && strWebYoyakukbn != "BeautyMerist" && strWebYoyakukbn != "HPB" && !strWebYoyakukbn.ToLower().Contains("kanzashi"))
                {
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生年", SqlDbType.Char), Classes.Utility.DbNullChk(strBirthY)));
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生月", SqlDbType.Char), Classes.Utility.DbNullChk(strBirthM)));
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生日", SqlDbType.Char), Classes.Utility.DbNullChk(strBirthD)));
                }
                else
                {
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生年", SqlDbType.Char), Classes.Utility.DbNullChk("")));
                    // ﾚｺｻﾛ and ﾘｻﾞﾋﾞｱ rows, or any row without 暗号コード, take month and day as
                    // stored. Otherwise a value that parses as an integer, such as 7, is treated
                    // as plain text, and anything else is decrypted.
                    if(AngoCode == "" || strWebYoyakukbn == "ﾚｺｻﾛ" || strWebYoyakukbn == "ﾘｻﾞﾋﾞｱ")
                    {
                        lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生月", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["誕生月"].ToString())));
                        lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生日", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["誕生日"].ToString())));
                    }
                    else
                    {
                        int chk = 0;
                        bool Res = int.TryParse(dtData.Rows[0]["誕生月"].ToString(), out chk);
                        if(Res) lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生月", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["誕生月"].ToString())));
                        else
                        {
                            // The null-coalescing keeps a null decryption result as an empty
                            // string.
                            strTenwa = cl.DeCrypt(AngoCode, dtData.Rows[0]["誕生月"].ToString()) ?? "";
                            lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生月", SqlDbType.Char), Classes.Utility.DbNullChk(strTenwa)));
                        }
                        Res = int.TryParse(dtData.Rows[0]["誕生日"].ToString(), out chk);
                        if(Res) lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生日", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["誕生日"].ToString())));
                        else
                        {
                            strTenwa = cl.DeCrypt(AngoCode, dtData.Rows[0]["誕生日"].ToString()) ?? "";
                            lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生日", SqlDbType.Char), Classes.Utility.DbNullChk(strTenwa)));
                        }
                    }
                }

                // This must match the condition on the kana and web-kind SQL fragment exactly, so
                // the four placeholders added there all get values.
                if(strWebYoyakukbn == "PC" || strWebYoyakukbn == "ﾚｺｻﾛ" || strWebYoyakukbn == "ﾘｻﾞﾋﾞｱ" ||
                   strWebYoyakukbn == "BeautyMerist" || strWebYoyakukbn == "HPB" || strWebYoyakukbn == "yoga" ||
                   strWebYoyakukbn.ToLower().Contains("kanzashi") ||
                   (p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分))
                {
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("カナ名", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["カナ名"].ToString().Replace("'", "`"))));
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Web予約区分", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["Web予約区分"].ToString())));
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("顧客性別", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["顧客性別"].ToString())));
                    // The web row's mobile mail column is written into the local PCe_mailアドレス
                    // column, decrypted when 暗号コード is set.
                    if(AngoCode == "") lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("PCe_mailアドレス", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["携帯e_mailアドレス"].ToString())));
                    else
                    {
                        strTenwa = cl.DeCrypt(AngoCode, dtData.Rows[0]["携帯e_mailアドレス"].ToString()) ?? "";
                        lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("PCe_mailアドレス", SqlDbType.Char), Classes.Utility.DbNullChk(strTenwa)));
                    }
                }
                else if(strWebYoyakukbn == "WEB本社")
                {
                    // Pairs with the lone Web予約区分 fragment added for WEB本社.
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Web予約区分", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["Web予約区分"].ToString())));
                }

                // Mirrors the provider-ID and coupon SQL fragments, using the same kinds and the
                // same flag pairs.
                if(strWebYoyakukbn == "ﾚｺｻﾛ" || strWebYoyakukbn == "ﾘｻﾞﾋﾞｱ" || strWebYoyakukbn == "BeautyMerist" || strWebYoyakukbn.ToLower().Contains("kanzashi"))
                {
                    if(p_ClmChk_予約テーブル_予約者ID && p_ClmChk_予約テーブル_Web_予約者ID)
                    {
                        lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約者ID", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["予約者ID"].ToString())));
                    }
                    if(p_ClmChk_予約テーブル_予約ID && p_ClmChk_予約テーブル_Web_予約ID)
                    {
                        lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約ID", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["予約ID"].ToString())));
                    }
                    if(p_ClmChk_予約テーブル_クーポン情報 && p_ClmChk_予約テーブル_Web_クーポン情報)
                    {
                        lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("クーポン情報", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["クーポン情報"].ToString().Replace("'", "`"))));
                    }
                }
                else if((strWebYoyakukbn == "PC" || strWebYoyakukbn == "HPB") && p_ClmChk_予約テーブル_クーポン情報 && p_ClmChk_予約テーブル_Web_クーポン情報)
                {
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("クーポン情報", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["クーポン情報"].ToString().Replace("'", "`"))));
                }

                // i from 0 to 5 gives the suffixes empty, 1, 2, 3, 4 and 5. This covers 枠 through
                // 枠5 named in the closing SQL fragment, which are always bound.
                for(int i = 0; i < 6; i++)
                {
                    strPlus = (i == 0) ? "" : i.ToString();
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("枠" + strPlus, SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["枠" + strPlus].ToString())));
                }

                if(p_ClmChk_予約テーブル_男女指名 && p_ClmChk_予約テーブル_Web_男女指名)
                {
                    // Same suffix pattern for 男女指名 to 男女指名5, bound only under the flag pair that
                    // added those columns.
                    for(int i = 0; i < 6; i++)
                    {
                        strPlus = (i == 0) ? "" : i.ToString();
                        lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("男女指名" + strPlus, SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["男女指名" + strPlus].ToString())));
                    }
                }

                // The six family columns are bound together, matching the single fragment that
                // names all of them.
                if(p_ClmChk_予約テーブル_家族情報 && p_ClmChk_予約テーブル_Web_家族情報)
                {
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("家族情報", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["家族情報"].ToString())));
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("家族情報_sub", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["家族情報_sub"].ToString())));
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("家族情報_sub2", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["家族情報_sub2"].ToString())));
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("家族情報_sub3", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["家族情報_sub3"].ToString())));
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("家族情報_sub4", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["家族情報_sub4"].ToString())));
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("家族情報_sub5", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["家族情報_sub5"].ToString())));
                }

                // These flag pairs and the ones that follow are checked in the same way as their
                // SQL fragments. Changing one side alone leaves a placeholder unbound.
                if(p_ClmChk_予約テーブル_かんざし予約ID && p_ClmChk_Web_予約テーブル_かんざし予約ID)
                {
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("かんざし予約ID", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["かんざし予約ID"].ToString())));
                }

                if(p_ClmChk_予約テーブル_かんざしログID && p_ClmChk_Web_予約テーブル_かんざしログID)
                {
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("かんざしログID", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["かんざしログID"].ToString())));
                }

                if(p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分)
                {
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Cloud予約区分", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["Cloud予約区分"].ToString())));
                }

                if(p_ClmChk_予約テーブル_元予約コード && p_ClmChk_予約テーブル_Web_元予約コード)
                {
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("元予約コード", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["元予約コード"].ToString())));
                }

                if(p_ClmChk_予約テーブル_予約施術1 && p_ClmChk_予約テーブル_Web_予約施術1)
                {
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約施術1", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["予約施術1"].ToString())));
                }

                if(p_ClmChk_予約テーブル_予約施術2 && p_ClmChk_予約テーブル_Web_予約施術2)
                {
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約施術2", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["予約施術2"].ToString())));
                }

                if(p_ClmChk_予約テーブル_予約施術3 && p_ClmChk_予約テーブル_Web_予約施術3)
                {
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約施術3", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["予約施術3"].ToString())));
                }

                if(p_ClmChk_予約テーブル_予約施術4 && p_ClmChk_予約テーブル_Web_予約施術4)
                {
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約施術4", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["予約施術4"].ToString())));
                }

                if(p_ClmChk_予約テーブル_予約施術5 && p_ClmChk_予約テーブル_Web_予約施術5)
                {
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約施術5", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["予約施術5"].ToString())));
                }

                if(p_ClmChk_予約テーブル_早予約FLG && p_ClmChk_Web_予約テーブル_早予約FLG)
                {
                    lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("早予約FLG", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["早予約FLG"].ToString())));
                }

                // The sticky-note flag and text close the parameter list and match the last SET
                // columns before WHERE.
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("付箋FLG", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["付箋FLG"].ToString())));
                lstP2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("付箋内容", SqlDbType.Char), Classes.Utility.DbNullChk(dtData.Rows[0]["付箋内容"].ToString())));

                // Runs the single UPDATE that was built, with every parameter collected above.
                Classes.Utility.UpdateSQL(sql, lstP2);

                // The code passed in is wrapped in single quotes, so A001 becomes 'A001', before
                // being handed to Update予約テーブル_Web. That call happens only after the local UPDATE
                // has been issued.
                string yoyoaku = "";
                yoyoaku = yoyoaku + "'" + strYoyakuCode + "'";

                Update予約テーブル_Web(yoyoaku);
            }
        }
    }
}
