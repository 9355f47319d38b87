/*
 * Drives the reservation entry form through its buttons against a seeded database, and checks what
 * each action writes to the local and web tables and to the ini files that hand work to other
 * programs. The constructor sets the Japanese culture and seeds staff, a customer, a menu, chairs
 * and two bookings. Dispose empties those tables in both databases and resets the settings and
 * environment that the tests change. Open builds the entry directly, while OpenFromTable goes
 * through the booking table so that the hand-off buttons can hide the table and bring it back.
 * Boxes and Answer run an action while a 100 ms WinForms timer answers the message boxes and
 * dialogs it opens modally, because those calls block until the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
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
    /// The other jobs of the reservation entry (fm_予約登録): checkout and the other hand-offs through the table, blocked
    /// time, the dialogs of its buttons, the visit-history receipt, and the rules of RegistCheck and RsvOverlapCheck.
    /// Front date 2025/06/10; 山田 (one slot) and 佐藤; 青木 花子 booked with 山田 at 10:00 for 60 minutes (cut), and
    /// 202506100003 at 14:00: 山田 on chair 01 with 佐藤 on chair 02 from 15:00 as sub staff (both cut).
    /// </summary>
    [Collection("Database")]
    public class ReservationEntryButtonsAndRulesTests : TestEnvironment, IDisposable, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Both codes serve as staff code and 社員番号 in the seed, and the first is the staff passed
        /// to every entry that Open builds.
        /// </summary>
        private const string Yamada = "0000001001002", Sato = "0000001001003";
        /// <summary>
        /// Captured before the constructor replaces the thread culture, so that Dispose can restore
        /// it for whatever runs next on this thread.
        /// </summary>
        private readonly CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// Owner of the entries built by Open and by the copy test; shown in the constructor and
        /// disposed first in Dispose.
        /// </summary>
        private readonly Form board = new Form();
        /// <summary>
        /// The entry under test, set by Open or OpenFromTable, or fetched again when a parked entry
        /// reappears; Get searches only this form.
        /// </summary>
        private fm_予約登録 form;
        /// <summary>
        /// Set only by OpenFromTable, so Dispose closes it only when it exists and is not yet
        /// disposed.
        /// </summary>
        private fm_GarvaRo table;

        public ReservationEntryButtonsAndRulesTests(SqlServerFixture db)
        {
            // The ja-JP culture gives the date label its 年/月/日 and weekday form, which the copy
            // test compares.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
            db.Connect();
            // Clears the three table-kind globals so that no view state from another test reaches
            // the entry; Dispose clears them again.
            Global.TableKind = Global.TableKindSwitch = Global.TableKindStaffCode = "";
            // One batch seeds everything: the front date, two staff with one slot each, one
            // customer, a 60-minute menu, two chairs, and two bookings for that customer. Booking
            // 0001 has only main staff; booking 0003 has a sub part on chair 02 that starts an
            // hour after its main part.
            Utility.UpdateSQL(new StringBuilder("UPDATE 管理テーブル SET 処理日 = '2025/06/10';" +
                $"INSERT INTO 従業者マスタ (従業者コード, 社員番号, 従業者名, 呼名, 性別, 予約, 出力順, 枠数) VALUES ('{Yamada}', '{Yamada}', '山田 花子', '山田', 0, '1', 2, 1), ('{Sato}', '{Sato}', '佐藤 次郎', '佐藤', 1, '1', 3, 1);" +
                "INSERT INTO 顧客マスタ (顧客コード, 顧客名, カナ名, 電話番号, 性別, 誕生年, 誕生月, 誕生日, 来店回数, 初来店日) VALUES ('00000101', '青木 花子', 'アオキ ハナコ', '0311110001', '0', '1990', '6', '20', 5, '2023/01/10');" +
                "INSERT INTO 予約技術商品マスタ (技術商品コード, 技術商品名, 分数, 表示FLG) VALUES ('1001', 'カット', 60, '1');" +
                "INSERT INTO 椅子マスタ (椅子コード, 椅子コード名, 並び順, 表示FLG) VALUES ('01', 'A席', 1, '1'), ('02', 'B席', 2, '1');" +
                "INSERT INTO 予約テーブル (予約コード, 予約日, 顧客コード, 顧客名, カナ名, 電話番号, 予約時間, 予約分数, 技術者コード, 技術コード, 椅子コード, 指名区分, 新規区分, 予約区分, メモ, コメント) VALUES " +
                $"('202506100001', '2025/06/10', '00000101', '青木 花子', 'アオキ ハナコ', '0311110001', '2025/06/10 10:00', 60, '{Yamada}', '1001', '01', '1', '0', '1', '前回と同じ長さ', 'カラー希望');" +
                "INSERT INTO 予約テーブル (予約コード, 予約日, 顧客コード, 顧客名, カナ名, 電話番号, 予約時間, 予約分数, 技術者コード, 技術コード, 椅子コード, 指名区分, 新規区分, 予約区分, " +
                "予約時間_sub, 予約分数_sub, 技術者コード_sub, 技術コード_sub, 椅子コード_sub, 指名区分_sub) VALUES " +
                $"('202506100003', '2025/06/10', '00000101', '青木 花子', 'アオキ ハナコ', '0311110001', '2025/06/10 14:00', 60, '{Yamada}', '1001', '01', '1', '0', '1', '2025/06/10 15:00', 60, '{Sato}', '1001', '02', '0');"));
            // Shown here so that it can own the entries built later.
            board.Show();
        }

        /// <summary>
        /// The new keyword hides the base Dispose; this method calls base.Dispose last, after the
        /// rows and settings are reset.
        /// </summary>
        public new void Dispose()
        {
            board.Dispose();
            if (table != null && !table.IsDisposed) table.Dispose();
            // Deletes every local table the tests write, including rows the entry writes itself
            // (cancellations, update history, screen info), but removes only the two seeded staff
            // from 従業者マスタ and clears the front date.
            Utility.UpdateSQL(new StringBuilder("DELETE FROM 予約テーブル; DELETE FROM 予約施術; DELETE FROM 予約技術商品マスタ; DELETE FROM 顧客マスタ; DELETE FROM [予約登録_画面情報]; DELETE FROM 椅子マスタ;" +
                "DELETE FROM 予約キャンセルテーブル; DELETE FROM 技術商品マスタ; DELETE FROM 売上テーブル; DELETE FROM 売上明細テーブル; DELETE FROM 予約更新履歴テーブル; DELETE FROM 更新テーブル; DELETE FROM レシートパターンテーブル;" +
                $"DELETE FROM 従業者マスタ WHERE 従業者コード IN ('{Yamada}', '{Sato}'); UPDATE 管理テーブル SET 処理日 = NULL;"));
            // The web database gets the same for the three tables the tests touch there.
            Utility.UpdateSQL_WEB(new StringBuilder("DELETE FROM 予約テーブル; DELETE FROM 顧客マスタ; DELETE FROM 予約更新履歴テーブル"), null);
            // Resets the three setting codes: 61013 to an empty value and the other two to 0.
            foreach (string code in new[] { "90015", "90254", "61013" }) Global.SetHensuData(code, code == "61013" ? "" : "0");
            // Clears the TreatKind written by the detail test; GetHensuList then reloads the
            // settings so that the next reader sees the reset values.
            Utility.WritePrivateProfileString("INIT", "TreatKind", "", IniFile);
            Global.GetHensuList();
            // Removes the device log path set by the receipt test.
            Environment.SetEnvironmentVariable("GARVARO_DEVICE_LOG", null);
            Global.TableKind = Global.TableKindSwitch = Global.TableKindStaffCode = "";
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            base.Dispose();
        }

        /// <summary>
        /// Builds the entry for the front date at the given time, for the given booking and
        /// customer (empty for none), with the first staff and owned by board; DoEvents lets its
        /// Load and first paint run before controls are read.
        /// </summary>
        private void Open(string time, string rsvCode, string cusCode)
        {
            form = new fm_予約登録("2025/06/10", time, rsvCode, cusCode, Yamada, "", "", "", false, "");
            form.Show(board);
            Application.DoEvents();
        }

        /// <summary>
        /// Searches all nested controls; Single throws when the name is missing or appears twice,
        /// so a renamed control fails the test at once.
        /// </summary>
        private T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private static DataTable Select(string sql, bool web = false)
        {
            DataTable dt = new DataTable();
            // With web set, the rows come from the web database through SelectSQL_WEB; otherwise
            // from the local one.
            if (web) Utility.SelectSQL_WEB(new StringBuilder(sql), dt); else Utility.SelectSQL(new StringBuilder(sql), dt);
            return dt;
        }

        private string Ini(string file, string key)
        {
            StringBuilder value = new StringBuilder(256);
            // Reads the key from the INIT section of a file under Global.g_IniFilePath; a missing
            // key gives an empty string, and the 256-character buffer cuts longer values.
            Utility.GetPrivateProfileString("INIT", key, "", value, value.Capacity, Global.g_IniFilePath + file);
            return value.ToString();
        }

        /// <summary>Opens the table in fm_GarvaRo and clicks the booking's label, as a user opens it there.</summary>
        private void OpenFromTable(string rsvCode)
        {
            // Opens fm_GarvaRo on its Init screen; DoEvents lets the booking table build its
            // labels before they are searched.
            table = new fm_GarvaRo(Global.enumUc.Init);
            table.Show();
            Application.DoEvents();
            UserControl uc = (UserControl)table.Controls.Find("uc_予約表", true).Single();
            // Each booking label inside pnlDgv's panels carries the booking code followed by 0 as
            // its Tag; First takes that label for the requested booking.
            Label lbl = table.Controls.Find("pnlDgv", true).Single().Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Label>()).First(l => (rsvCode + "0").Equals(l.Tag));
            // A drop where the mouse went down is a click on the booking.
            System.Drawing.Point at = table.Controls.Find("dgv", true).Single().PointToClient(Cursor.Position);
            // These are the private fields a real mouse-down on the label would set; if a name
            // differs, GetField returns null and SetValue throws.
            uc.GetType().GetField("strMouseDownRsvCode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(uc, rsvCode + "0");
            uc.GetType().GetField("iMouseDownX", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(uc, at.X);
            uc.GetType().GetField("iMouseDownY", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(uc, at.Y);
            // Calls the drop handler directly, with the label as sender and a DragEventArgs that
            // carries no data and uses Move as both the allowed and the current effect.
            uc.GetType().GetMethod("lblRsv_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(uc, new object[] { lbl, new DragEventArgs(null, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move) });
            // The entry the handler opened is the only visible fm_予約登録; Single fails if there are
            // none or two.
            form = Application.OpenForms.OfType<fm_予約登録>().Single(f => f.Visible);
        }

        /// <summary>The other program ends (as the suite does): the table comes back.</summary>
        private void ComeBack()
        {
            // A hand-off hides the table, so a visible table here means the hand-off did not
            // happen.
            Assert.False(table.Visible);
            // Empties NetScreen in IniFile; the loop below then waits for the table to show again.
            Utility.WritePrivateProfileString("INIT", "NetScreen", "", IniFile);
            // Pumps messages every 50 ms for at most 10 seconds, so that the table's own timers
            // can run; it stops early once the table is visible, and the assert fails if the table
            // never returns.
            for (DateTime end = DateTime.Now.AddSeconds(10); !table.Visible && DateTime.Now < end; System.Threading.Thread.Sleep(50)) Application.DoEvents();
            Assert.True(table.Visible);
        }

        [Fact]
        public void F2SavesTheBookingAndHandsItToCheckoutThenTheTableComesBack()
        {
            // Opened through the table so that checkout can hide it and ComeBack can wait for its
            // return.
            OpenFromTable("202506100001");
            Get<TextBox>("txtMemo").Text = "肩まで";
            // 来店 first: checkout opens only for a customer who has come.
            Assert.Empty(Boxes(() => Get<Button>("btnComing").PerformClick()));
            // Checked before the click because PerformClick raises no Click on a button that
            // cannot be selected, which would pass silently.
            Assert.True(Get<Button>("btnPayment").Enabled);
            Assert.Empty(Boxes(() => Get<Button>("btnPayment").PerformClick()));

            // The checkout click saved the entry first: the new memo and a coming time are both in
            // the booking row.
            DataRow dr = Select("SELECT メモ, 来店時間 FROM 予約テーブル WHERE 予約コード = '202506100001'").Rows[0];
            Assert.Equal("肩まで", dr["メモ"].ToString());
            Assert.NotEqual(DBNull.Value, dr["来店時間"]);
            // Astaff2.ini names checkout as the next screen with NetScreen 1; フロント会計.ini gets the
            // booking code, an empty slip code and WakeKind 0.
            Assert.Equal(new[] { "フロント会計", "1", "202506100001", "", "0" },
                new[] { Ini("Astaff2.ini", "YoyakuNet"), Ini("Astaff2.ini", "NetScreen"), Ini("フロント会計.ini", "YoyakuCode"), Ini("フロント会計.ini", "DenCode"), Ini("フロント会計.ini", "WakeKind") });
            ComeBack();
        }

        [Fact]
        public void F1F6AndF7HandTheCustomerOverAndTheEntryComesBackAsItWasLeft()
        {
            OpenFromTable("202506100001");
            // Each item holds the button, the expected values (the YoyakuNet value first, then the
            // file's keys in order), and the ini file name followed by its keys.
            var handOffs = new[]
            {
                ("btnCustomerInfo", new[] { "顧客管理", "00000101" }, new[] { "顧客管理.ini", "KokyakuCode" }),
                ("btnKarte", new[] { "カルテ登録", "00000101", "青木 花子" }, new[] { "カルテ登録.ini", "KOKYAKUCD", "KOKYAKUNAME" }),
                ("btnComingHistory", new[] { "来店履歴", "00000101" }, new[] { "来店履歴.ini", "KokyakuCode" }),
            };
            foreach (var (button, keys, file) in handOffs)
            {
                // A distinct memo per button shows that the entry comes back with the text typed
                // just before that hand-off, not with an earlier one.
                Get<TextBox>("txtMemo").Text = "長さは" + button;
                // Any message boxes are answered OK; their texts are not checked here.
                Boxes(() => Get<Button>(button).PerformClick());
                // file.Skip(1) are the keys read from file[0]; for btnKarte the expected values
                // are カルテ登録, the customer code and the customer name.
                Assert.Equal(keys, new[] { Ini("Astaff2.ini", "YoyakuNet") }.Concat(file.Skip(1).Select(k => Ini(file[0], k))));
                ComeBack();
                // The parked entry opens again over the table, as it was left.
                form = Application.OpenForms.OfType<fm_予約登録>().Single(f => f.Visible);
                Assert.Equal("長さは" + button, Get<TextBox>("txtMemo").Text);
            }
        }

        [Fact]
        public void BlockedTimeIsSavedForTheStaff()
        {
            // Set to 1 as in the other tests that check the web database; Dispose resets it to 0.
            Global.SetHensuData("90015", "1");
            // Opened on the empty 16:00 slot, after both seeded bookings, with no booking and no
            // customer.
            Open("16:00", "", "");
            Get<TextBox>("txtTimeMain").Text = "90";
            // Yes confirms the block; any further box would be answered OK and appear in the list,
            // so an empty list means none was shown.
            Assert.Empty(Boxes(() => Get<Button>("btnRsvBan").PerformClick(), DialogResult.Yes));

            // Exactly one row besides the two seeded bookings: the staff's block at 16:00 for 90
            // minutes, named 予約禁止.
            DataRow dr = Assert.Single(Select("SELECT * FROM 予約テーブル WHERE 予約コード NOT IN ('202506100001', '202506100003')").Rows.Cast<DataRow>());
            Assert.Equal(Yamada, dr["技術者コード"].ToString());
            Assert.Equal(new TimeSpan(16, 0, 0), Convert.ToDateTime(dr["予約時間"]).TimeOfDay);
            Assert.Equal(90, Convert.ToInt32(dr["予約分数"]));
            Assert.Equal("予約禁止", dr["顧客名"].ToString());
            // The same code exists in the web database.
            Assert.Single(Select($"SELECT * FROM 予約テーブル WHERE 予約コード = '{dr["予約コード"]}'", true).Rows);
        }

        [Fact]
        public void F4ListsTheCustomersIntroduced()
        {
            // Two customers introduced by the seeded one; only the one with a first visit date is
            // expected in the list.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 顧客マスタ (顧客コード, 顧客名, カナ名, 紹介者コード, 初来店日) VALUES ('00000102', '青木 太郎', 'アオキ タロウ', '00000101', '2024/01/05'), ('00000103', '石井 誠', 'イシイ マコト', '00000101', NULL)"));
            Open("10:00", "202506100001", "00000101");
            string[] listed = null;
            // Answer reads the grid once the list is open and idle, then closes it so that
            // PerformClick returns.
            Answer<fm_紹介者一覧>(() => Get<Button>("btnIntroducer").PerformClick(), f =>
            {
                listed = Grid(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["顧客名"].Value.ToString()).ToArray();
                f.Close();
            });
            Assert.Equal(new[] { "青木 太郎" }, listed);
        }

        [Fact]
        public void TheVisitHistoryReceiptIsPrinted()
        {
            // The device log under Root receives what the printer is sent and is read back after
            // the click.
            string log = Path.Combine(Root, "devices.log");
            Environment.SetEnvironmentVariable("GARVARO_DEVICE_LOG", log);
            // Creates the directory Utility.MapPath returns for that path before printing.
            Directory.CreateDirectory(Utility.MapPath("C:\\Program Files\\Microsoft Point Of Service"));
            // Holds the printer name that appears in the log line; the finally block resets it
            // even when an assert fails.
            Global.SetHensuData("70004", "TM-T88V");
            try
            {
                // A receipt pattern with 履歴 5 and 担当技術者 '1', the cut menu, and one past sale of a
                // 5000 cut to the customer, so the history has a line to print.
                Utility.UpdateSQL(new StringBuilder("INSERT INTO レシートパターンテーブル (履歴, 担当技術者) VALUES (5, '1');" +
                    "INSERT INTO 技術商品マスタ (技術商品コード, 技術商品名) VALUES ('1001', 'カット');" +
                    "INSERT INTO 売上テーブル (伝票コード, 顧客コード, 売上日, 主担当者コード) VALUES ('000000000100', '00000101', '2025/05/01', '" + Yamada + "');" +
                    "INSERT INTO 売上明細テーブル (伝票コード, 技術商品コード, 行No, 数量, 単価, 主技術者分配額, 明細者分配額, 消費税) VALUES ('000000000100', '1001', 1, 1, 5000, 0, 5000, 500)"));
                Open("10:00", "202506100001", "00000101");
                List<string> shown = Boxes(() => Get<Button>("btnComingHistoryPrint").PerformClick());

                // Printing shows no message box.
                Assert.Empty(shown);
                string printed = File.ReadAllText(log);
                Assert.Contains("PosPrinter TM-T88V: PrintNormal", printed);
                Assert.Contains("青木 花子", printed);
                Assert.Contains("カット", printed);
            }
            finally { Global.SetHensuData("70004", ""); }
        }

        [Fact]
        public void ACourseLineIsMarkedConsumed()
        {
            // A product with 店販商品区分 and 消化区分 both '1', sold once to the customer, with no 消化確認日
            // yet.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 技術商品マスタ (技術商品コード, 技術商品名, 店販商品区分, 消化区分) VALUES ('5001', 'ヘッドスパ回数券', '1', '1');" +
                "INSERT INTO 売上テーブル (伝票コード, 顧客コード, 売上日) VALUES ('000000000200', '00000101', '2025/05/01');" +
                "INSERT INTO 売上明細テーブル (伝票コード, 技術商品コード, 行No, 数量, 単価) VALUES ('000000000200', '5001', 1, 1, 12000)"));
            Open("10:00", "202506100001", "00000101");
            Button used = Get<Button>("btnUsedCheck");
            // The button is shown for a customer who has such a line.
            Assert.True(used.Visible);
            string[] listed = null;
            Answer<fm_消化確認登録>(() => used.PerformClick(), f =>
            {
                DataGridView dgv = Grid(f);
                listed = dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["商品名"].Value.ToString()).ToArray();
                // The first row is made current before 消化登録 is pressed; Yes answers its
                // confirmation.
                dgv.CurrentCell = dgv[0, 0];
                Boxes(() => f.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "消化登録").PerformClick(), DialogResult.Yes);
                // The consumed line leaves the grid at once.
                Assert.Equal(0, dgv.Rows.Count);
                f.Close();
            });
            Assert.Equal(new[] { "ヘッドスパ回数券" }, listed);
            // The consumed line is stamped with a 消化確認日 in the database.
            Assert.NotEqual(DBNull.Value, Select("SELECT 消化確認日 FROM 売上明細テーブル WHERE 伝票コード = '000000000200'").Rows[0][0]);
        }

        [Fact]
        public void TheAppCodeIsRegisteredOnTheWebCustomer()
        {
            // Set to 1 before opening; the button's Visible is asserted below.
            Global.SetHensuData("90254", "1");
            // A web customer row under the store code read from 管理テーブル's 会員番号, so that the app
            // code has a row to update.
            Utility.UpdateSQL_WEB(new StringBuilder("INSERT INTO 顧客マスタ (店舗コード, 顧客コード, 顧客名) VALUES ('" + Global.getdata_managementTable("会員番号") + "', '00000101', '青木 花子')"), null);
            Open("10:00", "202506100001", "00000101");
            Button app = Get<Button>("btnAppCode");
            Assert.True(app.Visible);
            Answer<fm_APPCODE入力画面>(() => app.PerformClick(), f =>
            {
                // The dialog has one TextBox and a 登録 button on the form itself.
                f.Controls.OfType<TextBox>().Single().Text = "A1234567";
                f.Controls.OfType<Button>().Single(b => b.Text == "登録").PerformClick();
            });
            Assert.Equal("A1234567", Select("SELECT APPCODE FROM 顧客マスタ WHERE 顧客コード = '00000101'", true).Rows[0][0].ToString());
            // After registering, the button takes this color.
            Assert.Equal(System.Drawing.Color.FromArgb(255, 128, 128), app.BackColor);
        }

        [Fact]
        public void TheWebSupplementListsTheBookingsOfThePhoneNumber()
        {
            Global.SetHensuData("90015", "1");
            // An earlier web booking (WEB予約区分 PC) with the same phone number and no customer code.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 予約テーブル (予約コード, 予約日, 予約時間, 顧客名, 電話番号, WEB予約区分) VALUES ('202505200001', '2025/05/20', '2025/05/20 11:00', '青木 花子', '0311110001', 'PC')"));
            Open("10:00", "202506100001", "00000101");
            string[] listed = null;
            Answer<fm_予約補足情報>(() => Get<Button>("btnWebYInfo").PerformClick(), f =>
            {
                listed = Grid(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["予約日"].Value.ToString()).ToArray();
                f.Close();
            });
            // The list covers the phone's bookings: first the two on the front date, then the
            // earlier one.
            Assert.Equal(new[] { "2025/06/10", "2025/06/10", "2025/05/20" }, listed);
        }

        [Fact]
        public void ABookingWithSubStaffAndChairsIsChangedAndSavedInBothDatabases()
        {
            Global.SetHensuData("90015", "1");
            Open("14:00", "202506100003", "00000101");
            // Booking 0003 loads the sub staff's call name into the sub label.
            Assert.Equal("佐藤", Get<Label>("lblStaffSub1NameR").Text);
            // Only the sub length and the memo change.
            Get<TextBox>("txtTimeSub1").Text = "90";
            Get<TextBox>("txtMemo").Text = "サブはシャンプー";
            List<string> shown = Boxes(() => Get<Button>("btnRsvReg").PerformClick());

            Assert.Empty(shown);
            // The same checks run on the local row and then on the web row.
            foreach (bool web in new[] { false, true })
            {
                DataRow dr = Select("SELECT * FROM 予約テーブル WHERE 予約コード = '202506100003'", web).Rows[0];
                Assert.Equal(new[] { Yamada, "01", Sato, "02", "90", "サブはシャンプー" },
                    new[] { "技術者コード", "椅子コード", "技術者コード_sub", "椅子コード_sub", "予約分数_sub", "メモ" }.Select(c => dr[c].ToString()));
                // The sub start stays at 15:00; only its length changed, to 90.
                Assert.Equal(new TimeSpan(15, 0, 0), Convert.ToDateTime(dr["予約時間_sub"]).TimeOfDay);
            }
        }

        [Fact]
        public void SubStaffWithoutAMenuIsRefused()
        {
            // Clears the sub menu of booking 0003.
            Utility.UpdateSQL(new StringBuilder("UPDATE 予約テーブル SET 技術コード_sub = NULL WHERE 予約コード = '202506100003'"));
            Open("14:00", "202506100003", "00000101");
            Assert.Equal(new[] { "サブ担当者1のメニューを選択してください。" }, Boxes(() => Get<Button>("btnRsvReg").PerformClick()));
            // A refused save leaves the entry open.
            Assert.False(form.IsDisposed);
        }

        [Fact]
        public void ABookingOverlappingBlockedTimeIsRefused()
        {
            // The main staff's blocked hour, 12:00 to 13:00, with an all-zero customer code and
            // the name 予約禁止.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 予約テーブル (予約コード, 予約日, 顧客コード, 顧客名, 予約時間, 予約分数, 技術者コード) VALUES " +
                $"('202506100009', '2025/06/10', '00000000', '予約禁止', '2025/06/10 12:00', 60, '{Yamada}')"));
            // Opened on the free slot at 11:00 and moved to 11:30, into the blocked hour.
            Open("11:00", "", "");
            // btnNew starts a new customer, whose name and kana are then filled in.
            Get<Button>("btnNew").PerformClick();
            Get<TextBox>("txtCusName").Text = "佐藤 一郎";
            Get<TextBox>("txtKana").Text = "サトウ イチロウ";
            // Setting the minute combo to 30 moves the start to 11:30.
            Get<ComboBox>("cmbRsvMinuteMain").Text = "30";
            List<string> shown = Boxes(() => Get<Button>("btnRsvReg").PerformClick());
            Assert.StartsWith("主担当者の予約が予約禁止の時間帯に重複する", Assert.Single(shown));
            // Still the two seeded rows and the blocked one, so nothing was saved.
            Assert.Equal(3, Select("SELECT * FROM 予約テーブル").Rows.Count);
        }

        [Fact]
        public void ACardPaymentWithoutATerminalIsRefused()
        {
            // No terminal on COM1 (of the test's folder).
            string cwd = Directory.GetCurrentDirectory();
            // The current directory is Root for the whole test and is restored in finally.
            Directory.SetCurrentDirectory(Root);
            try
            {
                Open("10:00", "202506100001", "00000101");
                bool shown = false, cancel = false;
                // Boxes wraps Answer, so the connection error shown while the dialog is open is
                // answered and recorded; Answer waits until that box is gone before reading and
                // closing the dialog.
                List<string> texts = Boxes(() => Answer<fm_CAT処理>(() => Get<Button>("button4").PerformClick(), f =>
                {
                    shown = true;
                    // Read before Close, while the button still exists.
                    cancel = f.Controls.Find("btnCancel", true).Single().Enabled;
                    f.Close();
                }));
                Assert.Equal(new[] { "クレジット端末へ接続ができませんでした。\r\nケーブルを確認し、抜き差しを行って再度お試しください。" }, texts);
                Assert.True(shown);
                // The dialog can be closed with キャンセル, to try again.
                Assert.True(cancel);
            }
            finally { Directory.SetCurrentDirectory(cwd); }
        }

        [Fact]
        public void ACopyGetsItsDayFromTheCalendarAndIsSavedOnThatDay()
        {
            // コピー on the table opens the entry without the booking's code and without a date.
            form = new fm_予約登録("2025/06/10", "10:00", "", "00000101", Yamada, "01", "", "", true, "");
            form.Show(board);
            Application.DoEvents();
            // The date label starts empty.
            Assert.Equal("", Get<Label>("lblRsvDate").Text);
            Get<Button>("btnDate").PerformClick();
            var calendar = Get<CyroTix.Win.Control.MonthCalendarM>("cldRsvDate");
            Assert.True(calendar.Visible);
            // June 2025 starts on a Sunday: Thursday the 12th is the fifth cell of the second week.
            calendar.SelectedDate = new DateTime(2025, 6, 1);
            // The day grid starts below the title and the weekday header, plus 4 pixels.
            int top = calendar.TitleStyle.Height + calendar.WeekStyle.Font.Height + 4;
            // Raises the protected OnMouseDown. x = width·9/14 is the middle of column index 4 of
            // 7 (4.5/7), and y adds (height−top)·3/12, the middle of row index 1 when the body
            // holds six rows (1.5/6).
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(calendar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, calendar.Width * 9 / 14, top + (calendar.Height - top) * 3 / 12, 0) });
            // The label shows the picked day in the ja-JP format, and the calendar hides after the
            // pick.
            Assert.Equal("2025年06月12日(木)", Get<Label>("lblRsvDate").Text);
            Assert.False(calendar.Visible);

            // Saving raises no box; the single new row is on the picked day, with the customer and
            // staff passed in.
            Assert.Empty(Boxes(() => Get<Button>("btnRsvReg").PerformClick()));
            DataRow dr = Select("SELECT * FROM 予約テーブル WHERE 予約コード NOT IN ('202506100001', '202506100003')").Rows.Cast<DataRow>().Single();
            Assert.Equal(new DateTime(2025, 6, 12), Convert.ToDateTime(dr["予約日"]));
            Assert.Equal(new[] { "00000101", Yamada }, new[] { dr["顧客コード"].ToString(), dr["技術者コード"].ToString() });
        }

        [Fact]
        public void MenusPickedForTheMainAndASubStaffAreSavedInBothDatabases()
        {
            Global.SetHensuData("90015", "1");
            // Two more menus, with display order, to pick from.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 予約技術商品マスタ (技術商品コード, 技術商品名, 分数, 表示FLG, 表示順) VALUES ('1002', 'カラー', 90, '1', 2), ('1003', 'シャンプー', 30, '1', 3)"));
            // Opened at 16:00 for the customer, without a booking.
            Open("16:00", "", "00000101");
            Answer<fm_マスタ選択>(() => Get<Button>("btnMenuMain").PerformClick(), f => Pick(f, "1002"));
            // Switches tcStaff to its second page before the sub staff buttons are used.
            Get<TabControl>("tcStaff").SelectedIndex = 1;
            Answer<fm_マスタ選択>(() => Get<Button>("btnStaffSub1").PerformClick(), f => Pick(f, Sato));
            // The sub part is set to 17:00 for 30 minutes.
            Get<ComboBox>("cmbRsvHourSub1").Text = "17";
            Get<ComboBox>("cmbRsvMinuteSub1").Text = "00";
            Get<TextBox>("txtTimeSub1").Text = "30";
            Answer<fm_マスタ選択>(() => Get<Button>("btnMenuSub1").PerformClick(), f => Pick(f, "1003"));
            // Both labels show the picked menus' names.
            Assert.Equal(new[] { "カラー", "シャンプー" }, new[] { Get<Label>("lblMenuMainName").Text, Get<Label>("lblMenuSub1Name").Text });

            Assert.Empty(Boxes(() => Get<Button>("btnRsvReg").PerformClick()));
            foreach (bool web in new[] { false, true })
            {
                DataRow dr = Select("SELECT * FROM 予約テーブル WHERE 予約コード NOT IN ('202506100001', '202506100003')", web).Rows.Cast<DataRow>().Single();
                // The main menu is saved in both 技術コード and 予約施術; Trim drops any padding around the
                // stored codes.
                Assert.Equal(new[] { "1002", "1002", Sato, "1003" }, new[] { "技術コード", "予約施術", "技術者コード_sub", "技術コード_sub" }.Select(c => dr[c].ToString().Trim()));
            }
        }

        [Fact]
        public void ADorririaBookingIsRefusedWithoutTreatmentDetailsAndSavedAndReopenedWithThem()
        {
            // TreatKind is written to IniFile and the settings are reloaded so that the entry
            // reads it; Dispose clears both.
            Utility.WritePrivateProfileString("INIT", "TreatKind", "DORRIRIA", IniFile);
            Global.GetHensuList();
            // Two treatment products to pick as details.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 技術商品マスタ (技術商品コード, 技術商品名) VALUES ('2001', 'トリートメント'), ('2002', 'ヘッドスパ')"));
            Open("16:00", "", "00000101");
            // Without details the save is refused.
            Assert.Equal(new[] { "施術明細を選択してください。" }, Boxes(() => Get<Button>("btnRsvReg").PerformClick()));

            // Each pick through btnMenuDetail adds one detail.
            foreach (string code in new[] { "2001", "2002" }) Answer<fm_マスタ選択>(() => Get<Button>("btnMenuDetail").PerformClick(), f => Pick(f, code));
            Assert.Empty(Boxes(() => Get<Button>("btnRsvReg").PerformClick()));
            string rsvCode = Select("SELECT 予約コード FROM 予約テーブル WHERE 予約コード NOT IN ('202506100001', '202506100003')").Rows.Cast<DataRow>().Single()[0].ToString();
            // Stored detail rows, ordered by 行番号, follow the pick order.
            Assert.Equal(new[] { "2001", "2002" }, Select($"SELECT 技術商品コード FROM 予約施術 WHERE 予約コード = '{rsvCode}' ORDER BY 行番号").Rows.Cast<DataRow>().Select(r => r[0].ToString()));

            // Reopened on the saved booking, the label joins the detail names with commas.
            Open("16:00", rsvCode, "00000101");
            Assert.Equal("トリートメント,ヘッドスパ", Get<Label>("lblMenuDetailName").Text);
        }

        /// <summary>Picks the picker's row whose first cell is first, and presses 決定.</summary>
        private static void Pick(fm_マスタ選択 f, string first)
        {
            DataGridView dgv = f.Controls.Find("dgv", true).OfType<DataGridView>().Single();
            // Compares the formatted text of the first cell; Single fails when no row or several
            // rows match.
            DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].FormattedValue.ToString() == first);
            dgv.CurrentCell = row.Cells[0];
            // Both the current cell and the row's selection are set before 決定 is pressed.
            row.Selected = true;
            f.Controls.Find("btnOK", true).OfType<Button>().Single().PerformClick();
        }

        /// <summary>
        /// Only direct children are searched, and Single needs exactly one grid on the form.
        /// </summary>
        private static DataGridView Grid(Form f) => f.Controls.OfType<DataGridView>().Single();

        /// <summary>Answers the message boxes that action opens, in turn (then OK); gives their texts.</summary>
        private static List<string> Boxes(Action action, params DialogResult[] answers)
        {
            List<string> texts = new List<string>();
            // Boxes already answered are remembered, so a box that is still closing is not
            // answered twice.
            HashSet<Form> done = new HashSet<Form>();
            // A WinForms Timer ticks on the UI thread; the message loop of the modal box or dialog
            // keeps it ticking while action blocks.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Picks the last visible, unanswered MessageBoxForm, matched by type name.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible && !done.Contains(f));
                if (box == null) return;
                done.Add(box);
                // The nth box gets answers[n] and any later box gets OK; for Boxes(a, Yes) the
                // first box gets Yes and the second gets OK.
                DialogResult answer = texts.Count < answers.Length ? answers[texts.Count] : DialogResult.OK;
                // The text is read from the private msgbox_text field before the box closes.
                texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                // Looks for a button whose text equals the answer's name or whose DialogResult
                // equals it; with none, the box is closed.
                Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer.ToString() || b.DialogResult == answer);
                if (button != null) button.PerformClick(); else box.Close();
            };
            timer.Start();
            // The timer is disposed even if action throws; texts come back in the order the boxes
            // were shown.
            try { action(); } finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>Answers the first visible dialog of type T with answer, while action runs, on the second tick in a row
        /// that finds it with no message box open: one that the dialog's Load shows is answered first, and its Load has
        /// ended (a dialog closed during its Load may stay open).</summary>
        private static void Answer<T>(Action action, Action<T> answer) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            // Counts consecutive ticks that find the dialog visible with no message box open.
            int quiet = 0;
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // Any tick without the dialog, or with a message box open, resets the count, so
                // two clean ticks in a row (about 200 ms) are needed.
                quiet = dialog == null || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm") ? 0 : quiet + 1;
                if (quiet < 2) return;
                // Stopped before answer runs, so that a modal step inside answer cannot trigger a
                // second call.
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
            try { action(); } finally { timer.Dispose(); }
        }
    }
}
