/*
 * Drives three screens of fm_GarvaRo: a customer's merged history, the search history list and the
 * call that opens a configured admin page. The constructor writes a fixed set of shops, staff,
 * products, contracts, sales, ticket use and memos into the web database for customers 91000001,
 * 91000002 and 91000009, and Dispose deletes them again by their 91 code prefixes. RunScreen sets
 * KindNet in the ini file, starts the program through RunProgram and reads the shown form on its
 * own thread before closing it, while Open builds the form directly for tests that then work its
 * controls. Expected rows are compared as joined strings of the cells' formatted values, so column
 * order, number format and the ja-JP weekday names all matter.
 */
using System.Collections.Generic;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using GarvaRo.Forms;
using Xunit;

namespace GarvaRo.Tests
{
    /// <summary>
    /// インクリーズカルテ (KindNet インクリーズカルテ) and 検索履歴一覧 (KindNet 検索履歴一覧) as Program starts them and as
    /// fm_GarvaRo hosts them. Customer 91000001 has, in the web database, a contract (2024/04/01, 120,000, memo), its
    /// payment (04/15, 40,000) and a cancellation fee at 新宿店 (06/01, 5,000); a cut with a memo (04/10, 5,500), a
    /// ticket use (04/20, 12,000) and a treatment at 新宿店 (05/20, 3,300); and a memo of its own (07/01).
    /// Customer 91000009 has a contract, a sale and a memo that must never show with 91000001.
    /// </summary>
    [Collection("Database")]
    public class KarteSearchHistoryAndKanzashiTests : TestEnvironment, IDisposable, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Used only by Dispose to remove the two test shops.
        /// </summary>
        private const string Shops = "店舗コード IN ('0000001001', '0000001002')";
        /// <summary>
        /// Set only by Open; screens started through RunScreen are closed there instead.
        /// </summary>
        private fm_GarvaRo form;

        public KarteSearchHistoryAndKanzashiTests(SqlServerFixture db)
        {
            // Weekday headers and number formats are checked in Japanese, so the culture is fixed
            // before any form is built.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ja-JP");
            db.Connect();
            string[] rows =
            {
                "V_所属店舗 (店舗コード, 店舗名, 種別) VALUES ('0000001001', '本店 渋谷', '1'), ('0000001002', '新宿店', '1')",
                "従業者マスタ (社員番号, 呼名) VALUES ('9100001', '山田'), ('9100002', '佐藤')",
                "技術商品マスタ (店舗コード, 技術商品コード, 技術商品名) VALUES ('0000001001', '91001', 'カット'), ('0000001001', '91002', '育毛ケア'), ('0000001002', '91003', 'トリートメント')",
                "掛売登録テーブル (店舗コード, チケット売上伝票コード, 掛売登録コード, 顧客コード, 契約者コード, 登録日, 種別, 金額) VALUES " +
                    "('0000001001', 'T91000000001', 'K91000000001', '91000001', '9100001', '2024-04-01', '1', 120000), " +
                    "('0000001001', 'T91000000001', 'K91000000002', '91000001', '9100001', '2024-04-15', '2', 40000), " +
                    "('0000001002', NULL, 'K91000000003', '91000001', '9100002', '2024-06-01', '3', 5000), " +
                    "('0000001001', NULL, 'K91000000009', '91000009', '9100001', '2024-04-02', '1', 99999)",
                "チケット売上テーブル (店舗コード, チケット売上伝票コード, 顧客コード) VALUES ('0000001001', 'T91000000001', '91000001')",
                "チケット売上明細テーブル (店舗コード, チケット売上伝票コード, チケット名) VALUES ('0000001001', 'T91000000001', '育毛コース10回')",
                "チケット購入履歴テーブル (店舗コード, チケット売上伝票コード, チケット発行No, チケットパターンコード, 金額) VALUES ('0000001001', 'T91000000001', 1, '91002', 12000)",
                "チケット回収履歴テーブル (店舗コード, 伝票コード, チケット発行No, チケットパターンコード, 顧客コード, 使用日) VALUES ('0000001001', '910420000001', 1, '91002', '91000001', '2024-04-20')",
                "売上テーブル (店舗コード, 伝票コード, 顧客コード, 売上日時) VALUES ('0000001001', '910410000001', '91000001', '2024-04-10 11:00'), " +
                    "('0000001001', '910420000001', '91000001', '2024-04-20 12:00'), ('0000001002', '910520000001', '91000001', '2024-05-20 15:30'), " +
                    "('0000001001', '910410000009', '91000009', '2024-04-10 12:00')",
                "売上明細テーブル (店舗コード, 伝票コード, 技術商品コード, 行No, 明細担当者コード, 金額) VALUES ('0000001001', '910410000001', '91001', 1, '9100001', 5500), " +
                    "('0000001001', '910420000001', '91002', 1, '9100001', 12000), ('0000001002', '910520000001', '91003', 1, '9100002', 3300), " +
                    "('0000001001', '910410000009', '91001', 1, '9100001', 5500)",
                "カルテテーブル_インクリーズヘアー (店舗コード, 伝票コード, 掛売登録コード, カルテコード, 顧客コード, 社員番号, 行No, メモ, 内容, 登録日) VALUES " +
                    "('0000001001', NULL, 'K91000000001', 'C91000000001', '91000001', '9100001', NULL, '10回コースで契約', NULL, '2024-04-01'), " +
                    "('0000001001', '910410000001', NULL, 'C91000000002', '91000001', '9100001', 1, '頭皮の赤みが少しある', NULL, '2024-04-10'), " +
                    "('0000001002', NULL, NULL, 'C91000000003', '91000001', '9100002', NULL, '次回は8月に来店予定', 'カウンセリング', '2024-07-01'), " +
                    "('0000001001', NULL, NULL, 'C91000000009', '91000009', '9100001', NULL, '別の顧客', 'カウンセリング', '2024-07-02')",
            };
            // UpdateSQL_WEB returns false instead of throwing, so each insert is asserted to stop
            // at the first seed row that fails.
            foreach (string row in rows) Assert.True(Utility.UpdateSQL_WEB(new StringBuilder("INSERT INTO " + row), null));
        }

