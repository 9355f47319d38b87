/*
 * Drives the reservation table's side tabs and function keys through a real fm_GarvaRo window
 * against a seeded database. It checks what each key leaves behind on screen, in the hand-off ini
 * files, in database rows and in the device log. The constructor seeds today's rows and ini
 * settings, and Dispose removes them and resets the shared Global table-kind fields, so each test
 * starts from the same state. Every test calls Open first, which builds the form and dismisses the
 * notice that pops up on start-up. Dialogs answers the modal windows a key opens: a polling timer
 * finds each new form and passes it to the next answer, and Choose and Click build those answers.
 */
using System;
using System.Collections.Generic;
using System.Data;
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
    /// The side tabs and function keys of the reservation table (uc_予約表) as fm_GarvaRo hosts it, on today's rows:
    /// staff 山田 (K02, clocked in today) and 佐藤 (K03, not), a checked-out booking with a sale for each of them,
    /// an important unread head-office notice; the POS devices of the stand-in (display DM-D110, drawer CashDrawer,
    /// printer TM-T88V) write to a device log in the test's folder.
    /// </summary>
    [Collection("Database")]
    public class ReservationTableKeysTests : TestEnvironment, IDisposable, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Today in the two formats the seed uses: dates as yyyy/MM/dd, and a yyyyMMdd prefix for
        /// booking and slip codes. Today's codes are that prefix plus 0001 and 0002, so Dispose can
        /// delete them with LIKE prefix%.
        /// </summary>
        private readonly string today = DateTime.Today.ToString("yyyy/MM/dd"), slip = DateTime.Today.ToString("yyyyMMdd");
        /// <summary>
        /// File in the test's folder that the POS devices write to; Log reads it back.
        /// </summary>
        private readonly string deviceLog;
        /// <summary>
        /// Created by Open and disposed in Dispose; it stays null until Open runs.
        /// </summary>
        private fm_GarvaRo form;

        public ReservationTableKeysTests(SqlServerFixture db)
        {
            // The fixture connection must be up before any of the SQL or Global lookups below.
            db.Connect();
            // The table kind lives in static Global fields that every test shares, so it is
            // cleared here and again in Dispose.
            Global.TableKind = Global.TableKindSwitch = Global.TableKindStaffCode = "";
            deviceLog = Path.Combine(Root, "devices.log");
            // Points the devices at this test's log through the environment; Dispose clears the
            // variable again.
            Environment.SetEnvironmentVariable("GARVARO_DEVICE_LOG", deviceLog);
            Directory.CreateDirectory(Utility.MapPath("C:\\Program Files\\Microsoft Point Of Service"));
            // Start-up settings the table reads from the test's ini file, including side tab 0 as
            // the first tab shown.
            Utility.WritePrivateProfileString("INIT", "DPortName", "1", IniFile);
            Utility.WritePrivateProfileString("INIT", "YoyakuTabIndex", "0", IniFile);
            Utility.WritePrivateProfileString("INIT", "YoyakuAllDisp", "250", IniFile);
            // A single batch: the processing date becomes today, a set of variables is switched on
            // and the three device names are set. Then the staff, attendance, customer, bookings,
            // sales and sale lines are inserted.
            StringBuilder sql = new StringBuilder($"UPDATE 管理テーブル SET 処理日 = '{today}';");
            sql.Append("UPDATE 変数テーブル SET 変数 = '1' WHERE コード IN ('61007', '61008', '90032'); UPDATE 変数テーブル SET 変数 = '4' WHERE コード = '90105';");
            sql.Append("UPDATE 変数テーブル SET 変数 = 'DM-D110U' WHERE コード = '70003'; UPDATE 変数テーブル SET 変数 = 'CashDrawer' WHERE コード = '70005'; UPDATE 変数テーブル SET 変数 = 'TM-T88V' WHERE コード = '70004';");
            sql.Append("INSERT INTO ID項目名権限名称テーブル (名称, 有効FLG) VALUES ('勤怠登録', '1');");
            sql.Append("INSERT INTO 従業者マスタ (従業者コード, 社員番号, 呼名, 性別, 予約, 出力順, 枠数) VALUES ('K02', 'K02', '山田', 0, '1', 2, 1), ('K03', 'K03', '佐藤', 1, '1', 3, 1);");
            // K02 is clocked in ('1') and K03 is not ('0'); the F1 test depends on exactly this
            // difference.
            sql.Append($"INSERT INTO 勤怠テーブル (スタッフコード, 年月日, 出社) VALUES ('K02', '{today}', '1'), ('K03', '{today}', '0');");
            sql.Append("INSERT INTO 顧客マスタ (顧客コード, 顧客名, 性別, 来店回数) VALUES ('91000001', '青木 花子', '0', 3);");
            sql.Append($"INSERT INTO 予約テーブル (予約コード, 予約日, 予約時間, 予約分数, 技術者コード, 顧客コード, 顧客名, 来店時間, 終了時間) VALUES ('{slip}0001', '{today}', '{today} 10:00', 60, 'K02', '91000001', '青木 花子', '{today} 10:00', '{today} 11:00'), ('{slip}0002', '{today}', '{today} 13:00', 30, 'K03', '91000001', '青木 花子', '{today} 13:00', '{today} 13:30');");
            // Slip 0001 is paid 6600 in cash and slip 0002 3300 by card; these become the daily
            // report's cash and card figures.
            sql.Append($"INSERT INTO 売上テーブル (伝票コード, 顧客コード, 人数_cnt, 人数女, 人数男, 指名区分, 予約区分, 新規区分, 現金, カード, プリペイド) VALUES ('{slip}0001', '91000001', 1, 0, 0, '1', '1', '0', 6600, 0, 0), ('{slip}0002', '91000001', 1, 0, 0, '0', '1', '0', 0, 3300, 0);");
            // The staff shares of 6000 and 3000, with tax of 600 and 300 kept apart, are what the
            // sales tab sums per staff member: 9000 in all.
            sql.Append($"INSERT INTO 売上明細テーブル (伝票コード, 技術商品コード, 行No, 主技術者分配額, 明細者分配額, 値引額, 明細担当者コード, 消費税) VALUES ('{slip}0001', '10001', 1, 0, 6000, 0, 'K02', 600), ('{slip}0002', '10002', 1, 0, 3000, 0, 'K03', 300);");
            Utility.UpdateSQL(sql);
            // The notice lives in the web database. Importance 3 is drawn as three stars, and the
            // confirmation row keyed by this shop's member number, with no confirmer set, makes
            // the notice pop up when the table opens.
            Utility.UpdateSQL_WEB(new StringBuilder($"INSERT INTO メッセージ登録テーブル (登録コード, タイトル, 公開日, 内容, 重要度) VALUES ('T0001', '年末年始の営業', '{today}', '休業日のお知らせ', '3');" +
                $"INSERT INTO メッセージ確認テーブル (店舗コード, 登録コード, 行No) VALUES ('{Global.getdata_managementTable("会員番号")}', 'T0001', 1);"), null);
            // Reloads the cached variables so the form sees the updates made above.
            Global.GetHensuList();
        }

        public new void Dispose()
        {
            // The form is disposed first, before its rows and settings are removed.
            if (form != null && !form.IsDisposed) form.Dispose();
            // Deletes by today's prefix and by the fixed codes, then puts every changed variable
            // back; 20001 goes back to 15 because the F10 test sets it to 30.
            Utility.UpdateSQL(new StringBuilder($"DELETE FROM 予約テーブル WHERE 予約コード LIKE '{slip}%'; DELETE FROM 売上テーブル WHERE 伝票コード LIKE '{slip}%'; DELETE FROM 売上明細テーブル WHERE 伝票コード LIKE '{slip}%';" +
                "DELETE FROM 顧客マスタ WHERE 顧客コード = '91000001'; DELETE FROM 従業者マスタ WHERE 従業者コード IN ('K02', 'K03'); DELETE FROM 勤怠テーブル WHERE スタッフコード IN ('K02', 'K03');" +
                "DELETE FROM ドロアオープン履歴テーブル; DELETE FROM ID項目名権限名称テーブル; UPDATE 管理テーブル SET 処理日 = NULL;" +
                "UPDATE 変数テーブル SET 変数 = '0' WHERE コード IN ('61007', '61008', '90032'); UPDATE 変数テーブル SET 変数 = '' WHERE コード IN ('90105', '70003', '70004', '70005'); UPDATE 変数テーブル SET 変数 = '15' WHERE コード = '20001';"));
            // Removes the notice from the web database as well.
            Utility.UpdateSQL_WEB(new StringBuilder("DELETE FROM メッセージ登録テーブル WHERE 登録コード = 'T0001'; DELETE FROM メッセージ確認テーブル WHERE 登録コード = 'T0001';"), null);
            Global.GetHensuList();
            Environment.SetEnvironmentVariable("GARVARO_DEVICE_LOG", null);
            Global.TableKind = Global.TableKindSwitch = Global.TableKindStaffCode = "";
            // Dispose is declared new, so the base cleanup has to be called explicitly, and it is
            // called last.
            base.Dispose();
        }

        /// <summary>Opens the table; the important unread notice pops up at the start and is closed unconfirmed.</summary>
        private void Open()
        {
            // The form is built and shown inside Dialogs so the notice that opens on start-up is
            // caught and closed with btnClose. DoEvents lets the start-up work run before Dialogs
            // returns.
            List<string> shown = Dialogs(() =>
            {
                form = new fm_GarvaRo(Global.enumUc.Init);
                form.Show();
                Application.DoEvents();
            }, f => Click(f, "btnClose"));
            // Exactly one dialog may open on start-up; any extra message or form makes every test
            // in this class fail here.
            Assert.Equal(new[] { "fm_受信メッセージ" }, shown);
        }

        /// <summary>
        /// Searches the whole control tree by name; Single fails the test when the name is missing
        /// or appears twice.
        /// </summary>
        private T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// PerformClick runs the button's Click handler just as a user click would.
        /// </summary>
        internal static void Click(Form f, string button) => ((Button)f.Controls.Find(button, true).Single()).PerformClick();

        /// <summary>Runs the action and hands the dialogs it opens (forms other than the host) in turn to answers; message boxes are
        /// answered Yes or OK. Gives the dialogs' names and the message boxes' texts.</summary>
        internal static List<string> Dialogs(Action action, params Action<Form>[] answers)
        {
            List<string> shown = new List<string>();
            HashSet<Form> done = new HashSet<Form>();
            int next = 0;
            // A WinForms timer ticks on the UI thread and keeps ticking inside the message loop of
            // a modal dialog opened by action, which is the point at which it answers that dialog.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Takes the newest visible form that is neither the host nor already handled; done
                // stops a form from being answered again on later ticks.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is fm_GarvaRo) && f.Visible && !done.Contains(f));
                if (box == null) return;
                done.Add(box);
                // A private msgbox_text field marks the application's message box. Its text is
                // recorded, and the box is answered with its first Yes or OK button, or closed if
                // it has neither.
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    shown.Add((string)text.GetValue(box));
                    Button yes = box.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.DialogResult == DialogResult.OK);
                    if (yes != null) yes.PerformClick(); else box.Close();
                    return;
                }
                // Other forms are recorded by their Name, not by their type.
                shown.Add(box.Name);
                // The timer pauses while an answer runs, because answers often open more dialogs
                // through a nested Dialogs call, and this outer timer must not grab those.
                timer.Stop();
                // Answers are used in order; any dialog beyond them is simply closed.
                if (next < answers.Length) answers[next++](box); else box.Close();
                timer.Start();
            };
            timer.Start();
            // The timer is disposed even if the action throws, so it cannot answer forms belonging
            // to a later test.
            try { action(); } finally { timer.Dispose(); }
            return shown;
        }

        /// <summary>Chooses the staff member in fm_マスタ選択 and presses 決定.</summary>
        internal static Action<Form> Choose(string code) => f =>
        {
            DataGridView grid = (DataGridView)f.Controls.Find("dgv", true).Single();
            // Selects the row whose first cell equals the code, by making its second cell current;
            // Single fails if the code is missing or listed twice.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => code.Equals(r.Cells[0].Value)).Cells[1];
            Click(f, "btnOK");
        };

        /// <summary>
        /// Reads as empty while no device has written, so DoesNotContain holds before any output
        /// exists.
        /// </summary>
        private string Log() => File.Exists(deviceLog) ? File.ReadAllText(deviceLog) : "";

        [Fact]
        public void SideTabsShowTheDaysSalesPerStaffTheDailyReportAndTheNotices()
        {
            Open();
            DataGridView sales = Get<DataGridView>("dgvStaffSale");
            // Each row gives the staff name from cell 3 and the sale from cell 4: K02 6000, K03
            // 3000, and スタッフ1 with 0.
            Assert.Equal(new[] { "山田 6000", "佐藤 3000", "スタッフ1 0" },
                sales.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value + " " + Convert.ToInt32(r.Cells[4].Value)).ToArray());
            // 6000 + 3000 = 9000, held as a decimal in column 2 of the totals grid.
            Assert.Equal(9000m, Get<DataGridView>("dgvStaffSaleTotal")[2, 0].Value);

            // Tab 1 is the daily report. Net sales of 9000 leave out the 900 of tax, while cash
            // and card show the slips' payments of 6600 and 3300.
            Get<TabControl>("tc").SelectedIndex = 1;
            Assert.Equal("\\ 9,000", Get<Label>("lblTotalNetSale").Text);
            Assert.Equal("\\ 6,600", Get<Label>("lblCash").Text);
            Assert.Equal("\\ 3,300", Get<Label>("lblCard").Text);

            DataGridView notices = Get<DataGridView>("dgvNotice");
            // Columns 0, 2 and 4 hold the code, the importance drawn as stars (3 gives ★★★) and
            // the title.
            Assert.Equal(new object[] { "T0001", "★★★", "年末年始の営業" }, new[] { notices[0, 0].Value, notices[2, 0].Value, notices[4, 0].Value });
        }

        [Fact]
        public void NoticeIsConfirmedByAStaffMemberOnDuty()
        {
            Open();
            Get<TabControl>("tc").SelectedIndex = 3;
            UserControl uc = Get<UserControl>("uc_予約表");
            // The private cell handler is called directly with a left mouse-up on column 4, row 0,
            // which opens the notice.
            MethodInfo cell = uc.GetType().GetMethod("dgvNotice_CellMouseUp", BindingFlags.Instance | BindingFlags.NonPublic);
            Dialogs(() => cell.Invoke(uc, new object[] { Get<DataGridView>("dgvNotice"), new DataGridViewCellMouseEventArgs(4, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) }), f =>
            {
                // A nested Dialogs call: the receiver button opens the staff chooser, which is
                // answered with K02, the staff member who is clocked in.
                Dialogs(() => Click(f, "btnReceiver"), Choose("K02"));
                // Any message box raised by confirming is answered Yes or OK.
                Dialogs(() => Click(f, "btnConfirm"));
                Assert.Contains("休業日のお知らせ", string.Join(" ", f.Controls.Find("txtMsg", true).Select(c => c.Text)));
                Click(f, "btnClose");
            });
            DataTable dt = new DataTable();
            // The confirmation is stored in the web database under the receiver's code.
            Utility.SelectSQL_WEB(new StringBuilder("SELECT 確認者コード FROM メッセージ確認テーブル WHERE 登録コード = 'T0001'"), dt);
            Assert.Equal("K02", dt.Rows[0][0]);
        }

        [Fact]
        public void F1OpensTheDrawerOnlyForStaffClockedIn()
        {
            Open();
            // K03 has 出社 '0', so the table shows the clock-in message and no OpenDrawer line
            // reaches the log.
            List<string> shown = Dialogs(() => Get<Button>("btnF1").PerformClick(), Choose("K03"));
            Assert.Contains("出社されていません。\r\n出社登録を行ってください。", shown);
            Assert.DoesNotContain("OpenDrawer", Log());

            Dialogs(() => Get<Button>("btnF1").PerformClick(), Choose("K02"));
            Assert.Contains("CashDrawer CashDrawer: OpenDrawer", Log());
            DataTable dt = new DataTable();
            Utility.SelectSQL(new StringBuilder("SELECT 従業者コード, ドロアオープン履歴コード FROM ドロアオープン履歴テーブル"), dt);
            // Exactly one history row: K02, with a code made of today's prefix plus 0001, the
            // first of the day.
            Assert.Equal("K02 " + slip + "0001", dt.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]).Single());

            // In bar-code mode "D" F1 only tells the bar-code program: no staff is asked, no drawer opens.
            Global.SetHensuData("90005", "D");
            Assert.Empty(Dialogs(() => Get<Button>("btnF1").PerformClick()));
            StringBuilder title = new StringBuilder(16);
            // The bar-code program's ini holds the mode under its title key.
            Utility.GetPrivateProfileString("タイトル", "Title", "", title, title.Capacity, Global.g_IniFilePath + "バーコード.ini");
            Assert.Equal("D", title.ToString());
            // Still only the one OpenDrawer line from K02; mode D added none.
            Assert.Single(Log().Split('\n').Where(l => l.Contains("OpenDrawer")));
        }

        [Fact]
        public void F3AsksForTheIdAndPasswordBeforeHandingOverToAttendance()
        {
            Open();
            // Message texts raised by the login's OK button, collected across both attempts.
            List<string> messages = new List<string>();
            // The shop's administrator login of the sample settings
            Utility.WritePrivateProfileString("DB", "User", "sa", IniFile);
            Utility.WritePrivateProfileString("DB", "Password", "garvaro", IniFile);
            StringBuilder id = new StringBuilder(256), password = new StringBuilder(256), net = new StringBuilder(256);
            Utility.GetPrivateProfileString("DB", "User", "", id, id.Capacity, IniFile);
            Utility.GetPrivateProfileString("DB", "Password", "", password, password.Capacity, IniFile);
            // Builds the answer to the login dialog: the ini's ID, the given password, then OK. If
            // OK leaves the dialog open (DialogResult still None), Cancel closes it so the key's
            // handler can return.
            Action<Form> login(string pass) => f =>
            {
                ((TextBox)f.Controls.Find("txtID", true).Single()).Text = id.ToString();
                ((TextBox)f.Controls.Find("txtPSW", true).Single()).Text = pass;
                messages.AddRange(Dialogs(() => Click(f, "btnOK")));
                if (f.DialogResult == DialogResult.None) Click(f, "btnCancel");
            };
            Dialogs(() => Get<Button>("btnF3").PerformClick(), login("wrong"));
            // A wrong password gives a single message, and the table stays visible.
            Assert.Equal(new[] { "IDまたはパスワードが違います。" }, messages);
            Assert.True(form.Visible);

            // The correct password hands over to attendance: the ini names 勤怠 as the next program,
            // and the table stays hidden until NetScreen is cleared.
            Dialogs(() => Get<Button>("btnF3").PerformClick(), login(password.ToString()));
            Utility.GetPrivateProfileString("INIT", "YoyakuNet", "", net, net.Capacity, IniFile);
            Assert.Equal("勤怠", net.ToString());
            Assert.False(form.Visible);
            // The attendance program ends: the table comes back.
            Utility.WritePrivateProfileString("INIT", "NetScreen", "", IniFile);
            WaitVisible();
        }

        /// <summary>
        /// Reads an INIT key from the named ini in the global ini folder; a missing key reads as
        /// empty.
        /// </summary>
        private string Ini(string file, string key)
        {
            StringBuilder value = new StringBuilder(256);
            Utility.GetPrivateProfileString("INIT", key, "", value, value.Capacity, Global.g_IniFilePath + file);
            return value.ToString();
        }

        private void WaitVisible()
        {
            // Pumps messages every 50 ms for up to 10 s until the form shows again; without
            // pumping, the form cannot come back while the test waits.
            for (DateTime end = DateTime.Now.AddSeconds(10); !form.Visible && DateTime.Now < end; System.Threading.Thread.Sleep(50)) Application.DoEvents();
            Assert.True(form.Visible);
        }

        [Fact]
        public void F2AndF11HandOverToTheDailyReportAndTheDeclinedBookings()
        {
            Open();
            // F2 writes the daily report as the next program, NetScreen 1 and today's date into
            // the reservation ini, then hides the table.
            Get<Button>("btnF2").PerformClick();
            Assert.Equal(new[] { "日報照会", "1", today }, new[] { Ini("Astaff2.ini", "YoyakuNet"), Ini("Astaff2.ini", "NetScreen"), Ini("予約登録.ini", "YoyakuDate") });
            Assert.False(form.Visible);
            Utility.WritePrivateProfileString("INIT", "NetScreen", "", IniFile);
            WaitVisible();

            // F11 does the same for declined bookings, with the date stored under DateSorry.
            Get<Button>("btnF11").PerformClick();
            Assert.Equal(new[] { "お断り", today }, new[] { Ini("Astaff2.ini", "YoyakuNet"), Ini("予約登録.ini", "DateSorry") });
            Utility.WritePrivateProfileString("INIT", "NetScreen", "", IniFile);
            WaitVisible();
        }

        [Fact]
        public void F5SwitchesTheTableToOneStaffMember()
        {
            Open();
            // In the display dialog the one-staff option and K02 are chosen.
            Dialogs(() => Get<Button>("btnF5").PerformClick(), f =>
            {
                ((RadioButton)f.Controls.Find("rdo担当者個人", true).Single()).Checked = true;
                ((ComboBox)f.Controls.Find("cmbStaff", true).Single()).SelectedValue = "K02";
                Click(f, "btnOK");
            });
            // The choice is kept both in the ini and in Global.TableKindStaffCode, which is why
            // the constructor and Dispose clear that field.
            Assert.Equal(new[] { Global.RSV_TABLE_KIND_担当者個人, "K02" }, new[] { Ini("Astaff2.ini", "YoyakuDisp2"), Global.TableKindStaffCode });
            Assert.StartsWith("山田", Get<Label>("lblPerson").Text);
        }

        [Fact]
        public void F10SavesTheSettingsToTheIniAndTheDatabase()
        {
            Open();
            // The settings dialog is saved with 30-minute rows.
            Dialogs(() => Get<Button>("btnF10").PerformClick(), f =>
            {
                ((RadioButton)f.Controls.Find("rdoSplitMinute30", true).Single()).Checked = true;
                Click(f, "btnYes");
            });
            Assert.Equal("30", Ini("Astaff2.ini", "YoyakuMinKind"));
            // The same value reaches variable 20001 in the database; Dispose sets it back to 15.
            Assert.Equal("30", Global.GetHensuData("20001"));
            // Read back: the settings open with 30 minutes chosen; cancelling keeps them.
            Dialogs(() => Get<Button>("btnF10").PerformClick(), f =>
            {
                Assert.True(((RadioButton)f.Controls.Find("rdoSplitMinute30", true).Single()).Checked);
                ((RadioButton)f.Controls.Find("rdoSplitMinute15", true).Single()).Checked = true;
                Click(f, "btnCancel");
            });
            // Still 30, because cancelling wrote nothing.
            Assert.Equal("30", Ini("Astaff2.ini", "YoyakuMinKind"));
        }

        [Fact]
        public void F6PrintsTheStaffReservationReceipt()
        {
            Open();
            // The staff receipt dialog prints at once through btnPrint.
            Dialogs(() => Get<Button>("btnF6").PerformClick(), f => Click(f, "btnPrint"));
            Assert.Contains("PosPrinter TM-T88V: PrintNormal Receipt", Log());
            // Each staff block lists a booking's start, its length in minutes and the customer,
            // taken from the seeded 10:00 60-minute and 13:00 30-minute bookings.
            Assert.Contains("担当：山田\n10:00 60分 青木 花子", Log());
            Assert.Contains("担当：佐藤\n13:00 30分 青木 花子", Log());
        }

        [Fact]
        public void DisplayClearGreetsOnTheCustomerDisplay()
        {
            Open();
            ((C1.Win.C1Input.C1Button)form.Controls.Find("cmd_表示装置クリア", true).Single()).PerformClick();
            // The clear button writes a greeting at row 0, column 0 of the customer display.
            Assert.Contains("LineDisplay DM-D110: DisplayTextAt 0,0 ｲ ﾗ ｯ ｼ ｬ ｲ ﾏ ｾ", Log());
        }
    }
}
