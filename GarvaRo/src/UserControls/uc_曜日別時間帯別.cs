/*
 * Holds the state and handlers of a user control that shows a graph by weekday and time slot. The
 * fields keep the selection state (weekdays, hours, business-day counts, per-customer averages,
 * time axis, rounding mode, front date and staff code) that the rest of the class fills. Load runs
 * Init, then DefaultSet, then the sc1 click handler. The search-panel toggle calls that same
 * handler again, so each refresh of the view shown here goes through sc1_Click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarvaRo.Forms;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 曜日別時間帯別グラフ（コンストラクタ・Load・カレンダ・戻る）
    /// </summary>
    public partial class uc_曜日別時間帯別 : uc_ベース用
    {
        #region 変数
        /// <summary>集計する曜日</summary>
        private List<enumWeekday> Week = new List<enumWeekday>();
        /// <summary>集計する時（時間帯別）</summary>
        private List<string> Time = new List<string>();
        /// <summary>期間の営業日数（集計する曜日の数だけ同じ値）</summary>
        private List<string> BusinessDay = new List<string>();
        /// <summary>曜日ごとの営業日数</summary>
        private List<string> BusinessDaySplit = new List<string>();
        /// <summary>客単価（全体・分類1・分類2）</summary>
        private List<decimal> UriCus1 = new List<decimal>();
        private List<decimal> UriCus2 = new List<decimal>();
        private List<decimal> UriCus3 = new List<decimal>();
        /// <summary>時間軸の時（開店時間の5時間前から25個）</summary>
        private List<string> TimeList = new List<string>();
        /// <summary>時間軸の最初の時</summary>
        private DateTime StartTime;
        /// <summary>選択した時間帯の数</summary>
        private int CheckCount;
        /// <summary>丸め区分（0:四捨五入 1:切り捨て 2:切り上げ）</summary>
        private string Rounding = "0";
        /// <summary>フロント日付（選べる日付の上限）</summary>
        private DateTime p_FrontDate;
        /// <summary>集計する担当者</summary>
        private string p_StaffCode = "";
        #endregion

        #region コンストラクタ
        public uc_曜日別時間帯別()
        {
            InitializeComponent();
        }
        #endregion

        #region イベント
        private void uc_曜日別時間帯別_Load(object sender, EventArgs e)
        {
            Init();
            DefaultSet();
            // The handler is called directly, with sc1 as the sender, so the first view appears
            // without a click. It runs last so that Init and DefaultSet have already run.
            sc1_Click(sc1, EventArgs.Empty);
        }

        /// <summary>
        /// 開始日のカレンダを開く
        /// </summary>
        private void btnDate_Click(object sender, EventArgs e)
        {
            ShowCalendar(lblReservationDate, 13);
        }

        /// <summary>
        /// 終了日のカレンダを開く
        /// </summary>
        private void btnDateEnd_Click(object sender, EventArgs e)
        {
            // The end-date calendar is shifted by the Left of its own label. For example, a Left
            // of 150 puts the calendar at pnlDate's X plus 163.
            ShowCalendar(lblReservationDateEnd, lblReservationDateEnd.Left + 13);
        }

        /// <summary>
        /// フリー分析（検索条件部）を開く・閉じる
        /// </summary>
        private void btnFree_Click(object sender, EventArgs e)
        {
            c1SplitterPanel2.Collapsed = !c1SplitterPanel2.Collapsed;
            // The view is rebuilt after the panel changes state, so it runs with the panel already
            // collapsed or expanded.
            sc1_Click(sc1, e);
        }

        /// <summary>
        /// 集計する担当者を選ぶ
        /// </summary>
        private void lblStaffName_Click(object sender, EventArgs e)
        {
            using (fm_マスタ選択 fm = new fm_マスタ選択(enumMasterSelect.担当者_出勤なし, ""))
            {
                // Cancelling the dialog leaves the previous staff code and label unchanged.
                if (fm.ShowDialog() != DialogResult.OK) return;
                p_StaffCode = fm.p_SelectedColumn1;
                lblStaffName.Text = fm.p_SelectedColumn2;
            }
        }

        /// <summary>
        /// F8 戻る
        /// </summary>
        private void buttonF8_Click(object sender, EventArgs e)
        {
            // F8 reuses button8_Click and then closes the form two parents up. The cast throws
            // unless this control sits exactly two levels inside an fm_GarvaRo.
            button8_Click(sender, e);
            ((fm_GarvaRo)this.Parent.Parent).Close();
        }
        #endregion

        /// <summary>
        /// 日付ラベルの日付でカレンダを期間欄の下に出す（開始日は期間欄の左端+13の位置）
        /// </summary>
        private void ShowCalendar(Label label, int x)
        {
            // Y is found by mapping pnlDate's location through screen coordinates into this
            // control's coordinates, so any nesting inside other panels is counted. X uses
            // pnlDate's own X relative to its parent.
            Point pnt = this.PointToClient(pnlDate.Parent.PointToScreen(pnlDate.Location));
            // The label text must parse as a date, or DateTime.Parse throws before the calendar is
            // shown.
            cldRsvDate.SelectedDate = DateTime.Parse(label.Text);
            cldRsvDate.Location = new Point(pnlDate.Location.X + x, pnt.Y + pnlDate.Height);
            lblCldControl.Location = new Point(cldRsvDate.Left - 10, cldRsvDate.Top - 10);
            lblCldControl.Visible = true;
            cldRsvDate.Visible = true;
            lblCldControl.BringToFront();
            // The calendar is brought forward after the label, so it ends up on top of the label
            // placed 10 pixels above and to the left of it.
            cldRsvDate.BringToFront();
        }
    }
}

