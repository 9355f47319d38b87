/*
 * Tests the reservation list form against seeded local and web tables: its unread counter, the
 * action buttons of each row, reopening the entry form after a hand-off, check-in by number,
 * refresh from the web, help and the web filters. Hand-offs to other screens are checked through
 * the INI keys they write. A hand-off is completed by clearing the key in IniFile, and WaitFor
 * then pumps messages until the list reappears. Buttons and grid cells are fired through the
 * controls' protected OnClick, OnKeyPress and OnCellContentClick methods via reflection. The
 * constructor resets global configuration and seeds the data, and Dispose reverses both.
 */
using System;
using System.Data;
using System.Globalization;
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
    /// 予約一覧: the table's unread counters, acting on a row, reopening the entry form after a return,
    /// check-in by number, refresh, help and the web filters. Front date 2025/06/20, web link on (90015). Bookings:
    /// 06/20 10:00 田中 (山田, not arrived), 06/20 11:30 鈴木 (佐藤, web, unread, in the shop since 11:25),
    /// 06/20 13:00 高橋 (山田, not arrived, twice today for 00000103), 06/20 15:00 高橋 again,
    /// 06/23 17:00 山本 (山田, web, unread), 06/24 17:00 木村 (山田, web, read); cancelled 06/20 16:00 web booking of 中村 (unread).
    /// </summary>
    [Collection("Database")]
    public class ReservationListRowsAndWebFiltersTests : TestEnvironment, IDisposable, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Saved before the switch to ja-JP and restored in Dispose.
        /// </summary>
        private readonly CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// The list opened by the current test. Hand-offs may replace it with a new instance, which
        /// the tests find through Application.OpenForms.
        /// </summary>
        private fm_GarvaRo form;

        public ReservationListRowsAndWebFiltersTests(SqlServerFixture db)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
            db.Connect();
            // Clears configuration and the global date and table-kind fields, so that state left
            // by an earlier test does not change which list opens.
            Global.ConfigReset();
            Global.ReservationDate = "";
            Global.TableKind = Global.TableKindSwitch = Global.TableKindStaffCode = "";
            // Sets the front date to 2025-06-20 and variable 90015 to '1'. The variable table must
            // be updated before GetHensuList reloads it.
            Utility.UpdateSQL(new StringBuilder(@"UPDATE 管理テーブル SET 処理日 = '2025-06-20'; UPDATE 変数テーブル SET 変数 = '1' WHERE コード = '90015';
INSERT INTO 従業者マスタ (従業者コード, 社員番号, 呼名, 出力順, 退店日) VALUES ('L01', 'L01', '山田', 1, NULL), ('L02', 'L02', '佐藤', 2, NULL);
INSERT INTO 予約テーブル (予約コード, 予約日, 予約時間, 受付日, 顧客コード, 顧客名, 電話番号, 技術者コード, 来店時間, 開始時間, 終了時間, WEB予約区分, WEB予約表示日時, 予約分数) VALUES
 ('202506200001', '2025-06-20', '2025-06-20 10:00', '2025-06-10', '00000101', '田中 一郎', '03-1111-2222', 'L01', NULL, NULL, NULL, NULL, NULL, 60),
 ('202506209001', '2025-06-20', '2025-06-20 11:30', '2025-06-12', '00000102', '鈴木 次郎', NULL, 'L02', '2025-06-20 11:25', '1900-01-01 11:25', NULL, 'PC', NULL, 60),
 ('202506200002', '2025-06-20', '2025-06-20 13:00', '2025-06-15', '00000103', '高橋 三郎', NULL, 'L01', NULL, NULL, NULL, NULL, NULL, 60),
 ('202506200003', '2025-06-20', '2025-06-20 15:00', '2025-06-15', '00000103', '高橋 三郎', NULL, 'L01', NULL, NULL, NULL, NULL, NULL, 60),
 ('202506239001', '2025-06-23', '2025-06-23 17:00', '2025-06-19', '00000106', '山本 五郎', NULL, 'L01', NULL, NULL, NULL, 'PC', NULL, 60),
 ('202506249001', '2025-06-24', '2025-06-24 17:00', '2025-06-19', '00000107', '木村 六郎', NULL, 'L01', NULL, NULL, NULL, 'PC', '2025-06-19 10:00', 60);
INSERT INTO 予約キャンセルテーブル (予約コード, 予約日, 予約時間, 受付日, 顧客コード, 顧客名, 技術者コード, WEB予約区分, WEB予約表示日時, WEB削除FLG, 予約分数) VALUES
 ('202506209002', '2025-06-20', '2025-06-20 16:00', '2025-06-18', '00000108', '中村 七子', 'L02', 'PC', NULL, '1', 60);"));
            // Reloads the variables so that the global copy sees the '1' written to 90015 above.
            Global.GetHensuList();
        }

        public new void Dispose()
        {
            // Empties the web reservation table, because the refresh test inserts into it.
            Utility.UpdateSQL_WEB(new StringBuilder("DELETE FROM 予約テーブル"), null);
            // The LIKE pattern removes every booking coded for 2025-06-2x, including any that a
            // test added. Both 90015 and 90276 are reset to '0'.
            Utility.UpdateSQL(new StringBuilder("DELETE FROM 予約テーブル WHERE 予約コード LIKE '2025062%'; DELETE FROM 予約キャンセルテーブル WHERE 予約コード LIKE '2025062%';" +
                "DELETE FROM 従業者マスタ WHERE 従業者コード IN ('L01', 'L02'); UPDATE 管理テーブル SET 処理日 = NULL; UPDATE 変数テーブル SET 変数 = '0' WHERE コード IN ('90015', '90276');"));
            Global.GetHensuList();
            Global.ConfigReset();
            Global.ReservationDate = "";
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            base.Dispose();
        }

        /// <summary>
        /// Conchar is the default kind. The counter test opens with Init, and the return test opens
        /// with 予約一覧.
        /// </summary>
        private void Open(Global.enumUc uc = Global.enumUc.Conchar)
        {
            form = new fm_GarvaRo(uc);
            form.Show();
            Application.DoEvents();
        }

        private static T Find<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).Single();

        private T Get<T>(string name) where T : Control => Find<T>(form, name);

        private static DataGridView Grid(Form f) => Find<DataGridView>(f, "dgv_ReservationList");

        /// <summary>
        /// Flattens each row to date, time and name. The grid shows names with a trailing 様, which
        /// the assertions include.
        /// </summary>
        private static string[] Rows(Form f) => Grid(f).Rows.Cast<DataGridViewRow>()
            .Select(r => r.Cells["予約日"].Value + " " + r.Cells["予約時間"].Value + " " + r.Cells["顧客名"].Value).ToArray();

        /// <summary>Clicks the button (or icon) of the row's cell, as the grid raises it.</summary>
        private void ClickCell(string column, int row)
        {
            DataGridView dgv = Grid(form);
            // Calls the protected OnCellContentClick, which raises CellContentClick as a click
            // would, without any mouse input.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns[column].Index, row) });
        }

        private string Ini(string file, string key)
        {
            StringBuilder value = new StringBuilder(256);
            // Reads a key from the [INIT] section of the given file under g_IniFilePath. A missing
            // key comes back as the empty default.
            Utility.GetPrivateProfileString("INIT", key, "", value, value.Capacity, Global.g_IniFilePath + file);
            return value.ToString();
        }

        private static object Value(string sql)
        {
            DataTable dt = new DataTable();
            Utility.SelectSQL(new StringBuilder(sql), dt);
            // Takes the first column of the first row. A NULL comes back as DBNull.Value, and no
            // row at all throws.
            return dt.Rows[0][0];
        }

        private static void WaitFor(Func<bool> done)
        {
            // Waits at most 30 seconds, pumping messages every 20 ms, so that timer-driven returns
            // from hand-offs can run.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            // Checks done once more, so a timeout fails as an assertion.
            Assert.True(done());
        }

        [Fact]
        public void TheUnreadCounterOnTheTableOpensTheUnreadWebBookingsAndF8BringsTheTableBack()
        {
            // Opens the table screen, which shows the unread counter.
            Open(Global.enumUc.Init);
            Label counter = Get<Label>("lblTotalUnreadCount");
            // Unread means a web booking whose display time is still NULL: 202506209001 and
            // 202506239001. 202506249001 already has a display time.
            Assert.Equal("2", counter.Text);
            fm_GarvaRo[] before = Application.OpenForms.OfType<fm_GarvaRo>().ToArray();
            // The click opens a new list instance and hides the table screen.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(counter, new object[] { EventArgs.Empty });
            Application.DoEvents();
            fm_GarvaRo list = Application.OpenForms.OfType<fm_GarvaRo>().Except(before).Single();
            Assert.False(form.Visible);
            Assert.True(Find<RadioButton>(list, "rbtnUnreadWEB").Checked);
            // unread web bookings of every day; the read one and the shop's own are left out
            Assert.Equal(new[] { "2025/06/20 11:30 鈴木 次郎 様", "2025/06/23 17:00 山本 五郎 様" }, Rows(list));
            // F8 disposes the list. The table screen becomes visible again only later, hence
            // WaitFor.
            Find<Button>(list, "btnF8").PerformClick();
            Assert.True(list.IsDisposed);
            WaitFor(() => form.Visible);
        }

        [Fact]
        public void TheIconOfACancelledWebBookingTogglesItsReadMark()
        {
            Open();
            Get<RadioButton>("rbtnCancel").Checked = true;
            Get<Button>("btnSearch").PerformClick();
            Assert.Equal(new[] { "2025/06/20 16:00 中村 七子 様" }, Rows(form));
            ClickCell("WEB予約アイコン", 0);
            // The first click on the icon of the cancelled web booking stamps its display time.
            Assert.IsType<DateTime>(Value("SELECT WEB予約表示日時 FROM 予約キャンセルテーブル WHERE 予約コード = '202506209002'"));
            // The cell's Tag switches to PC既読 to show the read mark.
            Assert.Equal("PC既読", Grid(form).Rows[0].Cells["WEB予約アイコン"].Tag);
            // A second click clears the display time back to NULL, so the icon works as a toggle.
            ClickCell("WEB予約アイコン", 0);
            Assert.Equal(DBNull.Value, Value("SELECT WEB予約表示日時 FROM 予約キャンセルテーブル WHERE 予約コード = '202506209002'"));
        }

        [Fact]
        public void TheCustomerButtonHandsOffToCustomerManagementAndTheListComesBackWithItsPeriod()
        {
            Open();
            // Moving forward one day and back again leaves the period on the front date, 06/20.
            Get<Button>("btnNextDate").PerformClick();
            Get<Button>("btnPrevDate").PerformClick();
            Get<Button>("btnNotCom").PerformClick();
            Get<Button>("btnSearch").PerformClick();
            fm_GarvaRo[] before = Application.OpenForms.OfType<fm_GarvaRo>().ToArray();
            // Row 0 is the 10:00 booking of customer 00000101.
            ClickCell("顧客", 0);
            // The customer code goes to 顧客管理.ini. Astaff2.ini names the target program and sets
            // YoyakuNetEnd to 1.
            Assert.Equal("00000101", Ini("顧客管理.ini", "KokyakuCode"));
            Assert.Equal("顧客管理", Ini("Astaff2.ini", "YoyakuNet"));
            Assert.Equal("1", Ini("Astaff2.ini", "YoyakuNetEnd"));
            Assert.False(form.Visible);
            // the other program ends
            Utility.WritePrivateProfileString("INIT", "YoyakuListNetEnd", "", IniFile);
            fm_GarvaRo back = null;
            // The list comes back as a new form. It is the first visible form that did not exist
            // before the click.
            WaitFor(() => (back = Application.OpenForms.OfType<fm_GarvaRo>().Except(before).FirstOrDefault(f => f.Visible)) != null);
            Assert.Equal("2025年06月20日(金)", Find<Label>(back, "lblReservationDate").Text);
            // The restored list keeps its date and shows the three bookings that have no arrival
            // time.
            Assert.Equal(new[] { "2025/06/20 10:00 田中 一郎 様", "2025/06/20 13:00 高橋 三郎 様", "2025/06/20 15:00 高橋 三郎 様" }, Rows(back));
        }

        [Fact]
        public void TheBookingButtonOpensTheBookingOrCheckout()
        {
            Open();
            // Row 0 has not arrived, so the button hands off to the booking entry with its code
            // and staff, and records 予約一覧 as the place to return to.
            ClickCell("登録", 0);
            Assert.Equal("予約登録", Ini("Astaff2.ini", "YoyakuNet"));
            Assert.Equal("202506200001", Ini("予約登録.ini", "YoyakuCode"));
            Assert.Equal("L01", Ini("予約登録.ini", "StaffCode"));
            Assert.Equal("予約一覧", Global.ReadConfig("Return", ""));
            // in the shop: to checkout
            ClickCell("登録", 1);
            // Row 1 has arrived and has no end time, so it goes to checkout instead, with
            // FrmWakeKind YTOUROKU.
            Assert.Equal("フロント会計", Ini("Astaff2.ini", "YoyakuNet"));
            Assert.Equal("202506209001", Ini("フロント会計.ini", "YoyakuCode"));
            Assert.Equal("YTOUROKU", Ini("フロント会計.ini", "FrmWakeKind"));
            // left meanwhile (on another PC)
            Utility.UpdateSQL(new StringBuilder("UPDATE 予約テーブル SET 終了時間 = '2025-06-20 12:30' WHERE 予約コード = '202506209001'"));
            // With an end time now stored, the same click only shows the message that the customer
            // has already left.
            Assert.Equal(new[] { "既に退店しています。" }, Answer(() => ClickCell("登録", 1)));
        }

        [Fact]
        public void AfterAReturnTheEntryFormOpensAgainAndItsHandOffBringsBothBack()
        {
            // Registration '1' with a booking code makes the list, opened as 予約一覧, open the entry
            // form for that booking at once.
            Global.RewriteConfig("Registration", "1");
            Global.RewriteConfig("ReservationCode", "202506200001");
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 顧客マスタ (顧客コード, 顧客名, 電話番号) VALUES ('00000101', '田中 一郎', '03-1111-2222')"));
            fm_予約登録[] before = Application.OpenForms.OfType<fm_予約登録>().ToArray();
            // The customer row is needed, because otherwise the entry form reports an unknown
            // customer in a message box.
            using (CloseMessageBoxes()) Open(Global.enumUc.予約一覧);
            Assert.Empty(MessageBoxes);
            fm_予約登録 entry = Application.OpenForms.OfType<fm_予約登録>().Except(before).Single();
            Assert.Equal("00000101", entry.txtCusCode.Text);
            // Registration is cleared once used, so a later open does not start the entry form
            // again.
            Assert.Equal("", Global.ReadConfig("Registration", ""));
            // F7 visit history: the list waits for it, then opens again with the entry form
            using (CloseMessageBoxes()) ((Button)entry.Controls.Find("btnComingHistory", true).Single()).PerformClick();
            // The visit history hand-off writes the customer code and hides the list.
            Assert.Equal("来店履歴", Ini("Astaff2.ini", "YoyakuNet"));
            Assert.Equal("00000101", Ini("来店履歴.ini", "KokyakuCode"));
            Assert.False(form.Visible);
            // Ending the other program brings back a fresh entry form, and the list that waited
            // behind it is disposed.
            Utility.WritePrivateProfileString("INIT", "YoyakuListNetEnd", "", IniFile);
            WaitFor(() => Application.OpenForms.OfType<fm_予約登録>().Except(before).Any(f => f != entry && f.Visible));
            Assert.True(form.IsDisposed);
            fm_予約登録 again = Application.OpenForms.OfType<fm_予約登録>().Except(before).Single(f => f != entry);
            Assert.Equal("00000101", again.txtCusCode.Text);
            again.Close();
            Utility.UpdateSQL(new StringBuilder("DELETE FROM 顧客マスタ"));
        }

        [Fact]
        public void CheckInByPhoneOrCustomerCodeMarksTheArrivalAndHandsOffToCheckout()
        {
            // the arrival check mode shows the number box
            Utility.UpdateSQL(new StringBuilder("UPDATE 変数テーブル SET 変数 = '1' WHERE コード = '90276'"));
            // Reloads the variables after 90276 is switched to '1', which makes the list show the
            // number box.
            Global.GetHensuList();
            Open();
            TextBox number = Get<TextBox>("textMemberNo");
            Assert.True(number.Visible);
            // a wrong length is refused
            number.Text = "123";
            // Three digits fit neither a customer code nor a phone number, so Enter is refused
            // with a message.
            Assert.Equal(new[] { "顧客コードの誤りです。" }, Answer(() => typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(number, new object[] { new KeyPressEventArgs((char)Keys.Enter) })));
            // The hyphenated phone number matches the stored 03-1111-2222 of booking 202506200001.
            number.Text = "03-1111-2222";
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(number, new object[] { new KeyPressEventArgs((char)Keys.Enter) });
            // Check-in writes the arrival time and hands that booking to checkout.
            Assert.NotEqual(DBNull.Value, Value("SELECT 来店時間 FROM 予約テーブル WHERE 予約コード = '202506200001'"));
            Assert.Equal("202506200001", Ini("フロント会計.ini", "YoyakuCode"));
            Assert.Equal("フロント会計", Ini("Astaff2.ini", "YoyakuNet"));
            Assert.False(form.Visible);
            // Clearing NetScreen ends the checkout hand-off, and the list shows itself again.
            Utility.WritePrivateProfileString("INIT", "NetScreen", "", IniFile);
            WaitFor(() => form.Visible);
            Assert.Contains("2025/06/20 10:00 田中 一郎 様", Rows(form));

            // two bookings today: the second is picked in fm_予約選択
            number.Text = "00000103";
            // A thread-pool timer polling every 300 ms. BeginInvoke moves the pick onto the UI
            // thread, where the modal fm_予約選択 runs.
            using (new System.Threading.Timer(_ =>
            {
                Form dialog = Application.OpenForms.OfType<fm_予約選択>().FirstOrDefault();
                dialog?.BeginInvoke(new Action(() =>
                {
                    DataGridView dgv = dialog.Controls.OfType<DataGridView>().Single();
                    // Row 1 is the later of customer 00000103's two bookings today, 15:00, which
                    // has code 202506200003.
                    dgv.CurrentCell = dgv.Rows[1].Cells[0];
                    dialog.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).First(b => b.Text == "選択").PerformClick();
                }));
            }, null, 300, 300))
            {
                // The timer is disposed once OnKeyPress returns after the choice, so it stops
                // polling.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(number, new object[] { new KeyPressEventArgs((char)Keys.Enter) });
            }
            Assert.Equal("202506200003", Ini("フロント会計.ini", "YoyakuCode"));
            // Only the chosen booking gets an arrival time. The 13:00 booking stays NULL.
            Assert.Equal(DBNull.Value, Value("SELECT 来店時間 FROM 予約テーブル WHERE 予約コード = '202506200002'"));
            Assert.NotEqual(DBNull.Value, Value("SELECT 来店時間 FROM 予約テーブル WHERE 予約コード = '202506200003'"));
        }
        [Fact]
        public void TheWebFiltersListWebBookingsByBookingOrReceptionDate()
        {
            Open();
            // The end date is set through the label text, which the search reads as the end of the
            // period.
            Get<Label>("lblReservationDateEnd").Text = "2025年06月24日(火)";
            Get<RadioButton>("rbtnOnlyWEB").Checked = true;
            Get<Button>("btnSearch").PerformClick();
            // Only web bookings from 06/20 to 06/24, whether read or unread. The cancelled booking
            // is not listed.
            Assert.Equal(new[] { "2025/06/20 11:30 鈴木 次郎 様", "2025/06/23 17:00 山本 五郎 様", "2025/06/24 17:00 木村 六郎 様" }, Rows(form));
            // received on 06/19
            Get<Label>("lblReservationDate").Text = Get<Label>("lblReservationDateEnd").Text = "2025年06月19日(木)";
            // Filters by reception date, 06/19 to 06/19, so only the two bookings received that
            // day remain.
            Get<RadioButton>("rbtnReceptionDay").Checked = true;
            Get<Button>("btnSearch").PerformClick();
            Assert.Equal(new[] { "2025/06/23 17:00 山本 五郎 様", "2025/06/24 17:00 木村 六郎 様" }, Rows(form));
            Get<RadioButton>("rbtnAllReservation").Checked = true;
            // After switching back to all bookings, the date button is enabled.
            Assert.True(Get<Button>("btnDate").Enabled);
        }

        [Fact]
        public void ClearFromTheUnreadWebBookingsListsTheFrontDateAgain()
        {
            Open();
            Get<RadioButton>("rbtnUnreadWEB").Checked = true;
            Get<Button>("btnSearch").PerformClick();
            Assert.Equal(new[] { "2025/06/20 11:30 鈴木 次郎 様", "2025/06/23 17:00 山本 五郎 様" }, Rows(form));
            // Clear returns to all bookings of the front date, 06/20.
            Get<Button>("btnClear").PerformClick();
            Assert.True(Get<RadioButton>("rbtnAllReservation").Checked);
            // Four bookings for 06/20. The cancelled 16:00 booking sits in the cancellation table
            // and is not listed.
            Assert.Equal(new[] { "2025/06/20 10:00 田中 一郎 様", "2025/06/20 11:30 鈴木 次郎 様", "2025/06/20 13:00 高橋 三郎 様", "2025/06/20 15:00 高橋 三郎 様" }, Rows(form));
        }

        [Fact]
        public void RefreshBringsInANewWebBooking()
        {
            // Inserted under this shop's code, with a sub staff member, a sub time and a sub
            // length, so that refresh has a web booking to fetch.
            Utility.UpdateSQL_WEB(new StringBuilder("INSERT INTO 予約テーブル (店舗コード, 予約コード, 予約日, 予約時間, 受付日, 顧客コード, 顧客名, 技術者コード, WEB予約区分, 予約分数, 技術者コード_sub, 予約時間_sub, 予約分数_sub) VALUES " +
                "('" + Global.g_ShopCode + "', '202506209003', '2025-06-20', '2025-06-20 17:00', '2025-06-20', '00000109', '小林 八郎', 'L01', 'PC', 60, 'L02', '2025-06-20 18:00', 30)"), null);
            Open();
            // Before refresh only the four local bookings for 06/20 are listed.
            Assert.Equal(4, Rows(form).Length);
            Get<Button>("btnRefresh").PerformClick();
            Assert.Contains("2025/06/20 17:00 小林 八郎 様", Rows(form));
            // The main and sub staff codes are copied into the local booking.
            Assert.Equal("L01", Value("SELECT 技術者コード FROM 予約テーブル WHERE 予約コード = '202506209003'"));
            Assert.Equal("L02", Value("SELECT 技術者コード_sub FROM 予約テーブル WHERE 予約コード = '202506209003'"));
            // reported back to the web
            DataTable web = Utility.SelectSQL_WEB(Utility.connStringWeb, new StringBuilder("SELECT 予約取得日時 FROM 予約テーブル"), null);
            // Refresh also stamps the fetch time on the web row.
            Assert.IsType<DateTime>(web.Rows[0][0]);
        }

        [Fact]
        public void HelpExplainsTheIcons()
        {
            Open();
            string text = null;
            // A Windows Forms timer ticks while the modal help dialog blocks OnClick. It reads the
            // help text and closes the dialog, which lets OnClick return.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                fm_ヘルプ help = Application.OpenForms.OfType<fm_ヘルプ>().FirstOrDefault();
                if (help == null) return;
                text = Find<TextBox>(help, "txtHelp").Text;
                help.Close();
            };
            timer.Start();
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<PictureBox>("pic_help"), new object[] { EventArgs.Empty });
            timer.Dispose();
            // The help text explains the 未 and 既 icons as unread and read web bookings.
            Assert.Contains("未・既：WEB予約の未読・既読", text);
        }
    }
}
