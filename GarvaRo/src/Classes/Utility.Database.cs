/*
 * Builds connection strings for the shop and WEB databases from the [DB] section of Astaff2.ini
 * and runs all SQL through one private Execute. The public wrappers differ only in how they handle
 * errors. Shop SELECT and UPDATE log and rethrow, WEB SELECT logs and leaves the result empty, and
 * WEB UPDATE logs and returns false. Each call opens its own connection in a using block, so no
 * connection outlives a call. The WEB connection string is cached in connStringWeb after its first
 * use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace GarvaRo.Classes
{
    public static partial class Utility
    {
        #region 接続
        /// <summary>SqlParameterCreateの用途</summary>
        public enum CmdKind
        {
            SELECT,
        }

        /// <summary>WEB（本社）データベースの接続文字列</summary>
        public static string connStringWeb;

        /// <summary>WEBデータベースにログインできたか</summary>
        public static bool login;

        /// <summary>
        /// Astaff2.ini の [DB] から接続文字列を作る（prefixが"Web"ならWEBデータベース）
        /// </summary>
        private static string ConnectionString(string prefix)
        {
            string ini = Global.g_IniFilePath + "Astaff2.ini";
            StringBuilder server = new StringBuilder(256), database = new StringBuilder(256), user = new StringBuilder(256), password = new StringBuilder(256);
            GetPrivateProfileString("DB", prefix + "Server", "127.0.0.1", server, server.Capacity, ini);
            GetPrivateProfileString("DB", prefix + "Database", prefix == "" ? "Astaff2" : "Astaff2WEB", database, database.Capacity, ini);
            // User and Password are read without the prefix, so both databases use the same login.
            GetPrivateProfileString("DB", "User", "sa", user, user.Capacity, ini);
            GetPrivateProfileString("DB", "Password", "", password, password.Capacity, ini);
            // Connect Timeout=5 makes an unreachable server fail after about five seconds instead
            // of the ADO.NET default of fifteen.
            return "Data Source=" + server + ";Initial Catalog=" + database + ";User ID=" + user + ";Password=" + password + ";Connect Timeout=5";
        }

        /// <summary>
        /// WEBデータベースの接続文字列をセットする
        /// </summary>
        public static void SetCSWeb()
        {
            connStringWeb = ConnectionString("Web");
        }

        /// <summary>
        /// 店舗データベースの接続（呼び出し元が開く）
        /// </summary>
        public static SqlConnection SqlOpen()
        {
            // The ini file is read again on every call, so edits to [DB] apply to the next shop
            // connection.
            return new SqlConnection(ConnectionString(""));
        }

        /// <summary>
        /// WEBデータベースの接続（呼び出し元が開く）
        /// </summary>
        public static SqlConnection SqlOpenWeb()
        {
            // The string is built only once. Later edits to the WEB keys in [DB] are not used
            // until SetCSWeb runs again.
            if (connStringWeb == null) SetCSWeb();
            return new SqlConnection(connStringWeb);
        }

        /// <summary>
        /// WEBデータベースに接続できるか
        /// </summary>
        public static bool LoginCheck()
        {
            try
            {
                using (SqlConnection con = SqlOpenWeb())
                {
                    // Only opening is tested; the using block closes the connection right away. On
                    // failure only the exception message is logged.
                    con.Open();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ErrLog(ex.Message);
                return false;
            }
        }
        #endregion

        #region パラメータ
        /// <summary>
        /// パラメータに値（nullはDBNull）と精度・小数桁をセットする
        /// </summary>
        public static SqlParameter SqlParameterCreate(SqlParameter parameter, object value, int precision = 0, int scale = 0)
        {
            // The given parameter object itself is modified and returned. Precision and scale are
            // set only when they are positive, so the default 0 leaves the parameter's own values.
            parameter.Value = value ?? DBNull.Value;
            if (precision > 0) parameter.Precision = (byte)precision;
            if (scale > 0) parameter.Scale = (byte)scale;
            return parameter;
        }

        /// <summary>
        /// 検索用のパラメータを作る
        /// </summary>
        public static SqlParameter SqlParameterCreate(SqlParameter parameter, object value, CmdKind kind)
        {
            return SqlParameterCreate(parameter, value, 0, 0);
        }

        /// <summary>
        /// 空文字はDBNullにする
        /// </summary>
        public static object DbNullChk(string value)
        {
            // Both null and "" become DBNull.Value. Any other string, including " ", is passed
            // through unchanged.
            return string.IsNullOrEmpty(value) ? (object)DBNull.Value : value;
        }

        /// <summary>
        /// 空文字は0にする
        /// </summary>
        public static object NullChk0(string value)
        {
            // Both null and "" become the integer 0. Any other string is passed through as a
            // string.
            return string.IsNullOrEmpty(value) ? (object)0 : value;
        }
        #endregion

        #region 実行
        private static void Execute(SqlConnection con, StringBuilder sql, DataTable result, List<SqlParameter> parameters)
        {
            // Opens the connection only if the caller has not already done so. The SQL and its
            // parameters are logged before the command runs.
            if (con.State != ConnectionState.Open) con.Open();
            Log(sql.ToString(), "SQL", parameters);
            using (SqlCommand cmd = new SqlCommand(sql.ToString(), con))
            {
                if (parameters != null) cmd.Parameters.AddRange(parameters.ToArray());
                try
                {
                    // Passing a result table means Fill through an adapter; a null result runs the
                    // statement with ExecuteNonQuery.
                    if (result != null) new SqlDataAdapter(cmd).Fill(result);
                    else cmd.ExecuteNonQuery();
                }
                finally
                {
                    // Clearing in finally detaches the SqlParameter objects from this command,
                    // even on error. A SqlParameter can belong to only one collection at a time,
                    // so without this the same objects could not be added to another command.
                    cmd.Parameters.Clear();
                }
            }
        }

        /// <summary>
        /// 店舗データベースを検索する（エラーは呼び出し元へ）
        /// </summary>
        public static void SelectSQL(StringBuilder sql, DataTable result, List<SqlParameter> parameters = null)
        {
            try
            {
                using (SqlConnection con = SqlOpen()) Execute(con, sql, result, parameters);
            }
            catch (Exception ex)
            {
                // Logs the SQL text and the exception, then rethrows with the original stack
                // trace.
                ErrLog(sql + "\r\n" + ex);
                throw;
            }
        }

        /// <summary>
        /// 店舗データベースを更新する（エラーは呼び出し元へ）
        /// </summary>
        public static void UpdateSQL(StringBuilder sql, List<SqlParameter> parameters = null)
        {
            try
            {
                using (SqlConnection con = SqlOpen()) Execute(con, sql, null, parameters);
            }
            catch (Exception ex)
            {
                ErrLog(sql + "\r\n" + ex);
                throw;
            }
        }

        /// <summary>
        /// 店舗データベースをSQL文で更新する
        /// </summary>
        public static void UpdateTable(string sql)
        {
            UpdateSQL(new StringBuilder(sql));
        }

        /// <summary>
        /// WEBデータベースを検索する（エラーはログに残し、結果は空のまま）
        /// </summary>
        public static void SelectSQL_WEB(StringBuilder sql, DataTable result, List<SqlParameter> parameters = null)
        {
            try
            {
                using (SqlConnection con = SqlOpenWeb()) Execute(con, sql, result, parameters);
            }
            catch (Exception ex)
            {
                // The error is not rethrown, so the caller cannot tell a failure from a query that
                // returned no rows.
                ErrLog(sql + "\r\n" + ex);
            }
        }

        /// <summary>
        /// 接続文字列のデータベースを検索して結果を返す（エラーはログに残し、空の表を返す）
        /// </summary>
        public static DataTable SelectSQL_WEB(string connectionString, StringBuilder sql, List<SqlParameter> parameters = null)
        {
            DataTable result = new DataTable();
            try
            {
                // A null connectionString falls back to a newly built WEB string, not the cached
                // connStringWeb.
                using (SqlConnection con = new SqlConnection(connectionString ?? ConnectionString("Web"))) Execute(con, sql, result, parameters);
            }
            catch (Exception ex)
            {
                ErrLog(sql + "\r\n" + ex);
            }
            return result;
        }

        /// <summary>
        /// WEBデータベースを更新する（成功ならtrue）
        /// </summary>
        public static bool UpdateSQL_WEB(StringBuilder sql, List<SqlParameter> parameters)
        {
            try
            {
                using (SqlConnection con = SqlOpenWeb()) Execute(con, sql, null, parameters);
                return true;
            }
            catch (Exception ex)
            {
                ErrLog(sql + "\r\n" + ex);
                return false;
            }
        }
        #endregion
    }
}
