/*
 * Tests the visit-cycle graph screen that fm_GarvaRo opens, using sales rows that the constructor
 * writes for three test customers and that Dispose deletes again. Each test opens the form and
 * drives its combo boxes and buttons as a user would. It then reads the result labels, which are
 * named by series and by window index 0 to 11, and the chart data behind them. Controls are found
 * by name anywhere in the form, so these tests depend on those names. Modal message boxes are
 * closed by a timer that ticks inside the box's own message loop.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using GarvaRo.Forms;
using Xunit;

namespace GarvaRo.Tests
{
    /// <summary>
    /// 来店サイクルグラフ (KindNet 来店サイクルグラフ) as fm_GarvaRo hosts it, on sales of 2001-2002:
    /// 花子 (female, asmobi member) comes on the 15th of every month from 2001/01 to 2002/11,
    /// 太郎 (male, non-member) on 2002/05/10 and 2002/11/10, 次郎 (male, member) once on 2002/11/30.
    /// A walk-in sale, a redo (お直し) and a goods-only sale must never count as visits.
    /// </summary>
    [Collection("Database")]
    public class RaitenCycleGraphTests : TestEnvironment, IDisposable, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Covers every slip the constructor makes, because a slip code starts with the sale date
        /// (a sale on the 30th of a month in the later year gives a code ending in "300001");
        /// Dispose deletes sales only inside this range.
        /// </summary>
        private const string Rows = "伝票コード BETWEEN '200101010000' AND '200212319999'";
        /// <summary>
        /// Set by Open and disposed in Dispose unless a test has already closed it, as F8 does.
        /// </summary>
        private fm_GarvaRo form;

        /// <summary>
        /// Every statement is collected in one StringBuilder and sent in a single UpdateSQL call;
        /// the variable list is then reloaded so the form reads the new variable value when it
        /// opens.
        /// </summary>
        public RaitenCycleGraphTests(SqlServerFixture db)
        {
            db.Connect();
            // Variable 90025 is set to '1' here, and Dispose sets it back to '0'.
            StringBuilder sql = new StringBuilder("UPDATE 変数テーブル SET 変数 = '1' WHERE コード = '90025';");
            // 性別 '0' is the only female customer and feeds the 女性 series; BEST会員FLG '1' marks a
            // member and NULL a non-member, as the 会員 and 非会員 rows expect.
            sql.Append("INSERT INTO 顧客マスタ (顧客コード, 顧客名, 性別, BEST会員FLG) VALUES ('90000001', 'テスト 花子', '0', '1');");
            sql.Append("INSERT INTO 顧客マスタ (顧客コード, 顧客名, 性別, BEST会員FLG) VALUES ('90000002', 'テスト 太郎', '1', NULL);");
            sql.Append("INSERT INTO 顧客マスタ (顧客コード, 顧客名, 性別, BEST会員FLG) VALUES ('90000003', 'テスト 次郎', '1', '1');");
            // AddMonths keeps the 15th, so this loop writes 23 monthly sales, one for each month
            // of the range.
            for (DateTime d = new DateTime(2001, 1, 15); d <= new DateTime(2002, 11, 15); d = d.AddMonths(1)) Sale(sql, d.ToString("yyyy/MM/dd"), "90000001");
            Sale(sql, "2002/05/10", "90000002");
            Sale(sql, "2002/11/10", "90000002");
            Sale(sql, "2002/11/30", "90000003");
            // A sale to customer 00000001, who is not a test customer, must not count as anyone's
            // visit.
            Sale(sql, "2002/11/01", "00000001");
            // The redo flag is passed as a raw SQL literal, so it needs its quotes.
            Sale(sql, "2002/08/10", "90000002", "'1'");
            // Item 2001 makes a goods-only sale; it falls on the 20th and so gets its own slip
            // code.
            Sale(sql, "2002/11/20", "90000001", "NULL", "2001");
            Utility.UpdateSQL(sql);
            Global.GetHensuList();
        }

        /// <summary>
        /// Appends one sale header and one detail line. redo and item are pasted in as SQL text, so
        /// they must be NULL or quoted. The slip code is built from the date alone, so each date
        /// can be used only once.
        /// </summary>
        private static void Sale(StringBuilder sql, string date, string customer, string redo = "NULL", string item = "1001")
        {
            // For example "2002/11/30" becomes "200211300001".
            string slip = date.Replace("/", "") + "0001";
            sql.Append($"INSERT INTO 売上テーブル (伝票コード, 顧客コード, 売上日, お直しFLG) VALUES ('{slip}', '{customer}', '{date}', {redo});");
            sql.Append($"INSERT INTO 売上明細テーブル (伝票コード, 行No, 技術商品コード) VALUES ('{slip}', 1, '{item}');");
        }

        /// <summary>
        /// Closes the form before its rows are deleted. It also clears 売上締日, which one test sets,
        /// and reloads the variables so that the next test starts from the reset values.
        /// </summary>
        public new void Dispose()
        {
            if (form != null && !form.IsDisposed) form.Dispose();
            Utility.UpdateSQL(new StringBuilder($"DELETE FROM 売上明細テーブル WHERE {Rows}; DELETE FROM 売上テーブル WHERE {Rows};" +
                "DELETE FROM 顧客マスタ WHERE 顧客コード LIKE '9000000_'; UPDATE 変数テーブル SET 変数 = '0' WHERE コード = '90025'; UPDATE 管理テーブル SET 売上締日 = NULL;"));
            Global.GetHensuList();
            base.Dispose();
        }

        private void Open()
        {
            // DoEvents lets the form's load handlers run before any assertion reads its controls.
            form = new fm_GarvaRo(Global.enumUc.RaitenCycleGraph);
            form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Searches nested controls as well; Single throws if the name is missing or used twice.
        /// </summary>
        private T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Chart names are "c1Chart" plus the series name, for example c1Chart全体.
        /// </summary>
        private C1.Win.C1Chart.C1Chart Chart(string name) => Get<C1.Win.C1Chart.C1Chart>("c1Chart" + name);

        /// <summary>
        /// Reads the twelve labels name+0 to name+11, one per window, with index 0 the oldest
        /// window.
        /// </summary>
        private string[] Row(string name) => Enumerable.Range(0, 12).Select(i => Get<Label>(name + i).Text).ToArray();

        /// <summary>
        /// SelectedIndex is visits - 1, so the default of 1 picks the first entry; button1 is the
        /// search button.
        /// </summary>
        private void Search(int year, int month, int visits = 1)
        {
            Get<ComboBox>("cmb年").SelectedItem = year.ToString();
            Get<ComboBox>("cmb月").SelectedItem = month.ToString();
            Get<ComboBox>("cmb来店回数").SelectedIndex = visits - 1;
            Get<Button>("button1").PerformClick();
        }

        /// <summary>Runs the action and closes the message box it shows; gives the box's caption.</summary>
        private static string ClosingMessage(Action action)
        {
            // Stays null if the action never shows a box.
            string caption = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The box is matched by its type name, because the tests cannot reach the type
                // itself.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                caption = box.Text;
                box.Close();
                timer.Stop();
            };
            timer.Start();
            // A modal box shown by the action runs its own message loop, and the timer ticks
            // inside it on the UI thread; that is why the box can be closed while action() has not
            // returned.
            action();
            timer.Dispose();
            return caption;
        }

        /// <summary>
        /// Days(29, 0) gives {"29日", "0日"}, the text the labels show.
        /// </summary>
        private static string[] Days(params int[] days) => days.Select(d => d + "日").ToArray();

        [Fact]
        public void OpenFillsTheCombosUpToLastMonth()
        {
            Open();

            // The first sale is in 2001/01, so the first month with 12 months of sales is 2001/12; the last is the month before the front date.
            DateTime front = DateTime.Parse(Global.GetFrontDate());
            // First day of the front month minus one month, which is the last month that can be
            // searched.
            DateTime last = new DateTime(front.Year, front.Month, 1).AddMonths(-1);
            ComboBox year = Get<ComboBox>("cmb年");
            // The year list starts at the year of the first sale.
            Assert.Equal("2001", year.Items[0]);
            Assert.Equal(last.Year.ToString(), year.SelectedItem);
            Assert.Equal(last.Month.ToString(), Get<ComboBox>("cmb月").SelectedItem);
            Assert.Equal("1", Get<ComboBox>("cmb来店回数").SelectedItem);
            Assert.All(new[] { "cmb_全体", "cmb_会員", "cmb_非会員" }, n => Assert.Equal("表示する", Get<ComboBox>(n).SelectedItem));
            // The period starts 22 months before the selected month: 11 months back to the first
            // window's end, then 11 more to its start.
            Assert.Equal(last.AddMonths(-22).ToString("yyyy年MM月"), Get<Label>("lbl_来店期間開始").Text);
            // Before a search every label is empty and the chart group is hidden.
            Assert.All(Row("lbl_全体_全体"), t => Assert.Equal("", t));
            Assert.False(Chart("全体").ChartGroups.Group0.Visible);
        }

        [Fact]
        public void SearchGraphsTheTwelveWindowsEndingAtTheMonth()
        {
            Open();
            Search(2002, 11);

            // Until 2002/05 only 花子 (29 days) counts; then 太郎's one visit is 21, 51, ... days before each window's end.
            int[] all = { 29, 29, 29, 29, 29, 25, 40, 56, 71, 86, 102, 44 };
            Assert.Equal(Days(all), Row("lbl_全体_全体"));
            // The average is taken over all twelve windows: 145 from the first five plus 424 from
            // the rest gives 569, and 569 / 12 = 47.4, so 47.
            Assert.Equal("47日", Get<Label>("lbl_全体_全体平均").Text);
            Assert.Equal(Days(29, 29, 29, 29, 29, 29, 29, 29, 29, 29, 29, 29), Row("lbl_全体_女性"));
            Assert.Equal(Days(0, 0, 0, 0, 0, 21, 51, 82, 113, 143, 174, 51), Row("lbl_全体_男性"));
            Assert.Equal(Days(0, 0, 0, 0, 0, 21, 51, 82, 113, 143, 174, 102), Row("lbl_非会員_全体"));
            // Zeros count in the average: 686 / 12 = 57.2, so 57.
            Assert.Equal("57日", Get<Label>("lbl_非会員_全体平均").Text);

            // The lowest month is blue and the highest red.
            Assert.Equal(Color.Blue, Get<Label>("lbl_全体_全体5").ForeColor);
            Assert.Equal(Color.Red, Get<Label>("lbl_全体_全体10").ForeColor);
            // Labels that are neither the lowest nor the highest stay black.
            Assert.Equal(Color.Black, Get<Label>("lbl_全体_全体0").ForeColor);

            // The chart holds the same values; its axis spans every series with 5 days to spare (non-members reach 174).
            C1.Win.C1Chart.C1Chart chart = Chart("全体");
            Assert.True(chart.ChartGroups.Group0.Visible);
            // Series 0 of the 全体 chart carries the overall row.
            C1.Win.C1Chart.ChartDataArray y = chart.ChartGroups.Group0.ChartData.SeriesList[0].Y;
            Assert.Equal(all, Enumerable.Range(0, y.Length).Select(i => Convert.ToInt32(y[i])));
            Assert.Equal(0, chart.ChartArea.AxisY.Min);
            // The axis runs from 0 to 174 plus 5, which is 179.
            Assert.Equal(179, chart.ChartArea.AxisY.Max);
        }

        [Fact]
        public void EachSeriesCanBeHiddenOnAllCharts()
        {
            Open();
            Search(2002, 11);

            // A change in the combo takes effect on the charts at once, without a new search.
            Get<ComboBox>("cmb_会員").SelectedItem = "表示しない";
            foreach (string name in new[] { "全体", "女性", "男性" })
            {
                var series = Chart(name).ChartGroups.Group0.ChartData.SeriesList;
                // Series 0 stays shown while series 1 follows the 会員 combo.
                Assert.Equal(C1.Win.C1Chart.SeriesDisplayEnum.Show, series[0].Display);
                Assert.Equal(C1.Win.C1Chart.SeriesDisplayEnum.Hide, series[1].Display);
            }
            Get<ComboBox>("cmb_会員").SelectedItem = "表示する";
            // Choosing 表示する brings the series back.
            Assert.Equal(C1.Win.C1Chart.SeriesDisplayEnum.Show, Chart("男性").ChartGroups.Group0.ChartData.SeriesList[1].Display);
        }

        [Fact]
        public void ChangingTheMonthMovesThePeriodAndAMonthOutOfRangeIsRefused()
        {
            Open();

            Get<ComboBox>("cmb年").SelectedItem = "2002";
            Get<ComboBox>("cmb月").SelectedItem = "6";
            // Changing the year or month alone moves the period start to 22 months earlier,
            // without a search.
            Assert.Equal("2000年08月", Get<Label>("lbl_来店期間開始").Text);

            // 2001/11 has no 12 months of sales behind it: only a message, nothing is drawn.
            Assert.Equal("来店サイクルグラフ", ClosingMessage(() => Search(2001, 11)));
            Assert.All(Row("lbl_全体_全体"), t => Assert.Equal("", t));
        }

        [Fact]
        public void ExplanationPdfThatIsNotThereIsReported()
        {
            Open();

            // With no PDF at the mapped path, the box caption is "PDF".
            Assert.Equal("PDF", ClosingMessage(() => Get<Button>("button2").PerformClick()));
        }

        [Fact]
        public void ExplanationPdfIsHandedToTheOpenerFromTheMappedFolder()
        {
            // MapPath turns the fixed install path into a path inside the test environment; the
            // file holds just a PDF header so that it exists.
            string pdf = Utility.MapPath(@"C:\front\astaff2\PDF\来店サイクルグラフ.pdf");
            Directory.CreateDirectory(Path.GetDirectoryName(pdf));
            File.WriteAllText(pdf, "%PDF-1.4");
            Open();

            Assert.Equal(pdf, Opened(() => Get<Button>("button2").PerformClick()));
        }

        [Fact]
        public void F5ClearsTheGraph()
        {
            Open();
            Search(2002, 11);

            Get<Button>("btnF5").PerformClick();

            // F5 empties the window labels as well as the values.
            Assert.All(Row("lbl_全体_全体").Concat(Row("lbl_全体_開始")), t => Assert.Equal("", t));
            Assert.Equal("", Get<Label>("lbl_全体_全体平均").Text);
            // The highest-value label goes back to black.
            Assert.Equal(Color.Black, Get<Label>("lbl_全体_全体10").ForeColor);
            Assert.False(Chart("女性").ChartGroups.Group0.Visible);
        }

        [Fact]
        public void F8LeavesTheScreen()
        {
            Open();

            // F8 disposes the form and writes YoyakuNetEnd=1 to the test INI file.
            Get<Button>("btnF8").PerformClick();

            Assert.True(form.IsDisposed);
            // The StringBuilder's capacity is the buffer size passed to the profile read.
            StringBuilder end = new StringBuilder(16);
            Utility.GetPrivateProfileString("INIT", "YoyakuNetEnd", "", end, end.Capacity, IniFile);
            Assert.Equal("1", end.ToString());
        }

        [Fact]
        public void F9OpensTheManualAndTheScreenStays()
        {
            Open();

            // F9 hands the manual page of this screen to the opener and leaves the form open.
            Assert.Equal("https://www.vendor.example/support/A2help/raitencyclegraph.html", Opened(() => Get<Button>("btnF9").PerformClick()));
            Assert.False(form.IsDisposed);
        }

        [Fact]
        public void WindowsAreTwelveMonthsMovingByOneMonth()
        {
            Open();
            Search(2002, 11);

            Assert.Equal("2001年01月", Get<Label>("lbl_来店期間開始").Text);
            // A start label ends with a hyphen, and the end label is the month twelve months
            // later.
            Assert.Equal(new[] { "2001/01-", "2001/12" }, new[] { Get<Label>("lbl_全体_開始0").Text, Get<Label>("lbl_全体_終了0").Text });
            // Window 11 of the member and non-member rows spans the same months as the overall
            // row.
            Assert.Equal(new[] { "2001/12-", "2002/11" }, new[] { Get<Label>("lbl_会員_開始11").Text, Get<Label>("lbl_非会員_終了11").Text });
        }

        [Fact]
        public void SalesClosingDayOf20RunsTheWindowsFromThe21stToThe20th()
        {
            // With a closing day of 20, each window runs from the 21st of the month before its
            // start label to the 20th of its end month.
            Utility.UpdateSQL(new StringBuilder("UPDATE 管理テーブル SET 売上締日 = '20'"));
            Open();
            Search(2002, 11);

            // First window 2000/12/21-2001/12/20: 花子 339 days / 12 visits = 28. Last 2001/11/21-2002/11/20: 花子 340 / 12 = 28,
            // 太郎 194 / 2 = 97, 次郎 (2002/11/30) after the end: (28 + 97) / 2 = 62.5, away from zero.
            Assert.Equal(new[] { "2000/12-", "2001/12", "2001/11-", "2002/11" },
                new[] { Get<Label>("lbl_全体_開始0").Text, Get<Label>("lbl_全体_終了0").Text, Get<Label>("lbl_全体_開始11").Text, Get<Label>("lbl_全体_終了11").Text });
            // 339 / 12 = 28.25, so 28.
            Assert.Equal("28日", Get<Label>("lbl_全体_全体0").Text);
            Assert.Equal("63日", Get<Label>("lbl_全体_全体11").Text);
            // The only male customer with a visit in the window gives 194 / 2 = 97.
            Assert.Equal("97日", Get<Label>("lbl_全体_男性11").Text);
        }

        [Fact]
        public void CycleIsDaysFromFirstVisitToWindowEndOverVisitsRounded()
        {
            Open();
            Search(2002, 11);

            // Last window 2001/12-2002/11: 花子 350 days / 12 visits = 29, 太郎 204 / 2 = 102, 次郎 0 (came on the last day).
            Assert.Equal("44日", Get<Label>("lbl_全体_全体11").Text);   // 131 / 3
            // The members in the last window are at 29 and 0 days.
            Assert.Equal("15日", Get<Label>("lbl_会員_全体11").Text);   // 29 / 2 = 14.5, away from zero
            // The only male member came on the window's last day, so his cycle is 0 days.
            Assert.Equal("0日", Get<Label>("lbl_会員_男性11").Text);
            // A group with no customers shows 0 days, not an empty label.
            Assert.Equal("0日", Get<Label>("lbl_非会員_女性11").Text);  // no such customer
        }

        [Fact]
        public void VisitCountLeavesOutCustomersWithFewerVisitsInThePeriod()
        {
            Open();
            // A visit count of 2 selects index 1 of cmb来店回数.
            Search(2002, 11, 2);

            // 次郎 came once: without him the last window is 花子 and 太郎 only.
            Assert.Equal("66日", Get<Label>("lbl_全体_全体11").Text);
            Assert.Equal("102日", Get<Label>("lbl_全体_男性11").Text);
            // The only member left is the female monthly visitor.
            Assert.Equal("29日", Get<Label>("lbl_会員_全体11").Text);
        }
    }
}