        /// <summary>
        /// The class lists IDisposable again, so this method, not the hidden base one, is what the
        /// test runner calls; it must chain to base.Dispose itself.
        /// </summary>
        public new void Dispose()
        {
            if (form != null && !form.IsDisposed) form.Dispose();
            // The LIKE patterns match only the seeded codes: '91000__' takes staff numbers 9100001
            // and 9100002, and '9100000_' takes customers 91000001, 91000002 and 91000009.
            Utility.UpdateSQL_WEB(new StringBuilder($"DELETE FROM V_所属店舗 WHERE {Shops}; DELETE FROM 従業者マスタ WHERE 社員番号 LIKE '91000__';" +
                "DELETE FROM 技術商品マスタ WHERE 技術商品コード LIKE '9100_'; DELETE FROM 掛売登録テーブル WHERE 顧客コード LIKE '9100000_';" +
                "DELETE FROM チケット売上テーブル WHERE 顧客コード LIKE '9100000_'; DELETE FROM チケット売上明細テーブル WHERE チケット売上伝票コード LIKE 'T91%';" +
                "DELETE FROM チケット購入履歴テーブル WHERE チケット売上伝票コード LIKE 'T91%'; DELETE FROM チケット回収履歴テーブル WHERE 顧客コード LIKE '9100000_';" +
                "DELETE FROM 売上テーブル WHERE 顧客コード LIKE '9100000_'; DELETE FROM 売上明細テーブル WHERE 伝票コード LIKE '91%';" +
                "DELETE FROM カルテテーブル_インクリーズヘアー WHERE 顧客コード LIKE '9100000_';"), null);
            // Search history lives in the shop database and is cleared in full, since History
            // writes rows with no test prefix.
            Utility.UpdateSQL(new StringBuilder("DELETE FROM 検索条件履歴テーブル;"));
            base.Dispose();
        }

