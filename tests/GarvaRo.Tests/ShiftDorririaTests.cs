/*
 * Tests the DORRIRIA shift registration screen, hosted in fm_GarvaRo and opened on the next
 * calendar month. It uses staff A and B, patterns 1 and 2, and a closed day on the 12th. Open
 * disposes any earlier form, shows a new one while answering its dialogs, and returns their texts.
 * Tests then paint cells by calling the user control's non-public handlers through Call with built
 * mouse arguments, save with F3, and read the results with Select. Dispose deletes the local rows
 * keyed by the three staff codes, along with the patterns, closed days and the シフト登録 row of
 * 排他テーブル, and empties the web approval, lock and correction tables.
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
    /// 勤怠シフト登録_DORRIRIA (KindNet 勤怠シフト_DORRIRIA) as fm_GarvaRo hosts it. Staff A 田中 and B 鈴木 of the shop;
    /// patterns 1 早番 09:00～18:00 (break 60 minutes) and 2 遅番; the 12th of next month is a closed day. The screen opens on
    /// next month (勤怠締日 empty: month end); head office's approvals and locks are in the web database.
    /// </summary>
    [Collection("Database")]
    public class ShiftDorririaTests : TestEnvironment, IDisposable, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// A and B are seeded by the constructor. C is added only by the test for another shop's
        /// staff.
        /// </summary>
        private const string A = "0000001001031", B = "0000001001032", C = "0000002001033";
        /// <summary>
        /// The 1st of next month, computed once when the class loads. Grid row d is
        /// Next.AddDays(d), so Next.AddDays(11) is the 12th, the closed day.
        /// </summary>
        private static readonly DateTime Next = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1);
        private fm_GarvaRo form;
        private UserControl uc;

        public ShiftDorririaTests(SqlServerFixture db)
        {
            db.Connect();
            Global.GetHensuList();
            // Pattern 1 早番 runs 09:00–18:00 with a 60-minute break, and pattern 2 遅番 runs
            // 12:00–21:00. Both have 使用_flg 1.
            Utility.UpdateSQL(new StringBuilder(
                $"INSERT INTO 従業者マスタ (従業者コード, 呼名, 入店日, 出力順) VALUES ('{A}', '田中', '2020-04-01', 2), ('{B}', '鈴木', '2020-04-01', 3);" +
                "INSERT INTO 勤怠基準時間マスタ (基準時間コード, 略称, 基準時間_開始, 基準時間_終了, 休憩時間, 使用_flg, 公休日数, 有休日数) VALUES " +
                "('1', '早番', '1900-01-01 09:00', '1900-01-01 18:00', 60, 1, 0, 0), ('2', '遅番', '1900-01-01 12:00', '1900-01-01 21:00', 60, 1, 0, 0);" +
                $"INSERT INTO 定休日登録テーブル (定休日) VALUES ('{Next.AddDays(11):yyyy-MM-dd}');"));
        }

        public new void Dispose()
        {
            if (form != null && !form.IsDisposed) form.Dispose();
            string staff = $"スタッフコード IN ('{A}', '{B}', '{C}')";
            // Local cleanup is keyed by the three staff codes. The pattern and closed-day tables
            // are cleared in full.
            Utility.UpdateSQL(new StringBuilder($"DELETE FROM 従業者マスタ WHERE 従業者コード IN ('{A}', '{B}', '{C}'); DELETE FROM 勤怠基準時間マスタ; DELETE FROM 定休日登録テーブル;" +
                $"DELETE FROM 勤怠テーブル_シフト WHERE {staff}; DELETE FROM 勤怠テーブル WHERE {staff}; DELETE FROM 勤怠テーブル_シフト更新履歴テーブル WHERE {staff};" +
                "DELETE FROM 排他テーブル WHERE コード = 'シフト登録';"));
            Utility.UpdateSQL_WEB(new StringBuilder("DELETE FROM 勤怠承認テーブル; DELETE FROM 勤怠ロックテーブル; DELETE FROM 勤怠テーブル_修正;"), null);
            base.Dispose();
        }

        /// <summary>Opens the screen, answering what the load shows; gives those texts.</summary>
        private List<string> Open()
        {
            // The earlier form is disposed so that Get finds the controls of only one screen.
            if (form != null) form.Dispose();
            form = new fm_GarvaRo(Global.enumUc.KinTai);
            // Answer returns the texts of any dialogs shown while the screen loads. An empty list
            // means the month opened without any dialog.
            List<string> texts = Answer(() => { form.Show(); Application.DoEvents(); });
            uc = Get<UserControl>("uc_勤怠シフト登録_DORRIRIA");
            return texts;
        }

        private T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private DataGridView Grid => Get<DataGridView>("dgv");

        /// <summary>
        /// Staff columns carry the staff code in Tag. Single fails when the staff has no column or
        /// several.
        /// </summary>
        private int Col(string staff) => Grid.Columns.Cast<DataGridViewColumn>().Single(c => staff.Equals(c.Tag)).Index;

        private object Call(string method, params object[] args) =>
            uc.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(uc, args);

        /// <summary>
        /// A single left click at 0,0. Row -1 addresses the column header.
        /// </summary>
        private static DataGridViewCellMouseEventArgs Mouse(int col, int row) =>
            new DataGridViewCellMouseEventArgs(col, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

        private static DataTable Select(string sql)
        {
            DataTable dt = new DataTable();
            Utility.SelectSQL(new StringBuilder(sql), dt);
            return dt;
        }

        /// <summary>
        /// Asserting the result means a failed web write stops the test at its setup.
        /// </summary>
        private static void Web(string sql) => Assert.True(Utility.UpdateSQL_WEB(new StringBuilder(sql), null));

        [Fact]
        public void SaveWritesShiftsAttendanceAndHistory()
        {
            // B's 遅番 on the 5th exists before the screen opens, so the save has to keep it and
            // record the earlier row in the history.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 勤怠テーブル_シフト (年月日, 基準時間コード, 出社時間, 退社時間, スタッフコード, TENCD) " +
                $"VALUES ('{Next.AddDays(4):yyyy/MM/dd}', '2', '1900-01-01 12:00', '1900-01-01 21:00', '{B}', '{Global.g_ShopCode}')"));
            Assert.Empty(Open());
            // A cell shows the pattern name, a newline, and then start～end.
            Assert.Equal($"遅番{Environment.NewLine}12:00～21:00", Grid[Col(B), 4].Value);

            // 早番 for all of A's days (a staff name), then 公休 for A on the 1st and B on the 2nd (cells).
            DataGridView list = Get<DataGridView>("dgvShiftPattern");
            list.CurrentCell = list[0, 0];
            // Picks pattern row 0, 早番, as the painting kind.
            Call("dgvShiftPattern_CellContentClick", list, new DataGridViewCellEventArgs(0, 0));
            // A click on the header paints the chosen pattern on every day of A's column.
            Call("dgv_ColumnHeaderMouseClick", Grid, Mouse(Col(A), -1));
            // 公休 becomes the kind, and each cell click then paints one cell: A on the 1st (row 0)
            // and B on the 2nd (row 1).
            Get<Button>("btnPublicHoliday").PerformClick();
            Call("dgv_CellMouseDown", Grid, Mouse(Col(A), 0));
            Call("dgv_CellMouseDown", Grid, Mouse(Col(B), 1));
            // Two Yes answers: one for the closed-day warning and one for the confirmation.
            List<string> texts = Answer(() => Get<Button>("btnF3").PerformClick(), DialogResult.Yes, DialogResult.Yes);

            int days = DateTime.DaysInMonth(Next.Year, Next.Month);
            // A works every day from the 2nd, the 12th included. The run therefore lasts days − 1
            // days, for example 30 in a 31-day month.
            Assert.Equal(new[] { "定休日にシフトが登録されています。\r\nこのまま登録してよろしいですか？", "登録します。よろしいですか？",
                $"登録しましたが、7日間以上連続出勤があります。\r\n『田中』さん：{Next.AddDays(1):yyyy/MM/dd}から{days - 1}日間" }, texts);
            DataTable a = Select($"SELECT * FROM 勤怠テーブル_シフト WHERE スタッフコード = '{A}' ORDER BY 年月日");
            // One row for each day of the month for A.
            Assert.Equal(days, a.Rows.Count);
            Assert.Equal(1, a.Rows[0]["公休"]);
            Assert.All(a.Rows.Cast<DataRow>().Skip(1), r => Assert.Equal("1", r["基準時間コード"]));
            // The break is copied from 早番's 休憩時間 of 60.
            Assert.Equal(60, a.Rows[1]["休憩時間"]);
            Assert.Equal(1, Select($"SELECT 公休 FROM 勤怠テーブル_シフト WHERE スタッフコード = '{B}' AND 年月日 = '{Next.AddDays(1):yyyy/MM/dd}'").Rows[0][0]);
            // The 公休 is written to 勤怠テーブル as well as to the shift table.
            Assert.Equal(1, Select($"SELECT 公休 FROM 勤怠テーブル WHERE スタッフコード = '{B}' AND 年月日 = '{Next.AddDays(1):yyyy/MM/dd}'").Rows[0][0]);
            Assert.Equal("2", Select($"SELECT 基準時間コード FROM 勤怠テーブル_シフト WHERE スタッフコード = '{B}' AND 年月日 = '{Next.AddDays(4):yyyy/MM/dd}'").Rows[0][0]);
            // The rows before the save (B's 遅番 on the 5th) are kept in the history.
            Assert.Equal("2", Assert.Single(Select($"SELECT * FROM 勤怠テーブル_シフト更新履歴テーブル WHERE スタッフコード = '{B}'").Rows.Cast<DataRow>())["基準時間コード"]);
        }

        [Fact]
        public void ThisScreensKindsAndPatternsPaintASingleCell()
        {
            Assert.Empty(Open());
            Get<Button>("btnSpecialHoliday").PerformClick();
            // Row 2 is the 3rd. The special holiday paints that single cell.
            Call("dgv_CellMouseDown", Grid, Mouse(Col(A), 2));
            Assert.Equal("特別休", Grid[Col(A), 2].Value);

            DataGridView list = Get<DataGridView>("dgvShiftPattern");
            list.CurrentCell = list[0, 0];
            Call("dgvShiftPattern_CellContentClick", list, new DataGridViewCellEventArgs(0, 0));
            Call("dgv_CellMouseDown", Grid, Mouse(Col(A), 3));
            Assert.StartsWith("早番" + Environment.NewLine, Grid[Col(A), 3].Value.ToString());

            // Choosing cancel as the kind makes the next click empty the cell.
            Get<Button>("btnCancel").PerformClick();
            Call("dgv_CellMouseDown", Grid, Mouse(Col(A), 2));
            Assert.Equal("", Grid[Col(A), 2].Value);
        }

        [Fact]
        public void MoreThanSixWorkDaysInARowAreReported()
        {
            StringBuilder sql = new StringBuilder();
            // A works 7 days, the 3rd to the 9th. B below works the 3rd to the 8th, rests on the
            // 9th, and then works the 10th and 11th.
            for (int d = 2; d <= 8; d++)
                sql.Append($"INSERT INTO 勤怠テーブル_シフト (年月日, 基準時間コード, スタッフコード, TENCD) VALUES ('{Next.AddDays(d):yyyy/MM/dd}', '1', '{A}', '{Global.g_ShopCode}');");
            for (int d = 2; d <= 7; d++)
                sql.Append($"INSERT INTO 勤怠テーブル_シフト (年月日, 基準時間コード, スタッフコード, TENCD) VALUES ('{Next.AddDays(d):yyyy/MM/dd}', '1', '{B}', '{Global.g_ShopCode}');");
            // A day off (no base time) ends a run: B works 6 days, rests, then works 2 more.
            sql.Append($"INSERT INTO 勤怠テーブル_シフト (年月日, 公休, スタッフコード, TENCD) VALUES ('{Next.AddDays(8):yyyy/MM/dd}', 1, '{B}', '{Global.g_ShopCode}');");
            for (int d = 9; d <= 10; d++)
                sql.Append($"INSERT INTO 勤怠テーブル_シフト (年月日, 基準時間コード, スタッフコード, TENCD) VALUES ('{Next.AddDays(d):yyyy/MM/dd}', '1', '{B}', '{Global.g_ShopCode}');");
            Utility.UpdateSQL(sql);
            Open();

            // ContinuousWorkCheck returns true and builds strMessage, one line per staff member in
            // the form "\r\n『name』さん：start から N日間". Here only A's 7-day run is listed.
            Assert.True((bool)Call("ContinuousWorkCheck"));
            Assert.Equal($"\r\n『田中』さん：{Next.AddDays(2):yyyy/MM/dd}から7日間", uc.GetType().GetField("strMessage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(uc));

            Utility.UpdateSQL(new StringBuilder($"DELETE FROM 勤怠テーブル_シフト WHERE スタッフコード = '{A}' AND 年月日 = '{Next.AddDays(8):yyyy/MM/dd}'"));
            // Without A's 9th, the run is 6 days, so nothing is reported.
            Assert.False((bool)Call("ContinuousWorkCheck"));

            // A's six days before the period end on its first day (a day off), then A works 7 days; B, with no days before
            // the period, works its first 7 days.
            sql = new StringBuilder($"DELETE FROM 勤怠テーブル_シフト WHERE スタッフコード IN ('{A}', '{B}');" +
                $"INSERT INTO 勤怠テーブル_シフト (年月日, 公休, スタッフコード, TENCD) VALUES ('{Next:yyyy/MM/dd}', 1, '{A}', '{Global.g_ShopCode}');");
            for (int d = -6; d <= -1; d++)
                sql.Append($"INSERT INTO 勤怠テーブル_シフト (年月日, 基準時間コード, スタッフコード, TENCD) VALUES ('{Next.AddDays(d):yyyy/MM/dd}', '1', '{A}', '{Global.g_ShopCode}');");
            for (int d = 0; d <= 6; d++)
                sql.Append($"INSERT INTO 勤怠テーブル_シフト (年月日, 基準時間コード, スタッフコード, TENCD) VALUES ('{Next.AddDays(d + 1):yyyy/MM/dd}', '1', '{A}', '{Global.g_ShopCode}')," +
                    $"('{Next.AddDays(d):yyyy/MM/dd}', '1', '{B}', '{Global.g_ShopCode}');");
            Utility.UpdateSQL(sql);
            Assert.True((bool)Call("ContinuousWorkCheck"));
            // A is listed before B. B's run starts on the 1st, because there are no days before
            // it.
            Assert.Equal($"\r\n『田中』さん：{Next.AddDays(1):yyyy/MM/dd}から7日間\r\n『鈴木』さん：{Next:yyyy/MM/dd}から7日間", uc.GetType().GetField("strMessage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(uc));
        }

        [Fact]
        public void AMonthHeadOfficeApprovedOrLockedCannotBeSaved()
        {
            // An approval for this shop and month is placed in the web database.
            Web($"INSERT INTO 勤怠承認テーブル (店舗コード, 年月, 承認ID) VALUES ('{Global.g_ShopCode}', '{Next:yyyyMM}', 'HQ01')");
            Assert.Contains("承認済のため シフト登録はできません。", Open());
            Assert.False(Get<Button>("btnF3").Enabled);
            Assert.False(Get<Panel>("pnlContent").Enabled);
            // When approved, saving is disabled, the content panel is off and the grid is
            // read-only.
            Assert.True(Grid.ReadOnly);
            // Calling the handler directly is still refused with the same message.
            Assert.Equal(new[] { "承認済のため シフト登録はできません。" }, Answer(() => Call("btnF3_Click", null, EventArgs.Empty)));

            // Head office's lock of the month locks it for every shop.
            Web($"DELETE FROM 勤怠承認テーブル; INSERT INTO 勤怠ロックテーブル (年月, ロックID) VALUES ('{Next:yyyyMM}', 'HQ01')");
            Assert.Equal(new[] { "承認済のため シフト登録はできません。" }, Answer(() => Call("btnF3_Click", null, EventArgs.Empty)));

            // Shifts head office changed for the month stop the save too.
            Web($"DELETE FROM 勤怠ロックテーブル; INSERT INTO 勤怠テーブル_修正 (店舗コード, 年月日, 更新FLG) VALUES ('{Global.g_ShopCode}', '{Next.AddDays(3):yyyy/MM/dd}', '1')");
            Assert.Equal(new[] { "本社で更新したシフトがあります。\r\nクマで手動送信後、もう一度登録してください。" }, Answer(() => Call("btnF3_Click", null, EventArgs.Empty)));

            // A month that is neither approved nor locked, and has begun, asks with the dialog for past days.
            Answer(() => Get<Button>("btnPrevDate").PerformClick());
            Assert.True(Get<Button>("btnF3").Enabled);
            // Answering No to the past-days dialog leaves nothing saved.
            List<string> texts = Answer(() => Get<Button>("btnF3").PerformClick(), DialogResult.No);
            Assert.StartsWith($"{DateTime.Today:yyyy年MM月}01日 からのシフトを登録します。", Assert.Single(texts));
            Assert.Empty(Select($"SELECT * FROM 勤怠テーブル_シフト WHERE スタッフコード IN ('{A}', '{B}')").Rows);
        }

        [Fact]
        public void ALetterCodeAndItsBreakSurviveASecondSave()
        {
            // A pattern whose code is the letter A, with a break of 45 minutes.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 勤怠基準時間マスタ (基準時間コード, 略称, 基準時間_開始, 基準時間_終了, 休憩時間, 使用_flg, 公休日数, 有休日数) " +
                "VALUES ('A', '中番', '1900-01-01 10:00', '1900-01-01 19:00', 45, 1, 0, 0)"));
            Assert.Empty(Open());
            DataGridView list = Get<DataGridView>("dgvShiftPattern");
            // The assertions show that the list cell at column 2, row 0 selects pattern A.
            list.CurrentCell = list[2, 0];
            Call("dgvShiftPattern_CellContentClick", list, new DataGridViewCellEventArgs(2, 0));
            Call("dgv_CellMouseDown", Grid, Mouse(Col(A), 3));
            // The break is set to 30 on the painted cell, overriding the pattern's 45.
            Get<ComboBox>("cmbSelectedRestTime").SelectedItem = "30";
            Answer(() => Get<Button>("btnF3").PerformClick(), DialogResult.Yes);

            // Saved again as read back: the code and the break stay, and the first save's row goes to the history.
            Assert.Empty(Open());
            // After reopening, a second save ends with 登録しました。
            Assert.Equal("登録しました。", Answer(() => Get<Button>("btnF3").PerformClick(), DialogResult.Yes).Last());
            DataRow row = Assert.Single(Select($"SELECT * FROM 勤怠テーブル_シフト WHERE スタッフコード = '{A}'").Rows.Cast<DataRow>());
            // A single row remains, so the second save replaced the first rather than adding to
            // it, and it keeps code A and break 30.
            Assert.Equal(new object[] { "A", 30 }, new[] { row["基準時間コード"], row["休憩時間"] });
            row = Assert.Single(Select($"SELECT * FROM 勤怠テーブル_シフト更新履歴テーブル WHERE スタッフコード = '{A}'").Rows.Cast<DataRow>());
            Assert.Equal(new object[] { "A", 30 }, new[] { row["基準時間コード"], row["休憩時間"] });
        }

        [Fact]
        public void AnotherShopsStaffAreSavedOnTheirOwnDaysOnce()
        {
            // The 1st of this month, the month moved to before saving.
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // C's only shift row is on the 1st, with this shop's TENCD.
            Utility.UpdateSQL(new StringBuilder($"INSERT INTO 従業者マスタ (従業者コード, 呼名, 入店日, 出力順) VALUES ('{C}', '高橋', '2020-04-01', 4);" +
                $"INSERT INTO 勤怠テーブル_シフト (年月日, 基準時間コード, スタッフコード, TENCD) VALUES ('{first:yyyy/MM/dd}', '1', '{C}', '{Global.g_ShopCode}')"));
            Open();
            // This month has begun: its save is confirmed with the dialog for past days.
            Answer(() => Get<Button>("btnPrevDate").PerformClick());
            Answer(() => Get<Button>("btnF3").PerformClick(), DialogResult.Yes);

            DataTable rows = Select($"SELECT * FROM 勤怠テーブル_シフト WHERE スタッフコード = '{C}' ORDER BY 年月日");
            // One row for each day of this month for C, each date exactly once, in order.
            Assert.Equal(Enumerable.Range(0, DateTime.DaysInMonth(first.Year, first.Month)).Select(d => first.AddDays(d)), rows.Rows.Cast<DataRow>().Select(r => (DateTime)r["年月日"]));
            Assert.Equal("1", rows.Rows[0]["基準時間コード"]);
        }
    }
}
