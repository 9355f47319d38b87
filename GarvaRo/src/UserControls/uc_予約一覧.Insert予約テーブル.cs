/*
 * Inserts one reservation into 予約テーブル from a source DataRow. The column list and the VALUES list
 * are built in two mirrored passes, using the same tests on the row's Web予約区分 source and on pairs
 * of p_ClmChk flags. A named SqlParameter is then added for every placeholder. Most values come
 * from the row, but the shop code comes from Classes.Global.g_ShopCode. Customer code and name,
 * staff codes, phone and birth data may instead come from the caller's arguments, depending on the
 * source and on strCstID. Fields that may be encrypted are decrypted with Cryptlight using the
 * row's 暗号コード. After Classes.Utility.UpdateSQL runs the statement, setting 90506 set to "1" also
 * sends a usable customer code to INSERT_顧客マスタ.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    public partial class uc_予約一覧 : uc_ベース用
    {

        /// <summary>
        /// 予約テーブル登録
        /// </summary>
        private void Insert予約テーブル(DataRow dt, string strLocalGuestCode, string strLocalGuestName, string strLocalStaffCode, string strLocalRcpStaffCode, string[] strLocalStaffCodeSub,
                                        string strLocalTel, string strLocalBirthYear, string strLocalBirthMonth, string strLocalBirthDay, string strCstID)
        {
            // The source name picks which optional columns are written. DBNull.ToString() returns
            // an empty string, so a null source reads as "". It then fails every named-source test
            // below and is handled like a counter reservation.
            string strWebYoyaku = dt["WEB予約区分"].ToString();
            // When 暗号コード is empty, every field that could be encrypted is stored as read.
            // Otherwise the value is passed as the first argument of each DeCrypt call below, for
            // the referrer, phone, birth month, birth day and e-mail.
            string strEncCD = dt["暗号コード"].ToString();
            // Every decryption reuses strDec. Each branch assigns it just before reading it, so no
            // decrypted value carries over from one field to the next.
            string strDec = "";
            // One Cryptlight instance serves all the DeCrypt calls in this method.
            Classes.Cryptlight cry = new Classes.Cryptlight();

            // The parameter names here carry no @ prefix and are added in a different order from
            // the columns. Each name must match exactly one placeholder in strSQL, and every
            // placeholder must receive a parameter under the same condition that appended it.
            List<SqlParameter> ps = new List<SqlParameter>();
            StringBuilder strSQL = new StringBuilder();
            // Every fragment appended to the column list ends with a comma. Only the closing
            // fragment before VALUES omits it, so any mix of optional fragments still gives a
            // valid list.
            strSQL.Append(@"
INSERT INTO
    予約テーブル
(
    店舗コード,
    予約コード,
    顧客コード,
    電話番号,
    予約時間,
    予約分数,
    顧客名,
    予約日,
    受付日,
    受付時間,
    来店時間,
    開始時間,
    終了時間,
    マス目,
    技術コード,
    技術者コード,
    椅子コード,
    新規区分,
    指名区分,
    予約区分,
    仮売上_FLG,
    受付者コード,
    予約時間_sub,
    予約分数_sub,
    マス目_sub,
    技術コード_sub,
    技術者コード_sub,
    椅子コード_sub,
    予約時間_sub2,
    予約分数_sub2,
    マス目_sub2,
    技術コード_sub2,
    技術者コード_sub2,
    椅子コード_sub2,
    来店動機,
    紹介者コード,
    紹介者,
    誕生年,
    誕生月,
    誕生日,
    指名区分_sub,
    指名区分_sub2,
    予約時間_sub3,
    技術コード_sub3,
    技術者コード_sub3,
    マス目_sub3,
    予約分数_sub3,
    椅子コード_sub3,
    指名区分_sub3,
    予約時間_sub4,
    技術コード_sub4,
    技術者コード_sub4,
    マス目_sub4,
    予約分数_sub4,
    椅子コード_sub4,
    指名区分_sub4,
    予約時間_sub5,
    技術コード_sub5,
    技術者コード_sub5,
    マス目_sub5,
    予約分数_sub5,
    椅子コード_sub5,
    指名区分_sub5,
");
            // The lesson code and sub-slots 6 to 9 are added as one block, only when both
            // lesson-code flags are true. The same test decides the VALUES block and the value of
            // i_loop, so all three must stay identical.
            if (p_ClmChk_予約テーブル_レッスンコード && p_ClmChk_予約テーブル_Web_レッスンコード)
            {
                strSQL.Append(@"
    レッスンコード,
    予約時間_sub6,
    技術コード_sub6,
    技術者コード_sub6,
    マス目_sub6,
    予約分数_sub6,
    椅子コード_sub6,
    指名区分_sub6,
    予約時間_sub7,
    技術コード_sub7,
    技術者コード_sub7,
    マス目_sub7,
    予約分数_sub7,
    椅子コード_sub7,
    指名区分_sub7,
    予約時間_sub8,
    技術コード_sub8,
    技術者コード_sub8,
    マス目_sub8,
    予約分数_sub8,
    椅子コード_sub8,
    指名区分_sub8,
    予約時間_sub9,
    技術コード_sub9,
    技術者コード_sub9,
    マス目_sub9,
    予約分数_sub9,
    椅子コード_sub9,
    指名区分_sub9,
");
            }
            // These four columns are always present, whichever optional blocks come before or
            // after them.
            strSQL.Append(@"
    コメント,
    キャンセル待ちFLG,
    時間チェック対象,
    メモ,
");
            // The web customer columns go in for the named sources, and for any source whose
            // lowercase form contains "kanzashi". They also go in for every source at all when
            // both Cloud flags are true.
            if ((strWebYoyaku == "PC" || strWebYoyaku == "ﾚｺｻﾛ" || strWebYoyaku == "ﾘｻﾞﾋﾞｱ" || strWebYoyaku == "BeautyMerist" || strWebYoyaku == "HPB" || strWebYoyaku == "yoga" || strWebYoyaku.ToLower().Contains("kanzashi")) ||
                                    (p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分))
            {
                strSQL.Append(@"
    カナ名,
    Web予約区分,
    PCe_mailアドレス,
    顧客性別,
");
            }
            else if (strWebYoyaku == "WEB本社")
            {
                // This branch is reached only when the Cloud flags are not both true. Otherwise
                // the test above already takes WEB本社, and it then gets all four web columns
                // instead of Web予約区分 alone.
                strSQL.Append(" Web予約区分, ");
            }

            #region 経路名を編集

            // strKeitoWeb stays empty unless the source name contains "kanzashi" in any letter
            // case.
            string strKeitoWeb = "";
            if (strWebYoyaku.ToLower().Contains("kanzashi"))
            {
                // Selectかんざし経路名 receives the full source string, not the lowercased copy used in
                // the test.
                strKeitoWeb = Classes.Global.Selectかんざし経路名(strWebYoyaku);
            }

            #endregion


            // ﾚｺｻﾛ, ﾘｻﾞﾋﾞｱ, BeautyMerist and kanzashi sources may get the 予約者ID, 予約ID and クーポン情報
            // columns, each behind its own flag pair. PC and HPB may get only クーポン情報, and every
            // other source gets none of the three.
            if ((strWebYoyaku == "ﾚｺｻﾛ" || strWebYoyaku == "ﾘｻﾞﾋﾞｱ" || strWebYoyaku == "BeautyMerist") || strWebYoyaku.ToLower().Contains("kanzashi"))
            {
                if (p_ClmChk_予約テーブル_予約者ID && p_ClmChk_予約テーブル_Web_予約者ID)
                    strSQL.Append(" 予約者ID, ");
                if (p_ClmChk_予約テーブル_予約ID && p_ClmChk_予約テーブル_Web_予約ID)
                    strSQL.Append(" 予約ID, ");
                if (p_ClmChk_予約テーブル_クーポン情報 && p_ClmChk_予約テーブル_Web_クーポン情報)
                    strSQL.Append(" クーポン情報, ");
            }
            else if (strWebYoyaku == "PC" || strWebYoyaku == "HPB")
            {
                if (p_ClmChk_予約テーブル_クーポン情報 && p_ClmChk_予約テーブル_Web_クーポン情報)
                    strSQL.Append(" クーポン情報, ");
            }

            // From here to the closing block, each optional column depends only on its flag pair
            // and not on the source.
            if (p_ClmChk_予約テーブル_性別 && p_ClmChk_予約テーブル_Web_性別)
                strSQL.Append(" 性別, ");
            // The six 男女指名 columns are added as one unit. The loop near the end of the method
            // fills them under this same flag pair.
            if (p_ClmChk_予約テーブル_男女指名 && p_ClmChk_予約テーブル_Web_男女指名)
            {
                strSQL.Append(@"
    男女指名,
    男女指名1,
    男女指名2,
    男女指名3,
    男女指名4,
    男女指名5,
");
            }
            if (p_ClmChk_予約テーブル_予約施術 && p_ClmChk_予約テーブル_Web_予約施術)
                strSQL.Append(" 予約施術, ");
            if (p_ClmChk_予約テーブル_asmobi会員登録FLG && p_ClmChk_予約テーブル_Web_asmobi会員登録FLG)
                strSQL.Append(" asmobi会員登録FLG, ");
            if (p_ClmChk_予約テーブル_かんざし予約ID && p_ClmChk_Web_予約テーブル_かんざし予約ID)
                strSQL.Append(" かんざし予約ID, ");
            if (p_ClmChk_予約テーブル_かんざしログID && p_ClmChk_Web_予約テーブル_かんざしログID)
                strSQL.Append(" かんざしログID, ");
            if (p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分)
                strSQL.Append(" Cloud予約区分, ");
            if (p_ClmChk_予約テーブル_元予約コード && p_ClmChk_予約テーブル_Web_元予約コード)
                strSQL.Append(" 元予約コード, ");
            // 予約施術1 to 予約施術5 each have their own flag pair, so any subset of them can appear, in
            // this fixed order.
            if (p_ClmChk_予約テーブル_予約施術1 && p_ClmChk_予約テーブル_Web_予約施術1)
                strSQL.Append(" 予約施術1, ");
            if (p_ClmChk_予約テーブル_予約施術2 && p_ClmChk_予約テーブル_Web_予約施術2)
                strSQL.Append(" 予約施術2, ");
            if (p_ClmChk_予約テーブル_予約施術3 && p_ClmChk_予約テーブル_Web_予約施術3)
                strSQL.Append(" 予約施術3, ");
            if (p_ClmChk_予約テーブル_予約施術4 && p_ClmChk_予約テーブル_Web_予約施術4)
                strSQL.Append(" 予約施術4, ");
            if (p_ClmChk_予約テーブル_予約施術5 && p_ClmChk_予約テーブル_Web_予約施術5)
                strSQL.Append(" 予約施術5, ");
            if (p_ClmChk_予約テーブル_早予約FLG && p_ClmChk_Web_予約テーブル_早予約FLG)
                strSQL.Append(" 早予約FLG, ");
            // WEB送信日 has no trailing comma and closes the column list. The VALUES list then
            // repeats the fixed leading placeholders in the same order as the columns.
            strSQL.Append(@"
    枠,
    枠1,
    枠2,
    枠3,
    枠4,
    枠5,
    グループ,
    付箋FLG,
    付箋内容,
    WEB送信日
)
VALUES
(
    @店舗コード,
    @予約コード,
    @顧客コード,
    @電話番号,
    @予約時間,
    @予約分数,
    @顧客名,
    @予約日,
    @受付日,
    @受付時間,
    @来店時間,
    @開始時間,
    @終了時間,
    @マス目,
    @技術コード,
    @技術者コード,
    @椅子コード,
    @新規区分,
    @指名区分,
    @予約区分,
    @仮売上_FLG,
    @受付者コード,
    @予約時間_sub,
    @予約分数_sub,
    @マス目_sub,
    @技術コード_sub,
    @技術者コード_sub,
    @椅子コード_sub,
    @予約時間_sub2,
    @予約分数_sub2,
    @マス目_sub2,
    @技術コード_sub2,
    @技術者コード_sub2,
    @椅子コード_sub2,
    @来店動機,
    @紹介者コード,
    @紹介者,
    @誕生年,
    @誕生月,
    @誕生日,
    @指名区分_sub,
    @指名区分_sub2,
    @予約時間_sub3,
    @技術コード_sub3,
    @技術者コード_sub3,
    @マス目_sub3,
    @予約分数_sub3,
    @椅子コード_sub3,
    @指名区分_sub3,
    @予約時間_sub4,
    @技術コード_sub4,
    @技術者コード_sub4,
    @マス目_sub4,
    @予約分数_sub4,
    @椅子コード_sub4,
    @指名区分_sub4,
    @予約時間_sub5,
    @技術コード_sub5,
    @技術者コード_sub5,
    @マス目_sub5,
    @予約分数_sub5,
    @椅子コード_sub5,
    @指名区分_sub5,
");
            // Every test in the VALUES pass repeats a test of the column pass at the same
            // position. Values bind to columns by position, so a block added to or moved in one
            // pass must change the other identically.
            if (p_ClmChk_予約テーブル_レッスンコード && p_ClmChk_予約テーブル_Web_レッスンコード)
            {
                strSQL.Append(@"
    @レッスンコード,
    @予約時間_sub6,
    @技術コード_sub6,
    @技術者コード_sub6,
    @マス目_sub6,
    @予約分数_sub6,
    @椅子コード_sub6,
    @指名区分_sub6,
    @予約時間_sub7,
    @技術コード_sub7,
    @技術者コード_sub7,
    @マス目_sub7,
    @予約分数_sub7,
    @椅子コード_sub7,
    @指名区分_sub7,
    @予約時間_sub8,
    @技術コード_sub8,
    @技術者コード_sub8,
    @マス目_sub8,
    @予約分数_sub8,
    @椅子コード_sub8,
    @指名区分_sub8,
    @予約時間_sub9,
    @技術コード_sub9,
    @技術者コード_sub9,
    @マス目_sub9,
    @予約分数_sub9,
    @椅子コード_sub9,
    @指名区分_sub9,
");
            }
            // These four placeholders are always present, matching the fixed columns at the same
            // point in the column pass.
            strSQL.Append(@"
    @コメント,
    @キャンセル待ちFLG,
    @時間チェック対象,
    @メモ,
");
            // This must be the same test as the one that added カナ名, Web予約区分, PCe_mailアドレス and 顧客性別
            // to the column list.
            if ((strWebYoyaku == "PC" || strWebYoyaku == "ﾚｺｻﾛ" || strWebYoyaku == "ﾘｻﾞﾋﾞｱ" || strWebYoyaku == "BeautyMerist" || strWebYoyaku == "HPB" || strWebYoyaku == "yoga" || strWebYoyaku.ToLower().Contains("kanzashi")) ||
                                   (p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分))
            {
                strSQL.Append(@"
    @カナ名,
    @Web予約区分,
    @PCe_mailアドレス,
    @顧客性別,
");
            }
            else if (strWebYoyaku == "WEB本社")
            {
                strSQL.Append(" @Web予約区分, ");
            }
            // These tests mirror the source groups and flag pairs used for the ID and coupon
            // columns.
            if ((strWebYoyaku == "ﾚｺｻﾛ" || strWebYoyaku == "ﾘｻﾞﾋﾞｱ" || strWebYoyaku == "BeautyMerist") || strWebYoyaku.ToLower().Contains("kanzashi"))
            {
                if (p_ClmChk_予約テーブル_予約者ID && p_ClmChk_予約テーブル_Web_予約者ID)
                    strSQL.Append(" @予約者ID, ");
                if (p_ClmChk_予約テーブル_予約ID && p_ClmChk_予約テーブル_Web_予約ID)
                    strSQL.Append(" @予約ID, ");
                if (p_ClmChk_予約テーブル_クーポン情報 && p_ClmChk_予約テーブル_Web_クーポン情報)
                    strSQL.Append(" @クーポン情報, ");
            }
            else if (strWebYoyaku == "PC" || strWebYoyaku == "HPB")
            {
                if (p_ClmChk_予約テーブル_クーポン情報 && p_ClmChk_予約テーブル_Web_クーポン情報)
                    strSQL.Append(" @クーポン情報, ");
            }
            // The remaining placeholders follow the column pass one for one, each behind the same
            // flag pair.
            if (p_ClmChk_予約テーブル_性別 && p_ClmChk_予約テーブル_Web_性別)
                strSQL.Append(" @性別, ");
            if (p_ClmChk_予約テーブル_男女指名 && p_ClmChk_予約テーブル_Web_男女指名)
            {
                strSQL.Append(@"
    @男女指名,
    @男女指名1,
    @男女指名2,
    @男女指名3,
    @男女指名4,
    @男女指名5,
");
            }
            if (p_ClmChk_予約テーブル_予約施術 && p_ClmChk_予約テーブル_Web_予約施術)
                strSQL.Append(" @予約施術, ");
            if (p_ClmChk_予約テーブル_asmobi会員登録FLG && p_ClmChk_予約テーブル_Web_asmobi会員登録FLG)
                strSQL.Append(" @asmobi会員登録FLG, ");
            if (p_ClmChk_予約テーブル_かんざし予約ID && p_ClmChk_Web_予約テーブル_かんざし予約ID)
                strSQL.Append(" @かんざし予約ID, ");
            if (p_ClmChk_予約テーブル_かんざしログID && p_ClmChk_Web_予約テーブル_かんざしログID)
                strSQL.Append(" @かんざしログID, ");
            if (p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分)
                strSQL.Append(" @Cloud予約区分, ");
            if (p_ClmChk_予約テーブル_元予約コード && p_ClmChk_予約テーブル_Web_元予約コード)
                strSQL.Append(" @元予約コード, ");
            if (p_ClmChk_予約テーブル_予約施術1 && p_ClmChk_予約テーブル_Web_予約施術1)
                strSQL.Append(" @予約施術1, ");
            if (p_ClmChk_予約テーブル_予約施術2 && p_ClmChk_予約テーブル_Web_予約施術2)
                strSQL.Append(" @予約施術2, ");
            if (p_ClmChk_予約テーブル_予約施術3 && p_ClmChk_予約テーブル_Web_予約施術3)
                strSQL.Append(" @予約施術3, ");
            if (p_ClmChk_予約テーブル_予約施術4 && p_ClmChk_予約テーブル_Web_予約施術4)
                strSQL.Append(" @予約施術4, ");
            if (p_ClmChk_予約テーブル_予約施術5 && p_ClmChk_予約テーブル_Web_予約施術5)
                strSQL.Append(" @予約施術5, ");
            if (p_ClmChk_予約テーブル_早予約FLG && p_ClmChk_Web_予約テーブル_早予約FLG)
                strSQL.Append(" @早予約FLG, ");
            // These placeholders close the VALUES list without a trailing comma, matching the
            // closing column block.
            strSQL.Append(@"
    @枠,
    @枠1,
    @枠2,
    @枠3,
    @枠4,
    @枠5,
    @グループ,
    @付箋FLG,
    @付箋内容,
    @WEB送信日
)
");


            //店舗コード
            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Classes.Global.g_ShopCode, 0, 0));
            //予約コード
            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), dt["予約コード"].ToString(), 0, 0));
            //予約分数
            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数", SqlDbType.Char), Classes.Utility.DbNullChk(dt["予約分数"].ToString()), 0, 0));
            //予約日
            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.Char), Classes.Utility.DbNullChk(dt["予約日"].ToString()), 0, 0));
            //受付日
            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("受付日", SqlDbType.Char), Classes.Utility.DbNullChk(dt["受付日"].ToString()), 0, 0));
            //マス目
            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("マス目", SqlDbType.Char), Classes.Utility.DbNullChk(dt["マス目"].ToString()), 0, 0));
            //技術コード
            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術コード", SqlDbType.Char), Classes.Utility.DbNullChk(dt["技術コード"].ToString()), 0, 0));
            //指名区分
            if (dt["指名区分"].ToString() == "1")
            {
                // 指名区分 keeps its value only when the row holds exactly "1". Any other value, such
                // as "0", "2" or an empty field, is written as DbNullChk("").
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("指名区分", SqlDbType.Char), Classes.Utility.DbNullChk(dt["指名区分"].ToString()), 0, 0));
            }
            else
            {
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("指名区分", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
            }
            //予約区分
            if (dt["予約区分"].ToString() == "1")
            {
                // 予約区分 follows the same rule: only "1" survives, and everything else becomes
                // DbNullChk("").
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約区分", SqlDbType.Char), Classes.Utility.DbNullChk(dt["予約区分"].ToString()), 0, 0));
            }
            else
            {
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約区分", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
            }
            //仮売上_FLG
            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("仮売上_FLG", SqlDbType.Char), Classes.Utility.DbNullChk(dt["仮売上_FLG"].ToString()), 0, 0));
            //椅子コード
            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード", SqlDbType.Char), Classes.Utility.DbNullChk(dt["椅子コード"].ToString()), 0, 0));
            //来店動機
            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("来店動機", SqlDbType.Char), Classes.Utility.DbNullChk(dt["来店動機"].ToString()), 0, 0));
            //紹介者コード
            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("紹介者コード", SqlDbType.Char), Classes.Utility.DbNullChk(dt["紹介者コード"].ToString()), 0, 0));
            //紹介者
            if (dt["紹介者"].ToString() == "")
            {
                // An empty referrer stays empty, whatever 暗号コード holds.
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("紹介者", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
            }
            else
            {
                if (strEncCD == "")
                {
                    // Without 暗号コード the referrer text is stored as read.
                    ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("紹介者", SqlDbType.Char), Classes.Utility.DbNullChk(dt["紹介者"].ToString()), 0, 0));
                }
                else
                {
                    // DeCrypt takes the key code first and the cipher text second. A null result
                    // is folded to "", so the next test treats it like an empty decryption.
                    strDec = cry.DeCrypt(strEncCD, dt["紹介者"].ToString()) ?? "";
                    if (strDec == "")
                    {
                        ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("紹介者", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
                    }
                    else
                    {
                        ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("紹介者", SqlDbType.Char), Classes.Utility.DbNullChk(strDec), 0, 0));
                    }
                }
            }
            //コメント
            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("コメント", SqlDbType.Char), Classes.Utility.DbNullChk(dt["コメント"].ToString().Replace("'", "`")), 0, 0));
            //キャンセル待ちFLG
            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("キャンセル待ちFLG", SqlDbType.Char), Classes.Utility.DbNullChk(dt["キャンセル待ちFLG"].ToString()), 0, 0));
            //時間チェック対象
            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("時間チェック対象", SqlDbType.Char), Classes.Utility.DbNullChk(dt["時間チェック対象"].ToString()), 0, 0));
            //メモ
            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("メモ", SqlDbType.Char), Classes.Utility.DbNullChk(dt["メモ"].ToString().Replace("'", "`")), 0, 0));

            //グループ
            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("グループ", SqlDbType.Char), Classes.Utility.DbNullChk(dt["グループ"].ToString()), 0, 0));

            //性別
            if (p_ClmChk_予約テーブル_性別 && p_ClmChk_予約テーブル_Web_性別)
            {
                // 性別 is added under the same flag pair that added its column and placeholder. The
                // 予約施術 and asmobi parameters below follow the same rule.
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("性別", SqlDbType.Char), Classes.Utility.DbNullChk(dt["性別"].ToString()), 0, 0));
            }
            //予約施術
            if (p_ClmChk_予約テーブル_予約施術 && p_ClmChk_予約テーブル_Web_予約施術)
            {
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約施術", SqlDbType.Char), Classes.Utility.DbNullChk(dt["予約施術"].ToString()), 0, 0));
            }
            //asmobi会員登録FLG
            if (p_ClmChk_予約テーブル_asmobi会員登録FLG && p_ClmChk_予約テーブル_Web_asmobi会員登録FLG)
            {
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("asmobi会員登録FLG", SqlDbType.Char), Classes.Utility.DbNullChk(dt["asmobi会員登録FLG"].ToString()), 0, 0));
            }
            //予約時間
            if (dt["予約時間"].ToString() == "")
            {
                // An empty or DBNull 予約時間 is stored empty. Otherwise it is parsed and cut down to
                // hours and minutes.
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
            }
            else
            {
                // DateTime.Parse accepts a full date-time or a bare time under the current
                // culture, and "HH:mm" keeps 24-hour hours and minutes. For example, "9:05"
                // becomes "09:05". A value it cannot parse throws FormatException before UpdateSQL
                // runs, so no row is inserted.
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間", SqlDbType.Char), Classes.Utility.DbNullChk(DateTime.Parse(dt["予約時間"].ToString()).ToString("HH:mm")), 0, 0));
            }
            //受付時間
            if (dt["受付時間"].ToString() == "")
            {
                // 受付時間, 来店時間, 開始時間 and 終了時間 follow the same empty-or-"HH:mm" rule as 予約時間.
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("受付時間", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
            }
            else
            {
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("受付時間", SqlDbType.Char), Classes.Utility.DbNullChk(DateTime.Parse(dt["受付時間"].ToString()).ToString("HH:mm")), 0, 0));
            }
            //来店時間
            if (dt["来店時間"].ToString() == "")
            {
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("来店時間", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
            }
            else
            {
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("来店時間", SqlDbType.Char), Classes.Utility.DbNullChk(DateTime.Parse(dt["来店時間"].ToString()).ToString("HH:mm")), 0, 0));
            }
            //開始時間
            if (dt["開始時間"].ToString() == "")
            {
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("開始時間", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
            }
            else
            {
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("開始時間", SqlDbType.Char), Classes.Utility.DbNullChk(DateTime.Parse(dt["開始時間"].ToString()).ToString("HH:mm")), 0, 0));
            }
            //終了時間
            if (dt["終了時間"].ToString() == "")
            {
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("終了時間", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
            }
            else
            {
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("終了時間", SqlDbType.Char), Classes.Utility.DbNullChk(DateTime.Parse(dt["終了時間"].ToString()).ToString("HH:mm")), 0, 0));
            }

            //顧客コード
            if ((strCstID != "") && (strWebYoyaku == "ﾚｺｻﾛ" || strWebYoyaku == "ﾘｻﾞﾋﾞｱ"))
            {

                // For ﾚｺｻﾛ and ﾘｻﾞﾋﾞｱ rows with a non-empty strCstID, the caller's
                // strLocalGuestCode replaces the row's code, and both are trimmed. The same test
                // picks 顧客名 below and the code sent to INSERT_顧客マスタ at the end.
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.Char), Classes.Utility.DbNullChk(strLocalGuestCode.Trim()), 0, 0));
            }
            else
            {
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.Char), Classes.Utility.DbNullChk(dt["顧客コード"].ToString().Trim()), 0, 0));
            }


            //電話番号
            if (strWebYoyaku != "PC" && strWebYoyaku != "ﾚｺｻﾛ" && strWebYoyaku != "ﾘｻﾞﾋﾞｱ" && strWebYoyaku != "HPB")
            {
                // This branch covers sources other than PC, ﾚｺｻﾛ, ﾘｻﾞﾋﾞｱ and HPB, including
                // BeautyMerist, kanzashi, yoga and an empty source. The && chain stops early, so
                // the row's Cloud予約区分 is read only when setting 90110 is "1" and both Cloud flags
                // are true.
                if (Classes.Global.GetHensuData("90110") == "1" && p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分)
                {
                    // Only an A-Cloud row supplies its own phone number, decrypted when 暗号コード is
                    // set. Every other row in this branch takes strLocalTel.
                    if (dt["Cloud予約区分"].ToString() == "A-Cloud")
                    {
                        if (strEncCD == "")
                        {
                            if (dt["電話番号"].ToString() == "")
                            {
                                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
                            }
                            else
                            {
                                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk(dt["電話番号"].ToString()), 0, 0));
                            }
                        }
                        else
                        {
                            // Decrypts the row's phone in the same way as the referrer. A null or
                            // empty result is stored empty.
                            strDec = cry.DeCrypt(strEncCD, dt["電話番号"].ToString()) ?? "";
                            if (strDec == "")
                            {
                                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
                            }
                            else
                            {
                                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk(strDec), 0, 0));
                            }
                        }
                    }
                    else
                    {
                        // A non-A-Cloud row takes the caller's strLocalTel even though the Cloud
                        // setting is on.
                        if (strLocalTel == "")
                        {
                            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
                        }
                        else
                        {
                            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk(strLocalTel), 0, 0));
                        }
                    }
                }
                else
                {
                    // With setting 90110 off or the Cloud flags false, the phone always comes from
                    // strLocalTel.
                    if (strLocalTel == "")
                    {
                        ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
                    }
                    else
                    {
                        ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk(strLocalTel), 0, 0));
                    }
                }
            }
            else
            {
                // PC, ﾚｺｻﾛ, ﾘｻﾞﾋﾞｱ and HPB rows always take the phone from the row, as read when
                // 暗号コード is empty.
                if (strEncCD == "")
                {
                    if (dt["電話番号"].ToString() == "")
                    {
                        ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
                    }
                    else
                    {
                        ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk(dt["電話番号"].ToString()), 0, 0));
                    }
                }
                else
                {
                    // Same decryption as the A-Cloud path, with the key code from 暗号コード and the
                    // cipher text from the row's phone.
                    strDec = cry.DeCrypt(strEncCD, dt["電話番号"].ToString()) ?? "";
                    if (strDec == "")
                    {
                        ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
                    }
                    else
                    {
                        ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Classes.Utility.DbNullChk(strDec), 0, 0));

                    }
                }
            }

            //顧客名
            if ((strCstID != "") && (strWebYoyaku == "ﾚｺｻﾛ" || strWebYoyaku == "ﾘｻﾞﾋﾞｱ"))
            {
                // Uses the same test as 顧客コード, so the code and the name always come from the same
                // place.
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("顧客名", SqlDbType.Char), Classes.Utility.DbNullChk(strLocalGuestName), 0, 0));
            }
            else
            {
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("顧客名", SqlDbType.Char), Classes.Utility.DbNullChk(dt["顧客名"].ToString()), 0, 0));
            }
            //技術者コード
            if (dt["技術者コード"].ToString() == "" || strLocalStaffCode == "")
            {
                // The row's 技術者コード only decides whether a staff code is written. When both it and
                // strLocalStaffCode are non-empty, the caller's code is stored, never the row's.
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
            }
            else
            {
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード", SqlDbType.Char), Classes.Utility.DbNullChk(strLocalStaffCode), 0, 0));
            }

            //新規区分
            if (strCstID != "")
            {
                // A non-empty strCstID clears 新規区分, whatever the row holds.
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("新規区分", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
            }
            else
            {
                // Without strCstID, both "" and "0" are stored empty, while any other value, for
                // example "1", is kept.
                if (dt["新規区分"].ToString() == "" || dt["新規区分"].ToString() == "0")
                {
                    ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("新規区分", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
                }
                else
                {
                    ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("新規区分", SqlDbType.Char), Classes.Utility.DbNullChk(dt["新規区分"].ToString()), 0, 0));
                }
            }

            //受付者コード
            if (dt["受付者コード"].ToString() == "" || strLocalRcpStaffCode == "")
            {
                // 受付者コード follows the same rule as 技術者コード, using strLocalRcpStaffCode as the stored
                // value.
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("受付者コード", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
            }
            else
            {
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("受付者コード", SqlDbType.Char), Classes.Utility.DbNullChk(strLocalRcpStaffCode), 0, 0));
            }


            // i_loop is one past the last sub-slot. The value 6 covers slots 1 to 5, which the
            // fixed column list always has, and 10 also covers slots 6 to 9 of the lesson block.
            int i_loop = 0;

            if (p_ClmChk_予約テーブル_レッスンコード && p_ClmChk_予約テーブル_Web_レッスンコード)
            {
                //レッスンコード
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("レッスンコード", SqlDbType.Char), Classes.Utility.DbNullChk(dt["レッスンコード"].ToString()), 0, 0));
                i_loop = 10;
            }
            else
            {
                i_loop = 6;
            }

            string strLoopNM = "";
            // Slot 1 uses the bare suffix "_sub" and later slots append the number. For example, i
            // = 1 gives "予約時間_sub" and i = 3 gives "予約時間_sub3". strLocalStaffCodeSub holds slot i
            // in element i - 1, so it must hold at least i_loop - 1 elements.
            for (int i = 1; i < i_loop; i++)
            {
                if (i <= 1)
                {
                    strLoopNM = "";
                }
                else
                {
                    strLoopNM = i.ToString();
                }
                //予約時間_sub
                if (dt["予約時間_sub" + strLoopNM].ToString() == "")
                {
                    // Sub-slot times follow the same empty-or-"HH:mm" rule as the main times, and
                    // a value that cannot be parsed throws in the same way.
                    ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub" + strLoopNM, SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
                }
                else
                {
                    ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub" + strLoopNM, SqlDbType.Char), Classes.Utility.DbNullChk(DateTime.Parse(dt["予約時間_sub" + strLoopNM].ToString()).ToString("HH:mm")), 0, 0));
                }
                //予約分数_sub
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub" + strLoopNM, SqlDbType.Char), Classes.Utility.DbNullChk(dt["予約分数_sub" + strLoopNM].ToString()), 0, 0));
                //マス目_sub
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("マス目_sub" + strLoopNM, SqlDbType.Char), Classes.Utility.DbNullChk(dt["マス目_sub" + strLoopNM].ToString()), 0, 0));
                //技術コード_sub
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術コード_sub" + strLoopNM, SqlDbType.Char), Classes.Utility.DbNullChk(dt["技術コード_sub" + strLoopNM].ToString()), 0, 0));
                //椅子コード_sub
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub" + strLoopNM, SqlDbType.Char), Classes.Utility.DbNullChk(dt["椅子コード_sub" + strLoopNM].ToString()), 0, 0));
                //指名区分_sub
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("指名区分_sub" + strLoopNM, SqlDbType.Char), Classes.Utility.DbNullChk(dt["指名区分_sub" + strLoopNM].ToString()), 0, 0));
                //技術者コード_sub
                if (dt["技術者コード_sub" + strLoopNM].ToString() == "" || strLocalStaffCodeSub[i - 1] == "")
                {
                    // Sub staff codes use the same rule as the main staff code, with
                    // strLocalStaffCodeSub[i - 1] in place of strLocalStaffCode. For example, slot
                    // 3 ("_sub3") is checked against element 2.
                    ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub" + strLoopNM, SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
                }
                else
                {
                    ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub" + strLoopNM, SqlDbType.Char), Classes.Utility.DbNullChk(strLocalStaffCodeSub[i - 1]), 0, 0));
                }
            }

            //誕生年
            if (strWebYoyaku != "PC" && strWebYoyaku != "ﾚｺｻﾛ" && strWebYoyaku != "ﾘｻﾞﾋﾞｱ" && strWebYoyaku != "BeautyMerist" && strWebYoyaku != "HPB" && !strWebYoyaku.ToLower().Contains("kanzashi"))
            {
                // Sources other than PC, ﾚｺｻﾛ, ﾘｻﾞﾋﾞｱ, BeautyMerist, HPB and kanzashi take all
                // three birth parts from the caller's arguments as given. This covers yoga, WEB本社
                // and an empty source.
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生年", SqlDbType.Char), Classes.Utility.DbNullChk(strLocalBirthYear), 0, 0));
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生月", SqlDbType.Char), Classes.Utility.DbNullChk(strLocalBirthMonth), 0, 0));
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生日", SqlDbType.Char), Classes.Utility.DbNullChk(strLocalBirthDay), 0, 0));
            }
            else
            {
                // For the listed web sources the birth year is always stored empty, and month and
                // day come from the row.
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生年", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
                // ﾚｺｻﾛ and ﾘｻﾞﾋﾞｱ rows, and any row without 暗号コード, store the month and day as
                // read, with no decryption attempt.
                if ((strEncCD == "" || strWebYoyaku == "ﾚｺｻﾛ") || strWebYoyaku == "ﾘｻﾞﾋﾞｱ")
                {
                    ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生月", SqlDbType.Char), Classes.Utility.DbNullChk(dt["誕生月"].ToString()), 0, 0));
                    ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生日", SqlDbType.Char), Classes.Utility.DbNullChk(dt["誕生日"].ToString()), 0, 0));
                }
                else
                {
                    // For the other web sources, a value that parses as an integer (for example
                    // "7") is taken as plain text and kept. Anything else, including an empty
                    // field, is treated as cipher text and decrypted. iCheckNum is only the
                    // TryParse target.
                    int iCheckNum = 0;
                    bool isNum = int.TryParse(dt["誕生月"].ToString(), out iCheckNum);
                    if (isNum)
                    {
                        ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生月", SqlDbType.Char), Classes.Utility.DbNullChk(dt["誕生月"].ToString()), 0, 0));
                    }
                    else
                    {
                        // The decrypted month is stored even when DeCrypt returns null or empty;
                        // it is then folded to "".
                        strDec = cry.DeCrypt(strEncCD, dt["誕生月"].ToString()) ?? "";
                        ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生月", SqlDbType.Char), Classes.Utility.DbNullChk(strDec), 0, 0));
                    }

                    // The day is tested on its own, so a row may have a plain month and an
                    // encrypted day, or the reverse.
                    isNum = int.TryParse(dt["誕生日"].ToString(), out iCheckNum);
                    if (isNum)
                    {
                        ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生日", SqlDbType.Char), Classes.Utility.DbNullChk(dt["誕生日"].ToString()), 0, 0));
                    }
                    else
                    {
                        strDec = cry.DeCrypt(strEncCD, dt["誕生日"].ToString()) ?? "";
                        ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("誕生日", SqlDbType.Char), Classes.Utility.DbNullChk(strDec), 0, 0));
                    }
                }
            }

            //経路web, 
            if ((strWebYoyaku == "PC" || strWebYoyaku == "ﾚｺｻﾛ" || strWebYoyaku == "ﾘｻﾞﾋﾞｱ" || strWebYoyaku == "BeautyMerist" || strWebYoyaku == "HPB" || strWebYoyaku == "yoga" || strWebYoyaku.ToLower().Contains("kanzashi")) ||
                                   (p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分))
            {
                // カナ名 has each apostrophe replaced by a backquote, as コメント, メモ and クーポン情報 do. 付箋内容
                // and the other text fields are stored unchanged.
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("カナ名", SqlDbType.Char), Classes.Utility.DbNullChk(dt["カナ名"].ToString().Replace("'", "`")), 0, 0));
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Web予約区分", SqlDbType.Char), Classes.Utility.DbNullChk(dt["Web予約区分"].ToString()), 0, 0));
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("顧客性別", SqlDbType.Char), Classes.Utility.DbNullChk(dt["顧客性別"].ToString()), 0, 0));
                // The PCe_mailアドレス placeholder is filled from the row's 携帯e_mailアドレス column,
                // decrypted when 暗号コード is set.
                if (strEncCD == "")
                {
                    ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("PCe_mailアドレス", SqlDbType.Char), Classes.Utility.DbNullChk(dt["携帯e_mailアドレス"].ToString()), 0, 0));
                }
                else
                {
                    strDec = cry.DeCrypt(strEncCD, dt["携帯e_mailアドレス"].ToString()) ?? "";
                    ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("PCe_mailアドレス", SqlDbType.Char), Classes.Utility.DbNullChk(strDec), 0, 0));
                }
            }
            else if (strWebYoyaku == "WEB本社")
            {
                // WEB本社 without both Cloud flags gets only its source name, matching the single
                // column added for it.
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Web予約区分", SqlDbType.Char), Classes.Utility.DbNullChk(dt["Web予約区分"].ToString()), 0, 0));
            }

            // These branches use the same source groups and flag pairs as the ID and coupon
            // columns, so each of those placeholders gets exactly one parameter.
            if ((strWebYoyaku == "ﾚｺｻﾛ" || strWebYoyaku == "ﾘｻﾞﾋﾞｱ" || strWebYoyaku == "BeautyMerist") || strWebYoyaku.ToLower().Contains("kanzashi"))
            {

                if (p_ClmChk_予約テーブル_予約者ID && p_ClmChk_予約テーブル_Web_予約者ID)
                {
                    //予約者ID
                    ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約者ID", SqlDbType.Char), Classes.Utility.DbNullChk(dt["予約者ID"].ToString()), 0, 0));
                }

                if (p_ClmChk_予約テーブル_予約ID && p_ClmChk_予約テーブル_Web_予約ID)
                {
                    //予約ID
                    ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約ID", SqlDbType.Char), Classes.Utility.DbNullChk(dt["予約ID"].ToString()), 0, 0));
                }

                if (p_ClmChk_予約テーブル_クーポン情報 && p_ClmChk_予約テーブル_Web_クーポン情報)
                {
                    //クーポン情報
                    ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("クーポン情報", SqlDbType.Char), Classes.Utility.DbNullChk(dt["クーポン情報"].ToString().Replace("'", "`")), 0, 0));
                }
            }
            else if (strWebYoyaku == "PC" || strWebYoyaku == "HPB")
            {
                if (p_ClmChk_予約テーブル_クーポン情報 && p_ClmChk_予約テーブル_Web_クーポン情報)
                {
                    //クーポン情報
                    ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("クーポン情報", SqlDbType.Char), Classes.Utility.DbNullChk(dt["クーポン情報"].ToString().Replace("'", "`")), 0, 0));
                }
            }

            // i = 0 gives "枠" and i = 1 to 5 give "枠1" to "枠5", matching the six fixed 枠 columns.
            // Unlike the sub-slot loop, slot 0 here has the bare name.
            for (int i = 0; i < 6; i++)
            {
                if (i <= 0)
                {
                    strLoopNM = "";
                }
                else
                {
                    strLoopNM = i.ToString();
                }

                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("枠" + strLoopNM, SqlDbType.Char), Classes.Utility.DbNullChk(dt["枠" + strLoopNM].ToString()), 0, 0));
            }

            if (p_ClmChk_予約テーブル_男女指名 && p_ClmChk_予約テーブル_Web_男女指名)
            {

                // Fills 男女指名 and 男女指名1 to 男女指名5 with the same naming, only under the flag pair
                // that added those six columns.
                for (int i = 0; i < 6; i++)
                {
                    if (i <= 0)
                    {
                        strLoopNM = "";
                    }
                    else
                    {
                        strLoopNM = i.ToString();
                    }

                    ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("男女指名" + strLoopNM, SqlDbType.Char), Classes.Utility.DbNullChk(dt["男女指名" + strLoopNM].ToString()), 0, 0));
                }
            }
            // The remaining optional parameters each use exactly the flag pair of their column, so
            // the row needs these columns only when the flags are true.
            if (p_ClmChk_予約テーブル_かんざし予約ID && p_ClmChk_Web_予約テーブル_かんざし予約ID)
            {
                //かんざし予約ID
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("かんざし予約ID", SqlDbType.Char), Classes.Utility.DbNullChk(dt["かんざし予約ID"].ToString()), 0, 0));
            }
            if (p_ClmChk_予約テーブル_かんざしログID && p_ClmChk_Web_予約テーブル_かんざしログID)
            {
                //かんざしログID
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("かんざしログID", SqlDbType.Char), Classes.Utility.DbNullChk(dt["かんざしログID"].ToString()), 0, 0));
            }
            if (p_ClmChk_予約テーブル_Cloud区分 && p_ClmChk_予約テーブル_Web_Cloud区分)
            {
                //Cloud予約区分
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Cloud予約区分", SqlDbType.Char), Classes.Utility.DbNullChk(dt["Cloud予約区分"].ToString()), 0, 0));
            }
            if (p_ClmChk_予約テーブル_元予約コード && p_ClmChk_予約テーブル_Web_元予約コード)
            {
                //元予約コード
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("元予約コード", SqlDbType.Char), Classes.Utility.DbNullChk(dt["元予約コード"].ToString()), 0, 0));
            }
            if (p_ClmChk_予約テーブル_予約施術1 && p_ClmChk_予約テーブル_Web_予約施術1)
            {
                //予約施術1
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約施術1", SqlDbType.Char), Classes.Utility.DbNullChk(dt["予約施術1"].ToString()), 0, 0));
            }
            if (p_ClmChk_予約テーブル_予約施術2 && p_ClmChk_予約テーブル_Web_予約施術2)
            {
                //予約施術2
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約施術2", SqlDbType.Char), Classes.Utility.DbNullChk(dt["予約施術2"].ToString()), 0, 0));
            }
            if (p_ClmChk_予約テーブル_予約施術3 && p_ClmChk_予約テーブル_Web_予約施術3)
            {
                //予約施術3
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約施術3", SqlDbType.Char), Classes.Utility.DbNullChk(dt["予約施術3"].ToString()), 0, 0));
            }
            if (p_ClmChk_予約テーブル_予約施術4 && p_ClmChk_予約テーブル_Web_予約施術4)
            {
                //予約施術4
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約施術4", SqlDbType.Char), Classes.Utility.DbNullChk(dt["予約施術4"].ToString()), 0, 0));
            }
            if (p_ClmChk_予約テーブル_予約施術5 && p_ClmChk_予約テーブル_Web_予約施術5)
            {
                //予約施術5
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約施術5", SqlDbType.Char), Classes.Utility.DbNullChk(dt["予約施術5"].ToString()), 0, 0));
            }
            if (p_ClmChk_予約テーブル_早予約FLG && p_ClmChk_Web_予約テーブル_早予約FLG)
            {
                //早予約FLG
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("早予約FLG", SqlDbType.Char), Classes.Utility.DbNullChk(dt["早予約FLG"].ToString()), 0, 0));
            }
            //付箋FLG
            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("付箋FLG", SqlDbType.Char), Classes.Utility.DbNullChk(dt["付箋FLG"].ToString()), 0, 0));
            //付箋内容
            ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("付箋内容", SqlDbType.Char), Classes.Utility.DbNullChk(dt["付箋内容"].ToString()), 0, 0));
            //WEB送信日
            if (Classes.Global.GetHensuData("90506") == "1")
            {
                // With setting 90506 equal to "1", WEB送信日 gets the current local time as
                // DateTime.ToString() formats it under the current culture. It is passed as
                // VarChar without DbNullChk; otherwise it goes in empty like other blanks.
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("WEB送信日", SqlDbType.VarChar), DateTime.Now.ToString(), 0, 0));
            }
            else
            {
                ps.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("WEB送信日", SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
            }

            // Runs the assembled statement with ps. If UpdateSQL throws, the customer-master step
            // below does not run.
            Classes.Utility.UpdateSQL(strSQL, ps);


            // The customer-master step is tied to the same 90506 setting as WEB送信日 and always
            // follows the reservation insert.
            if (Classes.Global.GetHensuData("90506") == "1")
            {
                string strGestCod = "";
                // Picks the customer code with the same test used for the 顧客コード parameter, so the
                // master call gets the code that was just inserted.
                if ((strCstID != "") && (strWebYoyaku == "ﾚｺｻﾛ" || strWebYoyaku == "ﾘｻﾞﾋﾞｱ"))
                {

                    strGestCod = strLocalGuestCode.Trim();
                }
                else
                {
                    strGestCod = dt["顧客コード"].ToString().Trim();
                }
                // Empty codes, "新規", "00000000" and "0000000000" are skipped. Any other code, for
                // example "00001234", is passed on trimmed.
                if (strGestCod != "" && strGestCod != "新規" && strGestCod != "00000000" && strGestCod != "0000000000")
                {

                    INSERT_顧客マスタ(strGestCod);
                }

            }
        }

    }

}