        /// <summary>Runs Program.Main with the KindNet; once its screen is up, reads it on the screen's thread and closes it.</summary>
        private T RunScreen<T>(string kindNet, Func<fm_GarvaRo, T> read)
        {
            Utility.WritePrivateProfileString("INIT", "KindNet", kindNet, IniFile);
            T result = default(T);
            bool done = false;
            // Forms already open are remembered so the timer picks only the form the program
            // creates.
            List<fm_GarvaRo> before = Application.OpenForms.OfType<fm_GarvaRo>().ToList();
            // Polls from a thread-pool timer every 500 ms, starting after 500 ms, because
            // RunProgram occupies this thread for the program's run.
            using (new System.Threading.Timer(_ =>
            {
                fm_GarvaRo shown = Application.OpenForms.OfType<fm_GarvaRo>().FirstOrDefault(f => !before.Contains(f));
                // done stops later ticks once a read has been queued and run.
                if (shown == null || done) return;
                try
                {
                    // BeginInvoke moves the read onto the form's UI thread, where its controls may
                    // be touched.
                    shown.BeginInvoke(new Action(() =>
                    {
                        // A tick can queue before the form is visible, or queue twice; this check
                        // makes the read happen once, on a shown form.
                        if (done || !shown.Visible) return;
                        done = true;
                        result = read(shown);
                        shown.Close();
                    }));
                }
                catch (InvalidOperationException) { }
            }, null, 500, 500))
            {
                RunProgram();
            }
            // Fails with the screen name when no read ever ran.
            Assert.True(done, kindNet + " was not shown");
            return result;
        }

        private void Open(Global.enumUc uc)
        {
            form = new fm_GarvaRo(uc);
            form.Show();
            // Lets the form's pending load and paint messages run before the test reads its
            // controls.
            Application.DoEvents();
        }

        /// <summary>
        /// Searches nested controls too; Single fails the test if the name is missing or used
        /// twice.
        /// </summary>
        private static T Get<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>The shown history rows: 店舗|日付|内容|メモ|担当|契約金|入金|売上|解約金|チケット売上伝票コード.</summary>
        private static string[] KarteRows(Control form) => Get<DataGridView>(form, "actiondgv").Rows.Cast<DataGridViewRow>()
            .Select(r => string.Join("|", Enumerable.Range(0, 11).Where(i => i != 4).Select(i => r.Cells[i].FormattedValue))).ToArray();

        private static void HandOver(string customerCode)
        {
            // Writes the customer code where the screen reads it, in カルテ登録.ini under the program's
            // ini folder.
            Utility.WritePrivateProfileString("INIT", "KOKYAKUCD", customerCode, Global.g_IniFilePath + "カルテ登録.ini");
        }

        [Fact]
        public void ShowsTheHandedOverCustomersMergedHistoryAndTheShop()
        {
            // The calling program hands the customer over as for カルテ登録.
            HandOver("91000001");

            var shown = RunScreen("インクリーズカルテ", f => new
            {
                Shop = Get<Label>(f, "lbl_店舗").Text,
                Rows = KarteRows(f),
                More = Get<Label>(f, "actionlbl縦").Visible || Get<Label>(f, "actionlbl横").Visible,
            });

            Assert.Equal("本店 渋谷", shown.Shop);
            // Newest first; memos tied to a contract or a sale line stand on that line, the ticket use shows the ticket slip.
            Assert.Equal(new[]
            {
                "新宿店|2024/07/01|カウンセリング|次回は8月に来店予定|佐藤|||||",
                "新宿店|2024/06/01|||佐藤||||5,000|",
                "新宿店|2024/05/20|トリートメント||佐藤|||3,300||",
                "本店 渋谷|2024/04/20|育毛ケア||山田|||12,000||T91000000001",
                "本店 渋谷|2024/04/15|育毛コース10回||山田||40,000|||T91000000001",
                "本店 渋谷|2024/04/10|カット|頭皮の赤みが少しある|山田|||5,500||",
                "本店 渋谷|2024/04/01|育毛コース10回|10回コースで契約|山田|120,000||||T91000000001",
            }, shown.Rows);
            // Seven rows keep both more-rows labels hidden.
            Assert.False(shown.More);
        }

