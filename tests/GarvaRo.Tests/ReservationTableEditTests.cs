/*
 * Exercises the table's editing paths: drag-and-drop moves, edge resizing and incoming-call
 * polling. Each test invokes the user control's non-public handlers through reflection after
 * setting the fields a real mouse gesture would leave, then reads the saved booking back with Row.
 * Answer runs a handler while a WinForms timer answers every dialog it opens and records the
 * dialog texts. The constructor sets ja-JP and the INI options, then seeds one staff with a
 * 10:00–19:00 shift, a customer and three bookings; Dispose reverses all of it.
 */
using System;
using System.Collections.Generic;
using System.Data;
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
    /// The editing jobs of the reservation table (uc_予約表) as fm_GarvaRo hosts it. Front date 2025/06/10, the table starts
    /// at 4:00 with 15-minute rows of 40 pixels and 100-pixel columns: スタッフ1 (two columns), 山田 (shift 10:00-19:00).
    /// Bookings: 0001 10:00 60 min スタッフ1, 0002 11:30 90 min 山田 (arrived), 0004 10:30 30 min スタッフ1.
    /// </summary>
    [Collection("Database")]
    public class ReservationTableEditTests : TestEnvironment, IDisposable, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Captured before the constructor switches to ja-JP, so Dispose can restore it.
        /// </summary>
        private readonly CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        private fm_GarvaRo form;
        private UserControl uc;

        public ReservationTableEditTests(SqlServerFixture db)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
            db.Connect();
            Global.TableKind = Global.TableKindSwitch = Global.TableKindStaffCode = "";
            Utility.WritePrivateProfileString("INIT", "YoyakuAutoMove", "0", IniFile);
            Utility.WritePrivateProfileString("INIT", "YoyakuShift", "1", IniFile);
            Utility.WritePrivateProfileString("INIT", "YoyakuStaffW", "3", IniFile);
            // Booking 0002 has a visit time, so it shows as arrived. Dispose removes every code
            // beginning 2025061.
            Utility.UpdateSQL(new StringBuilder("UPDATE 管理テーブル SET 処理日 = '2025-06-10'; UPDATE 変数テーブル SET 変数 = '1' WHERE コード = '61007';" +
                "INSERT INTO 従業者マスタ (従業者コード, 社員番号, 呼名, 性別, 予約, 出力順, 枠数) VALUES ('R02', 'R02', '山田', 0, '1', 2, 1);" +
                "INSERT INTO 勤怠テーブル_シフト (スタッフコード, 年月日, 出社時間, 退社時間) VALUES ('R02', '2025-06-10', '2025-06-10 10:00', '2025-06-10 19:00');" +
                "INSERT INTO 顧客マスタ (顧客コード, 顧客名, 性別, 来店回数) VALUES ('90000001', '青木 花子', '0', 3);" +
                "INSERT INTO 予約テーブル (予約コード, 予約日, 予約時間, 予約分数, 技術者コード, 椅子コード, 顧客コード, 顧客名, 来店時間) VALUES " +
                "('202506100001', '2025-06-10', '2025-06-10 10:00', 60, '0000001001001', '01', '90000001', 'お客様0001', NULL)," +
                "('202506100002', '2025-06-10', '2025-06-10 11:30', 90, 'R02', NULL, '90000001', 'お客様0002', '2025-06-10 11:25')," +
                "('202506100004', '2025-06-10', '2025-06-10 10:30', 30, '0000001001001', NULL, '90000001', 'お客様0004', NULL);"));
        }

        public new void Dispose()
        {
            // The form is disposed before its rows are deleted, even when a test failed partway.
            if (form != null && !form.IsDisposed) form.Dispose();
            Utility.UpdateSQL(new StringBuilder("DELETE FROM 予約テーブル WHERE 予約コード LIKE '2025061%'; DELETE FROM 顧客マスタ WHERE 顧客コード = '90000001';" +
                "DELETE FROM 従業者マスタ WHERE 従業者コード = 'R02'; DELETE FROM 勤怠テーブル_シフト WHERE スタッフコード = 'R02';" +
                "UPDATE 管理テーブル SET 処理日 = NULL; UPDATE 変数テーブル SET 変数 = '0' WHERE コード = '61007';"));
            Global.TableKind = Global.TableKindSwitch = Global.TableKindStaffCode = "";
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            base.Dispose();
        }

        private void Open()
        {
            form = new fm_GarvaRo(Global.enumUc.Init);
            form.Show();
            Application.DoEvents();
            uc = Get<UserControl>("uc_予約表");
        }

        private T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Finds the field whether public or not. A misspelt name makes GetField return null, and
        /// SetValue then throws.
        /// </summary>
        private void Set(string field, object value) =>
            uc.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(uc, value);

        /// <summary>Runs the action and answers the dialogs it opens with the button of that result or caption; gives their texts.</summary>
        private static List<string> Answer(Action action, object answer)
        {
            List<string> texts = new List<string>();
            HashSet<Form> done = new HashSet<Form>();
            // This is the Windows Forms timer. Its Tick runs on the UI thread inside the modal
            // dialog's message loop, so no BeginInvoke is needed.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The newest visible form other than the host that has not been answered yet is
                // picked. The done set stops a box that is still closing from being answered
                // twice.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is fm_GarvaRo) && f.Visible && !done.Contains(f));
                if (box == null) return;
                done.Add(box);
                // Custom message boxes keep their text in msgbox_text; any other form is recorded
                // by its caption.
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                texts.Add(text != null ? (string)text.GetValue(box) : box.Text);
                // A row is made current in the call window's grid before its button is pressed.
                if (box is fm_CTI) ((DataGridView)box.Controls[0]).CurrentCell = ((DataGridView)box.Controls[0])[0, 0];
                Button[] buttons = box.Controls.OfType<Button>().Concat(box.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>())).ToArray();
                // The answer matches either a button's text, such as 予約へ, or its DialogResult,
                // such as Yes. If neither matches, OK is used, and if there is no button the box
                // is closed.
                Button button = buttons.FirstOrDefault(b => b.Text == answer.ToString() || b.DialogResult.Equals(answer))
                    ?? buttons.FirstOrDefault(b => b.Text == "OK");
                if (button != null) button.PerformClick(); else box.Close();
            };
            timer.Start();
            // The timer is disposed even when the handler throws, so it cannot answer a later
            // test's dialogs.
            try { action(); } finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>Drags booking code+sub from its place and drops it on the staff's (first) column at the time (H:mm) given.</summary>
        private List<string> Drag(string key, string staff, string time, DialogResult answer)
        {
            // Columns are 100 pixels wide, so a staff header at Left 100 is column 1.
            int column = Get<Panel>("pnlStaffName").Controls.OfType<Label>().Single(l => l.Text.StartsWith(staff)).Left / 100;
            DataGridView grid = Get<DataGridView>("dgv");
            // Rows are 15 minutes of 40 pixels from 4:00. For 15:00 that is 660 minutes, 44 rows,
            // 1760 pixels plus 5 to land inside the row.
            int y = (int)(TimeSpan.Parse(time) - TimeSpan.FromHours(4)).TotalMinutes / 15 * 40 + 5;
            VScrollBar bar = Get<VScrollBar>("vScrollBar");
            // Scroll until the drop point is on the screen (the drop reads the mouse position).
            bar.Value = bar.Minimum;
            // The scroll bar is stepped until the drop point is within 200 pixels of the grid's
            // screen top, or until it runs out of range.
            for (int v = bar.Minimum; v <= bar.Maximum && grid.PointToScreen(new Point(0, y)).Y > 200; v++) bar.Value = v;
            Application.DoEvents();
            // The booking label is found by its Tag, which holds the code followed by the sub
            // number.
            Label lbl = Get<Panel>("pnlDgv").Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Label>()).First(l => key.Equals(l.Tag));
            // The drop handler reads the moved booking and the mouse-down offsets from these
            // fields, so they are set as a mouse-down would set them.
            Set("strMoveRsvCode", key);
            Set("iMouseDownX", -100);
            Set("iMouseDownY", -100);
            // The cursor is put at the middle of the target column at the computed height, since
            // the drop reads the mouse position.
            Cursor.Position = grid.PointToScreen(new Point(column * 100 + 50, y));
            MethodInfo drop = uc.GetType().GetMethod("lblRsv_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic);
            return Answer(() => drop.Invoke(uc, new object[] { lbl, new DragEventArgs(null, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move) }), answer);
        }

        private object Call(string method, params object[] args) =>
            uc.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(uc, args);

        private static string Row(string code)
        {
            DataTable dt = new DataTable();
            // Style 108 formats the time as hh:mi:ss, so a moved booking reads like "R02 15:00:00
            // 30". A missing code throws at Rows[0].
            Utility.SelectSQL(new StringBuilder($"SELECT 技術者コード, CONVERT(varchar, 予約時間, 108) AS 時刻, 予約分数 FROM 予約テーブル WHERE 予約コード = '{code}'"), dt);
            return $"{dt.Rows[0][0]} {dt.Rows[0][1]} {dt.Rows[0][2]}";
        }

        [Fact]
        public void ABookingDraggedToAnotherStaffAndTimeIsSavedAndAnOverlapIsRefused()
        {
            Open();

            // The moved booking keeps its 30 minutes, and only the staff and the time change.
            List<string> texts = Drag("2025061000040", "山田", "15:00", DialogResult.Yes);
            Assert.Equal("R02 15:00:00 30", Row("202506100004"));

            // 山田 is busy from 11:30 to 13:00 and staff overlaps are refused (YoyakuStaffW 3): the booking stays.
            texts = Drag("2025061000010", "山田", "12:00", DialogResult.Yes);
            // The refused drop leaves the booking exactly where it was.
            Assert.Equal("0000001001001 10:00:00 60", Row("202506100001"));
            Assert.Equal(new[] { "予約が重複するため登録できません。" }, texts);
        }
    
        [Fact]
        public void ABlockedSlotIsResizedByItsEdgeUnlessOver480Minutes()
        {
            // A row with customer 00000000, a comment and an empty name is the blocked slot that
            // the test resizes.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 予約テーブル (予約コード, 予約日, 予約時間, 予約分数, 技術者コード, 顧客コード, 顧客名, コメント) " +
                "VALUES ('202506100009', '2025-06-10', '1900-01-01 13:00', 30, 'R02', '00000000', '', '研修')"));
            Open();
            Func<int, List<string>> resize = minutes =>
            {
                // The slot is found in the control's RsvInfoList by its code, which gives its
                // panel and its bottom-edge label.
                object info = ((System.Collections.IEnumerable)uc.GetType().GetField("RsvInfoList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(uc))
                    .Cast<object>().Single(i => (string)i.GetType().GetProperty("RsvCode").GetValue(i) == "202506100009");
                Label edge = (Label)info.GetType().GetProperty("ExtendLabel").GetValue(info);
                Call("lblExtend_MouseDown", edge, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                ((Panel)info.GetType().GetProperty("Panel").GetValue(info)).Height = minutes / 15 * 40;
                // MouseUp reads the panel height set just before it. 540 minutes is 36 rows of 40,
                // which is 1440 pixels, and 60 minutes is 160 pixels.
                return Answer(() => Call("lblExtend_MouseUp", edge, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)), DialogResult.Yes);
            };

            List<string> texts = resize(540);
            // 540 minutes is over the 480 limit, so the slot keeps its 30 minutes.
            Assert.Equal("R02 13:00:00 30", Row("202506100009"));
            Assert.Contains("予約時間を480分より多く設定することはできません。", texts);

            resize(60);
            // 60 minutes is within the limit and is saved.
            Assert.Equal("R02 13:00:00 60", Row("202506100009"));
        }

        [Fact]
        public void AnIncomingCallPopsUpOnceAndItsCallerIsKeptForTheNextBooking()
        {
            Open();
            // The call is inserted after the form opens, so the first tick below finds it as new.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 着信履歴テーブル (着信伝票コード, 着信日時, 電話番号, 顧客コード) VALUES ('C00000000001', '2025-06-10 10:05', '0311110001', '90000001')"));

            // The tick is invoked directly rather than waiting for the timer. Answering 予約へ keeps
            // the caller's customer code and number for the next booking.
            List<string> texts = Answer(() => Call("tmCTI_Tick", null, EventArgs.Empty), "予約へ");
            Assert.Equal(new[] { "着信" }, texts);
            Assert.Equal("90000001", uc.GetType().GetField("CTICusCode", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(uc));
            Assert.Equal("0311110001", uc.GetType().GetField("CTITel", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(uc));

            // Shown on this PC: the next tick shows nothing.
            Assert.Empty(Answer(() => Call("tmCTI_Tick", null, EventArgs.Empty), "予約へ"));
            // Dispose does not clear the call history, so this test removes its own row.
            Utility.UpdateSQL(new StringBuilder("DELETE FROM 着信履歴テーブル"));
        }
    }
}
