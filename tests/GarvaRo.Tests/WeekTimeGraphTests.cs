/*
 * Drives the weekday and time-band graph screen that fm_GarvaRo hosts, using its controls,
 * reflection on private members of the user control, and timers that answer modal boxes. The
 * constructor switches to the ja-JP culture, points the program at the fixture, blanks the saved
 * conditions and inserts business days, customers, a reservation and slips in one batch. Dispose
 * deletes exactly those rows and restores the settings and the culture. Each test calls Open first
 * and reads the charts' series and labels through Y and Labels.
 */
using System;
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
    /// 曜日別時間帯別グラフ (KindNet 曜日別時間帯別グラフ) as fm_GarvaRo hosts it. Front date 2025/11/15, so the
    /// default period is October 2025, whose business days are all but Tuesdays (27: Mon 4, Wed 5, Thu 5, Fri 5,
    /// Sat 4, Sun 4). Opening hour 10, so the bands are 5-9, 9-13, 13-17, 17-21, 21-翌1 and 翌1-翌5.
    /// Slips (amount, people, visit hour):
    ///   Wed 10/01 W1 女 指名 S01 6000 (S01 5000 + detail S02 1000), 1 person, 10:30 sale time
    ///   Wed 10/01 W2 男 新規 S02 8000 with one more woman, 2 people, reservation: the slip's 開始時間 13:00 (sold 14:10)
    ///   Wed 10/08 W3 女 指名 S01 4500, 1 person, first update history 17:45 (sold 18:20)
    ///   Sat 10/04 W1 女 指名 S01 7000 with one more man, 2 people, 11:00
    ///   Sat 10/11 W2 男 S02 3000, 1 person, 11:40
    ///   Sat 10/11 W3 女 指名 S01 1000, a redo (お直し): counted in amounts, never in people, 15:00
    ///   Sun 10/26 W2 男 新規 S02 2500, 1 person, 22:30
    /// and two slips outside the period (9/30, 11/01).
    /// </summary>
    [Collection("Database")]
    public class WeekTimeGraphTests : TestEnvironment, IDisposable, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// These are the saved weekday and time-band conditions. They are blanked before and after
        /// each test so that Open starts from its defaults.
        /// </summary>
        private static readonly string[] ConfigKeys = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday",
            "CheckTime1", "CheckTime2", "CheckTime3", "CheckTime4", "CheckTime5", "CheckTime6" };
        /// <summary>
        /// Captured before the switch to ja-JP so Dispose can put it back.
        /// </summary>
        private readonly CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        private fm_GarvaRo form;
        private UserControl uc;

        public WeekTimeGraphTests(SqlServerFixture db)
        {
            // The program runs on Japanese Windows: its date labels read "2025年10月01日(水)".
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
            db.Connect();
            foreach (string key in ConfigKeys) Global.RewriteConfig(key, "");
            StringBuilder sql = new StringBuilder("UPDATE 管理テーブル SET 処理日 = '2025-11-15', 開店時間 = 10;");
            // Every day from 9/30 to 11/01 gets a business-day row except October's Tuesdays,
            // while 9/30, a Tuesday, is kept. October has 27 such days, and a period reaching back
            // to 9/30 has 28. 曜日 is DayOfWeek + 1, so Sunday is 1 and 10/01, a Wednesday, is 4.
            for (DateTime d = new DateTime(2025, 9, 30); d <= new DateTime(2025, 11, 1); d = d.AddDays(1))
                if (d.DayOfWeek != DayOfWeek.Tuesday || d.Month == 9)
                    sql.Append($"INSERT INTO 日次集計テーブル (年, 日付, 曜日) VALUES ('2025', '{d:yyyyMMdd}', '{(int)d.DayOfWeek + 1}');");
            sql.Append("INSERT INTO 顧客マスタ (顧客コード, 顧客名, 性別) VALUES ('W1', '花子', '0'), ('W2', '一郎', '1'), ('W3', '桃子', '0');");
            sql.Append("INSERT INTO 予約テーブル (予約コード, 顧客コード, 開始時間) VALUES ('W00000000001', 'W2', '2025-10-01 13:00');");
            // Sale takes 指名区分 and 新規区分 as SQL literals, quoted or NULL, and women and men as the
            // headcount beyond the customer. This slip gets a second detail line below, so it
            // totals 6000.
            Sale(sql, "202510010001", "W1", "S01", "'1'", "NULL", 0, 0, "2025-10-01 10:30", 5000);
            sql.Append("INSERT INTO 売上明細テーブル (伝票コード, 行No, 明細者分配額, 明細担当者コード, 明細指名区分) VALUES ('202510010001', 2, 1000, 'S02', '0');");
            Sale(sql, "202510010002", "W2", "S02", "'0'", "'1'", 1, 0, "2025-10-01 14:10", 8000);
            // The reservation's start time 13:00 takes the place of the 14:10 sale time.
            sql.Append("UPDATE 売上テーブル SET 予約コード = 'W00000000001', 開始時間 = '2025-10-01 13:00' WHERE 伝票コード = '202510010002';");
            Sale(sql, "202510080001", "W3", "S01", "'1'", "NULL", 0, 0, "2025-10-08 18:20", 4500);
            // The tests expect this slip counted at hour 17, from the 17:45 entry, rather than at
            // 18:20 or 19:00.
            sql.Append("INSERT INTO 売上更新履歴テーブル (伝票コード, 売上時間) VALUES ('202510080001', '2025-10-08 19:00'), ('202510080001', '2025-10-08 17:45');");
            Sale(sql, "202510040001", "W1", "S01", "'1'", "NULL", 0, 1, "2025-10-04 11:00", 7000);
            Sale(sql, "202510110001", "W2", "S02", "'0'", "NULL", 0, 0, "2025-10-11 11:40", 3000);
            Sale(sql, "202510110002", "W3", "S01", "'1'", "NULL", 0, 0, "2025-10-11 15:00", 1000);
            sql.Append("UPDATE 売上テーブル SET お直しFLG = '1' WHERE 伝票コード = '202510110002';");
            Sale(sql, "202510260001", "W2", "S02", "'0'", "'1'", 0, 0, "2025-10-26 22:30", 2500);
            // Both outside slips carry 9999, so any widening of the period shows them plainly.
            Sale(sql, "202509300001", "W1", "S01", "'1'", "NULL", 0, 0, "2025-09-30 10:00", 9999);
            Sale(sql, "202511010001", "W1", "S01", "'1'", "NULL", 0, 0, "2025-11-01 10:00", 9999);
            Utility.UpdateSQL(sql);
        }

        private static void Sale(StringBuilder sql, string slip, string customer, string staff, string nominated, string fresh, int women, int men, string time, int amount)
        {
            // ja-JP parses "yyyy-MM-dd HH:mm" without trouble.
            DateTime t = DateTime.Parse(time);
            // 売上曜日 uses the same 1 to 7 coding as 日次集計テーブル.
            sql.Append("INSERT INTO 売上テーブル (伝票コード, 顧客コード, 主担当者コード, 指名区分, 新規区分, 人数女, 人数男, 売上日, 売上時間, 売上曜日) VALUES " +
                $"('{slip}', '{customer}', '{staff}', {nominated}, {fresh}, {women}, {men}, '{t:yyyy-MM-dd}', '{time}', '{(int)t.DayOfWeek + 1}');");
            sql.Append($"INSERT INTO 売上明細テーブル (伝票コード, 行No, 主技術者分配額, 明細担当者コード, 明細指名区分) VALUES ('{slip}', 1, {amount}, '{staff}', {nominated});");
        }

        /// <summary>
        /// Because the class lists IDisposable again, xUnit's IDisposable call lands on this
        /// method, which hides the base one and then calls it.
        /// </summary>
        public new void Dispose()
        {
            if (form != null && !form.IsDisposed) form.Dispose();
            // This range covers every slip code the constructor inserts, from 202509300001 to
            // 202511010001.
            const string slips = "伝票コード BETWEEN '202509300000' AND '202511019999'";
            Utility.UpdateSQL(new StringBuilder($"DELETE FROM 売上明細テーブル WHERE {slips}; DELETE FROM 売上テーブル WHERE {slips}; DELETE FROM 売上更新履歴テーブル WHERE {slips};" +
                "DELETE FROM 日次集計テーブル WHERE 日付 BETWEEN '20250930' AND '20251101'; DELETE FROM 顧客マスタ WHERE 顧客コード IN ('W1', 'W2', 'W3');" +
                "DELETE FROM 予約テーブル WHERE 予約コード = 'W00000000001'; DELETE FROM 従業者マスタ WHERE 従業者コード IN ('S01', 'S02'); UPDATE 管理テーブル SET 処理日 = NULL, 開店時間 = 9;"));
            foreach (string key in ConfigKeys) Global.RewriteConfig(key, "");
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            base.Dispose();
        }

        private void Open()
        {
            form = new fm_GarvaRo(Global.enumUc.WeekTimeGraph);
            form.Show();
            // DoEvents lets the form handle its pending messages so the user control is built
            // before it is looked up.
            Application.DoEvents();
            uc = Get<UserControl>("uc_曜日別時間帯別");
        }

        /// <summary>
        /// Searches the whole control tree, and Single throws when the name matches none or more
        /// than one control.
        /// </summary>
        private T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private void Click(string button) => Get<Button>(button).PerformClick();

        private object Call(string method, params object[] args) =>
            uc.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(uc, args);

        private C1.Win.C1Chart.C1Chart Chart(int n) => Get<C1.Win.C1Chart.C1Chart>("c1Chart" + n);

        /// <summary>The bars (group 0) or the line (group 1) of chart n.</summary>
        private double[] Y(int n, int group)
        {
            C1.Win.C1Chart.ChartDataArray y = Chart(n).ChartGroups[group].ChartData.SeriesList[0].Y;
            return Enumerable.Range(0, y.Length).Select(i => Convert.ToDouble(y[i])).ToArray();
        }

        private string[] Labels(int n) => Chart(n).ChartLabels.LabelsCollection.Cast<C1.Win.C1Chart.Label>().Select(l => l.Text).ToArray();

        /// <summary>Runs the action and answers the message box it shows; gives the box's caption.</summary>
        private static string Answer(Action action, DialogResult answer = DialogResult.OK)
        {
            string caption = null;
            // A Windows Forms timer ticks on the UI thread, and a modal box pumps messages, so the
            // tick runs while the action is blocked in the box. Any open form other than
            // fm_GarvaRo is taken to be the box.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is fm_GarvaRo));
                if (box == null) return;
                timer.Stop();
                caption = box.Text;
                Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == answer || b.Text == answer.ToString());
                // OK, or a missing button, is answered by closing the box. Other answers click the
                // button whose DialogResult or text matches.
                if (button != null && answer != DialogResult.OK) button.PerformClick(); else box.Close();
            };
            timer.Start();
            action();
            timer.Dispose();
            // Stays null when no box appeared.
            return caption;
        }

        [Fact]
        public void OpenBuildsTheBandsAndRestoresTheLastConditions()
        {
            // Blank keys take their defaults: 9-13 to 17-21 checked and every day checked. The
            // three saved values override Saturday and two of the bands.
            Global.RewriteConfig("Saturday", "0");
            Global.RewriteConfig("CheckTime2", "0");
            Global.RewriteConfig("CheckTime5", "1");
            Open();

            // The bands start at opening hour 10 minus 5 and run four hours each, and hours past
            // 24 read 翌.
            Assert.Equal(new[] { "5-9時", "9-13時", "13-17時", "17-21時", "21-翌1時", "翌1-翌5時" },
                Enumerable.Range(1, 6).Select(i => Get<CheckBox>("CheckTime" + i).Text));
            Assert.Equal(new[] { false, false, true, true, true, false }, Enumerable.Range(1, 6).Select(i => Get<CheckBox>("CheckTime" + i).Checked));
            Assert.False(Get<CheckBox>("CheckSat").Checked);
            Assert.True(Get<CheckBox>("CheckSun").Checked);
            // With no saved dates the period is the whole month before the front date 2025/11/15.
            Assert.Equal("2025年10月01日(水)", Get<Label>("lblReservationDate").Text);
            Assert.Equal("2025年10月31日(金)", Get<Label>("lblReservationDateEnd").Text);
            Assert.True(Get<RadioButton>("rbtnWeek").Checked);
            Assert.False(Get<Panel>("pnlTime").Visible);
        }

        [Fact]
        public void CalendarsSetTheDatesUpToTheFrontDate()
        {
            Open();
            MonthCalendarM calendar = Get<MonthCalendarM>("cldRsvDate");

            Click("btnDateEnd");
            Assert.True(calendar.Visible);
            // 11/20 lies after the front date, so a box titled with the screen's name appears and
            // the end date stays 10/31.
            calendar.SelectedDate = new DateTime(2025, 11, 20);
            Assert.Equal("曜日別時間帯別グラフ", Answer(() => Call("cldRsvDate_ClickDate", calendar, new ClickDateEventArgs(calendar.SelectedDate))));
            Assert.Equal("2025年10月31日(金)", Get<Label>("lblReservationDateEnd").Text);

            // An end before the start pulls the start back with it.
            Click("btnDateEnd");
            calendar.SelectedDate = new DateTime(2025, 9, 20);
            Call("cldRsvDate_ClickDate", calendar, new ClickDateEventArgs(calendar.SelectedDate));
            Assert.False(calendar.Visible);
            Assert.Equal("2025年09月20日(土)", Get<Label>("lblReservationDateEnd").Text);
            Assert.Equal("2025年09月20日(土)", Get<Label>("lblReservationDate").Text);

            Click("btnDate");
            // The start button places the calendar 13 pixels in from pnlDate's left edge.
            Assert.Equal(Get<Panel>("pnlDate").Left + 13, calendar.Left);
            calendar.SelectedDate = new DateTime(2025, 9, 1);
            Call("cldRsvDate_ClickDate", calendar, new ClickDateEventArgs(calendar.SelectedDate));
            Assert.Equal("2025年09月01日(月)", Get<Label>("lblReservationDate").Text);
        }

        [Fact]
        public void TimeBandsAndWeekdaysAreOfferedOnlyForTimeTotals()
        {
            Open();

            // Only time totals show pnlTime and enable the band and weekday boxes.
            Get<RadioButton>("rbtnTime").Checked = true;
            Assert.True(Get<Panel>("pnlTime").Visible);
            Assert.True(Get<CheckBox>("CheckTime1").Enabled && Get<CheckBox>("CheckMon").Enabled);

            Get<RadioButton>("rbtnWeek").Checked = true;
            Assert.False(Get<Panel>("pnlTime").Visible);
            Assert.False(Get<CheckBox>("CheckTime1").Enabled || Get<CheckBox>("CheckMon").Enabled);
        }

        [Fact]
        public void SearchGraphsTheWeekdayAveragesAndSavesTheConditions()
        {
            Open();
            Click("btnSearch");

            // Mon to Sun; each total over that weekday's business days. The redo adds 1000 yen on Saturday but no one.
            Assert.Equal("営業日数：27日", Get<Label>("lblSalesDate2").Text);
            Assert.Equal("水曜日\r\n (5日)", Chart(1).ChartGroups[0].ChartData.SeriesList[0].X[2]);
            // Each weekday total is divided by that weekday's business days. Wednesday is (6000 +
            // 8000 + 4500) / 5 = 3700, Saturday is (7000 + 3000 + 1000) / 4 = 2750 and Sunday is
            // 2500 / 4 = 625.
            Assert.Equal(new double[] { 0, 0, 3700, 0, 0, 2750, 625 }, Y(1, 0));
            // People per day rounded to one decimal: Wednesday 4 / 5 = 0.8, Saturday 3 / 4 = 0.75
            // → 0.8 and Sunday 1 / 4 = 0.25 → 0.3.
            Assert.Equal(new[] { 0, 0, 0.8, 0, 0, 0.8, 0.3 }, Y(1, 1));
            // Chart 2 is 指名有: Wednesday (6000 + 4500) / 5 = 2100 and Saturday (7000 + 1000) / 4 =
            // 2000. Its people are 2 / 5 and 2 / 4, because the redo adds no one.
            Assert.Equal(new double[] { 0, 0, 2100, 0, 0, 2000, 0 }, Y(2, 0));
            Assert.Equal(new[] { 0, 0, 0.4, 0, 0, 0.5, 0 }, Y(2, 1));
            // Chart 3 holds the rest: Wednesday 8000 / 5, Saturday 3000 / 4 and Sunday 2500 / 4.
            Assert.Equal(new double[] { 0, 0, 1600, 0, 0, 750, 625 }, Y(3, 0));
            Assert.Equal(new[] { 0, 0, 0.4, 0, 0, 0.3, 0.3 }, Y(3, 1));
            Assert.Equal("指名有", Get<Label>("lblCategory1").Text);
            // The search saves the conditions it ran with: Saturday checked and the 5-9 band
            // unchecked.
            Assert.Equal("1", Global.ReadConfig("Saturday", ""));
            Assert.Equal("0", Global.ReadConfig("CheckTime1", ""));

            // Over six months asks first; No leaves the graph as it was, Yes takes in 9/30 (a Tuesday).
            Get<Label>("lblReservationDate").Text = "2025年03月01日(土)";
            Assert.Equal("曜日別時間帯別グラフ", Answer(() => Click("btnSearch"), DialogResult.No));
            Assert.Equal(0, Y(1, 0)[1]);
            Answer(() => Click("btnSearch"), DialogResult.Yes);
            // Tuesday now has one business day, 9/30, and its 9999 slip, so the bar shows 9999.
            Assert.Equal(9999, Y(1, 0)[1]);
            Assert.Equal("営業日数：28日", Get<Label>("lblSalesDate2").Text);
        }

        [Fact]
        public void LabelsShowTheValuesOrTheUnitPricesAndClear()
        {
            Open();
            Click("btnSearch");

            Click("DispButton");
            Assert.Contains("3,700円", Labels(1));
            Assert.Contains("0.8人", Labels(1));
            // 14 labels: one for each of the 7 bars and 7 line points.
            Assert.Equal(14, Labels(1).Length);

            // Unit price: amount over people (Sat 11000 / 3); no one gives 0.
            Click("btnCus");
            // Unit price is amount over people: Wednesday 18500 / 4 = 4625, Saturday 11000 / 3 ≈
            // 3667 and Sunday 2500 / 1.
            Assert.Equal(new[] { "0円", "0円", "4,625円", "0円", "0円", "3,667円", "2,500円" }, Labels(1));
            // For 指名有 it is Wednesday 10500 / 2 = 5250 and Saturday 8000 / 2 = 4000.
            Assert.Equal(new[] { "0円", "0円", "5,250円", "0円", "0円", "4,000円", "0円" }, Labels(2));
            Assert.Equal(new[] { "0円", "0円", "4,000円", "0円", "0円", "3,000円", "2,500円" }, Labels(3));

            Click("ClearButton");
            Assert.Empty(Labels(1));
            Assert.Empty(Labels(3));

            // A new search takes the labels off too, and with the panel closed its own buttons label.
            Click("DispButton");
            Click("btnSearch");
            Assert.Empty(Labels(2));
            Click("btnFree");
            // With the free panel toggled, button9 puts up the unit-price labels and button8 takes
            // them off.
            Click("button9");
            Assert.Equal("4,625円", Labels(1)[2]);
            Click("button8");
            Assert.Empty(Labels(1));
        }

        [Fact]
        public void ClearPutsTheConditionsBack()
        {
            Open();
            Get<Label>("lblReservationDate").Text = "2025年09月01日(月)";
            Get<RadioButton>("rbtnTime").Checked = true;
            Get<RadioButton>("rbtnParson").Checked = true;
            // Index 2 is the women and men split.
            Get<ComboBox>("cmbCategory").SelectedIndex = 2;

            Click("btnClear");

            Assert.Equal("2025年10月01日(水)", Get<Label>("lblReservationDate").Text);
            Assert.True(Get<RadioButton>("rbtnWeek").Checked);
            Assert.True(Get<RadioButton>("rbtnShop").Checked);
            Assert.Equal(0, Get<ComboBox>("cmbCategory").SelectedIndex);
        }

        [Fact]
        public void FreeAnalysisPanelClosesAndOpens()
        {
            Open();

            Click("btnFree");
            // The first click collapses splitter panel 2 and swaps pnlDisp2 for pnlDisp, and the
            // second click reverses both.
            Assert.True(Get<C1.Win.C1SplitContainer.C1SplitterPanel>("c1SplitterPanel2").Collapsed);
            Assert.True(Get<Panel>("pnlDisp").Visible);
            Assert.False(Get<Panel>("pnlDisp2").Visible);

            Click("btnFree");
            Assert.False(Get<Panel>("pnlDisp").Visible);
            Assert.True(Get<Panel>("pnlDisp2").Visible);
        }

        [Fact]
        public void F8EndsAndClosesTheScreen()
        {
            Open();

            // Sends F8 to the private ProcessCmdKey override with an empty Message.
            Call("ProcessCmdKey", new Message(), Keys.F8);

            Assert.True(form.IsDisposed || !form.Visible);
            StringBuilder value = new StringBuilder(16);
            Utility.GetPrivateProfileString("INIT", "YoyakuNetEnd", "", value, value.Capacity, IniFile);
            Assert.Equal("1", value.ToString());
        }

        [Fact]
        public void TimeTotalsTakeTheVisitHourOfTheCheckedBandsAndDays()
        {
            Open();
            Get<RadioButton>("rbtnTime").Checked = true;
            Click("btnSearch");

            // Bands 9-13, 13-17, 17-21 over all 27 days; the reservation counts at 13 and the history at 17.
            Assert.Equal(Enumerable.Range(9, 12).Select(h => h + "時"), Enumerable.Range(0, 12).Select(i => Chart(1).ChartGroups[0].ChartData.SeriesList[0].X[i]));
            // Each hour is divided by 27 days: 10時 6000 → 222, 11時 10000 → 370, 13時 the
            // reservation's 8000 → 296, 15時 the redo's 1000 → 37 and 17時 4500 → 167.
            Assert.Equal(new double[] { 0, 222, 370, 0, 296, 0, 37, 0, 167, 0, 0, 0 }, Y(1, 0));
            // People at 11時 are 3 / 27 and at 13時 2 / 27, both 0.1, while a single person rounds
            // to 0.
            Assert.Equal(new[] { 0, 0, 0.1, 0, 0.1, 0, 0, 0, 0, 0, 0, 0 }, Y(1, 1));
            // For 指名有, 11時 keeps only Saturday's 7000, giving 7000 / 27 = 259.
            Assert.Equal(new double[] { 0, 222, 259, 0, 0, 0, 37, 0, 167, 0, 0, 0 }, Y(2, 0));

            // Without Saturday and with 21-翌1: 11 and 15 drop, Sunday's 22:30 comes in; the days are the checked weekdays'.
            Get<CheckBox>("CheckSat").Checked = false;
            Get<CheckBox>("CheckTime5").Checked = true;
            Click("btnSearch");
            // Four bands give 16 hours, 9 to 24, and the last one reads 翌0時.
            Assert.Equal("翌0時", Chart(1).ChartGroups[0].ChartData.SeriesList[0].X[15]);
            // The hours that remain keep their earlier values, and 22時 takes Sunday's 2500 as 2500
            // / 27 ≈ 93.
            Assert.Equal(new double[] { 0, 222, 0, 0, 296, 0, 0, 0, 167, 0, 0, 0, 0, 93, 0, 0 }, Y(1, 0));
            // 27 business days less the four Saturdays.
            Assert.Equal("営業日数：23日", Get<Label>("lblSalesDate2").Text);
        }

        [Fact]
        public void BandsStartFiveHoursBeforeOpening()
        {
            // With opening hour 2 the first band starts at 21, 2 - 5 wrapped around the day, and
            // its label carries no 翌.
            Utility.UpdateSQL(new StringBuilder("UPDATE 管理テーブル SET 開店時間 = 2"));
            Open();
            Assert.Equal("21-1時", Get<CheckBox>("CheckTime1").Text);
            Assert.Equal("17-21時", Get<CheckBox>("CheckTime6").Text);
            form.Dispose();

            // With opening hour 5 the first band starts at midnight, so only the last band crosses
            // into 翌.
            Utility.UpdateSQL(new StringBuilder("UPDATE 管理テーブル SET 開店時間 = 5"));
            Open();
            Assert.Equal("0-4時", Get<CheckBox>("CheckTime1").Text);
            Assert.Equal("20-翌0時", Get<CheckBox>("CheckTime6").Text);
        }

        [Fact]
        public void StaffTotalsTakeTheMainOrTheDetailStaff()
        {
            Open();
            Get<RadioButton>("rbtnParson").Checked = true;
            // Staff mode with no staff chosen shows a box titled with the screen's name and leaves
            // the day count blank.
            Assert.Equal("曜日別時間帯別グラフ", Answer(() => Click("btnSearch")));
            Assert.Equal("営業日数：", Get<Label>("lblSalesDate2").Text);

            // Main staff S01: the whole of slips 1, 3 (Wed), 4 and the redo (Sat).
            uc.GetType().GetField("p_StaffCode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(uc, "S01");
            Get<Label>("lblStaffName").Text = "S01";
            Click("btnSearch");
            // S01 is the main staff on every nominated slip, so the figures equal the 指名有 chart's.
            Assert.Equal(new double[] { 0, 0, 2100, 0, 0, 2000, 0 }, Y(1, 0));
            Assert.Equal(new[] { 0, 0, 0.4, 0, 0, 0.5, 0 }, Y(1, 1));

            // Detail staff S02: only S02's detail lines (1000 of slip 1 and 8000 on Wednesday).
            uc.GetType().GetField("p_StaffCode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(uc, "S02");
            Get<RadioButton>("rbtnDetail").Checked = true;
            Click("btnSearch");
            // S02's detail lines: Wednesday (1000 + 8000) / 5 = 1800, Saturday 3000 / 4 and Sunday
            // 2500 / 4. People are Wednesday 3 / 5 and Saturday 1 / 4 → 0.3.
            Assert.Equal(new double[] { 0, 0, 1800, 0, 0, 750, 625 }, Y(1, 0));
            Assert.Equal(new[] { 0, 0, 0.6, 0, 0, 0.3, 0.3 }, Y(1, 1));
        }

        [Fact]
        public void TheStaffBoxPicksTheMainStaff()
        {
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 従業者マスタ (従業者コード, 呼名, 出力順) VALUES ('S01', '山田', 1), ('S02', '佐藤', 2);"));
            Open();
            Get<RadioButton>("rbtnParson").Checked = true;
            // a click on the staff box opens the staff list, where 山田 is picked
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.OfType<fm_マスタ選択>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                DataGridView dgv = (DataGridView)dialog.Controls.Find("dgv", true)[0];
                DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.ToString() == "山田");
                dgv.CurrentCell = row.Cells[0];
                row.Selected = true;
                ((Button)dialog.Controls.Find("btnOK", true)[0]).PerformClick();
            };
            timer.Start();
            // Label has no PerformClick, so OnClick is called through reflection. The call blocks
            // in the dialog while the timer answers it.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<Label>("lblStaffName"), new object[] { EventArgs.Empty });
            timer.Dispose();
            Assert.Equal("山田", Get<Label>("lblStaffName").Text);

            // Main staff S01: the whole of slips 1, 3 (Wed), 4 and the redo (Sat).
            Click("btnSearch");
            Assert.Equal(new double[] { 0, 0, 2100, 0, 0, 2000, 0 }, Y(1, 0));
            Assert.Equal(new[] { 0, 0, 0.4, 0, 0, 0.5, 0 }, Y(1, 1));
        }

        [Fact]
        public void CategoriesSplitExistingAndNewOrWomenAndMen()
        {
            Open();
            Get<ComboBox>("cmbCategory").SelectedIndex = 1;
            Click("btnSearch");
            Assert.Equal("既存", Get<Label>("lblCategory1").Text);
            // 新規区分 NULL counts as existing, so Saturday's 3000 slip joins chart 2: (7000 + 3000 +
            // 1000) / 4 = 2750, and Wednesday is 10500 / 5 = 2100.
            Assert.Equal(new double[] { 0, 0, 2100, 0, 0, 2750, 0 }, Y(2, 0));
            Assert.Equal(new double[] { 0, 0, 1600, 0, 0, 0, 625 }, Y(3, 0));

            // Women: the customers of women's slips plus the women with anyone (Wed 2 + 1); men likewise.
            Get<ComboBox>("cmbCategory").SelectedIndex = 2;
            Click("btnSearch");
            Assert.Equal("男性", Get<Label>("lblCategory2").Text);
            // Amounts follow the customer's sex: women get Wednesday 10500 / 5 and Saturday 8000 /
            // 4. Women's people are Wednesday 1 + 1 + 1 = 3 / 5 and Saturday 1 / 4 → 0.3.
            Assert.Equal(new double[] { 0, 0, 2100, 0, 0, 2000, 0 }, Y(2, 0));
            Assert.Equal(new[] { 0, 0, 0.6, 0, 0, 0.3, 0 }, Y(2, 1));
            Assert.Equal(new double[] { 0, 0, 1600, 0, 0, 750, 625 }, Y(3, 0));
            // Men's people are Wednesday 1 / 5 = 0.2, Saturday 2 / 4 = 0.5 (W2 plus the man with
            // W1) and Sunday 1 / 4 → 0.3.
            Assert.Equal(new[] { 0, 0, 0.2, 0, 0, 0.5, 0.3 }, Y(3, 1));
        }
    }
}
