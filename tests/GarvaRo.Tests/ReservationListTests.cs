/*
 * Drives the reservation list screen end to end through its real controls against the test
 * database. The constructor switches the thread to Japanese culture, resets the saved settings,
 * and seeds two staff, two treatments and six bookings around the front date; Dispose deletes
 * those rows and puts everything back. Each test opens the host form in one screen mode, clicks
 * buttons by control name, and reads the grid back through Rows as "date time name status"
 * strings. Modal dialogs are answered from thread-pool timers that hand their work to the dialog's
 * UI thread, so the blocking click can return.
 */
using System;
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
    /// 予約一覧 (KindNet 予約一覧, and F4 on the table) as fm_GarvaRo hosts it. Front date 2025/06/20. Bookings:
    /// 06/19 15:00 渡辺 (山田, left), 06/20 10:00 田中 (山田, not arrived), 06/20 11:30 鈴木 (佐藤, in the shop),
    /// 06/20 13:00 高橋 (山田, left), 06/21 10:00 伊藤 (佐藤, not arrived), 06/23 17:00 山本 (山田, not arrived, web).
    /// </summary>
    [Collection("Database")]
    public class ReservationListTests : TestEnvironment, IDisposable, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so this captures the culture the
        /// thread had before ja-JP is set, and Dispose restores it.
        /// </summary>
        private readonly CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        private fm_GarvaRo form;

        public ReservationListTests(SqlServerFixture db)
        {
            // The expected labels carry Japanese weekday marks such as (金), so the culture must be
            // set before any form formats a date.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
            db.Connect();
            // Other tests in this class write the saved period, staff and status and set
            // ReservationDate, so both are cleared to keep one test from steering the next.
            Global.ConfigReset();
            Global.ReservationDate = "";
            // The 処理日 value is the front date the form opens on. The expected statuses follow the
            // visit times: no 来店時間 is 未来店, a 来店時間 alone is 来店中, and both times are 退店済.
            Utility.UpdateSQL(new StringBuilder(@"UPDATE 管理テーブル SET 処理日 = '2025-06-20';
INSERT INTO 従業者マスタ (従業者コード, 呼名, 出力順, 退店日) VALUES ('L01', '山田', 1, NULL), ('L02', '佐藤', 2, NULL);
INSERT INTO 予約技術商品マスタ (技術商品コード, 技術商品名, 略称) VALUES ('L0001', 'カット', 'カット'), ('L0002', 'カラー', 'カラー');
INSERT INTO 予約テーブル (予約コード, 予約日, 予約時間, 受付日, 顧客コード, 顧客名, 技術者コード, 技術コード, 来店時間, 終了時間, 指名区分) VALUES
 ('202506190001', '2025-06-19', '2025-06-19 15:00', '2025-06-01', '00000105', '渡辺 花子', 'L01', 'L0001', '2025-06-19 14:55', '2025-06-19 16:00', '0'),
 ('202506200001', '2025-06-20', '2025-06-20 10:00', '2025-06-10', '00000101', '田中 一郎', 'L01', 'L0001', NULL, NULL, '1'),
 ('202506200002', '2025-06-20', '2025-06-20 11:30', '2025-06-12', '00000102', '鈴木 次郎', 'L02', 'L0002', '2025-06-20 11:25', NULL, '0'),
 ('202506200003', '2025-06-20', '2025-06-20 13:00', '2025-06-15', '00000103', '高橋 三郎', 'L01', 'L0002', '2025-06-20 12:55', '2025-06-20 14:00', '1'),
 ('202506210001', '2025-06-21', '2025-06-21 10:00', '2025-06-18', '00000104', '伊藤 四郎', 'L02', 'L0001', NULL, NULL, '0'),
 ('202506239001', '2025-06-23', '2025-06-23 17:00', '2025-06-19', '00000106', '山本 五郎', 'L01', 'L0001', NULL, NULL, '0');"));
        }

        /// <summary>
        /// The class lists IDisposable again, so xUnit's call through the interface reaches this
        /// hiding method, which must call base.Dispose itself.
        /// </summary>
        public new void Dispose()
        {
            // Between them, the two prefixes match every seeded code: 2025061% takes the 06/19
            // booking and 2025062% takes those of 06/20, 06/21 and 06/23.
            Utility.UpdateSQL(new StringBuilder("DELETE FROM 予約テーブル WHERE 予約コード LIKE '2025062%' OR 予約コード LIKE '2025061%';" +
                "DELETE FROM 従業者マスタ WHERE 従業者コード IN ('L01', 'L02'); DELETE FROM 予約技術商品マスタ WHERE 技術商品コード IN ('L0001', 'L0002'); UPDATE 管理テーブル SET 処理日 = NULL;"));
            Global.ConfigReset();
            Global.ReservationDate = "";
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            base.Dispose();
        }

        /// <summary>
        /// DoEvents lets the load and show handlers fill the grid before any assertion reads it.
        /// </summary>
        private void Open(Global.enumUc uc = Global.enumUc.Conchar)
        {
            form = new fm_GarvaRo(uc);
            form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// A search with searchAllChildren true followed by Single makes a renamed or duplicated
        /// control fail the test at once instead of returning null.
        /// </summary>
        private T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private void Click(string button) => Get<Button>(button).PerformClick();

        /// <summary>Picks a day on the calendar that the date button opened, as a click on it does.</summary>
        private void PickDate(string button, DateTime date)
        {
            // Both date buttons open the same calendar control, so the next lines serve the start
            // and the end date alike.
            Click(button);
            MonthCalendarM calendar = Get<MonthCalendarM>("cldRsvDate");
            Assert.True(calendar.Visible);
            calendar.SelectedDate = date;
            // OnClickDate is non-public, so it is invoked through reflection to take the same path
            // a click on a day takes. The Visible check below proves the handler ran and closed
            // the calendar.
            typeof(MonthCalendarM).GetMethod("OnClickDate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(calendar, new object[] { new ClickDateEventArgs(date) });
            Assert.False(calendar.Visible);
        }

        /// <summary>
        /// The 顧客名 cell already carries the 様 suffix, as the expected strings show.
        /// </summary>
        private string[] Rows() => Get<DataGridView>("dgv_ReservationList").Rows.Cast<DataGridViewRow>()
            .Select(r => r.Cells["予約日"].Value + " " + r.Cells["予約時間"].Value + " " + r.Cells["顧客名"].Value + " " + r.Cells["来店状況"].Value).ToArray();

        [Fact]
        public void PeriodAndVisitStatusListTheBookingsAndF1PrintsThem()
        {
            Open();
            // the front date's bookings
            Assert.Equal("2025年06月20日(金)", Get<Label>("lblReservationDate").Text);
            // Only three of the six bookings fall on the front date, and they are listed in time
            // order.
            Assert.Equal(new[] { "2025/06/20 10:00 田中 一郎 様 未来店", "2025/06/20 11:30 鈴木 次郎 様 来店中", "2025/06/20 13:00 高橋 三郎 様 退店済" }, Rows());

            PickDate("btnDate", new DateTime(2025, 6, 19));
            // Setting the period to 06/19 through 06/23 covers all six seeded bookings, so the
            // count label reads 6件.
            PickDate("btnDateEnd", new DateTime(2025, 6, 23));
            Click("btnSearch");
            Assert.Equal(6, Rows().Length);
            Assert.Equal("6件", Get<Label>("lblCount").Text);

            // The period chosen above stays in place. Only the not-arrived status filter is added,
            // which leaves the three bookings that have no visit time.
            Click("btnNotCom");
            Click("btnSearch");
            Assert.Equal(new[] { "2025/06/20 10:00 田中 一郎 様 未来店", "2025/06/21 10:00 伊藤 四郎 様 未来店", "2025/06/23 17:00 山本 五郎 様 未来店" }, Rows());

            Click("btnF1");
            fm_印刷 print = Application.OpenForms.OfType<fm_印刷>().Single();
            var viewer = (CrystalDecisions.Windows.Forms.CrystalReportViewer)print.Controls.Find("crv_yoyaku_list", true)[0];
            // The viewer's ReportSource is filled after the print form appears, so the loop pumps
            // messages for up to 20 seconds until it is set.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (viewer.ReportSource == null && DateTime.Now < end) Application.DoEvents();
            string[] lines = viewer.ReportSource.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            // The table section is read from the second line after its marker up to a blank line
            // or the next bracketed section. rows[1] is the second not-arrived booking in date
            // order.
            string[] rows = lines.SkipWhile(l => l != "[YoyakuTable]").Skip(2).TakeWhile(l => l != "" && !l.StartsWith("[")).ToArray();
            Assert.Equal(3, rows.Length);
            Assert.StartsWith("2025年06月21日(土)\t10:00\t00000104\t伊藤 四郎 様\tカット\t佐藤\t", rows[1]);
            // The header row repeats the chosen period and the status filter, so the printout
            // reflects the screen's conditions.
            string header = lines.SkipWhile(l => l != "[YoyakuHeader]").Skip(2).First();
            Assert.StartsWith("2025年06月19日(木)\t2025年06月23日(月)\t【予約日】\t", header);
            Assert.Contains("\t未来店\t", header);
        }

        [Fact]
        public void StaffAndTimeFilterAndClearBringsBackTheDay()
        {
            Open();
            // 佐藤 is picked in the staff dialog
            using (new System.Threading.Timer(_ =>
            {
                // Ticks that come before the staff dialog is open return here. The timer keeps
                // firing every 300 ms until the dialog appears.
                Form dialog = Application.OpenForms.OfType<fm_マスタ選択>().FirstOrDefault();
                if (dialog == null) return;
                // The timer callback runs on a pool thread, so the grid and button work is
                // marshalled onto the dialog's own thread.
                dialog.BeginInvoke(new Action(() =>
                {
                    DataGridView dgv = (DataGridView)dialog.Controls.Find("dgv", true)[0];
                    // Column 1 of the chooser holds the staff name, so the row is picked by name
                    // rather than by position.
                    DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value.ToString() == "佐藤");
                    dgv.CurrentCell = row.Cells[0];
                    row.Selected = true;
                    ((Button)dialog.Controls.Find("btnOK", true)[0]).PerformClick();
                }));
            }, null, 300, 300))
            {
                // The click blocks in the modal dialog until the timer presses OK. The using block
                // then disposes the timer so it stops polling.
                Click("btnSelectStaff");
            }
            Assert.Equal("佐藤", Get<Label>("lblStaffName").Text);
            Click("btnSearch");
            Assert.Equal(new[] { "2025/06/20 11:30 鈴木 次郎 様 来店中" }, Rows());

            Click("btnStaffClear");
            // The label is written directly instead of through the keypad. From 11:00 on the front
            // date, the 11:30 and 13:00 bookings remain.
            Get<Label>("lblReservationStart").Text = "11:00";
            Click("btnSearch");
            Assert.Equal(2, Rows().Length);
            Click("btnTimeClear");
            Assert.Equal("", Get<Label>("lblReservationStart").Text);

            // The next-date button moves to 06/21, which holds a single booking, and btnClear
            // afterwards brings back the front date's three.
            Click("btnNextDate");
            Click("btnSearch");
            Assert.Equal(new[] { "2025/06/21 10:00 伊藤 四郎 様 未来店" }, Rows());
            Click("btnClear");
            Assert.Equal(3, Rows().Length);
        }

        [Fact]
        public void EveryColumnSitsUnderItsLabelAndTheRowButtonsAreInsideTheGrid()
        {
            Open();
            DataGridView dgv = Get<DataGridView>("dgv_ReservationList");
            foreach (string[] pair in new[] { new[] { "顧客コード", "lblCusCode" }, new[] { "顧客名", "lblCusName" }, new[] { "登録", "lblRegistration" }, new[] { "顧客", "lblCustomer" } })
            {
                DataGridViewColumn column = dgv.Columns[pair[0]];
                // With cutOverflow false, a displayed column gives its whole rectangle and an
                // undisplayed one gives Rectangle.Empty, so the width check also proves the column
                // is on screen.
                Rectangle cell = dgv.GetColumnDisplayRectangle(column.Index, false);
                Assert.Equal(column.Width, cell.Width);
                // Cell and label sit in different parents, so both are converted to screen
                // coordinates before their left edges are compared within 2 pixels.
                Assert.InRange(dgv.PointToScreen(cell.Location).X - Get<Label>(pair[1]).PointToScreen(Point.Empty).X, -2, 2);
            }
        }

        [Fact]
        public void TheStartAndEndTimesAreTakenWithTheKeypadAndLimitTheList()
        {
            Open();
            foreach (string[] entry in new[] { new[] { "lblReservationStart", "1030" }, new[] { "lblReservationEnd", "1230" } })
            {
                using (new System.Threading.Timer(_ =>
                {
                    fm_数値入力 keypad = Application.OpenForms.OfType<fm_数値入力>().FirstOrDefault();
                    keypad?.BeginInvoke(new Action(() =>
                    {
                        // The keypad takes the time as a plain number, 1030, which the label then
                        // shows as 10:30.
                        keypad.Controls.OfType<NumericUpDown>().Single().Value = decimal.Parse(entry[1]);
                        keypad.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                    }));
                }, null, 300, 300))
                {
                    // Label has no PerformClick, so the protected Control.OnClick is invoked
                    // through reflection to raise the same Click handler.
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<Label>(entry[0]), new object[] { EventArgs.Empty });
                }
            }
            Assert.Equal("10:30", Get<Label>("lblReservationStart").Text);
            Assert.Equal("12:30", Get<Label>("lblReservationEnd").Text);
            Click("btnSearch");
            // Only the 11:30 booking lies between 10:30 and 12:30 on the front date.
            Assert.Equal(new[] { "2025/06/20 11:30 鈴木 次郎 様 来店中" }, Rows());
        }

        [Fact]
        public void APeriodOverSixMonthsAsksFirst()
        {
            Open();
            // A period from 2024/12/01 to the front date of 2025/06/20 is longer than six months,
            // so the search asks first.
            PickDate("btnDate", new DateTime(2024, 12, 1));
            using (CloseMessageBoxes()) Click("btnSearch");
            // the question is answered and the long period is searched: 2024/12/01 to the front date
            Assert.Equal(new[] { "予約一覧" }, MessageBoxes);
            // Four bookings fall in the period: the 06/19 one, listed first, and the front date's
            // three.
            Assert.Equal(4, Rows().Length);
            Assert.Equal("2025/06/19 15:00 渡辺 花子 様 退店済", Rows()[0]);
        }

        [Fact]
        public void AReturnRestoresThePeriodAndTheFilters()
        {
            // These settings are written before the form opens in 予約一覧 mode. The form applies them
            // on load, giving 06/19–06/21, staff L01 and the left status, which leaves two
            // bookings.
            Global.RewriteConfig("ReservationDate", "2025年06月19日(木)");
            Global.RewriteConfig("ReservationDateEnd", "2025年06月21日(土)");
            Global.RewriteConfig("StaffCode", "L01");
            Global.RewriteConfig("ShopCom", "End");
            Open(Global.enumUc.予約一覧);
            Assert.Equal("山田", Get<Label>("lblStaffName").Text);
            Assert.Equal(new[] { "2025/06/19 15:00 渡辺 花子 様 退店済", "2025/06/20 13:00 高橋 三郎 様 退店済" }, Rows());
            // The form clears the keys it has applied, so a later plain opening starts without
            // these filters.
            Assert.Equal("", Global.ReadConfig("ReservationDate", ""));
            Assert.Equal("", Global.ReadConfig("StaffCode", ""));
        }

        [Fact]
        public void F8FromTheTableClosesTheListAndLetsTheTableBack()
        {
            // NetScreen is set to 1 first, so the empty value read back after F8 shows that
            // closing the list cleared it.
            Utility.WritePrivateProfileString("INIT", "NetScreen", "1", IniFile);
            Global.ReservationDate = "2025年06月21日(土)";
            Open(Global.enumUc.予約一覧_サロン別);
            Assert.Equal(new[] { "2025/06/21 10:00 伊藤 四郎 様 未来店" }, Rows());
            Click("btnF8");
            Assert.True(form.IsDisposed);
            StringBuilder value = new StringBuilder(64);
            Utility.GetPrivateProfileString("INIT", "NetScreen", "", value, value.Capacity, IniFile);
            Assert.Equal("", value.ToString());
        }
    }
}