        [Fact]
        public void From12RowsOnTheLabelsTellThereIsMore()
        {
            StringBuilder sql = new StringBuilder();
            for (int i = 1; i <= 12; i++)
                sql.Append($"INSERT INTO カルテテーブル_インクリーズヘアー (店舗コード, カルテコード, 顧客コード, メモ, 登録日) VALUES ('0000001001', 'C9200000{i:0000}', '91000002', 'メモ{i}', '2024-{i:00}-05');");
            Assert.True(Utility.UpdateSQL_WEB(sql, null));
            HandOver("91000002");
            Open(Global.enumUc.Spons);

            Assert.Equal(12, Get<DataGridView>(form, "actiondgv").Rows.Count);
            Assert.True(Get<Label>(form, "actionlbl縦").Visible);
            // At twelve rows both labels are expected to show.
            Assert.True(Get<Label>(form, "actionlbl横").Visible);
        }

        private static void History(DateTime when, string screen)
        {
            // The time is formatted into the SQL text to the second, so seconds round-trip
            // exactly.
            Utility.UpdateSQL(new StringBuilder($"INSERT INTO 検索条件履歴テーブル (日時, 画面名) VALUES ('{when:yyyy-MM-dd HH:mm:ss}', '{screen}');"));
        }

        /// <summary>The shown history rows: row header (weekday)|日時|画面名.</summary>
        private static string[] HistoryRows(Control form) => Get<DataGridView>(form, "dgv検索履歴").Rows.Cast<DataGridViewRow>()
            .Select(r => r.HeaderCell.Value + "|" + r.Cells["日時"].FormattedValue + "|" + r.Cells["画面名"].Value).ToArray();

        /// <summary>
        /// Builds an expected row in the same shape, taking the weekday from the current culture,
        /// which the constructor set to ja-JP.
        /// </summary>
        private static string Row(DateTime when, string screen) => when.ToString("ddd") + "|" + when.ToString("yyyy/MM/dd HH:mm:ss") + "|" + screen;

        [Fact]
        public void HistoryListsTheLastMonthsSearchesNewestFirst()
        {
            DateTime today = DateTime.Today;
            History(today.AddHours(10.25), "顧客基本検索");
            History(today.AddDays(-1).AddHours(18), "来店予測検索");
            History(today.AddMonths(-1).AddMinutes(1), "新・RFM分析");
            // Start of range is today one month back at midnight, so the row one minute later is
            // listed and the row one minute earlier falls on the day before and is not.
            History(today.AddMonths(-1).AddMinutes(-1), "顧客シェア分析");

            var shown = RunScreen("検索履歴一覧", f => new
            {
                Start = Get<DateTimePicker>(f, "dtp開始日").Value.Date,
                End = Get<DateTimePicker>(f, "dtp終了日").Value.Date,
                Rows = HistoryRows(f),
            });

            // The screen opens on the last month by default, from one month back to today.
            Assert.Equal(today.AddMonths(-1), shown.Start);
            Assert.Equal(today, shown.End);
            Assert.Equal(new[]
            {
                Row(today.AddHours(10.25), "顧客基本検索"),
                Row(today.AddDays(-1).AddHours(18), "来店予測検索"),
                Row(today.AddMonths(-1).AddMinutes(1), "新・RFM分析"),
            }, shown.Rows);
        }

        private void SearchHistory(DateTime start, DateTime end, string screen)
        {
            Get<DateTimePicker>(form, "dtp開始日").Value = start;
            Get<DateTimePicker>(form, "dtp終了日").Value = end;
            Get<TextBox>(form, "txt画面名").Text = screen;
            // PerformClick runs the search exactly as a user click does.
            Get<Button>(form, "btnSearch").PerformClick();
        }

