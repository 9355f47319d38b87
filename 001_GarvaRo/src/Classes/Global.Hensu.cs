using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace GarvaRo.Classes
{
    public static partial class Global
    {
        /// <summary>店舗コード（管理テーブルの会員番号）</summary>
        public static string g_ShopCode = "";

        /// <summary>変数テーブルの値（コード → 変数）</summary>
        private static readonly Dictionary<string, string> HensuList = new Dictionary<string, string>();

        /// <summary>
        /// 店舗コードと変数テーブルを読み込む
        /// </summary>
        public static void GetHensuList()
        {
            g_ShopCode = getdata_managementTable("会員番号");

            DataTable dt = new DataTable();
            List<SqlParameter> paramList = new List<SqlParameter>();
            paramList.Add(Utility.SqlParameterCreate(new SqlParameter("会員番号", SqlDbType.VarChar), g_ShopCode));
            Utility.SelectSQL(new StringBuilder("SELECT コード, 変数 FROM 変数テーブル WITH(NOLOCK) WHERE 会員番号 = @会員番号"), dt, paramList);

            HensuList.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                HensuList[dr["コード"].ToString().Trim()] = dr["変数"].ToString();
            }
        }

        /// <summary>
        /// 変数テーブルの値（未登録は空文字）
        /// </summary>
        public static string GetHensuData(string code)
        {
            if (HensuList.Count == 0) GetHensuList();
            string value;
            return HensuList.TryGetValue(code, out value) ? value : "";
        }

        /// <summary>
        /// 管理テーブルの列の値（行が無ければ空文字）
        /// </summary>
        public static string getdata_managementTable(string columnName)
        {
            DataTable dt = new DataTable();
            Utility.SelectSQL(new StringBuilder("SELECT TOP 1 [" + columnName + "] FROM 管理テーブル WITH(NOLOCK)"), dt);
            return dt.Rows.Count == 0 ? "" : dt.Rows[0][0].ToString();
        }
    }
}
