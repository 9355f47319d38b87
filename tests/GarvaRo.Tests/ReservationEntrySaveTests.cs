/*
 * Checks how the reservation entry form saves, refuses and cancels bookings, reading the results
 * back from both the shop and the web databases. The constructor seeds one staff member with a
 * single slot, one customer, and a 10:00 booking with a memo and a comment. Open shows the form
 * over a hidden owner, and Note sets a sticky-note colour through its dialog. Reopen and
 * SaveAndReopen load a booking again to read the colour the form restores. Flag reads 付箋FLG from
 * either database so the two copies can be compared. Dispose clears every table a save or cancel
 * writes, turns a setting back off and restores the culture.
 */
using System;
using System.Collections.Generic;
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
    /// Saving and cancelling in the reservation entry (fm_予約登録), opened as the reservation table opens it:
    /// front date 2025/06/10, staff 山田 and the booking 202506100001 of 青木 花子 at 10:00.
    /// </summary>
    [Collection("Database")]
    public class ReservationEntrySaveTests : TestEnvironment, IDisposable, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Captured before the switch to ja-JP, so Dispose can restore it.
        /// </summary>
        private readonly CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// Owner of the entry forms; disposing it closes any still open.
        /// </summary>
        private readonly Form board = new Form();
        private fm_予約登録 form;

        public ReservationEntrySaveTests(SqlServerFixture db)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
            db.Connect();
            // The staff member has 枠数 1, so any second booking that overlaps the seeded
            // 10:00–11:00 one must be refused.
            Utility.UpdateSQL(new StringBuilder("UPDATE 管理テーブル SET 処理日 = '2025/06/10';" +
                "INSERT INTO 従業者マスタ (従業者コード, 社員番号, 従業者名, 呼名, 性別, 予約, 出力順, 枠数) VALUES ('0000001001002', '0000001001002', '山田 花子', '山田', 0, '1', 2, 1);" +
                "INSERT INTO 顧客マスタ (顧客コード, 顧客名, カナ名, 電話番号, 性別, 誕生年, 誕生月, 誕生日, 来店回数, 初来店日) VALUES ('00000101', '青木 花子', 'アオキ ハナコ', '0311110001', '0', '1990', '6', '20', 5, '2023/01/10');" +
                "INSERT INTO 予約技術商品マスタ (技術商品コード, 技術商品名, 分数, 表示FLG) VALUES ('1001', 'カット', 60, '1');" +
                "INSERT INTO 予約テーブル (予約コード, 予約日, 顧客コード, 顧客名, カナ名, 電話番号, 予約時間, 予約分数, 技術者コード, 技術コード, 椅子コード, 指名区分, 新規区分, 予約区分, メモ, コメント) VALUES " +
                "('202506100001', '2025/06/10', '00000101', '青木 花子', 'アオキ ハナコ', '0311110001', '2025/06/10 10:00', 60, '0000001001002', '1001', '01', '1', '0', '1', '前回と同じ長さ', 'カラー希望');"));
            board.Show();
        }

        public new void Dispose()
        {
            board.Dispose();
            // Covers every table a save, a menu-line save, a cancel or the update history can
            // write.
            Utility.UpdateSQL(new StringBuilder("DELETE FROM 予約テーブル; DELETE FROM 予約施術; DELETE FROM 予約技術商品マスタ; DELETE FROM 顧客マスタ; DELETE FROM [予約登録_画面情報];" +
                "DELETE FROM 予約キャンセルテーブル; DELETE FROM 技術商品マスタ; DELETE FROM 売上テーブル_仮; DELETE FROM 売上明細テーブル_仮; DELETE FROM 予約更新履歴テーブル; DELETE FROM 更新テーブル;" +
                "DELETE FROM 従業者マスタ WHERE 従業者コード = '0000001001002'; UPDATE 管理テーブル SET 処理日 = NULL;"));
            // The web database keeps its own copies of bookings, customers and the update history.
            Utility.UpdateSQL_WEB(new StringBuilder("DELETE FROM 予約テーブル; DELETE FROM 顧客マスタ; DELETE FROM 予約更新履歴テーブル"), null);
            // Several tests switch this setting to "1", so it is always set back to "0".
            Global.SetHensuData("90015", "0");
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            base.Dispose();
        }

        private void Open(string time, string rsvCode, string cusCode)
        {
            // Unlike the customer tests, an entry here always opens with no chair.
            form = new fm_予約登録("2025/06/10", time, rsvCode, cusCode, "0000001001002", "", "", "", false, "");
            form.Show(board);
            Application.DoEvents();
        }

        private T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private static DataTable Select(string sql)
        {
            DataTable dt = new DataTable();
            Utility.SelectSQL(new StringBuilder(sql), dt);
            return dt;
        }

        /// <summary>Picks the sticky note's colour in its dialog (fm_付箋紙) and presses OK.</summary>
        private void Note(string colour) => ReservationEntryTests.Answer<fm_付箋紙>(
            () => typeof(fm_予約登録).GetMethod("picPostit_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty }),
            f => { f.Controls.OfType<ComboBox>().Single().SelectedItem = colour; f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick(); });

        /// <summary>Opens the booking again: the colour its note reopens with.</summary>
        private object Reopen(string rsvCode, string cusCode = "00000101")
        {
            Open("10:00", rsvCode, cusCode);
            // Reads the private FusenColor right after loading, which is the colour the form
            // restored from the saved flag.
            return typeof(fm_予約登録).GetField("FusenColor", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Saves with F3, then opens the booking again.</summary>
        private object SaveAndReopen(string rsvCode)
        {
            // CloseMessageBoxes records every box raised, so an empty MessageBoxes means the save
            // passed without any warning.
            using (CloseMessageBoxes()) Get<Button>("btnRsvReg").PerformClick();
            Assert.Empty(MessageBoxes);
            return Reopen(rsvCode);
        }

        private static string Flag(string rsvCode, bool web)
        {
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder("SELECT 付箋FLG FROM 予約テーブル WHERE 予約コード = '" + rsvCode + "'");
            if (web) Utility.SelectSQL_WEB(sql, dt); else Utility.SelectSQL(sql, dt);
            // Rows[0] throws if no booking has that code. A NULL flag reads as "", because
            // DBNull.ToString gives an empty string.
            return dt.Rows[0][0].ToString();
        }

        [Fact]
        public void ANewBookingsNoteReopensInItsColour()
        {
            Global.SetHensuData("90015", "1");
            Open("11:30", "", "");
            // 新規 lets a customer be typed in without a customer code.
            Get<Button>("btnNew").PerformClick();
            Get<TextBox>("txtCusName").Text = "佐藤 一郎";
            Get<TextBox>("txtKana").Text = "サトウ イチロウ";
            Get<TextBox>("txtTel").Text = "0322220002";
            Note("青");
            using (CloseMessageBoxes()) Get<Button>("btnRsvReg").PerformClick();

            // The new booking is the only row besides the seeded one.
            string code = Select("SELECT 予約コード FROM 予約テーブル WHERE 予約コード <> '202506100001'").Rows[0][0].ToString();
            // The shop and the web rows hold the same flag value after the save.
            Assert.Equal(new[] { "4", "4" }, new[] { Flag(code, false), Flag(code, true) });
            // A new customer's booking is reopened with the customer code "新規", as it is stored.
            Assert.Equal(Global.enumFusenColor.Blue, Reopen(code, "新規"));
        }

        [Fact]
        public void AChangedNoteReopensInItsNewColourInTheShopAndOnTheWeb()
        {
            Global.SetHensuData("90015", "1");
            Open("10:00", "202506100001", "00000101");
            Note("赤");
            // Each save is followed by a fresh form, so the colour comes from the database and not
            // from the form in memory.
            Assert.Equal(Global.enumFusenColor.Red, SaveAndReopen("202506100001"));
            Note("青");
            Assert.Equal(Global.enumFusenColor.Blue, SaveAndReopen("202506100001"));
            // After changing red to blue, both databases hold the blue value.
            Assert.Equal(new[] { "4", "4" }, new[] { Flag("202506100001", false), Flag("202506100001", true) });
        }

        [Fact]
        public void ABookingSavedWithoutANoteReopensWithout()
        {
            Open("11:30", "", "");
            Get<Button>("btnNew").PerformClick();
            Get<TextBox>("txtCusName").Text = "佐藤 一郎";
            Get<TextBox>("txtKana").Text = "サトウ イチロウ";
            Get<TextBox>("txtTel").Text = "0322220002";
            using (CloseMessageBoxes()) Get<Button>("btnRsvReg").PerformClick();

            string code = Select("SELECT 予約コード FROM 予約テーブル WHERE 予約コード <> '202506100001'").Rows[0][0].ToString();
            // Without a note the flag stays NULL, and the booking reopens white.
            Assert.Equal("", Flag(code, false));
            Assert.Equal(Global.enumFusenColor.White, Reopen(code, "新規"));
        }

        [Fact]
        public void F3SavesANewBookingForTheSlot()
        {
            Global.SetHensuData("90015", "1");
            Open("11:30", "", "");
            // 新規: a new customer, typed in by name.
            Get<Button>("btnNew").PerformClick();
            Get<TextBox>("txtCusName").Text = "佐藤 一郎";
            Get<TextBox>("txtKana").Text = "サトウ イチロウ";
            Get<TextBox>("txtTel").Text = "0322220002";
            using (CloseMessageBoxes()) Get<Button>("btnRsvReg").PerformClick();

            Assert.Empty(MessageBoxes);
            // A completed save sets the form's return value to 再描画.
            Assert.Equal(enumReturn.再描画, form.p_EnumRet);
            DataRow dr = Assert.Single(Select("SELECT * FROM 予約テーブル WHERE 予約コード <> '202506100001'").Rows.Cast<DataRow>());
            Assert.Equal("佐藤 一郎", dr["顧客名"].ToString());
            Assert.Equal("0000001001002", dr["技術者コード"].ToString());
            Assert.Equal(new DateTime(2025, 6, 10), Convert.ToDateTime(dr["予約日"]));
            // The booking gets the slot's date and the 11:30 time it was opened with.
            Assert.Equal(new TimeSpan(11, 30, 0), Convert.ToDateTime(dr["予約時間"]).TimeOfDay);
            DataTable web = new DataTable();
            // The same booking must also exist in the web database under the same code.
            Utility.SelectSQL_WEB(new StringBuilder("SELECT 顧客名 FROM 予約テーブル WHERE 予約コード = '" + dr["予約コード"] + "'"), web);
            Assert.Equal("佐藤 一郎", Assert.Single(web.Rows.Cast<DataRow>())["顧客名"].ToString());
        }

        [Fact]
        public void F3SavesAChangeWithTheBookingsMenuDetailLines()
        {
            // The lines come from a provisional slip of the booking (read before the booking's own lines).
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 技術商品マスタ (技術商品コード, 技術商品名) VALUES ('1001', 'カット'), ('2001', 'トリートメント');" +
                "INSERT INTO 売上テーブル_仮 (予約コード, 伝票コード) VALUES ('202506100001', '000000000900');" +
                "INSERT INTO 売上明細テーブル_仮 (伝票コード, 技術商品コード, 行No, セットコード, セット管理番号, 単価, 数量, 金額) VALUES " +
                "('000000000900', '1001', 1, '', '', 5000, 1, 5000), ('000000000900', '2001', 2, '', '', 1500, 2, 3000)"));
            // The provisional slip 000000000900 has two lines; the second is quantity 2 for an
            // amount of 3000.
            Open("10:00", "202506100001", "00000101");
            // The menu label joins the line names with commas, in line order.
            Assert.Equal("カット,トリートメント", Get<Label>("lblMenuDetailName").Text);
            Get<TextBox>("txtMemo").Text = "肩まで";
            using (CloseMessageBoxes()) Get<Button>("btnRsvReg").PerformClick();

            Assert.Empty(MessageBoxes);
            // Only one booking exists, so Single also shows that no extra row was created.
            Assert.Equal("肩まで", Assert.Single(Select("SELECT メモ FROM 予約テーブル").Rows.Cast<DataRow>())["メモ"].ToString());
            // The booking keeps its lines as its own (予約施術).
            DataRow[] lines = Select("SELECT * FROM 予約施術 WHERE 予約コード = '202506100001' ORDER BY 行番号").Rows.Cast<DataRow>().ToArray();
            // The slip lines are copied into 予約施術 in 行番号 order, keeping their quantities and
            // amounts.
            Assert.Equal(new[] { "1001", "2001" }, lines.Select(r => r["技術商品コード"].ToString()));
            Assert.Equal(2, Convert.ToInt32(lines[1]["数量"]));
            Assert.Equal(3000m, Convert.ToDecimal(lines[1]["金額"]));
        }

        [Fact]
        public void F3SavesAChangeToANewCustomersBooking()
        {
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 予約テーブル (予約コード, 予約日, 顧客コード, 顧客名, カナ名, 電話番号, 予約時間, 予約分数, 技術者コード, 技術コード, 指名区分, 新規区分, 予約区分) VALUES " +
                "('202506100002', '2025/06/10', '新規', '佐藤 一郎', 'サトウ イチロウ', '0322220002', '2025/06/10 13:00', 60, '0000001001002', '1001', '1', '1', '1')"));
            // The stored customer code is "新規", so the form shows the booking as a new customer's.
            Open("13:00", "202506100002", "新規");
            Assert.True(Get<Label>("lblNew").Visible, "lblNew");
            Get<TextBox>("txtMemo").Text = "肩まで";
            using (CloseMessageBoxes()) Get<Button>("btnRsvReg").PerformClick();

            Assert.Empty(MessageBoxes);
            Assert.Equal("肩まで", Select("SELECT メモ FROM 予約テーブル WHERE 予約コード = '202506100002'").Rows[0]["メモ"].ToString());
        }

        [Theory]
        [InlineData("10:30", "佐藤 一郎")]   // 山田 (one slot) already has 青木 花子 from 10:00 to 11:00
        [InlineData("11:30", "")]            // no customer name
        public void F3RefusesAnOverlapAndAnEmptyName(string time, string name)
        {
            // At 10:30 the only slot is taken until 11:00; at 11:30 the name is empty. Either way,
            // exactly one box titled 予約登録 comes up, the form stays open and no row is added.
            Open(time, "", "");
            Get<Button>("btnNew").PerformClick();
            Get<TextBox>("txtCusName").Text = name;
            using (CloseMessageBoxes()) Get<Button>("btnRsvReg").PerformClick();

            Assert.Equal(new[] { "予約登録" }, MessageBoxes);
            Assert.False(form.IsDisposed);
            Assert.Single(Select("SELECT * FROM 予約テーブル").Rows);
        }

        [Fact]
        public void F3RefusesAnOverlapWithABookingThatRunsPastMidnight()
        {
            // 山田 (one slot) has 石井 太郎 from 23:00 to 1:00 the next morning.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 予約テーブル (予約コード, 予約日, 顧客名, 予約時間, 予約分数, 技術者コード) VALUES ('202506100002', '2025/06/10', '石井 太郎', '2025/06/10 23:00', 120, '0000001001002')"));
            // 23:30 falls inside 23:00 plus 120 minutes, which ends at 01:00 the next day, so the
            // overlap check has to count across midnight.
            Open("23:30", "", "");
            Get<Button>("btnNew").PerformClick();
            Get<TextBox>("txtCusName").Text = "佐藤 一郎";
            Get<TextBox>("txtKana").Text = "サトウ イチロウ";
            Get<TextBox>("txtTel").Text = "0322220002";
            // Answer closes the boxes and returns their texts, so the exact refusal message can be
            // compared.
            List<string> texts = Answer(() => Get<Button>("btnRsvReg").PerformClick());

            Assert.Equal(new[] { "主担当者の枠数の上限を超えるため登録できません。" }, texts);
            Assert.Equal(2, Select("SELECT * FROM 予約テーブル").Rows.Count);
        }

        [Fact]
        public void F5CancelsTheBookingAndKeepsItInTheCancelHistory()
        {
            Open("10:00", "202506100001", "00000101");
            // 予約を取り消してもよろしいですか？ / キャンセル履歴を残しますか？: はい to both.
            var questions = new System.Collections.Generic.List<string>();
            // Every 200 ms the pool thread looks for open message boxes and, through BeginInvoke,
            // presses Yes on each visible one on the UI thread while recording its caption.
            using (new System.Threading.Timer(_ =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    box.BeginInvoke(new Action(() =>
                    {
                        // The mnemonic '&' is removed before comparing with "Yes", and a Japanese
                        // "はい" button is also accepted.
                        Button yes = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes" || b.Text.StartsWith("はい"));
                        // A box can be queued again before it closes, so one that is already
                        // hidden is skipped and counted only once.
                        if (yes == null || !box.Visible) return;
                        questions.Add(box.Text);
                        yes.PerformClick();
                    }));
            }, null, 200, 200))
                Get<Button>("btnRsvCancel").PerformClick();

            Assert.Equal(new[] { "予約登録", "予約登録" }, questions);
            Assert.Equal(enumReturn.再描画, form.p_EnumRet);

            // The booking is gone from 予約テーブル and one copy of it is kept in 予約キャンセルテーブル.
            Assert.Empty(Select("SELECT * FROM 予約テーブル").Rows);
            Assert.Equal("青木 花子", Assert.Single(Select("SELECT * FROM 予約キャンセルテーブル").Rows.Cast<DataRow>())["顧客名"].ToString());
        }
    }
}
