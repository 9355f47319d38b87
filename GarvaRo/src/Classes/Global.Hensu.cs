using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace GarvaRo.Classes
{
    public static partial class Global
    {
        /// <summary>変数テーブルの値（コード → 変数）</summary>
        private static readonly Dictionary<string, string> HensuList = new Dictionary<string, string>();

        /// <summary>
        /// 店舗情報と変数テーブルを読み込む
        /// </summary>
        public static void GetHensuList()
        {
            LoadShopInfo(true);

            DataTable dt = new DataTable();
            List<SqlParameter> paramList = new List<SqlParameter>();
            paramList.Add(Utility.SqlParameterCreate(new SqlParameter("会員番号", SqlDbType.VarChar), g_ShopCode));
            Utility.SelectSQL(new StringBuilder("SELECT コード, 変数 FROM 変数テーブル WITH(NOLOCK) WHERE 会員番号 = @会員番号"), dt, paramList);

            HensuList.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                HensuList[dr["コード"].ToString().Trim()] = dr["変数"].ToString();
            }
            p_Disp_name = HensuList.TryGetValue("70003", out p_Disp_name) ? p_Disp_name : "";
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
        /// 変数の値を書き換える（この起動の間だけ。変数テーブルは呼び出し側が更新する）
        /// </summary>
        public static void SetHensuData(string code, string value)
        {
            if (HensuList.Count == 0) GetHensuList();
            HensuList[code] = value;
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
