using System;
using System.IO;
using System.Text;
using System.Threading;
using GarvaRo.Classes;
using GarvaRo.Forms;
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

            // The file is in the Windows code page, as the suite's other programs read it.
            string text = File.ReadAllText(Utility.MapPath(IniFile), Encoding.GetEncoding(932));
            Assert.Contains("YoyakuNet=顧客管理", text);

            // A null value deletes the key.
            Utility.WritePrivateProfileString("INIT", "KindNet", null, IniFile);
            Utility.GetPrivateProfileString("INIT", "KindNet", "なし", value, value.Capacity, IniFile);
            Assert.Equal("なし", value.ToString());
        }
    }
}
