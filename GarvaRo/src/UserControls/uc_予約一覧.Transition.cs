/*
 * Moves the user from the reservation list to other screens and brings the list back as it was.
 * Before leaving, the code records the list's filters, dates, staff and scroll position with
 * Global.RewriteConfig, and names the target screen and its keys in INI files. It then hides the
 * hosting form and starts Utility.Monitor_ReserveList on a worker thread. Once that call returns,
 * a new host is opened on the 予約一覧 control and the old host is closed. ToConfigSet reads the saved
 * keys back into the controls and clears each one. IconClick flips the stored read or unread state
 * of a web reservation and updates its icon cell.
 */
#region 予約一覧
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarvaRo.Classes;
using GarvaRo.Forms;
using GarvaRo.Properties;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;


namespace GarvaRo.UserControls
{
    public partial class uc_予約一覧 : uc_ベース用
    {
        /// <summary>
        /// Runs when the 予約登録 form closes. The list is always refreshed first, and the dirty
        /// tracker is cleared when one exists. A transition follows only when the form returned OK
        /// with one of five p_EnumRet values. Each value writes its own set of INI keys, then saves
        /// the list state and swaps the host form. For any other return value the method stops
        /// after the refresh.
        /// </summary>
        private void fm_予約登録_FormClosing(object sender, FormClosingEventArgs e)
        {
            //スクロール位置保持。一度再表示すると左上にスクロールされるので。
            if (dgv_ReservationList.Controls[1].Visible) Global.RewriteConfig("Scroll", (dgv_ReservationList.FirstDisplayedScrollingRowIndex).ToString());

            // The flag is raised before RedisplayList runs, so it is already set while the list is
            // rebuilt.
            ScrollFLG = true;

            RedisplayList();

            //2020/09/23 To Doリスト追加
            if (this._dirtyTracker != null)
            {
                //ダーティー情報をクリア
                this._dirtyTracker.MarkAsClean();
            }

            // A result other than OK, such as the form being cancelled or closed, leaves only the
            // refreshed list and writes no transition keys.
            if (fm予約登録.DialogResult == DialogResult.OK)
            {
                // The enum member's name is stored as text, so a return of enumReturn.フロント会計
                // leaves the string "フロント会計" in uc_予約表.YoyakuTourokuReturn.
                uc_予約表.YoyakuTourokuReturn = fm予約登録.p_EnumRet.ToString();
                
                if (fm予約登録.p_EnumRet == enumReturn.フロント会計)
                {
                    // Any exception while reading the file, including a missing file, is
                    // swallowed, and the flow goes on as if the file were empty.
                    try
                    {
                        var sr = new System.IO.StreamReader(@"C:\front\astaff2\フロント会計2.ini", System.Text.Encoding.GetEncoding("Shift_JIS"));
                        var vals = sr.ReadToEnd();
                        sr.Close();
                        // If the file has any content at all, the transition stops. The list has
                        // been refreshed, but no INI keys are written and the host form stays as
                        // it is.
                        if (vals != "")
                        {
                            MessageBox.Show("Cloud予約から呼び出された会計画面が表示されています。\r\n会計画面を終了させてください。", "A'staff2", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            return;
                        }
                    }
                    catch (System.Exception) { }

                    // Each branch writes YoyakuNet in Astaff2.ini with the target screen's name,
                    // then writes that screen's keys into its own INI file. The branches also
                    // write an empty Yoyakuhyou_copy to 予約登録.ini.
                    Utility.WritePrivateProfileString("INIT", "YoyakuNet", "フロント会計", Global.g_IniFilePath + "Astaff2.ini");
                    // DenCode is written empty and YoyakuCode is written with the closed form's
                    // reservation code, so the 会計 screen is opened by reservation and not by slip.
                    Utility.WritePrivateProfileString("INIT", "DenCode", "", Global.g_IniFilePath + "フロント会計.ini");
                    Utility.WritePrivateProfileString("INIT", "YoyakuCode", fm予約登録.p_RsvCode, Global.g_IniFilePath + "フロント会計.ini");
                    Utility.WritePrivateProfileString("INIT", "Yoyakuhyou_copy", "", Global.g_IniFilePath + "予約登録.ini");
                }
                else if (fm予約登録.p_EnumRet == enumReturn.来店履歴)
                {
                    // For 来店履歴, only the customer code is passed to the target screen.
                    Utility.WritePrivateProfileString("INIT", "YoyakuNet", "来店履歴", Global.g_IniFilePath + "Astaff2.ini");
                    Utility.WritePrivateProfileString("INIT", "KokyakuCode", fm予約登録.p_CusCode, Global.g_IniFilePath + "来店履歴.ini");
                    Utility.WritePrivateProfileString("INIT", "Yoyakuhyou_copy", "", Global.g_IniFilePath + "予約登録.ini");
                }
                else if (fm予約登録.p_EnumRet == enumReturn.店販購入履歴)
                {
                    // 店販購入履歴 writes the customer code to both 来店履歴.ini and 予約登録.ini. It also
                    // stores the reservation code as YoyakuTourokuDispCode in Astaff2.ini.
                    Utility.WritePrivateProfileString("INIT", "YoyakuNet", "店販購入履歴", Global.g_IniFilePath + "Astaff2.ini");
                    Utility.WritePrivateProfileString("INIT", "KokyakuCode", fm予約登録.p_CusCode, Global.g_IniFilePath + "来店履歴.ini");
                    Utility.WritePrivateProfileString("INIT", "KokyakuCode", fm予約登録.p_CusCode, Global.g_IniFilePath + "予約登録.ini");
                    Utility.WritePrivateProfileString("INIT", "Yoyakuhyou_copy", "", Global.g_IniFilePath + "予約登録.ini");
                    Utility.WritePrivateProfileString("INIT", "YoyakuTourokuDispCode", fm予約登録.p_RsvCode, Global.g_IniFilePath + "Astaff2.ini");
                }
                else if (fm予約登録.p_EnumRet == enumReturn.顧客管理)
                {
                    // For 顧客管理, the customer code goes to the target screen's own INI file.
                    Utility.WritePrivateProfileString("INIT", "YoyakuNet", "顧客管理", Global.g_IniFilePath + "Astaff2.ini");
                    Utility.WritePrivateProfileString("INIT", "KokyakuCode", fm予約登録.p_CusCode, Global.g_IniFilePath + "顧客管理.ini");
                    Utility.WritePrivateProfileString("INIT", "Yoyakuhyou_copy", "", Global.g_IniFilePath + "予約登録.ini");
                }
                else if (fm予約登録.p_EnumRet == enumReturn.カルテ登録)
                {
                    // カルテ登録 uses different key names, KOKYAKUCD and KOKYAKUNAME, for the customer
                    // code and name. KARUTECD and MAEGAMEN are written empty.
                    Utility.WritePrivateProfileString("INIT", "YoyakuNet", "カルテ登録", Global.g_IniFilePath + "Astaff2.ini");
                    Utility.WritePrivateProfileString("INIT", "KOKYAKUCD", fm予約登録.p_CusCode, Global.g_IniFilePath + "カルテ登録.ini");
                    Utility.WritePrivateProfileString("INIT", "KOKYAKUNAME", fm予約登録.p_CusName, Global.g_IniFilePath + "カルテ登録.ini");
                    Utility.WritePrivateProfileString("INIT", "KARUTECD", "", Global.g_IniFilePath + "カルテ登録.ini");
                    Utility.WritePrivateProfileString("INIT", "MAEGAMEN", "", Global.g_IniFilePath + "カルテ登録.ini");
                    Utility.WritePrivateProfileString("INIT", "Yoyakuhyou_copy", "", Global.g_IniFilePath + "予約登録.ini");
                    Utility.WritePrivateProfileString("INIT", "YoyakuTourokuDispCode", fm予約登録.p_RsvCode, Global.g_IniFilePath + "Astaff2.ini");
                }
                else
                {
                    // Any other return value stops here, before any list state is saved or the
                    // host form is replaced.
                    return;                    
                }


                //予約登録を呼び出すので自身を呼び出すためのデータをセット
                Global.RewriteConfig("Registration", "1");
                // The flag keys below are written only when their option is on. ToConfigSet treats
                // any non-empty value as on and clears the key once it has been applied, so a
                // missing key leaves that control at its default.
                Global.RewriteConfig("Return", "予約一覧");
                Global.RewriteConfig("FrontReservationDate", Global.ReservationDate);
                Global.RewriteConfig("ReservationDate", lblReservationDate.Text);
                Global.RewriteConfig("ReservationDateEnd", lblReservationDateEnd.Text);
                Global.RewriteConfig("StartTimeHours", lblReservationStart.Text);
                // The raw staff code in p_StaffCode is saved, not the name in the label.
                // ToConfigSet turns the code back into a name.
                if (lblStaffName.Text != "") Global.RewriteConfig("StaffCode", p_StaffCode);
                if (rbtnReceptionDay.Checked) Global.RewriteConfig("DateType", "1");
                if (rbtnCancel.Checked) Global.RewriteConfig("CancelFLG", "1");
                if (rbtnUndispSub.Checked) Global.RewriteConfig("SubDisp", "1");
                // Index 0 is never stored. For example, an index of 2 is saved as "2" and later
                // restored with int.Parse.
                if (cmbKindWEB.SelectedIndex != 0) Global.RewriteConfig("KindWEB", cmbKindWEB.SelectedIndex.ToString());
                // ReservationWEB is "1" for the unread filter and "2" for the web-only filter. If
                // neither is selected, nothing is written and the list returns showing all
                // reservations.
                if (rbtnUnreadWEB.Checked) { Global.RewriteConfig("ReservationWEB", "1"); }
                else if (rbtnOnlyWEB.Checked) { Global.RewriteConfig("ReservationWEB", "2"); }
                // The first panel in the order All, End, Temporary, Not, Now whose BackColor is
                // not white is saved. If every panel is white, no ShopCom key is written.
                if (pnlAllCom.BackColor != Color.White) { Global.RewriteConfig("ShopCom", "All"); }
                else if (pnlEndCom.BackColor != Color.White) { Global.RewriteConfig("ShopCom", "End"); }
                else if (pnlTemporary.BackColor != Color.White) { Global.RewriteConfig("ShopCom", "Temporary"); }
                else if (pnlNotCom.BackColor != Color.White) { Global.RewriteConfig("ShopCom", "Not"); }
                else if (pnlNowCom.BackColor != Color.White) { Global.RewriteConfig("ShopCom", "Now"); }
                //スクロール位置保持。一度再表示すると左上にスクロールされるので。
                if (dgv_ReservationList.Controls[1].Visible) Global.RewriteConfig("Scroll", (dgv_ReservationList.FirstDisplayedScrollingRowIndex).ToString());

                // ReservationCode is set from the reservation returned by the closed form.
                Global.RewriteConfig("ReservationCode", fm予約登録.p_RsvCode);

                //予約一覧から予約登録が開かれたら別画面から開いた処理と同じ動きにする
                Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");
                // These three Astaff2.ini keys make a list-started transition take the same path
                // as one started from another screen.
                Utility.WritePrivateProfileString("INIT", "NetScreen", "2", Global.g_IniFilePath + "Astaff2.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuListNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");
                // This assumes the control sits exactly two levels below an fm_GarvaRo form. If
                // the parent chain differs, the cast fails.
                GarvaRo.Forms.fm_GarvaRo.pre_form = (GarvaRo.Forms.fm_GarvaRo)this.Parent.Parent;
                GarvaRo.Forms.fm_GarvaRo.pre_form.Hide();
                var token = new CancellationTokenSource();
                // The monitor blocks on a long-running worker thread. The continuation runs on the
                // UI thread after the monitor returns, opens a new host on this list and then
                // closes the hidden host, so the new host carries the program on.
                Task task = Task.Factory
                 .StartNew(() =>
                 {
                     // Blocks this worker thread until the call returns. Only after that does the
                     // UI-thread continuation open the new host.
                     Utility.Monitor_ReserveList(token);
                 }, token.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default)
                .ContinueWith(pre => { Forms.fm_GarvaRo pre_form = new Forms.fm_GarvaRo(Global.enumUc.予約一覧); pre_form.Show(); pre_form.TopMost = true; pre_form.BringToFront(); pre_form.TopMost = false; Forms.fm_GarvaRo.pre_form = (Forms.fm_GarvaRo)this.Parent.Parent; Forms.fm_GarvaRo.pre_form.Close(); }, TaskScheduler.FromCurrentSynchronizationContext());
            }
        }
        #endregion

        #region ユーザーメソッド
        /// <summary>
        /// WEBアイコンをクリックしたときの動き
        /// </summary>
        /// <param name="e"></param>
        private void IconClick(DataGridViewCellEventArgs e)
        {
            // The whole method runs only while rbtnCancel is checked. Clicks under any other
            // selection are ignored.
            if (rbtnCancel.Checked)//キャンセルタブではない場合は何もしない(WEB予約一覧アイコンが赤色のため)
            {
                //既読日時が入っているかで既読、未読を判断
                StringBuilder sb = new StringBuilder();
                List<SqlParameter> arrPara = new List<SqlParameter>();

                sb.Append(@"
update
        予約キャンセルテーブル 
    set
                            ");

                // The cell Tag holds the current state. PC未読 becomes PC既読 and back, and asmobi未読
                // becomes asmobi既読 and back, so the prefix is kept and only the read state flips.
                switch (dgv_ReservationList.Rows[e.RowIndex].Cells["WEB予約アイコン"].Tag.ToString())
                {
                    // Marking as read sets WEB予約表示日時 to the current local time as text, passed in
                    // the @本日 parameter.
                    case "PC未読"://未読の時は既読にする                                    
                        sb.Append(@"
        WEB予約表示日時 = @本日   
                                ");

                        //既読日時にDateTime.Now.ToString()を入れるのはC#だとタイムゾーンのファイルが配置できないので、ブラウザ側でタイムゾーンにあったDateに変える。                                               
                        arrPara.Add(Utility.SqlParameterCreate(new SqlParameter("本日", SqlDbType.VarChar), DateTime.Now.ToString(), 0, 0));

                        // The icon, padding and Tag change right away, before the UPDATE is sent.
                        // The re-read below may overwrite the icon again.
                        dgv_ReservationList.Rows[e.RowIndex].Cells["WEB予約アイコン"].Value = Resources.ボタン既読;
                        dgv_ReservationList.Rows[e.RowIndex].Cells["WEB予約アイコン"].Style.Padding = new Padding(0, 0, 0, 0); //白場白に変更されても既読、未読は分かるようにする
                        dgv_ReservationList.Rows[e.RowIndex].Cells["WEB予約アイコン"].Tag = "PC既読";

                        break;

                    // Marking as unread writes NULL to WEB予約表示日時. The empty value is what the rest
                    // of this method reads as unread.
                    case "PC既読"://既読の時は未読にする                                    
                        sb.Append(@"
        WEB予約表示日時 = null
                                ");

                        dgv_ReservationList.Rows[e.RowIndex].Cells["WEB予約アイコン"].Value = Resources.ボタン未読;
                        dgv_ReservationList.Rows[e.RowIndex].Cells["WEB予約アイコン"].Style.Padding = new Padding(0, 0, 0, 0); //白場白に変更されても既読、未読は分かるようにする
                        dgv_ReservationList.Rows[e.RowIndex].Cells["WEB予約アイコン"].Tag = "PC未読";

                        break;

                    // The asmobi tags work the same way as the PC tags. Only the Tag prefix
                    // differs.
                    case "asmobi未読"://未読の時は既読にする                                    
                        sb.Append(@"
        WEB予約表示日時 = @本日   
                                ");

                        //既読日時にDateTime.Now.ToString()を入れるのはC#だとタイムゾーンのファイルが配置できないので、ブラウザ側でタイムゾーンにあったDateに変える。                                               
                        arrPara.Add(Utility.SqlParameterCreate(new SqlParameter("本日", SqlDbType.VarChar), DateTime.Now.ToString(), 0, 0));

                        dgv_ReservationList.Rows[e.RowIndex].Cells["WEB予約アイコン"].Value = Resources.ボタン既読;
                        dgv_ReservationList.Rows[e.RowIndex].Cells["WEB予約アイコン"].Style.Padding = new Padding(0, 0, 0, 0); //白場白に変更されても既読、未読は分かるようにする
                        dgv_ReservationList.Rows[e.RowIndex].Cells["WEB予約アイコン"].Tag = "asmobi既読";

                        break;

                    case "asmobi既読"://既読の時は未読にする                                    
                        sb.Append(@"
        WEB予約表示日時 = null
                                ");

                        dgv_ReservationList.Rows[e.RowIndex].Cells["WEB予約アイコン"].Value = Resources.ボタン未読;
                        dgv_ReservationList.Rows[e.RowIndex].Cells["WEB予約アイコン"].Style.Padding = new Padding(0, 0, 0, 0); //白場白に変更されても既読、未読は分かるようにする
                        dgv_ReservationList.Rows[e.RowIndex].Cells["WEB予約アイコン"].Tag = "asmobi未読";

                        break;
                }

                sb.Append(@"
    where
        予約コード = @予約コード
                            ");

                // The row's 予約コード cell binds @予約コード, so only that one reservation row is updated.
                arrPara.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), dgv_ReservationList.Rows[e.RowIndex].Cells["予約コード"].Value.ToString(), 0, 0));

                Utility.UpdateSQL(sb, arrPara);

                //来店WEB予約の場合はWEB予約一覧も未読、既読が変わる
                sb = new StringBuilder();
                // Reads back the row just updated, so the icon can follow what was actually
                // stored.
                sb.Append(@"
SELECT 
        予約コード,
        WEB削除FLG,
        WEB予約区分,
        WEB予約表示日時
    from
        予約キャンセルテーブル
    where
        予約コード = @予約コード
                            ");

                arrPara = new List<SqlParameter>();
                arrPara.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), dgv_ReservationList.Rows[e.RowIndex].Cells["予約コード"].Value.ToString(), 0, 0));
                DataTable dtYoyakuCancel = new DataTable();

                try
                {
                    // If the select fails, the error and the SQL with its parameters are logged.
                    // The table stays empty, so the check below is skipped and the icon set in the
                    // switch remains.
                    Utility.SelectSQL(sb, dtYoyakuCancel, arrPara);
                }
                catch (Exception ex)
                {
                    Utility.ErrLog(ex.ToString());
                    Utility.Log(sb.ToString(), "SQL", arrPara, null);
                }

                // The resync runs only when a row came back and the character at index 8 (the
                // ninth) of its 予約コード is "9". This needs a code at least nine characters long.
                if ((dtYoyakuCancel.Rows.Count > 0) && dtYoyakuCancel.Rows[0]["予約コード"].ToString().Substring(8, 1) == "9")
                {
                    //データセット時に既読、未読設定をしているのでここでは設定しない
                    //TAGは既読、未読判断のため変更する。
                    if (dtYoyakuCancel.Rows[0]["WEB予約表示日時"].ToString() == "")
                    {
                        dgv_ReservationList.Rows[e.RowIndex].Cells["WEB予約アイコン"].Value = Resources.ボタン未読;
                        dgv_ReservationList.Rows[e.RowIndex].Cells["WEB予約アイコン"].Style.Padding = new Padding(0, 0, 0, 0);
                    }
                    else
                    {
                        dgv_ReservationList.Rows[e.RowIndex].Cells["WEB予約アイコン"].Value = Resources.ボタン既読;
                        dgv_ReservationList.Rows[e.RowIndex].Cells["WEB予約アイコン"].Style.Padding = new Padding(0, 0, 0, 0);
                    }
                }

            }

        }
        /// <summary>
        /// 顧客名称をクリックしたときの動き
        /// </summary>
        /// <param name="e"></param>
        private void TransitionCustomer(DataGridViewCellEventArgs e)
        {
            // Hands the clicked row's customer code to 顧客管理 and names that screen as the next one
            // in Astaff2.ini.
            Utility.WritePrivateProfileString("INIT", "KokyakuCode", dgv_ReservationList.Rows[e.RowIndex].Cells["顧客コード"].Value.ToString(), Global.g_IniFilePath + "顧客管理.ini");
            Utility.WritePrivateProfileString("INIT", "YoyakuNet", "顧客管理", Global.g_IniFilePath + "Astaff2.ini");
            // Both calls run before the list state is saved.
            Global.MultiDelete();
            Global.MultiDelete2();
            //戻るボタンを押したら元の画面に戻れるようにする

            //顧客管理を呼び出すので自身を呼び出すためのデータをセット
            Global.RewriteConfig("Return", "予約一覧");
            // The same state keys are saved as when the 予約登録 form closes, so ToConfigSet can
            // rebuild the filters on return.
            Global.RewriteConfig("FrontReservationDate", Global.ReservationDate);
            Global.RewriteConfig("ReservationDate", lblReservationDate.Text);
            Global.RewriteConfig("ReservationDateEnd", lblReservationDateEnd.Text);
            Global.RewriteConfig("StartTimeHours", lblReservationStart.Text);
            if (lblStaffName.Text != "")
            {
                Global.RewriteConfig("StaffCode", p_StaffCode);
            }
            if (rbtnReceptionDay.Checked)
            {
                Global.RewriteConfig("DateType", "1");
            }
            if (rbtnCancel.Checked)
            {
                Global.RewriteConfig("CancelFLG", "1");
            }
            if (rbtnUndispSub.Checked)
            {
                Global.RewriteConfig("SubDisp", "1");
            }
            // Index 0 of cmbKindWEB is left unsaved and comes back as the default.
            if (cmbKindWEB.SelectedIndex != 0) Global.RewriteConfig("KindWEB", cmbKindWEB.SelectedIndex.ToString());
            if (rbtnUnreadWEB.Checked) { Global.RewriteConfig("ReservationWEB", "1"); }
            else if (rbtnOnlyWEB.Checked) { Global.RewriteConfig("ReservationWEB", "2"); }
            // Only one ShopCom value is saved: the first non-white panel in this order.
            if (pnlAllCom.BackColor != Color.White) { Global.RewriteConfig("ShopCom", "All"); }
            else if (pnlEndCom.BackColor != Color.White) { Global.RewriteConfig("ShopCom", "End"); }
            else if (pnlTemporary.BackColor != Color.White) { Global.RewriteConfig("ShopCom", "Temporary"); }
            else if (pnlNotCom.BackColor != Color.White) { Global.RewriteConfig("ShopCom", "Not"); }
            else if (pnlNowCom.BackColor != Color.White) { Global.RewriteConfig("ShopCom", "Now"); }
            //スクロール位置保持。一度再表示すると左上にスクロールされるので。
            if (dgv_ReservationList.Controls[1].Visible)
            {
                // The first displayed row index is saved only while the grid's scrollbar control
                // is visible.
                Global.RewriteConfig("Scroll", (dgv_ReservationList.FirstDisplayedScrollingRowIndex).ToString());
            }

            //予約一覧から顧客管理が開かれたら別画面から開いた処理と同じ動きにする
            Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");
            // Matches the keys written after the 予約登録 form closes, so the return trip takes the
            // same path.
            Utility.WritePrivateProfileString("INIT", "NetScreen", "2", Global.g_IniFilePath + "Astaff2.ini");
            Utility.WritePrivateProfileString("INIT", "YoyakuListNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");
            // The host form is kept in the static pre_form and hidden. It is closed later by the
            // continuation, once the new host has been shown.
            Forms.fm_GarvaRo.pre_form = (Forms.fm_GarvaRo)this.Parent.Parent;
            Forms.fm_GarvaRo.pre_form.Hide(); //戻ったら次のフォームを出してから、このフォームを閉じる
            var token = new CancellationTokenSource();
            Task task = Task.Factory
             .StartNew(() =>
             {
                 // Blocks the worker thread. The continuation replaces pre_form with a new host on
                 // 予約一覧, brings it to the front by switching TopMost on and off, and closes the
                 // old host.
                 Utility.Monitor_ReserveList(token);
             }, token.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default)
            .ContinueWith(pre => { Forms.fm_GarvaRo.pre_form = new Forms.fm_GarvaRo(Global.enumUc.予約一覧); Forms.fm_GarvaRo.pre_form.Show(); Forms.fm_GarvaRo.pre_form.TopMost = true; Forms.fm_GarvaRo.pre_form.BringToFront(); Forms.fm_GarvaRo.pre_form.TopMost = false; ((Forms.fm_GarvaRo)this.Parent.Parent).Close(); }, TaskScheduler.FromCurrentSynchronizationContext());
            try
            {
                // Runs right after the task is scheduled, without waiting for the monitor. Any
                // exception it throws is swallowed.
                Global.p.CloseMainWindow();//起動時に起動したフォームは閉じる
            }
            catch
            {

            }
        }
        /// <summary>
        /// 予約日時をクリックしたときの処理
        /// </summary>
        /// <param name="e"></param>
        private void TransitionRegistration(DataGridViewCellEventArgs e)
        {
            //key情報はIniに保持した値から呼ぶ。格納先は予約登録.INI スクロール位置、ページ番号はここから保持しておく。
            Utility.WritePrivateProfileString("INIT", "YoyakuCode", dgv_ReservationList.Rows[e.RowIndex].Cells["予約コード"].ToString(), Global.g_IniFilePath + "予約登録.ini");
            // Both writes use the same key, so the second one replaces the first in 予約登録.ini.
            Utility.WritePrivateProfileString("INIT", "YoyakuCode", dgv_ReservationList.Rows[e.RowIndex].Cells["予約日"].ToString(), Global.g_IniFilePath + "予約登録.ini");
            // The reservation's start and end times decide the branch below.
            var sb = new StringBuilder();
            sb.Append(@"
SELECT
        開始時間,
        終了時間
    from
        予約テーブル
    where
        予約コード = @予約コード
                        ");
            List<SqlParameter> arrPara = new List<SqlParameter>();
            arrPara.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), dgv_ReservationList.Rows[e.RowIndex].Cells["予約コード"].Value.ToString(), 0, 0));
            var dt = new DataTable();
            try
            {
                // On failure, the error and SQL are logged, and the empty table makes the next
                // line return without any message.
                Utility.SelectSQL(sb, dt, arrPara);
            }
            catch (Exception ex)
            {
                Utility.ErrLog(ex.ToString());
                Utility.Log(sb.ToString(), "SQL", arrPara, null);
            }
            // If there is no matching reservation or the query failed, the click does nothing.
            // Otherwise: a start time with no end time opens 会計, both times set shows a message,
            // and no start time opens 予約登録.
            if (dt.Rows.Count == 0) return;
            //開始時間と終了時間で 来店 退店 予約 を判断する
            if (dt.Rows[0]["開始時間"].ToString() != "" && dt.Rows[0]["終了時間"].ToString() == "")
            {
                //データ取得時にフロント会計画面で開かれいているか考慮している
                if (dgv_ReservationList.Rows[e.RowIndex].Cells["予約コード"].ToString() != "")
                {
                    // A non-empty result is the name of another PC holding this reservation.
                    // Opening is refused and that name is shown.
                    string strAcount = Global.MultiSelect2(dgv_ReservationList.Rows[e.RowIndex].Cells["予約コード"].Value.ToString());
                    if (strAcount != "")//このIniに何かが入っていたらフロント以外から開かれている
                    {
                        MessageBox.Show("この予約は他のパソコンで操作中のため開けません。\r\nパソコン名：" + strAcount + "\r\n他のパソコンの操作を終了させてから開いてください。", "予約一覧", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                //Cloud予約から会計が起動されていた場合は開かない
                try
                {
                    // Same file check as when the 予約登録 form closes. Any content blocks the
                    // transition, and read errors are ignored.
                    var sr = new System.IO.StreamReader(@"C:\front\astaff2\フロント会計2.ini", System.Text.Encoding.GetEncoding("Shift_JIS"));
                    var vals = sr.ReadToEnd();
                    sr.Close();
                    if (vals != "")
                    {
                        MessageBox.Show("Cloud予約から呼び出された会計画面が表示されています。\r\n会計画面を終了させてください。", "A'staff2", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        return;
                    }
                }
                catch (System.Exception) { }
                //会計画面を予約一覧から開かれたら別画面から開いた処理と同じ動きにする
                Utility.WritePrivateProfileString("INIT", "YoyakuNet", "フロント会計", Global.g_IniFilePath + "Astaff2.ini");
                // The 会計 screen gets the reservation code, an empty DenCode, FrmWakeKind
                // "YTOUROKU" and an empty WakeKind.
                Utility.WritePrivateProfileString("INIT", "DenCode", "", Global.g_IniFilePath + "フロント会計.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuCode", dgv_ReservationList.Rows[e.RowIndex].Cells["予約コード"].Value.ToString(), Global.g_IniFilePath + "フロント会計.ini");
                Utility.WritePrivateProfileString("INIT", "FrmWakeKind", "YTOUROKU", Global.g_IniFilePath + "フロント会計.ini");
                Utility.WritePrivateProfileString("INIT", "WakeKind", "", Global.g_IniFilePath + "フロント会計.ini");
                // This branch saves dates, staff and filter flags but not ShopCom or the scroll
                // position. It does not hide or replace the host form.
                Global.RewriteConfig("Return", "予約一覧");
                Global.RewriteConfig("FrontReservationDate", Global.ReservationDate);
                Global.RewriteConfig("StartTimeHours", lblReservationStart.Text);
                Global.RewriteConfig("ReservationDate", lblReservationDate.Text);
                Global.RewriteConfig("ReservationDateEnd", lblReservationDateEnd.Text);
                if (lblStaffName.Text != "") Global.RewriteConfig("StaffCode", p_StaffCode);
                if (rbtnReceptionDay.Checked) Global.RewriteConfig("DateType", "1");
                if (rbtnCancel.Checked) Global.RewriteConfig("CancelFLG", "1");
                if (rbtnUndispSub.Checked) Global.RewriteConfig("SubDisp", "1");
                if (cmbKindWEB.SelectedIndex != 0) Global.RewriteConfig("KindWEB", cmbKindWEB.SelectedIndex.ToString());
                if (rbtnUnreadWEB.Checked) { Global.RewriteConfig("ReservationWEB", "1"); }
                else if (rbtnOnlyWEB.Checked) { Global.RewriteConfig("ReservationWEB", "2"); }

                // Of the three Astaff2.ini transition keys written elsewhere, only YoyakuNetEnd is
                // written here.
                Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");
            }
            //退店なので会計画面の予約コードからは開かない。開始時間と終了時間からはひらけなくする
            else if (dt.Rows[0]["開始時間"].ToString() != "" && dt.Rows[0]["終了時間"].ToString() != "")
            {
                // A visit that has both times is treated as finished. Only a message is shown and
                // nothing is written.
                MessageBox.Show("既に退店しています。", "予約一覧", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            //取得した時点で既に予約登録で操作中である場合はメッセージを出して開かない
            else
            {
                // No start time, so this is still an open reservation. Another PC holding it
                // blocks the open.
                string strYoyaku = Global.MultiSelect2(dgv_ReservationList.Rows[e.RowIndex].Cells["予約コード"].Value.ToString());
                if (strYoyaku != "")//このIniに何かが入っていたらフロント以外から開かれている
                {
                    MessageBox.Show(string.Format("この予約は他のパソコンで操作中のため、開けません。\r\nPC名:{0}", strYoyaku) + "\r\n他のパソコンの操作を終了させてから開いてください。", "予約一覧", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Called before any keys are written, as in TransitionCustomer.
                    Global.MultiDelete();
                    Global.MultiDelete2();
                    //予約登録を呼び出すので自身を呼び出すためのデータをセット
                    Utility.WritePrivateProfileString("INIT", "YoyakuNet", "予約登録", Global.g_IniFilePath + "Astaff2.ini");
                    Utility.WritePrivateProfileString("INIT", "Yoyakuhyou_copy", "", Global.g_IniFilePath + "予約登録.ini");
                    Utility.WritePrivateProfileString("INIT", "YoyakuCode", dgv_ReservationList.Rows[e.RowIndex].Cells["予約コード"].Value.ToString(), Global.g_IniFilePath + "予約登録.ini");
                    // This StaffCode in 予約登録.ini is the row's 主担当者コード. It is separate from the
                    // config StaffCode, which holds the list's staff filter.
                    Utility.WritePrivateProfileString("INIT", "StaffCode", dgv_ReservationList.Rows[e.RowIndex].Cells["主担当者コード"].Value.ToString(), Global.g_IniFilePath + "予約登録.ini");
                    Utility.WritePrivateProfileString("INIT", "KaikeiKokyakuCode", "", Global.g_IniFilePath + "予約登録.ini");  //顧客コードをクリア

                    //戻るボタンを押したら元の画面に戻れるようにする
                    Global.RewriteConfig("Return", "予約一覧");
                    Global.RewriteConfig("FrontReservationDate", Global.ReservationDate);
                    Global.RewriteConfig("StartTimeHours", lblReservationStart.Text);
                    Global.RewriteConfig("ReservationDate", lblReservationDate.Text);
                    Global.RewriteConfig("ReservationDateEnd", lblReservationDateEnd.Text);
                    // Saves the same filter keys as the 会計 branch, so ToConfigSet can restore them
                    // on return.
                    if (lblStaffName.Text != "") Global.RewriteConfig("StaffCode", p_StaffCode);
                    if (rbtnReceptionDay.Checked) Global.RewriteConfig("DateType", "1");
                    if (rbtnCancel.Checked) Global.RewriteConfig("CancelFLG", "1");
                    if (rbtnUndispSub.Checked) Global.RewriteConfig("SubDisp", "1");
                    if (cmbKindWEB.SelectedIndex != 0) Global.RewriteConfig("KindWEB", cmbKindWEB.SelectedIndex.ToString());
                    if (rbtnUnreadWEB.Checked) { Global.RewriteConfig("ReservationWEB", "1"); }
                    else if (rbtnOnlyWEB.Checked) { Global.RewriteConfig("ReservationWEB", "2"); }

                    //予約一覧から予約登録が開かれたら別画面から開いた処理と同じ動きにする
                    Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");
                }
            }
        }
        /// <summary>
        /// 起動に保持していた状態になるようにする 
        /// 前回画面から遷移で戻ってきたタイミングしか来ないのでIniは全クリア
        /// </summary>
        private void ToConfigSet()
        {
            //前回画面から遷移で戻ってきたタイミングしか来ないのでIniは全クリア
            #region 選択した状態で画面が戻る
            if (Global.ReadConfig("StaffCode", "") != "") //データセットでスタッフセットできない
            {
                // The name is looked up from the saved code for the label, and the raw code is
                // kept in p_StaffCode. The key is cleared after it is read, so a later open that
                // does not come through a transition starts without this staff filter.
                lblStaffName.Text = Global.StaffSearch(Global.ReadConfig("StaffCode", ""), true); //スタッフコードからスタッフセットする
                p_StaffCode = Global.ReadConfig("StaffCode", ""); //スタッフコードは名称に置換していたため末へ。投げるのは置換前コード
                Global.RewriteConfig("StaffCode", "");
            }
            // Any non-empty value turns the option on. Restoring only ever checks a control and
            // never unchecks one.
            if (Global.ReadConfig("DateType", "") != "")
            {
                rbtnReceptionDay.Checked = true;
                Global.RewriteConfig("DateType", "");
            }
            if (Global.ReadConfig("CancelFLG", "") != "")
            {
                // Checking rbtnCancel here comes before the memo test below, which reads that same
                // radio button.
                rbtnCancel.Checked = true;
                Global.RewriteConfig("CancelFLG", "");

                //当日メモ使用で当該アイコンが選択時は当日メモを表示しておく
                if (Global.GetHensuData("90015") == "1" && Global.GetHensuData("90254") == "1" && rbtnCancel.Checked)
                {
                    // The swap happens only when both settings return "1". It shows 当日メモ and
                    // 当日メモ表示, hides メニュー and 担当者, and swaps the matching labels. It is skipped if
                    // the memo column is already visible.
                    if (!dgv_ReservationList.Columns["当日メモ"].Visible)
                    {
                        dgv_ReservationList.Columns["当日メモ"].Visible = true;
                        dgv_ReservationList.Columns["当日メモ表示"].Visible = true;
                        dgv_ReservationList.Columns["メニュー"].Visible = false;
                        dgv_ReservationList.Columns["担当者"].Visible = false;
                        lblMemo.Visible = true;
                        lblMenu.Visible = false;
                        lblStaff.Visible = false;
                    }
                }
            }
            if (Global.ReadConfig("SubDisp", "") != "")
            {
                rbtnUndispSub.Checked = true;
                Global.RewriteConfig("SubDisp", "");
            }
            if (Global.ReadConfig("ReservationWEB", "") != "")
            {
                // "1" selects the unread filter. "2" selects web-only and sets isOnlyWebNolook.
                // Any other value falls back to all reservations.
                switch (Global.ReadConfig("ReservationWEB", ""))
                {
                    case "1":
                        rbtnUnreadWEB.Checked = true;
                        break;

                    case "2":
                        rbtnOnlyWEB.Checked = true;
                        isOnlyWebNolook = true;
                        break;

                    default:
                        rbtnAllReservation.Checked = true;
                        break;
                }
                Global.RewriteConfig("ReservationWEB", "");
            }
            if (Global.ReadConfig("ShopCom", "") != "")
            {
                // Applies the saved choice through ChangeContent with false. An unknown value
                // changes nothing, but the key is still cleared below.
                switch (Global.ReadConfig("ShopCom", ""))
                {
                    case "All":
                        ChangeContent(btnAllCom, false); break;
                    case "End":
                        ChangeContent(btnEndCom, false); break;
                    case "Temporary":
                        ChangeContent(btnTemporary, false); break;
                    case "Not":
                        ChangeContent(btnNotCom, false); break;
                    case "Now":
                        ChangeContent(btnNowCom, false); break;

                }
                // Cleared whether or not a case matched, so a stale value cannot carry over to the
                // next return.
                Global.RewriteConfig("ShopCom", "");
            }
            // KindWEB is cleared after it is applied, like the other keys.
            if (Global.ReadConfig("KindWEB", "") != "") { cmbKindWEB.SelectedIndex = int.Parse(Global.ReadConfig("KindWEB", "")); Global.RewriteConfig("KindWEB", ""); }
            #endregion
        }
        #endregion
    }
}
