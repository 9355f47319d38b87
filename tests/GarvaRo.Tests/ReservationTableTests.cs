/*
 * Exercises the reservation table uc_予約表 as fm_GarvaRo hosts it, reading the positions and colours
 * of its controls after each action. The constructor sets ja-JP, clears the table-kind globals and
 * writes INI keys. It then seeds staff, a second chair, 山田's shift, a holiday, two customers and
 * five bookings through Booking. Dispose deletes those rows by key and resets the same globals and
 * variable. Open builds the form with Global.enumUc.Init and locates the user control, and Call
 * reaches its private handlers by reflection. Bookings maps each visible block to its bounds,
 * Headers reads the header labels, and ReadIni reads back what the table saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CyroTix.Win.Control;
using GarvaRo.Classes;
using GarvaRo.Forms;
using Xunit;

namespace GarvaRo.Tests
{
    /// <summary>
    /// The reservation table (uc_予約表), the screen of a normal start, as fm_GarvaRo hosts it. Front date 2025/06/10,
    /// opening hour 9, so the table starts at 4:00 with 15-minute rows of 40 pixels and 100-pixel columns.
    /// Staff in column order: スタッフ1 (the sample staff), 山田 (R02, shift 10:00-19:00), 佐藤 (R03).
    /// Bookings on 6/10: 0001 10:00 60 min スタッフ1 chair 01 (not arrived), 0002 11:30 90 min 山田 chair 02 (arrived),
    /// 0003 13:00 30 min 佐藤 (checked out), 0004 10:30 30 min スタッフ1 (overlaps 0001); on 6/11: 0001 10:00 60 min 山田 chair 01.
    /// 6/12 is a regular holiday.
    /// </summary>
    [Collection("Database")]
    public class ReservationTableTests : TestEnvironment, IDisposable, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Captured before ja-JP is set, so that Dispose can restore it.
        /// </summary>
        private readonly CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        private fm_GarvaRo form;
        /// <summary>
        /// The hosted table control, found by name after each Open. Call invokes its methods.
        /// </summary>
        private UserControl uc;

        public ReservationTableTests(SqlServerFixture db)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
            db.Connect();
            // Clears the table-kind globals, so a view left by an earlier test does not decide
            // which view opens.
            Global.TableKind = Global.TableKindSwitch = Global.TableKindStaffCode = "";
            Utility.WritePrivateProfileString("INIT", "YoyakuAutoMove", "0", IniFile);
            Utility.WritePrivateProfileString("INIT", "YoyakuShift", "1", IniFile);
            StringBuilder sql = new StringBuilder("UPDATE 管理テーブル SET 処理日 = '2025-06-10'; UPDATE 変数テーブル SET 変数 = '1' WHERE コード = '61007';");
            // R02 and R03 follow the sample staff in 出力順, which gives the column order スタッフ1, 山田,
            // 佐藤.
            sql.Append("INSERT INTO 従業者マスタ (従業者コード, 社員番号, 呼名, 性別, 予約, 出力順, 枠数) VALUES ('R02', 'R02', '山田', 0, '1', 2, 1), ('R03', 'R03', '佐藤', 1, '1', 3, 1);");
            sql.Append("INSERT INTO 椅子マスタ (椅子コード, 椅子コード名, 並び順, 表示FLG) VALUES ('02', '椅子2', 2, '1');");
            // Only R02 has a shift on the day, from 10:00 to 19:00. The shift test reads its
            // colours.
            sql.Append("INSERT INTO 勤怠テーブル_シフト (スタッフコード, 年月日, 出社時間, 退社時間) VALUES ('R02', '2025-06-10', '2025-06-10 10:00', '2025-06-10 19:00');");
            sql.Append("INSERT INTO 定休日登録テーブル (定休日) VALUES ('2025/06/12');");
            sql.Append("INSERT INTO 顧客マスタ (顧客コード, 顧客名, 性別, 来店回数) VALUES ('90000001', '青木 花子', '0', 3), ('90000002', '井上 太郎', '1', 1);");
            // The chair, arrival and end arguments are SQL literals: either quoted values or NULL.
            Booking(sql, "202506100001", "2025-06-10 10:00", 60, "0000001001001", "'01'", "90000001", "NULL", "NULL");
            Booking(sql, "202506100002", "2025-06-10 11:30", 90, "R02", "'02'", "90000002", "'2025-06-10 11:25'", "NULL");
            // 0003 has both an arrival and an end time, so it counts as checked out.
            Booking(sql, "202506100003", "2025-06-10 13:00", 30, "R03", "NULL", "90000001", "'2025-06-10 13:00'", "'2025-06-10 13:30'");
            // 0004 at 10:30 lies inside 0001's 10:00–11:00 for the same staff.
            Booking(sql, "202506100004", "2025-06-10 10:30", 30, "0000001001001", "NULL", "90000002", "NULL", "NULL");
            // The only booking on 6/11, used when the date changes.
            Booking(sql, "202506110001", "2025-06-11 10:00", 60, "R02", "'01'", "90000002", "NULL", "NULL");
            Utility.UpdateSQL(sql);
        }

        /// <summary>
        /// chair, arrived and ended go into the SQL unquoted, so callers pass 'x' or NULL. The date
        /// is the first 10 characters of time, and the customer name is お客様 plus the code from
        /// index 8; for example, 202506100001 gives お客様0001.
        /// </summary>
        private static void Booking(StringBuilder sql, string code, string time, int minutes, string staff, string chair, string customer, string arrived, string ended)
        {
            sql.Append("INSERT INTO 予約テーブル (予約コード, 予約日, 予約時間, 予約分数, 技術者コード, 椅子コード, 顧客コード, 顧客名, 来店時間, 終了時間) VALUES " +
                $"('{code}', '{time.Substring(0, 10)}', '{time}', {minutes}, '{staff}', {chair}, '{customer}', 'お客様{code.Substring(8)}', {arrived}, {ended});");
        }

        public new void Dispose()
        {
            if (form != null && !form.IsDisposed) form.Dispose();
            // Deletes only the rows this class seeds, matched by their keys and code prefixes.
            Utility.UpdateSQL(new StringBuilder("DELETE FROM 予約テーブル WHERE 予約コード LIKE '2025061%'; DELETE FROM 顧客マスタ WHERE 顧客コード LIKE '9000000%';" +
                "DELETE FROM 従業者マスタ WHERE 従業者コード IN ('R02', 'R03'); DELETE FROM 椅子マスタ WHERE 椅子コード = '02'; DELETE FROM 勤怠テーブル_シフト WHERE スタッフコード = 'R02';" +
                "DELETE FROM 定休日登録テーブル WHERE 定休日 = '2025/06/12'; UPDATE 管理テーブル SET 処理日 = NULL; UPDATE 変数テーブル SET 変数 = '0' WHERE コード = '61007';"));
            Global.TableKind = Global.TableKindSwitch = Global.TableKindStaffCode = "";
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            base.Dispose();
        }

        private void Open()
        {
            // Init is the kind a normal start uses. The user control is fetched after DoEvents has
            // let the load run.
            form = new fm_GarvaRo(Global.enumUc.Init);
            form.Show();
            Application.DoEvents();
            uc = Get<UserControl>("uc_予約表");
        }

        /// <summary>
        /// Searches nested containers. Single fails when the name is missing or occurs more than
        /// once.
        /// </summary>
        private T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private void Click(string button) => Get<Button>(button).PerformClick();

        /// <summary>
        /// Handlers are non-public instance methods, so they are invoked by reflection with the
        /// arguments given.
        /// </summary>
        private object Call(string method, params object[] args) =>
            uc.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(uc, args);

        /// <summary>The booking blocks on the table by 予約コード + サブ, with their place (Left, Top) and size.</summary>
        private Dictionary<string, Rectangle> Bookings() =>
            Get<Panel>("pnlDgv").Controls.OfType<Panel>().Where(p => p.Visible)
                .ToDictionary(p => p.Controls.OfType<Label>().First(l => l.Tag != null).Tag.ToString(), p => p.Bounds);

        /// <summary>The column or row headers, in order.</summary>
        private string[] Headers() =>
            Get<Panel>("pnlStaffName").Controls.OfType<Label>().OrderBy(l => l.Left).ThenBy(l => l.Top).Select(l => l.Text).ToArray();

        /// <summary>
        /// Reads one INIT key from a file in the INI folder into a 256-character buffer. It returns
        /// an empty string when the key is absent.
        /// </summary>
        private string ReadIni(string file, string key)
        {
            StringBuilder value = new StringBuilder(256);
            Utility.GetPrivateProfileString("INIT", key, "", value, value.Capacity, Global.g_IniFilePath + file);
            return value.ToString();
        }

        [Fact]
        public void OpeningRestoresTheLastDateTabAndPanel()
        {
            // The last date is kept in 予約登録.ini, while the tab and panel settings are in the test
            // INI.
            Utility.WritePrivateProfileString("INIT", "YoyakuDate", "2025/06/11", Global.g_IniFilePath + "予約登録.ini");
            Utility.WritePrivateProfileString("INIT", "YoyakuTabIndex", "2", IniFile);
            Utility.WritePrivateProfileString("INIT", "YoyakuAllDisp", "0", IniFile);
            Open();

            Assert.Equal("2025年06月11日(水)", Get<Label>("lblDate").Text);
            Assert.Equal(new DateTime(2025, 6, 11), Get<MonthCalendarM>("cldRsvDate").SelectedDate);
            Assert.Equal("2025年06月10日(火)", Get<Label>("lblFrontDate").Text);
            // The headers follow 出力順, and each name carries a suffix in brackets.
            Assert.Equal(new[] { "スタッフ1 (1)", "山田 (1)", "佐藤 (1)" }, Headers());
            // The side panel stays folded and the day's list tab is chosen; the notice tab needs the head office.
            Assert.Equal(0, Get<SplitContainer>("sc2").SplitterDistance);
            Assert.True(Get<Button>("btnDate").Visible);
            TabControl tabs = Get<TabControl>("tc");
            Assert.Equal(2, tabs.SelectedIndex);
            Assert.Equal(3, tabs.TabCount);
            // Column 2 of the first list row names the customer of the 6/11 booking, お客様0001,
            // which shows the list follows the restored date.
            Assert.Equal("お客様0001 様", Get<DataGridView>("dgvRsvList")[2, 0].Value);
        }

        [Fact]
        public void TheDaysBookingsStandUnderTheirStaffAtTheirTimes()
        {
            Open();

            Assert.Equal("2025年06月10日(火)", Get<Label>("lblDate").Text);
            Dictionary<string, Rectangle> bookings = Bookings();
            // Exactly the four 6/10 bookings are drawn. Each key ends in サブ 0.
            Assert.Equal(new[] { "2025061000010", "2025061000020", "2025061000030", "2025061000040" }, bookings.Keys.OrderBy(k => k));
            // 10:00 is 6 hours after 4:00: 24 rows of 40 pixels. スタッフ1's overlapping 10:30 booking gets a second column.
            Assert.Equal(new Rectangle(1, 961, 101, 160), bookings["2025061000010"]);
            // 10:30 is 26 rows down, 1040 + 1 = 1041. 0004 sits in the second column, at 101, and
            // 30 minutes gives a height of 80.
            Assert.Equal(new Rectangle(101, 1041, 101, 80), bookings["2025061000040"]);
            // 11:30 is 30 rows down, 1201. 90 minutes is 6 rows, 240. 山田 is the third column, at
            // 201.
            Assert.Equal(new Rectangle(201, 1201, 101, 240), bookings["2025061000020"]);
            Assert.Equal(new Rectangle(301, 1441, 101, 80), bookings["2025061000030"]);
            // Three staff columns plus the second one opened for スタッフ1's overlap.
            Assert.Equal(4, Get<DataGridView>("dgv").ColumnCount);
            // 96 rows of 15 minutes cover 24 hours.
            Assert.Equal(96, Get<DataGridView>("dgv").RowCount);
            // Not arrived: 0001 and 0004. Arrived: 0002. Checked out: 0003. Total: 4.
            Assert.Equal(new[] { "2", "1", "0", "1", "4" },
                new[] { "lblNoComingCount", "lblComingCount", "lblPreCount", "lblClosedCount", "lblTotalCount" }.Select(n => Get<Label>(n).Text));
        }

        [Fact]
        public void WithFramesAnOverlappingBookingIsDrawnInTheStaffsSecondColumn()
        {
            // 山田 has two frames, both shown from the start (StaffFrame 3); 0005 at 12:00 overlaps 0002 (11:30-13:00).
            Utility.WritePrivateProfileString("INIT", "StaffFrame", "3", IniFile);
            // 枠数 2 gives 山田 two columns.
            StringBuilder sql = new StringBuilder("UPDATE 従業者マスタ SET 枠数 = 2 WHERE 従業者コード = 'R02';");
            Booking(sql, "202506100005", "2025-06-10 12:00", 30, "R02", "NULL", "90000001", "NULL", "NULL");
            Utility.UpdateSQL(sql);
            Open();

            Dictionary<string, Rectangle> bookings = Bookings();
            Assert.Equal(new Rectangle(201, 1201, 101, 240), bookings["2025061000020"]);
            // 12:00 is 32 rows down, 1281. The booking sits in 山田's second column, at 301, which
            // moves 佐藤 one column to the right.
            Assert.Equal(new Rectangle(301, 1281, 101, 80), bookings["2025061000050"]);
            // The two columns of スタッフ1 and of 山田, plus 佐藤.
            Assert.Equal(5, Get<DataGridView>("dgv").ColumnCount);
        }

        [Fact]
        public void ShiftsAndHolidaysColourTheColumns()
        {
            Open();
            DataGridView grid = Get<DataGridView>("dgv");

            // 山田 (third column) works from 10:00: the row of 9:45 is outside the shift, 10:00 is not.
            Assert.Equal(Color.FromArgb(220, 220, 200), grid[2, 23].Style.BackColor);
            Assert.NotEqual(Color.FromArgb(220, 220, 200), grid[2, 24].Style.BackColor);
            // TimeList is a private field read by reflection, to confirm that row 23 is labelled
            // 9:45.
            Assert.Equal("9:45", ((List<Label>)uc.GetType().GetField("TimeList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(uc))[23].Text);

            Get<MonthCalendarM>("cldRsvDate").SelectedDate = new DateTime(2025, 6, 12);
            // Null arguments are enough here, because the handler reads the date from the
            // calendar.
            Call("cldRsvDate_ClickDate", null, null);
            // Row 40 is 14:00. On the 6/12 regular holiday the cells are RosyBrown and no blocks
            // are drawn.
            Assert.Equal(Color.RosyBrown, grid[0, 40].Style.BackColor);
            Assert.Empty(Bookings());
        }

        [Fact]
        public void EachViewKindShowsTheBookings()
        {
            // Chairs in rows, time across: row n starts at n * 39; 10:00 is 24 slots of 100 pixels. 佐藤's booking at 10:30 on
            // chair 01 overlaps 0001 there and is not drawn.
            StringBuilder sql = new StringBuilder();
            // 佐藤's 10:30 booking on chair 01 collides with 0001 on that chair.
            Booking(sql, "202506100005", "2025-06-10 10:30", 30, "R03", "'01'", "90000002", "NULL", "NULL");
            Utility.UpdateSQL(sql);
            Utility.WritePrivateProfileString("INIT", "YoyakuDisp", "椅子横", IniFile);
            Open();
            Assert.Equal(Global.RSV_TABLE_KIND_椅子横, Global.TableKindSwitch);
            Assert.Equal(new[] { "椅子1", "椅子2" }, Headers());
            Dictionary<string, Rectangle> bookings = Bookings();
            // 10:00 is 24 slots × 100 = 2400, plus 1, for Left 2401. 60 minutes spans 4 slots, so
            // the width is 400. Chair 01 is row 0.
            Assert.Equal(new Rectangle(2401, 0, 400, 40), bookings["2025061000010"]);
            // 11:30 is 30 slots, 3001 across. 90 minutes is 600 wide, on chair row 1 at 39.
            Assert.Equal(new Rectangle(3001, 39, 600, 40), bookings["2025061000020"]);
            // Only 0001 and 0002 have a chair that is drawn. 0003 and 0004 have none, and 0005
            // collides with 0001.
            Assert.Equal(2, bookings.Count);
            Assert.Equal("10:00", Get<Panel>("pnlTime").Controls.OfType<Label>().Single(l => l.Left == 2400).Text);
            // Disposed here so the next Open builds a fresh form in the personal view.
            form.Dispose();

            // One staff member over seven days.
            Global.TableKind = "";
            Utility.WritePrivateProfileString("INIT", "YoyakuDisp", "担当者個人", IniFile);
            Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", "R02", IniFile);
            Open();
            // Seven day columns, from the front date 6/10 to 6/16.
            Assert.Equal("6月10日(火)", Headers()[0]);
            Assert.Equal("6月16日(月)", Headers()[6]);
            Assert.Equal("山田 (1)", Get<Label>("lblPerson").Text);
            bookings = Bookings();
            Assert.Equal(new Rectangle(1, 1201, 101, 240), bookings["2025061000020"]);
            // The 6/11 booking stands in the second day column, at 101, with the same 10:00
            // geometry as on the day view.
            Assert.Equal(new Rectangle(101, 961, 101, 160), bookings["2025061100010"]);
            Assert.Equal(2, bookings.Count);
        }

        [Fact]
        public void TheDateChangesByButtonsCalendarAndPicker()
        {
            Open();

            Click("btnNextDate");
            Assert.Equal("2025年06月11日(水)", Get<Label>("lblDate").Text);
            Assert.Equal(new Rectangle(101, 961, 101, 160), Bookings().Single(b => b.Key == "2025061100010").Value);
            // Moving the date also writes it to 予約登録.ini, which is where the next Open restores it
            // from.
            Assert.Equal("2025/06/11", ReadIni("予約登録.ini", "YoyakuDate"));

            Click("btnPrevDate");
            // Back on 6/10, all four bookings are drawn again.
            Assert.Equal(4, Bookings().Count);

            MonthCalendarM calendar = Get<MonthCalendarM>("cldRsvDate");
            calendar.SelectedDate = new DateTime(2025, 6, 20);
            // The calendar handler also sets the date picker, which the next assertion checks.
            Call("cldRsvDate_ClickDate", calendar, new ClickDateEventArgs(calendar.SelectedDate));
            Assert.Equal("2025年06月20日(金)", Get<Label>("lblDate").Text);
            Assert.Equal(new DateTime(2025, 6, 20), Get<DateTimePicker>("dtpReservationDate").Value.Date);
            Assert.Empty(Bookings());

            Get<DateTimePicker>("dtpReservationDate").Value = new DateTime(2025, 6, 11);
            // The picker's CloseUp handler applies the picked value to the table.
            Call("dtpReservationDate_CloseUp", null, EventArgs.Empty);
            Assert.Equal("2025年06月11日(水)", Get<Label>("lblDate").Text);
            Assert.Single(Bookings());

            // btnFrontDate returns to the front date from the 管理テーブル.
            Click("btnFrontDate");
            Assert.Equal("2025年06月10日(火)", Get<Label>("lblDate").Text);
            Assert.Equal(4, Bookings().Count);
        }

        [Fact]
        public void TheSidePanelFoldsAndTheScrollBarMovesTimesWithBookings()
        {
            Open();
            SplitContainer split = Get<SplitContainer>("sc2");

            // btnAllDisp toggles the side panel. Folding it sets SplitterDistance to 0 and shows
            // btnDate.
            Click("btnAllDisp");
            Assert.Equal(0, split.SplitterDistance);
            Assert.True(Get<Button>("btnDate").Visible);
            Click("btnDate");
            // While folded, btnDate moves the calendar into sc1.
            Assert.Same(Get<Control>("sc1"), Get<MonthCalendarM>("cldRsvDate").Parent);

            Click("btnAllDisp");
            Assert.Equal(250, split.SplitterDistance);
            Assert.False(Get<Button>("btnDate").Visible);
            // Unfolding it sets the width to 250, hides btnDate and returns the calendar to
            // tabPage1.
            Assert.Same(Get<TabPage>("tabPage1"), Get<MonthCalendarM>("cldRsvDate").Parent);

            // The time column sits beside the rows whatever the scroll position: its panel is 33 pixels lower,
            // the height of the staff names and the splitter line.
            Get<VScrollBar>("vScrollBar").Value = 60;
            Assert.Equal(Get<Panel>("pnlDgv").Top + 33, Get<Panel>("pnlTime").Top);
            // Scrolling moves pnlDgv upward, so its Top becomes strongly negative.
            Assert.True(Get<Panel>("pnlDgv").Top < -1500);
        }

        [Fact]
        public void FirstStartLoadsTheTableOnceAndEnds()
        {
            // KindNet 初回起動 makes RunProgram take the first-start path.
            Utility.WritePrivateProfileString("INIT", "KindNet", "初回起動", IniFile);

            RunProgram();

            Assert.True(Global.StartFLG);
            // That path also records the front date as the last date in 予約登録.ini.
            Assert.Equal("2025/06/10", ReadIni("予約登録.ini", "YoyakuDate"));
        }
    }
}
