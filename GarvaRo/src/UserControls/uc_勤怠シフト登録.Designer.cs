using System.Drawing;
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    partial class uc_勤怠シフト登録
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Panel pnlContent, pnlSelected;
        private Label lblRange, picHelp;
        private Button btnPrevDate, btnNextDate, btnConfirm, btnShiftPatternUp, btnShiftPatternDown, btnKijun, btnPublicHoliday, btnPaidHoliday,
            btnPaidHolidayTip, btnTrip, btnRegularHoliday, btnCancel, btnTimeChange, btnTripSelect, btnTripCancel, btnF1, btnF3, btnF5, btnF6, btnF8;

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。左に勤怠の表、右にシフトパターンと区分（pnlContent）、選択中のセル（pnlSelected）、下にファンクションキー
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            CreateShiftControls();
            SuspendLayout();

            // 年月・期間・確定・ヘルプ
            (btnPrevDate = Put(new Button(), this, "btnPrevDate", "◀", 5, 5, 40, 30)).Click += btnPrevDate_Click;
            Put(cmbYear, this, "cmbYear", null, 50, 9, 70, 24).SelectedIndexChanged += cmbYear_SelectedIndexChanged;
            Put(cmbMonth, this, "cmbMonth", null, 125, 9, 50, 24).SelectedIndexChanged += cmbMonth_SelectedIndexChanged;
            (btnNextDate = Put(new Button(), this, "btnNextDate", "▶", 180, 5, 40, 30)).Click += btnNextDate_Click;
            lblRange = Put(new Label { TextAlign = ContentAlignment.MiddleLeft }, this, "lblRange", "", 230, 5, 260, 30);
            Put(lblConfirmed, this, "lblConfirmed", null, 500, 5, 90, 30);
            (btnConfirm = Put(new Button { Visible = false }, this, "btnConfirm", "確定", 600, 5, 90, 30)).Click += btnConfirm_Click;
            (picHelp = Put(new Label { BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand }, this, "picHelp", "？", 1235, 5, 40, 30)).Click += picHelp_Click;

            // 勤怠の表（スタッフ×日）
            Put(dgv, this, "dgv", null, 5, 40, 880, 625);
            dgv.CellMouseDown += dgv_CellMouseDown;
            dgv.ColumnHeaderMouseClick += dgv_ColumnHeaderMouseClick;
            WireRowHeaderClick(dgv_RowHeaderMouseClick);

            // シフトパターン（3段ずつ表示）と区分
            pnlContent = Put(new Panel(), this, "pnlContent", null, 890, 40, 385, 255);
            // パターンはボタンと同じく、セルのどこを押しても選べるようにする
            Put(dgvShiftPattern, pnlContent, "dgvShiftPattern", null, 5, 5, 372, 134).CellClick += dgvShiftPattern_CellContentClick;
            dgvShiftPattern.MouseUp += (sender, e) => dgvShiftPattern.ClearSelection();
            (btnShiftPatternUp = Put(new Button(), pnlContent, "btnShiftPatternUp", "▲", 5, 142, 60, 28)).Click += btnShiftPatternUp_Click;
            (btnShiftPatternDown = Put(new Button(), pnlContent, "btnShiftPatternDown", "▼", 70, 142, 60, 28)).Click += btnShiftPatternDown_Click;
            (btnKijun = Put(new Button(), pnlContent, "btnKijun", "基準時間", 277, 142, 100, 28)).Click += btnKijun_Click;
            btnPublicHoliday = Put(new Button { BackColor = COLOR_PUBLIC_HOLIDAY }, pnlContent, "btnPublicHoliday", "公休", 5, 177, 90, 34);
            btnPaidHoliday = Put(new Button { BackColor = COLOR_PAID_HOLIDAY }, pnlContent, "btnPaidHoliday", "有休", 99, 177, 90, 34);
            btnPaidHolidayTip = Put(new Button { BackColor = COLOR_PAID_HOLIDAY }, pnlContent, "btnPaidHolidayTip", "有休(TIPTOP)", 193, 177, 90, 34);
            btnTrip = Put(new Button { BackColor = COLOR_TRIP }, pnlContent, "btnTrip", "出張/ヘルプ", 287, 177, 90, 34);
            btnRegularHoliday = Put(new Button { BackColor = COLOR_REGULAR_HOLIDAY }, pnlContent, "btnRegularHoliday", "定休日", 5, 217, 90, 34);
            btnCancel = Put(new Button(), pnlContent, "btnCancel", "取消", 99, 217, 90, 34);
            btnTimeChange = Put(new Button(), pnlContent, "btnTimeChange", "時間変更", 193, 217, 90, 34);
            foreach (Button button in new[] { btnPublicHoliday, btnPaidHoliday, btnPaidHolidayTip, btnTrip, btnRegularHoliday, btnCancel, btnTimeChange })
                button.Click += ShiftButton_Click;

            // 選択中のセル（スタッフ・日付・パターン・出社～退社・ヘルプ先）
            pnlSelected = Put(new Panel { BorderStyle = BorderStyle.FixedSingle }, this, "pnlSelected", null, 890, 300, 385, 140);
            Put(lblSelectedStaff, pnlSelected, "lblSelectedStaff", "", 5, 5, 373, 26);
            Put(lblSelectedDate, pnlSelected, "lblSelectedDate", "", 5, 35, 180, 26);
            Put(lblSelectedPattern, pnlSelected, "lblSelectedPattern", "", 190, 35, 188, 26);
            Put(cmbSelectedHourS, pnlSelected, "cmbSelectedHourS", null, 5, 67, 55, 24).SelectedIndexChanged += cmbSelectedHourS_SelectedIndexChanged;
            Put(cmbSelectedMinuteS, pnlSelected, "cmbSelectedMinuteS", null, 63, 67, 55, 24).SelectedIndexChanged += cmbSelectedMinuteS_SelectedIndexChanged;
            Put(cmbSelectedHourE, pnlSelected, "cmbSelectedHourE", null, 140, 67, 55, 24).SelectedIndexChanged += cmbSelectedHourE_SelectedIndexChanged;
            Put(cmbSelectedMinuteE, pnlSelected, "cmbSelectedMinuteE", null, 198, 67, 55, 24).SelectedIndexChanged += cmbSelectedMinuteE_SelectedIndexChanged;
            Put(cmbSelectedRestTime, pnlSelected, "cmbSelectedRestTime", null, 260, 67, 70, 24).Visible = false;
            Put(lblSelectedTrip, pnlSelected, "lblSelectedTrip", "", 5, 100, 230, 30);
            (btnTripSelect = Put(new Button(), pnlSelected, "btnTripSelect", "ヘルプ先", 240, 100, 70, 30)).Click += btnTripSelect_Click;
            (btnTripCancel = Put(new Button(), pnlSelected, "btnTripCancel", "取消", 313, 100, 65, 30)).Click += btnTripCancel_Click;

            // ファンクションキー（F5 はこのクラスに処理が無い）
            (btnF1 = Put(new Button { Enabled = false }, this, "btnF1", "", 5, 672, 130, 42)).Click += btnF1_Click;
            (btnF3 = Put(new Button(), this, "btnF3", "F3 登録", 140, 672, 130, 42)).Click += btnF3_Click;
            btnF5 = Put(new Button(), this, "btnF5", "F5", 275, 672, 130, 42);
            (btnF6 = Put(new Button(), this, "btnF6", "F6 パターン登録", 410, 672, 130, 42)).Click += btnF6_Click;
            (btnF8 = Put(new Button(), this, "btnF8", "F8 戻る", 1145, 672, 130, 42)).Click += btnF8_Click;

            Font = new Font("Meiryo UI", 9.75F);
            BackColor = Color.FromArgb(222, 251, 255);
            Name = "uc_勤怠シフト登録";
            Size = new Size(1280, 720);
            Load += uc_勤怠シフト登録_Load;
            ResumeLayout(false);
        }
    }
}
