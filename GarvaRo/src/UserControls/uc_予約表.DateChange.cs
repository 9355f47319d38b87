/*
 * Rebuilds the reservation grid for a chosen date, and also handles the incoming-call poll, the
 * notice tab, drag-and-drop and single clicks on the grid. The date buttons, the calendar and the
 * date picker all set dtDispDate and call DateChange. DateChange suspends drawing on the grid
 * containers, reloads columns, time rows, reservations and sales, and positions the panels and
 * scroll bars. It then resets the saved scroll fields iScrollBarTop and iScrollBarLeft to -1.
 * Clicks and drops turn the cursor position into column and row indexes using iRsvWidth and
 * iRsvHeight, and store the chosen staff in the shared strMoved* fields. A click inside a shift
 * draws the four border labels and opens the registration form, passing on and then clearing the
 * CTICusCode and CTITel values that the call timer captured.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    public partial class uc_予約表 : UserControls.uc_ベース用
    {
        /// <summary>
        /// Polls the incoming-call table on each tick. The timer is stopped first so that a slow
        /// query or the modal dialog cannot cause ticks to re-enter, and the finally block restarts
        /// it even after an exception.
        /// </summary>
        private void tmCTI_Tick(object sender, EventArgs e)
        {

            try
            {

                tmCTI.Stop();


                //CTIテーブル
                DataTable dt_CTI = new DataTable();
                List<System.Data.SqlClient.SqlParameter> cmdParams = new List<System.Data.SqlClient.SqlParameter>();
                // The pattern matches any 表示済PC名 that contains this machine name followed by a
                // colon, so rows already marked for this machine are excluded. NULL values need
                // the separate IS NULL test because NOT LIKE on NULL never evaluates to true.
                cmdParams.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("PC名", System.Data.SqlDbType.VarChar), "%" + Environment.MachineName + ":%"));
                StringBuilder cmdTEXT = new StringBuilder();
                // WITH(NOLOCK) reads without taking shared locks, so the poll does not wait on
                // writers and may see rows that are not yet committed.
                cmdTEXT.Append(@"
SELECT
    着信伝票コード
FROM
    着信履歴テーブル WITH(NOLOCK)
WHERE
    表示済PC名 NOT LIKE @PC名 OR
    表示済PC名 IS NULL
");
                // Fills dt_CTI with one row per matching call. Only the row count is used below,
                // never the codes themselves.
                Classes.Utility.SelectSQL(cmdTEXT, dt_CTI, cmdParams);

                //CTIが来たとき
                if (dt_CTI.Rows.Count > 0)
                {
                    // Any number of pending rows produces at most one dialog per tick, and none
                    // while Classes.Global.CTIOpenFLG is true.
                    if (Classes.Global.CTIOpenFLG == false)
                    {

                        Forms.fm_CTI fm = new Forms.fm_CTI();
                        fm.StartPosition = FormStartPosition.CenterScreen;
                        // ShowDialog blocks this tick until the dialog closes. Only an OK result
                        // copies the customer code and phone number, which dgv_MouseClick later
                        // passes to the registration form and then clears.
                        DialogResult dr = fm.ShowDialog(this);
                        if (dr == DialogResult.OK)
                        {
                            CTICusCode = fm.p_CTICusCode;
                            CTITel = fm.p_CTITel;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so polling continues on the next tick.
                Classes.Utility.ErrLog(ex.ToString());
            }
            finally
            {
                tmCTI.Start();
            }
        }

        private void btnAllDisp_Click(object sender, EventArgs e)
        {
            Classes.Global.GamenLog(DateTime.Now, "フロント処理", "予約表（.net）", "予約表拡大");

            // A splitter distance under 250 means the left pane is narrower than the expanded
            // width, so this branch widens it. The splitter is not moved while
            // Classes.Global.StartFLG is set, but the rest of the layout still runs.
            if (sc2.SplitterDistance < 250)
            {
                // 拡大
                if (!Classes.Global.StartFLG) sc2.SplitterDistance = 250;
                btnAllDisp.Image = Properties.Resources.拡大;
                btnAllDisp.Left = 269;
                lblVisibleFalse2.Left = 253;

                // When the grid is wider than the visible right panel, the horizontal bar is shown
                // after both left panels plus an 8-pixel margin and shortened by the vertical
                // bar's width. Otherwise the vertical bar sits immediately to the right of the
                // grid.
                if (sc3.Panel2.Width < dgv.Width)
                {
                    hScrollBar.Visible = true;
                    hScrollBar.Left = sc2.Panel1.Width + sc3.Panel1.Width + 8;
                    hScrollBar.Width = sc3.Panel2.Width - vScrollBar.Width;
                    vScrollBar.Left = Width - vScrollBar.Width;
                }
                else
                {
                    hScrollBar.Visible = false;
                    vScrollBar.Left = sc2.Panel1.Width + sc3.Panel1.Width + dgv.Width + 8;
                }

                btnDate.Visible = false;
                // Moving the calendar onto the first tab page takes it out of its previous parent.
                // DateChange does the same.
                tabPage1.Controls.Add(cldRsvDate);
                cldRsvDate.Location = new Point(5, 7);
                lblCldControl.Visible = false;

                // The badge is shown only when unread rows exist, and a failure to show it is
                // logged rather than interrupting the layout.
                if (nn != null && nn.dt未読リスト.Rows.Count > 0)
                {
                    if (!(nn.fmバッジ.IsDisposed) && nn.fmバッジ != null)
                    {

                        try
                        {
                            nn.fmバッジ.Visible = true;
                        }
                        catch (Exception ex)
                        {
                            Classes.Utility.ErrLog(ex.ToString());
                        }
                    }
                }
            }
            else
            {
                // 縮小
                if (!Classes.Global.StartFLG) sc2.SplitterDistance = 0;
                // Collapsed layout: the horizontal bar starts after sc3.Panel1 alone, and its
                // width follows sc4Panel2 instead of sc3.Panel2.
                btnAllDisp.Image = Properties.Resources.縮小;
                btnAllDisp.Left = 19;
                lblVisibleFalse2.Left = 3;

                if (sc3.Panel2.Width < dgv.Width)
                {
                    hScrollBar.Visible = true;
                    hScrollBar.Left = sc3.Panel1.Width + 8;
                    hScrollBar.Width = sc4Panel2.Width - vScrollBar.Width;
                    vScrollBar.Left = Width - vScrollBar.Width;
                }
                else
                {
                    hScrollBar.Visible = false;
                    vScrollBar.Left = sc2.Panel1.Width + sc3.Panel1.Width + dgv.Width + 8;
                }

                btnDate.Visible = true;
                lblCldControl.Visible = false;

                // The badge is always hidden while the left pane is collapsed. UpdateNoticeTab
                // applies the same rule when it recreates the badge.
                if (nn != null) nn.fmバッジ.Visible = false;
            }

            // フロント名セット
            DispPersonStaffName();

            // 左端にスクロール
            if (Classes.Global.TableKindSwitch != Classes.Global.RSV_TABLE_KIND_椅子横) hScrollBar.Value = 0;

            sc2.Refresh();

            // Focus goes back to the grid so that keyboard input continues to reach it after the
            // button click.
            dgv.Focus();
        }

        /// <summary>
        /// DateTime.Parse throws if the string from Classes.Global.GetFrontDate cannot be parsed as
        /// a date.
        /// </summary>
        private void btnFrontDate_Click(object sender, EventArgs e)
        {
            // 指定日の予約状況を表示
            dtDispDate = DateTime.Parse(Classes.Global.GetFrontDate());
            cldRsvDate.SelectedDate = DateTime.Parse(Classes.Global.GetFrontDate());
            dtpReservationDate.Value = cldRsvDate.SelectedDate;

            // Setting both saved positions to -1 makes DateChange choose its default scroll
            // position instead of restoring an earlier one.
            iScrollBarTop = -1;
            iScrollBarLeft = -1;

            DateChange();
        }

        private void btnNextDate_Click(object sender, EventArgs e)
        {
                // 予約表を翌日で再セットする
                dtDispDate = dtDispDate.AddDays(1);
                // The calendar and the picker are kept in step with dtDispDate, so
                // dtpReservationDate_CloseUp sees no difference and does not trigger a second
                // reload.
                cldRsvDate.SelectedDate = dtDispDate;
                dtpReservationDate.Value = dtDispDate;
                
                // -1 means no saved position, the same as in the other date buttons.
                iScrollBarTop = -1;
                iScrollBarLeft = -1;

                DateChange();
        }

        private void btnPrevDate_Click(object sender, EventArgs e)
        {
            // 予約表を前日で再セットする
            dtDispDate = dtDispDate.AddDays(-1);
            // Stepping back one day follows the same order as the next-day button: change the
            // date, sync both date controls, clear the saved scroll, then reload.
            cldRsvDate.SelectedDate = dtDispDate;
            dtpReservationDate.Value = dtDispDate;

            iScrollBarTop = -1;
            iScrollBarLeft = -1;

            DateChange();
        }

        /// <summary>
        /// 日付変更時の処理
        /// </summary>
        public void DateChange()
        {
            // The wait label is centred using the primary screen's working area, not the size of
            // its parent.
            lblWait.Top = (Screen.PrimaryScreen.WorkingArea.Height - lblWait.Height) / 2;
            lblWait.Left = (Screen.PrimaryScreen.WorkingArea.Width - lblWait.Width) / 2;
            lblWait.Visible = true;
            lblWait.BringToFront();
            // Refresh paints the label now, because everything that follows runs on the UI thread
            // and would otherwise delay the painting until the method returns.
            lblWait.Refresh();
            
            // Each of these four calls is matched by EndControlUpdate on the same control near the
            // end of this method, and all layout changes in between are shown by the Refresh calls
            // there.
            BeginControlUpdate(pnlDgv);
            BeginControlUpdate(dgv);
            BeginControlUpdate(pnlName);
            BeginControlUpdate(pnlTime);

            // The same false call begins dgv_MouseClick and dgv_DragDrop. Here it runs before the
            // grid is rebuilt for the new date.
            SetRsvRegPoint(false);

            cldRsvDate.SelectedDate = dtDispDate;

            tabPage1.Controls.Add(cldRsvDate);
            cldRsvDate.Location = new Point(5, 7);
            lblCldControl.Visible = false;

            // 日付表示
            lblDate.Text = cldRsvDate.SelectedDate.ToString("yyyy年MM月dd日(ddd)");
            // This string is passed to every loader below and stored in Classes.Global.g_RsvDate.
            // In a custom format, '/' becomes the current culture's date separator.
            String strRsvDate = cldRsvDate.SelectedDate.ToString("yyyy/MM/dd");
            Classes.Global.g_RsvDate = strRsvDate;

            //=============
            // 予約情報表の取得
            //=============

            if (Classes.Global.TableKindSwitch == Classes.Global.RSV_TABLE_KIND_椅子横)
            {
                // In the chair-horizontal kind the grid rows follow StaffInfoList and the columns
                // are times, as dgv_MouseClick shows. The other kinds put staff in columns and
                // times in rows.
                DispChairList(strRsvDate);
            }
            else if (Classes.Global.TableKindSwitch == Classes.Global.RSV_TABLE_KIND_担当者個人)
            {
                DispDateList(strRsvDate);
            }
            else
            {
                DispStaffList(strRsvDate);
            }

            // BringToFront is repeated after each loader so that the wait label stays above any
            // controls the loaders add.
            lblWait.BringToFront();

            DispTime(strRsvDate);

            // This setting value chooses which loader runs. Only the path for values other than
            // "1" clears the grid first, and that clearing is skipped when iStaffFrame is 3.
            if (Classes.Global.GetHensuData("90274") != "1")
            {
                if (iStaffFrame != 3)
                {

                    // 予約情報セットの前にクリアする
                    InitializeRsv(true);
                }
                DispRsvData(strRsvDate);
            }
            else
            {
                DispRsvData_Dog(strRsvDate);
            }

            lblWait.BringToFront();

            // InitializeRsv(true) runs again after either loader, whichever path was taken.
            InitializeRsv(true);

            lblWait.BringToFront();

            //受付状況（左）
            DispComingSituation();


            lblWait.BringToFront();

            //売上
            if (tc.SelectedIndex == 0)
            {
                // The side panel loaded depends on the selected tab index. Indexes 0, 1 and 2 each
                // load one list, and any other index loads nothing.
                DispStaffSale(strRsvDate);
            }
            else if (tc.SelectedIndex == 1)
            {
                DispSalesDaily(strRsvDate);
            }
            else if (tc.SelectedIndex == 2)
            {
                DispRsvList(strRsvDate);
            }

            lblWait.BringToFront();

            //予約表自動
            int iScrollCNT = 0;
            // Kinds other than chair-horizontal scroll time vertically: pnlTime and pnlDgv move by
            // Top, and vScrollBar tracks them.
            if (Classes.Global.TableKindSwitch != Classes.Global.RSV_TABLE_KIND_椅子横)
            {
                if (bAutoMove == true)
                {
                    // 時刻見出しラベルの移動
                    if (DateTime.Now.Hour >= iStartHour)
                    {
                        // Minutes since iStartHour, scaled to pixels with integer division. For
                        // example, at 10:30 with iStartHour 9, iRsvHeight 20 and iSplitMinute 15:
                        // (1*60+30)*20/15 = 120. Hours before iStartHour are counted as the next
                        // day by adding 24.
                        lblNowLine2.Top = (((DateTime.Now.Hour - iStartHour) * 60 + DateTime.Now.Minute) * iRsvHeight / iSplitMinute);
                    }
                    else
                    {
                        lblNowLine2.Top = (((DateTime.Now.Hour + 24 - iStartHour) * 60 + DateTime.Now.Minute) * iRsvHeight / iSplitMinute);
                    }

                    // 時間の位置移動
                    pnlTime.Top = -lblNowLine2.Top + sc4Panel1.Height;
                    // 予約情報一覧の位置移動
                    pnlDgv.Top = -lblNowLine2.Top;

                    // 先頭からの移動距離に変換する
                    pnlTime.Top = pnlTime.Top + ((iStartTime * (60 / iSplitMinute)) * iRsvHeight);
                    // The offset adds iStartTime times the number of rows per hour, in pixels.
                    // With iStartTime 2, iSplitMinute 15 and iRsvHeight 20 that is 2*4*20 = 160.
                    // 60/iSplitMinute truncates when the split does not divide 60.
                    pnlDgv.Top = pnlDgv.Top + ((iStartTime * (60 / iSplitMinute)) * iRsvHeight);

                    // 見えるようにスクロールバー位置移動
                    iScrollCNT = ((-pnlTime.Top + (sc4Panel1.Height)) * vScrollBar.Maximum) / (pnlTime.Height - (sc4Panel2.Height));
                    // iScrollCNT is the hidden height above the view divided by the scrollable
                    // height, scaled by vScrollBar.Maximum. For example, (400+30)*100/(1230-430) =
                    // 53. The result is clamped to the bounds 0 and 100.
                    if (iScrollCNT < 0)
                    {
                        vScrollBar.Value = 0;
                    }
                    else if (iScrollCNT > 100)
                    {
                        vScrollBar.Value = 100;
                    }
                    else
                    {
                        vScrollBar.Value = iScrollCNT;
                    }
                }
                else
                {
                    // スクロールの高さが指定されている場合
                    if (iScrollBarTop >= 0)
                    {
                        // スクロールバーの位置を合わせる
                        if (vScrollBar.Value != iScrollBarTop)
                        {
                            // A saved position is restored only when it differs from the current
                            // value, because assigning an equal value does not change the bar.
                            vScrollBar.Value = iScrollBarTop;
                        }
                            // 位置が同じ場合はスクロールによって画面を更新して、表示を合わせる
                        else
                        {
                            // Assigning the current value raises no ValueChanged event, so the
                            // value is nudged up and back, or down and back at 100, to make the
                            // scroll handler realign the panels.
                            if (vScrollBar.Value < 100)
                            {
                                vScrollBar.Value++;
                                vScrollBar.Value--;
                            }
                            else
                            {
                                vScrollBar.Value--;
                                vScrollBar.Value++;
                            }
                        }
                    }
                    else
                    {

                        // Without a saved position, the default offset is 20 rows at a 15-minute
                        // split and 15 rows at a 20-minute split, which is 300 minutes in both
                        // cases, and 10 rows otherwise. These bar values are overwritten by the
                        // calculation after the search below.
                        if (iSplitMinute == 15)
                        {
                            vScrollBar.Value = 30;
                            pnlTime.Top = -(20 * iRsvHeight) + sc4Panel1.Height;
                            pnlDgv.Top = -(20 * iRsvHeight);
                        }
                        else if (iSplitMinute == 20)
                        {
                            vScrollBar.Value = 35;
                            pnlTime.Top = -(15 * iRsvHeight) + sc4Panel1.Height;
                            pnlDgv.Top = -(15 * iRsvHeight);
                        }
                        else
                        {
                            vScrollBar.Value = 53;
                            pnlTime.Top = -(10 * iRsvHeight) + sc4Panel1.Height;
                            pnlDgv.Top = -(10 * iRsvHeight);
                        }

                        // iMinTimeTop stays 0 when strMinTimeRsvCode is empty or not found, and 0
                        // is treated as not found below.
                        int iMinTimeTop = 0;
                        if (strMinTimeRsvCode != "")
                        {
                            foreach (RsvInfo info in RsvInfoList)
                            {

                                if (strMinTimeRsvCode == info.RsvCode)
                                {
                                    iMinTimeTop = info.Panel.Top;
                                    break;
                                }
                            }

                            // The found panel is used only if it lies above the 300-minute mark,
                            // for example 300*20/15 = 400 pixels. An earlier reservation therefore
                            // pulls the view up to it, and a later one leaves the default offset
                            // in place.
                            if (iMinTimeTop != 0 && iMinTimeTop < (300 * iRsvHeight / iSplitMinute))
                            {
                                lblNowLine2.Top = iMinTimeTop;
                                pnlTime.Top = -lblNowLine2.Top + sc4Panel1.Height;
                                pnlDgv.Top = -lblNowLine2.Top;
                            }
                        }

                        lblWait.BringToFront();

                        // The bar value is recomputed from the final pnlTime.Top, using the same
                        // formula and 0..100 clamp as the auto-move branch.
                        iScrollCNT = ((-pnlTime.Top + (sc4Panel1.Height)) * vScrollBar.Maximum) / (pnlTime.Height - (sc4Panel2.Height));
                        if (iScrollCNT < 0)
                        {
                            vScrollBar.Value = 0;
                        }
                        else if (iScrollCNT > 100)
                        {
                            vScrollBar.Value = 100;
                        }
                        else
                        {
                            vScrollBar.Value = iScrollCNT;
                        }
                    }
                }

                lblWait.BringToFront();

                // スクロールバーの座標が指定されている場合
                if (iScrollBarLeft >= 0)
                {
                    // The horizontal position is restored in this kind only when it was saved. It
                    // was otherwise set to 0 in btnAllDisp_Click.
                    hScrollBar.Value = iScrollBarLeft;
                }

                // 情報退避領域をクリア
                iScrollBarTop = -1;
                // Both saved fields are cleared so that a later DateChange without a new save
                // falls back to the defaults.
                iScrollBarLeft = -1;

            }
            else
            {
                //左右
                if (bAutoMove == true)
                {
                    // 時刻見出しラベルの移動
                    if (DateTime.Now.Hour >= iStartHour)
                    {
                        // This is the horizontal version of the vertical calculation, using
                        // iRsvWidth and moving pnlName and pnlDgv by Left.
                        lblNowLine2.Left = (((DateTime.Now.Hour - iStartHour) * 60 + DateTime.Now.Minute) * iRsvWidth / iSplitMinute);
                    }
                    else
                    {
                        lblNowLine2.Left = (((DateTime.Now.Hour + 24 - iStartHour) * 60 + DateTime.Now.Minute) * iRsvWidth / iSplitMinute);
                    }

                    // 時間の位置移動
                    pnlName.Left = -lblNowLine2.Left;
                    // 予約情報一覧の位置移動
                    pnlDgv.Left = -lblNowLine2.Left;

                    // 先頭からの移動距離に変換する
                    pnlName.Left = pnlName.Left + ((iStartTime * (60 / iSplitMinute)) * iRsvWidth);
                    // The start offset is added in columns here, for example iStartTime 2 at a
                    // 15-minute split and width 30 gives 2*4*30 = 240 pixels.
                    pnlDgv.Left = pnlDgv.Left + ((iStartTime * (60 / iSplitMinute)) * iRsvWidth);

                    // 見えるようにスクロールバー位置移動
                    iScrollCNT = (-pnlName.Left * hScrollBar.Maximum) / (pnlName.Width - (sc4Panel2.Width));
                }
                else
                {
                    // スクロールの位置が指定されている場合
                    if (iScrollBarLeft >= 0)
                    {
                        // スクロールバーの位置を合わせる
                        hScrollBar.Value = iScrollBarLeft;
                        // Copying the saved value into iScrollCNT lets the shared clamp below
                        // apply it again.
                        iScrollCNT = iScrollBarLeft;
                    }
                    else
                    {
                        //日付初期表示も最小の時刻まで来るように
                        int iMinTimeLeft = 0;
                        // The default start is five hours in pixels plus one. With iRsvWidth 30
                        // and iSplitMinute 15 that is 30*60*5/15+1 = 601.
                        iMinTimeLeft = iRsvWidth * 60 * 5 / iSplitMinute + 1;
                        lblNowLine2.Left = iMinTimeLeft;
                        // The pixel position becomes a scroll count relative to the scrollable
                        // width of pnlName beyond sc4Panel2.
                        if (iMinTimeLeft > 0) iScrollCNT = iMinTimeLeft * hScrollBar.Maximum / (pnlName.Width - (sc4Panel2.Width));

                        if (strMinTimeRsvCode != "")
                        {
                            foreach (RsvInfo info in RsvInfoList)
                            {

                                if (strMinTimeRsvCode == info.RsvCode)
                                {
                                    iMinTimeLeft = info.Panel.Left;
                                    break;
                                }
                            }

                            // The same 300-minute limit as the vertical branch: a matching panel
                            // further right than this leaves the five-hour default.
                            if (iMinTimeLeft != 0 && iMinTimeLeft < (300 * iRsvWidth / iSplitMinute))
                            {
                                lblNowLine2.Left = iMinTimeLeft;
                                if (iMinTimeLeft > 0) iScrollCNT = iMinTimeLeft * hScrollBar.Maximum / (pnlName.Width - (sc4Panel2.Width));
                            }
                        }

                    }

                }

                // In this kind the grid's vertical position is fixed at -1, and vertical movement
                // is left to vScrollBar alone.
                pnlDgv.Top = -1;

                lblWait.BringToFront();
                // The clamp uses 0 and 100 as bounds for every path above, including a saved
                // value.
                if (iScrollCNT < 0)
                {
                    hScrollBar.Value = 0;
                }
                else if (iScrollCNT > 100)
                {
                    hScrollBar.Value = 100;
                }
                else
                {
                    hScrollBar.Value = iScrollCNT;
                }

                // The vertical bar returns to its saved value or to the top.
                if (iScrollBarTop >= 0)
                {
                    vScrollBar.Value = iScrollBarTop;
                }
                else
                {
                    vScrollBar.Value = 0;
                }

                // 情報退避領域をクリア
                iScrollBarTop = -1;
                iScrollBarLeft = -1;
            }
            //=============
            // 予約情報表の取得
            //=============

            //=============
            // 売上高の取得
            //=============

            Decimal decStaffSale = GetSaleSumStaff(cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), "");
            // The format prints a backslash, a space and the total rounded to a whole number with
            // thousands separators, for example 1234567.4 gives "\ 1,234,567".
            lblHeaderSaleTotal.Text = string.Format("\\ {0:#,0}", decStaffSale);

            lblWait.BringToFront();

            // dClose is the difference between two daily counts from GetDailyCount and is used
            // only as the divisor for the average per customer below.
            Decimal dClose = GetDailyCount(cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), "8") - GetDailyCount(cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), "7");

            lblWait.BringToFront();

            // A zero count becomes 1 so the division cannot throw. The average then equals the
            // whole total.
            if (dClose == 0)
                dClose = 1;

            // 客単価
            if (decStaffSale == 0)
            {
                lblHeaderSaleUnit.Text = string.Format("\\ {0:#,0}", 0);
            }
            else
            {
                // Rounds half away from zero: 10000/3 gives 3333, and 5/2 gives 3.
                lblHeaderSaleUnit.Text = string.Format("\\ {0:#,0}", Math.Round(decStaffSale / dClose, MidpointRounding.AwayFromZero));
            }

            //=============
            // 売上高の取得
            //=============

            //フォーカス当てて完了
            dgv.Focus();

            // 描画停止中のものを再開
            EndControlUpdate(pnlDgv);
            // These end the updates begun at the start of the method, on the same four controls.
            EndControlUpdate(dgv);
            EndControlUpdate(pnlName);
            EndControlUpdate(pnlTime);

            // Each container is refreshed so the rebuilt grid is painted at once, before the wait
            // label is hidden.
            pnlDgv.Refresh();
            dgv.Refresh();
            pnlName.Refresh();
            pnlTime.Refresh();
            sc4.Refresh();

            // The wait label is hidden last, after all loading and painting.
            lblWait.Visible = false;
        }

        /// <summary>
        /// 未読お知らせ表示タブ
        /// </summary>
        private void UpdateNoticeTab(bool bFlg)
        {

            // いまお知らせタブなくす場合
            if ((Classes.Global.GetHensuData("61008") != "1" ||
                Classes.Global.GetHensuData("90032") != "1" ||
                Classes.Global.GetHensuData("90105") != "4") && connected)
            {
                // The fourth tab is removed when any of the three setting values differs from what
                // it requires while connected, and always when not connected. Disposing a TabPage
                // removes it from tc, so TabCount drops to 3 and later calls skip this.
                if (tc.TabCount == 4) tc.TabPages[3].Dispose();
            }
            else if (!connected)
            {
                if (tc.TabCount == 4) tc.TabPages[3].Dispose();
            }
            // 表示する場合
            else
            {

                // The header font is set again on every rebuild. The last constructor argument is
                // the GDI character set.
                dgvNotice.ColumnHeadersDefaultCellStyle.Font = new Font("Meiryo UI", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));

                // Rows are rebuilt from scratch, and sort glyphs are cleared because the new rows
                // come in list order.
                dgvNotice.Rows.Clear();
                dgvNotice.Columns[2].HeaderCell.SortGlyphDirection = SortOrder.None;
                dgvNotice.Columns[3].HeaderCell.SortGlyphDirection = SortOrder.None;
                dgvNotice.Columns[4].HeaderCell.SortGlyphDirection = SortOrder.None;

                // Auto-sizing is off while the rows are filled and is set back to AllCells
                // afterwards, so columns are measured once instead of for every row.
                dgvNotice.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

                // The badge form of any previous NoreadNotice is disposed before a new instance is
                // made. Init and then GetUnread fill dt未読リスト, which the loop reads.
                if (nn != null) nn.fmバッジ.Dispose();
                nn = new NoreadNotice();
                nn.Init();
                nn.GetUnread();
                if (fm予約登録 != null) fm予約登録.BringToFront();
                // The new badge follows the same rule as btnAllDisp_Click: it is hidden while the
                // left pane is collapsed.
                if (sc2.SplitterDistance < 250) nn.fmバッジ.Visible = false;

                for (int i = 0; i < nn.dt未読リスト.Rows.Count; i++)
                {
                    dgvNotice.Rows.Add();
                    dgvNotice[0, i].Value = nn.dt未読リスト.Rows[i]["登録コード"].ToString();
                    dgvNotice[1, i].Value = nn.dt未読リスト.Rows[i]["行No"].ToString();
                    // 重要度 values "1" to "3" become one to three stars, and any other value leaves
                    // the cell blank.
                    if (nn.dt未読リスト.Rows[i]["重要度"].ToString() == "1")
                    {
                        dgvNotice[2, i].Value = "★";
                    }
                    else if (nn.dt未読リスト.Rows[i]["重要度"].ToString() == "2")
                    {
                        dgvNotice[2, i].Value = "★★";
                    }
                    else if (nn.dt未読リスト.Rows[i]["重要度"].ToString() == "3")
                    {
                        dgvNotice[2, i].Value = "★★★";
                    }
                    else
                    {
                        dgvNotice[2, i].Value = "";
                    }
                    // 公開日 is parsed from its text and shown with the abbreviated weekday of the
                    // current culture.
                    dgvNotice[3, i].Value = DateTime.Parse(nn.dt未読リスト.Rows[i]["公開日"].ToString()).ToString("yyyy/MM/dd(ddd)");
                    dgvNotice[4, i].Value = nn.dt未読リスト.Rows[i]["タイトル"].ToString();

                    // An empty 確認日 gives a white row, and any other value gives light gray. The
                    // popup below checks the white colour to find rows with no 確認日.
                    if (nn.dt未読リスト.Rows[i]["確認日"].ToString() == "")
                    {
                        dgvNotice.Rows[i].DefaultCellStyle.BackColor = Color.White;
                        dgvNotice.Rows[i].DefaultCellStyle.SelectionBackColor = Color.White;
                    }
                    else
                    {
                        dgvNotice.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                        dgvNotice.Rows[i].DefaultCellStyle.SelectionBackColor = Color.LightGray;
                    }
                }
                dgvNotice.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

                // A false flag stops after the list is refreshed. The recursive call below passes
                // false so that no second popup opens.
                if (!bFlg) return;

                //未読お知らせの受信自動ポップアップ
                for (int i = 0; i < dgvNotice.Rows.Count; i++)
                {
                    String strRowCode = dgvNotice.Rows[i].Cells[0].Value.ToString();
                    String strRowNo = dgvNotice.Rows[i].Cells[1].Value.ToString();
                    // Only the first row that has at least one star and a white background is
                    // popped up, because the loop breaks after one dialog.
                    String strStar = dgvNotice.Rows[i].Cells[2].Value.ToString();
                    // ★表記。網掛けない。
                    if (strStar.Contains("★") && dgvNotice.Rows[i].DefaultCellStyle.BackColor == Color.White)
                    {
                        // Any previous message form that is still alive is disposed before a new
                        // one is created for this row.
                        if (fm受信メッセージ != null && !(fm受信メッセージ.IsDisposed)) fm受信メッセージ.Dispose();
                        fm受信メッセージ = new Forms.fm_受信メッセージ(strRowCode, strRowNo);
                        DialogResult dr = fm受信メッセージ.ShowDialog(this);
                        // On OK the tab is rebuilt with the flag false, so the updated list is
                        // shown without opening another popup.
                        if (dr == DialogResult.OK) UpdateNoticeTab(false);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// カレンダー右上日付変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtpReservationDate_CloseUp(object sender, EventArgs e)
        {
            // The grid is reloaded only when the picked date differs from the calendar. Unlike the
            // date buttons, this handler leaves the saved scroll fields as they are.
            if (cldRsvDate.SelectedDate != dtpReservationDate.Value)
            {
                cldRsvDate.SelectedDate = dtpReservationDate.Value;

                dtDispDate = dtpReservationDate.Value;
                DateChange();
            }
        }

        /// <summary>
        /// 予約登録選択時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoRegist_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing registration mode enables dropping onto every reservation's background
            // label. RsvInfoList may still be null before the first load.
            if (RsvInfoList != null)
            {
                foreach (RsvInfo info in RsvInfoList)
                {
                    info.BackLabel.AllowDrop = true;
                }
            }
            dgv.Focus();
        }


        /// <summary>
        /// 予約コピー選択時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoCopy_CheckedChanged(object sender, EventArgs e)
        {
            // Copy mode discards any captured call details, so a copy never carries the phone
            // number into a new registration.
            CTICusCode = "";
            CTITel = "";

            Classes.Global.GamenLog(DateTime.Now, "フロント処理", "予約表（.net）", "予約コピー");
            if (RsvInfoList != null)
            {
                foreach (RsvInfo info in RsvInfoList)
                {
                    // Drops onto reservation labels are disabled while copy mode is selected.
                    info.BackLabel.AllowDrop = false;
                }
            }
            dgv.Focus();
        }

        /// <summary>
        /// ドラッグオーバー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_DragOver(object sender, DragEventArgs e)
        {
            // Only text payloads are accepted. For anything else the effect stays at its default
            // and the clone does not move.
            if (!e.Data.GetDataPresent(DataFormats.Text))
                return;

            e.Effect = DragDropEffects.Move;

            if (pnlMove == null)
                return;

            // クローンラベル移動
            pnlMove.Top = dgv.PointToClient(Cursor.Position).Y + sc4Panel2.DisplayRectangle.Y - 10;
            // The clone panel follows the cursor, offset 10 pixels up and to the left. Adding
            // sc4Panel2.DisplayRectangle's position accounts for the panel's current scroll.
            pnlMove.Left = dgv.PointToClient(Cursor.Position).X + sc4Panel2.DisplayRectangle.X - 10;
        }

        /// <summary>
        /// カーソルの予約枠上のX座標。枠は列の合計より広く、その右端の余白は最終列に数える
        /// </summary>
        private int RsvGridX(Control grid)
        {
            // For example, with 5 columns of width 40 the cap is 199, so a cursor at X 230 counts
            // as X 199, which is in the last column, index 4.
            return Math.Min(grid.PointToClient(Cursor.Position).X, dgv.Columns.Count * iRsvWidth - 1);
        }

        /// <summary>
        /// ドロップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_DragDrop(object sender, DragEventArgs e)
        {
            // The clone is removed before the payload check, so it never remains after a drop.
            PanelCloneDelete();

            if (!e.Data.GetDataPresent(DataFormats.Text))
                return;

            int iLeft1 = 0;
            int iTop1 = 0;

            // フォーカスを当てられるよう変更
            SetRsvRegPoint(false);

            Control control = (Control)sender;
            // Y is measured against the control that raised the drop, not against the form.
            iTop1 = control.PointToClient(Cursor.Position).Y;
            if (Classes.Global.TableKindSwitch != Classes.Global.RSV_TABLE_KIND_椅子横)
            {
                // The row index is kept in iTop1/iRsvHeight before snapping. Snapping with Y 95
                // and height 20 gives 95-15+1 = 81.
                iTimeCount = iTop1 / iRsvHeight; //時刻取得用
                // タテ位置計算
                iTop1 = iTop1 - (iTop1 % iRsvHeight) + 1;
            }
            // スクロール移動距離の設定
            iMovedTop = iTop1;
            // The panel's scroll offset is added so that iMovedTop is in the same coordinates as
            // the clone panel.
            iMovedTop = iMovedTop + sc4Panel2.DisplayRectangle.Y;

            iLeft1 = RsvGridX(control);
            // In the chair-horizontal kind time runs across, so the time index comes from X.
            // Snapping X 130 with width 40 gives 130-10+1 = 121.
            if (Classes.Global.TableKindSwitch == Classes.Global.RSV_TABLE_KIND_椅子横) iTimeCount = iLeft1 / iRsvWidth;	//時刻取得用
            // ヨコ位置計算
            iLeft1 = iLeft1 - (iLeft1 % iRsvWidth) + 1;

            // スクロール移動距離の設定
            iMovedLeft = iLeft1;

            // スタッフList
            for (int i = 0; i < StaffInfoList.Count; i++)
            {
                // The staff entry is chosen by column in the other kinds and by row in the
                // chair-horizontal kind. If no entry matches, the strMoved* fields keep their
                // earlier values.
                if (Classes.Global.TableKindSwitch != Classes.Global.RSV_TABLE_KIND_椅子横)
                {
                    if (iLeft1 >= (iRsvWidth * i) && iLeft1 < (iRsvWidth * (i + 1)))
                    {
                        iLeft1 = iLeft1 + (iRsvWidth * i);

                        // スタッフ情報設定
                        strMovedStaffCode = StaffInfoList[i].StaffCode;
                        strMovedStaffName = StaffInfoList[i].StaffName;
                        strMovedStaffGender = StaffInfoList[i].Gender;
                        strMovedStaffShiftS = StaffInfoList[i].ShiftStart;
                        strMovedStaffShiftE = StaffInfoList[i].ShiftEnd;
                        strMovedDate = StaffInfoList[i].RsvDate;
                        break;
                    }
                }
                else
                {
                    // 椅子横の場合
                    if (iTop1 + i >= (iRsvHeight * i) && iTop1 + i < (iRsvHeight * (i + 1)))
                    {
                        // スタッフ情報設定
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
        }

        /// <summary>
        /// スクロール位置の退避
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_Enter(object sender, EventArgs e)
        {
            (sender as Control).Tag = new Point(Math.Abs(sc4Panel2.AutoScrollPosition.X), Math.Abs(sc4Panel2.AutoScrollPosition.Y));
        }

        /// <summary>
        /// スクロール位置の復元
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_LocationChanged(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control.Tag != null)
            {
                //先にTagをクリアしないと再帰して無限ループになる
                Point p = (Point)control.Tag;
                control.Tag = null;
                // The position saved in dgv_Enter is stored as absolute values, because
                // AutoScrollPosition returns negative coordinates but is set with positive ones.
                sc4Panel2.AutoScrollPosition = p;
            }
        }

        /// <summary>
        /// データグリッド単クリック（予約登録選択時の処理）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView dgv1 = (DataGridView)sender;	// 選択したデータグリッドビュー
            bool bStaffCheck = false;				// スタッフシフトチェック
            string strStaffShiftS = "";
            string strStaffShiftE = "";

            // フォーカスを当てられるよう変更
            SetRsvRegPoint(false);
            // X is snapped to the left edge of its column, for example X 95 with width 40 gives
            // 80.
            int iLeft = RsvGridX(dgv);
            iLeft = iLeft - (iLeft % iRsvWidth);	// ヨコ位置計算
            int iRowIndex = dgv1.HitTest(iLeft + 1, e.Y).RowIndex;	// 右端の余白はセルを選ばないので、クリックした行を見る
            // If the hit test finds no row, the row of the current cell is used instead.
            if (iRowIndex < 0) iRowIndex = dgv1.CurrentCell.RowIndex;
            int aidx = 0;
            int bidx = 0;

            // スタッフList
            if (Classes.Global.TableKindSwitch != Classes.Global.RSV_TABLE_KIND_椅子横)
            {
                // From here iLeft changes meaning from a pixel position to a column index.
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    if (iLeft >= (iRsvWidth * i) && iLeft < (iRsvWidth * (i + 1)))
                    {
                        // スタッフ情報設定
                        strMovedStaffCode = StaffInfoList[i].StaffCode;
                        strStaffShiftS = StaffInfoList[i].ShiftStart;
                        strStaffShiftE = StaffInfoList[i].ShiftEnd;
                        strMovedDate = StaffInfoList[i].RsvDate;
                        iLeft = i;
                        break;
                    }
                }
                // aidx always indexes StaffInfoList and bidx always indexes TimeList. The
                // chair-horizontal branch swaps which grid index supplies each.
                aidx = iLeft;
                bidx = iRowIndex;
            }
            else
            {
                // In the chair-horizontal kind the clicked row chooses the staff entry directly.
                strMovedStaffCode = StaffInfoList[iRowIndex].StaffCode;
                strStaffShiftS = StaffInfoList[iRowIndex].ShiftStart;
                strStaffShiftE = StaffInfoList[iRowIndex].ShiftEnd;
                strMovedDate = StaffInfoList[iRowIndex].RsvDate;

                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    if (iLeft >= (iRsvWidth * i) && iLeft < (iRsvWidth * (i + 1)))
                    {
                        iLeft = i;
                        break;
                    }
                }
                aidx = iRowIndex;
                bidx = iLeft;
            }

            // スタッフ選択時＆シフト表示有りの場合
            if (strMovedStaffCode != "" && bDispShift == true)
            {
                // シフトチェック処理
                string strEndTime;
                // The slot end is its start plus iSplitMinute on a fixed dummy date. For example
                // "10:45" with a 15-minute split gives "11:00". The H:mm format has no leading
                // zero on the hour.
                DateTime dtEndTime = DateTime.Parse("1900/01/01 " + TimeList[bidx].Text + ":00");
                dtEndTime = dtEndTime.AddMinutes(iSplitMinute);
                strEndTime = dtEndTime.ToString("H:mm");
                bStaffCheck = ShiftTimeCheck(
                    strStaffShiftS,
                    strStaffShiftE,
                    TimeList[bidx].Text,
                    strEndTime);
                // シフト外
                if (bStaffCheck == false)
                {
                    // A click outside the shift clears the chosen staff and date and returns
                    // before any border is drawn or form is opened.
                    strMovedStaffCode = "";
                    strMovedDate = "";
                    return;
                }
            }

            // ラベル表示
            SetRsvRegPoint(true);

            // ラベルの移動
            lblRsvRegPoint_Head.Top = (iRowIndex * iRsvHeight) + 1;
            // Head is at the top of the row and Foot one row lower. The left and right borders are
            // two pixels taller than a row.
            lblRsvRegPoint_Foot.Top = lblRsvRegPoint_Head.Top + iRsvHeight - 1;
            lblRsvRegPoint_Left.Height = iRsvHeight + 2;
            lblRsvRegPoint_Left.Top = (iRowIndex * iRsvHeight) + 1;
            lblRsvRegPoint_Right.Height = iRsvHeight + 2;
            lblRsvRegPoint_Right.Top = (iRowIndex * iRsvHeight) + 1;

            // The first column and the column with index StaffInfoList.Count-1 use edge offsets
            // one pixel different from the middle case. For example, a middle column 2 at width 40
            // places the left border at 81 and the right border at 119.
            if (iLeft == 0)
            {
                lblRsvRegPoint_Head.Left = (iLeft * iRsvWidth) + 1;
                lblRsvRegPoint_Foot.Left = (iLeft * iRsvWidth) + 1;
                lblRsvRegPoint_Left.Left = (iLeft * iRsvWidth);
                lblRsvRegPoint_Right.Left = (iLeft * iRsvWidth) + iRsvWidth - 1;
            }
            else if (iLeft == StaffInfoList.Count - 1)
            {
                lblRsvRegPoint_Head.Left = (iLeft * iRsvWidth) + 1;
                lblRsvRegPoint_Foot.Left = (iLeft * iRsvWidth) + 1;
                lblRsvRegPoint_Left.Left = (iLeft * iRsvWidth) + 1;
                lblRsvRegPoint_Right.Left = (iLeft * iRsvWidth) + iRsvWidth;
            }
            else
            {
                lblRsvRegPoint_Head.Left = (iLeft * iRsvWidth) + 1;
                lblRsvRegPoint_Foot.Left = (iLeft * iRsvWidth) + 1;
                lblRsvRegPoint_Left.Left = (iLeft * iRsvWidth) + 1;
                lblRsvRegPoint_Right.Left = (iLeft * iRsvWidth) + iRsvWidth - 1;
            }

            // 最下行の場合は下線を1つ上げる
            if (iRowIndex == (TimeList.Count - 2))
            {
                // The foot border moves up one pixel when the row index equals TimeList.Count - 2.
                lblRsvRegPoint_Foot.Top--;
            }

            if (Classes.Global.TableKindSwitch == Classes.Global.RSV_TABLE_KIND_椅子横)
            {
                // In the chair-horizontal kind every border moves up by the row index plus 2, for
                // example 5 pixels on row 3.
                lblRsvRegPoint_Head.Top = lblRsvRegPoint_Head.Top - (iRowIndex + 2);
                lblRsvRegPoint_Foot.Top = lblRsvRegPoint_Foot.Top - (iRowIndex + 2);
                lblRsvRegPoint_Left.Top = lblRsvRegPoint_Left.Top - (iRowIndex + 2);
                lblRsvRegPoint_Right.Top = lblRsvRegPoint_Right.Top - (iRowIndex + 2);
            }

            // Head and Foot span exactly from the left border to the right border, so they must be
            // set after both borders are placed.
            lblRsvRegPoint_Head.Width = lblRsvRegPoint_Right.Left - lblRsvRegPoint_Left.Left;
            lblRsvRegPoint_Foot.Width = lblRsvRegPoint_Right.Left - lblRsvRegPoint_Left.Left;

            // The flags are set and the refresh tick is called directly. ManualFLG is true only
            // for the length of that call.
            bManualUpdateFlg = true;
            bRefreshFlg = true;
            iRefreshCnt = 180;
            ManualFLG = true;

            tmRefresh_Tick(null, null);

            ManualFLG = false;

            // 予約登録画面
            if (fm予約登録 != null && !(fm予約登録.IsDisposed))
            {
                // A visible registration form gets btnF8_Click_Dummy, and a hidden one is
                // disposed. A new form is created below only when none exists or it has been
                // disposed.
                if (fm予約登録.Visible) fm予約登録.btnF8_Click_Dummy(null, null);
                if (!(fm予約登録.Visible)) fm予約登録.Dispose();
            }


            if (fm予約登録 == null || fm予約登録.IsDisposed)
            {
                // Classes.Global.ConfigReset runs before each new registration form is built.
                Classes.Global.ConfigReset();
                if (Classes.Global.TableKindSwitch != Classes.Global.RSV_TABLE_KIND_椅子横)
                {
                    // The staff code goes in the fifth argument for kinds with staff in columns,
                    // and in the sixth for the chair-horizontal kind.
                    fm予約登録 = new Forms.fm_予約登録(StaffInfoList[aidx].RsvDate
                        , TimeList[bidx].Text, "", CTICusCode, StaffInfoList[aidx].StaffCode, "", "", "", false, CTITel);
                }
                else
                {
                    fm予約登録 = new Forms.fm_予約登録(StaffInfoList[aidx].RsvDate
                        , TimeList[bidx].Text, "", CTICusCode, "", StaffInfoList[aidx].StaffCode, "", "", false, CTITel);

                }
                // The closing handler is attached to every new form before it is shown.
                fm予約登録.FormClosing += new FormClosingEventHandler(fm_予約登録_FormClosing);

                // When the cursor's X is less than the form's width, the form is placed against
                // the right edge of the primary screen's working area.
                if (PointToClient(Cursor.Position).X < fm予約登録.Width) fm予約登録.Left = Screen.PrimaryScreen.WorkingArea.Width - fm予約登録.Width;
                fm予約登録.Show(this);
                fm予約登録.Activate();

                // An empty CTITel marks the form as having no phone number. Otherwise a simulated
                // Enter key on the customer code runs first, and then the phone number is written
                // into txtTel.
                if (CTITel == "")
                {
                    fm予約登録.hasCTITel = false;
                }
                else
                {
                    fm予約登録.txtCusCode_KeyUp(null, new KeyEventArgs(Keys.Enter));
                    fm予約登録.hasCTITel = true;
                    fm予約登録.txtTel.Text = CTITel;
                }

                // Both captured call values are cleared, so one incoming call fills at most one
                // registration form.
                CTICusCode = "";
                CTITel = "";
            }
        }
    }}
