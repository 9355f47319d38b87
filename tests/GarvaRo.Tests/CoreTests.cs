/*
 * Runs the shared settings, code numbering, record locking and hand-off helpers in Global and
 * Utility against the test database. Each test seeds its tables with raw SQL through Sql, calls
 * one helper and checks the values it returns, so the expected results depend on the rows written
 * just before. The tests share the "Database" collection, so they never run in parallel with other
 * classes that write the same tables.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GarvaRo.Classes;
using Xunit;

namespace GarvaRo.Tests
{
    [Collection("Database")]
    public class CoreTests : TestEnvironment, IClassFixture<SqlServerFixture>
    {
        public CoreTests(SqlServerFixture server) { server.Connect(); }

        /// <summary>
        /// Wraps the text in a StringBuilder because UpdateSQL takes one; errors from the shop
        /// database come back as SqlException.
        /// </summary>
        private static void Sql(string sql) { Utility.UpdateSQL(new StringBuilder(sql)); }

        [Fact]
        public void SettingsComeFromHensuAndManagementTables()
        {
            Sql("DELETE FROM 変数テーブル WHERE コード = '99990'");
            Sql("INSERT INTO 変数テーブル (会員番号, コード, 変数) VALUES ('0000001001', '99990', 'テスト値')");
            Sql("UPDATE 管理テーブル SET 開店時間 = 10");
            // Reloads the in-memory list, so the rows written above are visible to the reads that
            // follow.
            Global.GetHensuList();

            Assert.Equal("0000001001", Global.g_ShopCode);
            Assert.Equal("テスト値", Global.GetHensuData("99990"));
            // A code with no row answers an empty string rather than null.
            Assert.Equal("", Global.GetHensuData("99991"));
            Assert.Equal("10", Global.getdata_managementTable("開店時間"));

            // SetHensuData changes the value in memory; the caller updates the table itself.
            Global.SetHensuData("99990", "変更");
            Assert.Equal("変更", Global.GetHensuData("99990"));
            Global.GetHensuList();
            // Reloading from the table drops the in-memory change, which proves SetHensuData never
            // wrote it.
            Assert.Equal("テスト値", Global.GetHensuData("99990"));
        }

        [Fact]
        public void ColumnChecksAskEachDatabase()
        {
            Assert.True(Global.ColumnChk("予約テーブル", "かんざしログID"));
            Assert.False(Global.ColumnChk("予約テーブル", "無い列"));
            Assert.True(Global.ColumnChkWeb("顧客マスタ_反響", "家族1_氏名"));
            Assert.False(Global.ColumnChkWeb("無いテーブル", "家族1_氏名"));
        }

        [Fact]
        public void NextReservationAndCustomerCodesFollowTheHighest()
        {
            Sql("DELETE FROM 予約テーブル WHERE 予約コード LIKE '20240510%'");
            Assert.Equal("202405100001", Global.Select予約コードNEW("2024/05/10"));
            Sql("INSERT INTO 予約テーブル (予約コード) VALUES ('202405100007'), ('202405109001')");
            // The highest number for the day is 0007, so the next is 0008; the row numbered 9001
            // is expected not to count.
            Assert.Equal("202405100008", Global.Select予約コードNEW("2024/05/10"));

            Sql("DELETE FROM 顧客マスタ");
            Assert.Equal("00000003", Global.Select顧客コードNEW());
            Sql("INSERT INTO 顧客マスタ (顧客コード) VALUES ('00000041')");
            Assert.Equal("00000042", Global.Select顧客コードNEW());
        }

        [Fact]
        public void AReservationOpenOnAnotherPcIsRefused()
        {
            Sql("DELETE FROM 排他テーブル");
            Global.MultiInsert2("202405100001");
            // Only this PC holds the lock, so no other holder is reported.
            Assert.Equal("", Global.MultiSelect2("202405100001"));

            Sql("INSERT INTO 排他テーブル (区分, コード, コンピュータ名, 状態) VALUES ('2', '202405100001', 'FRONT-2', '1')");
            Assert.Equal("FRONT-2", Global.MultiSelect2("202405100001"));

            // Leaving clears only this PC's record.
            Global.MultiDelete2();
            Assert.Equal("FRONT-2", Global.MultiSelect2("202405100001"));
            Assert.Equal("", Global.MultiSelect2("202405100002"));
        }

        [Fact]
        public void MonitorReturnsWhenTheHandOffEnds()
        {
            Utility.WritePrivateProfileString("INIT", "YoyakuNet", "顧客管理", IniFile);
            Utility.WritePrivateProfileString("INIT", "NetScreen", "1", IniFile);
            // The token source is never cancelled, so only the ini change below can end Monitor.
            Task wait = Task.Run(() => Utility.Monitor(new CancellationTokenSource()));
            // Still running after a second means Monitor waits while NetScreen is set.
            Assert.False(wait.Wait(1000));

            // The other program ends the hand-off.
            Utility.WritePrivateProfileString("INIT", "NetScreen", "", IniFile);
            Assert.True(wait.Wait(2000));
        }
    }
}
