using System.Drawing;
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    partial class uc_勤怠シフト登録_DORRIRIA
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Panel pnlContent, pnlSelected;
        private Label lblRange, lblNetworkError, picHelp;
        private Button btnPrevDate, btnNextDate, btnConfirm, btnShiftPatternUp, btnShiftPatternDown, btnPublicHoliday, btnPaidHoliday, btnTrip,
            btnSpecialHoliday, btnSeasonHoliday, btnLeave, btnRetirement, btnAbsence, btnRegularHoliday, btnCancel, btnTimeChange,
            btnTripSelect, btnTripCancel, btnF1, btnF3, btnF5, btnF6, btnF8, btnF12;

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。左に勤怠の表、右にシフトパターンと区分（pnlContent）、選択中のセル（pnlSelected）、下にファンクションキー
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            CreateShiftControls();
            SuspendLayout();

            // 年月・期間・確定・本部の接続・ヘルプ
            (btnPrevDate = Put(new Button(), this, "btnPrevDate", "◀", 5, 5, 40, 30)).Click += btnPrevDate_Click;
            Put(cmbYear, this, "cmbYear", null, 50, 9, 70, 24).SelectedIndexChanged += cmbYear_SelectedIndexChanged;
            Put(cmbMonth, this, "cmbMonth", null, 125, 9, 50, 24).SelectedIndexChanged += cmbMonth_SelectedIndexChanged;
            (btnNextDate = Put(new Button(), this, "btnNextDate", "▶", 180, 5, 40, 30)).Click += btnNextDate_Click;
            lblRange = Put(new Label { TextAlign = ContentAlignment.MiddleLeft }, this, "lblRange", "", 230, 5, 260, 30);
            Put(lblConfirmed, this, "lblConfirmed", null, 500, 5, 90, 30);
            (btnConfirm = Put(new Button(), this, "btnConfirm", "確定", 600, 5, 90, 30)).Click += btnConfirm_Click;
            lblNetworkError = Put(new Label { Visible = false, ForeColor = Color.Red, TextAlign = ContentAlignment.MiddleLeft }, this, "lblNetworkError", "本部に接続できません", 700, 5, 250, 30);
            (picHelp = Put(new Label { BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand }, this, "picHelp", "？", 1235, 5, 40, 30)).Click += picHelp_Click;

            // 勤怠の表（スタッフ×日）
            Put(dgv, this, "dgv", null, 5, 40, 880, 625);
            dgv.CellMouseDown += dgv_CellMouseDown;
            dgv.ColumnHeaderMouseClick += dgv_ColumnHeaderMouseClick;
            WireRowHeaderClick(dgv_RowHeaderMouseClick);

            // シフトパターン（2段ずつ表示）と区分
            pnlContent = Put(new Panel(), this, "pnlContent", null, 890, 40, 385, 255);
            // パターンはボタンと同じく、セルのどこを押しても選べるようにする
            Put(dgvShiftPattern, pnlContent, "dgvShiftPattern", null, 5, 5, 372, 90).CellClick += dgvShiftPattern_CellContentClick;
            dgvShiftPattern.MouseUp += (sender, e) => dgvShiftPattern.ClearSelection();
            (btnShiftPatternUp = Put(new Button(), pnlContent, "btnShiftPatternUp", "▲", 5, 98, 60, 28)).Click += btnShiftPatternUp_Click;
            (btnShiftPatternDown = Put(new Button(), pnlContent, "btnShiftPatternDown", "▼", 70, 98, 60, 28)).Click += btnShiftPatternDown_Click;
            btnPublicHoliday = Put(new Button { BackColor = COLOR_PUBLIC_HOLIDAY }, pnlContent, "btnPublicHoliday", "公休", 5, 133, 90, 34);
            btnPaidHoliday = Put(new Button { BackColor = COLOR_PAID_HOLIDAY }, pnlContent, "btnPaidHoliday", "有休", 99, 133, 90, 34);
            btnTrip = Put(new Button { BackColor = COLOR_TRIP }, pnlContent, "btnTrip", "出張/ヘルプ", 193, 133, 90, 34);
            btnAbsence = Put(new Button { BackColor = COLOR_SPECIAL_HOLIDAY }, pnlContent, "btnAbsence", "欠勤", 287, 133, 90, 34);
            btnSpecialHoliday = Put(new Button { BackColor = COLOR_SPECIAL_HOLIDAY }, pnlContent, "btnSpecialHoliday", "特別休", 5, 173, 90, 34);
            btnSeasonHoliday = Put(new Button { BackColor = COLOR_SPECIAL_HOLIDAY }, pnlContent, "btnSeasonHoliday", "季節休", 99, 173, 90, 34);
            btnLeave = Put(new Button { BackColor = COLOR_SPECIAL_HOLIDAY }, pnlContent, "btnLeave", "休職", 193, 173, 90, 34);
            btnRetirement = Put(new Button { BackColor = COLOR_SPECIAL_HOLIDAY }, pnlContent, "btnRetirement", "退職", 287, 173, 90, 34);
            btnRegularHoliday = Put(new Button { BackColor = COLOR_REGULAR_HOLIDAY }, pnlContent, "btnRegularHoliday", "定休日", 5, 213, 90, 34);
            btnCancel = Put(new Button(), pnlContent, "btnCancel", "クリア", 99, 213, 90, 34);
            btnTimeChange = Put(new Button(), pnlContent, "btnTimeChange", "時間変更", 193, 213, 90, 34);
            foreach (Button button in new[] { btnPublicHoliday, btnPaidHoliday, btnTrip, btnAbsence, btnSpecialHoliday, btnSeasonHoliday, btnLeave, btnRetirement, btnRegularHoliday, btnCancel, btnTimeChange })
                button.Click += ShiftButton_Click;

            // 選択中のセル（スタッフ・日付・パターン・出社～退社・休憩・ヘルプ先）
            pnlSelected = Put(new Panel { BorderStyle = BorderStyle.FixedSingle }, this, "pnlSelected", null, 890, 300, 385, 140);
            Put(lblSelectedStaff, pnlSelected, "lblSelectedStaff", "", 5, 5, 373, 26);
            Put(lblSelectedDate, pnlSelected, "lblSelectedDate", "", 5, 35, 180, 26);
            Put(lblSelectedPattern, pnlSelected, "lblSelectedPattern", "", 190, 35, 188, 26);
            Put(cmbSelectedHourS, pnlSelected, "cmbSelectedHourS", null, 5, 67, 55, 24).SelectedIndexChanged += cmbSelectedHourS_SelectedIndexChanged;
            Put(cmbSelectedMinuteS, pnlSelected, "cmbSelectedMinuteS", null, 63, 67, 55, 24).SelectedIndexChanged += cmbSelectedMinuteS_SelectedIndexChanged;
            Put(cmbSelectedHourE, pnlSelected, "cmbSelectedHourE", null, 140, 67, 55, 24).SelectedIndexChanged += cmbSelectedHourE_SelectedIndexChanged;
            Put(cmbSelectedMinuteE, pnlSelected, "cmbSelectedMinuteE", null, 198, 67, 55, 24).SelectedIndexChanged += cmbSelectedMinuteE_SelectedIndexChanged;
            Put(cmbSelectedRestTime, pnlSelected, "cmbSelectedRestTime", null, 290, 67, 88, 24).SelectedIndexChanged += cmbSelectedRestTime_SelectedIndexChanged;
            Put(lblSelectedTrip, pnlSelected, "lblSelectedTrip", "", 5, 100, 230, 30);
            (btnTripSelect = Put(new Button(), pnlSelected, "btnTripSelect", "ヘルプ先", 240, 100, 70, 30)).Click += btnTripSelect_Click;
            (btnTripCancel = Put(new Button(), pnlSelected, "btnTripCancel", "取消", 313, 100, 65, 30)).Click += btnTripCancel_Click;

            // ファンクションキー（F1 はこのクラスに処理が無い）
            btnF1 = Put(new Button { Enabled = false }, this, "btnF1", "", 5, 672, 130, 42);
            (btnF3 = Put(new Button(), this, "btnF3", "F3 登録", 140, 672, 130, 42)).Click += btnF3_Click;
            (btnF5 = Put(new Button(), this, "btnF5", "F5 元に戻す", 275, 672, 130, 42)).Click += btnF5_Click;
            (btnF6 = Put(new Button(), this, "btnF6", "F6 パターン登録", 410, 672, 130, 42)).Click += btnF6_Click;
            (btnF8 = Put(new Button(), this, "btnF8", "F8 戻る", 1010, 672, 130, 42)).Click += btnF8_Click;
            (btnF12 = Put(new Button(), this, "btnF12", "F12 定休日", 1145, 672, 130, 42)).Click += btnF12_Click;

            Font = new Font("Meiryo UI", 9.75F);
            BackColor = Color.FromArgb(222, 251, 255);
            Name = "uc_勤怠シフト登録_DORRIRIA";
            Size = new Size(1280, 720);
            Load += uc_勤怠シフト登録_DORRIRIA_Load;
            ResumeLayout(false);
        }
    }
}
