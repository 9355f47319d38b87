/*
 * Handles clicks and mouse hovers on reservation labels in the reservation chart. A click first
 * forces one refresh pass, then finds the clicked reservation in RsvInfoList by the label's Tag
 * (RsvCode + Sub). What happens next depends on the case: in copy mode it opens fm_予約登録 as a copy;
 * for a checked-out reservation it shows a menu and hands control to another screen through ini
 * values while the main form is hidden; for the 予約禁止 kind it opens fm_予約登録 on the existing record.
 * Hovering arms tmComment, whose tick queries the database and shows pnlMemo by the cursor.
 * tmCommentClose hides the panel once the cursor leaves the label, and pnlMemo.Tag and
 * lblRsvCommentDisp carry the hovered reservation between these handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarvaRo.Classes;
using GarvaRo.Forms;
namespace GarvaRo.UserControls
{
    public partial class uc_予約表 : uc_ベース用
    {
        /// <summary>
        /// Every path first refreshes the chart, then runs the lock, refresh-time and overlap
        /// checks before any form opens. Any other RsvKind, outside copy mode, does nothing beyond
        /// that refresh.
        /// </summary>
        private void lblRsv_Click(object sender, EventArgs e)
        {
            // The flags are raised and iRefreshCnt is set to 180 before the timer handler is
            // called directly, so the refresh runs at once and synchronously. ManualFLG is true
            // only for the length of that call.
            bManualUpdateFlg = true;

            bRefreshFlg = true;
            iRefreshCnt = 180;
            ManualFLG = true;
            tmRefresh_Tick(null, null);
            ManualFLG = false;

            // クリックされたラベルを判別
            Label lbl = (Label)sender;

            // List上から、対象予約を取得
            RsvInfo nfo = new RsvInfo();
            // Takes the first list entry whose RsvCode + Sub equals the label's Tag, the same key
            // format the labels are tagged with. If nothing matches, nfo stays the empty RsvInfo
            // created above.
            foreach (RsvInfo cinfo in RsvInfoList)
            {
                if (cinfo.RsvCode + cinfo.Sub == lbl.Tag.ToString())
                {
                    nfo = cinfo;
                    break;
                }
            }

            if (nfo == null) return;

            // In copy mode the copy branch is taken whatever the reservation's kind.
            if (rdoCopy.Checked)
            {
                // MultiSelect returns the names of other PCs holding this slip code, or an empty
                // string if none do. A blank slip code skips this check.
                if (nfo.SlipCode != "")
                {
                    // 既に使用中かチェック
                    string sLocalNames = Global.MultiSelect(nfo.SlipCode);
                    if (sLocalNames != "")
                    {
                        MessageBox.Show("この予約は他のパソコンで操作中のため開けません。" + "\r\n" + "パソコン名：" + sLocalNames + "\r\n" + "他のパソコンの操作を終了させてから開いてください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                // MultiSelect2 runs the same in-use check on the reservation code. Either lock
                // aborts the click before anything changes.
                if (nfo.RsvCode != "")
                {
                    // 既に使用中かチェック
                    string sLocalNames = Global.MultiSelect2(nfo.RsvCode);
                    if (sLocalNames != "")
                    {
                        MessageBox.Show("この予約は他のパソコンで操作中のため開けません。" + "\r\n" + "パソコン名：" + sLocalNames + "\r\n" + "他のパソコンの操作を終了させてから開いてください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                // GetHensuData("90274") must return exactly "1" for the code to be stored for the
                // copy.
                if (Global.GetHensuData("90274") == "1")
                {
                    // 同伴予約
                    Global.p_RsvCode_Dog_Copy = nfo.RsvCode;
                }

                // YoyakuRefreshTime in Astaff2.ini is compared with this control's
                // dtRefreshMultiCtl. If the ini time is later, the chart is stale, so the user is
                // offered a reload and the click is abandoned either way. An empty or unparsable
                // value skips the check.
                StringBuilder sbTime = new StringBuilder(256);
                sbTime = new StringBuilder(256);
                Utility.GetPrivateProfileString("INIT", "YoyakuRefreshTime", "", sbTime, sbTime.Capacity, Global.g_IniFilePath + "Astaff2.ini");
                if (sbTime.Length > 0)
                {
                    DateTime TimeRefresh = new DateTime();
                    if (DateTime.TryParse(sbTime.ToString(), out TimeRefresh))
                    {
                        // 予約更新時間
                        if (this.dtRefreshMultiCtl < TimeRefresh)
                        {
                            DialogResult diaResult = MessageBox.Show("予約情報が更新されているため変更できません。" + "\r\n" + "画面を更新しますか？", "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            if (diaResult == DialogResult.Yes) DateChange();
                            return;
                        }
                    }
                }

                // 予約重複チェック
                if (!RsvOverlapCheck(nfo.SlipCode))
                {
                    DialogResult diaResult = MessageBox.Show("予約情報が更新されているため変更できません。" + "\r\n" + "画面を更新しますか？", "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    if (diaResult == DialogResult.Yes) DateChange();
                    return;
                }

                // 携帯は除外
                if (int.Parse(nfo.RsvCode.Substring(8)) >= 9000)
                {
                    MessageBox.Show("携帯予約はコピーできません。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // 新規は除外
                if (nfo.GuestCode == "新規")
                {
                    MessageBox.Show("新規の予約はコピーできません。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // An open registration form is asked to close through btnF8_Click_Dummy. If it is
                // still visible afterwards, this click is dropped and the existing form is left
                // alone; otherwise it is disposed so a new one can be built.
                if (fm予約登録 != null && !fm予約登録.IsDisposed)
                {
                    if (fm予約登録.Visible) fm予約登録.btnF8_Click_Dummy(null, null);
                    if (!fm予約登録.Visible)
                    {
                        fm予約登録.Dispose();
                    }
                    else
                    {
                        return;
                    }
                }

                // 予約登録にデータを設定。表示
                CTICusCode = "";
                CTITel = "";
                if (fm予約登録 != null && !fm予約登録.IsDisposed) {
                    if (fm予約登録.Visible) fm予約登録.btnF8_Click_Dummy(null, null);
                    if (!fm予約登録.Visible) fm予約登録.Dispose();
                }
                if (fm予約登録 == null || fm予約登録.IsDisposed)
                {
                    Global.ConfigReset();
                    // The copy form takes the calendar's selected date rather than the
                    // reservation's own date. It passes empty reservation code and Sub, and the
                    // boolean is true, unlike the false in the 予約禁止 branch.
                    fm予約登録 = new fm_予約登録(cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), nfo.StartTime, "", nfo.GuestCode, nfo.StaffCode, nfo.ChairCode, "", nfo.FamilyNo, true, "");
                    // fm_予約登録_FormClosing is hooked to every form this handler creates.
                    fm予約登録.FormClosing += new FormClosingEventHandler(fm_予約登録_FormClosing);
                    fm予約登録.Text = "予約登録（予約コピー）";
                    // If the cursor's X in this control is less than the form width, the form is
                    // moved to the right edge of the primary screen. For example, with cursor X
                    // 300, width 800 and a 1920 working area, Left becomes 1120.
                    if (PointToClient(Cursor.Position).X < fm予約登録.Width) fm予約登録.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - fm予約登録.Width;
                    fm予約登録.Show(this);
                    fm予約登録.Activate();
                    fm予約登録.txtCusCode.Select();
                }
            }
            else if (nfo.RsvKind == RsvKind.退店済)
            {
                // 退店済みの場合はメニューを表示
                fm_予約表退店済メニュー tfm = new fm_予約表退店済メニュー(nfo.GuestCode, nfo.GuestName);
                // The menu is modal, and only an OK result continues.
                DialogResult dr = tfm.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    // p_Ret 1 opens visit history and skips the lock, refresh-time and overlap
                    // checks. Every other value runs them first.
                    if (tfm.p_Ret != 1)
                    {
                        if (nfo.SlipCode != "")
                        {
                            // 既に使用中かチェック
                            string sLocalNames = Global.MultiSelect(nfo.SlipCode);
                            if (sLocalNames != "")
                            {
                                MessageBox.Show("この予約は他のパソコンで操作中のため開けません。" + "\r\n" + "パソコン名：" + sLocalNames + "\r\n" + "他のパソコンの操作を終了させてから開いてください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                        if (nfo.RsvCode != "")
                        {
                            // 既に使用中かチェック
                            string sLocalNames = Global.MultiSelect2(nfo.RsvCode);
                            if (sLocalNames != "")
                            {
                                MessageBox.Show("この予約は他のパソコンで操作中のため開けません。" + "\r\n" + "パソコン名：" + sLocalNames + "\r\n" + "他のパソコンの操作を終了させてから開いてください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }

                        StringBuilder sbTime = new StringBuilder(256);
                        sbTime = new StringBuilder(256);
                        Utility.GetPrivateProfileString("INIT", "YoyakuRefreshTime", "", sbTime, sbTime.Capacity, Global.g_IniFilePath + "Astaff2.ini");
                        if (sbTime.Length > 0)
                        {
                            DateTime TimeRefresh = new DateTime();
                            if (DateTime.TryParse(sbTime.ToString(), out TimeRefresh))
                            {
                                // 予約更新時間
                                if (this.dtRefreshMultiCtl < TimeRefresh)
                                {
                                    DialogResult diaResult = MessageBox.Show("予約情報が更新されているため変更できません。" + "\r\n" + "画面を更新しますか？", "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                    if (diaResult == DialogResult.Yes) DateChange();
                                    return;
                                }
                            }
                        }

                        // 予約重複チェック
                        if (!RsvOverlapCheck(nfo.SlipCode))
                        {
                            DialogResult diaResult2 = MessageBox.Show("予約情報が更新されているため変更できません。" + "\r\n" + "画面を更新しますか？", "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            if (diaResult2 == DialogResult.Yes) DateChange();
                            return;
                        }
                    }
                    // Same rule as in the copy branch: a registration form that stays visible
                    // after btnF8_Click_Dummy cancels the handoff.
                    if (fm予約登録 != null && !fm予約登録.IsDisposed)
                    {
                        if (fm予約登録.Visible) fm予約登録.btnF8_Click_Dummy(null, null);
                        if (!fm予約登録.Visible)
                        {
                            fm予約登録.Dispose();
                        }
                        else
                        {
                            return;
                        }
                    }

                    // The target screen is chosen through the ini files. p_Ret 0 goes to customer
                    // management with the customer code, 1 to visit history, and anything else to
                    // front checkout, passing the slip code with an empty reservation code and
                    // WakeKind "0".
                    if (tfm.p_Ret == 0)
                    {
                        Utility.WritePrivateProfileString("INIT", "YoyakuNet", "顧客管理", Global.g_IniFilePath + "Astaff2.ini");
                        Utility.WritePrivateProfileString("INIT", "KokyakuCode", nfo.GuestCode, Global.g_IniFilePath + "顧客管理.ini");
                        Utility.WritePrivateProfileString("INIT", "YoyakuDate", cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), Global.g_IniFilePath + "予約登録.ini");
                    }
                    else if (tfm.p_Ret == 1)
                    {
                        Utility.WritePrivateProfileString("INIT", "YoyakuNet", "来店履歴", Global.g_IniFilePath + "Astaff2.ini");
                        Utility.WritePrivateProfileString("INIT", "KokyakuCode", nfo.GuestCode, Global.g_IniFilePath + "来店履歴.ini");
                    }
                    else
                    {
                        Utility.WritePrivateProfileString("INIT", "YoyakuNet", "フロント会計", Global.g_IniFilePath + "Astaff2.ini");
                        Utility.WritePrivateProfileString("INIT", "DenCode", nfo.SlipCode, Global.g_IniFilePath + "フロント会計.ini");
                        Utility.WritePrivateProfileString("INIT", "YoyakuCode", "", Global.g_IniFilePath + "フロント会計.ini");
                        Utility.WritePrivateProfileString("INIT", "WakeKind", "0", Global.g_IniFilePath + "フロント会計.ini");
                    }
                    // The chart's tab, splitter position and table kind are saved so the chart can
                    // be restored afterwards.
                    Utility.WritePrivateProfileString("INIT", "YoyakuTabIndex", tc.SelectedIndex.ToString(), Global.g_IniFilePath + "Astaff2.ini");
                    Utility.WritePrivateProfileString("INIT", "YoyakuAllDisp", sc2.SplitterDistance.ToString(), Global.g_IniFilePath + "Astaff2.ini");
                    Utility.WritePrivateProfileString("INIT", "YoyakuDisp2", Global.TableKindSwitch, Global.g_IniFilePath + "Astaff2.ini");

                    // In the single-staff view the date and staff code are saved; otherwise both
                    // keys are blanked so stale values are not picked up.
                    if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_担当者個人) {
                        Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), Global.g_IniFilePath + "予約登録.ini");
                        Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", Global.TableKindStaffCode, Global.g_IniFilePath + "Astaff2.ini");
                    }
                    else
                    {
                        Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", "", Global.g_IniFilePath + "予約登録.ini");
                        Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", "", Global.g_IniFilePath + "Astaff2.ini");
                    }

                    
                    // The scroll positions are saved as well.
                    Utility.WritePrivateProfileString("INIT", "ScrollBarTop", vScrollBar.Value.ToString(), Global.g_IniFilePath + "Astaff2.ini");
                    Utility.WritePrivateProfileString("INIT", "ScrollBarLeft", hScrollBar.Value.ToString(), Global.g_IniFilePath + "Astaff2.ini");
                    
                    // Both YoyakuNetEnd and NetScreen are set to "1" just before the main form is
                    // hidden.
                    Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");
                    Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");
                    
                    // The badge window is hidden along with the main form.
                    if (nn != null) nn.fmバッジ.Visible = false;
                    // Parent.Parent must be the main fm_GarvaRo form, otherwise the cast
                    // throws. The main form stays hidden while the other screen runs.
                    fm_GarvaRo.pre_form = (fm_GarvaRo)Parent.Parent;
                    fm_GarvaRo.pre_form.Hide();

                    // Utility.Monitor runs on its own long-running thread so the UI thread is not
                    // blocked. Because the continuation has no continuation options, it runs
                    // however the task ends, on the UI synchronization context, so touching
                    // controls there is valid.
                    CancellationTokenSource ct = new CancellationTokenSource();
                    Task t = Task.Factory.StartNew(() =>
                    {
                        Utility.Monitor(ct);
                    },
                    ct.Token,
                    TaskCreationOptions.LongRunning,
                    TaskScheduler.Default).ContinueWith(x =>
                    {
                        Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Global.TableKind, Global.g_IniFilePath + "Astaff2.ini");
                        // The badge is shown again only when the splitter is at least 250 and the
                        // badge count text is not "0".
                        if (sc2.SplitterDistance >= 250)
                        {
                            if (nn != null && nn.lblバッジ.Text != "0") nn.fmバッジ.Visible = true;
                        }
                        // Parent.Parent is read again on the UI thread and the main form is shown.
                        fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
                        fm_GarvaRo.pre_form.Show();

                        // DateChange reloads the chart, so changes made on the other screen are
                        // displayed.
                        DateChange();

                        // Setting TopMost to true and then back to false brings the form to the
                        // front without leaving it pinned above other windows.
                        fm_GarvaRo.pre_form.TopMost = true;
                        fm_GarvaRo.pre_form.BringToFront();
                        fm_GarvaRo.pre_form.TopMost = false;
                    }, TaskScheduler.FromCurrentSynchronizationContext());
                }
            }
            else if (nfo.RsvKind == RsvKind.予約禁止)
            {
                // This branch repeats the lock and refresh-time checks used in copy mode.
                if (nfo.SlipCode != "")
                {
                    // 既に使用中かチェック
                    string sLocalNames = Global.MultiSelect(nfo.SlipCode);
                    if (sLocalNames != "")
                    {
                        MessageBox.Show("この予約は他のパソコンで操作中のため開けません。" + "\r\n" + "パソコン名：" + sLocalNames + "\r\n" + "他のパソコンの操作を終了させてから開いてください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                if (nfo.RsvCode != "")
                {
                    // 既に使用中かチェック
                    string sLocalNames = Global.MultiSelect2(nfo.RsvCode);
                    if (sLocalNames != "")
                    {
                        MessageBox.Show("この予約は他のパソコンで操作中のため開けません。" + "\r\n" + "パソコン名：" + sLocalNames + "\r\n" + "他のパソコンの操作を終了させてから開いてください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                StringBuilder sbTime = new StringBuilder(256);
                sbTime = new StringBuilder(256);
                Utility.GetPrivateProfileString("INIT", "YoyakuRefreshTime", "", sbTime, sbTime.Capacity, Global.g_IniFilePath + "Astaff2.ini");
                if (sbTime.Length > 0)
                {
                    DateTime TimeRefresh = new DateTime();
                    if (DateTime.TryParse(sbTime.ToString(), out TimeRefresh))
                    {
                        // 予約更新時間
                        if (this.dtRefreshMultiCtl < TimeRefresh)
                        {
                            DialogResult diaResult = MessageBox.Show("予約情報が更新されているため変更できません。" + "\r\n" + "画面を更新しますか？", "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            if (diaResult == DialogResult.Yes) DateChange();
                            return;
                        }
                    }
                }

                // 予約重複チェック
                if (!RsvOverlapCheck(nfo.RsvCode))
                {
                    DialogResult diaResult = MessageBox.Show("予約情報が更新されているため変更できません。" + "\r\n" + "画面を更新しますか？", "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    if (diaResult == DialogResult.Yes) DateChange();
                    return;
                }

                // Unlike the other branches, a form that stays visible does not return early; the
                // block below then simply creates nothing.
                if (fm予約登録 != null && !fm予約登録.IsDisposed)
                {
                    if (fm予約登録.Visible) fm予約登録.btnF8_Click_Dummy(null, null);
                    if (!fm予約登録.Visible) fm予約登録.Dispose();
                }

                if (fm予約登録 == null || fm予約登録.IsDisposed)
                {
                    // 予約登録にデータを設定。表示
                    CTICusCode = "";
                    CTITel = "";
                    Global.ConfigReset();

                    // The form opens on the existing record with its own date, reservation code
                    // and Sub, and the flag is false.
                    fm予約登録 = new fm_予約登録(nfo.RsvDate, nfo.StartTime, nfo.RsvCode, nfo.GuestCode, nfo.StaffCode, nfo.ChairCode, nfo.Sub, nfo.FamilyNo, false, "");
                    fm予約登録.FormClosing += new FormClosingEventHandler(fm_予約登録_FormClosing);
                    if (PointToClient(Cursor.Position).X < fm予約登録.Width) fm予約登録.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - fm予約登録.Width;
                    fm予約登録.Show(this);
                    fm予約登録.Activate();

                    // The cursor goes to the name box for 新規 customers, who have no code, and to
                    // the code box for everyone else.
                    if (fm予約登録.p_CusCode != "新規")
                    {
                        fm予約登録.txtCusCode.Select();
                    }
                    else
                    {
                        fm予約登録.txtCusName.Select();
                    }
                    
                    SetRsvRegPoint(true);
                    // The key passed is p_RsvCode + p_Sub, the same format as the label Tags.
                    DispRsvRegPoint(fm予約登録.p_RsvCode + fm予約登録.p_Sub);
                }
            }
        }

        /// <summary>
        /// Leaving the label during a drag resets the mouse-down tracking: coordinates -1 and an
        /// empty reservation code.
        /// </summary>
        private void lblRsv_DragLeave(object sender, EventArgs e)
        {
            iMouseDownX = -1;
            iMouseDownY = -1;
            strMouseDownRsvCode = "";
        }

        private void lblRsv_DragEnter(object sender, DragEventArgs e)
        {
            // Any drag entering a reservation label is shown as a move.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// The hover memo is shown when bDispComment is true or when hensu "90015" is "1". If
        /// either holds, the method continues.
        /// </summary>
        private void lblRsv_MouseEnter(object sender, EventArgs e)
        {
            if (!bDispComment && (Global.GetHensuData("90015") != "1")) return;

            // Re-entering the label that is already pending returns here, so the timer is not
            // restarted.
            if (pnlMemo.Tag != null && pnlMemo.Tag.ToString() == ((Label)sender).Tag.ToString()) return;

            // The panel is reset and the new key stored in its Tag. The content itself is built
            // later in tmComment_Tick, once the delay has passed.
            pnlMemo.Visible = false;
            pnlMemo.VerticalScroll.Value = 0;
            lblMemo.Text = "";
            pnlMemo.Tag = ((Label)sender).Tag;
            lblRsvCommentDisp = (Label)sender;
            tmComment.Enabled = true;
        }

        /// <summary>
        /// Entering the grid cancels both timers and clears the memo. The grid takes focus only
        /// when no registration form exists, so an open form keeps its focus.
        /// </summary>
        private void dgv_MouseEnter(object sender, EventArgs e)
        {
            tmComment.Enabled = false;
            tmCommentClose.Enabled = false;
            lblRsvCommentDisp = null;
            pnlMemo.Tag = null;
            pnlMemo.Visible = false;
            pnlMemo.VerticalScroll.Value = 0;
            lblMemo.Text = "";
            if (fm予約登録 == null || fm予約登録.IsDisposed) dgv.Focus();
        }

        /// <summary>
        /// While the panel is visible the tick returns without disabling itself and fires again.
        /// Otherwise it disables itself and runs once.
        /// </summary>
        private void tmComment_Tick(object sender, EventArgs e)
        {
            if (pnlMemo.Visible) return;

            tmComment.Enabled = false;

            // リストから予約情報を取得
            RsvInfo tinfo = new RsvInfo();
            // The reservation is found by the Tag key. If nothing matches, tinfo stays the empty
            // RsvInfo and falls into the default query.
            foreach (RsvInfo cinfo in RsvInfoList)
            {
                if (cinfo.RsvCode + cinfo.Sub == pnlMemo.Tag.ToString())
                {
                    tinfo = cinfo;
                    break;
                }
            }

            List<SqlParameter> param = new List<SqlParameter>();
            DataTable dt = new DataTable();

            // 来店時間取得
            param = new List<SqlParameter>();
            // The first 12 characters of the Tag are used as the reservation code, and any rest is
            // the Sub. The Tag must be at least 12 characters long.
            param.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), pnlMemo.Tag.ToString().Substring(0, 12)));
            dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            string sRaiten = "";
            // The arrival time is read only for 来店中, 仮登録 and 退店済.
            if (tinfo.RsvKind == RsvKind.来店中 || tinfo.RsvKind == RsvKind.仮登録 || tinfo.RsvKind == RsvKind.退店済)
            {
                sbSql.Append(" SELECT 来店時間 FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード ");
                Utility.SelectSQL(sbSql, dt, param);
                if (dt.Rows.Count > 0) sRaiten = dt.Rows[0]["来店時間"].ToString();
            }

            // 技術商品情報取得
            param = new List<SqlParameter>();
            param.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), pnlMemo.Tag.ToString().Substring(0, 12)));
            dt = new DataTable();
            sbSql = new StringBuilder();
            // Items come from the final sales tables for 退店済, along with the arrival and end
            // times. For 来店中 and 仮登録 they come from the _仮 sales tables, and otherwise from 予約施術.
            // The sales queries keep line order by 行No.
            if (tinfo.RsvKind == RsvKind.退店済)
            {
                sbSql.Append(@"
SELECT
    gi.技術商品コード,
    gi.技術商品名,
    yo.来店時間,
    yo.終了時間
FROM
    売上テーブル uri WITH(NOLOCK)
    INNER JOIN 売上明細テーブル mei WITH(NOLOCK) ON
        uri.伝票コード = mei.伝票コード
    INNER JOIN 技術商品マスタ gi WITH(NOLOCK) ON
        mei.技術商品コード = gi.技術商品コード
    INNER JOIN 予約テーブル yo WITH(NOLOCK) ON
        uri.予約コード = yo.予約コード
WHERE
    uri.予約コード = @予約コード
ORDER BY
    mei.行No
");
            }
            else if (tinfo.RsvKind == RsvKind.来店中 || tinfo.RsvKind == RsvKind.仮登録)
            {
                sbSql.Append(@"
SELECT
    gi.技術商品コード,
    gi.技術商品名,
    yo.来店時間
FROM
    売上テーブル_仮 uri WITH(NOLOCK)
    INNER JOIN 売上明細テーブル_仮 mei WITH(NOLOCK) ON
        uri.伝票コード = mei.伝票コード
    INNER JOIN 技術商品マスタ gi WITH(NOLOCK) ON
        mei.技術商品コード = gi.技術商品コード
    INNER JOIN 予約テーブル yo WITH(NOLOCK) ON
        uri.予約コード = yo.予約コード
WHERE
    uri.予約コード = @予約コード
ORDER BY
    mei.行No
");
            }
            else
            {
                sbSql.Append(@"
SELECT
    gi.技術商品コード,
    gi.技術商品名
FROM
    予約施術 yg WITH(NOLOCK)
    INNER JOIN 技術商品マスタ gi WITH(NOLOCK) ON
        yg.技術商品コード = gi.技術商品コード
WHERE
    yg.予約コード = @予約コード
");
            }
            Utility.SelectSQL(sbSql, dt, param);
            // For the 予約 kind with no 予約施術 rows, the code falls back to provisional sales lines,
            // so an already-entered slip still lists its items.
            if ((int)tinfo.RsvKind == (int)RsvKind.予約)
            {
                if (dt.Rows.Count == 0)
                {
                    param = new List<SqlParameter>();
                    param.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), pnlMemo.Tag.ToString().Substring(0, 12)));
                    dt = new DataTable();
                    sbSql = new StringBuilder();
                    sbSql.Append(@"
SELECT
    gi.技術商品コード,
    gi.技術商品名
FROM
    売上テーブル_仮 uri WITH(NOLOCK)
    INNER JOIN 売上明細テーブル_仮 mei WITH(NOLOCK) ON
        uri.伝票コード = mei.伝票コード
    INNER JOIN 技術商品マスタ gi WITH(NOLOCK) ON
        mei.技術商品コード = gi.技術商品コード
WHERE
    uri.予約コード = @予約コード
ORDER BY
    mei.行No
");
                    Utility.SelectSQL(sbSql, dt, param);
                }
            }

            // The text is built in order: customer code, gender preference ("1" female, "2" male,
            // anything else nothing), one line per item, arrival time, end time, and finally the
            // comment after a blank line.
            lblMemo.Text = "顧客コード：" + tinfo.GuestCode + "\r\n";
            if (tinfo.GenderSelect == "1")
            {
                lblMemo.Text += "女性希望\r\n";
            }
            else if (tinfo.GenderSelect == "2")
            {
                lblMemo.Text += "男性希望\r\n";
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                lblMemo.Text += dt.Rows[i]["技術商品コード"].ToString() + " " + dt.Rows[i]["技術商品名"].ToString() + "\r\n";
            }
            if ((tinfo.RsvKind == RsvKind.来店中 || tinfo.RsvKind == RsvKind.仮登録 || tinfo.RsvKind == RsvKind.退店済) && sRaiten != "")
            {
                // Times are formatted as H:mm; for example, 09:05 shows as 9:05.
                lblMemo.Text += "来店時間 " + DateTime.Parse(sRaiten).ToString("H:mm") + "\r\n";
            }
            // The end time is taken from the first item row, so it appears only when the 退店済 query
            // returned at least one row.
            if (tinfo.RsvKind == RsvKind.退店済 && dt.Rows.Count > 0 && dt.Rows[0]["終了時間"].ToString() != "")
            {
                lblMemo.Text += "終了時間 " + DateTime.Parse(dt.Rows[0]["終了時間"].ToString()).ToString("H:mm") + "\r\n";
            }
            if (tinfo.Comment != "")
            {
                lblMemo.Text += "\r\n" + tinfo.Comment;
            }
            // The panel is re-added to sc1Panel2 and placed 50 px above and 15 px to the right of
            // the cursor.
            sc1Panel2.Controls.Add(pnlMemo);
            pnlMemo.Top = sc1Panel2.PointToClient(Cursor.Position).Y - 50;
            pnlMemo.Left = sc1Panel2.PointToClient(Cursor.Position).X + 15;
            // サイズ調整
            if (lblMemo.Width > 150)
            {
                pnlMemo.Width = lblMemo.Width + 20;
            }
            else
            {
                pnlMemo.Width = 170;
            }
            // The top is kept at least 30 px below the panel's top edge. If the bottom would
            // overflow, the panel moves above the cursor; if the right edge would overflow, it
            // moves to the cursor's left.
            if (pnlMemo.Top < sc1Panel2.Top + 30) pnlMemo.Top = sc1Panel2.Top + 30;
            if (pnlMemo.Top + pnlMemo.Height > sc1Panel2.Height) pnlMemo.Top = sc1Panel2.PointToClient(Cursor.Position).Y - pnlMemo.Height;
            if (pnlMemo.Left + pnlMemo.Width > sc1Panel2.Width) pnlMemo.Left = sc1Panel2.PointToClient(Cursor.Position).X - pnlMemo.Width;
            // The panel is shown only if the cursor is still inside the hovered label, edges
            // included. Otherwise it stays hidden and the close timer is not started.
            if (lblRsvCommentDisp != null && lblRsvCommentDisp.PointToClient(Cursor.Position).X >= 0 && lblRsvCommentDisp.PointToClient(Cursor.Position).X <= lblRsvCommentDisp.Width
                && lblRsvCommentDisp.PointToClient(Cursor.Position).Y >= 0 && lblRsvCommentDisp.PointToClient(Cursor.Position).Y <= lblRsvCommentDisp.Height)
            {
                pnlMemo.Visible = true;
                pnlMemo.BringToFront();
                tmCommentClose.Enabled = true;
            }
        }

        /// <summary>
        /// Once the cursor is outside the label's bounds, or no label is remembered, all hover
        /// state is cleared and both timers stop.
        /// </summary>
        private void tmCommentClose_Tick(object sender, EventArgs e)
        {
            if (lblRsvCommentDisp == null || lblRsvCommentDisp.PointToClient(Cursor.Position).X < 0 || lblRsvCommentDisp.PointToClient(Cursor.Position).X > lblRsvCommentDisp.Width
                || lblRsvCommentDisp.PointToClient(Cursor.Position).Y < 0 || lblRsvCommentDisp.PointToClient(Cursor.Position).Y > lblRsvCommentDisp.Height)
            {
                tmComment.Enabled = false;
                pnlMemo.Tag = null;
                pnlMemo.Visible = false;
                pnlMemo.VerticalScroll.Value = 0;
                lblMemo.Text = "";
                tmCommentClose.Enabled = false;
                lblRsvCommentDisp = null;
            }
        }
    }
}
