/*
 * Finds the booking row for the current reservation code, but only when it came in through a web
 * channel, or through a cloud channel when that is enabled. It passes the row's customer details
 * to the matching dialog. On OK, it loads the chosen customer code into the form and keeps the
 * reservation code across that load. When the dialog also returns a shop code, it reads that
 * customer's master row over the web connection and inserts it locally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Input;
using Microsoft.PointOfService;
using Classes;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        private void CustomerMatching_WebRsv()
        {
            //WEB予約の新規顧客判断

            DataTable dt = new DataTable();

            List<SqlParameter> lstPrm = new List<SqlParameter>();
            StringBuilder stb = new StringBuilder();

            bool bAssociationAdd = false;
            string Matching_Cloud_where = "WEB予約区分 IS NOT NULL";
            string Matching_Cloud_Column = "";

            // The cloud channel is included only when setting 90110 is "1" and 予約テーブル has the
            // Cloud予約区分 column. Otherwise the filter and select list use WEB予約区分 alone.
            if (Global.GetHensuData("90110") == "1")
            {
                bAssociationAdd = Global.ColumnChk("予約テーブル", "Cloud予約区分");
                if (bAssociationAdd) Matching_Cloud_where = " (WEB予約区分 IS NOT NULL OR Cloud予約区分 IS NOT NULL)";

                if (bAssociationAdd) Matching_Cloud_Column = "Cloud予約区分,";
            }

            // Placeholder {1} is either empty or "Cloud予約区分," with its own trailing comma, so the
            // select list stays valid in both cases.
            stb.AppendFormat(@"  
Select
    顧客コード,
    顧客名,
    カナ名,
    電話番号,
    顧客性別,
    PCe_mailｱﾄﾞﾚｽ,
    誕生月,
    誕生日,
    WEB予約区分,
    {1}
    予約者ID
FROM
    予約テーブル WITH(NOLOCK)
WHERE 
    予約コード = @予約コード AND
    {0}
", Matching_Cloud_where, Matching_Cloud_Column);

            lstPrm.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), p_RsvCode, 0, 0));

            Utility.SelectSQL(stb, dt, lstPrm);

            // No row means the reservation has no web or cloud channel value, so no matching is
            // offered.
            if (dt.Rows.Count == 0) return;

            fm_顧客マッチング f = new fm_顧客マッチング();
            f.p_Name = dt.Rows[0]["顧客名"].ToString();
            f.p_Kana = dt.Rows[0]["カナ名"].ToString();
            f.p_Gender = dt.Rows[0]["顧客性別"].ToString();
            f.p_Tel = dt.Rows[0]["電話番号"].ToString();
            f.p_Mail = dt.Rows[0]["PCe_mailｱﾄﾞﾚｽ"].ToString();
            f.p_Month = dt.Rows[0]["誕生月"].ToString();
            f.p_Day = dt.Rows[0]["誕生日"].ToString();
            f.p_RsvID = dt.Rows[0]["予約者ID"].ToString();

            string s = dt.Rows[0]["WEB予約区分"].ToString();
            // Any other channel value leaves p_WebKbn unset on the dialog.
            if (s == "PC" || s == "ﾚｺｻﾛ" || s == "BeautyMerist" || s == "HPB" || s.ToLower().Contains("kanzashi"))
            {
                f.p_WebKbn = s; 
            }
            // This column is read only when it was added to the select list; otherwise the row has
            // no such column.
            if (bAssociationAdd) f.p_CloudKbn = dt.Rows[0]["Cloud予約区分"].ToString();

            DialogResult dlg = f.ShowDialog();

            if (dlg == DialogResult.OK)
            {
                //予約コードは、 顧客コードをセットすると消えてしまうので、ここで予約コードをバックアップ
                string TmpRsvCode = p_RsvCode;

                txtCusCode.Text = f.p_Code;
                // Calling the KeyUp handler directly runs the same customer lookup as typing the
                // code would.
                txtCusCode_KeyUp(null, null);

                //予約コードは、 顧客コードをセットすると消えてしまうので、ここで予約コードをリストア
                p_RsvCode = TmpRsvCode;

                if (f.p_ShopCode != "")
                {
                    //顧客マスタ取得
                    stb = new StringBuilder();
                    stb.Append(@"
select 
    *
from
    顧客マスタ with(nolock)
where
    店舗コード = @店舗コード and
    顧客コード = @顧客コード
");
                    lstPrm = new List<SqlParameter>();
                    lstPrm.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), f.p_ShopCode, 0, 0));
                    lstPrm.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), txtCusCode.Text, 0, 0));
                    DataTable result = new DataTable();
                    Utility.SelectSQL_WEB(stb, result, lstPrm);
                    // Only the first returned row is copied into the local customer master, tagged
                    // "マッチング".
                    Global.Insert顧客マスタFromWEB(result.Rows[0], "マッチング");
                }
            }
        }
    }
}
