/*
 * Looks up one customer master row (code, name, phone, birth year, month and day) for a web
 * reservation row, matching either on the reservation-holder ID or on the customer code, and
 * returns the first match or null.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1Input;
using GarvaRo.Classes;

namespace GarvaRo.UserControls {
    public partial class uc_予約一覧 : uc_ベース用 {

		/// <summary>
		/// drWeb must carry 顧客コード, WEB予約区分 and 予約者ID columns.
		/// </summary>
		private DataRow Select顧客マスタ(DataRow drWeb) {
			DataTable dt = new DataTable();
			List<SqlParameter> spList = new List<SqlParameter>();

			// SQL文を作成 
			StringBuilder sbSQL = new StringBuilder();
			sbSQL.Append(@"
SELECT
    顧客コード,
    顧客名,
    電話番号,
    誕生年,
    誕生月,
    誕生日
FROM 
    顧客マスタ WITH(NOLOCK)
");

			// When 顧客コード is 新規 and the channel is one of those listed, or contains kanzashi in any
			// case, the match uses 予約者ID instead of the customer code.
			if (drWeb["顧客コード"].ToString() == "新規" &&
                (drWeb["WEB予約区分"].ToString() == "ﾚｺｻﾛ" ||
                 drWeb["WEB予約区分"].ToString() == "ﾘｻﾞﾋﾞｱ" ||
                 drWeb["WEB予約区分"].ToString() == "BeautyMerist" ||
                 drWeb["WEB予約区分"].ToString().ToLower().Contains("kanzashi"))) {
                string str経路名 = "";
                // Only kanzashi channels get a route name. A non-empty name selects the column
                // 予約者ID_<name>, and an empty one falls back to the plain 予約者ID column.
                if (drWeb["WEB予約区分"].ToString().ToLower().Contains("kanzashi")) str経路名 = Global.Selectかんざし経路名(drWeb["WEB予約区分"].ToString());
                if (str経路名 != "") {
                    sbSQL.Append(" WHERE 予約者ID_" + str経路名 + " = @予約者ID");
                }
                else {
                    sbSQL.Append(" WHERE 予約者ID = @予約者ID");
                }
                spList.Add(new SqlParameter("@予約者ID", drWeb["予約者ID"].ToString()));
            } else {
				// Every other row matches on its own 顧客コード.
				sbSQL.Append(" WHERE 顧客コード = @顧客コード");
				spList.Add(new SqlParameter("@顧客コード", drWeb["顧客コード"].ToString()));
			}

			// データ取得
			Utility.SelectSQL(sbSQL, dt, spList);

			// If several rows match, only the first is returned.
			if (dt.Rows.Count > 0) {
				return dt.Rows[0];
			} else {
				return null;
			}
		}
	}
}
