/*
 * Drives the reservation entry form fm_予約登録 through the same calls the reservation table makes,
 * against a database seeded for each test. The constructor switches the thread to ja-JP. It writes
 * the front date, staff 山田, customer 青木 花子, the カット menu and booking 202506100001, then shows an
 * owner form. Dispose deletes those rows and the parked-entry table, sets variable 90050 back to
 * "0" and restores the culture. Each test opens the form with Open, finds controls by name with
 * Get and checks their text or state. Dialogs are closed or answered through helpers so that a
 * modal box cannot stall the run.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using GarvaRo.Forms;
using Xunit;

namespace GarvaRo.Tests
{
    /// <summary>
    /// The reservation entry (fm_予約登録), opened with the calls the reservation table makes: an empty slot of 山田 at
    /// 11:30 (dgv_MouseClick), the booking 202506100001 of 青木 花子 at 10:00 (lblRsv_Click), and the reopening of a
    /// parked entry after a hand-off (Redisplay_YoyakuToroku). Front date 2025/06/10, opening hour 9.
    /// </summary>
    [Collection("Database")]
    public class ReservationEntryTests : TestEnvironment, IDisposable, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Captured before the constructor switches to ja-JP, so that Dispose can give the runner
        /// back its own culture.
        /// </summary>
        private readonly CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// Owner window for the entry form. It is shown in the constructor so that Open can show
        /// each entry over it, as the entry is shown over the table.
        /// </summary>
        private readonly Form board = new Form();
        /// <summary>
        /// Replaced by each Open, so a test that opens twice checks only the latest instance.
        /// </summary>
        private fm_予約登録 form;

        public ReservationEntryTests(SqlServerFixture db)
        {
            // ja-JP is set before anything is opened, so that dates render with Japanese weekday
            // names, such as 2025年06月10日(火), and the era button offers Japanese eras.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
            db.Connect();
            // One batch seeds everything the tests read: front date 2025/06/10, staff
            // 0000001001002 with 呼名 山田 and 予約 '1', customer 00000101 born 1990/6/20 with 5 visits,
            // menu 1001 of 60 minutes, and booking 202506100001 at 10:00, which ties them together
            // with chair 01, a memo and a comment.
            Utility.UpdateSQL(new StringBuilder("UPDATE 管理テーブル SET 処理日 = '2025/06/10';" +
                "INSERT INTO 従業者マスタ (従業者コード, 社員番号, 従業者名, 呼名, 性別, 予約, 出力順, 枠数) VALUES ('0000001001002', '0000001001002', '山田 花子', '山田', 0, '1', 2, 1);" +
                "INSERT INTO 顧客マスタ (顧客コード, 顧客名, カナ名, 電話番号, 性別, 誕生年, 誕生月, 誕生日, 来店回数, 初来店日) VALUES ('00000101', '青木 花子', 'アオキ ハナコ', '0311110001', '0', '1990', '6', '20', 5, '2023/01/10');" +
                "INSERT INTO 予約技術商品マスタ (技術商品コード, 技術商品名, 分数, 表示FLG) VALUES ('1001', 'カット', 60, '1');" +
                "INSERT INTO 予約テーブル (予約コード, 予約日, 顧客コード, 顧客名, カナ名, 電話番号, 予約時間, 予約分数, 技術者コード, 技術コード, 椅子コード, 指名区分, 新規区分, 予約区分, メモ, コメント) VALUES " +
                "('202506100001', '2025/06/10', '00000101', '青木 花子', 'アオキ ハナコ', '0311110001', '2025/06/10 10:00', 60, '0000001001002', '1001', '01', '1', '0', '1', '前回と同じ長さ', 'カラー希望');"));
            board.Show();
        }

        /// <summary>
        /// Hides the base Dispose with new, so this cleanup runs first and then calls
        /// base.Dispose() itself at the end.
        /// </summary>
        public new void Dispose()
        {
            board.Dispose();
            // Whole tables are cleared rather than only the seeded keys, so rows a test adds, such
            // as extra customers or parked entries, are removed too. The seeded staff row alone is
            // deleted by its key.
            Utility.UpdateSQL(new StringBuilder("DELETE FROM 予約テーブル; DELETE FROM 予約技術商品マスタ; DELETE FROM 顧客マスタ; DELETE FROM [予約登録_画面情報];" +
                "DELETE FROM 従業者マスタ WHERE 従業者コード = '0000001001002'; UPDATE 管理テーブル SET 処理日 = NULL;"));
            // The reading-search test writes a customer into the web database, and this empties
            // that web 顧客マスタ again.
            Utility.UpdateSQL_WEB(new StringBuilder("DELETE FROM 顧客マスタ"), null);
            // Only the prepaid test fills these tables and sets variable 90050. Both are reset
            // here so that later tests start without them.
            Utility.UpdateSQL(new StringBuilder("DELETE FROM プリペイド履歴テーブル; DELETE FROM プリペイドマスタ;"));
            Global.SetHensuData("90050", "0");
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            base.Dispose();
        }

        /// <summary>Opens the entry as the table does: new form, shown over the table.</summary>
        private void Open(string date, string time, string rsvCode, string cusCode, string staff, string chair)
        {
            // Open is the only place the form is built. Its last four arguments are always empty
            // strings or false here.
            form = new fm_予約登録(date, time, rsvCode, cusCode, staff, chair, "", "", false, "");
            form.Show(board);
            // DoEvents runs the messages queued by Show, so the form's load work is done before a
            // test reads any control.
            Application.DoEvents();
        }

        /// <summary>
        /// Controls.Find with true also searches nested containers. Single throws when the name
        /// matches no control or several, so a renamed control fails the test at once.
        /// </summary>
        private T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Reads back every parked entry. The parking test expects exactly one row after F6 and
        /// none once the entry has been reopened.
        /// </summary>
        private static DataTable Parked()
        {
            DataTable dt = new DataTable();
            Utility.SelectSQL(new StringBuilder("SELECT * FROM [予約登録_画面情報]"), dt);
            return dt;
        }

        [Fact]
        public void AnEmptySlotOpensANewBookingForThatStaffAndTime()
        {
            // Empty booking and customer codes, together with a staff code and a time, are what
            // the table passes for a click on an empty slot.
            Open("2025/06/10", "11:30", "", "", "0000001001002", "");

            Assert.Equal("2025年06月10日(火)", Get<Label>("lblRsvDate").Text);
            Assert.Equal("11", Get<ComboBox>("cmbRsvHourMain").Text);
            Assert.Equal("30", Get<ComboBox>("cmbRsvMinuteMain").Text);
            Assert.Equal("山田", Get<Label>("lblStaffMainNameR").Text);
            // The first bookable menu is offered with its length.
            Assert.Equal("カット", Get<Label>("lblMenuMainName").Text);
            Assert.Equal("60", Get<TextBox>("txtTimeMain").Text);
            Assert.Equal("", Get<TextBox>("txtCusCode").Text);
            // With no customer chosen yet, the register button stays disabled.
            Assert.False(Get<Button>("btnRsvReg").Enabled);
        }

        [Fact]
        public void ABookingOpensWithItsCustomerAndItsDetails()
        {
            // Booking and customer codes filled in, as the table passes them for a click on an
            // existing booking.
            Open("2025/06/10", "10:00", "202506100001", "00000101", "0000001001002", "01");

            Assert.Equal("00000101", Get<TextBox>("txtCusCode").Text);
            Assert.Equal("青木 花子", Get<TextBox>("txtCusName").Text);
            Assert.Equal("0311110001", Get<TextBox>("txtTel").Text);
            Assert.Equal("1990", Get<ComboBox>("cmbBirthYear").Text);
            // Born 1990/6/20, and on the front date 2025/6/10 the birthday has not yet come, so
            // the age is 2025 − 1990 − 1 = 34.
            Assert.Equal("34才", Get<Label>("lblAge").Text);
            Assert.Equal("10", Get<ComboBox>("cmbRsvHourMain").Text);
            Assert.Equal("00", Get<ComboBox>("cmbRsvMinuteMain").Text);
            Assert.Equal("前回と同じ長さ", Get<TextBox>("txtMemo").Text);
            Assert.Equal("カラー希望", Get<TextBox>("txtComment").Text);
            Assert.True(Get<RadioButton>("rdoExisting").Checked);
            // An existing booking can be registered again or cancelled, so both buttons are
            // enabled.
            Assert.True(Get<Button>("btnRsvReg").Enabled);
            Assert.True(Get<Button>("btnRsvCancel").Enabled);
        }

        [Fact]
        public void AParkedEntryComesBackWhenTheTableReopensIt()
        {
            Open("2025/06/10", "10:00", "202506100001", "00000101", "0000001001002", "01");
            // Editing the memo gives the parked entry a change that must come back on reopening.
            Get<TextBox>("txtMemo").Text = "長さは肩まで";
            // F6 カルテ parks the entry for this PC and returns カルテ登録 to the table.
            using (CloseMessageBoxes()) Get<Button>("btnKarte").PerformClick();
            // p_EnumRet is what the table reads to decide its next step after the entry closes.
            Assert.Equal(enumReturn.カルテ登録, form.p_EnumRet);
            // Assert.Single fails unless exactly one row was parked, and returns that row for the
            // reopen.
            DataRow dr = Assert.Single(Parked().Rows.Cast<DataRow>());

            // The table reopens it from the parked row, as Redisplay_YoyakuToroku does.
            Open(dr["予約日"].ToString(), dr["主_予約時間_時"] + ":" + dr["主_予約時間_分"], dr["予約コード"].ToString(), dr["顧客コード"].ToString(),
                dr["主_担当者コード"].ToString(), dr["主_椅子コード"].ToString());
            Assert.Equal("長さは肩まで", Get<TextBox>("txtMemo").Text);
            Assert.Equal("青木 花子", Get<TextBox>("txtCusName").Text);
            // Reopening consumes the parked row, so the same entry is not restored a second time.
            Assert.Empty(Parked().Rows);
        }

        [Fact]
        public void ClosingAsksOnlyWhenSomethingChanged()
        {
            Open("2025/06/10", "10:00", "202506100001", "00000101", "0000001001002", "01");
            // Closing with nothing changed disposes the form without showing any box.
            using (CloseMessageBoxes()) Get<Button>("btnClose").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Empty(MessageBoxes);

            Open("2025/06/10", "10:00", "202506100001", "00000101", "0000001001002", "01");
            // Any edit, here to the comment, makes close ask first. The single box recorded is the
            // 予約登録 one.
            Get<TextBox>("txtComment").Text = "パーマ希望";
            using (CloseMessageBoxes()) Get<Button>("btnClose").PerformClick();
            Assert.Equal(new[] { "予約登録" }, MessageBoxes);
        }

        [Fact]
        public void AnEraBirthYearCountsAsTheWesternYear()
        {
            Open("2025/06/10", "10:00", "202506100001", "00000101", "0000001001002", "01");
            ComboBox year = Get<ComboBox>("cmbBirthYear");
            Button era = Get<Button>("btnEra");
            // Two presses move the era button from its starting state to 平成.
            era.PerformClick();
            era.PerformClick();
            Assert.Equal("平成", era.Text);
            // 平成3 is 1991. On 2025/6/10, before the 6/20 birthday, that gives 2025 − 1991 − 1 =
            // 33.
            year.SelectedItem = "3";
            Assert.Equal("33才", Get<Label>("lblAge").Text);

            // F1 顧客情報 stores the birthday as a western year and hands the customer to 顧客管理.
            using (CloseMessageBoxes()) Get<Button>("btnCustomerInfo").PerformClick();
            Assert.Equal(enumReturn.顧客管理, form.p_EnumRet);
            // The era entry is stored as its western year, 1991, in the customer master.
            Assert.Equal("1991", Global.Select顧客マスタ("00000101")["誕生年"].ToString().Trim());
        }

        /// <summary>Answers the first visible dialog of type T with answer (then waits for the next one), while action runs.</summary>
        internal static void Answer<T>(Action action, Action<T> answer) where T : Form
        {
            // The Tick runs on the UI thread every 100 ms. It can only fire while action is
            // pumping messages, as the message loop of a modal dialog does.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only visible forms of type T count, so a dialog that is still being built or is
                // already hidden is passed over.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                // The timer is stopped before answer runs, so answer runs once, even if it opens
                // further dialogs or pumps messages itself.
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
            // If no dialog of type T appears while action runs, answer is never called and the
            // timer is disposed unused.
            action();
            timer.Dispose();
        }

        /// <summary>Picks the row whose first column is code in a list dialog and presses 選択.</summary>
        internal static void PickRow(Form dialog, string column, string value)
        {
            // The dialog must hold exactly one grid directly in its Controls.
            DataGridView dgv = dialog.Controls.OfType<DataGridView>().Single();
            // Setting CurrentCell moves the selection to that row. Single requires exactly one row
            // whose cell in column reads value, and a null cell value throws.
            dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[column].Value.ToString() == value).Cells[column];
            // The 選択 button is looked for one level down, among the buttons inside the dialog's
            // panels.
            dialog.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "選択").PerformClick();
        }

        [Fact]
        public void APhoneNumberInTheCodeBoxOffersTheCustomersWithThatNumber()
        {
            // A second customer who shares 青木 花子's phone number, so that a search by number has
            // two matches.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 顧客マスタ (顧客コード, 顧客名, カナ名, 電話番号, 性別, 誕生年, 誕生月, 誕生日, 来店回数) VALUES ('00000102', '青木 太郎', 'アオキ タロウ', '0311110001', '1', '1988', '2', '3', 2)"));
            Open("2025/06/10", "11:30", "", "", "0000001001002", "");
            TextBox code = Get<TextBox>("txtCusCode");
            // The number is typed with hyphens. The assertions show that it still matches the
            // stored 0311110001.
            code.Text = "03-1111-0001";
            string[] offered = null;
            // The KeyUp handler is called directly with Return, and the answer reads the offered
            // names before picking 00000102.
            Answer<fm_顧客選択>(() => form.txtCusCode_KeyUp(code, new KeyEventArgs(Keys.Return)), f =>
            {
                offered = f.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Cells["顧客名"].Value.ToString()).ToArray();
                PickRow(f, "顧客コード", "00000102");
            });

            // Both customers with that number are offered, in this order.
            Assert.Equal(new[] { "青木 花子", "青木 太郎" }, offered);
            Assert.Equal("00000102", code.Text);
            Assert.Equal("青木 太郎", Get<TextBox>("txtCusName").Text);
            Assert.Equal("1988", Get<ComboBox>("cmbBirthYear").Text);
        }

        [Fact]
        public void ANameWhoseCustomersAreAllHiddenIsRefusedWithTheHiddenMessage()
        {
            // Both 緑川 customers carry 未使用_FLG '1', so every match for the name is hidden.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 顧客マスタ (顧客コード, 顧客名, カナ名, 未使用_FLG) VALUES ('00000103', '緑川 一', 'ミドリカワ ハジメ', '1'), ('00000104', '緑川 二', 'ミドリカワ ツギ', '1')"));
            Open("2025/06/10", "11:30", "", "", "0000001001002", "");
            TextBox code = Get<TextBox>("txtCusCode");
            code.Text = "緑川";
            // OnKeyPress is protected on Control, so it is reached by reflection. Enter is sent as
            // '\r' through the key-press path rather than through txtCusCode_KeyUp.
            var texts = Answer(() => typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(code, new object[] { new KeyPressEventArgs('\r') }));

            Assert.Equal(new[] { "顧客表示が[非表示]に設定されています。\r\n顧客表示を変更する際は、顧客管理画面にて設定変更してください。" }, texts);
            // The refused text is cleared from the code box.
            Assert.Equal("", code.Text);
        }

        [Fact]
        public void AnUnknownCustomerCodeIsRefused()
        {
            Open("2025/06/10", "11:30", "", "", "0000001001002", "");
            TextBox code = Get<TextBox>("txtCusCode");
            // No seeded customer has the code 9999.
            code.Text = "9999";
            using (CloseMessageBoxes()) form.txtCusCode_KeyUp(code, new KeyEventArgs(Keys.Return));

            // One box is shown, and no customer is filled in.
            Assert.Equal(new[] { "予約登録" }, MessageBoxes);
            Assert.Equal("", Get<TextBox>("txtCusName").Text);
        }

        [Fact]
        public void AReadingSearchFindsACustomerOfAnotherShopAndCopiesItToTheShop()
        {
            // Assert.True confirms that the web insert succeeded before the form opens. The
            // customer belongs to shop 0000001002 and exists only in the web database.
            Assert.True(Utility.UpdateSQL_WEB(new StringBuilder("INSERT INTO 顧客マスタ (店舗コード, 顧客コード, 顧客名, カナ名, 電話番号, 性別, 誕生年, 誕生月, 誕生日, 来店回数) " +
                "VALUES ('0000001002', '00000502', '青山 優', 'アオヤマ ユウ', '0455550002', '1', '1995', '4', '1', '3')"), null));
            Open("2025/06/10", "11:30", "", "", "0000001001002", "");
            string[] found = null;
            Answer<fm_読み検索>(() => Get<Button>("btnSearch").PerformClick(), f =>
            {
                // The search dialog has one text box in its panels. アオ matches the kana of both
                // the local 青木 and the web 青山.
                f.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<TextBox>()).Single().Text = "アオ";
                f.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "検索").PerformClick();
                found = f.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Cells["顧客名"].Value + "/" + r.Cells["店舗コード"].Value).ToArray();
                PickRow(f, "顧客コード", "00000502");
            });

            // The local customer shows an empty 店舗コード, and the web customer shows its shop.
            Assert.Equal(new[] { "青木 花子/", "青山 優/0000001002" }, found);
            Assert.Equal("00000502", Get<TextBox>("txtCusCode").Text);
            Assert.Equal("青山 優", Get<TextBox>("txtCusName").Text);
            Assert.Equal("0455550002", Get<TextBox>("txtTel").Text);
            // Picking the web customer copies it into the local 顧客マスタ under the same code.
            Assert.Equal("青山 優", Global.Select顧客マスタ("00000502")["顧客名"].ToString());

            // Picked again after the other shop changed the name: the entry shows the web record's name.
            Assert.True(Utility.UpdateSQL_WEB(new StringBuilder("UPDATE 顧客マスタ SET 顧客名 = '青山 優子' WHERE 顧客コード = '00000502'"), null));
            Answer<fm_読み検索>(() => Get<Button>("btnSearch").PerformClick(), f =>
            {
                f.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<TextBox>()).Single().Text = "アオヤマ";
                f.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "検索").PerformClick();
                // The row is picked by 店舗コード, so the web row is the one chosen.
                PickRow(f, "店舗コード", "0000001002");
            });
            // The web record's changed name is what the entry shows, not the local copy made by
            // the first pick.
            Assert.Equal("青山 優子", Get<TextBox>("txtCusName").Text);
        }

        [Fact]
        public void ANewCustomerWithTheNameOfAnExistingOneIsWarnedOf()
        {
            Open("2025/06/10", "11:30", "", "", "0000001001002", "");
            // Switches the entry to a new customer before a name is typed.
            Get<Button>("btnNew").PerformClick();
            // The full-width space differs from the stored half-width one, yet the duplicate-name
            // warning is still expected.
            Get<TextBox>("txtCusName").Text = "青木　花子";
            using (CloseMessageBoxes())
                typeof(fm_予約登録).GetMethod("txtCusName_Leave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });

            Assert.Equal(new[] { "予約登録" }, MessageBoxes);
        }

        [Fact]
        public void ThePrepaidBalanceOfTheCustomerIsListed()
        {
            // Variable 90050 is set before the form opens. With it on, the test expects the
            // prepaid balance button to be visible.
            Global.SetHensuData("90050", "1");
            // One prepaid master row and two history rows for customer 00000101: H0001 with 10000
            // and H0002 with -3000.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO プリペイドマスタ (プリペイドコード, プリペイド名) VALUES ('0001', '回数券');" +
                "INSERT INTO プリペイド履歴テーブル (顧客コード, プリペイド発行コード, プリペイド履歴コード, プリペイドコード, プリペイド入出金区分, プリペイド金額, 実行日, 購入日, 有効期限) " +
                "VALUES ('00000101', 'P0001', 'H0001', '0001', '2', 10000, '2025/05/01', '2025/05/01', '2026/04/30');" +
                "INSERT INTO プリペイド履歴テーブル (顧客コード, プリペイド発行コード, プリペイド履歴コード, プリペイドコード, プリペイド入出金区分, 金額, 実行日) VALUES ('00000101', 'P0001', 'H0002', '0001', '1', -3000, '2025/05/20');"));
            Open("2025/06/10", "10:00", "202506100001", "00000101", "0000001001002", "01");
            Assert.True(Get<Button>("btnPrepaidZan").Visible);

            string[] listed = null;
            Answer<fm_マスタ選択>(() => Get<Button>("btnPrepaidZan").PerformClick(), f =>
            {
                // Find with true reaches the grid named dgv wherever it sits in the dialog.
                DataGridView dgv = f.Controls.Find("dgv", true).OfType<DataGridView>().Single();
                // Joins the formatted cells of each row with "/", giving one string per listed
                // row.
                listed = dgv.Rows.Cast<DataGridViewRow>().Select(r => string.Join("/", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))).ToArray();
                // Closing the dialog from inside the answer lets PerformClick return.
                f.Close();
            });
            Assert.Single(listed);
            // 7,000 is the 10000 of H0001 less the 3000 of H0002, shown with a thousands
            // separator.
            Assert.Contains("7,000", listed[0]);
        }
    }
}
