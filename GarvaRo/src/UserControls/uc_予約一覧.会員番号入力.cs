/*
 * Handles the Enter key in the member number box of the reservation list. It treats the input as a
 * phone number or a customer code, looks up today's unfinished reservations for it, and lets the
 * user pick one when several match. It then stamps the visit and start time on that reservation
 * and writes hand-off values into INI files. Finally it hides the main form, runs a background
 * monitor and shows the form again once the monitor returns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using System.Data;
using System.Data.SqlClient;
using GarvaRo.Forms;
using System.Threading.Tasks;

namespace GarvaRo.UserControls
{
    public partial class uc_予約一覧 : uc_ベース用
    {
        #region イベント

        /// <summary>
        /// 予約コード入力イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textMemberNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            int 桁数チェック;
            string 予約コード;
            DataTable T予約;
            List<SqlParameter> SP;
            DialogResult Ret = DialogResult.None;
            StringBuilder StrSql = new StringBuilder();
            List<SqlParameter> objSqlPara = new List<SqlParameter>();
            string SearchKind;

            // OPTIONの桁数を取得 現状は 10桁／8桁
            if (Global.GetHensuData("90080") == "1")
            {
                // The customer code length is 10 when setting "90080" is "1" and 8 otherwise; this
                // length decides which inputs count as codes.
                桁数チェック = 10;
            }
            else
            {
                桁数チェック = 8;
            }

            // "0" means no search, so any key other than Enter leaves it unchanged and the handler
            // does nothing.
            SearchKind = "0";

            //電話番号の場合は半角ハイフン(-)があるはず。
            string 入力値 = textMemberNo.Text;

            // The hyphen test runs first so a phone number is never rejected by the length check;
            // IndexOf > 0 means a value starting with "-" does not count as a phone number.
            if (入力値.IndexOf("-") > 0 && e.KeyChar == (char)Keys.Enter)
            {
                SearchKind = "1";
            }
            else if (入力値.Length != 桁数チェック && e.KeyChar == (char)Keys.Enter)
            {
                // Enter with a wrong-length, hyphen-free value clears the box and stops before any
                // query.
                MessageBox.Show("顧客コードの誤りです。", "予約検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textMemberNo.Text = "";
                return;
            }
            else if (入力値.Length == 桁数チェック && e.KeyChar == (char)Keys.Enter)
            {
                SearchKind = "2";
            }

            if (SearchKind != "0")
            {
                StrSql = new StringBuilder();
                T予約 = new DataTable();
                SP = new List<SqlParameter>();

                // フロントの基準日付
                string 本日 = Global.GetFrontDate();
                // The front date without slashes plus "%" makes a prefix pattern, so a date
                // "yyyy/MM/dd" gives "yyyyMMdd%" and matches only reservation codes issued for
                // that day.
                予約コード = 本日.Replace("/", "") + "%";

                StrSql.Append(@"
SELECT
    *
FROM
    予約テーブル WITH(NOLOCK) 
WHERE
");
                // Each case ends its condition with AND so the common tail appended next completes
                // the WHERE clause.
                switch (SearchKind)
                {
                    case "1":
                        StrSql.Append(@"
        電話番号 = @電話番号 AND
                                ");
                        SP.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", System.Data.SqlDbType.VarChar), textMemberNo.Text, Utility.CmdKind.SELECT));
                        break;

                    case "2":
                        StrSql.Append(@"
        顧客コード = @顧客コード AND   
                                ");
                        SP.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", System.Data.SqlDbType.VarChar),  textMemberNo.Text, Utility.CmdKind.SELECT));
                        break;
                }
                StrSql.Append(@"
    予約コード Like @予約コード AND
    終了時間 is  NULL
ORDER By 
    予約時間
");
                SP.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", System.Data.SqlDbType.VarChar), 予約コード, Utility.CmdKind.SELECT));

                Utility.SelectSQL(StrSql, T予約, SP);

                // With no match the box is cleared and nothing is updated.
                if (T予約.Rows.Count == 0)
                {
                    MessageBox.Show("本日の予約はありません。", "予約検索", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    textMemberNo.Text = "";
                    return;
                }
                else if (T予約.Rows.Count >= 2)
                {
                    //同じ予約CDが複数ある可能性があるので選択させる　その予約選択画面呼び出し
                    fm_予約選択 View = new fm_予約選択(予約コード, T予約.Rows[0]["顧客コード"].ToString());

                    // The dialog gets the day pattern and the first row's customer code;
                    // cancelling clears the box and abandons the check-in.
                    DialogResult RetSub = View.ShowDialog(); //予約選択画面を表示
                    Ret = RetSub;

                    if (Ret == DialogResult.Cancel) //キャンセル
                    {
                        textMemberNo.Text = "";
                        return;
                    }
                    else
                    {
                        //選択後の予約コード
                        予約コード = View.yoyakuCd2;
                    }
                }
                // After a selection the row count is still two or more, so this branch does not
                // overwrite the chosen code; only a single match takes its code from the row.
                if (T予約.Rows.Count == 1)
                {
                    予約コード = T予約.Rows[0]["予約コード"].ToString();
                }

                // 来店時間、開始時間を現在時刻で更新する。
                StrSql = new StringBuilder();

                // The "来店時間 IS NULL" guard leaves a reservation that was already checked in
                // unchanged, so repeating the entry does not restamp it.
                StrSql.Append(@"
UPDATE 予約テーブル 
SET 
    来店時間	 = @本日 ,
    開始時間 = @本日 ,  
    仮売上_FLG = '1',
    web送信日 = NULL
 WHERE 
    予約コード = @予約コード
AND
     来店時間 IS NULL
");
                p_ComingHour = DateTime.Now.Hour;
                p_ComingMinute = DateTime.Now.Minute;

                // Only hour and minute are stored, with the fixed date 1900/01/01 and no zero
                // padding, so 9:05 becomes "1900/01/01 9:5:00".
                objSqlPara.Add(Utility.SqlParameterCreate(new SqlParameter("本日", System.Data.SqlDbType.VarChar), "1900/01/01 " + p_ComingHour.ToString() + ":" + p_ComingMinute.ToString() + ":00", Utility.CmdKind.SELECT));

                objSqlPara.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", System.Data.SqlDbType.VarChar), 予約コード, Utility.CmdKind.SELECT));
                Utility.UpdateSQL(StrSql, objSqlPara);


                Global.GamenLog(DateTime.Now, "", "予約一覧", "フロント会計");
                Global.MultiDelete();
                Global.MultiDelete2();

                // The reset runs before the INI writes so the values written below are not
                // cleared.
                Global.ConfigReset();  //ConfigInit -> 各画面に引き継がれない値を一旦初期化する
                Utility.WritePrivateProfileString("INIT", "YoyakuTourokuDispCode", "", Global.g_IniFilePath + "Astaff2.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuNet", "フロント会計", Global.g_IniFilePath + "Astaff2.ini");
                Utility.WritePrivateProfileString("INIT", "FrmWakeKind", "YTOUROKU", Global.g_IniFilePath + "フロント会計.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");
                Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");
                // The selected reservation code is handed to the front accounting screen through
                // its INI file.
                Utility.WritePrivateProfileString("INIT", "YoyakuCode", 予約コード, Global.g_IniFilePath + "フロント会計.ini");
                
                // Parent.Parent must be an fm_GarvaRo, or the cast throws before the form is
                // hidden.
                fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
                fm_GarvaRo.pre_form.Hide();

                textMemberNo.Text = "";
                p_ScFlg = 2;
                RedisplayList();
                _dirtyTracker?.MarkAsClean();
                this.ActiveControl = textMemberNo;

                // The token source is only passed along and is not cancelled here.
                var ct = new System.Threading.CancellationTokenSource();

                // The monitor runs on a long-running thread so the UI stays responsive; the
                // continuation is scheduled on the UI context because it touches the form, and it
                // runs however the monitor task ends.
                Task.Factory.StartNew(() =>
                {
                    Utility.Monitor(ct);
                }
                , ct.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default).ContinueWith(x =>
                {
                    Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Global.TableKind, Global.g_IniFilePath + "Astaff2.ini");
                    fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
                    fm_GarvaRo.pre_form.Show();
                    // Setting TopMost on and then off raises the form above other windows without
                    // keeping it pinned there.
                    fm_GarvaRo.pre_form.TopMost = true;
                    fm_GarvaRo.pre_form.BringToFront();
                    fm_GarvaRo.pre_form.TopMost = false;
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
        }
        #endregion イベント

    }
}
