/*
 * Handles what the reservation table does after the reservation registration form closes, and
 * supplies two confirmation checks used when a reservation is placed against a staff member. On
 * close, the dialog result, kanaiFLG and p_EnumRet of fm予約登録 decide between doing nothing, a plain
 * refresh, or handing off to another screen. A hand-off records its target and keys in INI files,
 * hides the main window and starts a background wait. When that wait ends, the table is restored
 * on the UI thread. ShiftTimeCheck compares times as HHmm integers with a next-day rollover, and
 * GenderHopeCheck compares gender codes; both may ask the user through message boxes and return
 * whether to proceed.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using GarvaRo.Forms;
using GarvaRo.Classes;

namespace GarvaRo.UserControls
{
    public partial class uc_予約表 : uc_ベース用
    {
        //予約登録画面クローズ時発生関数
        private void fm_予約登録_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both calls run on every close, whatever the dialog result or flags.
            Global.MultiDelete();
            Global.MultiDelete2();
            // Ignore is the only result that skips SetRsvRegPoint(false); every other result,
            // including Cancel, makes the call.
            if (fm予約登録.DialogResult != DialogResult.Ignore) SetRsvRegPoint(false);
            // kanaiFLG takes priority over the dialog result: when it is set, the table is
            // refreshed and no INI hand-off happens.
            if (fm予約登録.kanaiFLG)
            {
                btnRefresh_Click(null, null);
            }
            else if (fm予約登録.DialogResult == DialogResult.OK)
            {
                // Each of the five hand-off branches follows the same sequence: record the target
                // under YoyakuNet with its own keys, clear Yoyakuhyou_copy, set NetScreen to 1,
                // hide the badge and main window, then start the wait task. This branch differs by
                // writing DenCode empty and WakeKind 0, and by not calling Redisplay_YoyakuToroku
                // when the wait ends.
                if (fm予約登録.p_EnumRet == enumReturn.フロント会計)
                {
                    Utility.WritePrivateProfileString("INIT", "YoyakuNet", "フロント会計", Global.g_IniFilePath + "Astaff2.ini");
                    Utility.WritePrivateProfileString("INIT", "DenCode", "", Global.g_IniFilePath + "フロント会計.ini");
                    Utility.WritePrivateProfileString("INIT", "YoyakuCode", fm予約登録.p_RsvCode, Global.g_IniFilePath + "フロント会計.ini");
                    Utility.WritePrivateProfileString("INIT", "Yoyakuhyou_copy", "", Global.g_IniFilePath + "予約登録.ini");
                    Utility.WritePrivateProfileString("INIT", "WakeKind", "0", Global.g_IniFilePath + "フロント会計.ini");
                    Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");
                    if (nn != null) nn.fmバッジ.Visible = false;
                    // The grandparent control must be an fm_GarvaRo, or this cast throws. The
                    // main window stays hidden while the next screen runs.
                    Forms.fm_GarvaRo.pre_form = (Forms.fm_GarvaRo)Parent.Parent;
                    Forms.fm_GarvaRo.pre_form.Hide();
                    // A new token source is made for each hand-off. Its token goes to StartNew and
                    // the source itself goes to Utility.Monitor, so the wait shares nothing with
                    // an earlier hand-off.
                    System.Threading.CancellationTokenSource ct = new System.Threading.CancellationTokenSource();
                    // LongRunning asks the default scheduler for a dedicated thread, so a long
                    // wait in Utility.Monitor does not hold a thread-pool worker. The continuation
                    // has no TaskContinuationOptions, so it runs whether the task completes,
                    // faults or is cancelled before starting.
                    var ret = System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        Utility.Monitor(ct);
                    }, ct.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default)
                    .ContinueWith((x) =>
                    {
                        // This runs on the UI thread because the scheduler is taken from the
                        // synchronization context captured here in FormClosing. It runs later than
                        // the state writes after the branch chain, which happen at once after the
                        // task is started.
                        Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Global.TableKind, Global.g_IniFilePath + "Astaff2.ini");
                        // The badge is shown again only when sc2's SplitterDistance is at least
                        // 250 and the badge label is not "0"; otherwise it stays hidden, as it was
                        // set before the window was hidden.
                        if (sc2.SplitterDistance >= 250)
                        {
                            if (nn != null && nn.lblバッジ.Text != "0") nn.fmバッジ.Visible = true;
                        }
                        // Parent.Parent is read again here instead of reusing the earlier value,
                        // so pre_form is set from the grandparent the control has when the wait
                        // ends.
                        Forms.fm_GarvaRo.pre_form = (Forms.fm_GarvaRo)Parent.Parent;
                        Forms.fm_GarvaRo.pre_form.Show();
                        DateChange();
                        // Setting TopMost to true and then false around BringToFront raises the
                        // window above others without leaving it always on top.
                        Forms.fm_GarvaRo.pre_form.TopMost = true;
                        Forms.fm_GarvaRo.pre_form.BringToFront();
                        Forms.fm_GarvaRo.pre_form.TopMost = false;
                    }, TaskScheduler.FromCurrentSynchronizationContext());
                }
                else if (fm予約登録.p_EnumRet == enumReturn.来店履歴)
                {
                    // Same hand-off as the front-desk accounting branch, except that the customer
                    // code goes to 来店履歴.ini and the reservation code to YoyakuTourokuDispCode. The
                    // continuation also ends with Redisplay_YoyakuToroku.
                    Utility.WritePrivateProfileString("INIT", "YoyakuNet", "来店履歴", Global.g_IniFilePath + "Astaff2.ini");
                    Utility.WritePrivateProfileString("INIT", "KokyakuCode", fm予約登録.p_CusCode, Global.g_IniFilePath + "来店履歴.ini");
                    Utility.WritePrivateProfileString("INIT", "Yoyakuhyou_copy", "", Global.g_IniFilePath + "予約登録.ini");
                    Utility.WritePrivateProfileString("INIT", "YoyakuTourokuDispCode", fm予約登録.p_RsvCode, Global.g_IniFilePath + "Astaff2.ini");
                    Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");
                    if (nn != null) nn.fmバッジ.Visible = false;
                    Forms.fm_GarvaRo.pre_form = (Forms.fm_GarvaRo)Parent.Parent;
                    Forms.fm_GarvaRo.pre_form.Hide();
                    System.Threading.CancellationTokenSource ct = new System.Threading.CancellationTokenSource();
                    var ret = System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        Utility.Monitor(ct);
                    }, ct.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default)
                    .ContinueWith((x) =>
                    {
                        Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Global.TableKind, Global.g_IniFilePath + "Astaff2.ini");
                        if (sc2.SplitterDistance >= 250)
                        {
                            if (nn != null && nn.lblバッジ.Text != "0") nn.fmバッジ.Visible = true;
                        }
                        Forms.fm_GarvaRo.pre_form = (Forms.fm_GarvaRo)Parent.Parent;
                        Forms.fm_GarvaRo.pre_form.Show();
                        DateChange();
                        Forms.fm_GarvaRo.pre_form.TopMost = true;
                        Forms.fm_GarvaRo.pre_form.BringToFront();
                        Forms.fm_GarvaRo.pre_form.TopMost = false;

                        //来店履歴表示
                        Redisplay_YoyakuToroku();
                    }, TaskScheduler.FromCurrentSynchronizationContext());
                }
                else if (fm予約登録.p_EnumRet == enumReturn.店販購入履歴)
                {
                    // This branch writes the customer code under KokyakuCode to both 来店履歴.ini and
                    // 予約登録.ini.
                    Utility.WritePrivateProfileString("INIT", "YoyakuNet", "店販購入履歴", Global.g_IniFilePath + "Astaff2.ini");
                    Utility.WritePrivateProfileString("INIT", "KokyakuCode", fm予約登録.p_CusCode, Global.g_IniFilePath + "来店履歴.ini");
                    Utility.WritePrivateProfileString("INIT", "KokyakuCode", fm予約登録.p_CusCode, Global.g_IniFilePath + "予約登録.ini");
                    Utility.WritePrivateProfileString("INIT", "Yoyakuhyou_copy", "", Global.g_IniFilePath + "予約登録.ini");
                    Utility.WritePrivateProfileString("INIT", "YoyakuTourokuDispCode", fm予約登録.p_RsvCode, Global.g_IniFilePath + "Astaff2.ini");
                    Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");
                    if (nn != null) nn.fmバッジ.Visible = false;
                    Forms.fm_GarvaRo.pre_form = (Forms.fm_GarvaRo)Parent.Parent;
                    Forms.fm_GarvaRo.pre_form.Hide();

                    System.Threading.CancellationTokenSource ct = new System.Threading.CancellationTokenSource();
                    var ret = System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        Utility.Monitor(ct);
                    }, ct.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default)
                    .ContinueWith((x) =>
                    {

                        Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Global.TableKind, Global.g_IniFilePath + "Astaff2.ini");
                        if (sc2.SplitterDistance >= 250)
                        {
                            if (nn != null && nn.lblバッジ.Text != "0") nn.fmバッジ.Visible = true;
                        }
                        Forms.fm_GarvaRo.pre_form = (Forms.fm_GarvaRo)Parent.Parent;
                        Forms.fm_GarvaRo.pre_form.Show();
                        DateChange();
                        Forms.fm_GarvaRo.pre_form.TopMost = true;
                        Forms.fm_GarvaRo.pre_form.BringToFront();
                        Forms.fm_GarvaRo.pre_form.TopMost = false;
                        Redisplay_YoyakuToroku();
                    }, TaskScheduler.FromCurrentSynchronizationContext());
                }
                else if (fm予約登録.p_EnumRet == enumReturn.カルテ登録)
                {
                    // The karte branch passes the customer code and name, and clears KARUTECD and
                    // MAEGAMEN in カルテ登録.ini.
                    Utility.WritePrivateProfileString("INIT", "YoyakuNet", "カルテ登録", Global.g_IniFilePath + "Astaff2.ini");
                    Utility.WritePrivateProfileString("INIT", "KOKYAKUCD", fm予約登録.p_CusCode, Global.g_IniFilePath + "カルテ登録.ini");
                    Utility.WritePrivateProfileString("INIT", "KOKYAKUNAME", fm予約登録.p_CusName, Global.g_IniFilePath + "カルテ登録.ini");
                    Utility.WritePrivateProfileString("INIT", "KARUTECD", "", Global.g_IniFilePath + "カルテ登録.ini");
                    Utility.WritePrivateProfileString("INIT", "MAEGAMEN", "", Global.g_IniFilePath + "カルテ登録.ini");
                    Utility.WritePrivateProfileString("INIT", "Yoyakuhyou_copy", "", Global.g_IniFilePath + "予約登録.ini");
                    Utility.WritePrivateProfileString("INIT", "YoyakuTourokuDispCode", fm予約登録.p_RsvCode, Global.g_IniFilePath + "Astaff2.ini");
                    Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");
                    if (nn != null) nn.fmバッジ.Visible = false;
                    Forms.fm_GarvaRo.pre_form = (Forms.fm_GarvaRo)Parent.Parent;
                    Forms.fm_GarvaRo.pre_form.Hide();

                    System.Threading.CancellationTokenSource ct = new System.Threading.CancellationTokenSource();
                    var ret = System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        Utility.Monitor(ct);
                    }, ct.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default)
                    .ContinueWith((x) =>
                    {

                        Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Global.TableKind, Global.g_IniFilePath + "Astaff2.ini");
                        if (sc2.SplitterDistance >= 250)
                        {
                            if (nn != null && nn.lblバッジ.Text != "0") nn.fmバッジ.Visible = true;
                        }
                        Forms.fm_GarvaRo.pre_form = (Forms.fm_GarvaRo)Parent.Parent;
                        Forms.fm_GarvaRo.pre_form.Show();
                        DateChange();
                        Forms.fm_GarvaRo.pre_form.TopMost = true;
                        Forms.fm_GarvaRo.pre_form.BringToFront();
                        Forms.fm_GarvaRo.pre_form.TopMost = false;
                        Redisplay_YoyakuToroku();
                    }, TaskScheduler.FromCurrentSynchronizationContext());
                }
                else if (fm予約登録.p_EnumRet == enumReturn.顧客管理)
                {
                    // The customer management branch writes KokyakuCode to 顧客管理.ini; the rest
                    // matches the other hand-offs.
                    Utility.WritePrivateProfileString("INIT", "YoyakuNet", "顧客管理", Global.g_IniFilePath + "Astaff2.ini");
                    Utility.WritePrivateProfileString("INIT", "KokyakuCode", fm予約登録.p_CusCode, Global.g_IniFilePath + "顧客管理.ini");
                    Utility.WritePrivateProfileString("INIT", "Yoyakuhyou_copy", "", Global.g_IniFilePath + "予約登録.ini");
                    Utility.WritePrivateProfileString("INIT", "YoyakuTourokuDispCode", fm予約登録.p_RsvCode, Global.g_IniFilePath + "Astaff2.ini");
                    Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");
                    if (nn != null) nn.fmバッジ.Visible = false;
                    Forms.fm_GarvaRo.pre_form = (Forms.fm_GarvaRo)Parent.Parent;
                    Forms.fm_GarvaRo.pre_form.Hide();

                    System.Threading.CancellationTokenSource ct = new System.Threading.CancellationTokenSource();
                    var ret = System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        Utility.Monitor(ct);
                    }, ct.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default)
                    .ContinueWith((x) =>
                    {

                        Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Global.TableKind, Global.g_IniFilePath + "Astaff2.ini");
                        if (sc2.SplitterDistance >= 250)
                        {
                            if (nn != null && nn.lblバッジ.Text != "0") nn.fmバッジ.Visible = true;
                        }
                        Forms.fm_GarvaRo.pre_form = (Forms.fm_GarvaRo)Parent.Parent;
                        Forms.fm_GarvaRo.pre_form.Show();
                        DateChange();
                        Forms.fm_GarvaRo.pre_form.TopMost = true;
                        Forms.fm_GarvaRo.pre_form.BringToFront();
                        Forms.fm_GarvaRo.pre_form.TopMost = false;
                        Redisplay_YoyakuToroku();
                    }, TaskScheduler.FromCurrentSynchronizationContext());
                }
                else if (fm予約登録.p_EnumRet == enumReturn.再描画)
                {
                    // 再描画 only refreshes the table. The return skips the layout writes below, and
                    // so does the final else for any other p_EnumRet.
                    btnRefresh_Click(null, null);
                    return;
                }
                else
                {
                    return;
                }

                // This point is reached only from the five hand-off branches. The writes run right
                // after the wait task is started, before it finishes, so the saved code, form
                // position, tab, splitter, scroll and view settings reflect the moment of closing.
                // YoyakuTourokuDispCode is written again here; for front-desk accounting this is
                // its only write.
                Utility.WritePrivateProfileString("INIT", "YoyakuTourokuDispCode", fm予約登録.p_RsvCode, Global.g_IniFilePath + "Astaff2.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuTourokuDispX", fm予約登録.Left.ToString(), Global.g_IniFilePath + "Astaff2.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuTourokuDispY", fm予約登録.Top.ToString(), Global.g_IniFilePath + "Astaff2.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuTabIndex", tc.SelectedIndex.ToString(), Global.g_IniFilePath + "Astaff2.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuAllDisp", sc2.SplitterDistance.ToString(), Global.g_IniFilePath + "Astaff2.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuDisp2", Global.TableKindSwitch, Global.g_IniFilePath + "Astaff2.ini");
                // The person-view date and staff code are saved only for the individual-staff
                // table kind; any other kind clears both keys to empty strings.
                if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_担当者個人)
                {
                    // In the yyyy/MM/dd format string, each slash is replaced by the current
                    // culture's date separator.
                    Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), Global.g_IniFilePath + "予約登録.ini");
                    Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", Global.TableKindStaffCode, Global.g_IniFilePath + "Astaff2.ini");
                }
                else
                {
                    Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", "", Global.g_IniFilePath + "予約登録.ini");
                    Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", "", Global.g_IniFilePath + "Astaff2.ini");
                }

                Utility.WritePrivateProfileString("INIT", "ScrollBarTop", vScrollBar.Value.ToString(), Global.g_IniFilePath + "Astaff2.ini");
                Utility.WritePrivateProfileString("INIT", "ScrollBarLeft", hScrollBar.Value.ToString(), Global.g_IniFilePath + "Astaff2.ini");
                // YoyakuNetEnd is set to 1 last, after every other key on this path.
                Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");
            }
        }

        //シフト時間中チェック
        private bool ShiftTimeCheck(string strShiftS, string strShiftE, string strTimeS, string strTimeE)
        {
            // Returns false only when a shift boundary is crossed and the user answers No. With
            // both shift strings empty, no check runs and the result is true.
            bool bOK = true;
            bool bWarning = false;
            int iStart1 = 0;
            int iEnd1 = 0;
            int iStart2 = 0;
            int iEnd2 = 0;

            DialogResult dlgRes = DialogResult.Yes;
            //予約開始時間とのチェック
            if (strShiftS != "")
            {
                // A time such as "09:30" becomes the HHmm integer 930. int.Parse throws if the
                // text, with its colons removed, is not a number, and that includes an empty
                // reservation time.
                iStart1 = int.Parse(strShiftS.Replace(":", ""));
                iEnd1 = int.Parse(strTimeS.Replace(":", ""));
                // Values earlier than iStartHour*100 count as the next day, so 2400 is added. With
                // iStartHour 9, shift start "22:00" stays 2200 and reservation start "01:00"
                // becomes 2500; 2200 > 2500 is false, so there is no warning. Shift "10:00"
                // against reservation "09:30" gives 1000 > 930, so it warns.
                if (iStartHour * 100 > iStart1) iStart1 += 2400;
                if (iStartHour * 100 > iEnd1) iEnd1 += 2400;
                if (iStart1 > iEnd1) bWarning = true;
            }

            //予約終了時間とのチェック
            if (strShiftE != "" && !bWarning)
            {
                iStart2 = int.Parse(strShiftE.Replace(":", ""));
                iEnd2 = int.Parse(strTimeE.Replace(":", ""));

                // The reservation end moves to the next day when it falls before the adjusted
                // reservation start or before the table's start hour.
                if (iEnd1 > iEnd2 || iStartHour * 100 > iEnd2) iEnd2 += 2400;

                // The shift end moves to the next day when it is earlier than the adjusted shift
                // start, which covers shifts that cross midnight.
                if (iStart1 > iStart2) iStart2 += 2400;

                // Example with iStartHour 9, shift 10:00–19:00 and reservation 18:00–19:30: no
                // value is shifted, and 1900 < 1930, so the user is warned.
                if (iStart2 < iEnd2) bWarning = true;
            }

            if (bWarning)
            {
                // Button2 makes No the default button, so pressing Enter declines the
                // registration.
                dlgRes = MessageBox.Show("勤務時間外ですが登録してもよろしいですか？",
                         "予約表",
                         MessageBoxButtons.YesNo,
                         MessageBoxIcon.Warning,
                         MessageBoxDefaultButton.Button2);

                if (dlgRes == DialogResult.No) bOK = false;
            }

            return bOK;
        }

        //男女希望チェック
        private bool GenderHopeCheck(string strGenderSelect, string strStaffGender, ref bool bGenderChange)
        {
            // Codes "1" and "2" are the two preferences checked against the staff code. Any other
            // strGenderSelect returns true with no prompt.
            bool bOK = true;
            DialogResult dlgRes = DialogResult.Yes;

            // The flag is cleared on entry so the caller never sees a leftover true from an
            // earlier call. The method changes no preference itself; it only reports the user's
            // consent through this flag.
            bGenderChange = false;

            //女性希望
            if (strGenderSelect == "1")
            {
                //担当者女性以外
                if (strStaffGender != "1")
                {
                    // With bSeibetumust set, the user may accept changing the preference to 問わない,
                    // which returns true with bGenderChange true. Without it, the move is refused
                    // outright with an OK-only message.
                    if (bSeibetumust)
                    {
                        dlgRes = MessageBox.Show("女性希望のご予約です。\r\n" +
                                                                                   "男女希望を「問わない」に変更してもよろしいですか？",
                                                                 "予約表",
                                                                 MessageBoxButtons.YesNo,
                                                                 MessageBoxIcon.Warning,
                                                                 MessageBoxDefaultButton.Button2);
                        if (dlgRes == DialogResult.No)
                        {
                            bOK = false;
                        }
                        else
                        {
                            bGenderChange = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("女性希望のご予約です。\r\n女性の担当者以外には移動できません。",
                                                  "予約表",
                                                  MessageBoxButtons.OK,
                                                  MessageBoxIcon.Warning);
                        bOK = false;
                    }
                }
            }
            else if (strGenderSelect == "2")
            {
                //担当者男性以外
                if (strStaffGender != "2")
                {
                    // Mirror of the female branch for preference code "2", checked against a staff
                    // code other than "2".
                    if (bSeibetumust)
                    {
                        dlgRes = MessageBox.Show("男性希望のご予約です。\r\n" +
                                                                                   "男女希望を「問わない」に変更してもよろしいですか？",
                                                                 "予約表",
                                                                 MessageBoxButtons.YesNo,
                                                                 MessageBoxIcon.Warning,
                                                                 MessageBoxDefaultButton.Button2);
                        if (dlgRes == DialogResult.No)
                        {
                            bOK = false;
                        }
                        else
                        {
                            bGenderChange = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("男性希望のご予約です。\r\n男性の担当者以外には移動できません。",
                                                  "予約表",
                                                  MessageBoxButtons.OK,
                                                  MessageBoxIcon.Warning);
                        bOK = false;
                    }
                }
            }

            // bOK is false only after a refusal or a No answer in one of the two branches.
            return bOK;
        }
    }
}
