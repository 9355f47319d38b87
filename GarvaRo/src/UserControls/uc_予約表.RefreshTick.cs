/*
 * Handles drag-resizing of a reservation block and the periodic refresh of the reservation grid.
 * While bExtendFlg is set, mouse moves on the extend label grow rInfoExtend along the axis that
 * matches the table layout and repaint its gradient background according to its reservation kind.
 * The refresh tick does real work only every 180th call. On that call it moves the two
 * current-time lines. It then either imports new web reservations into 予約テーブル, applies web
 * cancellations and resets the server-side flags, or polls 更新テーブル for changes made by other
 * machines and reloads through DateChange. The Select helpers each run one parameterized query and
 * return the rows, or null when none match.
 */
#region NameSpace

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using C1.Win.C1Input;
using System.Data.SqlClient;
using System.Linq;
#endregion

namespace GarvaRo.UserControls
{
    using Classes;

    public partial class uc_予約表 : uc_ベース用
    {
        /// <summary>
        /// Called on every mouse move over the extend label, so while bExtendFlg is set the size
        /// changes on each move. In layouts other than 椅子横 time runs down the grid and the block
        /// stretches vertically. In 椅子横 it stretches horizontally.
        /// </summary>
        private void lblExtend_MouseMove(object sender, MouseEventArgs e)
        {
            if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
            {
                // The resize cursor is shown whenever the pointer is over the label, even before a
                // drag starts.
                Cursor = Cursors.SizeNS;

                if (bExtendFlg)
                {
                    Cursor = Cursors.SizeNS;

                    Label lbl = (Label)sender;
                    
                    // PointToClient gives the cursor offset from the label's top-left corner, and
                    // that offset is added to the current height. The result never drops below one
                    // slot. Example: height 40 and offset 12 give 52. Height 40, offset -30 and
                    // iRsvHeight 20 give 10, which is below 20, so the height is clamped to 20.
                    if (rInfoExtend.Panel.Height + lbl.PointToClient(Cursor.Position).Y > iRsvHeight)
                    {
                        rInfoExtend.Panel.Height = rInfoExtend.Panel.Height + lbl.PointToClient(Cursor.Position).Y;
                    }
                    else
                    {
                        rInfoExtend.Panel.Height = iRsvHeight;
                    }
                }
            }
            else
            {
                Cursor = Cursors.SizeWE;
                if (bExtendFlg)
                {
                    Cursor = Cursors.SizeWE;
                    Label lbl = (Label)sender;
                    // Same rule on the horizontal axis, with iRsvWidth as the one-slot minimum
                    // width.
                    if (rInfoExtend.Panel.Width + lbl.PointToClient(Cursor.Position).X > iRsvWidth)
                    {
                        rInfoExtend.Panel.Width = rInfoExtend.Panel.Width + lbl.PointToClient(Cursor.Position).X;
                    }
                    else
                    {
                        rInfoExtend.Panel.Width = iRsvWidth;
                    }
                    // Keeps StaffColorLabel flush with the panel's right edge as the width
                    // changes.
                    rInfoExtend.StaffColorLabel.Left = rInfoExtend.Panel.Width - rInfoExtend.StaffColorLabel.Width;
                }
            }

            // 背景を描画
            if (bExtendFlg)
            {
                // The background is redrawn only for the three kinds checked below. Any other
                // RsvKind keeps its current image.
                if (rInfoExtend.RsvKind == RsvKind.未来店)
                {
                    // A new bitmap, one pixel wider and two taller than BackLabel, is created on
                    // each move during the drag so that the gradient matches the new size.
                    Bitmap bmp = new Bitmap(rInfoExtend.BackLabel.Width + 1, rInfoExtend.BackLabel.Height + 2);
                    Graphics g = Graphics.FromImage(bmp);

                    // The plain white-to-WhiteSmoke gradient stays in use unless g_TreatKind
                    // matches and one of the rules below applies.
                    System.Drawing.Drawing2D.LinearGradientBrush brs = new System.Drawing.Drawing2D.LinearGradientBrush(
                        g.VisibleClipBounds, Color.White, Color.WhiteSmoke, System.Drawing.Drawing2D.LinearGradientMode.Vertical);

                    // 未来店の背景を指定
                    if (Global.g_TreatKind == "DORRIRIA")
                    {
                        // Customers count as new when NewKbn is "1" or VisitCount is 0, as
                        // semi-existing at 1 to 3 visits, and as existing at 4 or more. Each group
                        // is then split by NominateKbn "1" (nominated) or anything else. Example:
                        // VisitCount 2 with NominateKbn "0" picks the 準既存フリー colours. A negative
                        // VisitCount with NewKbn not "1" matches no branch and keeps the default
                        // brush.
                        if ((rInfoExtend.NewKbn == "1" || rInfoExtend.VisitCount == 0) && rInfoExtend.NominateKbn == "1")
                        {
                            // 新規指名色
                            brs = new System.Drawing.Drawing2D.LinearGradientBrush(
                                g.VisibleClipBounds, DORRIRIA_COLOR_新規指名未来店_上, DORRIRIA_COLOR_新規指名未来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                        }
                        else if ((rInfoExtend.NewKbn == "1" || rInfoExtend.VisitCount == 0) && rInfoExtend.NominateKbn != "1")
                        {
                            // 新規ﾌﾘｰ色
                            brs = new System.Drawing.Drawing2D.LinearGradientBrush(
                                g.VisibleClipBounds, DORRIRIA_COLOR_新規フリー未来店_上, DORRIRIA_COLOR_新規フリー未来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                        }
                        else if (rInfoExtend.VisitCount >= 1 && rInfoExtend.VisitCount <= 3 && rInfoExtend.NominateKbn == "1")
                        {
                            // 準既存指名未来店色
                            brs = new System.Drawing.Drawing2D.LinearGradientBrush(
                                g.VisibleClipBounds, DORRIRIA_COLOR_準既存指名未来店_上, DORRIRIA_COLOR_準既存指名未来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                        }
                        else if (rInfoExtend.VisitCount >= 1 && rInfoExtend.VisitCount <= 3 && rInfoExtend.NominateKbn != "1")
                        {
                            // 準既存フリー未来店色
                            brs = new System.Drawing.Drawing2D.LinearGradientBrush(
                                g.VisibleClipBounds, DORRIRIA_COLOR_準既存フリー未来店_上, DORRIRIA_COLOR_準既存フリー未来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                        }
                        else if (rInfoExtend.VisitCount >= 4 && rInfoExtend.NominateKbn == "1")
                        {
                            // 既存指名未来店色
                            brs = new System.Drawing.Drawing2D.LinearGradientBrush(
                                g.VisibleClipBounds, DORRIRIA_COLOR_既存指名未来店_上, DORRIRIA_COLOR_既存指名未来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                        }
                        else if (rInfoExtend.VisitCount >= 4 && rInfoExtend.NominateKbn != "1")
                        {
                            // 既存フリー未来店色
                            brs = new System.Drawing.Drawing2D.LinearGradientBrush(
                                g.VisibleClipBounds, DORRIRIA_COLOR_既存フリー未来店_上, DORRIRIA_COLOR_既存フリー未来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                        }
                    }
                    // Fills the whole bitmap, since VisibleClipBounds covers the full image area.
                    g.FillRectangle(brs, g.VisibleClipBounds);

                    rInfoExtend.BackLabel.Image = bmp;

                    // The brush and Graphics are disposed after drawing. The bitmap stays assigned
                    // to BackLabel.
                    brs.Dispose();
                    g.Dispose();
                }
                else if (rInfoExtend.RsvKind == RsvKind.仮登録)
                {
                    Bitmap bmp = new Bitmap(rInfoExtend.BackLabel.Width + 1, rInfoExtend.BackLabel.Height + 2);
                    Graphics g = Graphics.FromImage(bmp);

                    // The 仮登録 default gradient runs from NavajoWhite to SandyBrown.
                    System.Drawing.Drawing2D.LinearGradientBrush brs = new System.Drawing.Drawing2D.LinearGradientBrush(
                        g.VisibleClipBounds, Color.NavajoWhite, Color.SandyBrown, System.Drawing.Drawing2D.LinearGradientMode.Vertical);

                    // 仮登録の背景を指定
                    if (Global.g_TreatKind == "DORRIRIA")
                    {
                        // For 仮登録 only the nomination flag matters. It picks the same colour pair
                        // that 来店中 uses.
                        if (rInfoExtend.NominateKbn == "1")
                        {
                            // 来店指名色
                            brs = new System.Drawing.Drawing2D.LinearGradientBrush(
                                g.VisibleClipBounds, DORRIRIA_COLOR_指名来店_上, DORRIRIA_COLOR_指名来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                        }
                        else
                        {
                            // 来店フリー色
                            brs = new System.Drawing.Drawing2D.LinearGradientBrush(
                                g.VisibleClipBounds, DORRIRIA_COLOR_フリー来店_上, DORRIRIA_COLOR_フリー来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                        }
                    }
                    g.FillRectangle(brs, g.VisibleClipBounds);

                    rInfoExtend.BackLabel.Image = bmp;

                    brs.Dispose();
                    g.Dispose();
                }
                else if (rInfoExtend.RsvKind == RsvKind.来店中)
                {
                    Bitmap bmp = new Bitmap(rInfoExtend.BackLabel.Width + 1, rInfoExtend.BackLabel.Height + 2);
                    Graphics g = Graphics.FromImage(bmp);

                    // The 来店中 default gradient runs from Azure to LightSkyBlue.
                    System.Drawing.Drawing2D.LinearGradientBrush brs = new System.Drawing.Drawing2D.LinearGradientBrush(
                        g.VisibleClipBounds, Color.Azure, Color.LightSkyBlue, System.Drawing.Drawing2D.LinearGradientMode.Vertical);

                    // 来店中の背景を指定
                    if (Global.g_TreatKind == "DORRIRIA")
                    {
                        if (rInfoExtend.NominateKbn == "1")
                        {
                            // 来店指名色
                            brs = new System.Drawing.Drawing2D.LinearGradientBrush(
                                g.VisibleClipBounds, DORRIRIA_COLOR_指名来店_上, DORRIRIA_COLOR_指名来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                        }
                        else
                        {
                            // 来店フリー色
                            brs = new System.Drawing.Drawing2D.LinearGradientBrush(
                                g.VisibleClipBounds, DORRIRIA_COLOR_フリー来店_上, DORRIRIA_COLOR_フリー来店_下, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                        }
                    }
                    g.FillRectangle(brs, g.VisibleClipBounds);

                    rInfoExtend.BackLabel.Image = bmp;

                    brs.Dispose();
                    g.Dispose();
                }
            }
        }

        /// <summary>
        /// While a drag is in progress the resize cursor is kept, so that it does not reset when
        /// the pointer slips off the label mid-drag.
        /// </summary>
        private void lblExtend_MouseLeave(object sender, EventArgs e)
        {
            if (bExtendFlg) return;

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs from the timer and also directly with sender null at startup. With sender null the
        /// notice tab is updated with false and DateChange is skipped. Every return, including the
        /// early ones, passes through the finally block.
        /// </summary>
        public void tmRefresh_Tick(object sender, EventArgs e)
        {
            // エラーが起きてもそのままにしてタイマーが止まらないようにする。

            try
            {

                //【作業用】
                if (Global.GetHensuData("90276") == "1" || Global.GetHensuData("90507") =="1") return;

                // While the scroll bar value is 100 or more, the scroll handler is re-run on every
                // tick, before the 180-tick gate.
                if (!(vScrollBar.Value < 100)) vScrollBar_ValueChanged (null, null);
                
                iRefreshCnt++;
                // The first 179 ticks after a reset leave here. The 180th continues. The finally
                // block still runs on those early returns, so tmRefresh is re-enabled, lblWait is
                // hidden and ManualFLG is cleared on every tick.
                if (iRefreshCnt < 180) return;

                if (!Global.StartFLG)
                {
                    // The wait label is shown only while Global.StartFLG is false.
                    lblWait.Visible = true;
                    lblWait.BringToFront();
                }

                // 現在時間の設定
                if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
                {
                    // Positions the green line on pnlDgv. It is one pixel high and spans the grid
                    // width.
                    pnlDgv.Controls.Add(lblNowLine);
                    lblNowLine.BorderStyle = BorderStyle.None;
                    lblNowLine.BackColor = Color.MediumSeaGreen;
                    lblNowLine.Width = dgv.Width - 2;
                    lblNowLine.Height = 1;
                    lblNowLine.Left = 1 + sc4Panel2.DisplayRectangle.X;
                    if (DateTime.Now.Hour >= iStartHour)
                    {
                        // Converts minutes since iStartHour into pixels. Example: iStartHour 9,
                        // current time 10:30, iRsvHeight 20 and iSplitMinute 15 give
                        // (1*60+30)*20/15 = 120, plus the panel's display offset. Multiplying
                        // before the integer division keeps sub-slot precision.
                        lblNowLine.Top = ((DateTime.Now.Hour - iStartHour) * 60 + DateTime.Now.Minute) * iRsvHeight / iSplitMinute + sc4Panel2.DisplayRectangle.Y;
                    }
                    else
                    {
                        // Hours before iStartHour are treated as after midnight of the same grid.
                        // Example: iStartHour 9 at 1:10 gives (1+24-9)*60+10 = 970 minutes.
                        lblNowLine.Top = ((DateTime.Now.Hour + 24 - iStartHour) * 60 + DateTime.Now.Minute) * iRsvHeight / iSplitMinute + sc4Panel2.DisplayRectangle.Y;
                    }
                    lblNowLine.BringToFront();
                    lblWait.BringToFront();

                    // The second line is hosted inside dgv itself with zero height. Its offset
                    // formula is the same as the first line's.
                    dgv.Controls.Add(lblNowLine2);
                    lblNowLine2.BorderStyle = BorderStyle.None;
                    lblNowLine2.BackColor = Color.DodgerBlue;
                    lblNowLine2.Width = dgv.Width - 2;
                    lblNowLine2.Height = 0;
                    lblNowLine2.Left = 1;
                    if (DateTime.Now.Hour >= iStartHour)
                    {
                        lblNowLine2.Top = ((DateTime.Now.Hour - iStartHour) * 60 + DateTime.Now.Minute) * iRsvHeight / iSplitMinute + sc4Panel2.DisplayRectangle.Y;
                    }
                    else
                    {
                        lblNowLine2.Top = ((DateTime.Now.Hour + 24 - iStartHour) * 60 + DateTime.Now.Minute) * iRsvHeight / iSplitMinute + sc4Panel2.DisplayRectangle.Y;
                    }
                }
                else
                {
                    pnlDgv.Controls.Add(lblNowLine);
                    lblNowLine.BorderStyle = BorderStyle.None;
                    lblNowLine.BackColor = Color.MediumSeaGreen;
                    lblNowLine.Width = 1;
                    lblNowLine.Height = dgv.Height;
                    lblNowLine.Left = 1 + sc4Panel2.DisplayRectangle.X;
                    lblNowLine.Top = 0;
                    if (DateTime.Now.Hour >= iStartHour)
                    {
                        // In the 椅子横 layout the same minute arithmetic drives Left, with iRsvWidth
                        // as the pixels per slot. Example: 90 minutes with width 30 and slot 15
                        // gives 180.
                        lblNowLine.Left = ((DateTime.Now.Hour - iStartHour) * 60 + DateTime.Now.Minute) * iRsvWidth / iSplitMinute + sc4Panel2.DisplayRectangle.X;
                    }
                    else
                    {
                        lblNowLine.Left = ((DateTime.Now.Hour + 24 - iStartHour) * 60 + DateTime.Now.Minute) * iRsvWidth / iSplitMinute + sc4Panel2.DisplayRectangle.X;
                    }
                    lblNowLine.BringToFront();
                    lblWait.BringToFront();

                    dgv.Controls.Add(lblNowLine2);
                    lblNowLine2.BorderStyle = BorderStyle.None;
                    lblNowLine2.BackColor = Color.DodgerBlue;
                    lblNowLine2.Width = 0;
                    lblNowLine2.Height = dgv.Height;
                    lblNowLine2.Top = 0;
                    if (DateTime.Now.Hour >= iStartHour)
                    {
                        lblNowLine2.Left = ((DateTime.Now.Hour - iStartHour) * 60 + DateTime.Now.Minute) * iRsvWidth / iSplitMinute + sc4Panel2.DisplayRectangle.X;
                    }
                    else
                    {
                        lblNowLine2.Left = ((DateTime.Now.Hour + 24 - iStartHour) * 60 + DateTime.Now.Minute) * iRsvWidth / iSplitMinute + sc4Panel2.DisplayRectangle.X;
                    }
                }

                // The timer is stopped while the data work runs so that ticks cannot overlap, and
                // the counter restarts so that the next cycle again waits 180 ticks. The finally
                // block turns the timer back on.
                tmRefresh.Enabled = false;
                iRefreshCnt = 0;

                // With refreshing turned off, or a block currently being moved (pnlMove set), only
                // the time lines are updated on this cycle.
                if (!bRefreshFlg) return;
                if (pnlMove != null) return;

                // Holds the result of SelectWEB予約更新確認テーブル_Web. A false result ends the import.
                bool blnRefreshError = false;

                DataTable dtWeb = new DataTable();
                DataTable dt = new DataTable();
                
                #region 通知タブ更新

                //予約登録画面が表示されてない事を確認
                if (Global.GetHensuData("90015") == "1" && connected)
                {
                    // The notice tab is refreshed only while fm予約登録 is not open. The argument is
                    // true for timer calls and false for the startup call with a null sender.
                    if (fm予約登録 == null || fm予約登録.IsDisposed)
                    {
                        if (sender != null)
                        {

                            UpdateNoticeTab(true);
                        }
                        else
                        {
                            // 起動時
                            UpdateNoticeTab(false);
                        }
                    }
                }

                lblWait.BringToFront();

                #endregion

                // The import runs when the setting is "1" and either strPCKind is "P" or a manual
                // update was requested. Anything else falls through to the 更新テーブル polling below.
                // The manual flag is cleared at once, so one request triggers one import.
                if (Global.GetHensuData("90015") == "1" && (strPCKind == "P" || bManualUpdateFlg))
                {
                    bManualUpdateFlg = false;

                    if (!connected) return;

                    lblWait.BringToFront();

                    #region かんざし予約者ID取得
                    //かんざし予約者ID取得
                    if (Global.GetHensuData("90110") == "1")
                    {
                        // Runs only when the web database has the Cloud予約表示日時 column. It passes
                        // the selected day as a yyyyMMdd% LIKE pattern and a cutoff seven days
                        // earlier.
                        if (Global.ColumnChkWeb("予約更新履歴テーブル", "Cloud予約表示日時"))
                        {
                            Select予約更新履歴テーブル_スマホ予約_Web(cldRsvDate.SelectedDate.ToString("yyyyMMdd") + "%", cldRsvDate.SelectedDate.AddDays(-7).ToString("yyyy/MM/dd"));
                        }
                    }
                    #endregion

                    // Checked once before the loop. It guards the WEB予約区分 read used for the
                    // customer-code decision.
                    bool blnWebRsvKbnClm = Global.ColumnChkWeb("予約テーブル", "WEB予約区分");

                    //WEB予約更新テーブルの確認
                    blnRefreshError = SelectWEB予約更新確認テーブル_Web();

                    // Nothing further is imported unless the update-check query returned true.
                    if (! blnRefreshError) return;

                    lblWait.BringToFront();

                    btnFrontDate.Focus();

                    // Disables the main split container so the user cannot edit while rows are
                    // being changed. The finally block re-enables it.
                    sc1.Enabled = false;

                    // Fetches the web reservations for the selected day's prefix, with a cutoff
                    // three months back.
                    dtWeb = Select予約テーブル_Web(cldRsvDate.SelectedDate.ToString("yyyyMMdd") + "%", cldRsvDate.SelectedDate.AddMonths(-3).ToString("yyyy/MM/dd"));

                    // Loads the comparison rows only when both settings match and all four ID
                    // column flags are true. Otherwise dt stays empty and the update loop below
                    // does nothing.
                    if (Global.GetHensuData("90015") == "1" && Global.GetHensuData("90105") == "4" && p_ClmChk_予約テーブル_かんざし予約ID && p_ClmChk_Web_予約テーブル_かんざし予約ID && p_ClmChk_予約テーブル_かんざしログID && p_ClmChk_Web_予約テーブル_かんざしログID)
                    {
                        dt = Select予約テーブル_Web_Kanzashi();
                    }

                    // Accumulates reservation codes as a quoted, comma-separated list with single
                    // quotes doubled, such as 'A','B'. The list is later passed to
                    // Update予約テーブル_Web.
                    string strRsvCodeAry = "";

                    // Set when any web row has an empty 予約取得日時. Only then are the web-side rows
                    // updated after the import.
                    bool isCompleteUtilization = false;

                    int rcnt = 0;

                    // Only web rows whose code has no local row are inserted. Codes that already
                    // exist locally are skipped.
                    while (rcnt < dtWeb.Rows.Count)
                    {
                        lblWait.BringToFront();

                        if (dtWeb.Rows[rcnt]["予約取得日時"].ToString() == "") 
                        {
                            isCompleteUtilization = true;
                        }

                        DataRow dr = Select予約テーブル(dtWeb.Rows[rcnt]["予約コード"].ToString());
                        if (dr == null)
                        {
                            //顧客コード抽出（予約者IDから顧客を確認する）
                            DataRow dr顧客マスタ = Select顧客マスタ(dtWeb.Rows[rcnt]);

                            string strWEB予約区分 = "";
                            if(blnWebRsvKbnClm) strWEB予約区分 = dtWeb.Rows[rcnt]["WEB予約区分"].ToString();

                            string ProDateKokyakuCode = "";

                            string kokyakucode_new = "";
                            string kokyakuname_new = "";
                            string kokyakutel = "";
                            string kokyakutujyou = "";
                            string kokyakutuki = "";
                            string kokyakuhi = "";

                            // Customer fields stay empty strings when no customer matched, so the
                            // insert receives blanks.
                            if (dr顧客マスタ != null)
                            {
                                kokyakucode_new = dr顧客マスタ["顧客コード"].ToString();
                                kokyakuname_new = dr顧客マスタ["顧客名"].ToString();
                                kokyakutel = dr顧客マスタ["電話番号"].ToString();
                                kokyakutujyou = dr顧客マスタ["誕生年"].ToString();
                                kokyakutuki = dr顧客マスタ["誕生月"].ToString();
                                kokyakuhi = dr顧客マスタ["誕生日"].ToString();

                                // ProDateKokyakuCode is filled only for 新規 rows of the two listed
                                // WEB予約区分 values that did match a customer.
                                if (dtWeb != null && dtWeb.Rows[rcnt]["顧客コード"].ToString() == "新規" && (strWEB予約区分 == "ﾚｺｻﾛ" || strWEB予約区分 == "ﾘｻﾞﾋﾞｱ"))
                                {
                                    ProDateKokyakuCode = dr顧客マスタ["顧客コード"].ToString();
                                }
                            }

                            string staffCode = GetStaffData(dtWeb.Rows[rcnt]["技術者コード"].ToString());
                            string sStaffCode_sub = "";

                            // The array always has 10 slots, but the loop fills indices 0 to
                            // CodeCount-2. That is nine staff codes when both databases have
                            // レッスンコード, and five otherwise. Example: CodeCount 6 reads 技術者コード_sub
                            // and _sub2 through _sub5 into indices 0 to 4 and leaves the rest
                            // null.
                            string[] staffCodeArray = new string[10];
                            int CodeCount = 0;
                            
                            if (Global.ColumnChk("予約テーブル", "レッスンコード") && Global.ColumnChkWeb("予約テーブル", "レッスンコード"))
                            {
                                CodeCount = 10;
                            }
                            else
                            {
                                CodeCount = 6;
                            }
                            for (int i = 1; i < CodeCount; i++)
                            {
                                sStaffCode_sub = (i > 1 ? i.ToString() : "");

                                staffCodeArray[i - 1] = GetStaffData(dtWeb.Rows[rcnt]["技術者コード_sub" + (sStaffCode_sub)].ToString());
                            }

                            string sReceptionStaffCode = GetStaffData(dtWeb.Rows[rcnt]["受付者コード"].ToString());

                            if (Global.GetHensuData("90015") == "1")
                            {
                                //予約テーブルに追加
                                Insert予約テーブル(dtWeb.Rows[rcnt], kokyakucode_new, kokyakuname_new, staffCode, sReceptionStaffCode, staffCodeArray, kokyakutel, kokyakutujyou, kokyakutuki, kokyakuhi, ProDateKokyakuCode);

                            }

                            // Reads the row back to confirm the insert. Only confirmed codes are
                            // added to the list sent back to the web side.
                            DataRow drNew = Select予約テーブル(dtWeb.Rows[rcnt]["予約コード"].ToString());

                            if (drNew != null)
                            {
                                if (strRsvCodeAry != "") strRsvCodeAry += ",";
                                strRsvCodeAry += "'" + dtWeb.Rows[rcnt]["予約コード"].ToString().Replace("'", "''") + "'";
                            }

                            // ネット予約発生通知監視
                            if (int.Parse(dtWeb.Rows[rcnt]["予約コード"].ToString().Substring(8)) >= 9000)
                            {
                                isWebRsvDLComplete = true;
                            }

                            // For rows whose lowercased WEB予約区分 contains the marker, a route name
                            // is looked up. When a customer is found through that route, the new
                            // local reservation is refreshed from the customer master.
                            if (Global.GetHensuData("90105") == "4" && dtWeb.Rows[rcnt]["WEB予約区分"].ToString().ToLower().Contains("kanzashi"))
                            {
                                string rt = Global.Selectかんざし経路名(dtWeb.Rows[rcnt]["WEB予約区分"].ToString());
                                if (rt != "")
                                {
                                    string strKokyakuCode = Global.Select顧客コード_かんざし(dtWeb.Rows[rcnt]["予約者ID"].ToString(), rt);
                                    if (strKokyakuCode != "") Global.Update予約テーブルFrom顧客マスタ(dtWeb.Rows[rcnt]["予約コード"].ToString(), strKokyakuCode);

                                }
                            }
                        }
                        rcnt += 1;
                    }

                    // Collects UPDATE statements and their parameters from each changed row so
                    // that they run as a single batch further down.
                    StringBuilder sbSql = new StringBuilder();
                    List<SqlParameter> paramList = new List<SqlParameter>();

                    #region かんざし予約更新

                    //かんざし予約更新
                    if (Global.GetHensuData("90015") == "1" && Global.GetHensuData("90105") == "4" && p_ClmChk_予約テーブル_かんざし予約ID && p_ClmChk_Web_予約テーブル_かんざし予約ID)
                    {
                        // A local row is updated when either of its two ID columns differs from
                        // the fetched row. Its code is also added to the list for the web-side
                        // update.
                        for (int ki = 0; ki < dt.Rows.Count; ki++)
                        {
                            DataRow kr = Select予約テーブル_かんざし(dt.Rows[ki]["予約コード"].ToString());
                            if (kr != null && (kr["かんざし予約ID"].ToString() != dt.Rows[ki]["かんざし予約ID"].ToString() || kr["かんざしログID"].ToString() != dt.Rows[ki]["かんざしログID"].ToString()))
                            {
                                Update予約テーブル_かんざし_SQL(dt.Rows[ki], ref sbSql, ref paramList);
                                if (strRsvCodeAry != "") strRsvCodeAry += ",";
                                strRsvCodeAry += "'" + dt.Rows[ki]["予約コード"].ToString().Replace("'", "''") + "'";
                            }                            
                        }
                    }
                    #endregion

                    lblWait.BringToFront();

                    // Runs the batch only when at least one statement was queued.
                    if (sbSql.ToString() != "") Utility.UpdateSQL(sbSql, paramList);

                    //予約テーブルへの追加をしたら、サーバー側でWEB連携取得日時を更新してやる
                    if (isCompleteUtilization)
                    {
                        // Sends back the codes of the rows inserted or updated in this cycle, but
                        // only when some web row lacked 予約取得日時.
                        if (strRsvCodeAry != "") Update予約テーブル_Web(strRsvCodeAry);
                    }

                    // WEB予約Cancel削除
                    DataTable dtweb削除 = SelectWEB予約削除テーブル_Web();

                    lblWait.BringToFront();

                    string strDeleteRsvCodeAry = "";

                    // Builds the cancelled codes into the same quoted, comma-separated form used
                    // above.
                    if (dtweb削除 != null && dtweb削除.Rows.Count > 0)
                    {
                        for (int dri = 0; dri < dtweb削除.Rows.Count; dri++)
                        {                            
                            if (strDeleteRsvCodeAry != "") strDeleteRsvCodeAry += ",";
                            strDeleteRsvCodeAry += "'" + dtweb削除.Rows[dri]["予約コード"].ToString().Replace("'", "''") + "'";
                        }
                    }

                    // dt is reused, so it is reset. When there are no cancellations it stays empty
                    // and the delete loop is skipped.
                    dt = new DataTable();

                    if (strDeleteRsvCodeAry != "")
                    {
                        sbSql = new StringBuilder();

                        // The quoted list goes straight into the IN clause, with quotes already
                        // doubled. Only cancelled codes that still exist locally come back.
                        sbSql.AppendFormat(@"
SELECT
    予約コード
FROM
    予約テーブル WITH(NOLOCK)
WHERE
    予約コード IN ({0})
", strDeleteRsvCodeAry);

                        Utility.SelectSQL(sbSql, dt, null);
                    }

                    for (int rcnt2 = 0; rcnt2 < dt.Rows.Count; rcnt2++)
                    {
                        lblWait.BringToFront();

                        string s予約ｺｰﾄﾞ = dt.Rows[rcnt2]["予約コード"].ToString();
                        string s更新日付 = "";
                        string s更新時間 = "";
                        string s更新コメント = "";
                        // Finds the cancellation row for this code to get its timestamp. When 更新日時
                        // is empty the current time is used instead.
                        for (int dri = 0; dri < dtweb削除.Rows.Count; dri++)
                        {
                            if (s予約ｺｰﾄﾞ == dtweb削除.Rows[dri]["予約コード"].ToString())
                            {
                                if (dtweb削除.Rows[dri]["更新日時"].ToString() != "")
                                {
                                    // Splits the timestamp into a yyyy/MM/dd date and an H:mm
                                    // time. Hours are not zero-padded, so 9:05 stays 9:05.
                                    s更新日付 = DateTime.Parse(dtweb削除.Rows[dri]["更新日時"].ToString()).ToString("yyyy/MM/dd");
                                    s更新時間 = DateTime.Parse(dtweb削除.Rows[dri]["更新日時"].ToString()).ToString("H:mm");
                                }
                                else
                                {
                                    s更新日付 = DateTime.Now.ToString("yyyy/MM/dd");
                                    s更新時間 = DateTime.Now.ToString("H:mm");
                                }
                                // The cancel comment is read only when the web table has that
                                // column. Otherwise it stays empty.
                                if(p_ClmChk_Web_WEB予約削除テーブル_キャンセルコメント) s更新コメント = dtweb削除.Rows[dri]["キャンセルコメント"].ToString();
                                break;
                            }
                        }
                        DataRow dr = Select予約テーブル(s予約ｺｰﾄﾞ);
                        DataRow dr2 = null;

                        if (dr != null)
                        {
                            //必要なので先に抜いておく
                            string strRsvCode = Global.Insert予約更新履歴テーブル(s予約ｺｰﾄﾞ, "2");

                            if (Global.GetHensuData("90105") == "4")
                            {
                                if (strRsvCode != "") Global.Insert予約更新履歴テーブル_Web(strRsvCode);
                            }

                            dr2 = Select予約キャンセルテーブル(s予約ｺｰﾄﾞ);


                            // When a cancellation record already exists for this code, the larger
                            // of the two tables' maximum codes is used. Both are compared as long,
                            // so 1012 and 1015 give 1015. The copy is then stored under that code.
                            if (dr2 != null)
                            {
                                string MaxYoyakuCode = Select予約テーブル_予約コードMAX(s予約ｺｰﾄﾞ);
                                string MaxKyanseruCode = Select予約キャンセルテーブル_予約コードMAX(s予約ｺｰﾄﾞ);

                                if (MaxYoyakuCode != null && MaxKyanseruCode != null)
                                {
                                    if (long.Parse(MaxYoyakuCode) < long.Parse(MaxKyanseruCode)) MaxYoyakuCode = MaxKyanseruCode;
                                }

                                // A null or empty maximum leaves the original code in place.
                                if (MaxYoyakuCode != null && MaxYoyakuCode != "")
                                {
                                    s予約ｺｰﾄﾞ = MaxYoyakuCode;
                                }
                            }

                            //予約キャンセルテーブルに最終予約コードにコピー
                            Insert予約キャンセルテーブル(dr, s予約ｺｰﾄﾞ, s更新日付, s更新時間, s更新コメント);

                            //予約テーブルから削除
                            Delete予約テーブル(dt.Rows[rcnt2]["予約コード"].ToString());

                            //WEB予約削除テーブルに　処理日付を入れる
                            Update_WEB予約削除テーブル_Web(dt.Rows[rcnt2]["予約コード"].ToString());
                        }
                    }
                    // Runs after the cancellations so that provisional reservations are re-checked
                    // against the reduced table.
                    KariGet();//削除した場合仮予約の確認

                    // The sound choice is read from WebRsvDLSound in the INIT section of the ini
                    // file. The values "1", "2" and "3" each select a different wave file.
                    // PlaySync blocks the UI thread until playback ends.
                    if (isWebRsvDLComplete)
                    {
                        StringBuilder objPath = new StringBuilder(256);
                        Utility.GetPrivateProfileString("INIT", "WebRsvDLSound", "", objPath, objPath.Capacity, Global.g_IniFilePath + "Astaff2.ini");

                        if (objPath.ToString().Length > 0)
                        {
                            switch (objPath.ToString())
                            {
                                case "1":
                                    player = new System.Media.SoundPlayer(Utility.MapPath(@"C:\Front\astaff2\GarvaRo\rdoWebdlSound1.wav"));
                                    break;
                                case "2":
                                    player = new System.Media.SoundPlayer(Utility.MapPath(@"C:\Front\astaff2\GarvaRo\rdoWebdlSound2.wav"));
                                    break;
                                case "3":
                                    player = new System.Media.SoundPlayer(Utility.MapPath(@"C:\Front\astaff2\GarvaRo\rdoWebdlSound3.wav"));
                                    break;
                            }
                            player.PlaySync(); // 再生し終えるまで処理が進まない
                        }
                        // The flag persists across cycles until a cycle reaches this point with it
                        // set.
                        isWebRsvDLComplete = false;
                    }
                    
                    //ここで、予約更新確認用テーブルをリセットしておく。
                    Update_WEB予約更新確認テーブル_Web();

                    //処理中テーブルを更新
                    Update_処理中テーブル_Web();

                    lblWait.BringToFront();

                    // The grid reloads only for timer calls. The startup call leaves the reload to
                    // its caller.
                    if (sender != null) DateChange();
                   
                }
                else
                {
                    // Polling path for machines that do not import. Select更新テーブル returns null when
                    // only this machine's rows exist, and the method then leaves.
                    if (Global.GetHensuData("00001") == "1")
                    {
                        DataTable dtwk = Select更新テーブル();

                        if (dtwk == null) return;

                        // The first 14 characters of コンピュータ名 hold a yyyyMMddHHmmss stamp, which is
                        // rebuilt as yyyy/MM/dd HH:mm:ss for parsing. A value shorter than 14
                        // characters throws and is logged by the catch.
                        for (int wkcnt = 0; wkcnt < dtwk.Rows.Count; wkcnt++)
                        {
                            //自分以外の変更で、前回の更新時間の5分前以降に変更されたものがあるか確認
                            string s変更時間 = dtwk.Rows[wkcnt]["コンピュータ名"].ToString();
                            //自分以外のコンピュータが変更した時間を取り出している
                            s変更時間 = s変更時間.Substring(0, 4) + "/" + s変更時間.Substring(4, 2) + "/" + s変更時間.Substring(6, 2) + " " + s変更時間.Substring(8, 2) + ":" + s変更時間.Substring(10, 2) + ":" + s変更時間.Substring(12, 2);

                            //前回の更新時間より、5分前までの間なら更新
                            if (DateTime.Parse(s変更時間) > dtRefreshTime.AddMinutes(-5.0))
                            {
                                // The first change newer than five minutes before dtRefreshTime
                                // triggers one reload and stops the scan.
                                if (sender != null) DateChange();
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed so that the finally block still restarts the
                // timer.
                Utility.ErrLog(ex.ToString());
                return;
            }
            finally
            {
                // Runs after every path, so the UI is unlocked, the timer resumes and the wait
                // label is hidden even after errors or early returns.
                if (!sc1.Enabled) sc1.Enabled = true;

                tmRefresh.Enabled = true;
                lblWait.Visible = false;
                //予約へ通知後にManualFLGを更新しなくてはいけないので、処理途中でなく最後に更新
                ManualFLG = false;
            }
        }

        /// <summary>
        /// The parameter is % followed by this machine's name, and with NOT LIKE it drops every row
        /// whose コンピュータ名 ends with that name. The method returns null rather than an empty table
        /// when nothing is left.
        /// </summary>
        private DataTable Select更新テーブル()
        {
            DataTable dt = new DataTable();

            List<SqlParameter> paramList = new List<SqlParameter>();

            paramList.Add(Utility.SqlParameterCreate(new SqlParameter("コンピュータ名", SqlDbType.Char), "%" + Environment.MachineName, 0, 0));

            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(@"SELECT * FROM 更新テーブル WITH(NOLOCK) WHERE コンピュータ名 NOT LIKE @コンピュータ名");

            Utility.SelectSQL(sbSql, dt, paramList);

            if (dt.Rows.Count > 0)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the first matching row, or null. Callers use it both as an existence check and
        /// as the source row copied into the cancellation table.
        /// </summary>
        private DataRow Select予約テーブル(string strRsvCode)
        {
            DataTable dt = new DataTable();
            List<SqlParameter> paramList = new List<SqlParameter>();

            paramList.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), strRsvCode, 0, 0));

            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(@" SELECT * FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード ");

            Utility.SelectSQL(sbSql, dt, paramList);

            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reads only the code and the two ID columns that the update loop compares.
        /// </summary>
        private DataRow Select予約テーブル_かんざし(string strRsvCode)
        {
            DataTable dt = new DataTable();
            List<SqlParameter> paramList = new List<SqlParameter>();

            paramList.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), strRsvCode, 0, 0));

            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(@" SELECT 予約コード, かんざし予約ID, かんざしログID FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード ");

            Utility.SelectSQL(sbSql, dt, paramList);

            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Chooses the lookup key from the web row. 新規 rows of the listed kinds match on 予約者ID, and
        /// any other row matches on 顧客コード. For the marker kind the column name gets the route name
        /// as a suffix, such as 予約者ID_X, and an empty route name falls back to plain 予約者ID. The
        /// route name is concatenated into the SQL text, while the value itself is passed as a
        /// parameter.
        /// </summary>
        private DataRow Select顧客マスタ(DataRow drWeb)
        {
            DataTable dt = new DataTable();
            List<SqlParameter> paramList = new List<SqlParameter>();

            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(@"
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

            if (drWeb["顧客コード"].ToString() == "新規" && (
                drWeb["WEB予約区分"].ToString() == "ﾚｺｻﾛ" ||
                drWeb["WEB予約区分"].ToString() == "ﾘｻﾞﾋﾞｱ" ||
                drWeb["WEB予約区分"].ToString() == "BeautyMerist" ||
                drWeb["WEB予約区分"].ToString().ToLower().Contains("kanzashi")))
            {
                string strKanziashiRruteName = "";
                if (drWeb["WEB予約区分"].ToString().ToLower().Contains("kanzashi")) strKanziashiRruteName = Global.Selectかんざし経路名(drWeb["WEB予約区分"].ToString());

                if (strKanziashiRruteName != "")
                {
                    sbSql.Append(" WHERE 予約者ID_" + strKanziashiRruteName + " = @予約者ID");
                }
                else
                {
                    sbSql.Append(" WHERE 予約者ID = @予約者ID");
                }
                paramList.Add(Utility.SqlParameterCreate(new SqlParameter("予約者ID", SqlDbType.VarChar), drWeb["予約者ID"].ToString(), 0, 0));
            }
            else
            {
                 sbSql.Append(" WHERE 顧客コード = @顧客コード");
                 paramList.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), drWeb["顧客コード"].ToString(), 0, 0));
            }

            // Returns the first matching customer, or null when none matches.
            Utility.SelectSQL(sbSql, dt, paramList);

            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            else
            {
                return null;
            }
        }

    }
}
