/*
 * Drives the reservation table inside a real fm_GarvaRo window. It checks what the table's sync,
 * click, drag, resize, hover and list handlers do to the local and web databases and to the
 * hand-off ini files. The constructor fixes the culture and seeds the day; Dispose empties the
 * touched tables on both sides and restores the variables, the culture and the shared Global
 * table-kind fields. Most handlers are private, so the tests reach them by reflection through
 * Field, Set and Call once Open has stored the user control. Run answers the message boxes and
 * dialogs each step opens, Click, Resize and HandBack stage a click, an edge drag and another
 * program's return, and Value reads results back as one line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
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
    /// The reservation table's sync, opening, hand-off, copy, resize, hover and list jobs (uc_予約表 as fm_GarvaRo hosts it).
    /// Front date 2025/06/10, the table starts at 4:00 with 15-minute rows of 40 pixels and 100-pixel columns: スタッフ1
    /// (two columns), 山田 (R02, shift 10:00-19:00). Bookings: 0001 10:00 60 min スタッフ1 (cut, comment), 0002 11:30 90 min 山田
    /// (arrived), 0005 15:00 30 min 山田 (checked out, slip 202506100005), 9006 16:00 60 min 山田 (unread web booking of a new guest).
    /// </summary>
    [Collection("Database")]
    public class ReservationTableSyncAndBookingTests : TestEnvironment, IDisposable, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// The thread's culture before the test, restored in Dispose.
        /// </summary>
        private readonly CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        private fm_GarvaRo form;
        private UserControl uc;

        public ReservationTableSyncAndBookingTests(SqlServerFixture db)
        {
            // Japanese culture, so dates format the way the entry form shows them (year, month and
            // day with the weekday) on any machine; it is set before anything else reads or writes
            // dates.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
            db.Connect();
            Global.TableKind = Global.TableKindSwitch = Global.TableKindStaffCode = "";
            // Table settings read when the table opens, fixed here so layout and behaviour do not
            // depend on an earlier test.
            Utility.WritePrivateProfileString("INIT", "YoyakuAutoMove", "0", IniFile);
            Utility.WritePrivateProfileString("INIT", "YoyakuShift", "1", IniFile);
            Utility.WritePrivateProfileString("INIT", "YoyakuStaffW", "3", IniFile);
            Utility.WritePrivateProfileString("INIT", "YoyakuTabIndex", "0", IniFile);
            // Seeds the processing date, staff R02 with a 10:00-19:00 shift, one customer, a menu
            // item with its line on booking 0001, a slip for 0005 and four bookings. 0002 has a
            // 来店時間 and so counts as arrived; 0005 has both times and a slip, so it counts as
            // checked out.
            Utility.UpdateSQL(new StringBuilder("UPDATE 管理テーブル SET 処理日 = '2025-06-10';" +
                "INSERT INTO 従業者マスタ (従業者コード, 社員番号, 呼名, 性別, 予約, 出力順, 枠数) VALUES ('R02', 'R02', '山田', 0, '1', 2, 1);" +
                "INSERT INTO 勤怠テーブル_シフト (スタッフコード, 年月日, 出社時間, 退社時間) VALUES ('R02', '2025-06-10', '2025-06-10 10:00', '2025-06-10 19:00');" +
                "INSERT INTO 顧客マスタ (顧客コード, 顧客名, 性別, 来店回数) VALUES ('90000001', '青木 花子', '0', 3);" +
                "INSERT INTO 技術商品マスタ (技術商品コード, 技術商品名) VALUES ('1001', 'カット');" +
                "INSERT INTO 予約施術 (予約コード, 技術商品コード, 行番号, 数量, 単価, 金額) VALUES ('202506100001', '1001', '1', 1, 5000, 5000);" +
                "INSERT INTO 売上テーブル (伝票コード, 予約コード, 顧客コード) VALUES ('202506100005', '202506100005', '90000001');" +
                "INSERT INTO 予約テーブル (予約コード, 予約日, 予約時間, 予約分数, 技術者コード, 顧客コード, 顧客名, 来店時間, 終了時間, コメント) VALUES " +
                "('202506100001', '2025-06-10', '2025-06-10 10:00', 60, '0000001001001', '90000001', 'お客様0001', NULL, NULL, 'カラー希望')," +
                "('202506100002', '2025-06-10', '2025-06-10 11:30', 90, 'R02', '90000001', 'お客様0002', '2025-06-10 11:25', NULL, NULL)," +
                "('202506100005', '2025-06-10', '2025-06-10 15:00', 30, 'R02', '90000001', 'お客様0005', '2025-06-10 15:00', '2025-06-10 15:30', NULL)," +
                "('202506109006', '2025-06-10', '2025-06-10 16:00', 60, 'R02', '新規', 'ウェブ 太郎', NULL, NULL, NULL);"));
        }

        public new void Dispose()
        {
            if (form != null && !form.IsDisposed) form.Dispose();
            // Empties the touched tables outright rather than by code, since tests add rows under
            // many codes; every variable set through Hensu goes back to 0.
            Utility.UpdateSQL(new StringBuilder("DELETE FROM 予約テーブル; DELETE FROM 予約キャンセルテーブル; DELETE FROM 顧客マスタ; DELETE FROM 技術商品マスタ; DELETE FROM 予約施術;" +
                "DELETE FROM 売上テーブル; DELETE FROM 排他テーブル; DELETE FROM 更新テーブル; DELETE FROM [予約登録_画面情報]; DELETE FROM 予約更新履歴テーブル;" +
                "DELETE FROM 従業者マスタ WHERE 従業者コード = 'R02'; DELETE FROM 勤怠テーブル_シフト WHERE スタッフコード = 'R02'; DELETE FROM 売上テーブル_仮; DELETE FROM 売上明細テーブル_仮; DELETE FROM かんざしマスタ;" +
                "UPDATE 管理テーブル SET 処理日 = NULL; UPDATE 変数テーブル SET 変数 = '0' WHERE コード IN ('90015', '00001', '90105', '90110', '00004');"));
            // The same cleanup on the web database, covering every table the sync tests fill
            // there.
            Utility.UpdateSQL_WEB(new StringBuilder("DELETE FROM 予約テーブル; DELETE FROM WEB予約削除テーブル; DELETE FROM WEB予約更新確認テーブル; DELETE FROM 予約更新履歴テーブル;" +
                "DELETE FROM Cloud予約削除テーブル; DELETE FROM 売上テーブル_仮; DELETE FROM 売上明細テーブル_仮; DELETE FROM 処理中テーブル;"), null);
            Global.GetHensuList();
            Global.TableKind = Global.TableKindSwitch = Global.TableKindStaffCode = "";
            // Restores the culture only after all cleanup is done, because the cleanup still runs
            // under it.
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            base.Dispose();
        }

        private void Open()
        {
            // Shows the form and pumps messages once so it is drawn; the table control is then
            // kept for the reflection helpers.
            form = new fm_GarvaRo(Global.enumUc.Init);
            form.Show();
            Application.DoEvents();
            uc = Get<UserControl>("uc_予約表");
        }

        /// <summary>
        /// Writes one variable and reloads the cache so a form opened afterwards sees it; tests
        /// call it before Open.
        /// </summary>
        private static void Hensu(string code, string value)
        {
            Utility.UpdateSQL(new StringBuilder($"UPDATE 変数テーブル SET 変数 = '{value}' WHERE コード = '{code}'"));
            Global.GetHensuList();
        }

        private T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Reads a field of the table control by name, public or not; a missing name throws because
        /// GetField returns null.
        /// </summary>
        private object Field(string name) =>
            uc.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(uc);

        private void Set(string field, object value) =>
            uc.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(uc, value);

        /// <summary>
        /// Invokes a table method by name; any exception it throws arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        private object Call(string method, params object[] args) =>
            uc.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(uc, args);

        /// <summary>
        /// The entry form the table keeps in its fm予約登録 field, or null when that field holds none.
        /// </summary>
        private fm_予約登録 Entry => Field("fm予約登録") as fm_予約登録;

        private static string Ini(string file, string key)
        {
            StringBuilder value = new StringBuilder(256);
            Utility.GetPrivateProfileString("INIT", key, "", value, value.Capacity, Global.g_IniFilePath + file);
            return value.ToString();
        }

        /// <summary>
        /// Reads the first matching row from the local or web database as one line: columns joined
        /// by spaces, DateTime columns as HH:mm, and DBNull as an empty string. It returns null
        /// when no row matches; a moved booking, for example, reads as R02 17:00 60.
        /// </summary>
        private static string Value(bool web, string sql)
        {
            DataTable dt = new DataTable();
            if (web) dt = Utility.SelectSQL_WEB(Utility.connStringWeb, new StringBuilder(sql), null); else Utility.SelectSQL(new StringBuilder(sql), dt);
            return dt.Rows.Count == 0 ? null : string.Join(" ", dt.Rows[0].ItemArray.Select(v => v is DateTime d ? d.ToString("HH:mm") : v.ToString()));
        }

        /// <summary>The name label of booking code+sub.</summary>
        private Label Booking(string key) =>
            Get<Panel>("pnlDgv").Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Label>()).First(l => key.Equals(l.Tag));

        /// <summary>Runs the action; message boxes are answered in turn (then OK) and other dialogs handed to the actions given
        /// (or left open). Gives the message texts and the dialogs' type names.</summary>
        private static List<string> Run(Action action, params object[] answers)
        {
            List<string> shown = new List<string>();
            HashSet<Form> done = new HashSet<Form>();
            int next = 0;
            // A UI-thread timer that also ticks inside the nested message loop of any modal dialog
            // opened by action, which is when it answers that dialog.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Newest visible form, other than the host, that has not been handled yet.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is fm_GarvaRo) && f.Visible && !done.Contains(f));
                if (box == null) return;
                done.Add(box);
                // The next unused answer, or OK once the answers run out.
                object answer = next < answers.Length ? answers[next] : DialogResult.OK;
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                // A form without msgbox_text is a dialog. It is recorded by type name and handed
                // to the answer when that answer is an Action<Form>; otherwise it is left open. A
                // DialogResult answer is then kept for the next message box, since next only moves
                // on for an action.
                if (text == null)
                {
                    shown.Add(box.GetType().Name);
                    if (answer is Action<Form> act) { next++; act(box); }
                    return;
                }
                next++;
                shown.Add((string)text.GetValue(box));
                // The message box button whose Text equals the answer's text, so DialogResult.Yes
                // matches a button labelled Yes; with no such button the box is simply closed.
                Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer.ToString());
                if (button != null) button.PerformClick(); else box.Close();
            };
            timer.Start();
            // Pumps 5 × 50 ms after the action so that boxes opened without blocking are still
            // answered; the timer is disposed even if the action throws.
            try { action(); for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); } } finally { timer.Dispose(); }
            return shown;
        }

        /// <summary>A click on a booking: mouse down and drop on the same spot, as the table sees it (lblRsv_DragDrop).</summary>
        private List<string> Click(string key, params object[] answers)
        {
            // The key is the booking code followed by its sub number, so 2025061000010 is booking
            // 202506100001, sub 0.
            Label lbl = Booking(key);
            // The drop's event args carry no position, so the cursor is placed on the label. The
            // same point, in grid coordinates, is recorded together with the key as the mouse-down
            // spot, and a drop where the mouse went down counts as a click.
            Cursor.Position = lbl.PointToScreen(new Point(5, 5));
            Point p = Get<DataGridView>("dgv").PointToClient(Cursor.Position);
            Set("iMouseDownX", p.X);
            Set("iMouseDownY", p.Y);
            Set("strMouseDownRsvCode", key);
            return Run(() => Call("lblRsv_DragDrop", lbl, new DragEventArgs(null, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move)), answers);
        }

        /// <summary>Drags the end edge of booking code to the new length (lblExtend_MouseDown, then MouseUp).</summary>
        private List<string> Resize(string code, int minutes, params object[] answers)
        {
            // Walks the table's booking list by reflection; Single fails unless the code is drawn
            // exactly once.
            object info = ((System.Collections.IEnumerable)Field("RsvInfoList")).Cast<object>().Single(i => (string)i.GetType().GetProperty("RsvCode").GetValue(i) == code);
            Label edge = (Label)info.GetType().GetProperty("ExtendLabel").GetValue(info);
            // Mouse-down on the end edge starts the resize.
            Call("lblExtend_MouseDown", edge, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            ((Panel)info.GetType().GetProperty("Panel").GetValue(info)).Height = minutes / 15 * 40;
            // Mouse-up turns the height into the new length and runs the checks whose messages Run
            // returns.
            return Run(() => Call("lblExtend_MouseUp", edge, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)), answers);
        }

        /// <summary>The other program ends (as the suite does): the table comes back.</summary>
        private void HandBack()
        {
            // The table must be hidden while the other program runs.
            Assert.False(form.Visible);
            // Clearing NetScreen is the other program's signal that it has ended.
            Utility.WritePrivateProfileString("INIT", "NetScreen", "", IniFile);
            // Waits up to 60 × 50 ms for the table to show again.
            for (int i = 0; i < 60 && !form.Visible; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            Assert.True(form.Visible);
        }

        [Fact]
        public void RefreshImportsWebBookingsAndCancellationsAndReportsBack()
        {
            // Web sync is switched on before the form opens.
            Hensu("90015", "1");
            // On the web side: a new booking 9007 with a sub slot for R02 at 18:00 for 30 minutes,
            // and a deletion of 0001.
            Utility.UpdateSQL_WEB(new StringBuilder("INSERT INTO 予約テーブル (店舗コード, 予約コード, 予約日, 予約時間, 予約分数, 技術者コード, 顧客コード, 顧客名, WEB予約区分, 技術者コード_sub, 予約時間_sub, 予約分数_sub) " +
                "VALUES ('0000001001', '202506109007', '2025-06-10', '2025-06-10 17:00', 60, 'R02', '新規', 'ウェブ 花子', 'HPB', 'R02', '2025-06-10 18:00', 30);" +
                "INSERT INTO WEB予約削除テーブル (店舗コード, 予約コード, 更新日時) VALUES ('0000001001', '202506100001', '2025-06-10 09:00');"), null);
            Open();

            // Refresh runs the import.
            Get<Button>("btnRefresh").PerformClick();

            Assert.Equal("R02 17:00 60 ウェブ 花子", Value(false, "SELECT 技術者コード, 予約時間, 予約分数, 顧客名 FROM 予約テーブル WHERE 予約コード = '202506109007'"));
            // The sub staff of the first sub slot comes in with it.
            Assert.Equal("R02", Value(false, "SELECT 技術者コード_sub FROM 予約テーブル WHERE 予約コード = '202506109007'"));
            // 0001 is gone from the bookings and kept in the cancellation table with its customer
            // name.
            Assert.Null(Value(false, "SELECT 予約コード FROM 予約テーブル WHERE 予約コード = '202506100001'"));
            Assert.Equal("お客様0001", Value(false, "SELECT 顧客名 FROM 予約キャンセルテーブル WHERE 予約コード = '202506100001'"));
            // Both imports are reported back to the web database.
            Assert.NotEqual("", Value(true, "SELECT 予約取得日時 FROM 予約テーブル WHERE 予約コード = '202506109007'"));
            Assert.NotEqual("", Value(true, "SELECT 予約取得日時 FROM WEB予約削除テーブル WHERE 予約コード = '202506100001'"));
            // 9007 is drawn as well: a label tagged with its code plus sub 0.
            Assert.Contains(Get<Panel>("pnlDgv").Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Label>()), l => "2025061090070".Equals(l.Tag));
        }

        [Fact]
        public void TheTimerRedrawsWhenAnotherPcChangedBookings()
        {
            // Variable 00001 is set before Open; the redraw below depends on it.
            Hensu("00001", "1");
            Open();
            // Work from another PC: a new booking 0008, and an 更新テーブル row whose computer name is
            // the current timestamp followed by FRONT-2.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 予約テーブル (予約コード, 予約日, 予約時間, 予約分数, 技術者コード, 顧客コード, 顧客名) VALUES ('202506100008', '2025-06-10', '2025-06-10 18:00', 30, 'R02', '90000001', 'お客様0008');" +
                $"INSERT INTO 更新テーブル (コンピュータ名) VALUES ('{DateTime.Now:yyyyMMddHHmmss}FRONT-2')"));

            // The counter is primed at 179 so that the single tick called next is the one that
            // runs the update check, without waiting for real ticks.
            Set("iRefreshCnt", 179);
            Call("tmRefresh_Tick", uc, EventArgs.Empty);

            Assert.Contains(Get<Panel>("pnlDgv").Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Label>()), l => "2025061000080".Equals(l.Tag));
        }

        [Fact]
        public void OpeningABookingChecksTheLockAndStaleDataAndMarksAnUnreadWebBookingRead()
        {
            Open();
            // A lock row from FRONT-2 on 0001 (区分 2) makes the open refuse, naming that PC.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 排他テーブル (区分, コード, コンピュータ名, 状態) VALUES ('2', '202506100001', 'FRONT-2', '1')"));
            Assert.Equal(new[] { "この予約は他のパソコンで操作中のため開けません。\r\nパソコン名：FRONT-2\r\n他のパソコンの操作を終了させてから開いてください。" }, Click("2025061000010"));
            // The lock is removed so the next case reaches the stale-data check.
            Utility.UpdateSQL(new StringBuilder("DELETE FROM 排他テーブル"));

            // Another PC saved after this table was drawn.
            Utility.WritePrivateProfileString("INIT", "YoyakuRefreshTime", DateTime.Now.AddHours(1).ToString("yyyy/MM/dd HH:mm:ss"), IniFile);
            // No turns down the offered refresh, and no entry form is opened.
            Assert.Equal(new[] { "予約情報が更新されているため変更できません。\r\n画面を更新しますか？" }, Click("2025061000010", DialogResult.No));
            Assert.Null(Entry);
            Utility.WritePrivateProfileString("INIT", "YoyakuRefreshTime", "", IniFile);

            // With web sync on, 9006, an unread web booking, asks before it opens.
            Hensu("90015", "1");
            // Yes opens the entry and marks the booking read by setting WEB予約表示日時.
            List<string> shown = Click("2025061090060", DialogResult.Yes);
            Assert.Equal(new[] { "未読の携帯またはパソコンから取られた予約です。予約登録画面を開きますか？\r\n（開くと既読になります）", "fm_予約登録" }, shown);
            Assert.NotEqual("", Value(false, "SELECT WEB予約表示日時 FROM 予約テーブル WHERE 予約コード = '202506109006'"));
            Assert.Equal("202506109006", Entry.p_RsvCode);
            Entry.Dispose();
        }

        [Fact]
        public void AClickAfterARefusedOpenOpensTheOtherBookingAndOffersNoMove()
        {
            Hensu("90015", "1");
            Open();
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 排他テーブル (区分, コード, コンピュータ名, 状態) VALUES ('2', '202506100001', 'FRONT-2', '1')"));
            // The refused open shows exactly one message.
            Assert.Single(Click("2025061000010"));

            // The next click: its start point is recorded as the drag passes over the booking (lblRsv_DragOver), then dropped there.
            Label lbl = Booking("2025061090060");
            Cursor.Position = lbl.PointToScreen(new Point(5, 5));
            DragEventArgs drag = new DragEventArgs(new DataObject(DataFormats.Text, "2025061090060"), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move);
            Call("lblRsv_DragOver", lbl, drag);
            // Yes answers the question about the unread web booking.
            List<string> shown = Run(() => Call("lblRsv_DragDrop", lbl, drag), DialogResult.Yes);

            Assert.Equal(new[] { "未読の携帯またはパソコンから取られた予約です。予約登録画面を開きますか？\r\n（開くと既読になります）", "fm_予約登録" }, shown);
            Assert.Equal("202506109006", Entry.p_RsvCode);
            Entry.Dispose();
        }

        [Fact]
        public void AnEmptySlotOfTheOneStaffViewOpensTheEntryForThatDayTimeAndStaff()
        {
            // One-staff view for R02: columns are days and rows are times.
            Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Global.RSV_TABLE_KIND_担当者個人, IniFile);
            Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", "R02", IniFile);
            Open();

            // 山田's second day (6/11, no shift there: the table asks first), 4:15.
            DataGridView grid = Get<DataGridView>("dgv");
            grid.CurrentCell = grid[1, 1];
            Cursor.Position = grid.PointToScreen(new Point(150, 45));
            // x 150 is column 1 with 100-pixel columns, the second day; y 45 is row 1 with
            // 40-pixel rows from 4:00, which is 4:15. Yes answers the question about the missing
            // shift.
            List<string> shown = Run(() => Call("dgv_MouseClick", grid, new MouseEventArgs(MouseButtons.Left, 1, 150, 45, 0)), DialogResult.Yes);

            Assert.Equal("fm_予約登録", shown.Last());
            Control Find(string name) => Entry.Controls.Find(name, true).Single();
            // The entry opens preset with that day, hour 4, minute 15 and the staff member.
            Assert.Equal(new[] { "2025年06月11日(水)", "4", "15", "山田" },
                new[] { Find("lblRsvDate").Text, Find("cmbRsvHourMain").Text, Find("cmbRsvMinuteMain").Text, Find("lblStaffMainNameR").Text });
            Entry.Dispose();
        }

        [Fact]
        public void AClickOrADropOnTheGridsRightEdgeCountsAsItsLastColumn()
        {
            Open();
            DataGridView grid = Get<DataGridView>("dgv");

            // The grid is 3 pixels wider than its columns: a click there (selecting no cell) is 山田's (the last column) at 4:15.
            grid.CurrentCell = grid[0, 0];
            Cursor.Position = grid.PointToScreen(new Point(grid.Width - 2, 45));
            // Yes answers any question the table raises before the entry opens.
            List<string> shown = Run(() => Call("dgv_MouseClick", grid, new MouseEventArgs(MouseButtons.Left, 1, grid.Width - 2, 45, 0)), DialogResult.Yes);
            Assert.Equal("fm_予約登録", shown.Last());
            Control Find(string name) => Entry.Controls.Find(name, true).Single();
            Assert.Equal(new[] { "4", "15", "山田" }, new[] { Find("cmbRsvHourMain").Text, Find("cmbRsvMinuteMain").Text, Find("lblStaffMainNameR").Text });
            Entry.Dispose();

            // After a click on スタッフ1's column, 9006 dropped at 16:30 on that edge (over itself) moves within 山田's column.
            grid.CurrentCell = grid[0, 1];
            Cursor.Position = grid.PointToScreen(new Point(50, 45));
            // The entry this click opens is thrown away; only the click itself matters for what
            // follows.
            Run(() => Call("dgv_MouseClick", grid, new MouseEventArgs(MouseButtons.Left, 1, 50, 45, 0)));
            Entry.Dispose();
            // 16:30 is 750 minutes after 4:00: 50 rows of 40 pixels is 2000, plus 5 to land inside
            // the row, so y = 2005.
            int y = (int)(TimeSpan.Parse("16:30") - TimeSpan.FromHours(4)).TotalMinutes / 15 * 40 + 5;
            VScrollBar bar = Get<VScrollBar>("vScrollBar");
            // Scrolls until that point lies no more than 200 pixels below the screen's top, so the
            // cursor can reach it.
            for (int v = bar.Minimum; v <= bar.Maximum && grid.PointToScreen(new Point(0, y)).Y > 200; v++) bar.Value = v;
            Application.DoEvents();
            // The moved booking, with a mouse-down point far from the drop, so the drop counts as
            // a move rather than a click.
            Set("strMoveRsvCode", "2025061090060");
            Set("iMouseDownX", -100);
            Set("iMouseDownY", -100);
            Cursor.Position = grid.PointToScreen(new Point(grid.Width - 2, y));
            Run(() => Call("lblRsv_DragDrop", Booking("2025061090060"), new DragEventArgs(null, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move)), DialogResult.Yes);
            // 9006 stays with R02 and now starts at 16:30.
            Assert.Equal("R02 16:30", Value(false, "SELECT 技術者コード, 予約時間 FROM 予約テーブル WHERE 予約コード = '202506109006'"));
        }

        [Fact]
        public void AnArrivedBookingGoesToCheckout()
        {
            Open();
            // No message or dialog appears: an arrived booking goes straight to checkout.
            Assert.Empty(Click("2025061000020"));

            // Hand-off to フロント会計 with an empty slip code, the booking code and the caller kind
            // that program reads.
            Assert.Equal(new[] { "フロント会計", "1" }, new[] { Ini("Astaff2.ini", "YoyakuNet"), Ini("Astaff2.ini", "YoyakuNetEnd") });
            Assert.Equal(new[] { "", "202506100002", "YOYAKUHYOU_NET" }, new[] { Ini("フロント会計.ini", "DenCode"), Ini("フロント会計.ini", "YoyakuCode"), Ini("フロント会計.ini", "FrmWakeKind") });
        }

        [Theory]
        [InlineData("btnGuestManage", "顧客管理", "顧客管理.ini", "KokyakuCode", "90000001")]
        [InlineData("btnComingHistory", "来店履歴", "来店履歴.ini", "KokyakuCode", "90000001")]
        [InlineData("btnSaleSlip", "フロント会計", "フロント会計.ini", "DenCode", "202506100005")]
        public void ACheckedOutBookingsMenuHandsOverAndTheTableComesBack(string button, string net, string file, string key, string value)
        {
            Open();
            // Clicking a checked-out booking opens its menu, and the row's button is pressed from
            // inside Run.
            List<string> shown = Run(() => Call("lblRsv_Click", Booking("2025061000050"), EventArgs.Empty),
                (Action<Form>)(f => ((Button)f.Controls.Find(button, true).Single()).PerformClick()));

            Assert.Equal(new[] { "fm_予約表退店済メニュー" }, shown);
            // Each button writes the next program, the key that program needs (customer 90000001
            // or slip 202506100005) and NetScreen 1.
            Assert.Equal(new[] { net, value, "1" }, new[] { Ini("Astaff2.ini", "YoyakuNet"), Ini(file, key), Ini("Astaff2.ini", "NetScreen") });
            HandBack();
        }

        [Fact]
        public void CopyModeOpensACopyOfABookingButNotOfAWebBooking()
        {
            Open();
            // In copy mode a mouse-down copies the booking instead of starting a drag.
            Get<RadioButton>("rdoCopy").Checked = true;

            // 9006 is a web booking, so it is refused with a message and no entry opens.
            Assert.Equal(new[] { "携帯予約はコピーできません。" }, Run(() => Call("lblRsv_MouseDown", Booking("2025061090060"), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0))));
            Assert.Null(Entry);

            Run(() => Call("lblRsv_MouseDown", Booking("2025061000010"), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            // The copy opens without a booking code but with the source booking's customer.
            Assert.Equal("予約登録（予約コピー）", Entry.Text);
            Assert.Equal("", Entry.p_RsvCode);
            Assert.Equal("90000001", Entry.txtCusCode.Text);
            Entry.Dispose();
        }

        [Fact]
        public void ABookingIsLengthenedByItsEdge()
        {
            Open();
            // Lengthens 0001 to 90 minutes from 10:00; Yes confirms the change.
            Resize("202506100001", 90, DialogResult.Yes);
            // Staff code and start time are unchanged; only the length becomes 90.
            Assert.Equal("0000001001001 10:00 90", Value(false, "SELECT 技術者コード, 予約時間, 予約分数 FROM 予約テーブル WHERE 予約コード = '202506100001'"));
        }

        [Fact]
        public void UpdateRsvCheckRefusesALockedADeletedAndAnOverlongBooking()
        {
            Open();
            // Each resize meets one refusal in turn: a lock, then a length over 480 minutes (540),
            // then a web deletion of 0001.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 排他テーブル (区分, コード, コンピュータ名, 状態) VALUES ('2', '202506100001', 'FRONT-2', '1')"));
            Assert.Contains("この予約は他のパソコンで操作中のため開けません。\r\nパソコン名：FRONT-2\r\n他のパソコンの操作を終了させてから開いてください。", Resize("202506100001", 90));
            Utility.UpdateSQL(new StringBuilder("DELETE FROM 排他テーブル"));

            Assert.Contains("予約時間を480分より多く設定することはできません。", Resize("202506100001", 540));

            Utility.UpdateSQL_WEB(new StringBuilder("INSERT INTO WEB予約削除テーブル (店舗コード, 予約コード) VALUES ('0000001001', '202506100001')"), null);
            Assert.Contains("この予約は既に削除されています。\r\n画面を更新します。", Resize("202506100001", 90));
            // None of the refused resizes was saved.
            Assert.Equal("60", Value(false, "SELECT 予約分数 FROM 予約テーブル WHERE 予約コード = '202506100001'"));
        }

        [Fact]
        public void ABlockedSlotIsNotResizedOverABooking()
        {
            // A slot with no customer (code 00000000, empty name, comment 研修) for R02 at 10:30 for
            // 30 minutes.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 予約テーブル (予約コード, 予約日, 予約時間, 予約分数, 技術者コード, 顧客コード, 顧客名, コメント) " +
                "VALUES ('202506100009', '2025-06-10', '1900-01-01 10:30', 30, 'R02', '00000000', '', '研修')"));
            Open();
            // At 90 minutes it would run from 10:30 to 12:00 and overlap 0002 (R02, 11:30-13:00).
            // R02 has one frame, so the save is refused and Yes is never reached.
            List<string> texts = Resize("202506100009", 90, DialogResult.Yes);
            Assert.Equal(new[] { "主担当者の枠数の上限を超えるため登録できません。" }, texts);
            // The slot keeps its 30 minutes.
            Assert.Equal("30", Value(false, "SELECT 予約分数 FROM 予約テーブル WHERE 予約コード = '202506100009'"));
        }

        [Fact]
        public void HoveringABookingShowsItsDetails()
        {
            Hensu("90015", "1");
            Open();
            Label lbl = Booking("2025061000010");
            Cursor.Position = lbl.PointToScreen(new Point(5, 5));
            // Mouse-enter arms the hover; the comment timer's tick, called here directly, then
            // shows the memo.
            Call("lblRsv_MouseEnter", lbl, EventArgs.Empty);
            Call("tmComment_Tick", null, EventArgs.Empty);

            Assert.True(Get<Panel>("pnlMemo").Visible);
            // The memo shows the customer code, the booking's menu line (code and name), an empty
            // line, and then the booking's comment.
            Assert.Equal("顧客コード：90000001\r\n1001 カット\r\n\r\nカラー希望", Get<Label>("lblMemo").Text);
        }

        [Fact]
        public void TheEntryFormsHandOffIsCarriedOutAndTheEntryComesBack()
        {
            Open();
            // Opens 0001's entry, where a memo is typed that must survive the hand-off.
            Click("2025061000010");
            ((TextBox)Entry.Controls.Find("txtMemo", true).Single()).Text = "長さは肩まで";
            // F6 カルテ closes the entry with カルテ登録 and parks it.
            using (CloseMessageBoxes()) ((Button)Entry.Controls.Find("btnKarte", true).Single()).PerformClick();
            for (int i = 0; i < 5; i++) Application.DoEvents();

            // The entry wrote カルテ登録 as the next program, with NetScreen and YoyakuNetEnd both 1.
            Assert.Equal(new[] { "カルテ登録", "1", "1" }, new[] { Ini("Astaff2.ini", "YoyakuNet"), Ini("Astaff2.ini", "NetScreen"), Ini("Astaff2.ini", "YoyakuNetEnd") });
            Form first = Entry;
            // HandBack runs inside Run, so the entry that reopens when the table comes back is
            // recorded.
            Assert.Contains("fm_予約登録", Run(HandBack));
            // Waits up to 1 s for the table to hold a new entry form that is not disposed.
            for (int i = 0; i < 20 && (Entry == first || Entry.IsDisposed); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            // The reopened entry still holds the memo typed before the hand-off.
            Assert.Equal("長さは肩まで", ((TextBox)Entry.Controls.Find("txtMemo", true).Single()).Text);
            Entry.Dispose();
        }

        [Fact]
        public void TheDaysListSortsAndARowOpensItsBooking()
        {
            // Tab 2, the day's list, is shown first.
            Utility.WritePrivateProfileString("INIT", "YoyakuTabIndex", "2", IniFile);
            // 9006 is renamed so that an ascending sort by name gives a known order.
            Utility.UpdateSQL(new StringBuilder("UPDATE 予約テーブル SET 顧客名 = 'お客様0000' WHERE 予約コード = '202506109006'"));
            Open();
            DataGridView list = Get<DataGridView>("dgvRsvList");
            Func<string[]> names = () => list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()).ToArray();
            // All four of the day's bookings are listed.
            Assert.Equal(4, list.Rows.Count);

            // The protected header-click handler sorts by column 2, the customer name, and the
            // header gains ▲ for ascending order.
            typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(list, new object[] { new DataGridViewCellMouseEventArgs(2, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
            Assert.Equal("　 ▲顧客名　　", list.Columns[2].HeaderText);
            // Names are shown with 様 appended.
            Assert.Equal(new[] { "お客様0000 様", "お客様0001 様", "お客様0002 様", "お客様0005 様" }, names());

            // The row is looked up by the code in cell 0 after sorting.
            int row = list.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "202506100001").Index;
            // A mouse-up on that row opens the booking's entry.
            Run(() => typeof(DataGridView).GetMethod("OnCellMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(list, new object[] { new DataGridViewCellMouseEventArgs(2, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) }));
            Assert.Equal("202506100001", Entry.p_RsvCode);
            Entry.Dispose();
        }

        [Fact]
        public void AMovedBookingIsMirroredToTheWeb()
        {
            Hensu("90015", "1");
            Open();
            DataGridView grid = Get<DataGridView>("dgv");
            // R02's column index comes from its name label's position, since columns are 100
            // pixels wide.
            int column = Get<Panel>("pnlStaffName").Controls.OfType<Label>().Single(l => l.Text.StartsWith("山田")).Left / 100;
            // 17:00 is 780 minutes after 4:00, which is 52 rows of 40 pixels, so y = 2085.
            int y = (int)(TimeSpan.Parse("17:00") - TimeSpan.FromHours(4)).TotalMinutes / 15 * 40 + 5;
            VScrollBar bar = Get<VScrollBar>("vScrollBar");
            bar.Value = bar.Minimum;
            for (int v = bar.Minimum; v <= bar.Maximum && grid.PointToScreen(new Point(0, y)).Y > 200; v++) bar.Value = v;
            Application.DoEvents();
            // Moves 0001 from スタッフ1 to R02 at 17:00.
            Set("strMoveRsvCode", "2025061000010");
            Set("iMouseDownX", -100);
            Set("iMouseDownY", -100);
            Cursor.Position = grid.PointToScreen(new Point(column * 100 + 50, y));
            Run(() => Call("lblRsv_DragDrop", Booking("2025061000010"), new DragEventArgs(null, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move)), DialogResult.Yes);

            // The local row shows the move with the length kept.
            Assert.Equal("R02 17:00 60", Value(false, "SELECT 技術者コード, 予約時間, 予約分数 FROM 予約テーブル WHERE 予約コード = '202506100001'"));
            // The web row shows the same values.
            Assert.Equal("R02 17:00 60", Value(true, "SELECT 技術者コード, 予約時間, 予約分数 FROM 予約テーブル WHERE 予約コード = '202506100001'"));
        }

        [Fact]
        public void RefreshImportsAKanzashiBookingForItsRoutesGuestTakesNewKanzashiIdsAndSendsTheCancellationHistory()
        {
            Hensu("90015", "1");
            // Variable 90105 is set to 4, as in the keys tests, with web sync on.
            Hensu("90105", "4");
            // The shop's customers carry one 予約者ID column per かんざし route (予約者ID_経路名).
            Utility.UpdateSQL(new StringBuilder("ALTER TABLE 顧客マスタ ADD 予約者ID_HPB varchar(50);" +
                "INSERT INTO かんざしマスタ (経路コード, 経路名, 経路名略称) VALUES ('1', 'HPB', 'HPB'); UPDATE 顧客マスタ SET 予約者ID_HPB = 'K-777';" +
                "UPDATE 予約テーブル SET かんざし予約ID = 'KY-1', かんざしログID = 'KL-1', WEB送信日 = '2025-06-09' WHERE 予約コード = '202506100001'"));
            // The web row's 更新日 is the current time, passed as a parameter rather than as text.
            List<SqlParameter> now = new List<SqlParameter> { Utility.SqlParameterCreate(new SqlParameter("更新日", SqlDbType.DateTime), DateTime.Now) };
            // On the web side: a kanzashi(HPB) booking of a new guest with 予約者ID K-777, a newer
            // log ID KL-2 for 0001, and a deletion of 0002.
            Utility.UpdateSQL_WEB(new StringBuilder("INSERT INTO 予約テーブル (店舗コード, 予約コード, 予約日, 予約時間, 予約分数, 技術者コード, 顧客コード, 顧客名, WEB予約区分, 予約者ID) " +
                "VALUES ('0000001001', '202506109007', '2025-06-10', '2025-06-10 17:00', 60, 'R02', '新規', 'カンザシ 予約', 'kanzashi(HPB)', 'K-777');" +
                "INSERT INTO 予約テーブル (店舗コード, 予約コード, 予約日, 予約時間, 予約分数, 技術者コード, 顧客コード, かんざし予約ID, かんざしログID, 更新日, 予約取得日時) " +
                "VALUES ('0000001001', '202506100001', '2025-06-10', '2025-06-10 10:00', 60, 'R02', '90000001', 'KY-1', 'KL-2', @更新日, '2025-06-09');" +
                "INSERT INTO WEB予約削除テーブル (店舗コード, 予約コード) VALUES ('0000001001', '202506100002');"), now);
            Open();

            Get<Button>("btnRefresh").PerformClick();

            // The new guest is matched to customer 90000001 through 予約者ID_HPB = K-777.
            Assert.Equal("90000001 青木 花子", Value(false, "SELECT 顧客コード, 顧客名 FROM 予約テーブル WHERE 予約コード = '202506109007'"));
            // 0001 takes the web's log ID.
            Assert.Equal("KL-2", Value(false, "SELECT かんざしログID FROM 予約テーブル WHERE 予約コード = '202506100001'"));
            // The deletion of 0002 is sent back as a history row with 更新区分 2.
            Assert.Equal("202506100002 2", Value(true, "SELECT 予約コード, 更新区分 FROM 予約更新履歴テーブル"));
        }

        [Fact]
        public void RefreshAppliesSmartphoneCorrectionsAndCancellationsAndCloudDeletions()
        {
            Hensu("90015", "1");
            Hensu("90110", "1");
            // Every local booking points to itself as 元予約コード; the provisional slips K00000000001
            // and K00000000002 belong to 0001 and 0002.
            Utility.UpdateSQL(new StringBuilder("UPDATE 予約テーブル SET 元予約コード = 予約コード;" +
                "INSERT INTO 売上テーブル_仮 (予約コード, 伝票コード) VALUES ('202506100001', 'K00000000001'), ('202506100002', 'K00000000002');"));
            // On the web side: 0011 corrects 0001 (12:30, 45 minutes) and 0012 is new. The history
            // records the correction (区分 1) and a cancellation of 0002 (区分 2), the web holds a
            // provisional slip for 0002, and the cloud deletes 9006.
            Utility.UpdateSQL_WEB(new StringBuilder("INSERT INTO 予約テーブル (店舗コード, 予約コード, 元予約コード, 予約日, 予約時間, 予約分数, 技術者コード, 顧客コード, 顧客名, Cloud予約区分) VALUES " +
                "('0000001001', '202506100011', '202506100001', '2025-06-10', '2025-06-10 12:30', 45, 'R02', '90000001', 'スマホ 訂正', 'SmartPhone')," +
                "('0000001001', '202506100012', NULL, '2025-06-10', '2025-06-10 14:00', 30, 'R02', '90000001', 'スマホ 新規', 'SmartPhone');" +
                "INSERT INTO 予約更新履歴テーブル (店舗コード, 更新予約コード, 予約コード, 新予約コード, 更新区分, Cloud予約区分, 予約日) VALUES " +
                "('0000001001', '202506090001', '202506100001', '202506100011', '1', 'SmartPhone', '2025-06-10'), ('0000001001', '202506090002', '202506100002', '202506100002', '2', 'SmartPhone', '2025-06-10');" +
                "INSERT INTO 売上テーブル_仮 (店舗コード, 予約コード, 伝票コード) VALUES ('0000001001', '202506100002', 'K00000000002');" +
                "INSERT INTO Cloud予約削除テーブル (店舗コード, 予約コード, 更新日時) VALUES ('0000001001', '202506109006', '2025-06-10 08:00');"), null);
            Open();

            Get<Button>("btnRefresh").PerformClick();

            // The correction arrives as booking 0011 with the web's time, length and name.
            Assert.Equal("12:30 45 スマホ 訂正", Value(false, "SELECT 予約時間, 予約分数, 顧客名 FROM 予約テーブル WHERE 予約コード = '202506100011'"));
            // The local provisional slip follows the correction to 0011.
            Assert.Equal("202506100011", Value(false, "SELECT 予約コード FROM 売上テーブル_仮 WHERE 伝票コード = 'K00000000001'"));
            // 0001, 0002 and 9006 are all gone locally.
            Assert.Null(Value(false, "SELECT 予約コード FROM 予約テーブル WHERE 予約コード IN ('202506100001', '202506100002', '202506109006')"));
            // The cancelled booking's provisional slip is removed from the web.
            Assert.Null(Value(true, "SELECT 予約コード FROM 売上テーブル_仮 WHERE 予約コード = '202506100002'"));
            // The cloud-deleted 9006 is kept in the cancellation table with its customer name.
            Assert.Equal("ウェブ 太郎", Value(false, "SELECT 顧客名 FROM 予約キャンセルテーブル WHERE 予約コード = '202506109006'"));
            Assert.Equal("SmartPhone", Value(false, "SELECT Cloud予約区分 FROM 予約テーブル WHERE 予約コード = '202506100012'"));
            // Every history row and cloud deletion is marked as taken.
            Assert.Null(Value(true, "SELECT 予約コード FROM 予約更新履歴テーブル WHERE Cloud予約表示日時 IS NULL"));
            Assert.Null(Value(true, "SELECT 予約コード FROM Cloud予約削除テーブル WHERE 予約取得日時 IS NULL"));
        }

        [Fact]
        public void RefreshSyncsProvisionalSalesBothWays()
        {
            Hensu("90015", "1");
            Hensu("90110", "1");
            // A local provisional slip of 5000 for 0001, and on the web a slip of 7000 for 0002.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 売上テーブル_仮 (予約コード, 伝票コード, 更新日時) VALUES ('202506100001', 'K00000000001', '2025-06-10 09:00');" +
                "INSERT INTO 売上明細テーブル_仮 (伝票コード, 技術商品コード, 行No, 金額) VALUES ('K00000000001', '1001', 1, 5000);"));
            Utility.UpdateSQL_WEB(new StringBuilder("INSERT INTO 売上テーブル_仮 (店舗コード, 予約コード, 伝票コード, 更新日時) VALUES ('0000001001', '202506100002', 'K00000000002', '2025-06-10 09:30');" +
                "INSERT INTO 売上明細テーブル_仮 (店舗コード, 伝票コード, 技術商品コード, 行No, 金額) VALUES ('0000001001', 'K00000000002', '1001', 1, 7000);"), null);
            Open();

            Get<Button>("btnRefresh").PerformClick();

            // Amounts come back with decimals, so only the part before the point is compared.
            Assert.Equal("5000", Value(true, "SELECT 金額 FROM 売上明細テーブル_仮 WHERE 伝票コード = 'K00000000001'").Split('.')[0]);
            Assert.Equal("7000", Value(false, "SELECT 金額 FROM 売上明細テーブル_仮 WHERE 伝票コード = 'K00000000002'").Split('.')[0]);
            // Each side's provisional sale is done once copied.
            Assert.Null(Value(false, "SELECT 予約コード FROM 売上テーブル_仮 WHERE 更新日時 IS NOT NULL"));
            Assert.Null(Value(true, "SELECT 予約コード FROM 売上テーブル_仮 WHERE 更新日時 IS NOT NULL"));
        }

        [Fact]
        public void TheTimerOfTheMainPcImportsAWebChangeOnlyWhenTheUpdateCheckTableFlagsIt()
        {
            Hensu("90015", "1");
            // This machine's name is stored in variable 00004, which the test's name calls the
            // main PC.
            Hensu("00004", Environment.MachineName);
            // The web moved booking 9006 to 18:00: a new code in its place, the old one deleted.
            Utility.UpdateSQL_WEB(new StringBuilder("INSERT INTO 予約テーブル (店舗コード, 予約コード, 元予約コード, 予約日, 予約時間, 予約分数, 技術者コード, 顧客コード, 顧客名) " +
                "VALUES ('0000001001', '202506109007', '202506109006', '2025-06-10', '2025-06-10 18:00', 60, 'R02', '新規', 'ウェブ 太郎');" +
                "INSERT INTO WEB予約削除テーブル (店舗コード, 予約コード) VALUES ('0000001001', '202506109006'); INSERT INTO 処理中テーブル (ID) VALUES ('0000001001');"), null);
            Open();
            // Each tick is primed at 179 so that the one called tick runs the check.
            Action tick = () => { Set("iRefreshCnt", 179); Call("tmRefresh_Tick", uc, EventArgs.Empty); };

            // Without the flag, 9007 stays on the web.
            tick();
            Assert.Null(Value(false, "SELECT 予約コード FROM 予約テーブル WHERE 予約コード = '202506109007'"));

            // Sets this shop's update-check flag.
            Utility.UpdateSQL_WEB(new StringBuilder("INSERT INTO WEB予約更新確認テーブル (店舗コード, 更新FLG) VALUES ('0000001001', '1')"), null);
            tick();
            // With the flag set, the tick imports 9007 at 18:00.
            Assert.Equal("18:00", Value(false, "SELECT 予約時間 FROM 予約テーブル WHERE 予約コード = '202506109007'"));
            // The replaced 9006 is moved to the cancellation table.
            Assert.Equal("ウェブ 太郎", Value(false, "SELECT 顧客名 FROM 予約キャンセルテーブル WHERE 予約コード = '202506109006'"));
            // The flag is reset to 0 after the import.
            Assert.Equal("0", Value(true, "SELECT 更新FLG FROM WEB予約更新確認テーブル"));
            // A start time is written to 処理中テーブル.
            Assert.NotEqual("", Value(true, "SELECT 開始日時 FROM 処理中テーブル"));
        }
    }
}
