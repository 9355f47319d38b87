using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using GarvaRo.Classes;
using GarvaRo.Forms;
using System.Windows.Forms;
using Xunit;

namespace GarvaRo.Tests
{
    public class ProgramTests : TestEnvironment
    {
        [Fact]
        public void ReturnOverridesKindNetOnceAndIsClearedOnExit()
        {
            // The Return setting picks the screen; かんざし管理画面呼び出し ends by itself.
            Utility.WritePrivateProfileString("INIT", "KindNet", "", IniFile);
            Utility.WritePrivateProfileString("INIT", "KanzashiURL", "", IniFile);
            Global.RewriteConfig("Return", "かんざし管理画面呼び出し");

            RunProgram();

            Assert.Equal("", Global.ReadConfig("Return", "x"));
        }

        [Fact]
        public void AHandOffFromTheListStartComesBackToTheListAndTheProgramRunsUntilF8()
        {
            using (SqlServerFixture db = new SqlServerFixture())
            {
                db.Connect();
                Utility.UpdateSQL(new StringBuilder(@"UPDATE 管理テーブル SET 処理日 = '2025-06-20';
INSERT INTO 従業者マスタ (従業者コード, 呼名, 出力順) VALUES ('L01', '山田', 1);
INSERT INTO 顧客マスタ (顧客コード, 顧客名) VALUES ('00000101', '田中 一郎');
INSERT INTO 予約テーブル (予約コード, 予約日, 予約時間, 受付日, 顧客コード, 顧客名, 技術者コード, 予約分数) VALUES ('202506200001', '2025-06-20', '2025-06-20 10:00', '2025-06-10', '00000101', '田中 一郎', 'L01', 60);"));
                // started as the list, which opens the booking being edited again
                Utility.WritePrivateProfileString("INIT", "KindNet", "予約一覧", IniFile);
                Global.RewriteConfig("Registration", "1");
                Global.RewriteConfig("ReservationCode", "202506200001");
                fm_GarvaRo first = null;
                bool back = false;
                DateTime end = DateTime.Now.AddSeconds(60);
                using (CloseMessageBoxes())
                using (new System.Threading.Timer(_ =>
                {
                    if (DateTime.Now > end) Application.OpenForms.OfType<fm_GarvaRo>().FirstOrDefault()?.BeginInvoke(new Action(Application.ExitThread));
                    // the other program ends
                    StringBuilder waiting = new StringBuilder(8);
                    Utility.GetPrivateProfileString("INIT", "YoyakuListNetEnd", "", waiting, waiting.Capacity, IniFile);
                    if (waiting.ToString() == "1") Utility.WritePrivateProfileString("INIT", "YoyakuListNetEnd", "", IniFile);
                    fm_GarvaRo list = Application.OpenForms.OfType<fm_GarvaRo>().FirstOrDefault(f => f.Visible);
                    Form entry = Application.OpenForms.OfType<fm_予約登録>().FirstOrDefault(f => f.Visible);
                    if (list == null || entry == null || back) return;
                    if (first == null)
                    {
                        // F7 visit history on the booking
                        first = list;
                        entry.BeginInvoke(new Action(() => ((Button)entry.Controls.Find("btnComingHistory", true).Single()).PerformClick()));
                    }
                    else if (first.IsDisposed)
                    {
                        // back in a new list with the booking: the program runs until the list's F8
                        back = true;
                        list.BeginInvoke(new Action(() => ((Button)list.Controls.Find("btnF8", true).Single()).PerformClick()));
                    }
                }, null, 500, 500))
                {
                    // on this thread, to which the list's hand-off comes back (see TestEnvironment); quits left for it
                    // (by an earlier test's Application.Exit, or by the end of the loop) are let go
                    Application.DoEvents();
                    typeof(Global).Assembly.EntryPoint.Invoke(null, null);
                    Application.DoEvents();
                }
                Assert.True(back);
                Assert.Equal("", Global.ReadConfig("Return", "x"));
            }
        }

        [Fact]
        public void UnhandledErrorIsLoggedWithVersion()
        {
            Global.StartFLG = true;

            fm_ベース用フォーム.Application_ThreadException(this, new ThreadExceptionEventArgs(new InvalidOperationException("壊れた予約")));

            string[] logs = Directory.GetFiles(Path.Combine(Root, "front", "astaff2", "GarvaRo", "Log"), "Error_*.log");
            string log = File.ReadAllText(Assert.Single(logs));
            Assert.Contains("[ver.2.11.", log);
            Assert.Contains("壊れた予約", log);
        }

        [Fact]
        public void IniFilesBehaveLikeKernel32()
        {
            StringBuilder value = new StringBuilder(256);

            // A missing file gives the default, with trailing blanks cut.
            Assert.Equal(2, Utility.GetPrivateProfileString("INIT", "KindNet", "既定  ", value, value.Capacity, IniFile));
            Assert.Equal("既定", value.ToString());

            // Writing creates the file and the section; names match ignoring case.
            Utility.WritePrivateProfileString("INIT", "KindNet", "予約一覧", IniFile);
            Utility.WritePrivateProfileString("DB", "Server", "127.0.0.1", IniFile);
            Utility.WritePrivateProfileString("init", "YoyakuNet", "顧客管理", IniFile);
            Utility.GetPrivateProfileString("Init", "KINDNET", "", value, value.Capacity, IniFile);
            Assert.Equal("予約一覧", value.ToString());
            Utility.GetPrivateProfileString("INIT", "YoyakuNet", "", value, value.Capacity, IniFile);
            Assert.Equal("顧客管理", value.ToString());

            // The buffer holds size - 1 characters.
            Assert.Equal(2, Utility.GetPrivateProfileString("INIT", "KindNet", "", value, 3, IniFile));
            Assert.Equal("予約", value.ToString());

            // The file is in the Windows code page with CRLF line ends, as the suite's other programs read it.
            string text = File.ReadAllText(Utility.MapPath(IniFile), Encoding.GetEncoding(932));
            Assert.Contains("YoyakuNet=顧客管理\r\n", text);

            // A null value deletes the key.
            Utility.WritePrivateProfileString("INIT", "KindNet", null, IniFile);
            Utility.GetPrivateProfileString("INIT", "KindNet", "なし", value, value.Capacity, IniFile);
            Assert.Equal("なし", value.ToString());
        }
    }
}