        [Fact]
        public void HistoryTakesWholeDaysAndAnyPartOfTheScreenName()
        {
            History(new DateTime(2024, 6, 1, 0, 0, 0), "顧客基本検索");
            History(new DateTime(2024, 6, 2, 23, 59, 59), "顧客応用検索");
            History(new DateTime(2024, 6, 3, 0, 0, 0), "顧客基本検索");
            History(new DateTime(2024, 5, 31, 23, 59, 59), "顧客基本検索");
            History(new DateTime(2024, 6, 2, 12, 0, 0), "来店予測検索");
            Open(Global.enumUc.History);

            SearchHistory(new DateTime(2024, 6, 1), new DateTime(2024, 6, 2), "顧客");
            // Both ends count as whole days: 06/01 00:00:00 and 06/02 23:59:59 are in, 05/31
            // 23:59:59 and 06/03 00:00:00 are out, and 来店予測検索 is dropped because it lacks 顧客.
            Assert.Equal(new[] { "日|2024/06/02 23:59:59|顧客応用検索", "土|2024/06/01 00:00:00|顧客基本検索" }, HistoryRows(form));

            // An empty name takes every screen.
            SearchHistory(new DateTime(2024, 6, 2), new DateTime(2024, 6, 2), "");
            // Only the two 06/02 rows remain, newest first.
            Assert.Equal(new[] { "日|2024/06/02 23:59:59|顧客応用検索", "日|2024/06/02 12:00:00|来店予測検索" }, HistoryRows(form));
        }

        [Fact]
        public void HistoryHeaderClicksToggleTheOrder()
        {
            History(new DateTime(2024, 6, 1, 10, 0, 0), "顧客基本検索");
            History(new DateTime(2024, 6, 3, 10, 0, 0), "アプローチ検索");
            History(new DateTime(2024, 6, 2, 10, 0, 0), "来店予測検索");
            Open(Global.enumUc.History);
            SearchHistory(new DateTime(2024, 6, 1), new DateTime(2024, 6, 3), "");
            DataGridView grid = Get<DataGridView>(form, "dgv検索履歴");
            // OnColumnHeaderMouseClick is protected, so it is reached through reflection to raise
            // the same event a real click does.
            MethodInfo headerClick = typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
            Action<string> click = name => headerClick.Invoke(grid, new object[]
                { new DataGridViewCellMouseEventArgs(grid.Columns[name].Index, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });

            click("日時");
            // The search lists newest first, so the first click on 日時 turns the order oldest
            // first.
            Assert.Equal(new[] { "土|2024/06/01 10:00:00|顧客基本検索", "日|2024/06/02 10:00:00|来店予測検索", "月|2024/06/03 10:00:00|アプローチ検索" }, HistoryRows(form));
            click("日時");
            // A second click on the same column turns it back to newest first.
            Assert.Equal(new[] { "月|2024/06/03 10:00:00|アプローチ検索", "日|2024/06/02 10:00:00|来店予測検索", "土|2024/06/01 10:00:00|顧客基本検索" }, HistoryRows(form));
            click("画面名");
            // A click on another column sorts by that column's text, here ascending.
            Assert.Equal(new[] { "月|2024/06/03 10:00:00|アプローチ検索", "土|2024/06/01 10:00:00|顧客基本検索", "日|2024/06/02 10:00:00|来店予測検索" }, HistoryRows(form));
        }

        [Fact]
        public void KanzashiOpensTheAdminPageOfTheSettingAndEnds()
        {
            Utility.WritePrivateProfileString("INIT", "KindNet", "かんざし管理画面呼び出し", IniFile);
            Utility.WritePrivateProfileString("INIT", "KanzashiURL", "http://127.0.0.1:18080/kanzashi/admin?shop=0000001001", IniFile);

            // The page opened must be the KanzashiURL setting exactly as written.
            Assert.Equal("http://127.0.0.1:18080/kanzashi/admin?shop=0000001001", Opened(RunProgram));
        }

        [Fact]
        public void KanzashiTellsWhenThePageCannotBeOpened()
        {
            Utility.WritePrivateProfileString("INIT", "KindNet", "かんざし管理画面呼び出し", IniFile);
            Utility.WritePrivateProfileString("INIT", "KanzashiURL", "http://127.0.0.1:18080/kanzashi/admin", IniFile);
            // No opener on PATH.
            string path = Environment.GetEnvironmentVariable("PATH");
            // PATH holds only the test root, so no program can be found to open the page.
            Environment.SetEnvironmentVariable("PATH", Root);
            try
            {
                // The message boxes are kept closed for the whole run, so the program can finish
                // without anyone pressing a button.
                using (CloseMessageBoxes()) RunProgram();
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }

            // Exactly one message is expected, and it is recorded as かんざし管理画面.
            Assert.Equal(new[] { "かんざし管理画面" }, MessageBoxes);
        }
    }
}
