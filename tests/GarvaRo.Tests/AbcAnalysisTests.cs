/*
 * Drives the sales ABC analysis screen end to end. Each test opens fm_GarvaRo on the ABC analysis
 * control over the SQL Server fixture, sets its radio buttons and check boxes, presses its
 * buttons, and reads the result labels, the staff grid or the printed report text. The constructor
 * seeds the management table, staff, item master and sales slips. Dispose deletes exactly those
 * rows, resets the rank settings and restores the culture, so every test in the Database
 * collection starts from the same data. Helpers find controls by name at any depth, pump the
 * message loop until background loading finishes, and reach non-public handlers by reflection.
 * Bare and Models exercise the ranking methods without a form.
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
using GarvaRo.UserControls;
using Xunit;

namespace GarvaRo.Tests
{
    /// <summary>
    /// 売上ABC分析 (KindNet 売上ABC分析) as fm_GarvaRo hosts it. Front date 2025/06/20, so the default period is
    /// 2025/06/01-06/20. Technical sales in it (tax out, tax 10 %), by item: カラー 28,000 (4), カット 22,000 (8),
    /// パーマ 20,000 (2), トリートメント 15,000 (5), ヘッドスパ 10,000 (3), 前髪カット 5,000 (5), サービスブロー one 0 line (1),
    /// ポイント調整 +1,000 (1) and -1,000 (-1) on 06/20; 100,000 in all, so with ranks 30/70 カラー (28 %) is A, カット
    /// (cumulative 50 %) B and パーマ (exactly 70 %) C. Main staff 0001 山田: カット 16,000, トリートメント 15,000, カラー 14,000,
    /// 前髪カット, サービスブロー, ポイント調整; 0002 佐藤: パーマ 20,000, カラー 14,000, ヘッドスパ 10,000, カット 6,000.
    /// Goods: シャンプー 3,000 (1), トリートメント剤 2,000 (2). A カラー 50,000 slip on 05/31 is outside the period.
    /// </summary>
    [Collection("Database")]
    public class AbcAnalysisTests : TestEnvironment, IDisposable, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so this holds the thread's culture
        /// from before ja-JP is set, and Dispose puts that culture back.
        /// </summary>
        private readonly CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        private fm_GarvaRo form;
        private UserControl uc;

        public AbcAnalysisTests(SqlServerFixture db)
        {
            // Set before any form is built, so every screen the test creates runs and formats
            // under ja-JP.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
            db.Connect();
            Utility.WritePrivateProfileString("INIT", "2025", "6/16", Global.g_IniFilePath + "Holiday.ini");
            // Staff 0003 has a leaving date, so it appears only when resigned staff are included.
            // The two years of daily summary rows are what the year combo lists. The slip before
            // the default period counts only once the period is widened by month. The two 10008
            // lines of +1 and -1 cancel each other, and they are what the zero and minus
            // exclusions act on.
            Utility.UpdateSQL(new StringBuilder(@"UPDATE 管理テーブル SET 処理日 = '2025-06-20';
INSERT INTO 従業者マスタ (従業者コード, 呼名, 出力順, 退店日) VALUES ('0001', '山田', 1, NULL), ('0002', '佐藤', 2, NULL), ('0003', '鈴木', 3, '2025-03-31');
INSERT INTO 日次集計テーブル (年, 日付) VALUES ('2024', '20241201'), ('2025', '20250531'), ('2025', '20250620');
INSERT INTO 技術商品マスタ (技術商品コード, FLG, 技術商品名, 技術商品名正式名称) VALUES ('10001', '1', 'カット', NULL), ('10002', '1', 'カラー', 'ヘアカラー'),
 ('10003', '1', 'パーマ', ''), ('10004', '1', 'トリートメント', NULL), ('10005', '1', 'ヘッドスパ', NULL), ('10006', '1', '前髪カット', NULL),
 ('10007', '1', 'サービスブロー', NULL), ('10008', '0', 'ポイント調整', NULL), ('20001', '1', 'シャンプー', NULL), ('20002', '1', 'トリートメント剤', NULL);
INSERT INTO 売上テーブル (伝票コード, 主担当者コード, 売上日) VALUES ('202505310001', '0001', '2025-05-31'), ('202506020001', '0001', '2025-06-02'),
 ('202506050001', '0001', '2025-06-05'), ('202506100001', '0002', '2025-06-10'), ('202506150001', '0002', '2025-06-15'), ('202506200001', '0001', '2025-06-20');
INSERT INTO 売上明細テーブル (伝票コード, 行No, 技術商品コード, 明細担当者コード, 数量, 明細者分配額, 主技術者分配額, 消費税) VALUES
 ('202505310001', 1, '10002', '0001', 1, 0, 50000, 5000), ('202506020001', 1, '10002', '0001', 2, 0, 14000, 1400),
 ('202506020001', 2, '10006', '0001', 5, 5000, 0, 500), ('202506020001', 3, '20001', '0001', 1, 3000, 0, 300),
 ('202506020001', 4, '20002', '0001', 2, 2000, 0, 200), ('202506050001', 1, '10001', '0001', 4, 6000, 10000, 1600),
 ('202506050001', 2, '10004', '0002', 5, 15000, 0, 1500), ('202506050001', 3, '10007', '0001', 1, 0, 0, 0),
 ('202506100001', 1, '10002', '0002', 2, 0, 14000, 1400), ('202506100001', 2, '10001', '0002', 4, 6000, 0, 600),
 ('202506150001', 1, '10003', '0002', 2, 0, 20000, 2000), ('202506150001', 2, '10005', '0002', 3, 10000, 0, 1000),
 ('202506200001', 1, '10008', '0001', 1, 1000, 0, 100), ('202506200001', 2, '10008', '0001', -1, -1000, 0, -100);"));
        }

        /// <summary>
        /// Hides TestEnvironment's Dispose. Every open form, print windows and dialogs included, is
        /// disposed first. The seeded rows are then deleted by slip prefix, which also removes the
        /// slip the tax test adds. The rank settings return to NULL before the culture and the base
        /// cleanup.
        /// </summary>
        public new void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
            Utility.UpdateSQL(new StringBuilder("DELETE FROM 売上明細テーブル WHERE 伝票コード LIKE '20250%'; DELETE FROM 売上テーブル WHERE 伝票コード LIKE '20250%';" +
                "DELETE FROM 技術商品マスタ WHERE 技術商品コード IN ('10001', '10002', '10003', '10004', '10005', '10006', '10007', '10008', '20001', '20002');" +
                "DELETE FROM 日次集計テーブル WHERE 日付 IN ('20241201', '20250531', '20250620'); DELETE FROM 従業者マスタ WHERE 従業者コード IN ('0001', '0002', '0003');" +
                "UPDATE 管理テーブル SET 処理日 = NULL, 売上ABC分析_順位 = NULL, 売上ABC分析_ランクA = NULL, 売上ABC分析_ランクB = NULL;"));
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            base.Dispose();
        }

        /// <summary>Opens the screen and waits for the staff grid and the year and month combos that Load fills in the background.</summary>
        private void Open()
        {
            // Load fills the grid and the year and month combos in the background, so the wait
            // needs grid rows and a hidden year combo. The combo is counted with Find before Get,
            // so that Single does not throw while the combo does not exist yet.
            form = new fm_GarvaRo(Global.enumUc.ABCKANALYSIS);
            form.Show();
            uc = Get<UserControl>("uc_売上ABC分析");
            Wait(() => Get<DataGridView>("dgv").Rows.Count > 0 && form.Controls.Find("cbYearStart", true).Length == 1 && !Get<ComboBox>("cbYearStart").Visible);
        }

        /// <summary>
        /// Polls every 20 ms for at most 20 seconds. DoEvents lets the UI thread run the callbacks
        /// that finish the background work, and a timeout fails the test through the assertion.
        /// </summary>
        private static void Wait(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Searches every nested control. Single throws unless exactly one control has the name.
        /// </summary>
        private T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private void Click(string button) => Get<Button>(button).PerformClick();

        private void Check(string radio) => Get<RadioButton>(radio).Checked = true;

        /// <summary>
        /// Only non-public instance methods are looked up; this is how the tests reach private
        /// event handlers and the ranking methods.
        /// </summary>
        private static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);

        /// <summary>The amount and quantity shown for ranks A, B and C.</summary>
        private string[] Results() => "ABC".SelectMany(r => new[] { Get<Label>($"lblResult_Amount_{r}_Value").Text, Get<Label>($"lblResult_Quantity_{r}_Value").Text }).ToArray();

        private string Managed(string column) => Global.getdata_managementTable(column);

        /// <summary>Opens the rank settings from the screen, enters each triple of 順位, ランクA and ランクB in turn with 登録
        /// (none: 閉じる) and answers the warnings.</summary>
        private void RankSetting(params string[] values)
        {
            // The button's click does not return while the dialog is open, so a WinForms timer
            // does the typing, with its ticks running in the dialog's message loop. next carries
            // over from tick to tick, so each tick after a refused 登録 enters the following triple.
            int next = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.OfType<fm_売上ABC分析_ランク設定>().FirstOrDefault(f => f.Visible);
                // A tick does nothing until the dialog is visible or while a message box is shown,
                // so typing resumes only after a warning has been closed.
                if (dialog == null || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")) return;
                foreach (string name in new[] { "txtLimitNumber", "txtRankAEnd", "txtRankBEnd" })
                    if (next < values.Length) dialog.Controls.Find(name, true)[0].Text = values[next++];
                ((Button)dialog.Controls.Find(values.Length > 0 ? "btnYes" : "btnCancel", true)[0]).PerformClick();
            };
            timer.Start();
            using (CloseMessageBoxes()) Click("btnRankSetting");
            // The timer is disposed only after the click returns, that is, once the dialog has
            // closed.
            timer.Dispose();
        }

        [Fact]
        public void OpenShowsTheDefaultPeriodStaffYearsAndRanks()
        {
            Open();

            // The default period runs from the first day of the front date's month to the front
            // date itself.
            Assert.Equal("2025年06月01日(日)", Get<Label>("lblDateStart").Text);
            Assert.Equal("2025年06月20日(金)", Get<Label>("lblDateEnd").Text);
            Assert.Equal("2025年06月20日(金)", Get<Label>("lblFrontDate").Text);
            Assert.Equal(new[] { 2024, 2025 }, Get<ComboBox>("cbYearStart").Items.Cast<ComboItem>().Select(i => i.Value));
            Assert.Equal(2025, Get<ComboBox>("cbYearEnd").SelectedValue);
            Assert.Equal(6, Get<ComboBox>("cbMonthStart").SelectedValue);
            // the schema's own staff member スタッフ1 comes first
            Assert.Equal(new[] { "スタッフ1", "山田", "佐藤" }, Get<DataGridView>("dgv").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
            Assert.False(Get<Panel>("pnlStaffListContainer").Visible);
            // With no stored settings the limit is empty and the bounds are 30 and 70. B starts
            // where A ends and C where B ends, and opening the screen writes 30 and 70 to the
            // management table.
            Assert.Equal(new[] { "", "30", "70", "30", "70" }, new[] { "txtLimitNumber", "txtRankAEnd", "txtRankBEnd", "lblRankBStart", "lblRankCStart" }.Select(n => form.Controls.Find(n, true)[0].Text));
            Assert.Equal(new[] { "30", "70" }, new[] { Managed("売上ABC分析_ランクA"), Managed("売上ABC分析_ランクB") });
        }

        [Fact]
        public void AnalyzeRanksEachChoiceAndGreysTheResultsWhenAConditionChanges()
        {
            Open();
            Click("btnAnalyze");
            // C holds everything after カット: 50,000 over 2 + 5 + 3 + 5 + 1 + 1 - 1 = 16 pieces,
            // since the zero line and both adjustment lines are counted.
            Assert.Equal(new[] { "28,000円", "4件", "22,000円", "8件", "50,000円", "16件" }, Results());
            Assert.Equal(Color.Black, Get<Label>("lblResult_Amount_A_Value").ForeColor);

            Check("rdbtQuantity");
            // Changing the measure blanks each value down to its unit and greys the labels until
            // analysis runs again.
            Assert.Equal(new[] { "円", "件", "円", "件", "円", "件" }, Results());
            Assert.Equal(Color.DarkGray, Get<Label>("lblResult_Amount_A_Value").ForeColor);
            Click("btnAnalyze");
            // by quantity: カット 8 of 28 (A), 前髪カット and トリートメント 5 each (B)
            Assert.Equal(new[] { "22,000円", "8件", "20,000円", "10件", "58,000円", "10件" }, Results());

            Check("rdbtAmount");
            Check("rdbtTaxInclude");
            Get<CheckBox>("ckb_zero_exclude").Checked = true;
            Click("btnAnalyze");
            // Tax included adds each line's tax, 10 % in this data. Excluding zero drops the
            // single サービスブロー piece, so C falls to 15 pieces while its amount stays at 55,000.
            Assert.Equal(new[] { "30,800円", "4件", "24,200円", "8件", "55,000円", "15件" }, Results());
            // without the -1,000 line the total is 111,100, and パーマ (cumulative 69.3 %) moves up to B
            Get<CheckBox>("ckb_minus_exclude").Checked = true;
            Click("btnAnalyze");
            // B is then 24,200 + 22,000 = 46,200 over 8 + 2 pieces. C keeps 16,500 + 11,000 +
            // 5,500 + 1,100 = 34,100 over 14.
            Assert.Equal(new[] { "30,800円", "4件", "46,200円", "10件", "34,100円", "14件" }, Results());

            Check("rdbtGoods");
            Check("rdbtTaxExclude");
            Click("btnAnalyze");
            // Goods total 5,000, and シャンプー alone is already 60 %, past the A bound. So A is empty,
            // and goods quantities are shown in 個.
            Assert.Equal(new[] { "0円", "0個", "3,000円", "1個", "2,000円", "2個" }, Results());
        }

        [Fact]
        public void ThePeriodComesFromTheYearAndMonthOrFromTheCalendar()
        {
            Open();
            Check("rdbtMonthType");
            Assert.True(Get<ComboBox>("cbMonthStart").Visible);
            Assert.False(Get<Label>("lblDateStart").Visible);
            Get<ComboBox>("cbMonthStart").SelectedValue = 5;
            // By month, the period runs from the first day of the start month to the last day of
            // the end month, and the end month stays on the front date's month.
            Assert.Equal("2025年05月01日(木)", Get<Label>("lblDateStart").Text);
            Assert.Equal("2025年06月30日(月)", Get<Label>("lblDateEnd").Text);
            Click("btnAnalyze");
            // with the 05/31 slip カラー has 78,000 of 150,000: no A, カラー and カット B
            Assert.Equal(new[] { "0円", "0件", "100,000円", "13件", "50,000円", "16件" }, Results());

            Check("rdbtDayType");
            MonthCalendarM calendar = Get<MonthCalendarM>("cldRsvDate");
            // The label handler is private, so it is invoked by reflection to open the calendar.
            // The date click is raised the same way, through the calendar's non-public
            // OnClickDate.
            Call(uc, "lblDate_Click", Get<Label>("lblDateStart"), EventArgs.Empty);
            Assert.True(calendar.Visible);
            typeof(MonthCalendarM).GetMethod("OnClickDate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(calendar, new object[] { new ClickDateEventArgs(new DateTime(2025, 6, 5)) });
            Assert.False(calendar.Visible);
            Assert.Equal("2025年06月05日(木)", Get<Label>("lblDateStart").Text);
            // Picking a date closes the calendar, sets the start label and greys the last results.
            Assert.Equal(Color.DarkGray, Get<Label>("lblResult_Amount_A_Value").ForeColor);
        }

        [Fact]
        public void ResignedStaffAreShownGreyOrHidden()
        {
            Open();
            Check("rdbtStaff");
            Assert.True(Get<Panel>("pnlStaffListContainer").Visible);
            DataGridView dgv = Get<DataGridView>("dgv");
            Click("btnQuitStaffInclude");
            // Including resigned staff reloads the grid in the background, hence the wait. The
            // resigned member comes last, on a light grey row.
            Wait(() => dgv.Rows.Count == 4);
            Assert.Equal("鈴木", dgv.Rows[3].Cells[1].Value);
            Assert.Equal(Color.LightGray, dgv.Rows[3].DefaultCellStyle.BackColor);
            Click("btnQuitStaffExclude");
            Wait(() => dgv.Rows.Count == 3);
        }

        [Fact]
        public void RankSettingsSavesTheCutOffAndTheBoundaries()
        {
            Open();
            Click("btnAnalyze");
            // 順位 4 is refused with a warning and the dialog stays open
            RankSetting("4", "25", "60", "5", "25", "60");
            // There is only one warning, for the limit of 4. The second triple is accepted, which
            // closes the dialog.
            Assert.Equal(new[] { "警告" }, MessageBoxes);
            Assert.Equal(new[] { "5", "25", "60", "25", "60" }, new[] { "txtLimitNumber", "txtRankAEnd", "txtRankBEnd", "lblRankBStart", "lblRankCStart" }.Select(n => form.Controls.Find(n, true)[0].Text));
            // Accepting stores the three values in the management table, refreshes the screen's
            // boundary labels and greys the earlier results.
            Assert.Equal(new[] { "5", "25", "60" }, new[] { Managed("売上ABC分析_順位"), Managed("売上ABC分析_ランクA"), Managed("売上ABC分析_ランクB") });
            Assert.Equal(Color.DarkGray, Get<Label>("lblResult_Amount_A_Value").ForeColor);
        }

        [Fact]
        public void RankSettingsCancelKeepsTheValues()
        {
            Open();
            RankSetting();
            Assert.Equal("30", Get<TextBox>("txtRankAEnd").Text);
            // Cancelling writes nothing, and the limit stays empty as it was stored.
            Assert.Equal(new[] { "", "30", "70" }, new[] { Managed("売上ABC分析_順位"), Managed("売上ABC分析_ランクA"), Managed("売上ABC分析_ランクB") });
        }

        [Fact]
        public void PrintShowsTheRankedListPerStaff()
        {
            // Open reads this stored limit of 5.
            Utility.UpdateSQL(new StringBuilder("UPDATE 管理テーブル SET 売上ABC分析_順位 = '5'"));
            Open();
            Check("rdbtStaff");
            // スタッフ1 has no sales and gives no rows
            Click("btnAllSelect");
            Click("btnPrint");
            fm_印刷 print = Application.OpenForms.OfType<fm_印刷>().Single();
            var viewer = (CrystalDecisions.Windows.Forms.CrystalReportViewer)print.Controls.Find("crv_yoyaku_list", true)[0];
            Wait(() => viewer.ReportSource != null);
            // The report source's text is split into tab-separated lines: a header line with the
            // conditions and the rank ranges, then an [ABCTable] section whose data rows begin two
            // lines after its name.
            string[] lines = viewer.ReportSource.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            // The ranges read as A below 30, B from 30 to below 70 and C up to 100, shown with the
            // limit of 5 and tax excluded.
            Assert.Contains("\t技術\t売上高\t担当者別（主担当者）\t5位まで\t税抜\t0～30%未満\t30～70%未満\t70～100%\t", lines[3]);
            string[] rows = lines.SkipWhile(l => l != "[ABCTable]").Skip(2).Where(l => l != "").ToArray();
            // 山田 keeps both 0 rows tied at the cut-off of 5
            Assert.Equal(10, rows.Length);
            // Rows are grouped by the slip's main staff, not by the line's staff. Staff 0001
            // totals 16,000 + 15,000 + 14,000 + 5,000 + 0 + 1,000 - 1,000 = 50,000, so カット's
            // 16,000 (6,000 detail plus 10,000 main distribution) is 32.0 % and already B.
            Assert.Equal("1\tB\t10001\tカット\t32.0\t32.0\t4\t16000\t0001\t山田\t", rows[0]);
            // An item prints under its formal name when one is set, so 10002 shows ヘアカラー. Its
            // cumulative share is 32 + 30 + 28 = 90.0 %.
            Assert.Equal("3\tC\t10002\tヘアカラー\t90.0\t28.0\t2\t14000\t0001\t山田\t", rows[2]);
            // The two zero items tied at fifth place keep consecutive orders 5 and 6, which gives
            // six rows for 0001 and four for 0002.
            Assert.Equal(new[] { "5", "6" }, rows.Skip(4).Take(2).Select(r => r.Split('\t')[0]));
            Assert.Equal("1\tB\t10003\tパーマ\t40.0\t40.0\t2\t20000\t0002\t佐藤\t", rows[6]);
            // Staff 0002 also totals 50,000. 20,000 + 14,000 + 10,000 reach 88 %, and カット's 6,000
            // finishes at 100, printed without a decimal.
            Assert.Equal("4\tC\t10001\tカット\t100\t12.0\t4\t6000\t0002\t佐藤\t", rows[9]);
        }

        [Fact]
        public void TaxIncludedRanksByTheTaxIncludedAmounts()
        {
            // 06/19: 2,800 + 280, 2,900 tax-free, 2,600 + 260, 2,500 + 250, 2,100 + 210. Without tax 2,900 leads (A, 22.5 % of
            // 12,900); with tax 3,080 leads: of 13,900, 3,080 is A (22.2 %), 2,900 and 2,860 B (63.6 %), 2,750 and 2,310 C.
            Utility.UpdateSQL(new StringBuilder(@"INSERT INTO 売上テーブル (伝票コード, 主担当者コード, 売上日) VALUES ('202506190001', '0001', '2025-06-19');
INSERT INTO 売上明細テーブル (伝票コード, 行No, 技術商品コード, 明細担当者コード, 数量, 明細者分配額, 主技術者分配額, 消費税) VALUES
 ('202506190001', 1, '10011', '0001', 1, 2800, 0, 280), ('202506190001', 2, '10012', '0001', 1, 2900, 0, 0), ('202506190001', 3, '10013', '0001', 1, 2600, 0, 260),
 ('202506190001', 4, '10014', '0001', 1, 2500, 0, 250), ('202506190001', 5, '10015', '0001', 1, 2100, 0, 210);"));
            Open();
            // Writing both date labels sets a one-day period directly, without the calendar.
            Get<Label>("lblDateStart").Text = Get<Label>("lblDateEnd").Text = "2025年06月19日(木)";
            Click("btnAnalyze");
            // Without tax, B is 2,800 + 2,600 = 5,400 (cumulative 64.3 %) and C is 2,500 + 2,100.
            Assert.Equal(new[] { "2,900円", "1件", "5,400円", "2件", "4,600円", "2件" }, Results());

            Check("rdbtTaxInclude");
            Click("btnAnalyze");
            // The tax-free 2,900 drops to second place, so ranking follows the tax-included
            // amounts rather than the tax-excluded order.
            Assert.Equal(new[] { "3,080円", "1件", "5,760円", "2件", "5,060円", "2件" }, Results());
        }

        [Fact]
        public void PrintWindowIsLeftForTheScreenAndClosedByTheNextPrintAndTheScreen()
        {
            Open();
            Click("btnPrint");
            fm_印刷 first = Application.OpenForms.OfType<fm_印刷>().Single();
            // not owned by the screen's window, so the screen can be brought back over it
            Assert.Null(first.Owner);
            Assert.Empty(form.OwnedForms);

            Click("btnPrint");
            // A second print disposes the earlier window, and closing the screen disposes the one
            // that is left.
            Assert.True(first.IsDisposed);
            fm_印刷 second = Application.OpenForms.OfType<fm_印刷>().Single();
            form.Close();
            Assert.True(second.IsDisposed);
        }

        /// <summary>
        /// Builds the control without a form or a database load, then sets the rank bounds and the
        /// private measure flag that the ranking tests vary.
        /// </summary>
        private uc_売上ABC分析 Bare(int rankA, int rankB, bool byQuantity = false)
        {
            uc_売上ABC分析 bare = new uc_売上ABC分析();
            bare.Controls.Find("txtRankAEnd", true)[0].Text = rankA.ToString();
            bare.Controls.Find("txtRankBEnd", true)[0].Text = rankB.ToString();
            typeof(uc_売上ABC分析).GetField("g_byQuantity", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(bare, byQuantity);
            return bare;
        }

        /// <summary>
        /// Each model's code is its index, and its amount and quantity are both the given value, so
        /// one list serves both measures.
        /// </summary>
        private static List<AnalyzedDataModel> Models(params int[] values) =>
            values.Select((v, i) => new AnalyzedDataModel { ObjectCode = i.ToString(), Amount = v, Quantity = v }).ToList();

        [Theory]
        [InlineData(3, "1,2,3,4")]
        [InlineData(-1, "1,2,3,4,5")]
        [InlineData(0, "1")]
        [InlineData(4, "1,2,3,4")]
        [InlineData(5, "1,2,3,4,5")]
        public void CalculateRankCutsAfterTheThresholdButKeepsTies(int threshold, string orders)
        {
            foreach (bool byQuantity in new[] { false, true })
            {
                // For 500, 400, 300, 300, 200: a threshold of 3 also keeps the second 300, tied
                // with the third row. 4 keeps exactly four rows, -1 cuts nothing and 0 leaves only
                // the first. Orders stay consecutive even for equal values.
                var ranked = (List<AnalyzedDataModel>)Call(Bare(30, 70, byQuantity), "CalculateRank", Models(500, 400, 300, 300, 200), threshold);
                Assert.Equal(orders, string.Join(",", ranked.Select(m => m.Order)));
            }
        }

        [Fact]
        public void RanksSplitWhereTheCumulativeShareReachesTheBoundaries()
        {
            List<AnalyzedDataModel> list = Models(20, 10, 10, 10, 10, 10, 10, 10, 10);
            Call(Bare(30, 70), "SetRank", list);
            // Of 100, the first 20 is A. The next 10 reaches a cumulative 30 %, which is not below
            // 30, so it is B. The item that reaches 70 % starts C.
            Assert.Equal("ABBBBCCCC", string.Concat(list.Select(m => m.Rank)));
            // Ratios are stored as fractions, 0.3 for 30 %.
            Assert.Equal(0.3m, list[1].CumulativeCompositionRatio);
            Assert.Equal(0.1m, list[1].CompositionRatio);

            // by quantity the shares are 10, 1, 40 and 30 of 81 (by amount they would give ABCC)
            list = Models(29, 1, 40, 30);
            list[0].Quantity = 10;
            Call(Bare(30, 70, true), "SetRank", list);
            // By quantity, 10/81 = 12.3 % and 11/81 = 13.6 % are both A, 51/81 = 63 % is B and the
            // last item is C.
            Assert.Equal("AABC", string.Concat(list.Select(m => m.Rank)));
        }

        [Fact]
        public void RankSettingsChecksTheInput()
        {
            // The dialog starts from these stored values, and its Leave handlers fall back to
            // them.
            Utility.UpdateSQL(new StringBuilder("UPDATE 管理テーブル SET 売上ABC分析_順位 = '10', 売上ABC分析_ランクA = '30', 売上ABC分析_ランクB = '70'"));
            using (fm_売上ABC分析_ランク設定 dialog = new fm_売上ABC分析_ランク設定())
            using (CloseMessageBoxes())
            {
                Control limit = dialog.Controls.Find("txtLimitNumber", true)[0], a = dialog.Controls.Find("txtRankAEnd", true)[0], b = dialog.Controls.Find("txtRankBEnd", true)[0];
                Func<string, string, string, bool> valid = (l, ra, rb) => { limit.Text = l; a.Text = ra; b.Text = rb; return (bool)Call(dialog, "ValidateInput"); };
                // An empty limit is allowed. A limit of 4, an empty A or B bound, and A equal to B
                // are each refused with one message box.
                Assert.True(valid("", "25", "60"));
                Assert.False(valid("4", "25", "60"));
                Assert.False(valid("5", "", "60"));
                Assert.False(valid("5", "25", ""));
                Assert.False(valid("5", "40", "40"));
                Assert.Equal(4, MessageBoxes.Count);

                // Leaving a box: A pushes B above it, B pulls A below it, out of range goes back to the stored value
                a.Text = "80"; b.Text = "60";
                Call(dialog, "txtRankAEnd_Leave", a, EventArgs.Empty);
                // An A bound above B pushes B to A + 1, and C then starts there.
                Assert.Equal(new[] { "80", "81", "81" }, new[] { a.Text, b.Text, dialog.Controls.Find("lblRankCStart", true)[0].Text });
                b.Text = "20";
                Call(dialog, "txtRankBEnd_Leave", b, EventArgs.Empty);
                // A B bound below A pulls A to B - 1, and B then starts there.
                Assert.Equal(new[] { "19", "20", "19" }, new[] { a.Text, b.Text, dialog.Controls.Find("lblRankBStart", true)[0].Text });
                a.Text = "99";
                Call(dialog, "txtRankAEnd_Leave", a, EventArgs.Empty);
                // 99 is out of range, so A returns to the stored 30, not to the 19 left by the
                // previous step.
                Assert.Equal("30", a.Text);
                limit.Text = "004";
                Call(dialog, "txtLimitNumber_Leave", limit, EventArgs.Empty);
                // 004 parses to 4, which the dialog refuses as a limit, so the stored 10 comes
                // back.
                Assert.Equal("10", limit.Text);

                KeyPressEventArgs letter = new KeyPressEventArgs('a'), digit = new KeyPressEventArgs('7');
                Call(dialog, "txtLimitNumber_KeyPress", limit, letter);
                Call(dialog, "txtLimitNumber_KeyPress", limit, digit);
                // Handled marks a key as rejected: letters are rejected, digits are not.
                Assert.True(letter.Handled);
                Assert.False(digit.Handled);
            }
        }
    }
}
