/*
 * Builds parts of a reservation table: time-heading labels, chair-name labels with matching
 * StaffInfo entries, redraw switches, and the start of a drag on a reservation's end handle.
 * Global.TableKindSwitch picks the layout: for the chair-horizontal kind, time runs across the top
 * and chairs down the left; otherwise time runs down the left. Each rebuild disposes the previous
 * labels before making new ones, sized from iRsvWidth, iRsvHeight and iSplitMinute. Drawing stays
 * off after BeginControlUpdate until EndControlUpdate turns it back on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;

namespace GarvaRo.UserControls
{
    public partial class uc_予約表
    {
        /// <summary>
        /// 予約表 時間見出し（開店の5時間前から24時間分、iSplitMinute 刻み）
        /// 椅子横では上に横並び、それ以外は左に縦並び。TimeList[n] が n 番目のマスの開始時刻（H:mm）
        /// </summary>
        void DispTime(string strDate)
        {
            int iOpen;
            // A missing or non-numeric opening time falls back to 10.
            if (!int.TryParse(Global.getdata_managementTable("開店時間"), out iOpen)) iOpen = 10;
            // Opening hour minus 5, wrapped into 0–23: opening 10 gives 5, opening 3 gives 22.
            iStartHour = (iOpen + 19) % 24;

            // Old labels are disposed before the list is replaced, so repeated calls do not pile
            // labels up in pnlTime.
            foreach (Label old in TimeList) old.Dispose();
            TimeList = new List<Label>();

            bool bYoko = Global.TableKindSwitch == Global.RSV_TABLE_KIND_椅子横;
            if (bYoko) pnlTime.Height = sc4Panel1.Height;
            else pnlTime.Width = sc3.SplitterDistance - pnlTime.Left;

            DateTime dtStart = DateTime.Parse(strDate).AddHours(iStartHour);
            // The loop runs one step past a full day, so a 15-minute split makes 97 labels; the
            // last one repeats the start time 24 hours later.
            for (int i = 0; i <= 24 * 60 / iSplitMinute; i++)
            {
                DateTime dtTime = dtStart.AddMinutes(i * iSplitMinute);
                Label lbl = new Label();
                lbl.Text = dtTime.ToString("H:mm");
                // On-the-hour labels are bold and black; the rest are regular and gray.
                lbl.Font = new Font("Meiryo UI", 9F, dtTime.Minute == 0 ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point, 128);
                lbl.ForeColor = dtTime.Minute == 0 ? Color.Black : Color.Gray;
                lbl.Margin = new Padding(0);
                if (bYoko)
                {
                    lbl.TextAlign = ContentAlignment.MiddleLeft;
                    // Label n starts at n times the cell width, matching the reservation columns.
                    lbl.SetBounds(i * iRsvWidth, 0, iRsvWidth, 27);
                }
                else
                {
                    lbl.TextAlign = ContentAlignment.TopRight;
                    lbl.SetBounds(0, i * iRsvHeight, pnlTime.Width, iRsvHeight);
                }
                pnlTime.Controls.Add(lbl);
                TimeList.Add(lbl);
            }
        }

        /// <summary>
        /// 予約表 椅子一覧表示（椅子横：椅子が行、時間が列）
        /// </summary>
        void DispChairList(string strDate)
        {
            // 椅子名は左に縦、時間見出しは上に横
            sc3.SplitterDistance = 100;
            lblVisibleFalse2.Width = 100;
            lblVisibleFalse2.Height = 32;
            sc3.Panel1.Controls.Add(pnlStaffName);
            // The chair list starts one pixel above the bottom of the header panel.
            pnlStaffName.Location = new Point(0, sc4Panel1.Height - 1);
            pnlStaffName.Width = sc3.SplitterDistance;
            pnlName.Controls.Add(pnlTime);
            pnlTime.Location = new Point(0, 0);

            foreach (StaffInfo info in StaffInfoList)
            {
                // Entries may have no label, so the check avoids calling Dispose on null.
                if (info.Label != null) info.Label.Dispose();
            }
            StaffInfoList = new List<StaffInfo>();

            DataTable dt = new DataTable();
            // Only chairs with 表示FLG '1' are shown, ordered by 並び順 and then code; this row order
            // sets each chair's vertical position.
            Utility.SelectSQL(new StringBuilder("SELECT 椅子コード, 椅子コード名 FROM 椅子マスタ WITH(NOLOCK) WHERE 表示FLG = '1' ORDER BY 並び順, 椅子コード"), dt);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Label lbl = new Label();
                lbl.BackColor = Color.MediumSeaGreen;
                lbl.ForeColor = Color.White;
                lbl.Font = new Font("Meiryo UI", 9.5F, FontStyle.Bold, GraphicsUnit.Point, 128);
                lbl.BorderStyle = BorderStyle.FixedSingle;
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Margin = new Padding(0);
                // 行は境界線を1px重ねる（予約枠の Top と同じ）
                lbl.SetBounds(0, i * (iRsvHeight - 1), pnlStaffName.Width, iRsvHeight);
                lbl.Text = dt.Rows[i]["椅子コード名"].ToString().Trim();
                pnlStaffName.Controls.Add(lbl);

                StaffInfo chair = new StaffInfo();
                // The chair code is stored in StaffCode, so chairs fill the same list that staff
                // entries use.
                chair.StaffCode = dt.Rows[i]["椅子コード"].ToString();
                chair.StaffName = lbl.Text;
                chair.RsvDate = strDate;
                chair.Label = lbl;
                StaffInfoList.Add(chair);
            }
        }

        /// <summary>
        /// 描画を止める（まとめて作り直す間、ちらつかせない）
        /// </summary>
        private void BeginControlUpdate(Control control)
        {
            // WM_SETREDRAW with wParam 0 turns painting off for this control.
            SendMessage(new HandleRef(control, control.Handle), WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// 描画を再開して描き直す
        /// </summary>
        private void EndControlUpdate(Control control)
        {
            SendMessage(new HandleRef(control, control.Handle), WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
            // Painting that was skipped is not replayed, so the control and its children are
            // invalidated to be drawn again.
            control.Invalidate(true);
        }

        /// <summary>
        /// 予約枠の終了つまみを押した：伸ばす予約と元の大きさを覚える（MouseMove で伸ばし、MouseUp で保存）
        /// </summary>
        private void lblExtend_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            foreach (RsvInfo info in RsvInfoList)
            {
                if (info.ExtendLabel != sender) continue;
                rInfoExtend = info;
                // Stores the size along the time axis: the width in the chair-horizontal layout,
                // otherwise the height.
                iPanelSize = Global.TableKindSwitch == Global.RSV_TABLE_KIND_椅子横 ? info.Panel.Width : info.Panel.Height;
                // Brought to the front so the stretched panel is drawn over its neighbours.
                info.Panel.BringToFront();
                bExtendFlg = true;
                break;
            }
        }
    }
}
