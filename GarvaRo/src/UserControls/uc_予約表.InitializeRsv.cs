/*
 * Rebuilds the reservation grid from StaffInfoList and RsvInfoList. It first drops adjacent
 * duplicate staff entries and creates one grid column per staff/date entry, or one column per time
 * slot in the chair-horizontal layout, and sizes the header labels to match. It then places each
 * booking panel in the first matching column or row where it does not overlap another panel,
 * adding columns to a staff/date group when needed. After that it sizes the grid, adds rows, draws
 * separator lines, resets move state and places the current-time lines. In the staff layouts
 * DispShift then colors holidays through RegularHolidayCheck and SetRegularHolidayColor, or shows
 * salon hours, reasons and shifts, which relies on StaffInfoList staying in step with the grid
 * columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using C1.Win.C1Chart.Gauge;

namespace GarvaRo.UserControls
{
    public partial class uc_予約表 : uc_ベース用
    {
        #region InitializeRsv : 予約表 初期化
        /// <summary>
        /// 予約表 初期化
        /// </summary>
        private void InitializeRsv(bool bInitFlg)
        {
            //予約一覧の塗りつぶし
            Cursor = Cursors.Arrow;

            // iLoop is a running column index shared by several passes below. The header pass and
            // the chair pass start from this 0, and the later passes set it back to 0 before they
            // use it.
            int iLoop = 0;

            // Every column is removed first, so each column added below belongs either to one
            // StaffInfo entry (staff layouts) or to one time slot (chair layout).
            dgv.Columns.Clear();

            //スタッフ情報が重複している場合、除去
            List<StaffInfo> tmpSI = new List<StaffInfo>();
            // Duplicates are removed only when they are next to each other, so the list must
            // arrive grouped by the key.
            string strCode = "";
            // Example of the adjacent-only rule: keys A, A, B, A give A, B, A. The second A
            // survives because a different key comes between the two.
            foreach (StaffInfo dr in StaffInfoList)
            {
                // In the personal view each column is a day, so the key is the date and not the
                // staff code.
                if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_担当者個人)
                {
                    //重複の場合は、オブジェクトを除去して、リストに追加しない
                    if (strCode != dr.RsvDate)
                    {
                        tmpSI.Add(dr);
                    }
                    // The key is updated on every entry, kept or not, so each comparison is
                    // against the entry just before it.
                    strCode = dr.RsvDate;
                }
                else
                {
                    //重複の場合は、オブジェクトを除去して、リストに追加しない
                    if (strCode != dr.StaffCode)
                    {
                        tmpSI.Add(dr);
                    }
                    strCode = dr.StaffCode;
                }
            }

            // The deduplicated list replaces StaffInfoList. From here on, an entry's index in this
            // list is its column number, and every Left formula below depends on that.
            StaffInfoList = new List<StaffInfo>();
            StaffInfoList = tmpSI;

            #region 予約一覧：ラベル作成
            // In every layout except chair-horizontal each StaffInfo gets one column. The chair
            // layout uses one column per time slot.
            if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
            {
                //時間別・スタッフ別
                foreach (StaffInfo dr in StaffInfoList)
                {
                    {
                        // The first and last labels are 1px wider so the outer border lines are
                        // covered too.
                        if (iLoop == 0)
                        {
                            // Example with iRsvWidth 40: the first label is at Left 0 with width
                            // 42, the second at 41 with width 41, and the last of four at 121 with
                            // width 42.
                            dr.Label.Width = iRsvWidth + 2;
                            dr.Label.Left = 0;
                        }
                        else if (iLoop == StaffInfoList.Count - 1)
                        {
                            dr.Label.Width = iRsvWidth + 2;
                            dr.Label.Left = (iLoop) * iRsvWidth + 1;
                        }
                        else
                        {
                            dr.Label.Width = iRsvWidth + 1;
                            dr.Label.Left = (iLoop) * iRsvWidth + 1;
                        }
                        dr.Label.BringToFront();
                    }
                    // One plain text-box column is added per entry, so at this point the column
                    // count equals StaffInfoList.Count.
                    dgv.Columns.Add(new DataGridViewTextBoxColumn());
                    iLoop++;
                }
                // With frame mode 3, every staff member gets Frame columns up front, and one wide
                // label covers all of them.
                if (iStaffFrame == 3)
                {
                    //枠が大きいラベルの出力
                    List<StaffInfo> listWkStaffInfo = new List<StaffInfo>();

                    iLoop = 0;
                    foreach (StaffInfo dr in StaffInfoList)
                    {
                        if (dr.Frame > 1)
                        {
                            dr.Label.Width += iRsvWidth * (dr.Frame - 1);
                        }

                        {
                            if (iLoop == 0)
                            {
                                dr.Label.Left = 0;
                            }
                            else
                            {
                                // This simplifies to iLoop * iRsvWidth + 1; the label sits in the
                                // column given by iLoop.
                                dr.Label.Left = (iLoop) * (iRsvWidth + 1) - (iLoop) + 1;
                            }
                        }
                        listWkStaffInfo.Add(dr);
                        // iLoop counts the added copies as well, so the next label starts after
                        // every column of the group before it. Example: if the first staff member
                        // has Frame 3 at width 40, the second label goes to column 3 at Left 3 *
                        // 40 + 1 = 121.
                        iLoop++;

                        // The copies added for the extra columns have no label; later code tells a
                        // group's first entry by Label != null.
                        for (int i = 1; i < dr.Frame; i++)
                        {
                            // Each copy repeats StaffCode and RsvDate, which are the two fields
                            // that the placement, separator and prohibited-panel code use to treat
                            // a column as part of its group.
                            StaffInfo wkStaffInfo = new StaffInfo();

                            wkStaffInfo.StaffCode = dr.StaffCode;
                            wkStaffInfo.StaffName = dr.StaffName;
                            wkStaffInfo.Gender = dr.Gender;
                            wkStaffInfo.ShiftStart = dr.ShiftStart;
                            wkStaffInfo.ShiftEnd = dr.ShiftEnd;
                            wkStaffInfo.Color = dr.Color;
                            wkStaffInfo.Frame = dr.Frame;
                            wkStaffInfo.RsvDate = dr.RsvDate;
                            wkStaffInfo.Label = null;

                            listWkStaffInfo.Add(wkStaffInfo);
                            iLoop++;

                            // These columns come on top of the one per entry from the first pass,
                            // so the grid again ends with as many columns as the expanded list has
                            // entries.
                            dgv.Columns.Add(new DataGridViewTextBoxColumn());
                        }
                    }
                    // The expanded list replaces StaffInfoList, so the column indexes used by the
                    // later placement match the grid.
                    StaffInfoList = new List<StaffInfo>();
                    StaffInfoList = listWkStaffInfo;
                }
            }
            else
            {
                // Worked count: five TimeList entries give four columns (indexes 0 to 3), and
                // columns 0 and 2 are shaded. An empty TimeList adds no columns.
                foreach (var lbl in TimeList)
                {
                    dgv.Columns.Add(new DataGridViewTextBoxColumn());
                    // Every other time column is shaded.
                    if (iLoop % 2 == 0)
                    {
                        var Grey = new DataGridViewTextBoxColumn();
                        Grey.CellTemplate.Style.BackColor = Color.FromArgb(235, 250, 255);
                        Grey.CellTemplate.Style.SelectionBackColor = Color.FromArgb(235, 250, 255);
                        // The shade is set on the column's cell template before any rows exist, so
                        // every row created later takes it.
                        dgv.Columns[iLoop].CellTemplate.Style.BackColor = Color.FromArgb(235, 250, 255);
                        dgv.Columns[iLoop].CellTemplate.Style.SelectionBackColor = Color.FromArgb(235, 250, 255);
                    }
                    iLoop++;
                    // The loop stops one short, so there is one column fewer than TimeList
                    // entries, presumably because the entries mark slot boundaries.
                    if (iLoop >= TimeList.Count - 1)
                    {
                        break;
                    }
                }
                // Alternating rows stay white, so the only striping comes from the shaded columns.
                dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
                dgv.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.White;
            }
            #endregion

            // iLeft is the X origin for booking panels in the staff layouts. Column k starts at
            // iLeft + iRsvWidth * k, and the overlap test below uses the same formula to find
            // which column a placed panel is in.
            int iLeft = sc4Panel2.DisplayRectangle.X + 1;

            #region 予約一覧：オブジェクト作成
            // wkRsvInfoList collects only the bookings that were placed. It is the set each new
            // booking is tested against, and at the end it replaces RsvInfoList.
            List<RsvInfo> wkRsvInfoList = new List<RsvInfo>();
            if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
            {
                #region 時間別・スタッフ別
                // For each booking the columns are scanned left to right. The first column with
                // the same StaffCode and RsvDate that has no overlapping panel gets the booking.
                // An overlap moves the scan to the group's next column, and at the group's last
                // column the group gets a new column. Only Left is assigned here; Top and Height
                // are used as they already are.
                if (RsvInfoList != null && RsvInfoList.Count > 0)
                {
                    //担当者ID(searchMstStaffCode)が一致する列を検索
                    //担当者ID(searchMstStaffCode)が一致する列にて、時間位置(iOyaBtnTop)が被らない場合、boolean(bStaffFlg)をTrueにし、ボタン作成
                    //担当者ID(searchMstStaffCode)を全て検索しても、同一の時間位置(iOyaBtnTop)がある場合、bPanelHitToneをTrueにし、ボタンを表示しない。
                    for (int RsvInfoLoop = 0; RsvInfoLoop < RsvInfoList.Count; RsvInfoLoop++)
                    {
                        //担当者ID検索 該当列取得
                        bool bStaffFlg = false;
                        for (int StaffLoop = 0; StaffLoop < StaffInfoList.Count; StaffLoop++)
                        {
                            if (RsvInfoList[RsvInfoLoop].StaffCode == StaffInfoList[StaffLoop].StaffCode && RsvInfoList[RsvInfoLoop].RsvDate == StaffInfoList[StaffLoop].RsvDate)
                            {
                                //BOOLとして、担当者ID存在してる
                                bool bPanelHitTone = false;
                                // bStaffFlg records that at least one column matched the booking's
                                // staff and date. If none did, the booking is hidden after the
                                // scan.
                                bStaffFlg = true;

                                //描画済みのオブジェクトがあるか(時間位置被り検索)
                                for (int RsvInfoObjLoop = 0; RsvInfoObjLoop < wkRsvInfoList.Count; RsvInfoObjLoop++)
                                {
                                    // Only panels already placed in this exact column, for the
                                    // same staff and date, are tested, so a booking moved into an
                                    // added column is checked against that column alone.
                                    if (wkRsvInfoList[RsvInfoObjLoop].Panel.Left == iLeft + (iRsvWidth * StaffLoop) && wkRsvInfoList[RsvInfoObjLoop].StaffCode == RsvInfoList[RsvInfoLoop].StaffCode && wkRsvInfoList[RsvInfoObjLoop].RsvDate == RsvInfoList[RsvInfoLoop].RsvDate)
                                    {
                                        // Two vertical ranges overlap when either top lies inside
                                        // the other; the "- 1" lets a panel that starts on the
                                        // last pixel of another count as not overlapping. Example:
                                        // a top of 0 with height 21 and a top of 20 do not
                                        // collide.
                                        if ((RsvInfoList[RsvInfoLoop].Panel.Top <= wkRsvInfoList[RsvInfoObjLoop].Panel.Top && (wkRsvInfoList[RsvInfoObjLoop].Panel.Top < RsvInfoList[RsvInfoLoop].Panel.Top + RsvInfoList[RsvInfoLoop].Panel.Height - 1)) || (wkRsvInfoList[RsvInfoObjLoop].Panel.Top <= RsvInfoList[RsvInfoLoop].Panel.Top && (RsvInfoList[RsvInfoLoop].Panel.Top < wkRsvInfoList[RsvInfoObjLoop].Panel.Top + wkRsvInfoList[RsvInfoObjLoop].Panel.Height - 1)))
                                        {
                                            //ヒット--
                                            bPanelHitTone = true;
                                            break;
                                        }
                                    }
                                }

                                //ボタンを作る位置にオブジェクトが存在しない場合(時間位置被っていない場合)
                                if (!bPanelHitTone)
                                {
                                    RsvInfo wkRsvInfo = new RsvInfo();

                                    // This points at the same object as the list entry, so setting
                                    // Left moves the original panel.
                                    wkRsvInfo = RsvInfoList[RsvInfoLoop];
                                    // Example: iLeft 1, iRsvWidth 40 and StaffLoop 2 give Left 81,
                                    // the left edge of column 2.
                                    wkRsvInfo.Panel.Left = iLeft + (iRsvWidth * StaffLoop);
                                    wkRsvInfo.Panel.Visible = true;
                                    // The control is repainted right away for each placed booking,
                                    // so drawing cost grows with the number of bookings.
                                    Invalidate();
                                    Update();
                                    // The booking is added to the placed list before any column is
                                    // inserted, so the shift below sees it. Because its Left is
                                    // left of the insertion point, it does not move.
                                    wkRsvInfoList.Add(wkRsvInfo);

                                    //枠数が2のとき
                                    if (iStaffFrame == 2 &&
                                        RsvInfoList[RsvInfoLoop].RsvKind != RsvKind.予約禁止)
                                    {
                                        // Growth happens only at the last column of a staff/date
                                        // group, so the new column is always appended directly
                                        // after that group's existing columns.
                                        if ((StaffInfoList.Count - 1 == StaffLoop || StaffInfoList[StaffLoop].StaffCode != StaffInfoList[StaffLoop + 1].StaffCode)
                                            || (StaffInfoList[StaffLoop].RsvDate != StaffInfoList[StaffLoop + 1].RsvDate))
                                        {
                                            // This block is reached only at a group's last column.
                                            // The first two clauses of the test short-circuit, so
                                            // StaffLoop + 1 is read only when it is in range. Here
                                            // iYoyakuCount counts the group's current columns.
                                            // Example: with Frame 2 and one column the count is 1,
                                            // so one column is added; on the next booking the
                                            // count is 2 and nothing grows.
                                            int iYoyakuCount = 0;
                                            foreach (var info in StaffInfoList)
                                            {
                                                if (info.StaffCode == RsvInfoList[RsvInfoLoop].StaffCode
                                                   && info.RsvDate == RsvInfoList[RsvInfoLoop].RsvDate)
                                                    iYoyakuCount += 1;
                                            }

                                            // Frame caps how many columns a staff/date group may
                                            // hold; once the group has Frame columns, an
                                            // overlapping booking is no longer given a new one.
                                            if (iYoyakuCount < StaffInfoList[StaffLoop].Frame)
                                            {
                                                //スタッフ情報を増やして再着色
                                                for (int i = StaffLoop + 1; i < StaffInfoList.Count; i++)
                                                {
                                                    // Every header label to the right moves one column
                                                    // width so the headers stay in line with the
                                                    // inserted column. Added copies have no label and
                                                    // are skipped.
                                                    if (StaffInfoList[i].Label != null) StaffInfoList[i].Label.Left += iRsvWidth;
                                                }
                                                // Only the first entry of the group carries a label,
                                                // so only that label widens. Its new width is stored
                                                // for the booking-prohibited panel layout.
                                                for (int i = 0; i < StaffInfoList.Count; i++) { if (RsvInfoList[RsvInfoLoop].StaffCode == StaffInfoList[i].StaffCode && RsvInfoList[RsvInfoLoop].RsvDate == StaffInfoList[i].RsvDate && StaffInfoList[i].Label != null) { StaffInfoList[i].Label.Width += iRsvWidth; StaffInfoList[i].FrameForYoyakukinshi = StaffInfoList[i].Label.Width; break; } }

                                                // The list is rebuilt with a label-less copy
                                                // inserted after index StaffLoop, which keeps the
                                                // group's columns next to each other.
                                                List<StaffInfo> JigBetuStaffInfoList = new List<StaffInfo>();
                                                iLoop = 0;
                                                foreach (StaffInfo dr in StaffInfoList)
                                                {
                                                    JigBetuStaffInfoList.Add(dr);

                                                    // The copy is inserted right after index StaffLoop,
                                                    // which the check above guarantees is the group's
                                                    // last column.
                                                    if (iLoop == StaffLoop)
                                                    {
                                                        StaffInfo wkStaffInfo = new StaffInfo();

                                                        wkStaffInfo.StaffCode = dr.StaffCode;
                                                        wkStaffInfo.StaffName = dr.StaffName;
                                                        wkStaffInfo.Gender = dr.Gender;
                                                        wkStaffInfo.ShiftStart = dr.ShiftStart;
                                                        wkStaffInfo.ShiftEnd = dr.ShiftEnd;
                                                        wkStaffInfo.Color = dr.Color;
                                                        wkStaffInfo.Frame = dr.Frame;
                                                        wkStaffInfo.Label = null;
                                                        wkStaffInfo.RsvDate = dr.RsvDate;
                                                        wkStaffInfo.FrameForYoyakukinshi = dr.FrameForYoyakukinshi;
                                                        JigBetuStaffInfoList.Add(wkStaffInfo);
                                                    }

                                                    iLoop++;
                                                }
                                                StaffInfoList = new List<StaffInfo>();
                                                StaffInfoList = JigBetuStaffInfoList;

                                                // Example: iLeft 1, iRsvWidth 40 and StaffLoop 1
                                                // give a threshold of 81. Panels at 81 or further
                                                // right move to 121 or further, following their
                                                // columns, which are now one index higher.
                                                for (int RsvInfoObjLoop = 0; RsvInfoObjLoop < wkRsvInfoList.Count; RsvInfoObjLoop++)
                                                {
                                                    // Placed panels at or to the right of the inserted
                                                    // column move one column width to follow their
                                                    // shifted columns.
                                                    if (wkRsvInfoList[RsvInfoObjLoop].Panel.Left >= iLeft + (iRsvWidth * (StaffLoop + 1)))
                                                    {
                                                        wkRsvInfoList[RsvInfoObjLoop].Panel.Left = wkRsvInfoList[RsvInfoObjLoop].Panel.Left + iRsvWidth;
                                                        wkRsvInfoList[RsvInfoObjLoop].Panel.Visible = true;
                                                        Invalidate();
                                                        Update();
                                                    }
                                                }
                                                // Appending a column at the grid's end is enough
                                                // because all columns here are identical. What each
                                                // column means comes only from its index in
                                                // StaffInfoList.
                                                dgv.Columns.Add(new DataGridViewTextBoxColumn());
                                            }
                                        }
                                    }

                                    // Once the booking is placed, the column scan stops.
                                    break;
                                }
                                else
                                {
                                    //2重目以降なら、枠数2でフレーム拡張
                                    if ((StaffInfoList.Count - 1 == StaffLoop || StaffInfoList[StaffLoop].StaffCode != StaffInfoList[StaffLoop + 1].StaffCode) ||
                                        (StaffInfoList[StaffLoop].RsvDate != StaffInfoList[StaffLoop + 1].RsvDate))
                                    {
                                        // This count is not used below, so in this branch the
                                        // group grows with no Frame limit.
                                        int iYoyakuCount = 0;
                                        foreach (var info in StaffInfoList)
                                        {
                                            if (info.StaffCode == RsvInfoList[RsvInfoLoop].StaffCode
                                                && info.RsvDate == RsvInfoList[RsvInfoLoop].RsvDate)
                                                iYoyakuCount += 1;
                                        }
                                        //スタッフ情報を増やして再着色
                                        for (int i = StaffLoop + 1; i < StaffInfoList.Count; i++)
                                        {
                                            // The same header shift and list insertion as in the
                                            // Frame 2 path, except that it runs in every frame
                                            // mode and for every booking kind, including
                                            // prohibited ones.
                                            if (StaffInfoList[i].Label != null) StaffInfoList[i].Label.Left += iRsvWidth;
                                        }
                                        for (int i = 0; i < StaffInfoList.Count; i++) { if (RsvInfoList[RsvInfoLoop].StaffCode == StaffInfoList[i].StaffCode && RsvInfoList[RsvInfoLoop].RsvDate == StaffInfoList[i].RsvDate && StaffInfoList[i].Label != null) { StaffInfoList[i].Label.Width += iRsvWidth; StaffInfoList[i].FrameForYoyakukinshi = StaffInfoList[i].Label.Width; break; } }

                                        List<StaffInfo> JigBetuStaffInfoList = new List<StaffInfo>();
                                        iLoop = 0;
                                        foreach (StaffInfo dr in StaffInfoList)
                                        {
                                            JigBetuStaffInfoList.Add(dr);

                                            if (iLoop == StaffLoop)
                                            {
                                                StaffInfo wkStaffInfo = new StaffInfo();

                                                wkStaffInfo.StaffCode = dr.StaffCode;
                                                wkStaffInfo.StaffName = dr.StaffName;
                                                wkStaffInfo.Gender = dr.Gender;
                                                wkStaffInfo.ShiftStart = dr.ShiftStart;
                                                wkStaffInfo.ShiftEnd = dr.ShiftEnd;
                                                wkStaffInfo.Color = dr.Color;
                                                wkStaffInfo.Frame = dr.Frame;
                                                wkStaffInfo.Label = null;
                                                wkStaffInfo.RsvDate = dr.RsvDate;
                                                wkStaffInfo.FrameForYoyakukinshi = dr.FrameForYoyakukinshi;
                                                JigBetuStaffInfoList.Add(wkStaffInfo);
                                            }

                                            iLoop++;
                                        }
                                        StaffInfoList = new List<StaffInfo>();
                                        StaffInfoList = JigBetuStaffInfoList;

                                        for (int RsvInfoObjLoop = 0; RsvInfoObjLoop < wkRsvInfoList.Count; RsvInfoObjLoop++)
                                        {
                                            if (wkRsvInfoList[RsvInfoObjLoop].Panel.Left >= iLeft + (iRsvWidth * (StaffLoop + 1)))
                                            {
                                                // Panels to the right of the insertion move one
                                                // width, as in the Frame 2 path, but here they are
                                                // not made visible again or repainted one by one.
                                                wkRsvInfoList[RsvInfoObjLoop].Panel.Left = wkRsvInfoList[RsvInfoObjLoop].Panel.Left + iRsvWidth;
                                            }
                                        }
                                        dgv.Columns.Add(new DataGridViewTextBoxColumn());
                                        RsvInfo wkRsvInfo = new RsvInfo();

                                        // Example: StaffLoop 2, iLeft 1 and iRsvWidth 40 give Left
                                        // 121, which is column 3, the one just inserted.
                                        wkRsvInfo = RsvInfoList[RsvInfoLoop];
                                        // The overlapping booking goes into the newly added
                                        // column, one width to the right of the group's last
                                        // column.
                                        wkRsvInfo.Panel.Left = iLeft + (iRsvWidth * (StaffLoop + 1));
                                        wkRsvInfo.Panel.Visible = true;
                                        wkRsvInfo.Panel.Invalidate();
                                        wkRsvInfo.Panel.Update();
                                        wkRsvInfoList.Add(wkRsvInfo);
                                        // The booking is placed, so the scan of columns ends.
                                        break;
                                    }
                                    // Not the group's last column: the loop goes on to the group's next column.
                                }
                            }

                            // This test is dead for now. The only path that goes on with bStaffFlg set
                            // moves to a column of the same staff and date, where it does not hold.
                            if (bStaffFlg && RsvInfoList[RsvInfoLoop].StaffCode != StaffInfoList[StaffLoop].StaffCode && RsvInfoList[RsvInfoLoop].RsvDate != StaffInfoList[StaffLoop].RsvDate)
                            {
                                RsvInfoList[RsvInfoLoop].Panel.Visible = false;
                                break;
                            }
                        }
                        // A booking with no matching staff/date column stays hidden and is left
                        // out of the placed list.
                        if (!bStaffFlg)
                            RsvInfoList[RsvInfoLoop].Panel.Visible = false;
                    }

                    //予約禁止パネル
                    //INDEXさがし
                    for (int RoopCount = 0; RoopCount < RsvInfoList.Count; RoopCount++)
                    {
                        // This pass runs after every booking has been placed, so it sees the final
                        // columns, including any inserted during placement. Each prohibited panel
                        // is stretched over its whole staff/date group.
                        if (RsvInfoList[RoopCount].RsvKind == RsvKind.予約禁止)
                        {
                            bool wkFlg = false;
                            int wkStart = 0;
                            int wkStaffIndex = 0;
                            int wkOut = 0;//何回ループしたか、スタッフもループする
                            foreach (StaffInfo wkInfo in StaffInfoList)
                            {
                                if (wkInfo.StaffCode == RsvInfoList[RoopCount].StaffCode && wkInfo.RsvDate == RsvInfoList[RoopCount].RsvDate)
                                {
                                    // wkStart is the first column of the group, and wkOut counts
                                    // how many consecutive columns it spans.
                                    if (wkFlg == false) wkStart = wkStaffIndex;
                                    wkFlg = true;//回数
                                    wkOut++;
                                }

                                //スタッフが変わったらbreak
                                if (wkFlg == true && (wkInfo.StaffCode != RsvInfoList[RoopCount].StaffCode || wkInfo.RsvDate != RsvInfoList[RoopCount].RsvDate))
                                {
                                    // A group's columns are next to each other, so the scan can
                                    // stop at the first column after the group.
                                    break;
                                }

                                wkStaffIndex++;
                            }

                            if (wkFlg == true)
                            {
                                // Left is set from iRsvWidth alone, without iLeft. Example:
                                // wkStart 2 with width 40 gives Left 81.
                                RsvInfoList[RoopCount].Panel.Left = iRsvWidth * wkStart + 1;
                                // Columns share their 1px border, so the panel spans wkOut widths
                                // plus 1. Example: width 40 across 2 columns gives 81.
                                RsvInfoList[RoopCount].Panel.Width = (iRsvWidth + 1) * wkOut - wkOut + 1;
                            }
                        }
                        else
                        {
                            // Ordinary bookings are raised above the prohibited panels, which span
                            // the whole group.
                            RsvInfoList[RoopCount].Panel.BringToFront();
                        }
                    }
                }
                #endregion
            }
            else
            {
                #region 時間別・椅子別
                // In the chair layout the columns are time slots and the rows are StaffInfoList
                // entries. A booking matches a row by ChairCode against the entry's StaffCode and
                // by RsvDate. Only Top is assigned here; Left and Width are used as they already
                // are.
                if (RsvInfoList != null && RsvInfoList.Count > 0)
                {
                    //担当者ID(searchMstStaffCode)が一致する列を検索
                    //担当者ID(searchMstStaffCode)が一致する列にて、時間位置(iOyaBtnTop)が被らない場合、boolean(bStaffFlg)をTrueにし、ボタン作成
                    //担当者ID(searchMstStaffCode)を全て検索しても、同一の時間位置(iOyaBtnTop)がある場合、bPanelHitToneをTrueにし、ボタンを表示しない。
                    for (int RsvInfoLoop = 0; RsvInfoLoop < RsvInfoList.Count; RsvInfoLoop++)
                    {
                        //担当者ID検索 該当列取得
                        bool bStaffFlg = false;
                        for (int StaffLoop = 0; StaffLoop < StaffInfoList.Count; StaffLoop++)
                        {
                            if (RsvInfoList[RsvInfoLoop].ChairCode == StaffInfoList[StaffLoop].StaffCode && RsvInfoList[RsvInfoLoop].RsvDate == StaffInfoList[StaffLoop].RsvDate)
                            {
                                //BOOLとして、担当者ID存在してる
                                bool bPanelHitTone = false;
                                bStaffFlg = true;

                                //描画済みのオブジェクトがあるか(時間位置被り検索)
                                for (int RsvInfoObjLoop = 0; RsvInfoObjLoop < wkRsvInfoList.Count; RsvInfoObjLoop++)
                                {
                                    // The chair layout matches rows by the Top that placed
                                    // panels get (iRsvHeight * StaffLoop - StaffLoop) and by chair.
                                    if (wkRsvInfoList[RsvInfoObjLoop].Panel.Top == iRsvHeight * StaffLoop - StaffLoop && wkRsvInfoList[RsvInfoObjLoop].ChairCode == RsvInfoList[RsvInfoLoop].ChairCode && wkRsvInfoList[RsvInfoObjLoop].RsvDate == RsvInfoList[RsvInfoLoop].RsvDate)
                                    {
                                        // This is the same half-open overlap test as the staff
                                        // layout, applied horizontally to the time axis.
                                        if ((RsvInfoList[RsvInfoLoop].Panel.Left <= wkRsvInfoList[RsvInfoObjLoop].Panel.Left && (wkRsvInfoList[RsvInfoObjLoop].Panel.Left < RsvInfoList[RsvInfoLoop].Panel.Left + RsvInfoList[RsvInfoLoop].Panel.Width - 1)) || (wkRsvInfoList[RsvInfoObjLoop].Panel.Left <= RsvInfoList[RsvInfoLoop].Panel.Left && (RsvInfoList[RsvInfoLoop].Panel.Left < wkRsvInfoList[RsvInfoObjLoop].Panel.Left + wkRsvInfoList[RsvInfoObjLoop].Panel.Width - 1)))
                                        {
                                            //ヒット--
                                            bPanelHitTone = true;
                                            break;
                                        }
                                    }
                                }

                                //ボタンを作る位置にオブジェクトが存在しない場合(時間位置被っていない場合)
                                if (!bPanelHitTone)
                                {
                                    RsvInfo wkRsvInfo = new RsvInfo();

                                    wkRsvInfo = RsvInfoList[RsvInfoLoop];
                                    // Rows overlap by 1px for their shared border, so row n starts
                                    // at n * (iRsvHeight - 1).
                                    wkRsvInfo.Panel.Top = iRsvHeight * StaffLoop - StaffLoop;
                                    wkRsvInfo.Panel.Visible = true;
                                    Invalidate();
                                    Update();
                                    wkRsvInfoList.Add(wkRsvInfo);
                                    // The scan stops at the first matching row, so a booking never
                                    // tries a second row.
                                    break;
                                }
                                else
                                {

                                    // In the chair layout a booking that overlaps is hidden, not
                                    // given an extra row.
                                    RsvInfoList[RsvInfoLoop].Panel.Visible = false;
                                    // Because of the break, a booking that overlaps in its first
                                    // matching row is hidden, even if another row with the same
                                    // chair and date exists.
                                    break;

                                }
                            }
                        }
                        // A booking whose chair and date match no row is hidden and not added to
                        // the placed list.
                        if (!bStaffFlg)
                        {
                            RsvInfoList[RsvInfoLoop].Panel.Visible = false;
                        }
                    }
                }
                #endregion
            }
            #endregion
            // From here on only the placed bookings are kept; hidden ones are left out of
            // RsvInfoList.
            RsvInfoList = new List<RsvInfo>();
            RsvInfoList = wkRsvInfoList;

            #region dgv追加追加
            //dgvリサイズ
            if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
            {
                // The +3 allows for the grid's border pixels.
                dgv.Width = (StaffInfoList.Count * iRsvWidth) + 3;
                // The name header panel gets the same width as the grid. Example: six columns of
                // 40 give 6 * 40 + 3 = 243.
                pnlStaffName.Width = dgv.Width;

                // Every column is fixed at iRsvWidth, read-only and not resizable, so the pixel
                // formulas above stay true on screen.
                for (int coLoop = 0; coLoop < dgv.Columns.Count; coLoop++)
                {
                    dgv.Columns[coLoop].Width = iRsvWidth;
                    dgv.Columns[coLoop].FillWeight = iRsvWidth;     //カラムの幅
                    dgv.Columns[coLoop].MinimumWidth = iRsvWidth;    //カラムの幅
                    dgv.Columns[coLoop].ReadOnly = true;        //カラムの編集不可
                    dgv.Columns[coLoop].Resizable = DataGridViewTriState.False;
                }

                List<DataGridViewRow> drgvr = new List<DataGridViewRow>();

                // One row per slot across the whole 24 hours. Example: iSplitMinute 15 gives 96
                // rows.
                for (int RowRoop = 0; RowRoop < ((24 * 60) / iSplitMinute); RowRoop++)
                {
                    //time 横軸
                    drgvr.Add(new DataGridViewRow());

                }
                // Rows.Add with a count creates that many rows; the list only supplies the number.
                // Example: 96 rows at a height of 20 make the grid 1920 tall.
                dgv.Rows.Add(drgvr.Count);

                //dgvリサイズ
                dgv.Height = dgv.Rows.Count * iRsvHeight;
            }
            else
            {

                //dgvリサイズ
                if (vScrollBar.Visible)
                {
                    // In the chair layout the scroll bar's width is added to the grid only while
                    // the bar is visible.
                    dgv.Width = dgv.Columns.Count * iRsvWidth + vScrollBar.Width;
                }
                else
                {
                    dgv.Width = dgv.Columns.Count * iRsvWidth;
                }
                for (int coLoop = 0; coLoop < dgv.Columns.Count; coLoop++)
                {
                    dgv.Columns[coLoop].Width = iRsvWidth;
                    dgv.Columns[coLoop].FillWeight = iRsvWidth;     //カラムの幅
                    dgv.Columns[coLoop].MinimumWidth = iRsvWidth;    //カラムの幅
                    dgv.Columns[coLoop].ReadOnly = true;        //カラムの編集不可
                    dgv.Columns[coLoop].Resizable = DataGridViewTriState.False;
                }
                // These three panels always include the scroll bar's width, whether or not the bar
                // is shown.
                pnlTime.Width = dgv.Columns.Count * iRsvWidth + vScrollBar.Width;
                pnlName.Width = dgv.Columns.Count * iRsvWidth + vScrollBar.Width;
                pnlDgv.Width = dgv.Columns.Count * iRsvWidth + vScrollBar.Width;

                // Rows are 1px shorter so neighbouring rows share a border line, matching the
                // panel Top formula.
                dgv.RowTemplate.Height = iRsvHeight - 1;
                List<DataGridViewRow> drgvr = new List<DataGridViewRow>();

                // One row is created for each StaffInfo entry, which gives each chair/date pair
                // its own row.
                for (int RowRoop = 0; RowRoop < StaffInfoList.Count; RowRoop++) drgvr.Add(new DataGridViewRow());

                dgv.Rows.Add(drgvr.Count);

                // Example: five rows with iRsvHeight 30 give 5 * 29 + 1 = 146, the extra pixel
                // being the bottom border.
                dgv.Height = dgv.Rows.Count * (iRsvHeight - 1) + 1;
            }
            #endregion

            PanelCloneDelete();

            // The move and mouse-down fields are set to -1 or empty strings, so values from before
            // the rebuild do not carry into the new layout.
            iMovedTop = -1;
            iMovedLeft = -1;
            iTimeCount = -1;
            strMovedStaffCode = "";
            strMovedStaffName = "";
            strMovedStaffGender = "";
            strMovedStaffShiftS = "";
            strMovedStaffShiftE = "";
            strMovedDate = "";
            iMouseDownX = -1;
            iMouseDownY = -1;

            //スタッフ縦線
            string strBeforeStaff = "";
            // Labels are disposed from the end of the list backward, and null entries are skipped.
            if (StaffBorderList != null && StaffBorderList.Count > 0)
            {
                // Old separator labels are disposed, not just cleared, since each one was added to
                // dgv.Controls.
                for (int i = StaffBorderList.Count - 1; i >= 0; i--)
                {
                    if (StaffBorderList[i] != null)
                        StaffBorderList[i].Dispose();
                }
            }
            StaffBorderList = new List<LabelNoHit>();
            if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
            {
                for (int i = 0; i < StaffInfoList.Count; i++)
                {
                    // The first entry primes the key, so no separator is drawn at column 0.
                    // Example: keys A, A, B with width 40 put one separator at Left 2 * 40 + 1 =
                    // 81.
                    if (i == 0)
                        strBeforeStaff = StaffInfoList[i].StaffCode
                                         + StaffInfoList[i].RsvDate;
                    // A separator goes on the left edge of each column where the staff/date key
                    // changes.
                    if (strBeforeStaff != ""
                        && strBeforeStaff != StaffInfoList[i].StaffCode
                                             + StaffInfoList[i].RsvDate)
                    {
                        var border = new LabelNoHit();
                        border.Height = dgv.Height - 1;
                        border.Top = dgv.Top + 1;
                        border.Left = iRsvWidth * i + 1;
                        border.BackColor = Color.FromArgb(60, 60, 60);
                        border.Width = 1;
                        border.BringToFront();
                        dgv.Controls.Add(border);
                        StaffBorderList.Add(border);
                    }
                    strBeforeStaff = StaffInfoList[i].StaffCode + StaffInfoList[i].RsvDate;
                }
                // Shift and holiday coloring runs only after the columns and rows exist, because
                // it writes into grid cells by index.
                DispShift();
            }
            else
            {
                for (int i = 0; i < StaffInfoList.Count; i++)
                {
                    var border = new LabelNoHit();
                    border.Height = 1;
                    border.Top = iRsvHeight * i - i;
                    border.Left = 0;
                    border.BackColor = Color.FromArgb(60, 60, 60);
                    border.Width = dgv.Width + 1;
                    border.BringToFront();
                    dgv.Controls.Add(border);
                    StaffBorderList.Add(border);
                }
            }

            // The comment timers are stopped and the memo panel is hidden and cleared, so no memo
            // from the old layout stays on screen.
            tmComment.Enabled = false;
            tmCommentClose.Enabled = false;
            pnlMemo.Tag = null;
            pnlMemo.Visible = false;

            if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
            {
                //現在時刻の緑色線
                pnlDgv.Controls.Add(lblNowLine);
                lblNowLine.BorderStyle = BorderStyle.None;
                lblNowLine.BackColor = Color.MediumSeaGreen;
                lblNowLine.Width = dgv.Width - 2;
                lblNowLine.Height = 1;
                lblNowLine.Left = 1 + sc4Panel2.DisplayRectangle.X;
                // Minutes since iStartHour are converted to pixels. Example: 10:30 with a start of
                // 9, 15-minute slots and a 20px height gives 90*20/15 = 120.
                lblNowLine.Top = (((System.DateTime.Now.Hour - iStartHour) * 60 + System.DateTime.Now.Minute) * iRsvHeight / iSplitMinute) + sc4Panel2.DisplayRectangle.Y;
                lblNowLine.BringToFront();

                //現在時刻の水色線
                dgv.Controls.Add(lblNowLine2);
                lblNowLine2.BorderStyle = BorderStyle.None;
                lblNowLine2.Width = dgv.Width - 2;
                lblNowLine2.Height = 0;
                lblNowLine2.Left = 1;
                // This is the same minute-to-pixel formula as the green line, without the display
                // offset, because this label sits inside dgv.
                lblNowLine2.Top = (((System.DateTime.Now.Hour - iStartHour) * 60 + System.DateTime.Now.Minute) * iRsvHeight / iSplitMinute);

                //予約表(dgv)
                pnlDgv.Width = dgv.Width + vScrollBar.Width;
                pnlDgv.Height = dgv.Height + hScrollBar.Height;

                //スクロール制限付加
                pnlStateSpace.Width = sc4Panel1.Width;

                pnlName.Width = dgv.Width + vScrollBar.Width;
                pnlTime.Height = dgv.Height + hScrollBar.Height;

                // The horizontal scroll position is set only when bInitFlg is true; otherwise it
                // stays where it was.
                if (bInitFlg)
                {
                    //スタッフバーをスクロールした際の処理
                    if (iStaffDispStart > 1 && StaffInfoList != null && StaffInfoList.Count != 0 && Global.TableKindSwitch != Global.RSV_TABLE_KIND_担当者個人)
                    {
                        int i = 0;
                        int j = 0;
                        string strBeforeKey = "";

                        // Worked trace: columns A, A, B, C and iStaffDispStart 2. A sets j to 1
                        // and i to 1, the second A sets i to 2, and B sets j to 2 and stops the
                        // loop, so i is 2, the first column of B.
                        foreach (StaffInfo info in StaffInfoList)
                        {
                            if (strBeforeKey != info.StaffCode)
                            {
                                strBeforeKey = info.StaffCode;
                                j++;
                            }
                            // i ends up as the column index of the first column of the
                            // iStaffDispStart-th staff member.
                            if (iStaffDispStart - 1 < j)
                            {
                                break;
                            }
                            i++;
                        }
                        // The column pixel offset is scaled to the scroll range, then clamped to 0
                        // through 100.
                        int wkiStaffDispStart = (iRsvWidth * i * hScrollBar.Maximum) / (pnlName.Width - sc4Panel1.Width);

                        if (wkiStaffDispStart < 0)
                            wkiStaffDispStart = 0;
                        else if (wkiStaffDispStart > 100)
                            wkiStaffDispStart = 100;

                        hScrollBar.Value = wkiStaffDispStart;
                    }
                    else
                    {

                        // When the first staff member is the start, or in the personal layout,
                        // scrolling starts at the left edge.
                        hScrollBar.Value = 0;
                    }
                }
                // The time underline is used only in the chair layout, so it is hidden here.
                lblTimeUnderLine.Visible = false;
            }
            else
            {
                //現在時刻の緑色線
                pnlDgv.Controls.Add(lblNowLine);
                lblNowLine.BorderStyle = BorderStyle.None;
                lblNowLine.BackColor = Color.MediumSeaGreen;
                lblNowLine.Width = 1;
                lblNowLine.Height = dgv.Height;
                lblNowLine.Top = 0;
                //スタートより後なら
                if (DateTime.Now.Hour >= iStartHour)
                {
                    // Hours before iStartHour are counted as the next day. Example: start 9, now
                    // 1:00, width 20 and 15-minute slots give (1 + 24 - 9) * 60 = 960 minutes,
                    // which is 960 * 20 / 15 = 1280 pixels plus the offset.
                    lblNowLine.Left = (((System.DateTime.Now.Hour - iStartHour) * 60 + System.DateTime.Now.Minute) * iRsvWidth / iSplitMinute) + sc4Panel2.DisplayRectangle.X;
                }
                else//スタートより前なら
                {
                    lblNowLine.Left = (((System.DateTime.Now.Hour + 24 - iStartHour) * 60 + System.DateTime.Now.Minute) * iRsvWidth / iSplitMinute) + sc4Panel2.DisplayRectangle.X;
                }
                lblNowLine.BringToFront();

                //現在時刻の水色線
                dgv.Controls.Add(lblNowLine2);
                lblNowLine2.BorderStyle = BorderStyle.None;
                // The second line has zero size here. Only its Left follows the current time.
                lblNowLine2.BackColor = Color.Blue;
                lblNowLine2.Width = 0;
                lblNowLine2.Height = 0;
                lblNowLine2.Top = 0;
                //スタートより後なら
                if (DateTime.Now.Hour >= iStartHour)
                {
                    lblNowLine2.Left = (((System.DateTime.Now.Hour - iStartHour) * 60 + System.DateTime.Now.Minute) * iRsvWidth / iSplitMinute);
                }
                else//スタートより前なら
                {
                    lblNowLine2.Left = (((System.DateTime.Now.Hour + 24 - iStartHour) * 60 + System.DateTime.Now.Minute) * iRsvWidth / iSplitMinute);
                }

                //予約表(dgv)
                pnlDgv.Height = dgv.Height + hScrollBar.Height;
                pnlStaffName.Height = dgv.Height + hScrollBar.Height;
                lblTimeUnderLine.Visible = true;
                lblTimeUnderLine.Height = 1;
                lblTimeUnderLine.Width = pnlTime.Width;
                // The underline is a 1px line at a fixed 27px from the top of pnlTime, running its
                // full width.
                lblTimeUnderLine.Top = 27;
                lblTimeUnderLine.Left = 0;
                pnlTime.Controls.Add(lblTimeUnderLine);
            }

            //適当な呼び出し
            sc1Panel2_Resize(null, null);
            hScrollBar_ValueChanged(null, null);

            // dtRefreshTime records when this rebuild finished.
            dtRefreshTime = DateTime.Now;
            //最終利用した予約日のセーブ(バグにより過去日付の予約を立ててしまったため)
            Utility.WritePrivateProfileString("INIT", "YoyakuDate", cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), Global.g_IniFilePath + "予約登録.ini");
        }
        #endregion

        /// <summary>
        /// Queries 定休日登録テーブル for a row whose 定休日 equals strDate, passed as a VarChar parameter, and
        /// returns true when at least one row comes back. Callers pass dates formatted as
        /// yyyy/MM/dd.
        /// </summary>
        bool RegularHolidayCheck(string strDate)
        {
            #region SqlParameter
            List<SqlParameter> param = new List<SqlParameter>();
            param.Add(Utility.SqlParameterCreate(new SqlParameter("定休日", SqlDbType.VarChar),
                                           strDate,
                                           0,
                                           0));
            #endregion

            #region SQL作り
            DataTable dt;
            dt = new DataTable();
            StringBuilder sbSQL;
            sbSQL = new StringBuilder();

            sbSQL.Append(@"
SELECT
    定休日
FROM
    定休日登録テーブル WITH(NOLOCK)
WHERE
    定休日 = @定休日
");
            // The query is read WITH(NOLOCK), and its result rows are filled into dt.
            Utility.SelectSQL(sbSQL, dt, param);
            #endregion

            // Any matching row makes the date a regular holiday.
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        void SetRegularHolidayColor(string strDate)
        {
            // This assumes StaffInfoList lines up one-to-one with the grid columns.
            for (int iLoop = 0; iLoop < dgv.ColumnCount; iLoop++)
            {
                // Every column whose entry has this RsvDate is colored over all rows. Setting each
                // cell's Style overrides the column shading from the cell template.
                if (StaffInfoList[iLoop].RsvDate == strDate)
                {
                    for (int jLoop = 0; jLoop < dgv.Rows.Count; jLoop++)
                    {
                        dgv[iLoop, jLoop].Style.BackColor = COLOR_定休日;
                        dgv[iLoop, jLoop].Style.SelectionBackColor = COLOR_定休日;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing in the chair layout. Otherwise it disposes the old shift labels, then for
        /// each shown date either colors the holiday columns or runs SetSalonTime, SetReasonColor
        /// and SetShiftTime.
        /// </summary>
        void DispShift()
        {
            if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_椅子横)
                return;

            if (ShiftList != null)
            {
                // Old shift labels are disposed from the end backward, and null entries are
                // skipped.
                for (int i = ShiftList.Count - 1; i >= 0; i--)
                {
                    if (ShiftList[i] != null)
                        ShiftList[i].Dispose();
                }
            }
            ShiftList = new List<LabelNoHit>();

            // When there are no columns the old shift labels are still removed before returning.
            if (StaffInfoList.Count == 0)
                return;

            #region 担当者個人の場合
            if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_担当者個人)
            {
                // The personal view covers iPersonDispDay days from the chosen date, and each day
                // is checked on its own.
                for (int iLoop = 0; iLoop < iPersonDispDay; iLoop++)
                {
                    // A holiday colors its day and skips salon hours, reason colors and shift
                    // marks.
                    if (RegularHolidayCheck(cldRsvDate.SelectedDate.AddDays(iLoop).ToString("yyyy/MM/dd")))
                    {
                        SetRegularHolidayColor(cldRsvDate.SelectedDate.AddDays(iLoop).ToString("yyyy/MM/dd"));
                    }
                    else
                    {
                        //サロン予約時間
                        if (Global.GetHensuData("90109") == "1")
                        {
                            // Salon hours are shown only when that setting returns exactly the
                            // string "1".
                            SetSalonTime(cldRsvDate.SelectedDate.AddDays(iLoop).ToString("yyyy/MM/dd"));
                        }
                        SetReasonColor(cldRsvDate.SelectedDate.AddDays(iLoop).ToString("yyyy/MM/dd"));

                        // bDispShift decides whether shift times are drawn. The reason colors are
                        // applied either way.
                        if (bDispShift)
                        {
                            SetShiftTime(cldRsvDate.SelectedDate.AddDays(iLoop).ToString("yyyy/MM/dd"));
                        }
                    }
                }
            }
            #endregion
            #region それ以外
            else
            {
                // In the other staff layouts every column shares the selected date, so one check
                // covers the whole grid.
                if (RegularHolidayCheck(cldRsvDate.SelectedDate.ToString("yyyy/MM/dd")))
                {
                    SetRegularHolidayColor(cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"));
                }
                else
                {
                    //サロン予約時間
                    if (Global.GetHensuData("90109") == "1")
                    {
                        SetSalonTime(cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"));
                    }
                    SetReasonColor(cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"));

                    if (bDispShift)
                    {
                        SetShiftTime(cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"));
                    }
                }
            }
            #endregion
        }
    }
}
