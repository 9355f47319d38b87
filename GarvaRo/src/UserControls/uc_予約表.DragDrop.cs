/*
 * Handles a reservation label dropped on the booking grid, and branches on how far the pointer
 * moved since the mouse-down stored in iMouseDownX and iMouseDownY. A drop within 3 pixels of that
 * point counts as a click. The reservation named by strMouseDownRsvCode is then found in
 * RsvInfoList and checked for use on another PC and against the refresh time in Astaff2.ini, and
 * its RsvKind decides whether fm_予約登録 opens or INI keys are written for the front checkout. A real
 * drag snaps the drop point to a grid cell and maps it to a StaffInfoList entry and a TimeList
 * slot. It then runs overlap, shift and gender checks and an optional confirmation before
 * UpdateRsv or UpdateRsv_Dog writes the move. The refresh timer is stopped for the whole handler
 * and restarted in the finally block, which also clears the mouse-down state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using Microsoft.PointOfService;
using GarvaRo.Forms;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 予約表
    /// </summary>
    public partial class uc_予約表 : uc_ベース用
    {
        #region フォーム

        /// <summary>
        /// 予約がドロップされた時のイベント
        /// </summary>
        /// <param name="e"></param>
        private void lblRsv_DragDrop(object sender, DragEventArgs e)
        {
            // Exceptions are logged in the catch below rather than passed to the caller, and the
            // finally block runs on every exit, including the early returns in both branches.
            try
            {
                // Stopping the timer keeps tmRefresh_Tick from firing while the message boxes
                // below pump messages; the flag and the timer are both restored in finally.
                bRefreshFlg = false;
                tmRefresh.Stop();

                //快会フロ連携 顧客選択画面中はキーを空にしとく  20200803
                SetRsvRegPoint(false);

                //Ver1.4.14 2014/01/09 移動連続してできない件をチェック条件緩めて対応
                //自動で条件を満たさなくなった場合とりあえず条件を満たさない時は
                //右クリック移動後にドラッグアンドドロップ出来ないようにする対応
                bool bContinueCheck = true;

                int iPosX = dgv.PointToClient(Cursor.Position).X;
                // Both values are taken from Cursor.Position when the drop is handled, mapped into
                // dgv's client coordinates, and the same mapping is used in the tolerance test
                // that follows.
                int iPosY = dgv.PointToClient(Cursor.Position).Y;

                //Ver1.4.14 2014/01/09 移動連続してできない件をチェック条件緩めて対応
                //手動登録中、Xが3px以内でクリックした場合ドラッグアンドドロップされたと判断させない。
                if (iMouseDownX - 3 <= dgv.PointToClient(Cursor.Position).X
                    && iMouseDownX + 3 >= dgv.PointToClient(Cursor.Position).X
                    && iMouseDownY - 3 <= dgv.PointToClient(Cursor.Position).Y
                    && iMouseDownY + 3 >= dgv.PointToClient(Cursor.Position).Y)
                {
                    // A drop within ±3 pixels of the mouse-down point on both axes is treated as a
                    // click: with iMouseDownX = 100, drops at X 97 to 103 qualify and X 104 is a
                    // drag. The match is on RsvCode plus Sub. Every break inside leaves the loop
                    // and reaches the return after it, so a refused open skips the INI writes at
                    // the end of the match.
                    foreach (RsvInfo rYKCheck in RsvInfoList)
                    {
                        if (rYKCheck.RsvCode + rYKCheck.Sub == strMouseDownRsvCode)
                        {
                            // When rdoRegist is not checked, the matched entry goes straight to
                            // the INI writes after this block, with no lock or refresh checks.
                            if (rdoRegist.Checked)
                            {
                                // ▼予約登録を開いていないかチェック
                                if (rYKCheck.SlipCode != "")
                                {
                                    // Global.MultiSelect is asked about the SlipCode; a non-empty
                                    // result is a PC name, which is shown, and the open is
                                    // refused.
                                    if (rYKCheck.SlipCode != "") // 話中
                                    {
                                        string strMsg2 = Global.MultiSelect(rYKCheck.SlipCode);

                                        if (strMsg2 != "")
                                        {
                                            MessageBox.Show(("この予約は他のパソコンで操作中のため開けません。" + "\r\n" + ("パソコン名：" + strMsg2) + "\r\n" + "他のパソコンの操作を終了させてから開いてください。"), "予約表", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                        }
                                    }
                                }

                                // 他の端末で使用されていないか確認
                                if (rYKCheck.RsvCode != "")
                                {
                                    // The reservation code gets the same test through
                                    // MultiSelect2, so a refusal can happen here even when
                                    // SlipCode is empty.
                                    string strMsg2 = Global.MultiSelect2(rYKCheck.RsvCode);

                                    if (strMsg2 != "")
                                    {
                                        MessageBox.Show(("この予約は他のパソコンで操作中のため開けません。" + "\r\n" + ("パソコン名：" + strMsg2) + "\r\n" + "他のパソコンの操作を終了させてから開いてください。"), "予約表", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        break;
                                    }
                                }

                                StringBuilder sbStrRsvYK = new StringBuilder(256);

                                // YoyakuRefreshTime is read from Astaff2.ini, and an empty or
                                // unparsable value skips this check. If dtRefreshMultiCtl is
                                // earlier than the stored time, e.g. 10:00:00 against 10:05:00,
                                // the open is refused and DateChange runs only when the user
                                // answers Yes.
                                sbStrRsvYK = new StringBuilder(256);
                                // 予約表を更新後一定時間内ならドラッグ＆ドロップ禁止
                                Utility.GetPrivateProfileString("INIT", "YoyakuRefreshTime", "", sbStrRsvYK, sbStrRsvYK.Capacity, Global.g_IniFilePath + "Astaff2.ini");
                                if (sbStrRsvYK.Length > 0)
                                {
                                    DateTime desRefresh = new DateTime();
                                    if (DateTime.TryParse(sbStrRsvYK.ToString(), out desRefresh))
                                    {
                                        if (dtRefreshMultiCtl < desRefresh)
                                        {
                                            DialogResult dRusult1 = MessageBox.Show("予約情報が更新されているため変更できません。\r\n画面を更新しますか？", "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                            if (dRusult1 == DialogResult.Yes)
                                            {
                                                DateChange();
                                            }
                                            break;
                                        }
                                    }
                                }

                                // A false result from RsvOverlapCheck gets the same refusal and
                                // the same reload offer.
                                if (RsvOverlapCheck(rYKCheck.RsvCode) == false)
                                {
                                    DialogResult dRusult1 = MessageBox.Show("予約情報が更新されているため変更できません。\r\n画面を更新しますか？", "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                    if (dRusult1 == DialogResult.Yes)
                                    {
                                        DateChange();
                                    }
                                    break;
                                }


                                // Past every check, tmRefresh_Tick is invoked once directly, with
                                // bRefreshFlg true, iRefreshCnt at 180 and ManualFLG true only for
                                // that call.
                                bManualUpdateFlg = true;

                                bRefreshFlg = true;
                                iRefreshCnt = 180;
                                ManualFLG = true;
                                tmRefresh_Tick(null, null);
                                ManualFLG = false;

                                //WEB予約を開いたら既読にするためのWEB予約表示日時モード時間更新
                                if (Global.GetHensuData("90015") == "1" && int.Parse(rYKCheck.RsvCode.Substring(8)) >= 9000 && rYKCheck.WebRsvDispDate == "")
                                {
                                    // Runs only when Hensu setting 90015 is "1", the reservation
                                    // code from its ninth character on parses to 9000 or more, and
                                    // WebRsvDispDate is empty. The parse is reached only after the
                                    // setting test passes; int.Parse throws on a code shorter than
                                    // nine characters or with non-digits there, which ends the
                                    // handler in the catch.
                                    string strbtkmsg = "未読の携帯またはパソコンから取られた予約です。予約登録画面を開きますか？" + "\r\n" + "（開くと既読になります）";
                                    // Button2 (No) is preselected; answering No clears gotoKaikei
                                    // and leaves the loop without opening anything.
                                    DialogResult dr2 = System.Windows.Forms.MessageBox.Show(strbtkmsg, "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                                    if (dr2 == System.Windows.Forms.DialogResult.No)
                                    {
                                        gotoKaikei = false;
                                        break;
                                    }

                                    DataTable dtRsvInfo = new DataTable();

                                    List<SqlParameter> lstParameter = new List<SqlParameter>();

                                    StringBuilder sbSql = new StringBuilder();

                                    // 予約テーブルを更新
                                    sbSql.Append(" UPDATE 予約テーブル SET WEB予約表示日時 = GETDATE() WHERE 予約コード = @予約コード ");

                                    // The code is bound as a VarChar parameter, and GETDATE stamps
                                    // WEB予約表示日時 with the database server's clock.
                                    lstParameter.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), rYKCheck.RsvCode));

                                    // SQL実行
                                    Utility.UpdateSQL(sbSql, lstParameter);

                                    // 動きを表示
                                    DispComingSituation();

                                    //ラベル表示更新
                                    if (rYKCheck.BrowseLabel != null)
                                    {
                                        // The in-memory entry is updated as well, so the
                                        // empty-WebRsvDispDate test above fails on the next click
                                        // without a reload. Both the label change and the date are
                                        // skipped when BrowseLabel is null.
                                        rYKCheck.BrowseLabel.Text = "既";
                                        rYKCheck.BrowseLabel.BackColor = ICON_COLOR_既;
                                        rYKCheck.BrowseLabel.ForeColor = ICON_COLOR_FONT_既;
                                        rYKCheck.WebRsvDispDate = DateTime.Now.ToString();
                                    }
                                }


                                // ▼通常予約は予約登録起動
                                if (rYKCheck.RsvKind == RsvKind.未来店)
                                {
                                    // A 未来店 reservation opens fm_予約登録. An open form is sent
                                    // btnF8_Click_Dummy if visible and is disposed if that left it
                                    // hidden. A form still visible afterward blocks the new one,
                                    // and the break below ends the loop either way.
                                    CTICusCode = "";
                                    CTITel = "";
                                    if (fm予約登録 != null && !fm予約登録.IsDisposed)
                                    {
                                        if (fm予約登録.Visible) fm予約登録.btnF8_Click_Dummy(null, null);
                                        if (!fm予約登録.Visible) fm予約登録.Dispose();
                                    }

                                    // Global.ConfigReset runs before the form is built. The form
                                    // moves to the right edge of the primary screen's working area
                                    // when the cursor's X in this control is below the form's
                                    // width, e.g. cursor at 300 with a 600-wide form.
                                    if (fm予約登録 == null || fm予約登録.IsDisposed)
                                    {
                                        //フォームが閉じられてるとTrueになる
                                        Global.ConfigReset();

                                        fm予約登録 = new fm_予約登録(rYKCheck.RsvDate, rYKCheck.StartTime, rYKCheck.RsvCode, rYKCheck.GuestCode, rYKCheck.StaffCode, rYKCheck.ChairCode, rYKCheck.Sub, rYKCheck.FamilyNo, false, "");
                                        fm予約登録.FormClosing += new FormClosingEventHandler(fm_予約登録_FormClosing);
                                        if (this.PointToClient(Cursor.Position).X < fm予約登録.Width) fm予約登録.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - fm予約登録.Width;
                                        fm予約登録.Show(this);
                                        fm予約登録.Activate();

                                        //連携の為にキーを会計に渡す　20200714
                                        SetRsvRegPoint(true);
                                        // The key is set again after the form is shown, and
                                        // DispRsvRegPoint gets the form's own p_RsvCode plus p_Sub
                                        // rather than the values from rYKCheck.
                                        DispRsvRegPoint(fm予約登録.p_RsvCode + fm予約登録.p_Sub);

                                    }
                                    break;
                                }

                                // ▼来店中の場合はキャッシャー画面起動
                                if (rYKCheck.RsvKind == RsvKind.来店中)
                                {

                                    //予約ナビの前にこっちチェックしとく2014.5.14
                                    //移動フラグ経由で縦横一致最終チェック付
                                    if (fm予約登録 != null && !fm予約登録.IsDisposed)
                                    {
                                        // A 来店中 reservation never opens the registration form. An
                                        // open form is asked to close through btnF8_Click_Dummy,
                                        // and if it is still visible the whole handler returns,
                                        // skipping every INI write.
                                        if (fm予約登録.Visible) fm予約登録.btnF8_Click_Dummy(null, null);
                                        //閉じれたか確認して終了
                                        if (!fm予約登録.Visible) fm予約登録.Dispose();
                                        else
                                        {
                                            return;
                                        }
                                    }

                                    //快会フロ連携 顧客選択画面中はキーを空にしとく  20200803
                                    SetRsvRegPoint(false);

                                    // The reservation code goes to フロント会計.ini with DenCode
                                    // blanked, FrmWakeKind set and WakeKind at "0", while
                                    // YoyakuNet in Astaff2.ini names フロント会計. Execution then
                                    // continues to the common writes after the if chain, including
                                    // YoyakuNetEnd.
                                    Utility.WritePrivateProfileString("INIT", "YoyakuNet", "フロント会計", Global.g_IniFilePath + "Astaff2.ini");
                                    Utility.WritePrivateProfileString("INIT", "DenCode", "", Global.g_IniFilePath + "フロント会計.ini");
                                    Utility.WritePrivateProfileString("INIT", "YoyakuCode", rYKCheck.RsvCode, Global.g_IniFilePath + "フロント会計.ini");
                                    Utility.WritePrivateProfileString("INIT", "FrmWakeKind", "YOYAKUHYOU_NET", Global.g_IniFilePath + "フロント会計.ini");
                                    //レジ狭いスクリーンでもファイル連携しない対策 20200802
                                    Utility.WritePrivateProfileString("INIT", "WakeKind", "0", Global.g_IniFilePath + "フロント会計.ini");
                                }
                                // ▼仮登録は押せないように（予約登録を開いていることにしておく）
                                else if (rYKCheck.RsvKind == RsvKind.仮登録)
                                {
                                    //予約ナビの前にこっちチェックしとく2014.5.14
                                    //移動フラグ経由で縦横一致最終チェック付
                                    if (fm予約登録 != null && !fm予約登録.IsDisposed)
                                    {
                                        // 仮登録 follows the same route as 来店中 but writes no
                                        // FrmWakeKind key.
                                        if (fm予約登録.Visible) fm予約登録.btnF8_Click_Dummy(null, null);
                                        //閉じれたか確認して終了
                                        if (!fm予約登録.Visible) fm予約登録.Dispose();
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    //快会フロ連携 顧客選択画面中はキーを空にしとく  20200803
                                    SetRsvRegPoint(false);

                                    Utility.WritePrivateProfileString("INIT", "YoyakuNet", "フロント会計", Global.g_IniFilePath + "Astaff2.ini");
                                    Utility.WritePrivateProfileString("INIT", "DenCode", "", Global.g_IniFilePath + "フロント会計.ini");
                                    Utility.WritePrivateProfileString("INIT", "YoyakuCode", rYKCheck.RsvCode, Global.g_IniFilePath + "フロント会計.ini");
                                    //レジ狭いスクリーンでもファイル連携しない対策 20200802
                                    Utility.WritePrivateProfileString("INIT", "WakeKind", "0", Global.g_IniFilePath + "フロント会計.ini");
                                }
                                // ▼予約禁止は予約登録を開く
                                else if (rYKCheck.RsvKind == RsvKind.予約禁止)
                                {
                                    // 予約登録を開いていないかチェック
                                    if (rYKCheck.SlipCode != "")
                                    {
                                        // In this branch a refusal from the lock, refresh-time or
                                        // overlap tests returns from the handler instead of
                                        // leaving the loop; either way the INI writes are skipped
                                        // and finally still runs.
                                        if (rYKCheck.SlipCode != "") // 話中
                                        {
                                            string strMsg2 = Global.MultiSelect(rYKCheck.SlipCode);

                                            if (strMsg2 != "")
                                            {
                                                MessageBox.Show(("この予約は他のパソコンで操作中のため開けません。" + "\r\n" + ("パソコン名：" + strMsg2) + "\r\n" + "他のパソコンの操作を終了させてから開いてください。"), "予約表", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                return;
                                            }
                                        }
                                    }

                                    // 他の端末で使用されていないか確認
                                    if (rYKCheck.RsvCode != "")
                                    {
                                        string strMsg2 = Global.MultiSelect2(rYKCheck.RsvCode);

                                        if (strMsg2 != "")
                                        {
                                            MessageBox.Show(("この予約は他のパソコンで操作中のため開けません。" + "\r\n" + ("パソコン名：" + strMsg2) + "\r\n" + "他のパソコンの操作を終了させてから開いてください。"), "予約表", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            return;
                                        }
                                    }

                                    sbStrRsvYK = new StringBuilder(256);
                                    sbStrRsvYK = new StringBuilder(256);
                                    // 予約表を更新後一定時間内ならドラッグ＆ドロップ禁止
                                    Utility.GetPrivateProfileString("INIT", "YoyakuRefreshTime", "", sbStrRsvYK, sbStrRsvYK.Capacity, Global.g_IniFilePath + "Astaff2.ini");
                                    if (sbStrRsvYK.Length > 0)
                                    {
                                        DateTime desRefresh = new DateTime();
                                        if (DateTime.TryParse(sbStrRsvYK.ToString(), out desRefresh))
                                        {
                                            if (dtRefreshMultiCtl < desRefresh)
                                            {
                                                DialogResult dRusult1 = MessageBox.Show("予約情報が更新されているため変更できません。\r\n画面を更新しますか？", "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                                if (dRusult1 == DialogResult.Yes)
                                                {
                                                    DateChange();
                                                }
                                                return;
                                            }
                                        }
                                    }

                                    if (RsvOverlapCheck(rYKCheck.RsvCode) == false)
                                    {
                                        DialogResult dRusult1 = MessageBox.Show("予約情報が更新されているため変更できません。\r\n画面を更新しますか？", "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                        if (dRusult1 == DialogResult.Yes)
                                        {
                                            DateChange();
                                        }
                                        return;
                                    }

                                    // The form is closed and reopened as for 未来店, but here
                                    // CTICusCode and CTITel are cleared only when a new form is
                                    // created.
                                    if (fm予約登録 != null && !fm予約登録.IsDisposed)
                                    {
                                        if (fm予約登録.Visible) fm予約登録.btnF8_Click_Dummy(null, null);
                                        if (!fm予約登録.Visible) fm予約登録.Dispose();
                                    }

                                    if (fm予約登録 == null || fm予約登録.IsDisposed)
                                    {
                                        //快会フロ連携 顧客選択画面中路はキーを空にしとく  20200803
                                        CTICusCode = "";
                                        CTITel = "";
                                        //フォームが閉じられてるとTrueになる
                                        Global.ConfigReset();

                                        fm予約登録 = new fm_予約登録(rYKCheck.RsvDate, rYKCheck.StartTime, rYKCheck.RsvCode, rYKCheck.GuestCode, rYKCheck.StaffCode, rYKCheck.ChairCode, rYKCheck.Sub, rYKCheck.FamilyNo, false, "");
                                        fm予約登録.FormClosing += new FormClosingEventHandler(fm_予約登録_FormClosing);
                                        if (this.PointToClient(Cursor.Position).X < fm予約登録.Width) fm予約登録.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - fm予約登録.Width;
                                        fm予約登録.Show(this);
                                        fm予約登録.Activate();
                                        // Focus goes to txtCusName when the form reports p_CusCode
                                        // "新規", and to txtCusCode otherwise.
                                        if (fm予約登録.p_CusCode != "新規")
                                        {
                                            fm予約登録.txtCusCode.Select();
                                        }
                                        else
                                        {
                                            fm予約登録.txtCusName.Select();
                                        }

                                        //連携の為にキーを会計に渡す　20200714
                                        SetRsvRegPoint(true);
                                        DispRsvRegPoint(fm予約登録.p_RsvCode + fm予約登録.p_Sub);

                                    }
                                    // Leaving the loop here skips the INI writes below, as the 未来店
                                    // branch does.
                                    break;
                                }
                            }
                            // Reached when rdoRegist is off, or for 来店中, 仮登録 and any RsvKind not
                            // handled above. Writes tc.SelectedIndex, sc2.SplitterDistance, the
                            // table kind and both scroll values to Astaff2.ini, blanks
                            // YoyakuTourokuDispCode and sets YoyakuNetEnd to "1".
                            Utility.WritePrivateProfileString("INIT", "YoyakuTourokuDispCode", "", Global.g_IniFilePath + "Astaff2.ini");
                            Utility.WritePrivateProfileString("INIT", "YoyakuTabIndex", tc.SelectedIndex.ToString(), Global.g_IniFilePath + "Astaff2.ini");
                            Utility.WritePrivateProfileString("INIT", "YoyakuAllDisp", sc2.SplitterDistance.ToString(), Global.g_IniFilePath + "Astaff2.ini");
                            Utility.WritePrivateProfileString("INIT", "YoyakuDisp2", Global.TableKindSwitch, Global.g_IniFilePath + "Astaff2.ini");
                            // In 担当者個人 mode the calendar date (yyyy/MM/dd) goes to 予約登録.ini and
                            // TableKindStaffCode to Astaff2.ini; in other modes both keys are
                            // written empty.
                            if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_担当者個人)
                            {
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
                            Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");

                            break;
                        }

                    }
                    // A click returns here and never reaches the move logic below; the finally
                    // block still runs.
                    return;
                }

                // ▼ドラッグの開始位置を記録
                Label lbl2 = (Label)sender;

                int sMoveTop = 0;
                int sMoveLeft = 0;

                //' ▼移動開始時の位置を記録しておく
                Point ps2 = Cursor.Position;
                Point ps3 = this.PointToClient(ps2);

                // The drop point is snapped to a cell. With iRsvWidth 80 and RsvGridX returning
                // 250, 椅子横 mode takes time slot 250 / 80 = 3 from X, and iMovedLeft becomes 250 −
                // 10 = 240, the left edge of column 3.
                sMoveLeft = RsvGridX(dgv);
                if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_椅子横) iTimeCount = sMoveLeft / iRsvWidth;
                sMoveLeft = sMoveLeft - (sMoveLeft % iRsvWidth);
                iMovedLeft = sMoveLeft;

                // Y is snapped the same way and gives the time slot outside 椅子横. With iRsvHeight
                // 20 and Y 130, the slot is 6 and the top is 130 − 10 + 1 = 121. Adding a
                // DisplayRectangle.Y of −40 from sc4Panel2 gives iMovedTop 81.
                sMoveTop = dgv.PointToClient(Cursor.Position).Y;
                if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横) iTimeCount = sMoveTop / iRsvHeight;
                sMoveTop = sMoveTop - (sMoveTop % iRsvHeight) + 1;
                sMoveTop = sMoveTop + sc4Panel2.DisplayRectangle.Y;
                iMovedTop = sMoveTop;

                // ▼ドロップした場所を見る
                bool bWriteEnd = false;
                // The dragged entry is found by RsvCode plus Sub against strMoveRsvCode, and
                // bWriteEnd stops the outer loop once it is handled. If nothing matches,
                // bContinueCheck stays true and InitializeRsv still runs below.
                foreach (RsvInfo rv in RsvInfoList)
                {
                    if (rv.RsvCode + rv.Sub == strMoveRsvCode)
                    {
                        bool bSameCheck = false;
                        // ▼移動後のスタッフコードとスタッフ名を取得する
                        if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
                        {
                            // Outside 椅子横, iMovedLeft picks the column i where 80·i ≤ 240 <
                            // 80·(i+1), so i = 3, and StaffInfoList[i] supplies the target. This
                            // relies on StaffInfoList being in column order. If no column matches,
                            // the strMoved fields keep the empty values the previous drop left.
                            for (int i = 0; i < dgv.Columns.Count; i++)
                            {
                                if ((iMovedLeft >= (iRsvWidth * i)) && iMovedLeft < (iRsvWidth * (i + 1)))
                                {
                                    // strMovedDate comes from the StaffInfoList entry rather than
                                    // the calendar, so the target date can differ from rv.RsvDate;
                                    // UpdateRsvCheck and the update both receive it.
                                    strMovedStaffCode = StaffInfoList[i].StaffCode;
                                    strMovedStaffName = StaffInfoList[i].StaffName;
                                    strMovedStaffGender = StaffInfoList[i].Gender;
                                    strMovedStaffShiftS = StaffInfoList[i].ShiftStart;
                                    strMovedStaffShiftE = StaffInfoList[i].ShiftEnd;
                                    strMovedDate = StaffInfoList[i].RsvDate;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // In 椅子横 the row is chosen from iMovedTop in the same way, and the
                            // entry's StaffCode is compared below against the reservation's
                            // ChairCode.
                            for (int i = 0; i < dgv.Rows.Count; i++)
                            {
                                if ((iMovedTop >= (iRsvHeight * i)) && (iMovedTop < (iRsvHeight * (i + 1))))
                                {
                                    strMovedStaffCode = StaffInfoList[i].StaffCode;
                                    strMovedStaffName = StaffInfoList[i].StaffName;
                                    strMovedStaffGender = StaffInfoList[i].Gender;
                                    strMovedStaffShiftS = StaffInfoList[i].ShiftStart;
                                    strMovedStaffShiftE = StaffInfoList[i].ShiftEnd;
                                    strMovedDate = StaffInfoList[i].RsvDate;
                                    break;
                                }
                            }
                        }

                        // Finds the list entry for the target staff and date again (a drop on the
                        // grid's right edge counts as its last column, above).
                        for (int i = 0; i < StaffInfoList.Count; i++)
                        {
                            if ((StaffInfoList[i].StaffCode == strMovedStaffCode) && (StaffInfoList[i].RsvDate == strMovedDate))
                            {
                                // The start time is the TimeList text at iTimeCount. The end time
                                // is that start on the calendar's date plus RsvMinute, e.g.
                                // "10:30" with 45 minutes gives "11:15" in H:mm. An iTimeCount
                                // outside TimeList throws into the catch.
                                string strMovedStartTime = TimeList[iTimeCount].Text;
                                string strMoveEndTime = cldRsvDate.SelectedDate.ToString("yyyy/MM/dd " + strMovedStartTime);
                                strMoveEndTime = DateTime.Parse(strMoveEndTime).AddMinutes(rv.RsvMinute).ToString("H:mm");

                                // Same start, same staff or chair (chosen by mode) and same date
                                // means the drop landed where the reservation already is. Nothing
                                // is updated, bSameCheck leaves bDragDropUpdateCheck untouched,
                                // and DateChange still runs.
                                if (((rv.StartTime == strMovedStartTime) && ((Global.TableKindSwitch == Global.RSV_TABLE_KIND_椅子横 ? rv.ChairCode : rv.StaffCode) == strMovedStaffCode) && (rv.RsvDate == strMovedDate)))
                                {
                                    bContinueCheck = false;//変更無し
                                    bSameCheck = true;
                                }
                                //更新じゃなければ
                                if(bContinueCheck)
                                {
                                    // overFlg is cleared before UpdateRsvCheck, so a true value
                                    // afterwards comes from this call. In that case the handler
                                    // returns at once, resetting only iMovedTop and iMovedLeft and
                                    // skipping the other resets, InitializeRsv and
                                    // PanelCloneDelete.
                                    overFlg = false;
                                    bContinueCheck = UpdateRsvCheck(rv.RsvCode, strMovedStaffCode, strMovedStartTime, strMoveEndTime, rv.Sub, strMovedDate);
                                    if(overFlg)
                                    {
                                        iMovedTop = -1;
                                        iMovedLeft = -1;
                                        return;
                                    }
                                }

                                // dialogResult starts as Yes, so the move goes ahead whenever no
                                // confirmation is shown.
                                DialogResult dialogResult = DialogResult.Yes;
                                // ▼シフト時間内かチェックする
                                if (bContinueCheck && bDispShift)
                                {
                                    // Shift bounds are tested only while bDispShift is set;
                                    // otherwise any time slot passes this step.
                                    bContinueCheck = ShiftTimeCheck(strMovedStaffShiftS, strMovedStaffShiftE, strMovedStartTime, strMoveEndTime);
                                }

                                bool bGenderHopeDelete = false;

                                // ▼性別希望のチェック
                                if (bContinueCheck)
                                {
                                    // GenderHopeCheck may set bGenderHopeDelete through ref, and
                                    // that flag feeds UpdateRsv and the GenderSelect reset further
                                    // down.
                                    bContinueCheck = GenderHopeCheck(rv.GenderSelect, strMovedStaffGender, ref bGenderHopeDelete);
                                }

                                if (bContinueCheck)
                                {

                                    int iSettingMessage;
                                    // A Red or DeepPink DispFontColor adds 【指名あり】 to the
                                    // default-mode message. iMessageDisp 1 asks on every move and
                                    // 3 asks only for those colours; any other value moves without
                                    // asking.
                                    if ((rv.DispFontColor == Color.Red) || (rv.DispFontColor == Color.DeepPink)) iSettingMessage = 1; else iSettingMessage = 0;

                                    bool bisSettingMessage = false;
                                    if (iSettingMessage != 0) bisSettingMessage = true;
                                    string strsPicMessage = "";
                                    if (bisSettingMessage) strsPicMessage = "【指名あり】";
                                    if ((iMessageDisp == 1) || ((iMessageDisp == 3) & bisSettingMessage))
                                    {
                                        string strMessage = "";
                                        string strRsvKind = "";
                                        // A 予約禁止 entry gets no guest line, and strRsvKind makes
                                        // the text read "の予約禁止を".
                                        if (rv.RsvKind != RsvKind.予約禁止)
                                        {
                                            strMessage = strMessage + rv.GuestName + " 様" + "\r\n";
                                        }
                                        else
                                        {
                                            strRsvKind = "禁止";
                                        }

                                        // The 担当者個人 text shows the old and new dates. The 椅子横 text
                                        // names the chairs through g_ChairName and
                                        // SelectChairYobina, and the default text names both
                                        // staff.
                                        if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_担当者個人)
                                        {
                                            strMessage = strMessage + DateTime.Parse(rv.RsvDate).ToString("M月d日(ddd)") + " " + DateTime.Parse(rv.StartTime).ToString("H:mm") + "～" + DateTime.Parse(rv.EndTime).ToString("H:mm") + string.Format("　の予約{0}を" + "\r\n", strRsvKind);
                                            strMessage = strMessage + DateTime.Parse(strMovedDate).ToString("M月d日(ddd)") + " " + DateTime.Parse(strMovedStartTime).ToString("H:mm") + "～" + DateTime.Parse(strMoveEndTime).ToString("H:mm") + string.Format("　に移動してもよろしいですか？");
                                        }
                                        else if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_椅子横)
                                        {
                                            strMessage = strMessage + DateTime.Parse(rv.StartTime).ToString("H:mm") + "～" + DateTime.Parse(rv.EndTime).ToString("H:mm") + " " + Global.g_ChairName + ":" + Global.SelectChairYobina(rv.ChairCode) + string.Format("　の予約{0}を" + "\r\n", strRsvKind);
                                            strMessage = strMessage + DateTime.Parse(strMovedStartTime).ToString("H:mm") + "～" + DateTime.Parse(strMoveEndTime).ToString("H:mm") + " " + Global.g_ChairName + ":" + strMovedStaffName + string.Format("　に移動してもよろしいですか？");
                                        }
                                        else
                                        {
                                            strMessage = strMessage + DateTime.Parse(rv.StartTime).ToString("H:mm") + "～" + DateTime.Parse(rv.EndTime).ToString("H:mm") + " 担当:" + rv.StaffName + strsPicMessage + string.Format("　の予約{0}を" + "\r\n", strRsvKind);
                                            strMessage = strMessage + DateTime.Parse(strMovedStartTime).ToString("H:mm") + "～" + DateTime.Parse(strMoveEndTime).ToString("H:mm") + " 担当:" + strMovedStaffName + string.Format("　に移動してもよろしいですか？");
                                        }
                                        // No is the default button, so pressing Enter cancels the
                                        // move.
                                        dialogResult = MessageBox.Show(strMessage, "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                                    }

                                    isRaiten = false;

                                    if (dialogResult == DialogResult.No) bContinueCheck = false;
                                }

                                if (bContinueCheck)
                                {
                                    string strNewRsvCode = "";
                                    bool bUpdResult = false;
                                    // When Hensu setting 90274 is not "1", UpdateRsv runs.
                                    // Otherwise UpdateRsv_Dog runs, which receives FamilyNo,
                                    // DogName and DogBreed but not bGenderHopeDelete. Both return
                                    // the reservation's code after the move through strNewRsvCode.
                                    if (Global.GetHensuData("90274") != "1")
                                    {
                                        //更新
                                        bUpdResult = UpdateRsv(rv.RsvCode, strMovedStaffCode, strMovedStaffName, strMovedStartTime, strMoveEndTime, rv.Sub, bGenderHopeDelete, rv.RsvDate, strMovedDate, ref strNewRsvCode);
                                    }
                                    else
                                    {
                                        //更新   ドッグトレーナーはデータ末尾結合して渡す 
                                        bUpdResult = UpdateRsv_Dog(rv.RsvCode, strMovedStaffCode, strMovedStaffName, strMovedStartTime, strMoveEndTime, rv.Sub, rv.FamilyNo, rv.DogName, rv.DogBreed, rv.RsvDate, strMovedDate, ref strNewRsvCode);
                                    }
                                    //更新成功時書き換え(ダメだったらリフレッシュ待ち)
                                    if (bUpdResult)
                                    {
                                        // On success, outside 椅子横 the panel's Top and StaffCode
                                        // change; in 椅子横 its Left and ChairCode do.
                                        if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
                                        {
                                            rv.Panel.Top = iMovedTop;
                                            rv.StaffCode = strMovedStaffCode;
                                        }
                                        else
                                        {
                                            rv.Panel.Left = iMovedLeft;
                                            rv.ChairCode = strMovedStaffCode;
                                        }
                                        rv.RsvDate = strMovedDate;
                                        // RsvCode takes the new code, and both label tags are
                                        // rewritten as new code plus Sub, the same form the
                                        // lookups in this handler match against.
                                        rv.RsvCode = strNewRsvCode;
                                        rv.ExtendLabel.Tag = strNewRsvCode + rv.Sub;
                                        rv.BackLabel.Tag = strNewRsvCode + rv.Sub;
                                    }
                                    // GenderSelect is cleared whenever the flag is set and the
                                    // move passed its checks, whichever update ran and whatever it
                                    // returned.
                                    if (bGenderHopeDelete) rv.GenderSelect = "";
                                }
                                else if (!bSameCheck)
                                {
                                    // A refused or declined move to a different cell clears
                                    // bDragDropUpdateCheck; a drop on the same cell leaves it
                                    // unchanged.
                                    bDragDropUpdateCheck = false;
                                }
                                // DateChange runs for every matched drop, whether it was moved,
                                // refused or unchanged.
                                DateChange();
                                bWriteEnd = true;
                                break;
                            }
                        }
                    }
                    if (bWriteEnd == true)
                    {
                        break;
                    }
                }

                // The drag state is reset to -1 and empty strings after each handled drop, so the
                // next drop starts from the cleared values when no cell matches.
                iMovedTop = -1;
                iMovedLeft = -1;
                iTimeCount = -1;
                strMovedStaffCode = "";
                strMovedStaffName = "";
                strMovedStaffGender = "";
                strMovedStaffShiftS = "";
                strMovedStaffShiftE = "";
                strMovedDate = "";

                // bContinueCheck is false for an unchanged, refused or declined move.
                // InitializeRsv(false) and the list redraw therefore run only after a move that
                // passed every check, or when no entry matched.
                if (bContinueCheck)
                {
                    InitializeRsv(false);

                    // ▼予約リストを更新する
                    if (tc.SelectedIndex == 2)
                    {
                        // With tc.SelectedIndex at 2, DispRsvList redraws for the calendar date in
                        // yyyy/MM/dd form.
                        DispRsvList(cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"));
                    }
                }

                //快会フロ連携 予約登録が開いていればキーを渡す
                if (fm予約登録 != null && !fm予約登録.IsDisposed)
                {
                    // The key cleared at the top of the handler is set again only while fm予約登録
                    // exists and is not disposed.
                    SetRsvRegPoint(true);
                    DispRsvRegPoint(fm予約登録.p_RsvCode + fm予約登録.p_Sub);
                }

                // PanelCloneDelete is reached only on this normal path; the return after the
                // overFlg test and any exception skip it.
                PanelCloneDelete();
            }
            catch (Exception ex)
            {
                // The exception text goes to Utility.ErrLog and nothing is shown to the user; the
                // finally block then restarts the timer.
                Utility.ErrLog(ex.ToString());
                return;
            }
            finally

            {
                // A drop ends the drag whatever came of it (a refused open included), so the next
                // mouse-down records its own start point.
                iMouseDownX = -1;
                iMouseDownY = -1;
                strMouseDownRsvCode = "";
                // These two lines undo the flag and timer stop at the top of the handler, so
                // refreshing resumes after every drop.
                bRefreshFlg = true;
                tmRefresh.Start();
            }
        }

        #endregion
    }
}
