/*
 * Checks the reservation table's F7 staff colours, F8 exit, F12 print preview and the settings
 * dialog on bookings dated today, so the test holds on any run date. The constructor writes the
 * table's INI options and seeds two staff, one attendance row, a customer and two bookings on
 * chair 01. It then reloads the variable list so the flag it changed is seen. Dialogs, Click and
 * Choose are imported statically from the key tests and answer the forms each button opens;
 * Dispose deletes the seeded rows and the screen log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using GarvaRo.Forms;
using Xunit;
using static GarvaRo.Tests.ReservationTableKeysTests;

namespace GarvaRo.Tests
{
    /// <summary>
    /// The reservation table's F7 staff colours, F8 exit, F12 print preview and the settings' default chair staff and sound
    /// preview, as fm_GarvaRo hosts the table, on today's bookings of 山田 (K02) and 佐藤 (K03) on chair 01 with chairs in use.
    /// </summary>
    [Collection("Database")]
    public class ReservationTableColoursPrintAndSettingsTests : TestEnvironment, IDisposable, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the date and the slip prefix are computed
        /// per test. Dispose deletes bookings by the same prefix.
        /// </summary>
        private readonly string today = DateTime.Today.ToString("yyyy/MM/dd"), slip = DateTime.Today.ToString("yyyyMMdd");
        private fm_GarvaRo form;

        public ReservationTableColoursPrintAndSettingsTests(SqlServerFixture db)
        {
            db.Connect();
            // Table mode is kept in static Global fields, so it is cleared here to stop one test's
            // view choice from carrying into the next.
            Global.TableKind = Global.TableKindSwitch = Global.TableKindStaffCode = "";
            Utility.WritePrivateProfileString("INIT", "YoyakuTabIndex", "0", IniFile);
            // The F8 test expects 250 to be saved back unchanged, so this value and that assertion
            // must move together.
            Utility.WritePrivateProfileString("INIT", "YoyakuAllDisp", "250", IniFile);
            Utility.UpdateSQL(new StringBuilder($"UPDATE 管理テーブル SET 処理日 = '{today}'; UPDATE 変数テーブル SET 変数 = '1' WHERE コード = '61007';" +
                "INSERT INTO 従業者マスタ (従業者コード, 社員番号, 呼名, 性別, 予約, 出力順, 枠数) VALUES ('K02', 'K02', '山田', 0, '1', 2, 1), ('K03', 'K03', '佐藤', 1, '1', 3, 1);" +
                $"INSERT INTO 勤怠テーブル (スタッフコード, 年月日, 出社) VALUES ('K02', '{today}', '1');" +
                "INSERT INTO 顧客マスタ (顧客コード, 顧客名, 性別, 来店回数) VALUES ('91000001', '青木 花子', '0', 3);" +
                $"INSERT INTO 予約テーブル (予約コード, 予約日, 予約時間, 予約分数, 技術者コード, 椅子コード, 顧客コード, 顧客名) VALUES ('{slip}0001', '{today}', '{today} 10:00', 60, 'K02', '01', '91000001', '青木 花子'), ('{slip}0002', '{today}', '{today} 13:00', 30, 'K03', '01', '91000001', '青木 花子');"));
            // The variable list is reloaded after the UPDATE above, so Global holds the values
            // just written.
            Global.GetHensuList();
        }

        public new void Dispose()
        {
            // Tests may leave the form open, so it is disposed before the rows it shows are
            // deleted.
            if (form != null && !form.IsDisposed) form.Dispose();
            Utility.UpdateSQL(new StringBuilder($"DELETE FROM 予約テーブル WHERE 予約コード LIKE '{slip}%'; DELETE FROM 顧客マスタ WHERE 顧客コード = '91000001';" +
                "DELETE FROM 従業者マスタ WHERE 従業者コード IN ('K02', 'K03'); DELETE FROM 勤怠テーブル WHERE スタッフコード = 'K02'; DELETE FROM 画面ログテーブル;" +
                "UPDATE 管理テーブル SET 処理日 = NULL; UPDATE 変数テーブル SET 変数 = '0' WHERE コード = '61007'; UPDATE 変数テーブル SET 変数 = '15' WHERE コード = '20001';"));
            Global.GetHensuList();
            Global.TableKind = Global.TableKindSwitch = Global.TableKindStaffCode = "";
            base.Dispose();
        }

        private void Open()
        {
            form = new fm_GarvaRo(Global.enumUc.Init);
            form.Show();
            Application.DoEvents();
        }

        private T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private static T Find<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).Single();

        /// <summary>
        /// A missing key or file yields the empty default, which the settings tests compare
        /// against.
        /// </summary>
        private string Ini(string file, string key)
        {
            StringBuilder value = new StringBuilder(256);
            Utility.GetPrivateProfileString("INIT", key, "", value, value.Capacity, Global.g_IniFilePath + file);
            return value.ToString();
        }

        /// <summary>
        /// Flattens the whole control tree depth-first, each parent before its children, so nested
        /// strip labels are found.
        /// </summary>
        private static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        [Fact]
        public void F7ColoursAStaffMemberAndTheChairViewShowsIt()
        {
            Open();
            // F7 is offered in the chair view only.
            Assert.False(Get<Button>("btnF7").Enabled);
            // Choosing the horizontal chair layout in the F5 view dialog is what enables F7.
            Dialogs(() => Get<Button>("btnF5").PerformClick(), f => { Find<RadioButton>(f, "rdo椅子横").Checked = true; Click(f, "btnOK"); });
            Assert.True(Get<Button>("btnF7").Enabled);

            Dialogs(() => Get<Button>("btnF7").PerformClick(), f =>
            {
                ListBox staff = Find<ListBox>(f, "lstStaff");
                // IndexOf returns -1 for a missing name, which clears the selection instead of
                // throwing.
                staff.SelectedIndex = staff.Items.IndexOf("山田");
                Dialogs(() => Click(f, "btnColor"), colour =>
                {
                    // Mono's colour dialog: the chosen colour is the sample panel's, taken on OK.
                    colour.Controls.OfType<Panel>().Single(c => c.GetType() == typeof(Panel)).BackColor = Color.Red;
                    colour.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                });
                Click(f, "btnClose");
            });
            DataTable dt = new DataTable();
            Utility.SelectSQL(new StringBuilder("SELECT 色コード FROM 従業者マスタ WHERE 従業者コード = 'K02'"), dt);
            // 255 equals ColorTranslator.ToWin32(Color.Red): the colour is kept in the BGR
            // COLORREF layout, not as ARGB.
            Assert.Equal(255, Convert.ToInt32(dt.Rows[0][0]));
            // The table reloaded: 山田's booking carries a red strip, 佐藤's a white one.
            Assert.Equal(new[] { Color.Red.ToArgb(), Color.White.ToArgb() }.OrderBy(c => c),
                All(form).OfType<GarvaRo.UserControls.LabelNoHit>().Where(l => l.Width == 9 && l.Visible).Select(l => l.BackColor.ToArgb()).OrderBy(c => c));
        }

        [Fact]
        public void F8SavesTheViewAndTheNextStartRestoresIt()
        {
            Open();
            // The tab is changed before F8, so its index, 2, is what gets saved and later
            // restored.
            Get<TabControl>("tc").SelectedIndex = 2;
            // F8 kills every process named GarvaRo: only where there is none (Mono names this process otherwise) is it safe here.
            Assert.Empty(System.Diagnostics.Process.GetProcessesByName("GarvaRo"));
            Get<Button>("btnF8").PerformClick();
            // YoyakuAllDisp comes back as the 250 the constructor wrote, while F8 sets
            // YoyakuNetEnd to 1 and leaves YoyakuDisp2 empty.
            Assert.Equal(new[] { "2", "250", "1", "" }, new[] { Ini("Astaff2.ini", "YoyakuTabIndex"), Ini("Astaff2.ini", "YoyakuAllDisp"), Ini("Astaff2.ini", "YoyakuNetEnd"), Ini("Astaff2.ini", "YoyakuDisp2") });
            Assert.Equal(today, Ini("予約登録.ini", "YoyakuDate"));

            form.Dispose();
            // A fresh form reads the saved tab index back, which proves the round trip.
            Open();
            Assert.Equal(2, Get<TabControl>("tc").SelectedIndex);
        }

        [Fact]
        public void F12PreviewsTheTableCaptureScaledToThePageWidth()
        {
            Open();
            UserControl uc = Get<UserControl>("uc_予約表");
            PrintDocument document = null;
            // The preview dialog only yields its PrintDocument here. The page itself is drawn by
            // calling the page handler directly below.
            Dialogs(() => Get<Button>("btnF12").PerformClick(), f => { document = ((PrintPreviewDialog)f).Document; f.Close(); });
            // Mono finds no printer here, so the preview makes no page ("No printers are installed."); the page is drawn as the preview would.
            Bitmap capture = (Bitmap)uc.GetType().GetField("p_BitmapPreview", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(uc);
            // The capture spans the full primary screen width, so the scaling below depends on the
            // screen size.
            Assert.Equal(Screen.PrimaryScreen.Bounds.Width, capture.Width);
            using (Bitmap page = new Bitmap(1169, 2000))
            using (Graphics g = Graphics.FromImage(page))
            {
                document.PrintController = new PreviewPrintController();
                Rectangle bounds = new Rectangle(0, 0, page.Width, page.Height);
                // pd_PrintPage is non-public and is invoked with a page 1169 pixels wide, whose
                // bitmap starts fully transparent.
                uc.GetType().GetMethod("pd_PrintPage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(uc, new object[] { document, new PrintPageEventArgs(g, bounds, bounds, document.DefaultPageSettings) });
                // Expected drawn height uses integer division. For example, a 1920 × 1080 capture
                // gives 1080 × 1169 / 1920 = 657.
                int height = capture.Height * page.Width / capture.Width;
                // The top-right pixel and a pixel two rows above the scaled bottom are opaque,
                // while one row below is still transparent. This shows the capture was scaled to
                // the page width and no further down.
                Assert.Equal(new byte[] { 255, 255, 0 }, new[] { page.GetPixel(page.Width - 1, 0).A, page.GetPixel(0, height - 2).A, page.GetPixel(0, height + 1).A });
            }
            DataTable dt = new DataTable();
            // F12 leaves a line in the screen log, which Dispose clears after each test.
            Utility.SelectSQL(new StringBuilder("SELECT 操作 FROM 画面ログテーブル"), dt);
            Assert.Contains("F12 印刷（プレビュー表示）", dt.Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void SettingsChooseAndClearTheDefaultChairStaff()
        {
            Open();
            // The chooser opened from the settings dialog is answered with K02, and btnYes saves
            // it to YoyakuTanCd.
            Dialogs(() => Get<Button>("btnF10").PerformClick(), f => { Dialogs(() => Click(f, "btnDefaultChairStaff"), Choose("K02")); Click(f, "btnYes"); });
            Assert.Equal("K02", Ini("Astaff2.ini", "YoyakuTanCd"));
            Dialogs(() => Get<Button>("btnF10").PerformClick(), f =>
            {
                Assert.Equal("山田", Find<Label>(f, "lblDefaultChairStaffName").Text);
                // Cancelling the default staff and saving again writes an empty YoyakuTanCd.
                Click(f, "btnDefaultChairStaffCancel");
                Click(f, "btnYes");
            });
            Assert.Equal("", Ini("Astaff2.ini", "YoyakuTanCd"));
        }

        [Fact]
        public void SettingsSoundPreviewRefusesSilenceAndPlaysTheChosenWaveFromTheSuiteFolder()
        {
            Open();
            Exception error = null;
            List<string> refused = null;
            Dialogs(() => Get<Button>("btnF10").PerformClick(), f =>
            {
                Find<RadioButton>(f, "rdoWebdlSoundOff").Checked = true;
                // The play button is pressed with silence selected, and the list returned holds
                // the message it shows instead of playing.
                refused = Dialogs(() => Click(f, "btnWebdlSoundPlay"));
                // No wave ships here (and Mono plays none without a sound device): the player looks for it in C:\Front\astaff2\GarvaRo.
                Find<RadioButton>(f, "rdoWebdlSound1").Checked = true;
                // Record.Exception catches the failure to find the wave, so the dialog can still
                // be cancelled and closed.
                error = Record.Exception(() => Click(f, "btnWebdlSoundPlay"));
                Click(f, "btnCancel");
            });
            Assert.Equal(new[] { "無音が選択されています。" }, refused);
            // The message names the expected wave file path, compared after passing through
            // Utility.MapPath.
            Assert.Contains(Utility.MapPath("C:\\Front\\astaff2\\GarvaRo\\rdoWebdlSound1.wav"), error.Message);
        }
    }
}
