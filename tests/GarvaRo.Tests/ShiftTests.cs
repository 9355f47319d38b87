/*
 * Drives the plain shift screen hosted in fm_GarvaRo. The constructor seeds three staff, two
 * patterns and a closed day. The helpers turn a staff code and a date into a grid cell by
 * subtracting the control's sDate_Start, which is read from uc_ベース用 by reflection. Tests paint
 * shifts through the pattern list, header and cell handlers, save with F3, and check both the
 * dialog texts and the rows in the shift, attendance, head-office and history tables. Dispose
 * blanks the TreatKind ini key and reloads Global, so the F1 test's setting does not carry into
 * the next test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using GarvaRo.Forms;
using GarvaRo.UserControls;
using Xunit;

namespace GarvaRo.Tests
{
    /// <summary>
    /// 勤怠シフト登録 (KindNet 勤怠シフト) as fm_GarvaRo hosts it. Staff A 田中 and B 鈴木 of the shop and C 高橋 of another
    /// shop; patterns 1 早番 09:00～18:00 and 2 遅番 12:00～21:00; the 12th of next month is a closed day. The screen opens
    /// on next month (勤怠締日 empty: month end). Opening hour 9, so times before 04:00 count as the next day.
    /// </summary>
    [Collection("Database")]
    public class ShiftTests : TestEnvironment, IDisposable, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Staff codes used as column tags and as スタッフコード. All three are seeded and deleted.
        /// </summary>
        private const string A = "0000001001021", B = "0000001001022", C = "0000002001023";
        private static readonly DateTime Next = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1);
        private fm_GarvaRo form;
        private UserControl uc;

        public ShiftTests(SqlServerFixture db)
        {
            db.Connect();
            Global.GetHensuList();
            Utility.UpdateSQL(new StringBuilder(
                $"INSERT INTO 従業者マスタ (従業者コード, 呼名, 入店日, 出力順) VALUES ('{A}', '田中', '2020-04-01', 2), ('{B}', '鈴木', '2020-04-01', 3), ('{C}', '高橋', '2020-04-01', 4);" +
                "INSERT INTO 勤怠基準時間マスタ (基準時間コード, 略称, 基準時間_開始, 基準時間_終了, 休憩時間, 使用_flg, 公休日数, 有休日数) VALUES " +
                "('1', '早番', '1900-01-01 09:00', '1900-01-01 18:00', 60, 1, 0, 0), ('2', '遅番', '1900-01-01 12:00', '1900-01-01 21:00', 60, 1, 0, 0);" +
                $"INSERT INTO 定休日登録テーブル (定休日) VALUES ('{Next.AddDays(11):yyyy-MM-dd}');"));
        }

        public new void Dispose()
        {
            if (form != null && !form.IsDisposed) form.Dispose();
            string staff = $"スタッフコード IN ('{A}', '{B}', '{C}')";
            // Deletes by staff code from the shift, attendance, head-office and history tables.
            // The pattern and closed-day tables are emptied completely.
            Utility.UpdateSQL(new StringBuilder($"DELETE FROM 従業者マスタ WHERE 従業者コード IN ('{A}', '{B}', '{C}'); DELETE FROM 勤怠基準時間マスタ; DELETE FROM 定休日登録テーブル;" +
                $"DELETE FROM 勤怠テーブル_シフト WHERE {staff}; DELETE FROM 勤怠テーブル WHERE {staff}; DELETE FROM 勤怠テーブル_本社 WHERE {staff}; DELETE FROM 勤怠テーブル_シフト更新履歴テーブル WHERE {staff};"));
            // Blanks TreatKind and reloads settings, so Global's values match the ini file again.
            Utility.WritePrivateProfileString("INIT", "TreatKind", "", IniFile);
            Global.GetHensuList();
            base.Dispose();
        }

        private void Open()
        {
            if (form != null) form.Dispose();
            // Opens with Global.enumUc.staff. Show is not wrapped in Answer, so any load dialog is
            // not answered here.
            form = new fm_GarvaRo(Global.enumUc.staff);
            form.Show();
            Application.DoEvents();
            uc = Get<UserControl>("uc_勤怠シフト登録");
        }

        private T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private DataGridView Grid => Get<DataGridView>("dgv");

        private int Col(string staff) => Grid.Columns.Cast<DataGridViewColumn>().Single(c => staff.Equals(c.Tag)).Index;

        /// <summary>
        /// The grid row is the number of days from sDate_Start, a date held as a string. For
        /// example, with sDate_Start on the 1st, the 12th is row 11.
        /// </summary>
        private string Cell(string staff, DateTime day) => Grid[Col(staff), (day - DateTime.Parse(Field<string>("sDate_Start"))).Days].Value.ToString();

        /// <summary>
        /// Reads the field through uc_ベース用, because reflection on the derived type does not return
        /// private fields declared on a base class.
        /// </summary>
        private T Field<T>(string name) => (T)typeof(uc_ベース用).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(uc);

        private void Call(string method, params object[] args) =>
            uc.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(uc, args);

        /// <summary>Picks pattern slot n (0: 早番, 1: 遅番) as a click on the pattern list does.</summary>
        private void Pattern(int n)
        {
            DataGridView list = Get<DataGridView>("dgvShiftPattern");
            // Slots fill a five-column list row by row, so slot n is column n % 5 of row n / 5:
            // slot 2 is (2, 0) and slot 7 would be (2, 1).
            list.CurrentCell = list[n % 5, n / 5];
            Call("dgvShiftPattern_CellContentClick", list, new DataGridViewCellEventArgs(n % 5, n / 5));
        }

        private static DataGridViewCellMouseEventArgs Mouse(int col, int row) =>
            new DataGridViewCellMouseEventArgs(col, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

        private void ClickCell(string staff, DateTime day) =>
            Call("dgv_CellMouseDown", Grid, Mouse(Col(staff), (day - DateTime.Parse(Field<string>("sDate_Start"))).Days));

        private void ClickStaff(string staff) => Call("dgv_ColumnHeaderMouseClick", Grid, Mouse(Col(staff), -1));

        private static DataTable Select(string sql)
        {
            DataTable dt = new DataTable();
            Utility.SelectSQL(new StringBuilder(sql), dt);
            return dt;
        }

        /// <summary>
        /// Both bounds are inclusive, so passing Next.AddMonths(1) as the end also covers the first
        /// day of the month after.
        /// </summary>
        private static DataTable Shifts(string staff, DateTime from, DateTime to) =>
            Select($"SELECT * FROM 勤怠テーブル_シフト WHERE スタッフコード = '{staff}' AND 年月日 >= '{from:yyyy/MM/dd}' AND 年月日 <= '{to:yyyy/MM/dd}' ORDER BY 年月日");

        [Fact]
        public void PaintedShiftsAreSavedAndReadBack()
        {
            Open();
            // The range label shows the first to the last day of next month.
            Assert.Equal($"{Next:yyyy/MM/dd} ～ {Next.AddMonths(1).AddDays(-1):yyyy/MM/dd}", Get<Label>("lblRange").Text);
            // The seeded closed day is shown as 定休日 before anything is painted.
            Assert.Equal("定休日", Cell(A, Next.AddDays(11)));

            Pattern(0);
            ClickStaff(A);
            Get<Button>("btnPublicHoliday").PerformClick();
            // B gets 公休 on the 2nd and then 出張 on the 3rd, because the chosen kind changes between
            // the two clicks.
            ClickCell(B, Next.AddDays(1));
            Get<Button>("btnTrip").PerformClick();
            ClickCell(B, Next.AddDays(2));
            // Two Yes answers: one for the closed-day warning raised by A's full column, one for
            // the register confirmation.
            List<string> texts = Answer(() => Get<Button>("btnF3").PerformClick(), DialogResult.Yes, DialogResult.Yes);

            Assert.Equal(new[] { "定休日にシフトが登録されています。\r\nこのまま登録してよろしいですか？", "登録します。よろしいですか？", "登録しました。" }, texts);
            DataTable a = Shifts(A, Next, Next.AddMonths(1));
            Assert.Equal(DateTime.DaysInMonth(Next.Year, Next.Month), a.Rows.Count);
            Assert.All(a.Rows.Cast<DataRow>(), r => Assert.Equal("1", r["基準時間コード"]));
            // Times are stored as a time of day on 1900-01-01.
            Assert.Equal(new DateTime(1900, 1, 1, 9, 0, 0), a.Rows[0]["出社時間"]);
            Assert.Equal(new DateTime(1900, 1, 1, 18, 0, 0), a.Rows[0]["退社時間"]);
            DataRow holiday = Assert.Single(Shifts(B, Next, Next.AddDays(1)).Rows.Cast<DataRow>());
            Assert.Equal(1, holiday["公休"]);
            Assert.Equal(1, Select($"SELECT 公休 FROM 勤怠テーブル WHERE スタッフコード = '{B}' AND 年月日 = '{Next.AddDays(1):yyyy/MM/dd}'").Rows[0][0]);
            // A trip is written as 出張 in 勤怠テーブル_本社.
            Assert.Equal(1, Select($"SELECT 出張 FROM 勤怠テーブル_本社 WHERE スタッフコード = '{B}' AND 年月日 = '{Next.AddDays(2):yyyy/MM/dd}'").Rows[0][0]);

            // Reopening reads the saved rows back: the pattern label and hours, 公休, and the trip
            // shown as 出張/ヘルプ.
            Open();
            Assert.Equal($"早番{Environment.NewLine}09:00～18:00", Cell(A, Next));
            Assert.Equal("公休", Cell(B, Next.AddDays(1)));
            Assert.Equal("出張/ヘルプ", Cell(B, Next.AddDays(2)));
            Assert.Equal(1, Grid[1, 0].Value);
        }

        [Fact]
        public void AShiftOnAClosedDayIsSavedOnlyWhenConfirmed()
        {
            Open();
            Pattern(1);
            ClickCell(A, Next.AddDays(11));
            Assert.Equal($"遅番{Environment.NewLine}12:00～21:00", Cell(A, Next.AddDays(11)));

            // Answering No to the closed-day warning stops the save.
            List<string> texts = Answer(() => Get<Button>("btnF3").PerformClick(), DialogResult.No);

            Assert.Equal("定休日にシフトが登録されています。\r\nこのまま登録してよろしいですか？", Assert.Single(texts));
            // The current cell moves to the shift on the closed day, which is column A, row 11.
            Assert.Equal(new[] { Col(A), 11 }, new[] { Grid.CurrentCell.ColumnIndex, Grid.CurrentCell.RowIndex });
            Assert.Empty(Shifts(A, Next, Next.AddMonths(1)).Rows);
        }

        [Fact]
        public void StartAndEndMustBeInOrderFromTheDayBoundary()
        {
            Open();
            Pattern(0);
            ClickCell(A, Next.AddDays(2));
            // 18:00 to 09:00 puts the end before the start. 09 is not before the 04:00 boundary,
            // so the end stays on the same day and is rejected.
            Get<ComboBox>("cmbSelectedHourS").SelectedItem = "18";
            Get<ComboBox>("cmbSelectedHourE").SelectedItem = "09";
            Assert.Equal($"早番{Environment.NewLine}18:00～09:00", Cell(A, Next.AddDays(2)));

            Assert.Equal(new[] { "[本日]04:00～[翌日]03:59 の時間内で設定してください。" }, Answer(() => Get<Button>("btnF3").PerformClick()));
            Get<ComboBox>("cmbSelectedHourE").SelectedItem = "18";
            // Equal start and end times get their own message, and nothing has been saved so far.
            Assert.Equal(new[] { "出社時間と退社時間が同じです。" }, Answer(() => Get<Button>("btnF3").PerformClick()));
            Assert.Empty(Shifts(A, Next, Next.AddMonths(1)).Rows);

            // 22:00～02:00: 02:00 is before the 04:00 boundary, so it ends on the next day and is saved.
            Get<ComboBox>("cmbSelectedHourS").SelectedItem = "22";
            // 22:00 to 02:00: 02:00 is before 04:00, so it counts as the next day and the save
            // goes through. Both times are stored on 1900-01-01 even though the shift crosses
            // midnight.
            Get<ComboBox>("cmbSelectedHourE").SelectedItem = "02";
            Assert.Equal("登録しました。", Answer(() => Get<Button>("btnF3").PerformClick(), DialogResult.Yes).Last());
            DataRow row = Assert.Single(Shifts(A, Next, Next.AddMonths(1)).Rows.Cast<DataRow>());
            Assert.Equal(new DateTime(1900, 1, 1, 22, 0, 0), row["出社時間"]);
            Assert.Equal(new DateTime(1900, 1, 1, 2, 0, 0), row["退社時間"]);
        }

        [Fact]
        public void PastDaysAreNeitherEditedNorReplaced()
        {
            // end is the last day of the current month.
            DateTime today = DateTime.Today, end = Next.AddDays(-1);
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 勤怠テーブル_シフト (年月日, 公休, スタッフコード, TENCD) " +
                $"VALUES ('{today:yyyy/MM/dd}', 1, '{A}', '{Global.g_ShopCode}')"));
            Open();
            Get<Button>("btnPrevDate").PerformClick();
            Assert.Equal("公休", Cell(A, today));

            Pattern(0);
            // Neither a cell click nor a header click changes today's 公休; a cell counts as past
            // from today onward.
            ClickCell(A, today);
            ClickStaff(A);
            Assert.Equal("公休", Cell(A, today));
            List<string> texts = Answer(() => Get<Button>("btnF3").PerformClick(), DialogResult.Yes);

            DataTable rows = Shifts(A, today, end);
            Assert.Equal(1, rows.Rows[0]["公休"]);
            Assert.Equal(DBNull.Value, rows.Rows[0]["基準時間コード"]);
            // When today is the last day, no future day is left to save and only the past-shift
            // message appears. Otherwise the confirmation names tomorrow, today keeps 公休 with a
            // null pattern code, and the later days get 早番.
            if (today == end)
            {
                Assert.Equal(new[] { "過去のシフトは更新できません。" }, texts);
            }
            else
            {
                Assert.Equal($"登録します。よろしいですか？\r\n{today.AddDays(1):yyyy年MM月dd日} から登録されます。", texts[0]);
                // For example, if today is the 20th of a 30-day month, there are 11 rows, from the
                // 20th to the 30th.
                Assert.Equal((end - today).Days + 1, rows.Rows.Count);
                Assert.Equal("1", rows.Rows[1]["基準時間コード"]);
            }

            // A month that has ended is shown read-only.
            Get<Button>("btnPrevDate").PerformClick();
            Assert.False(Get<Button>("btnF3").Enabled);
            Assert.True(Grid.ReadOnly);
        }

        [Fact]
        public void ALetterCodeIsReadBackAndSavedAgainUnchanged()
        {
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 勤怠基準時間マスタ (基準時間コード, 略称, 基準時間_開始, 基準時間_終了, 休憩時間, 使用_flg, 公休日数, 有休日数) " +
                "VALUES ('A', '中番', '1900-01-01 10:00', '1900-01-01 19:00', 45, 1, 0, 0)"));
            Open();
            // Slot 2 is the third pattern, the letter code A.
            Pattern(2);
            ClickCell(A, Next.AddDays(3));
            Answer(() => Get<Button>("btnF3").PerformClick(), DialogResult.Yes);

            // Saved again as read back: the code stays 'A' and the first save's row goes to the history.
            Open();
            // A second save of the reloaded grid keeps "A" as it was read, and the first save's
            // row goes to the history table.
            Assert.Equal("登録しました。", Answer(() => Get<Button>("btnF3").PerformClick(), DialogResult.Yes).Last());
            Assert.Equal("A", Assert.Single(Shifts(A, Next, Next.AddMonths(1)).Rows.Cast<DataRow>())["基準時間コード"]);
            Assert.Equal("A", Select($"SELECT 基準時間コード FROM 勤怠テーブル_シフト更新履歴テーブル WHERE スタッフコード = '{A}'").Rows[0][0]);
            Open();
            Assert.Equal($"中番{Environment.NewLine}10:00～19:00", Cell(A, Next.AddDays(3)));
        }

        [Fact]
        public void AStaffHeaderClickWithCancelClearsTheColumn()
        {
            Open();
            Pattern(0);
            // A header click paints A's whole column with 早番.
            ClickStaff(A);
            Assert.Equal($"早番{Environment.NewLine}09:00～18:00", Cell(A, Next.AddDays(3)));

            Get<Button>("btnCancel").PerformClick();
            // With Cancel chosen, a header click clears every row of A's column.
            ClickStaff(A);
            Assert.All(Enumerable.Range(0, Grid.RowCount), r => Assert.Equal("", Grid[Col(A), r].Value));
            Assert.Equal(0, Grid[1, 3].Value);
        }

        [Fact]
        public void F1OpensAConfirmedMonthOnlyWithTheIdAndPassword()
        {
            // TreatKind and the DB user and password are written to the ini file, then reloaded
            // into Global.
            Utility.WritePrivateProfileString("INIT", "TreatKind", "TIPTOP", IniFile);
            Utility.WritePrivateProfileString("DB", "User", "sa", IniFile);
            Utility.WritePrivateProfileString("DB", "Password", "garvaro", IniFile);
            Global.GetHensuList();
            // A row with FLG '1' marks the month as confirmed, so the screen opens with save
            // disabled and a read-only grid.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 勤怠テーブル_シフト (年月日, 基準時間コード, FLG, スタッフコード, TENCD) " +
                $"VALUES ('{Next:yyyy/MM/dd}', '1', '1', '{A}', '{Global.g_ShopCode}')"));
            Open();
            Assert.Equal("F1 修正", Get<Button>("btnF1").Text);
            List<string> messages = new List<string>();
            // login builds a handler for the login form. It fills the ID and password, clicks OK
            // while collecting dialog texts, and presses Cancel when OK left DialogResult at None,
            // so the form always closes.
            Action<Form> login(string pass) => f =>
            {
                ((TextBox)f.Controls.Find("txtID", true).Single()).Text = "sa";
                ((TextBox)f.Controls.Find("txtPSW", true).Single()).Text = pass;
                messages.AddRange(ReservationTableKeysTests.Dialogs(() => ReservationTableKeysTests.Click(f, "btnOK")));
                if (f.DialogResult == DialogResult.None) ReservationTableKeysTests.Click(f, "btnCancel");
            };

            // A wrong password shows one message and leaves the month locked.
            ReservationTableKeysTests.Dialogs(() => Get<Button>("btnF1").PerformClick(), login("wrong"));
            Assert.Equal(new[] { "IDまたはパスワードが違います。" }, messages);
            Assert.False(Get<Button>("btnF3").Enabled);
            Assert.True(Grid.ReadOnly);

            // The right password unlocks save, F5, both panels and the grid.
            ReservationTableKeysTests.Dialogs(() => Get<Button>("btnF1").PerformClick(), login("garvaro"));
            Assert.True(Get<Button>("btnF3").Enabled && Get<Button>("btnF5").Enabled && Get<Panel>("pnlContent").Enabled && Get<Panel>("pnlSelected").Enabled);
            Assert.False(Grid.ReadOnly);
        }
    }
}
