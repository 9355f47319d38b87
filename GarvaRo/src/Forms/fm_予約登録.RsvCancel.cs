/*
 * Copies a booking row into the cancellation table and gives the copy a booking code that does not
 * collide with codes already used that day. RsvCancelRegist reads the booking row by p_RsvCode and
 * decides the code for the cancellation row. It then builds an INSERT whose column list, value
 * list and parameters each grow by six 家族情報 entries when Global.ColumnChk reports that column in
 * the cancellation table. It binds every value from the booking row and runs the INSERT through
 * Utility.UpdateSQL. It returns false when no booking row matches, and true once the INSERT has
 * been run; it only reads 予約テーブル and never changes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 予約登録クラス
    /// </summary>
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        #region - Properties -
        /// <summary>
        /// The booking date as a string. Its first eight characters, once slashes are removed, are
        /// used as the day prefix for booking codes.
        /// </summary>
        /// <summary>
        /// The booking code to cancel. It is used to find the booking row and is checked at index 8
        /// for its number band, so it must be at least nine characters long.
        /// </summary>
        #endregion

        #region - Methods -


        /// <summary>
        ///キャンセルへの登録処理
        /// </summary>
        /// <returns></returns>
        private bool RsvCancelRegist()
        {
            // Starts as the booking's own code. It stays that way unless a cancellation row with
            // the same code already exists, in which case the block below replaces it with a fresh
            // number.
            String tmpRsvCodeMax = p_RsvCode;
            // The next free code as worked out from the cancellation table. It is filled and
            // compared only inside the branch that handles an existing cancellation row with the
            // same code.
            String tmpRsvCodeMcan = "";
            // Day prefix for the code searches: slashes are removed and the first eight characters
            // are kept. p_RsvDate must therefore still hold at least eight characters after the
            // slashes are dropped, or Substring throws. For example, a date written as four, two
            // and two digits with slashes becomes those eight digits.
            String tmpDate = p_RsvDate.Replace("/", "").Substring(0, 8);
            // Checked once so that one flag drives the column list, the value placeholders and the
            // parameter list below. That keeps the six 家族情報 entries either present in all three or
            // absent from all three.
            bool Scanfamiliy = Classes.Global.ColumnChk("予約キャンセルテーブル", "家族情報");

            // dt holds the booking row for the whole method, because every INSERT value is read
            // from dt.Rows[0]. dtSQL, SqlParam and Sql are rebuilt before each later query.
            DataTable dt = new DataTable();
            DataTable dtSQL = new DataTable();
            List<SqlParameter> SqlParam = new List<SqlParameter>();
            StringBuilder Sql = new StringBuilder();

            // Reads the full booking row. WITH(NOLOCK) lets SQL Server read without waiting on
            // other transactions' locks, so the row can reflect changes that are not yet
            // committed.
            Sql.Append(" SELECT * FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード ");
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード",
                                        SqlDbType.NVarChar), p_RsvCode));
            // Fills dt, and later steps index dt.Rows[0] by column name. The booking table must
            // therefore have every column named in the parameter list, or the DataRow indexer
            // throws.
            Classes.Utility.SelectSQL(Sql, dt, SqlParam);

            // With no booking for this code, nothing is inserted and the caller gets false.
            if (dt.Rows.Count == 0) return false;
            //----------------------------------------------------------
            //          キャンセルテーブルの中に同じ予約コードがあれば
            //          キャンセルテーブルの中の最大のNOと、予約テーブルのNO（1足す）を比較して最大値を採用する
            //----------------------------------------------------------
            dtSQL = new DataTable();
            SqlParam = new List<SqlParameter>();
            Sql = new StringBuilder();
            // Only the existence of a matching cancellation row matters here. Its row count
            // decides whether the booking's own code can be reused or a new one must be chosen.
            Sql.Append(" SELECT 予約コード FROM 予約キャンセルテーブル WITH(NOLOCK) WHERE 予約コード = @予約コード ");
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード",
                                        SqlDbType.NVarChar), p_RsvCode));
            Classes.Utility.SelectSQL(Sql, dtSQL, SqlParam);
            // Entered when the cancellation table already holds this code. A new code is then
            // derived that sits above the highest code of the same day and band in both tables.
            if (dtSQL.Rows.Count > 0)
            {
                dtSQL = new DataTable();
                SqlParam = new List<SqlParameter>();
                Sql = new StringBuilder();
                StringBuilder Sql2 = new StringBuilder();
                // The ninth character (index 8) selects the number band. "9" searches codes whose
                // last four digits are 9000 or more; any other character searches codes below
                // 9000, so the new code stays in the band of the cancelled one. A p_RsvCode
                // shorter than nine characters makes Substring throw here.
                if (p_RsvCode.Substring(8, 1) == "9")
                {
                    Sql2.Append(" RIGHT(予約コード, 4) >= 9000 ");
                }
                else
                {
                    Sql2.Append(" RIGHT(予約コード, 4) < 9000 ");
                }

                // Finds the highest booking-table code for the same day prefix and band. The band
                // condition is spliced in as fixed text through AppendFormat, while the prefix is
                // passed as a parameter.
                Sql.AppendFormat(@"
SELECT
    MAX(予約コード) AS 予約コードMax
FROM
    予約テーブル WITH(NOLOCK)
WHERE
    予約コード LIKE @予約コード AND
    {0}
", Sql2);
                // The LIKE pattern is the eight-character day prefix followed by %, which matches
                // every code that begins with that day.
                SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード",
                                        SqlDbType.Char), tmpDate + "%"));
                Classes.Utility.SelectSQL(Sql, dtSQL, SqlParam);
                // The no-row branch starts the band at its first number, which is the prefix plus
                // 9001 for the 9 band or the prefix plus 0001 otherwise.
                if (dtSQL.Rows.Count == 0)
                {
                    tmpRsvCodeMax = p_RsvCode.Substring(8, 1) == "9" ? tmpDate + "9001" : tmpDate + "0001";
                }
                else
                {
                    // The candidate is the highest code plus one, computed as a long, so the whole
                    // code must be numeric for long.Parse. For example, if the highest code ends
                    // in 0042, the candidate ends in 0043.
                    tmpRsvCodeMax = (long.Parse(dtSQL.Rows[0]["予約コードMax"].ToString()) + 1).ToString();
                }

                // cancelのMax-1以下の時はdataに入れるdataをcancelのMaxNoにする。
                Sql2 = new StringBuilder();
                // Recomputes the same band condition in a new StringBuilder for the
                // cancellation-table search, using the same index-8 test as above.
                if (p_RsvCode.Substring(8, 1) == "9")
                {
                    Sql2.Append(" RIGHT(予約コード, 4) >= 9000 ");
                }
                else
                {
                    Sql2.Append(" RIGHT(予約コード, 4) < 9000 ");
                }

                dtSQL = new DataTable();
                SqlParam = new List<SqlParameter>();
                Sql = new StringBuilder();
                // Runs the same maximum search against the cancellation table, because codes there
                // can be higher than any code left in the booking table for that day and band.
                Sql.AppendFormat(@"
SELECT
    MAX(予約コード) AS 予約コードMax
FROM
    予約キャンセルテーブル WITH(NOLOCK)
WHERE
    予約コード LIKE @予約コード AND
    {0}
", Sql2);

                // Uses the same day-prefix pattern as the booking-table search, so both maxima
                // cover the same set of codes.
                SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード",
                                        SqlDbType.Char), tmpDate + "%"));
                Classes.Utility.SelectSQL(Sql, dtSQL, SqlParam);
                // Falls back the same way as the booking-table search, to the prefix plus 9001 or
                // the prefix plus 0001.
                if (dtSQL.Rows.Count == 0)
                {
                    tmpRsvCodeMcan = p_RsvCode.Substring(8, 1) == "9" ? tmpDate + "9001" : tmpDate + "0001";
                }
                else
                {
                    // The next number after the highest cancellation code of that day and band,
                    // again parsed as a long.
                    tmpRsvCodeMcan = (long.Parse(dtSQL.Rows[0]["予約コードMax"].ToString()) + 1).ToString();
                }

                // Keeps the numerically larger candidate so the chosen code is above the highest
                // code in both tables. For example, a booking-table candidate ending in 0043 and a
                // cancellation-table candidate ending in 0051 give the code ending in 0051.
                if (long.Parse(tmpRsvCodeMax) < long.Parse(tmpRsvCodeMcan)) tmpRsvCodeMax = tmpRsvCodeMcan;
            }
            //予約キャンセルテーブルにinsertする。
            dtSQL = new DataTable();
            SqlParam = new List<SqlParameter>();
            Sql = new StringBuilder();
            // Lists the columns of the copy. Each column here must have a placeholder at the same
            // position in VALUES and a SqlParam entry with the same name, or the INSERT fails or
            // puts values in the wrong columns.
            Sql.Append(@"
INSERT INTO 
    予約キャンセルテーブル
(
    予約コード,
    顧客コード,
    顧客名, 
    予約日, 
    受付日, 
    受付時間, 
    来店時間, 
    開始時間, 
    終了時間, 
    受付者コード, 
    新規区分, 
    予約区分, 
    店舗コード, 
    技術合計, 
    商品合計, 
    カナ名, 
    電話番号, 
    仮売上_FLG,
    来店動機, 
    お直しFLG,
    メモ, 
    コメント, 
    キャンセル待ちFLG, 
    時間チェック対象, 
    WEB予約表示日時,
    asmobi会員登録FLG,
    予約時間, 
    予約時間_sub, 
    予約時間_sub2, 
    予約時間_sub3, 
    予約時間_sub4, 
    予約時間_sub5, 
    予約分数, 
    予約分数_sub, 
    予約分数_sub2, 
    予約分数_sub3, 
    予約分数_sub4, 
    予約分数_sub5, 
    技術者コード, 
    技術者コード_sub, 
    技術者コード_sub2, 
    技術者コード_sub3, 
    技術者コード_sub4, 
    技術者コード_sub5, 
    技術コード, 
    技術コード_sub, 
    技術コード_sub2, 
    技術コード_sub3, 
    技術コード_sub4, 
    技術コード_sub5, 
    指名区分, 
    指名区分_sub, 
    指名区分_sub2, 
    指名区分_sub3, 
    指名区分_sub4, 
    指名区分_sub5, 
    マス目, 
    マス目_sub, 
    マス目_sub2, 
    マス目_sub3, 
    マス目_sub4, 
    マス目_sub5, 
    椅子コード, 
    椅子コード_sub, 
    椅子コード_sub2, 
    椅子コード_sub3, 
    椅子コード_sub4, 
    椅子コード_sub5, 
    キャンセル日,
    キャンセル時間,
");
            // The family block ends with a trailing comma. That is valid only because WEB予約区分 is
            // appended after it, so WEB予約区分 has to stay last in the list.
            if (Scanfamiliy)
            {
                Sql.Append(@"
    家族情報, 
    家族情報_sub, 
    家族情報_sub2, 
    家族情報_sub3, 
    家族情報_sub4, 
    家族情報_sub5, 
");
            }
            // WEB予約区分 closes both the fixed list and the optional family block, which is why it
            // has no trailing comma.
            Sql.Append(@"
    WEB予約区分
)
VALUES
(
    @予約コード,
    @顧客コード,
    @顧客名, 
    @予約日, 
    @受付日, 
    @受付時間, 
    @来店時間, 
    @開始時間, 
    @終了時間, 
    @受付者コード, 
    @新規区分, 
    @予約区分, 
    @店舗コード, 
    @技術合計, 
    @商品合計, 
    @カナ名, 
    @電話番号, 
    @仮売上_FLG,
    @来店動機, 
    @お直しFLG,
    @メモ, 
    @コメント, 
    @キャンセル待ちFLG, 
    @時間チェック対象, 
    @WEB予約表示日時,
    @asmobi会員登録FLG,
    @予約時間, 
    @予約時間_sub, 
    @予約時間_sub2, 
    @予約時間_sub3, 
    @予約時間_sub4, 
    @予約時間_sub5, 
    @予約分数, 
    @予約分数_sub, 
    @予約分数_sub2, 
    @予約分数_sub3, 
    @予約分数_sub4, 
    @予約分数_sub5, 
    @技術者コード, 
    @技術者コード_sub, 
    @技術者コード_sub2, 
    @技術者コード_sub3, 
    @技術者コード_sub4, 
    @技術者コード_sub5, 
    @技術コード, 
    @技術コード_sub, 
    @技術コード_sub2, 
    @技術コード_sub3, 
    @技術コード_sub4, 
    @技術コード_sub5, 
    @指名区分, 
    @指名区分_sub, 
    @指名区分_sub2, 
    @指名区分_sub3, 
    @指名区分_sub4, 
    @指名区分_sub5, 
    @マス目, 
    @マス目_sub, 
    @マス目_sub2, 
    @マス目_sub3, 
    @マス目_sub4, 
    @マス目_sub5, 
    @椅子コード, 
    @椅子コード_sub, 
    @椅子コード_sub2, 
    @椅子コード_sub3, 
    @椅子コード_sub4, 
    @椅子コード_sub5, 
    @キャンセル日,
    @キャンセル時間,
");
            // Guarded by the same flag as the column list, so the value placeholders still match
            // the columns one to one.
            if (Scanfamiliy)
            {
                Sql.Append(@"
    @家族情報, 
    @家族情報_sub, 
    @家族情報_sub2, 
    @家族情報_sub3, 
    @家族情報_sub4, 
    @家族情報_sub5,
");
            }
            // Mirrors the column list by ending with the placeholder for WEB予約区分.
            Sql.Append(@"
    @WEB予約区分
)
");
            // The cancellation row gets the code chosen above. That is the booking's own code only
            // when no cancellation row with that code existed.
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード",
                                        SqlDbType.Char), tmpRsvCodeMax));
            // From here on, each value is read from the booking row as text with ToString and
            // passed through DbNullChk before it is bound as Char.
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("顧客コード",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["顧客コード"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("顧客名",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["顧客名"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約日",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["予約日"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("受付日",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["受付日"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("受付時間",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["受付時間"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("来店時間",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["来店時間"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("開始時間",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["開始時間"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("終了時間",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["終了時間"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("受付者コード",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["受付者コード"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("新規区分",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["新規区分"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約区分",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["予約区分"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("店舗コード",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["店舗コード"].ToString())));
            // The two totals are bound as Money and pass through NullChk0 instead of DbNullChk.
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術合計",
                                        SqlDbType.Money), Classes.Utility.NullChk0(dt.Rows[0]["技術合計"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("商品合計",
                                        SqlDbType.Money), Classes.Utility.NullChk0(dt.Rows[0]["商品合計"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("カナ名",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["カナ名"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("電話番号",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["電話番号"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("仮売上_FLG",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["仮売上_FLG"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("来店動機",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["来店動機"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("お直しFLG",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["お直しFLG"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("メモ",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["メモ"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("コメント",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["コメント"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("キャンセル待ちFLG",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["キャンセル待ちFLG"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("時間チェック対象",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["時間チェック対象"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("WEB予約表示日時",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["WEB予約表示日時"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("asmobi会員登録FLG",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["asmobi会員登録FLG"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["予約時間"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["予約時間_sub"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub2",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["予約時間_sub2"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub3",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["予約時間_sub3"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub4",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["予約時間_sub4"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約時間_sub5",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["予約時間_sub5"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["予約分数"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["予約分数_sub"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub2",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["予約分数_sub2"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub3",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["予約分数_sub3"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub4",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["予約分数_sub4"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約分数_sub5",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["予約分数_sub5"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術者コード"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術者コード_sub"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub2",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術者コード_sub2"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub3",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術者コード_sub3"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub4",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術者コード_sub4"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub5",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術者コード_sub5"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術コード",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術コード"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術コード_sub",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術コード_sub"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術コード_sub2",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術コード_sub2"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術コード_sub3",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術コード_sub3"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術コード_sub4",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術コード_sub4"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術コード_sub5",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["技術コード_sub5"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("指名区分",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["指名区分"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("指名区分_sub",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["指名区分_sub"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("指名区分_sub2",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["指名区分_sub2"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("指名区分_sub3",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["指名区分_sub3"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("指名区分_sub4",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["指名区分_sub4"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("指名区分_sub5",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["指名区分_sub5"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("マス目",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["マス目"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("マス目_sub",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["マス目_sub"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("マス目_sub2",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["マス目_sub2"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("マス目_sub3",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["マス目_sub3"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("マス目_sub4",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["マス目_sub4"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("マス目_sub5",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["マス目_sub5"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub2",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub2"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub3",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub3"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub4",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub4"].ToString())));
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub5",
                                        SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["椅子コード_sub5"].ToString())));
            // The cancel date comes from the local clock at the time of the insert, formatted as
            // year/month/day with four, two and two digits.
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("キャンセル日",
                                        SqlDbType.Char), DateTime.Now.ToString("yyyy/MM/dd")));
            // The cancel time is stored as the fixed date 1900/01/01 plus the current hour and
            // minute, with seconds forced to 00. H gives the hour without a leading zero, so a
            // time just after nine reads 9:05:00 rather than 09:05:00.
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("キャンセル時間",
                                        SqlDbType.Char), "1900/01/01 " + DateTime.Now.ToString("H:mm:00")));
            // These parameters are added only when the columns were added above. In that case the
            // booking row must also carry all six 家族情報 columns, because dt.Rows[0] throws for a
            // column name it lacks.
            if (Scanfamiliy)
            {
                SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("家族情報",
                                            SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["家族情報"].ToString())));
                SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("家族情報_sub",
                                            SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["家族情報_sub"].ToString())));
                SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("家族情報_sub2",
                                            SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["家族情報_sub2"].ToString())));
                SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("家族情報_sub3",
                                            SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["家族情報_sub3"].ToString())));
                SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("家族情報_sub4",
                                            SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["家族情報_sub4"].ToString())));
                SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("家族情報_sub5",
                                            SqlDbType.Char), Classes.Utility.DbNullChk(dt.Rows[0]["家族情報_sub5"].ToString())));
            }
            // Bound as VarChar, unlike the Char parameters above. It must be the last parameter
            // added so that it matches the last placeholder.
            SqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("WEB予約区分",
                                        SqlDbType.VarChar), Classes.Utility.DbNullChk(dt.Rows[0]["WEB予約区分"].ToString())));
            // Runs the assembled INSERT with all collected parameters through Utility.UpdateSQL.
            Classes.Utility.UpdateSQL(Sql, SqlParam);
            // Reached only after the INSERT call has returned, so true means a cancellation row
            // was written with tmpRsvCodeMax.
            return true;
        }
        #endregion
    }
}
