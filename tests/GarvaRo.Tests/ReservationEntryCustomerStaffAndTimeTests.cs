/*
 * Drives the reservation entry form against a seeded test database and checks its customer, staff,
 * chair, pet, time, arrival and coupon jobs. The constructor switches the thread to ja-JP, seeds
 * masters and two bookings, then shows a hidden owner form. Each test opens the entry over that
 * owner through Open and drives its dialogs through ReservationEntryTests.Answer. Handlers and
 * fields that no visible control reaches are read or run by reflection. Dispose deletes every
 * seeded or written row, clears the web tables and the ini setting, reloads the globals and
 * restores the culture, so the next test in the Database collection starts from the same data.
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
    /// The reservation entry's customer, staff, chair and time jobs, with the form opened as the reservation table opens it:
    /// the booking 202506100001 of 青木 花子 (two dogs, a coupon) with 山田 at 10:00, or an empty slot of 山田 at 11:30.
    /// Staff 山田 (woman) and 佐藤 (man, on duty), chairs 01 and 02, motives 01 and 02. Front date 2025/06/10.
    /// </summary>
    [Collection("Database")]
    public class ReservationEntryCustomerStaffAndTimeTests : TestEnvironment, IDisposable, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Captured before the constructor changes the culture, so Dispose can put the thread back
        /// as it was.
        /// </summary>
        private readonly CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// Owner of every entry form the tests open; disposing it also closes any entry still open.
        /// </summary>
        private readonly Form board = new Form();
        private fm_予約登録 form;

        public ReservationEntryCustomerStaffAndTimeTests(SqlServerFixture db)
        {
            // Set before any SQL runs, so the '2025/06/10' style date strings and the formatted
            // grid cells read the way the asserts expect.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
            db.Connect();
            // Reloads the global settings from the database just connected, so the form reads this
            // database's settings rather than those left by another test.
            Global.GetHensuList();
            // Seeds two staff with gender 1 and 2, on-duty flag '0' and '1', and 枠数 1 and 2, plus
            // a second chair, two motives and two pet kinds. The first customer has family entries
            // 1 and 3 filled and the second has none. Of the two bookings, only the second has a
            // 来店時間 (09:05), and the visitors test depends on that.
            Utility.UpdateSQL(new StringBuilder("UPDATE 管理テーブル SET 処理日 = '2025/06/10';" +
                "INSERT INTO 従業者マスタ (従業者コード, 社員番号, 従業者名, 呼名, 性別, 予約, 出社, 出力順, 枠数) VALUES ('0000001001002', '0000001001002', '山田 花子', '山田', 1, '1', '0', 2, 1), ('0000001001003', '0000001001003', '佐藤 健', '佐藤', 2, '1', '1', 3, 2);" +
                "INSERT INTO 椅子マスタ (椅子コード, 椅子コード名, 並び順, 表示FLG) VALUES ('02', 'シャンプー台', 2, '1');" +
                "INSERT INTO 来店動機マスタ (来店動機コード, FLG, 来店動機, 表示順) VALUES ('01', '1', '紹介', 1), ('02', '1', 'ホットペッパー', 2);" +
                "INSERT INTO 趣味嗜好マスタ (趣味嗜好コード, 趣味嗜好名) VALUES ('D01', '柴犬'), ('D02', 'トイプードル');" +
                "INSERT INTO 顧客マスタ (顧客コード, 顧客名, カナ名, 電話番号, 性別, 誕生年, 誕生月, 誕生日, 来店回数, 初来店日, 家族1_氏名, 家族1_趣味嗜好コード, 家族3_氏名, 家族3_趣味嗜好コード) VALUES " +
                "('00000101', '青木 花子', 'アオキ ハナコ', '0311110001', '0', '1990', '6', '20', 5, '2023/01/10', 'ポチ', 'D01', 'モモ', 'D02'), ('00000102', '石井 太郎', 'イシイ タロウ', '0322220002', '1', '1985', '3', '3', 2, '2024/05/01', '', '', '', '');" +
                "INSERT INTO 予約技術商品マスタ (技術商品コード, 技術商品名, 分数, 表示FLG) VALUES ('1001', 'カット', 60, '1');" +
                "INSERT INTO 予約テーブル (予約コード, 予約日, 顧客コード, 顧客名, カナ名, 電話番号, 予約時間, 予約分数, 技術者コード, 技術コード, 椅子コード, 指名区分, 新規区分, 予約区分, クーポン情報, 来店時間) VALUES " +
                "('202506100001', '2025/06/10', '00000101', '青木 花子', 'アオキ ハナコ', '0311110001', '2025/06/10 10:00', 60, '0000001001002', '1001', '01', '1', '0', '1', '初回限定\n平日のみ', NULL)," +
                "('202506100002', '2025/06/10', '00000102', '石井 太郎', 'イシイ タロウ', '0322220002', '2025/06/10 09:00', 60, '0000001001003', '1001', '02', '1', '0', '1', NULL, '2025/06/10 09:05');"));
            // The owner must be shown before Open calls Show(board) on an entry.
            board.Show();
        }

        /// <summary>
        /// Hides TestEnvironment's Dispose; base.Dispose runs last, after the database and the
        /// culture are reset.
        /// </summary>
        public new void Dispose()
        {
            // Closes the owned entry forms before their rows are deleted under them.
            board.Dispose();
            // Also resets 処理日 and 顧客自動取得, which the tests change, and empties the lead temp table
            // the reading search may fill.
            Utility.UpdateSQL(new StringBuilder("DELETE FROM 予約テーブル; DELETE FROM 予約技術商品マスタ; DELETE FROM 顧客マスタ; DELETE FROM [予約登録_画面情報]; DELETE FROM 着信履歴テーブル;" +
                "DELETE FROM 従業者マスタ WHERE 従業者コード IN ('0000001001002', '0000001001003'); DELETE FROM 椅子マスタ WHERE 椅子コード = '02'; DELETE FROM 来店動機マスタ; DELETE FROM 趣味嗜好マスタ;" +
                "DELETE FROM 顧客マスタ_反響_temp; UPDATE 管理テーブル SET 処理日 = NULL, 顧客自動取得 = '0';"));
            Utility.UpdateSQL_WEB(new StringBuilder("DELETE FROM 顧客マスタ; DELETE FROM 暗号化テーブル; DELETE FROM 顧客マスタ_反響;"), null);
            // Blanks TreatKind and reruns GetHensuList, so a treat kind written by one test does
            // not carry into the next.
            Utility.WritePrivateProfileString("INIT", "TreatKind", "", IniFile);
            Global.GetHensuList();
            // Both static flags are cleared by one chained assignment, since a test may leave them
            // set.
            Global.HankyoReadFlg = Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード = false;
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            base.Dispose();
        }

        private void Open(string time, string rsvCode, string cusCode)
        {
            // The staff is always the first seeded staff code. A booking opens with chair "01" and
            // an empty slot with no chair; every other argument is empty or false.
            form = new fm_予約登録("2025/06/10", time, rsvCode, cusCode, "0000001001002", rsvCode == "" ? "" : "01", "", "", false, "");
            form.Show(board);
            // Lets the form's load and shown handlers finish before the test reads its controls.
            Application.DoEvents();
        }

        private void OpenBooking() { Open("10:00", "202506100001", "00000101"); }

        /// <summary>
        /// Searches nested controls; Single throws if the name is missing or appears twice.
        /// </summary>
        private T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>Runs a handler of the form that no visible control of the test can fire (a key, a hidden button, the timer).</summary>
        private void Call(string handler, object sender, EventArgs e = null)
        {
            // Passes EventArgs.Empty when no args are given. If the handler name does not exist,
            // GetMethod returns null and the call throws NullReferenceException.
            typeof(fm_予約登録).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, new[] { sender, e ?? EventArgs.Empty });
        }

        private static object Member(object o, string name)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy;
            // Walks up the base types, because a private field declared in a base class is not
            // returned by GetField on the derived type. At each level a field is tried before a
            // property.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, all);
                if (f != null) return f.GetValue(o);
                PropertyInfo p = t.GetProperty(name, all);
                if (p != null) return p.GetValue(o);
            }
            throw new MissingMemberException(name);
        }

        /// <summary>
        /// Reads p_StaffList as a plain IList, so its element type need not be known. Slot(0) is
        /// the slot that the Main buttons of the form change.
        /// </summary>
        private object Slot(int i) => ((System.Collections.IList)Member(form, "p_StaffList"))[i];

        /// <summary>The rows of the master picker, their shown cells joined by '/'.</summary>
        private static string[] Listed(fm_マスタ選択 f)
        {
            DataGridView dgv = f.Controls.Find("dgv", true).OfType<DataGridView>().Single();
            // Only visible cells are joined, using their formatted text. A staff row, for example,
            // reads as code/name/duty mark.
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => string.Join("/", r.Cells.Cast<DataGridViewCell>().Where(c => c.Visible).Select(c => c.FormattedValue))).ToArray();
        }

        /// <summary>Picks the picker's row whose first cell is first, and presses 決定.</summary>
        private static void Pick(fm_マスタ選択 f, string first)
        {
            DataGridView dgv = f.Controls.Find("dgv", true).OfType<DataGridView>().Single();
            // Single throws unless exactly one row has that first cell.
            DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].FormattedValue.ToString() == first);
            // The row is made both current and selected before 決定 is pressed.
            dgv.CurrentCell = row.Cells[0];
            row.Selected = true;
            f.Controls.Find("btnOK", true).OfType<Button>().Single().PerformClick();
        }

        private static void Cancel(Form f) => f.Controls.Find("btnCancel", true).OfType<Button>().Single().PerformClick();

        [Fact]
        public void APhoneNumberIsFoundInTheEncryptedWebTableAndTheCustomerIsFetched()
        {
            // F4 is a DORRIRIA job; the web customer is taken over only where the shop fetches unknown codes from the web.
            Utility.WritePrivateProfileString("INIT", "TreatKind", "DORRIRIA", IniFile);
            // Rereads the settings so that the TreatKind just written takes effect before the form
            // opens.
            Global.GetHensuList();
            Utility.UpdateSQL(new StringBuilder("UPDATE 管理テーブル SET 顧客自動取得 = '1'"));
            // The web customer's phone number is stored twice. In 暗号化テーブル it sits next to the
            // encrypted code, under the "11" key. In 顧客マスタ it is under the row's own 暗号コード. The
            // asserts then expect plain text on the form.
            Cryptlight c = new Cryptlight();
            Assert.True(Utility.UpdateSQL_WEB(new StringBuilder("INSERT INTO 暗号化テーブル (顧客コード, 電話番号, 携帯番号) VALUES (@code, @tel, '');" +
                "INSERT INTO 顧客マスタ (店舗コード, 顧客コード, 顧客名, カナ名, 電話番号, 住所１, 暗号コード, 性別, 誕生年, 誕生月, 誕生日) VALUES ('0000001002', '00000777', '森 七海', 'モリ ナナミ', @tel2, @addr, 'K7', '0', '1992', '7', '7')"),
                new[] { new object[] { "code", c.EnCrypt("11", "00000777") }, new object[] { "tel", c.EnCrypt("11", "0399990007") }, new object[] { "tel2", c.EnCrypt("K7", "0399990007") }, new object[] { "addr", c.EnCrypt("K7", "東京都港区") } }
                .Select(p => Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter((string)p[0], SqlDbType.VarChar), p[1])).ToList()));
            Open("11:30", "", "");
            TextBox tel = Get<TextBox>("txtTel");

            // A number that no web row holds opens nothing.
            tel.Text = "03-9999-0008";
            // Return on key-up is what runs the phone lookup.
            Call("txtTel_KeyUp", tel, new KeyEventArgs(Keys.Return));
            // No web row matches, so the customer code stays empty and no picker is answered.
            Assert.Equal("", Get<TextBox>("txtCusCode").Text);

            tel.Text = "03-9999-0007";
            string[] found = null;
            // Any message box raised on the way is closed, so the lookup cannot block.
            using (CloseMessageBoxes())
                ReservationEntryTests.Answer<fm_マスタ選択>(() => Call("txtTel_KeyUp", tel, new KeyEventArgs(Keys.Return)), f => { found = Listed(f); Pick(f, "00000777"); });

            // The picker shows one row as code/name/kana.
            Assert.Equal(new[] { "00000777/森 七海/モリ ナナミ" }, found);
            Assert.Equal("00000777", Get<TextBox>("txtCusCode").Text);
            Assert.Equal("森 七海", Get<TextBox>("txtCusName").Text);
            // The hyphens typed are dropped: "03-9999-0007" ends up as "0399990007".
            Assert.Equal("0399990007", Get<TextBox>("txtTel").Text);
            Assert.Equal("1992", Get<ComboBox>("cmbBirthYear").Text);
        }

        [Fact]
        public void ALeadFoundByReadingFillsTheEntryAsANewCustomer()
        {
            // Switches a global setting on before Open, so the form reads it when it loads.
            Global.SetHensuData("90213", "1");
            Cryptlight c = new Cryptlight();
            // Seeds two leads. The first has no customer code, with its phone and address
            // encrypted under its own key. The second already carries customer code 00000999.
            Assert.True(Utility.UpdateSQL_WEB(new StringBuilder("INSERT INTO 顧客マスタ_反響 (反響顧客コード, 顧客コード, 顧客名, カナ名, 電話番号, 暗号コード, 住所1, メモ１) VALUES " +
                "('H0000001', NULL, '青島 さくら', 'アオシマ サクラ', @tel, 'K7', @addr, 'チラシを見て'), ('H0000002', '00000999', '青柳 済', 'アオヤギ ズミ', '0300000000', '', '', '')"),
                new[] { Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("tel", SqlDbType.VarChar), c.EnCrypt("K7", "0366660006")),
                    Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("addr", SqlDbType.VarChar), c.EnCrypt("K7", "東京都港区")) }.ToList()));
            Open("11:30", "", "");
            string[] found = null;
            ReservationEntryTests.Answer<fm_読み検索>(() => Get<Button>("btnSearch").PerformClick(), f =>
            {
                // The reading dialog's single search box gets the kana prefix "アオ", which matches
                // the seeded shop customer and the first lead.
                f.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<TextBox>()).Single().Text = "アオ";
                f.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "検索").PerformClick();
                // Each row is read as name/phone/store code. The store code is empty for the shop
                // customer and "反響" for the lead.
                found = f.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Cells["顧客名"].Value + "/" + r.Cells["電話番号"].Value + "/" + r.Cells["店舗コード"].Value).ToArray();
                // The lead is picked by its lead code, which sits in the 顧客コード column.
                ReservationEntryTests.PickRow(f, "顧客コード", "H0000001");
            });

            // The lead already made a customer (青柳) is not offered.
            Assert.Equal(new[] { "青木 花子/0311110001/", "青島 さくら/0366660006/反響" }, found);
            // Taking a lead leaves the customer code empty, puts the lead code in lblCusHankyo and
            // marks the entry as new.
            Assert.Equal("", Get<TextBox>("txtCusCode").Text);
            Assert.Equal("H0000001", Get<Label>("lblCusHankyo").Text);
            Assert.Equal("青島 さくら", Get<TextBox>("txtCusName").Text);
            Assert.Equal("0366660006", Get<TextBox>("txtTel").Text);
            Assert.True(Get<Label>("lblNew").Visible);
            // The lead's address comes back decrypted into the private p_Address1.
            Assert.Equal("東京都港区", Member(form, "p_Address1"));
            // After the pick, the dialog's static p_Hankyo flag is cleared and the lead temp table
            // is left empty.
            Assert.False(fm_読み検索.p_Hankyo);
            DataTable temp = new DataTable();
            Utility.SelectSQL(new StringBuilder("SELECT * FROM 顧客マスタ_反響_temp"), temp);
            Assert.Empty(temp.Rows);
        }

        [Fact]
        public void TheIncomingCallHistoryFillsTheCustomerOfTheCall()
        {
            // Seeds two calls: one at 09:10 from a known customer, and one at 09:20 from an
            // unknown number with an empty code.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 着信履歴テーブル (着信伝票コード, 着信日時, 電話番号, 顧客コード) VALUES ('000000000001', '2025/06/10 09:10', '0311110001', '00000101'), ('000000000002', '2025/06/10 09:20', '0355550005', '')"));
            Open("11:30", "", "");
            string[] calls = null;
            using (CloseMessageBoxes())
                ReservationEntryTests.Answer<fm_着信読み込み>(() => Call("btnTelHistory_Click", null), f =>
                {
                    // Only the phone numbers are read, in the order the dialog lists them.
                    calls = f.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Cells["電話番号"].Value.ToString()).ToArray();
                    ReservationEntryTests.PickRow(f, "電話番号", "0311110001");
                });

            // The newest call (09:20) comes first.
            Assert.Equal(new[] { "0355550005", "0311110001" }, calls);
            Assert.Equal("00000101", Get<TextBox>("txtCusCode").Text);
            Assert.Equal("青木 花子", Get<TextBox>("txtCusName").Text);
        }

        [Fact]
        public void TodaysVisitorsListFillsTheVisitor()
        {
            Open("11:30", "", "");
            string[] visitors = null;
            using (CloseMessageBoxes())
                ReservationEntryTests.Answer<fm_本日来店者一覧>(() => Get<Button>("btnTodayComingList").PerformClick(), f =>
                {
                    // Each row is read as the name plus the visit time.
                    visitors = f.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Cells["顧客名"].Value + " " + r.Cells["来店時間"].Value).ToArray();
                    ReservationEntryTests.PickRow(f, "顧客コード", "00000102");
                });

            // Only the booking with a 来店時間 is listed; the 10:00 booking has NULL there.
            Assert.Equal(new[] { "石井 太郎 09:05" }, visitors);
            Assert.Equal("00000102", Get<TextBox>("txtCusCode").Text);
            Assert.Equal("石井 太郎", Get<TextBox>("txtCusName").Text);
        }

        [Fact]
        public void AStickyNoteKeepsItsTextAndColourOnlyOnOk()
        {
            // The form is opened on the booking, which carries a coupon.
            OpenBooking();
            PictureBox note = Get<PictureBox>("picPostit");
            // The note's click handler is run directly through reflection.
            ReservationEntryTests.Answer<fm_付箋紙>(() => Call("picPostit_Click", note), f =>
            {
                f.Controls.OfType<TextBox>().Single().Text = "電話で確認済み";
                f.Controls.OfType<ComboBox>().Single().SelectedItem = "赤";
                f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
            // OK copies both the text and the colour: 赤 becomes enumFusenColor.Red.
            Assert.Equal("電話で確認済み", Member(form, "p_FusenText"));
            Assert.Equal(Global.enumFusenColor.Red, Member(form, "FusenColor"));

            // The dialog opens with the note; 取消 leaves it as it was.
            string shown = null;
            // The dialog is opened a second time, to check what it starts with and that cancelling
            // changes nothing.
            ReservationEntryTests.Answer<fm_付箋紙>(() => Call("picPostit_Click", note), f =>
            {
                shown = f.Controls.OfType<TextBox>().Single().Text + "/" + f.Controls.OfType<ComboBox>().Single().Text;
                f.Controls.OfType<TextBox>().Single().Text = "";
                f.Controls.OfType<Button>().Single(b => b.Text == "取消").PerformClick();
            });
            // The dialog opened with the saved text and the colour name.
            Assert.Equal("電話で確認済み/赤", shown);
            Assert.Equal("電話で確認済み", Member(form, "p_FusenText"));
        }

        [Fact]
        public void TheStaffPickerListsTheStaffOfTheWishedGenderAndCancelKeepsTheStaff()
        {
            OpenBooking();
            string[] women = null, men = null;
            // The gender radio is set before the picker opens, so the picker lists only staff of
            // that gender.
            Get<RadioButton>("rdoGenderWomanMain").Checked = true;
            ReservationEntryTests.Answer<fm_マスタ選択>(() => Get<Button>("btnStaffMain").PerformClick(), f => { women = Listed(f); Cancel(f); });
            // Cancelling the picker leaves the main staff as it was.
            Assert.Equal("山田", Get<Label>("lblStaffMainNameR").Text);

            Get<RadioButton>("rdoGenderManMain").Checked = true;
            ReservationEntryTests.Answer<fm_マスタ選択>(() => Get<Button>("btnStaffMain").PerformClick(), f => { men = Listed(f); Pick(f, "0000001001003"); });

            // The woman list also holds staff 0000001001001, which is not seeded here and so comes
            // from the fixture's base data. The third cell reads 出社 only for the staff whose 出社 is
            // '1'.
            Assert.Equal(new[] { "0000001001001/スタッフ1/", "0000001001002/山田/" }, women);
            Assert.Equal(new[] { "0000001001003/佐藤/出社" }, men);
            Assert.Equal("佐藤", Get<Label>("lblStaffMainNameR").Text);
            // Picking a staff member writes their code and their 枠数 of 2 into slot 0.
            Assert.Equal("0000001001003", Member(Slot(0), "Code"));
            Assert.Equal(2, Member(Slot(0), "Waku"));
        }

        [Fact]
        public void AChairIsPickedForTheSlotAndCleared()
        {
            Global.SetHensuData("61007", "1");
            OpenBooking();
            string[] chairs = null;
            ReservationEntryTests.Answer<fm_マスタ選択>(() => Get<Button>("btnChairMain").PerformClick(), f => { chairs = Listed(f); Pick(f, "02"); });
            // Chair 01 is not seeded by this class, so it comes with the base data.
            Assert.Equal(new[] { "01/椅子1", "02/シャンプー台" }, chairs);
            Assert.Equal("シャンプー台", Get<Label>("lblChairMainName").Text);
            Assert.Equal("02", Member(Slot(0), "ChairCode"));

            // The clear button empties both the label and the slot's ChairCode, leaving "" rather
            // than null.
            Get<Button>("btnChairMainCancel").PerformClick();
            Assert.Equal("", Get<Label>("lblChairMainName").Text);
            Assert.Equal("", Member(Slot(0), "ChairCode"));
        }

        [Fact]
        public void APetOfTheCustomerIsPickedForTheSlot()
        {
            Global.SetHensuData("90274", "1");
            OpenBooking();
            string[] pets = null;
            // Only family entries that have both a name and a kind are listed, keyed by family
            // number: 1 and 3, but not the empty 2. The kind's name is looked up in 趣味嗜好マスタ.
            ReservationEntryTests.Answer<fm_マスタ選択>(() => Call("btnDogMain_Click", null), f => { pets = Listed(f); Pick(f, "3"); });
            Assert.Equal(new[] { "1/ポチ/柴犬", "3/モモ/トイプードル" }, pets);
            Assert.Equal("モモ/トイプードル", Get<Label>("label153").Text);
            Assert.Equal("3", Member(Slot(0), "FamilyNo"));

            // A customer without a registered dog is refused.
            Get<TextBox>("txtCusCode").Text = "00000102";
            Assert.Equal(new[] { "家族情報に犬名と犬種が登録されていません。" }, Answer(() => Call("btnDogMain_Click", null)));
        }

        [Fact]
        public void TheReceptionStaffIsPicked()
        {
            OpenBooking();
            ReservationEntryTests.Answer<fm_マスタ選択>(() => Get<Button>("btnReception").PerformClick(), f => Pick(f, "0000001001003"));
            Assert.Equal("佐藤", Get<Label>("lblReceptionName").Text);
            Assert.Equal("0000001001003", Member(form, "p_ReceptionCode"));
        }

        [Fact]
        public void TimesAreSetByNowByTheKeypadAndByTheCombos()
        {
            OpenBooking();
            // Times taken before and after the click cover a minute that turns over during it.
            // Start is hour*100+minute, so 10:07 gives 1007.
            DateTime before = DateTime.Now;
            Get<Button>("btnCurrentTime").PerformClick();
            DateTime after = DateTime.Now;
            Assert.Contains((int)Member(Slot(0), "Start"), new[] { before.Hour * 100 + before.Minute, after.Hour * 100 + after.Minute });

            // The keypad gives the length; the end follows from the start.
            TextBox length = Get<TextBox>("txtTimeMain");
            ReservationEntryTests.Answer<fm_数値入力>(() => Call("txtTime_Click", length), f =>
            {
                f.Controls.OfType<NumericUpDown>().Single().Value = 90;
                f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
            Assert.Equal("90", length.Text);
            Assert.Equal(90, Member(Slot(0), "Time"));
            // The expected end is rebuilt from the slot's Hour, Minute and Time: start plus 90
            // minutes. Equality also needs dtEnd to carry the 2000/01/01 date.
            DateTime start = new DateTime(2000, 1, 1, (int)Member(Slot(0), "Hour"), (int)Member(Slot(0), "Minute"), 0);
            Assert.Equal(start.AddMinutes(90), Member(Slot(0), "dtEnd"));

            ComboBox hour = Get<ComboBox>("cmbComingHour"), minute = Get<ComboBox>("cmbComingMinute"), motive = Get<ComboBox>("cmbComingIncentive");
            // Items are chosen by their text. If no item matched, FindIndex would return -1, which
            // clears the selection.
            hour.SelectedIndex = hour.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "10");
            minute.SelectedIndex = minute.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "15");
            // Motive items are ComboBoxItem2 and are matched by Name. Choosing the second motive
            // sets p_ComingCode to "02".
            motive.SelectedIndex = motive.Items.Cast<ComboBoxItem2>().ToList().FindIndex(i => i.Name == "ホットペッパー");
            Assert.Equal(10, Member(form, "p_ComingHour"));
            Assert.Equal(15, Member(form, "p_ComingMinute"));
            Assert.Equal("02", Member(form, "p_ComingCode"));
        }

        [Fact]
        public void TheArrivalIsMarkedAndUnmarkedAndRefusedWithoutAName()
        {
            Open("11:30", "", "");
            // In an empty slot with no name, marking the arrival is refused with a message.
            Assert.Equal(new[] { "顧客名を入力してください。" }, Answer(() => Call("btnComing_Click", null)));

            // A second entry is opened; the first stays owned by board until Dispose.
            OpenBooking();
            Button coming = Get<Button>("btnComing");
            // Marking the arrival turns the button red, enables the visit-time combos and payment,
            // and checks 既存.
            using (CloseMessageBoxes()) coming.PerformClick();
            Assert.Equal(System.Drawing.Color.Red, coming.ForeColor);
            Assert.True(Get<ComboBox>("cmbComingHour").Enabled);
            Assert.True(Get<Button>("btnPayment").Enabled);
            Assert.True(Get<RadioButton>("rdoExisting").Checked);

            // A second press undoes it: the button goes black, the hour goes back to index 0, and
            // the combos and payment are disabled.
            coming.PerformClick();
            Assert.Equal(System.Drawing.Color.Black, coming.ForeColor);
            Assert.Equal(0, Get<ComboBox>("cmbComingHour").SelectedIndex);
            Assert.False(Get<ComboBox>("cmbComingHour").Enabled);
            Assert.False(Get<Button>("btnPayment").Enabled);
        }

        [Fact]
        public void TheCouponOfABookingPopsUpOverItsIcon()
        {
            OpenBooking();
            Panel popup = Get<Panel>("pnlKupon");
            // Opened, the coupon stays up long enough to be read before the timer hides it.
            for (DateTime until = DateTime.Now.AddSeconds(1); DateTime.Now < until; ) Application.DoEvents();
            Assert.True(popup.Visible);
            Assert.True(Get<PictureBox>("picKupon").Visible);
            // The coupon's stored "\n" is shown as "\r\n" in the text box.
            Assert.Equal("初回限定\r\n平日のみ", Get<TextBox>("txtKupon").Text);

            // The pointer over the icon shows it; leaving the popup or the timer hides it.
            Call("picKupon_MouseEnter", null);
            Assert.True(popup.Visible);
            Call("pnlKupon_MouseLeave", null);
            // Leaving the popup hides it straight away.
            Assert.False(popup.Visible);
            Call("picKupon_MouseEnter", null);
            // A tick of the timer hides a popup that was shown by hovering.
            Call("tmKupon_Tick", null);
            Assert.False(popup.Visible);
        }
    }
}
