/*
 * Lists bookings over a date range, filtered by staff, time and web-booking kind, and handles the
 * list's row buttons, printing and closing. On load, search conditions saved in the config are
 * read once and then blanked, the web-kind combo is filled, the list is searched, the saved scroll
 * row is restored, and dirty tracking starts from that state. A calendar popup with a 10 px frame
 * around it fills either the start or the end date label. F1 passes DataTableForPrint and the
 * current filters to a single print form, and F8 stops the refresh timer, runs the global clean-up
 * calls and closes the hosting form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using GarvaRo.Forms;
using WinformsDirtyTracking;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 予約一覧（コンストラクタ・Load・期間・担当者・時間・一覧の行・印刷・戻る）
    /// </summary>
    public partial class uc_予約一覧 : uc_ベース用
    {
        /// <summary>印刷する行（RedisplayList が一覧と同じ並びで作る）</summary>
        private DataTable DataTableForPrint = null;
        private SlightlyMoreSophisticatedDirtyTracker _dirtyTracker;
        /// <summary>絞り込む担当者の従業者コード（lblStaffName には呼名）</summary>
        private string p_StaffCode = "";
        private int lngPrtTblNoCnt = 0;
        /// <summary>一覧の縦スクロールバーの有無（0:無し 1:有り 2:来店登録後）</summary>
        private int p_ScFlg = 0;
        private bool isOnlyWebNolook = false;
        /// <summary>スクロールバーが無いときの一覧の幅</summary>
        private int i_width = 0;
        private bool ScrollFLG = false;
        private int p_ComingHour, p_ComingMinute;
        /// <summary>予約を動かしている枠（一覧では使わないので常にnull）</summary>
        private Panel pnlMove = null;
        /// <summary>WEB予約の未読・既読のアイコン（キャンセル一覧では押せるボタンの絵）</summary>
        private readonly Image Before = Properties.Resources.赤, After = Properties.Resources.青;
        private readonly Image btnBefore = Properties.Resources.ボタン未読, btnAfter = Properties.Resources.ボタン既読;
        /// <summary>カレンダで選んだ日を入れる日付（開始か終了）</summary>
        private Label p_CldTarget;
        /// <summary>印刷画面</summary>
        private fm_印刷 printForm;

        #region コンストラクタ
        public uc_予約一覧()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// 期間（表から来たときはその日、他の画面から戻ったときは保存した条件）を入れて検索し、
        /// 他の画面に行く前に開いていた予約があれば予約登録を開き直す
        /// </summary>
        private void uc_予約一覧_Load(object sender, EventArgs e)
        {
            ClmChk_All();
            connected = NetworkConnectCheck();
            // 従業者は社員番号の照合のたびに読む
            p_StaffList = null;
            // The width with no vertical scrollbar is taken here, before RedisplayList runs.
            i_width = dgv_ReservationList.Width;
            // 来店確認（90276）では会員番号・電話番号の入力欄を出す
            textMemberNo.Visible = Global.GetHensuData("90276") == "1";
            // The front date uses the same pattern that SetPeriod and the calendar write, so every
            // date label shares one format.
            string front = DateTime.Parse(Global.GetFrontDate()).ToString("yyyy年MM月dd日(ddd)");
            lblFrontDate.Text = front;
            // A saved FrontReservationDate replaces Global.ReservationDate, and an empty value
            // falls back to the front date, so the date labels below are never left with an empty
            // default.
            if (Global.ReadConfig("FrontReservationDate", "") != "") Global.ReservationDate = Global.ReadConfig("FrontReservationDate", "");
            if (Global.ReservationDate == "") Global.ReservationDate = front;
            // Each label takes its saved config value when one exists and Global.ReservationDate
            // otherwise. For example, with no saved values and a front date of the 5th, both ends
            // become the 5th.
            lblReservationDate.Text = Global.ReadConfig("ReservationDate", "") != "" ? Global.ReadConfig("ReservationDate", "") : Global.ReservationDate;
            lblReservationDateEnd.Text = Global.ReadConfig("ReservationDateEnd", "") != "" ? Global.ReadConfig("ReservationDateEnd", "") : Global.ReservationDate;
            lblReservationStart.Text = Global.ReadConfig("StartTimeHours", "");
            // The keys are blanked right after being read, so the saved conditions apply only to
            // this one load.
            foreach (string key in new[] { "FrontReservationDate", "ReservationDate", "ReservationDateEnd", "StartTimeHours" }) Global.RewriteConfig(key, "");
            // WEB予約種別：空（すべて）と経路（かんざし連携ならかんざしマスタの経路名）
            cmbKindWEB.Items.Add("");
            // Any setting value other than "4" gives the four fixed route names. "4" reads the
            // names from かんざしマスタ instead.
            if (Global.GetHensuData("90105") != "4") cmbKindWEB.Items.AddRange(new object[] { "PC予約", "HPB", "リザービア", "BeautyMerit" });
            else
            {
                DataTable dt = new DataTable();
                Utility.SelectSQL(new StringBuilder("SELECT 経路名 FROM かんざしマスタ WITH(NOLOCK)"), dt);
                foreach (DataRow dr in dt.Rows) cmbKindWEB.Items.Add(dr["経路名"].ToString());
            }
            // These two entries are appended in both branches, after the route names.
            cmbKindWEB.Items.AddRange(new object[] { "アプリ", "asmobi" });
            // Index 0 is the empty entry, which the combo's own comment treats as all kinds.
            cmbKindWEB.SelectedIndex = 0;
            ToConfigSet();

            RedisplayList();
            // 戻ったときは前のスクロール位置にする
            int row;
            // The saved row is used only when it parses and lies between 1 and Rows.Count - 1. Row
            // 0, an out-of-range row or an empty value leaves the default scroll.
            if (int.TryParse(Global.ReadConfig("Scroll", ""), out row) && row > 0 && row < dgv_ReservationList.Rows.Count) dgv_ReservationList.FirstDisplayedScrollingRowIndex = row;
            // The key is blanked so a later load does not reuse the row.
            Global.RewriteConfig("Scroll", "");
            // The tracker is created only after the search and scroll have filled the controls,
            // and it is then marked clean, so values set while loading do not count as edits.
            _dirtyTracker = new SlightlyMoreSophisticatedDirtyTracker(this);
            _dirtyTracker.MarkAsClean();
            CheckDisp();
        }

        #region 期間
        /// <summary>開始日のカレンダを開く</summary>
        private void btnDate_Click(object sender, EventArgs e)
        {
            ShowCalendar(btnDate, lblReservationDate);
        }

        /// <summary>終了日のカレンダを開く</summary>
        private void btnDateEnd_Click(object sender, EventArgs e)
        {
            ShowCalendar(btnDateEnd, lblReservationDateEnd);
        }

        /// <summary>
        /// ボタンの下にカレンダを出す（もう一度押すと閉じる）。外側の枠からマウスが出ても閉じる
        /// </summary>
        private void ShowCalendar(Button btn, Label target)
        {
            // Pressing the same button while its calendar is open closes it. Pressing the other
            // button retargets the open calendar.
            if (cldRsvDate.Visible && p_CldTarget == target)
            {
                HideCalendar();
                return;
            }
            p_CldTarget = target;
            DateTime date;
            // An unparsable label, such as an empty one, falls back to the front date.
            cldRsvDate.SelectedDate = DateTime.TryParse(target.Text, out date) ? date : DateTime.Parse(Global.GetFrontDate());
            // The button's bottom-left corner is converted to this control's coordinates, so the
            // calendar opens just below the button.
            Point pt = PointToClient(btn.PointToScreen(new Point(0, btn.Height)));
            // Adding the frame and calendar to this control places them in its coordinate space,
            // so the computed point applies.
            Controls.Add(lblCldControl);
            Controls.Add(cldRsvDate);
            cldRsvDate.Location = pt;
            // The frame label is 10 px larger than the calendar on every side.
            // lblCldControl_MouseLeave relies on this margin.
            lblCldControl.SetBounds(pt.X - 10, pt.Y - 10, cldRsvDate.Width + 20, cldRsvDate.Height + 20);
            lblCldControl.Visible = cldRsvDate.Visible = true;
            lblCldControl.BringToFront();
            cldRsvDate.BringToFront();
        }

        private void HideCalendar()
        {
            lblCldControl.Visible = cldRsvDate.Visible = false;
        }

        /// <summary>カレンダの日を開始日か終了日に入れて閉じる</summary>
        private void cldRsvDate_ClickDate(object sender, CyroTix.Win.Control.ClickDateEventArgs e)
        {
            // p_CldTarget is null until a calendar has been opened once. In that case the date is
            // dropped and the popup only closes.
            if (p_CldTarget != null) p_CldTarget.Text = cldRsvDate.SelectedDate.ToString("yyyy年MM月dd日(ddd)");
            HideCalendar();
        }

        /// <summary>カレンダの外側の枠からマウスが出たら閉じる</summary>
        private void lblCldControl_MouseLeave(object sender, EventArgs e)
        {
            // The cursor is measured in calendar coordinates, so the 10 px margin of the frame can
            // be tested directly.
            Point pt = cldRsvDate.PointToClient(Cursor.Position);
            // The popup closes only when the cursor is 10 px or more outside the calendar on some
            // side. Leaving the frame label onto the calendar itself keeps it open.
            if (pt.X <= -10 || pt.Y <= -10 || pt.X >= cldRsvDate.Width + 10 || pt.Y >= cldRsvDate.Height + 10) HideCalendar();
        }

        /// <summary>期間をフロント日付の1日にする</summary>
        private void btnFrontDate_Click(object sender, EventArgs e)
        {
            SetPeriod(DateTime.Parse(Global.GetFrontDate()), DateTime.Parse(Global.GetFrontDate()));
        }

        /// <summary>期間を1日前にずらす</summary>
        private void btnPrevDate_Click(object sender, EventArgs e)
        {
            // Both ends move by the same amount, so the length of the range is kept. For example,
            // the 10th to the 12th becomes the 9th to the 11th.
            SetPeriod(DateTime.Parse(lblReservationDate.Text).AddDays(-1), DateTime.Parse(lblReservationDateEnd.Text).AddDays(-1));
        }

        /// <summary>期間を1日後にずらす</summary>
        private void btnNextDate_Click(object sender, EventArgs e)
        {
            SetPeriod(DateTime.Parse(lblReservationDate.Text).AddDays(1), DateTime.Parse(lblReservationDateEnd.Text).AddDays(1));
        }

        /// <summary>
        /// The period only changes the labels. The list is searched again separately.
        /// </summary>
        private void SetPeriod(DateTime from, DateTime to)
        {
            lblReservationDate.Text = from.ToString("yyyy年MM月dd日(ddd)");
            lblReservationDateEnd.Text = to.ToString("yyyy年MM月dd日(ddd)");
            HideCalendar();
        }
        #endregion

        #region 担当者・時間
        /// <summary>担当者を選ぶ</summary>
        private void btnSelectStaff_Click(object sender, EventArgs e)
        {
            using (fm_マスタ選択 fm = new fm_マスタ選択(enumMasterSelect.担当者_出勤なし, ""))
            {
                // A cancelled dialog keeps the current staff filter.
                if (fm.ShowDialog() != DialogResult.OK) return;
                p_StaffCode = fm.p_SelectedColumn1;
                lblStaffName.Text = fm.p_SelectedColumn2;
            }
        }

        /// <summary>担当者の絞り込みをやめる</summary>
        private void btnStaffClear_Click(object sender, EventArgs e)
        {
            p_StaffCode = "";
            lblStaffName.Text = "";
        }

        /// <summary>開始・終了の時間を数値入力で入れる（1000 で 10:00）</summary>
        private void lblReservationTime_Click(object sender, EventArgs e)
        {
            Label target = (Label)sender;
            DateTime time;
            // The current label text is converted to HHmm as the start value, with 0 when it does
            // not parse. For example, 10:05 gives 1005, in a range of 0 to 2359.
            using (fm_数値入力 fm = new fm_数値入力(DateTime.TryParse(target.Text, out time) ? time.Hour * 100 + time.Minute : 0, 0, 2359))
            {
                // The entered number is split into hundreds and remainder. For example, 1430 gives
                // TimeSpan(14, 30), shown as "14:30", and 1275 carries over to 13:15.
                if (fm.ShowDialog() == DialogResult.OK) target.Text = new TimeSpan((int)fm.p_Value / 100, (int)fm.p_Value % 100, 0).ToString(@"hh\:mm");
            }
        }

        /// <summary>時間の絞り込みをやめる</summary>
        private void btnTimeClear_Click(object sender, EventArgs e)
        {
            // Blank labels are the no-time-filter state, and the print header copies them as they
            // are.
            lblReservationStart.Text = "";
            lblReservationEnd.Text = "";
        }
        #endregion

        /// <summary>WEB予約の条件を変えたら一覧にフォーカスを戻す（検索で反映）</summary>
        private void ChangeConditionWEB(object sender)
        {
            // Focus is moved only if the list does not already have it.
            if (this.ActiveControl != dgv_ReservationList) this.ActiveControl = dgv_ReservationList;
        }

        /// <summary>
        /// 一覧の行のボタン：WEB予約アイコン（キャンセルの既読・未読）、顧客、登録、当日メモの表示
        /// </summary>
        private void dgv_ReservationList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row or header column arrive with index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewCell cell = dgv_ReservationList.Rows[e.RowIndex].Cells[e.ColumnIndex];
            switch (dgv_ReservationList.Columns[e.ColumnIndex].Name)
            {
                case "WEB予約アイコン":
                    // An icon acts only when its cell has both an image and a Tag.
                    if (cell.Value != null && cell.Tag != null) IconClick(e);
                    break;
                case "顧客":
                    // Rows may turn these cells into text cells through SetTextCell, so only real
                    // button cells act.
                    if (cell is DataGridViewButtonCell) TransitionCustomer(e);
                    break;
                case "登録":
                    if (cell is DataGridViewButtonCell) TransitionRegistration(e);
                    break;
                case "当日メモ表示":
                    // The memo comes from the 当日メモ column of the same row. Convert.ToString turns
                    // a null value into an empty message.
                    if (cell is DataGridViewButtonCell) MessageBox.Show(Convert.ToString(dgv_ReservationList.Rows[e.RowIndex].Cells["当日メモ"].Value), "当日メモ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }

        /// <summary>行のボタンを文字のセルにする（Mono はセルの代入を差し込みにするので、押し出された元のセルを除く）</summary>
        private static void SetTextCell(DataGridViewRow row, string column)
        {
            int i = row.DataGridView.Columns[column].Index;
            row.Cells[i] = new DataGridViewTextBoxCell();
            // When the assignment has pushed the old cell to i + 1, the row has one cell more than
            // there are columns, and that extra cell is removed.
            if (row.Cells.Count > row.DataGridView.Columns.Count) row.Cells.RemoveAt(i + 1);
        }

        /// <summary>
        /// WEB予約の顧客が店舗の顧客マスタに無ければWEBの顧客マスタから追加する
        /// </summary>
        private void INSERT_顧客マスタ(string strCusCode)
        {
            DataTable dt = new DataTable();
            Utility.SelectSQL(new StringBuilder("SELECT 顧客コード FROM 顧客マスタ WITH(NOLOCK) WHERE 顧客コード = @顧客コード"), dt,
                new System.Collections.Generic.List<SqlParameter> { Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), strCusCode) });
            // A customer already in the store master is left as it is, and the web master is not
            // queried.
            if (dt.Rows.Count > 0) return;
            // The web customer is looked up by both the store code and the customer code.
            DataTable web = Utility.SelectSQL_WEB(Utility.connStringWeb, new StringBuilder("SELECT * FROM 顧客マスタ WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 顧客コード = @顧客コード"),
                new System.Collections.Generic.List<SqlParameter> { Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode),
                    Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), strCusCode) });
            // A null result or no matching row inserts nothing. Otherwise only the first row is
            // inserted.
            if (web != null && web.Rows.Count > 0) Global.Insert顧客マスタFromWEB(web.Rows[0], "予約一覧");
        }

        #region ファンクションキー
        /// <summary>
        /// F1 印刷：一覧（印刷対象の行）と条件を印刷画面に出す
        /// </summary>
        private void btnF1_Click(object sender, EventArgs e)
        {
            // Printing needs both a built print table and at least one row on screen.
            if (DataTableForPrint == null || dgv_ReservationList.Rows.Count == 0)
            {
                MessageBox.Show("印刷する予約がありません。", "予約一覧", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Global.GamenLog(DateTime.Now, "フロント処理", "予約一覧（.net）", "F1 印刷");
            // The status is the text of the first panel shown in HotPink, checked in the order
            // not-arrived, arrived, provisional, then finished. If none is pink, the all button's
            // text is used.
            string status = pnlNotCom.BackColor == Color.HotPink ? btnNotCom.Text : pnlNowCom.BackColor == Color.HotPink ? btnNowCom.Text :
                pnlTemporary.BackColor == Color.HotPink ? btnTemporary.Text : pnlEndCom.BackColor == Color.HotPink ? btnEndCom.Text : btnAllCom.Text;
            BookingViewModel header = new BookingViewModel
            {
                StrDateFrom = lblReservationDate.Text,
                StrDateTo = lblReservationDateEnd.Text,
                StrTimeFrom = lblReservationStart.Text,
                StrTimeTo = lblReservationEnd.Text,
                StaffName = lblStaffName.Text,
                IsBookingDate = !rbtnReceptionDay.Checked,
                IsCancel = rbtnCancel.Checked,
                IsShowSub = !rbtnUndispSub.Checked,
                BookingStatus = rbtnUnreadWEB.Checked ? "" : status,
                WebBooking = rbtnUnreadWEB.Checked ? "全未読" : rbtnOnlyWEB.Checked ? "WEB予約のみ" : "全ての予約",
                WebBookingType = cmbKindWEB.Text
            };
            // Any print form still open is closed first, so only one print form exists at a time.
            if (printForm != null && !printForm.IsDisposed) printForm.Close();
            printForm = new fm_印刷(DataTableForPrint, header);
            printForm.Show();
        }

        /// <summary>
        /// F8 戻る：一覧を閉じる（予約表から来たときは予約表が再表示される）
        /// </summary>
        private void btnF8_Click(object sender, EventArgs e)
        {
            // The timer is stopped first so that no refresh tick runs while the control is
            // closing.
            tmRefresh.Enabled = false;
            if (printForm != null && !printForm.IsDisposed) printForm.Close();
            Global.MultiDelete();
            Global.MultiDelete2();
            Global.ConfigReset();
            // The NetScreen entry in Astaff2.ini is blanked before the hosting form closes.
            Utility.WritePrivateProfileString("INIT", "NetScreen", "", Global.g_IniFilePath + "Astaff2.ini");
            ((fm_GarvaRo)Parent.Parent).Close();
        }

        /// <summary>F12 は一覧では使わない（ボタンは無効）</summary>
        private void btnF12_Click(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
