/*
 * Builds, without running it, a parameterized INSERT that writes a reservation block (予約禁止) row
 * into the web reservation table, and hands it back through the StringBuilder and parameter list
 * passed by ref. Values come from the form's current reservation date, the first staff entry, the
 * memo and comment boxes, the shop code and shop settings. It returns true with empty outputs when
 * the reservation code's ninth character is "9", and false when no network is found or an
 * exception is logged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using C1.Win.C1Input;
using C1.Win.C1SplitContainer;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Microsoft.VisualBasic;
using Classes;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        #region 予約禁止処理

        private C1.Win.C1Input.C1TextBox txtMemo;
        private C1.Win.C1Input.C1TextBox txtComment;
        private bool Insert予約テーブル予約禁止_Web_SQL(string strNewRsvCode, ref StringBuilder strSQL, ref List<SqlParameter> spc)
        {
            try
            {
                // Both outputs are replaced first, so an early return leaves an empty statement
                // and list rather than whatever the caller passed in.
                strSQL = new StringBuilder();
                spc = new List<SqlParameter>();
                // Substring(8, 1) is the ninth character; a code shorter than nine characters
                // throws and ends in the catch below, returning false.
                if (p_RsvCode.Substring(8, 1) == "9") return true;

                // This only asks whether any network interface is up; it does not test that the
                // web server can be reached.
                if (!NetworkInterface.GetIsNetworkAvailable())                  // ﾈｯﾄﾜｰｸに接続されていない場合
                {
                    MessageBox.Show("ネットワークに接続されていないためWEB本社システムへ登録できませんでした。\r\nネットワーク回線復旧後、手動送信してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                //====================
                // ネット予約システムへ
                //====================
                strSQL.Append(@"
INSERT INTO
    予約テーブル
(
    店舗コード,
    予約コード,
    予約日,
    予約時間,
    受付日,
    受付時間,
    技術者コード,
    予約分数,
    顧客コード,
    顧客名,
    椅子コード,
    コメント,
    メモ,
    枠
)
VALUES
(
    @Insert予約テーブル予約禁止_Web_SQL_店舗コード,
    @Insert予約テーブル予約禁止_Web_SQL_予約コード,
    @Insert予約テーブル予約禁止_Web_SQL_予約日,
    @Insert予約テーブル予約禁止_Web_SQL_予約時間,
    @Insert予約テーブル予約禁止_Web_SQL_受付日,
    @Insert予約テーブル予約禁止_Web_SQL_受付時間,
    @Insert予約テーブル予約禁止_Web_SQL_技術者コード,
    @Insert予約テーブル予約禁止_Web_SQL_予約分数,
    @Insert予約テーブル予約禁止_Web_SQL_顧客コード,
    '予約禁止',
    @Insert予約テーブル予約禁止_Web_SQL_椅子コード,
    @Insert予約テーブル予約禁止_Web_SQL_コメント,
    @Insert予約テーブル予約禁止_Web_SQL_メモ,
    1
)
");
                // The SQL fixes 顧客名 as '予約禁止' and 枠 as 1, so only the other twelve columns get
                // parameters; they bind by name, so the order they are added in does not matter.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_Web_SQL_店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_Web_SQL_予約コード", SqlDbType.Char), strNewRsvCode, 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_Web_SQL_予約日", SqlDbType.VarChar), p_RsvDate, 0, 0));
                // Only the first staff entry is used, and an empty list throws into the catch.
                // Hour and Minute are joined as they stand, so 9 and 5 give "1900/01/01 9:5:00",
                // with no padding added here.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_Web_SQL_予約時間", SqlDbType.VarChar), Utility.DbNullChk("1900/01/01 " + p_StaffList[0].Hour + ":" + p_StaffList[0].Minute + ":00"), 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_Web_SQL_受付日", SqlDbType.VarChar), DateTime.Now.ToString("yyyy/MM/dd"), 0, 0));
                // The reception time, like the reservation time, is stored on the fixed date
                // 1900/01/01 with the local clock's time.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_Web_SQL_受付時間", SqlDbType.VarChar), "1900/01/01 " + DateTime.Now.ToString("HH:mm:ss"), 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_Web_SQL_技術者コード", SqlDbType.Char), Utility.DbNullChk(Global.SelectStaffCode(p_StaffList[0].Code, true)), 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_Web_SQL_予約分数", SqlDbType.VarChar), Utility.DbNullChk(p_StaffList[0].Time.ToString()), 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_Web_SQL_メモ", SqlDbType.VarChar), Utility.DbNullChk(txtMemo.Text), 0, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_Web_SQL_椅子コード", SqlDbType.Char), Utility.DbNullChk(p_StaffList[0].ChairCode), 0, 0));
                // Setting 90080 picks the customer code's width: "1" gives ten zeros, anything
                // else eight.
                if (Global.GetHensuData("90080") == "1")
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_Web_SQL_顧客コード", SqlDbType.VarChar), "0000000000", 0, 0));
                }
                else
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_Web_SQL_顧客コード", SqlDbType.VarChar), "00000000", 0, 0));
                }
                // An empty comment becomes blank for DORRIRIA or when setting 90054 is "1", otherwise
                // "予約禁止"; typed text always wins.
                if (txtComment.Text == "")
                {
                    if (Global.g_TreatKind == "DORRIRIA" || Global.GetHensuData("90054") == "1")
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_Web_SQL_コメント", SqlDbType.VarChar), Utility.DbNullChk(""), 0, 0));
                    }
                    else
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_Web_SQL_コメント", SqlDbType.VarChar), Utility.DbNullChk("予約禁止"), 0, 0));
                    }
                }
                else
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_Web_SQL_コメント", SqlDbType.VarChar), Utility.DbNullChk(txtComment.Text), 0, 0));
                }
                // True means only that the statement and parameters are ready; nothing has been
                // sent to the database here.
                return true;
            }
            catch (Exception ex)
            {
                // Unlike the network case, no message is shown; the error is only logged, and the
                // outputs may hold a partly built statement.
                Utility.ErrLog(ex.ToString());
                return false;
            }
        }
        #endregion
    }
}
