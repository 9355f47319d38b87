/*
 * Builds, without running, a parameterized INSERT that copies one row of 予約テーブル into 予約更新履歴テーブル
 * under a new 更新予約コード and the caller's 更新区分 value. The code is chosen first. Today's highest code
 * is read on the web side (only when setting 90110 returns "1" and NetworkConnectCheck passes) and
 * on the main database, one is added to each, and the larger wins. The row is then read by 予約コード,
 * and the column list, VALUES list and parameters grow together from column checks and settings.
 * SQL, parameters and code return through ref arguments; any exception is logged and yields false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Data.SqlClient;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : GarvaRo.Forms.fm_ベース用フォーム
    {
        /// <summary>
        /// strRsvCode selects the source row and strKbn is stored unchanged as 更新区分. All three ref
        /// arguments are replaced, not appended to, so whatever the caller passes in is discarded.
        /// On success strUpdRsvCode holds the code placed in the INSERT.
        /// </summary>
        private bool Insert予約更新履歴テーブル_SQL(string strRsvCode, string strKbn, ref string strUpdRsvCode, ref StringBuilder strSQL, ref List<SqlParameter> spc)
        {
            // The whole body, including the number parsing below, sits inside this try, so a bad
            // stored value or a missing column ends in false rather than an exception reaching the
            // caller.
            try
            {
                strSQL = new StringBuilder();
                spc = new List<SqlParameter>();
                // dt is replaced before each later query, so no rows from one query carry over
                // into the next one's checks.
                DataTable dt = new DataTable();

                // Cleared first because the empty string is how the steps below tell that the web
                // side gave no code. A value passed in by the caller would otherwise be compared
                // as if it came from the web.
                strUpdRsvCode = "";
                #region "WEBサーバーの履歴Maxと照合"
                spc = new List<SqlParameter>();
                //ネットワークが使用可能かチェック
                if (Classes.Global.GetHensuData("90110") == "1" && NetworkConnectCheck())
                {
                    // Runs only when setting 90110 returns "1" and the network check succeeds;
                    // otherwise strUpdRsvCode stays empty and the main database alone decides the
                    // code. This query is limited to the current shop code, unlike the
                    // main-database query below.
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Classes.Global.g_ShopCode, 0, 0));
                    // The LIKE pattern is today's local date as yyyyMMdd followed by %, so only
                    // codes whose first eight characters are today's date count. For a day written
                    // D the pattern is D%, which matches D0001 through D0041 if those rows exist.
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("更新予約コード", SqlDbType.VarChar), DateTime.Now.ToString("yyyyMMdd") + "%", 0, 0));
                    // WITH(NOLOCK) reads without shared locks, so rows written by transactions
                    // that have not committed are also counted in MAX.
                    strSQL.Append(@"
SELECT
    MAX(更新予約コード) as MaxCode
FROM
    予約更新履歴テーブル WITH(NOLOCK)
WHERE
    更新予約コード LIKE @更新予約コード AND
    店舗コード = @店舗コード
");
                    // An aggregate without GROUP BY returns one row even when nothing matches,
                    // with MaxCode NULL, so the row count alone cannot show whether a code exists
                    // today.
                    Classes.Utility.SelectSQL_WEB(strSQL, dt, spc);
                    // A NULL MaxCode becomes an empty string through DBNull.ToString, so this test
                    // is what separates "no code today" from a real maximum.
                    if (dt.Rows.Count > 0 && dt.Rows[0]["MaxCode"].ToString() != "")
                    {
                        // The next web code is the maximum plus one, computed as a long: D0041
                        // becomes D0042. A stored code that is not numeric makes long.Parse throw,
                        // and the method returns false.
                        strUpdRsvCode = (long.Parse(dt.Rows[0]["MaxCode"].ToString()) + 1).ToString();
                    }
                }
                #endregion

                #region "主DBの履歴Maxと照合"
                // Fresh parameter list, table and builder, so nothing from the web query leaks
                // into this one. Reusing dt would leave the web row in place for the checks below.
                spc = new List<SqlParameter>();
                dt = new DataTable();
                strSQL = new StringBuilder();
                // Candidate code from the main database. One of the two branches below fills it on
                // every path.
                string 更新予約コード_MAX = "";
                // Same date pattern as the web query but with no shop condition, so the maximum
                // covers all of today's codes in the main database whatever their shop.
                spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("更新予約コード", SqlDbType.VarChar), DateTime.Now.ToString("yyyyMMdd") + "%", 0, 0));
                strSQL.Append(@"
SELECT
    MAX(更新予約コード) as MaxCode
FROM
    予約更新履歴テーブル WITH(NOLOCK)
WHERE
    更新予約コード LIKE @更新予約コード
");
                // Runs against the main database into the fresh dt; the same one-row NULL result
                // applies when nothing matches.
                Classes.Utility.SelectSQL(strSQL, dt, spc);
                // Same empty-string test as for the web result, but here the fallback starts the
                // day's numbering instead of leaving the value empty.
                if (dt.Rows.Count > 0 && dt.Rows[0]["MaxCode"].ToString() != "")
                {
                    // Next main-database code: D0009 becomes D0010. If today's maximum ends in
                    // 9999, the carry runs into the date digits, so the result no longer begins
                    // with today's date.
                    更新予約コード_MAX = (long.Parse(dt.Rows[0]["MaxCode"].ToString()) + 1).ToString();
                }
                else
                {
                    // No code yet today on the main database, so numbering starts at today's date
                    // followed by 0001, a twelve-character code such as D0001.
                    更新予約コード_MAX = DateTime.Now.ToString("yyyyMMdd") + "0001";
                }
                // With no web code, the main-database candidate is used as it is.
                if (strUpdRsvCode == "")
                {
                    strUpdRsvCode = 更新予約コード_MAX;
                }
                else if (decimal.Parse(strUpdRsvCode) < decimal.Parse(更新予約コード_MAX))
                {
                    // Both codes are compared as numbers, and the main-database candidate replaces
                    // the web one only when it is larger. Web D0012 with main D0009 keeps D0012;
                    // web D0005 with main D0009 gives D0009. Equal values keep the web code, which
                    // is then the same number.
                    strUpdRsvCode = 更新予約コード_MAX;
                }
                #endregion

                #region 主DBの予約テーブルから取得
                // The source row is looked up only after the code is settled, by its exact 予約コード.
                spc = new List<SqlParameter>();
                spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), strRsvCode, 0, 0));
                dt = new DataTable();
                strSQL = new StringBuilder();
                // SELECT * is needed because every value in the INSERT, the optional columns
                // included, is read from this one row by column name.
                strSQL.Append(" SELECT * FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード ");
                // The row comes from the main database only; the web side is consulted solely for
                // the code number.
                Classes.Utility.SelectSQL(strSQL, dt, spc);
                // When no row matches, no INSERT is built. The method still returns true, strSQL
                // and spc keep this lookup query and its parameter, and strUpdRsvCode keeps the
                // chosen code.
                if (dt.Rows.Count > 0)
                {
                    // Each flag comes from Classes.Global.ColumnChk with a table and column name,
                    // and each one gates the same group in three places: its column names, its
                    // VALUES placeholders and its parameters. Reading the flags once here gives
                    // all three places the same answer.
                    bool c予約更新履歴テーブル_性別 = Classes.Global.ColumnChk("予約更新履歴テーブル", "性別");
                    bool c予約更新履歴テーブル_男女指名 = Classes.Global.ColumnChk("予約更新履歴テーブル", "男女指名");
                    bool c予約更新履歴テーブル_asmobi会員登録FLG = Classes.Global.ColumnChk("予約更新履歴テーブル", "asmobi会員登録FLG");
                    bool c予約更新履歴テーブル_レッスンコード = Classes.Global.ColumnChk("予約更新履歴テーブル", "レッスンコード");
                    bool c予約更新履歴テーブル_予約連番 = Classes.Global.ColumnChk("予約更新履歴テーブル", "予約連番");
                    bool c予約更新履歴テーブル_WEB予約表示日時 = Classes.Global.ColumnChk("予約更新履歴テーブル", "WEB予約表示日時");
                    // These two checks name 予約テーブル, while the columns they gate are written into
                    // 予約更新履歴テーブル.
                    bool c予約テーブル_かんざし予約ID = Classes.Global.ColumnChk("予約テーブル", "かんざし予約ID");
                    bool c予約テーブル_かんざしログID = Classes.Global.ColumnChk("予約テーブル", "かんざしログID");
                    bool c予約更新履歴テーブル_元予約コード = Classes.Global.ColumnChk("予約更新履歴テーブル", "元予約コード");
                    bool c予約更新履歴テーブル_家族情報 = Classes.Global.ColumnChk("予約更新履歴テーブル", "家族情報");

                    // The lookup parameter is discarded here, and the INSERT gets its own list.
                    spc = new List<SqlParameter>();
                    strSQL = new StringBuilder();
                    #region "SQL文"
                    // Fixed columns that are in every build. Each line, and each optional fragment
                    // below, ends with a comma because the list is closed by 更新区分, which is
                    // appended last without one.
                    strSQL.Append(@"
INSERT INTO
	予約更新履歴テーブル
(
	更新予約コード,
	予約コード,
	顧客コード,
	顧客名,
	予約日,
	予約時間,
	受付日,
	受付時間,
	来店時間,
	開始時間,
	終了時間,
	技術コード,
	技術者コード,
	受付者コード,
	新規区分,
	指名区分,
	予約区分,
	店舗コード,
	技術合計,
	商品合計,
	マス目,
	カナ名,
	電話番号,
	仮売上_FLG,
	予約時間_sub,
	技術コード_sub,
	技術者コード_sub,
	マス目_sub,
	来店動機,
	お直しFLG,
	メモ,
	予約分数,
	椅子コード,
	予約分数_sub,
	椅子コード_sub,
	予約時間_sub2,
	技術コード_sub2,
	技術者コード_sub2,
	マス目_sub2,
	予約分数_sub2,
	椅子コード_sub2,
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
	コメント,
	キャンセル待ちFLG,
	時間チェック対象,
	椅子コード_前,
	椅子コード_後,
	椅子コード_sub_前,
	椅子コード_sub_後,
	椅子コード_sub2_前,
	椅子コード_sub2_後,
	椅子コード_sub3_前,
	椅子コード_sub3_後,
	椅子コード_sub4_前,
	椅子コード_sub4_後,
	椅子コード_sub5_前,
	椅子コード_sub5_後,
	グループ,
	紹介者コード,
	紹介者,
	誕生年,
	誕生月,
	誕生日,
	WEB送信日,
	枠,
	枠1,
	枠2,
	枠3,
	枠4,
	枠5,
");
                    // Optional groups follow in this fixed order: WEB予約表示日時, 性別, asmobi会員登録FLG,
                    // the 男女指名 group, the レッスンコード group, the 予約連番 group, 予約者ID, 反響顧客コード, the two
                    // かんざし columns, 元予約コード, Cloud予約区分, and the 家族情報 group. The VALUES part repeats
                    // the same order, so adding or moving a group here needs the same change
                    // there.
                    if (c予約更新履歴テーブル_WEB予約表示日時) strSQL.Append(" WEB予約表示日時, ");
                    if (c予約更新履歴テーブル_性別) strSQL.Append(" 性別, ");
                    if (c予約更新履歴テーブル_asmobi会員登録FLG) strSQL.Append(" asmobi会員登録FLG, ");
                    // Six columns, 男女指名 and 男女指名1 to 5, depend on this one check.
                    if (c予約更新履歴テーブル_男女指名)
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
                    // The レッスンコード check also gates the sixth to ninth sub slots, seven columns
                    // each, so 29 columns in all depend on this one flag.
                    if (c予約更新履歴テーブル_レッスンコード)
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
                    // The 予約連番 check gates 予約施術, 予約施術1 to 5 and 予約連番 itself, seven columns in all.
                    if (c予約更新履歴テーブル_予約連番)
                    {
                        strSQL.Append(@"
	予約施術,
	予約施術1,
	予約施術2,
	予約施術3,
	予約施術4,
	予約施術5,
	予約連番,
");
                    }
                    // This column depends on setting 90105 returning "1" or "3", not on a column
                    // check. The same test is repeated at the VALUES and parameter steps and must
                    // stay identical in all three places.
                    if (Classes.Global.GetHensuData("90105") == "1" || Classes.Global.GetHensuData("90105") == "3") strSQL.Append(" 予約者ID, ");
                    // Included when setting 90213 returns "1"; like 90105, it is tested again in
                    // the two later places.
                    if (Classes.Global.GetHensuData("90213") == "1") strSQL.Append(" 反響顧客コード, ");
                    if (c予約テーブル_かんざし予約ID) strSQL.Append(" かんざし予約ID, ");
                    if (c予約テーブル_かんざしログID) strSQL.Append(" かんざしログID, ");
                    if (c予約更新履歴テーブル_元予約コード) strSQL.Append(" 元予約コード, ");
                    // Cloud予約区分 needs both form-level flags, one per table, to be true. These are
                    // members of the form, not checks made in this method.
                    if (p_ClmChk_予約テーブル_Cloud予約区分 && p_ClmChk_予約更新履歴テーブル_Cloud予約区分) strSQL.Append(" Cloud予約区分, ");
                    // Six 家族情報 columns: the main one and _sub to _sub5.
                    if (c予約更新履歴テーブル_家族情報)
                    {
                        strSQL.Append(@"
 	家族情報,
	家族情報_sub,
	家族情報_sub2,
	家族情報_sub3,
	家族情報_sub4,
	家族情報_sub5,
");
                    }
                    // 更新区分 closes the column list without a comma, and VALUES opens. Every
                    // placeholder carries the Insert予約更新履歴テーブル_SQL_ prefix, which must match the
                    // parameter names added below character for character.
                    strSQL.Append(@"
    更新区分
)
VALUES
(
	@Insert予約更新履歴テーブル_SQL_更新予約コード,
	@Insert予約更新履歴テーブル_SQL_予約コード,
	@Insert予約更新履歴テーブル_SQL_顧客コード,
	@Insert予約更新履歴テーブル_SQL_顧客名,
	@Insert予約更新履歴テーブル_SQL_予約日,
	@Insert予約更新履歴テーブル_SQL_予約時間,
	@Insert予約更新履歴テーブル_SQL_受付日,
	@Insert予約更新履歴テーブル_SQL_受付時間,
	@Insert予約更新履歴テーブル_SQL_来店時間,
	@Insert予約更新履歴テーブル_SQL_開始時間,
	@Insert予約更新履歴テーブル_SQL_終了時間,
	@Insert予約更新履歴テーブル_SQL_技術コード,
	@Insert予約更新履歴テーブル_SQL_技術者コード,
	@Insert予約更新履歴テーブル_SQL_受付者コード,
	@Insert予約更新履歴テーブル_SQL_新規区分,
	@Insert予約更新履歴テーブル_SQL_指名区分,
	@Insert予約更新履歴テーブル_SQL_予約区分,
	@Insert予約更新履歴テーブル_SQL_店舗コード,
	@Insert予約更新履歴テーブル_SQL_技術合計,
	@Insert予約更新履歴テーブル_SQL_商品合計,
	@Insert予約更新履歴テーブル_SQL_マス目,
	@Insert予約更新履歴テーブル_SQL_カナ名,
	@Insert予約更新履歴テーブル_SQL_電話番号,
	@Insert予約更新履歴テーブル_SQL_仮売上_FLG,
	@Insert予約更新履歴テーブル_SQL_予約時間_sub,
	@Insert予約更新履歴テーブル_SQL_技術コード_sub,
	@Insert予約更新履歴テーブル_SQL_技術者コード_sub,
	@Insert予約更新履歴テーブル_SQL_マス目_sub,
	@Insert予約更新履歴テーブル_SQL_来店動機,
	@Insert予約更新履歴テーブル_SQL_お直しFLG,
	@Insert予約更新履歴テーブル_SQL_メモ,
	@Insert予約更新履歴テーブル_SQL_予約分数,
	@Insert予約更新履歴テーブル_SQL_椅子コード,
	@Insert予約更新履歴テーブル_SQL_予約分数_sub,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub,
	@Insert予約更新履歴テーブル_SQL_予約時間_sub2,
	@Insert予約更新履歴テーブル_SQL_技術コード_sub2,
	@Insert予約更新履歴テーブル_SQL_技術者コード_sub2,
	@Insert予約更新履歴テーブル_SQL_マス目_sub2,
	@Insert予約更新履歴テーブル_SQL_予約分数_sub2,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub2,
	@Insert予約更新履歴テーブル_SQL_指名区分_sub,
	@Insert予約更新履歴テーブル_SQL_指名区分_sub2,
	@Insert予約更新履歴テーブル_SQL_予約時間_sub3,
	@Insert予約更新履歴テーブル_SQL_技術コード_sub3,
	@Insert予約更新履歴テーブル_SQL_技術者コード_sub3,
	@Insert予約更新履歴テーブル_SQL_マス目_sub3,
	@Insert予約更新履歴テーブル_SQL_予約分数_sub3,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub3,
	@Insert予約更新履歴テーブル_SQL_指名区分_sub3,
	@Insert予約更新履歴テーブル_SQL_予約時間_sub4,
	@Insert予約更新履歴テーブル_SQL_技術コード_sub4,
	@Insert予約更新履歴テーブル_SQL_技術者コード_sub4,
	@Insert予約更新履歴テーブル_SQL_マス目_sub4,
	@Insert予約更新履歴テーブル_SQL_予約分数_sub4,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub4,
	@Insert予約更新履歴テーブル_SQL_指名区分_sub4,
	@Insert予約更新履歴テーブル_SQL_予約時間_sub5,
	@Insert予約更新履歴テーブル_SQL_技術コード_sub5,
	@Insert予約更新履歴テーブル_SQL_技術者コード_sub5,
	@Insert予約更新履歴テーブル_SQL_マス目_sub5,
	@Insert予約更新履歴テーブル_SQL_予約分数_sub5,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub5,
	@Insert予約更新履歴テーブル_SQL_指名区分_sub5,
	@Insert予約更新履歴テーブル_SQL_コメント,
	@Insert予約更新履歴テーブル_SQL_キャンセル待ちFLG,
	@Insert予約更新履歴テーブル_SQL_時間チェック対象,
	@Insert予約更新履歴テーブル_SQL_椅子コード_前,
	@Insert予約更新履歴テーブル_SQL_椅子コード_後,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub_前,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub_後,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub2_前,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub2_後,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub3_前,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub3_後,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub4_前,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub4_後,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub5_前,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub5_後,
	@Insert予約更新履歴テーブル_SQL_グループ,
	@Insert予約更新履歴テーブル_SQL_紹介者コード,
	@Insert予約更新履歴テーブル_SQL_紹介者,
	@Insert予約更新履歴テーブル_SQL_誕生年,
	@Insert予約更新履歴テーブル_SQL_誕生月,
	@Insert予約更新履歴テーブル_SQL_誕生日,
	@Insert予約更新履歴テーブル_SQL_WEB送信日,
	@Insert予約更新履歴テーブル_SQL_枠,
	@Insert予約更新履歴テーブル_SQL_枠1,
	@Insert予約更新履歴テーブル_SQL_枠2,
	@Insert予約更新履歴テーブル_SQL_枠3,
	@Insert予約更新履歴テーブル_SQL_枠4,
	@Insert予約更新履歴テーブル_SQL_枠5,
");
                    // Placeholders for the optional groups, in the same order and under the same
                    // conditions as the column names above. A mismatch in count makes SQL Server
                    // reject the statement when the caller runs it.
                    if (c予約更新履歴テーブル_WEB予約表示日時) strSQL.Append(" @Insert予約更新履歴テーブル_SQL_WEB予約表示日時, ");
                    if (c予約更新履歴テーブル_性別) strSQL.Append(" @Insert予約更新履歴テーブル_SQL_性別, ");
                    if (c予約更新履歴テーブル_asmobi会員登録FLG) strSQL.Append(" @Insert予約更新履歴テーブル_SQL_asmobi会員登録FLG, ");
                    if (c予約更新履歴テーブル_男女指名)
                    {
                        // Six placeholders matching the six 男女指名 columns.
                        strSQL.Append(@"
    @Insert予約更新履歴テーブル_SQL_男女指名,
	@Insert予約更新履歴テーブル_SQL_男女指名1,
	@Insert予約更新履歴テーブル_SQL_男女指名2,
	@Insert予約更新履歴テーブル_SQL_男女指名3,
	@Insert予約更新履歴テーブル_SQL_男女指名4,
	@Insert予約更新履歴テーブル_SQL_男女指名5,
");
                    }
                    if (c予約更新履歴テーブル_レッスンコード)
                    {
                        // 29 placeholders matching the レッスンコード group: the lesson code plus seven
                        // per sub slot from sub6 to sub9.
                        strSQL.Append(@"
	@Insert予約更新履歴テーブル_SQL_レッスンコード,
	@Insert予約更新履歴テーブル_SQL_予約時間_sub6,
	@Insert予約更新履歴テーブル_SQL_技術コード_sub6,
	@Insert予約更新履歴テーブル_SQL_技術者コード_sub6,
	@Insert予約更新履歴テーブル_SQL_マス目_sub6,
	@Insert予約更新履歴テーブル_SQL_予約分数_sub6,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub6,
	@Insert予約更新履歴テーブル_SQL_指名区分_sub6,
	@Insert予約更新履歴テーブル_SQL_予約時間_sub7,
	@Insert予約更新履歴テーブル_SQL_技術コード_sub7,
	@Insert予約更新履歴テーブル_SQL_技術者コード_sub7,
	@Insert予約更新履歴テーブル_SQL_マス目_sub7,
	@Insert予約更新履歴テーブル_SQL_予約分数_sub7,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub7,
	@Insert予約更新履歴テーブル_SQL_指名区分_sub7,
	@Insert予約更新履歴テーブル_SQL_予約時間_sub8,
	@Insert予約更新履歴テーブル_SQL_技術コード_sub8,
	@Insert予約更新履歴テーブル_SQL_技術者コード_sub8,
	@Insert予約更新履歴テーブル_SQL_マス目_sub8,
	@Insert予約更新履歴テーブル_SQL_予約分数_sub8,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub8,
	@Insert予約更新履歴テーブル_SQL_指名区分_sub8,
	@Insert予約更新履歴テーブル_SQL_予約時間_sub9,
	@Insert予約更新履歴テーブル_SQL_技術コード_sub9,
	@Insert予約更新履歴テーブル_SQL_技術者コード_sub9,
	@Insert予約更新履歴テーブル_SQL_マス目_sub9,
	@Insert予約更新履歴テーブル_SQL_予約分数_sub9,
	@Insert予約更新履歴テーブル_SQL_椅子コード_sub9,
	@Insert予約更新履歴テーブル_SQL_指名区分_sub9,
");
                    }
                    if (c予約更新履歴テーブル_予約連番)
                    {
                        // Seven placeholders matching the 予約施術 and 予約連番 columns.
                        strSQL.Append(@"
	@Insert予約更新履歴テーブル_SQL_予約施術,
	@Insert予約更新履歴テーブル_SQL_予約施術1,
	@Insert予約更新履歴テーブル_SQL_予約施術2,
	@Insert予約更新履歴テーブル_SQL_予約施術3,
	@Insert予約更新履歴テーブル_SQL_予約施術4,
	@Insert予約更新履歴テーブル_SQL_予約施術5,
	@Insert予約更新履歴テーブル_SQL_予約連番,
");
                    }
                    // Same 90105 and 90213 tests as in the column list. Changing either condition
                    // in only one place leaves the column and value counts out of step.
                    if (Classes.Global.GetHensuData("90105") == "1" || Classes.Global.GetHensuData("90105") == "3") strSQL.Append(" @Insert予約更新履歴テーブル_SQL_予約者ID, ");
                    if (Classes.Global.GetHensuData("90213") == "1") strSQL.Append(" @Insert予約更新履歴テーブル_SQL_反響顧客コード, ");
                    if (c予約テーブル_かんざし予約ID) strSQL.Append(" @Insert予約更新履歴テーブル_SQL_かんざし予約ID, ");
                    if (c予約テーブル_かんざしログID) strSQL.Append(" @Insert予約更新履歴テーブル_SQL_かんざしログID, ");
                    if (c予約更新履歴テーブル_元予約コード) strSQL.Append(" @Insert予約更新履歴テーブル_SQL_元予約コード, ");
                    // Same pair of form-level flags as for the column name.
                    if (p_ClmChk_予約テーブル_Cloud予約区分 && p_ClmChk_予約更新履歴テーブル_Cloud予約区分)
                    {
                        strSQL.Append(" @Insert予約更新履歴テーブル_SQL_Cloud予約区分, ");
                    }
                    if (c予約更新履歴テーブル_家族情報)
                    {
                        // Six family placeholders, appended one per call, matching the six
                        // columns.
                        strSQL.Append(" @Insert予約更新履歴テーブル_SQL_家族情報, ");
                        strSQL.Append(" @Insert予約更新履歴テーブル_SQL_家族情報_sub, ");
                        strSQL.Append(" @Insert予約更新履歴テーブル_SQL_家族情報_sub2, ");
                        strSQL.Append(" @Insert予約更新履歴テーブル_SQL_家族情報_sub3, ");
                        strSQL.Append(" @Insert予約更新履歴テーブル_SQL_家族情報_sub4, ");
                        strSQL.Append(" @Insert予約更新履歴テーブル_SQL_家族情報_sub5, ");
                    }
                    // Closes VALUES with the 更新区分 placeholder and the closing parenthesis. Every
                    // earlier fragment's trailing comma relies on this last entry.
                    strSQL.Append("\t@Insert予約更新履歴テーブル_SQL_更新区分)");
                    #endregion
                    #region "SQLパラメータ"
                    // Parameters bind by name, so their order in spc need not follow the VALUES
                    // order; 更新区分 is added before the optional ones yet fills the last slot. The
                    // chosen code is bound as Char.
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_更新予約コード", SqlDbType.Char), strUpdRsvCode, 0, 0));
                    // 予約コード is copied without DbNullChk because the row was found by that value.
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約コード", SqlDbType.Char), dt.Rows[0]["予約コード"].ToString(), 0, 0));
                    // Most values are turned into text with ToString, which gives an empty string
                    // for a database NULL, and then pass through Classes.Utility.DbNullChk before
                    // binding.
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_顧客コード", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["顧客コード"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_顧客名", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["顧客名"].ToString()), 0, 0));
                    // 予約日 and 予約時間 are typed DateTime but supplied as the string that ToString
                    // gives for the stored value, formatted by the current culture, with no
                    // DbNullChk applied.
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約日", SqlDbType.DateTime), dt.Rows[0]["予約日"].ToString(), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間", SqlDbType.DateTime), dt.Rows[0]["予約時間"].ToString(), 0, 0));
                    // 受付日 through 終了時間 are bound as VarChar, not as dates, so the history row
                    // receives the text form of each value.
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_受付日", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["受付日"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_受付時間", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["受付時間"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_来店時間", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["来店時間"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_開始時間", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["開始時間"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_終了時間", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["終了時間"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術コード"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術者コード"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_受付者コード", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["受付者コード"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_新規区分", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["新規区分"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["指名区分"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約区分", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["予約区分"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_店舗コード", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["店舗コード"].ToString()), 0, 0));
                    // The two totals go through NullChk0 rather than DbNullChk and are bound as
                    // Money.
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術合計", SqlDbType.Money), Classes.Utility.NullChk0(dt.Rows[0]["技術合計"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_商品合計", SqlDbType.Money), Classes.Utility.NullChk0(dt.Rows[0]["商品合計"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["マス目"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_カナ名", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["カナ名"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_電話番号", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["電話番号"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_仮売上_FLG", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["仮売上_FLG"].ToString()), 0, 0));
                    // Slots sub through sub5 each carry time, technique, staff, grid, minutes,
                    // chair and nomination values. sub and sub2 are added in a mixed order, which
                    // is harmless because binding is by name.
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間_sub", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約時間_sub"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード_sub", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術コード_sub"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード_sub", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術者コード_sub"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目_sub", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["マス目_sub"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_来店動機", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["来店動機"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_お直しFLG", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["お直しFLG"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_メモ", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["メモ"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約分数"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数_sub", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約分数_sub"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間_sub2", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約時間_sub2"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード_sub2", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術コード_sub2"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード_sub2", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術者コード_sub2"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目_sub2", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["マス目_sub2"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数_sub2", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約分数_sub2"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub2", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub2"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分_sub", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["指名区分_sub"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分_sub2", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["指名区分_sub2"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間_sub3", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約時間_sub3"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード_sub3", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術コード_sub3"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード_sub3", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術者コード_sub3"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目_sub3", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["マス目_sub3"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数_sub3", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約分数_sub3"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub3", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub3"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分_sub3", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["指名区分_sub3"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間_sub4", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約時間_sub4"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード_sub4", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術コード_sub4"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード_sub4", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術者コード_sub4"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目_sub4", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["マス目_sub4"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数_sub4", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約分数_sub4"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub4", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub4"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分_sub4", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["指名区分_sub4"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間_sub5", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約時間_sub5"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード_sub5", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術コード_sub5"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード_sub5", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術者コード_sub5"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目_sub5", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["マス目_sub5"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数_sub5", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約分数_sub5"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub5", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub5"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分_sub5", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["指名区分_sub5"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_コメント", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["コメント"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_キャンセル待ちFLG", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["キャンセル待ちFLG"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_時間チェック対象", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["時間チェック対象"].ToString()), 0, 0));
                    // Before and after chair codes for the main slot and for sub to sub5, twelve
                    // values in all, bound as Char.
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_前", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_前"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_後", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_後"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub_前", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub_前"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub_後", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub_後"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub2_前", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub2_前"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub2_後", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub2_後"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub3_前", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub3_前"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub3_後", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub3_後"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub4_前", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub4_前"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub4_後", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub4_後"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub5_前", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub5_前"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub5_後", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub5_後"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_グループ", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["グループ"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_紹介者コード", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["紹介者コード"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_紹介者", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["紹介者"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_誕生年", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["誕生年"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_誕生月", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["誕生月"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_誕生日", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["誕生日"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_WEB送信日", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["WEB送信日"].ToString()), 0, 0));
                    // 枠 and 枠1 to 枠5, bound as Char.
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_枠", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["枠"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_枠1", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["枠1"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_枠2", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["枠2"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_枠3", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["枠3"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_枠4", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["枠4"].ToString()), 0, 0));
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_枠5", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["枠5"].ToString()), 0, 0));
                    // strKbn is bound as given, with no null handling, so the caller alone decides
                    // the stored 更新区分.
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_更新区分", SqlDbType.Char), strKbn, 0, 0));
                    // Each optional parameter block below uses the same flag as its column and
                    // placeholder. If a flag is true but 予約テーブル has no such column, the row
                    // indexer throws ArgumentException and the method returns false.
                    if (c予約更新履歴テーブル_WEB予約表示日時)
                    {
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_WEB予約表示日時", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["WEB予約表示日時"].ToString()), 0, 0));
                    }
                    if (c予約更新履歴テーブル_性別)
                    {
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_性別", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["性別"].ToString()), 0, 0));
                    }
                    if (c予約更新履歴テーブル_asmobi会員登録FLG)
                    {
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_asmobi会員登録FLG", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["asmobi会員登録FLG"].ToString()), 0, 0));
                    }
                    // Six 男女指名 values, bound as Char.
                    if (c予約更新履歴テーブル_男女指名)
                    {
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_男女指名", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["男女指名"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_男女指名1", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["男女指名1"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_男女指名2", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["男女指名2"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_男女指名3", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["男女指名3"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_男女指名4", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["男女指名4"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_男女指名5", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["男女指名5"].ToString()), 0, 0));
                    }
                    // 29 parameters under the レッスンコード check: the lesson code plus seven values for
                    // each of sub6 to sub9.
                    if (c予約更新履歴テーブル_レッスンコード)
                    {
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_レッスンコード", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["レッスンコード"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間_sub6", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約時間_sub6"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード_sub6", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術コード_sub6"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード_sub6", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術者コード_sub6"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目_sub6", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["マス目_sub6"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数_sub6", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約分数_sub6"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub6", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub6"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分_sub6", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["指名区分_sub6"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間_sub7", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約時間_sub7"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード_sub7", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術コード_sub7"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード_sub7", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術者コード_sub7"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目_sub7", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["マス目_sub7"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数_sub7", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約分数_sub7"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub7", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub7"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分_sub7", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["指名区分_sub7"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間_sub8", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約時間_sub8"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード_sub8", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術コード_sub8"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード_sub8", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術者コード_sub8"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目_sub8", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["マス目_sub8"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数_sub8", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約分数_sub8"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub8", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub8"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分_sub8", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["指名区分_sub8"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約時間_sub9", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約時間_sub9"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術コード_sub9", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術コード_sub9"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_技術者コード_sub9", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術者コード_sub9"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_マス目_sub9", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["マス目_sub9"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約分数_sub9", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約分数_sub9"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_椅子コード_sub9", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub9"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_指名区分_sub9", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["指名区分_sub9"].ToString()), 0, 0));
                    }
                    // Seven parameters; 予約連番 is bound as VarChar, like the 予約施術 values.
                    if (c予約更新履歴テーブル_予約連番)
                    {
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約施術", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約施術"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約施術1", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約施術1"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約施術2", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約施術2"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約施術3", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約施術3"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約施術4", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約施術4"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約施術5", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約施術5"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約連番", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約連番"].ToString()), 0, 0));
                    }
                    // The 90105 and 90213 settings are called again here, a third time. The
                    // column, placeholder and parameter lists match only if each call returns the
                    // same answer.
                    if (Classes.Global.GetHensuData("90105") == "1" || Classes.Global.GetHensuData("90105") == "3")
                    {
                        // 予約者ID is read from the row only under this setting; otherwise the row's
                        // 予約者ID is never touched.
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_予約者ID", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["予約者ID"].ToString()), 0, 0));
                    }
                    if (Classes.Global.GetHensuData("90213") == "1")
                    {
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_反響顧客コード", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["反響顧客コード"].ToString()), 0, 0));
                    }
                    // The かんざし values are read from the row under the 予約テーブル checks made above.
                    if (c予約テーブル_かんざし予約ID)
                    {
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_かんざし予約ID", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["かんざし予約ID"].ToString()), 0, 0));
                    }
                    if (c予約テーブル_かんざしログID)
                    {
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_かんざしログID", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["かんざしログID"].ToString()), 0, 0));
                    }
                    if (c予約更新履歴テーブル_元予約コード)
                    {
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_元予約コード", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["元予約コード"].ToString()), 0, 0));
                    }
                    if (p_ClmChk_予約テーブル_Cloud予約区分 && p_ClmChk_予約更新履歴テーブル_Cloud予約区分)
                    {
                        // Cloud予約区分 is read from the row only when both form flags are true, the
                        // same condition as for its column and placeholder.
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_Cloud予約区分", SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["Cloud予約区分"].ToString()), 0, 0));
                    }
                    // Six family values, bound as Char, end the parameter list.
                    if (c予約更新履歴テーブル_家族情報)
                    {
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_家族情報", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["家族情報"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_家族情報_sub", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["家族情報_sub"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_家族情報_sub2", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["家族情報_sub2"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_家族情報_sub3", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["家族情報_sub3"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_家族情報_sub4", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["家族情報_sub4"].ToString()), 0, 0));
                        spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("Insert予約更新履歴テーブル_SQL_家族情報_sub5", SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["家族情報_sub5"].ToString()), 0, 0));
                    }
                    #endregion
                }
                #endregion
                // true means no exception occurred. It does not by itself show that an INSERT was
                // built.
                return true;
            }
            catch (System.Exception ex)
            {
                // The exception text, with its stack trace from ToString, goes to ErrLog. The ref
                // arguments keep whatever they held when the exception was thrown, so after false
                // they may hold a partly built statement.
                Classes.Utility.ErrLog(ex.ToString());
                return false;
            }
        }
    }
}
