/*
 * Runs the program in its vein-reading and vein-matching modes against the fixture database and
 * checks what it leaves in a table named after this machine. Each run sets the mode in INIT
 * KindNet and the finger in GARVARO_VEIN_FINGER, runs the program, and requires YoyakuNetEnd to be
 * "1" afterwards. The caller puts a request row in the machine table. After a success the row is
 * there with its result, and after a refusal the table is empty and one message box has been
 * shown. xUnit builds a new instance for each test, so the constructor resets both tables every
 * time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using GarvaRo.Classes;
using Xunit;

namespace GarvaRo.Tests
{
    [Collection("Database")]
    public class VeinTests : TestEnvironment, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// The name is bracketed so that the machine name can hold characters a bare identifier
        /// can't.
        /// </summary>
        private static readonly string PcTable = "[静脈認証マスタ_" + Environment.MachineName + "]";

        public VeinTests(SqlServerFixture server)
        {
            server.Connect();
            Utility.UpdateSQL(new StringBuilder("DELETE FROM 静脈認証マスタ"));
            // On the first run the table doesn't exist yet, and the SqlException from DROP is
            // ignored.
            try { Utility.UpdateSQL(new StringBuilder("DROP TABLE " + PcTable)); } catch (SqlException) { }
            Utility.UpdateSQL(new StringBuilder("CREATE TABLE " + PcTable + " (従業者コード varchar(18), 連番 varchar(10), 静脈情報 varchar(max))"));
        }

        private static DataTable PcRows()
        {
            DataTable dt = new DataTable();
            Utility.SelectSQL(new StringBuilder("SELECT * FROM " + PcTable), dt);
            return dt;
        }

        private void Run(string kindNet, string finger)
        {
            // KindNet picks the mode and the environment variable picks the finger the reader
            // reports.
            Utility.WritePrivateProfileString("INIT", "KindNet", kindNet, IniFile);
            Environment.SetEnvironmentVariable("GARVARO_VEIN_FINGER", finger);
            using (CloseMessageBoxes()) RunProgram();
            StringBuilder end = new StringBuilder(8);
            Utility.GetPrivateProfileString("INIT", "YoyakuNetEnd", "", end, end.Capacity, IniFile);
            // "1" in YoyakuNetEnd shows the program ran to its end in either mode.
            Assert.Equal("1", end.ToString());
        }

        [Fact]
        public void EnrolReturnsTheTemplateAndRefusesAnEnrolledFinger()
        {
            // A row with only a staff code is the enrolment request, and the program fills 静脈情報
            // for it.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO " + PcTable + " (従業者コード) VALUES ('0000001001001')"));
            Run("静脈認証_読み取り", "staffA-index");
            DataRow enrolled = Assert.Single(PcRows().Rows.Cast());
            Assert.Equal("0000001001001", enrolled["従業者コード"]);
            Assert.NotEqual("", enrolled["静脈情報"].ToString());

            // The caller stores the template; the same finger is then refused for another staff member.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 静脈認証マスタ (従業者コード, 連番, 静脈情報, 使用FLG) VALUES ('0000001001001', 1, @静脈情報, '1')"),
                new List<SqlParameter> { Utility.SqlParameterCreate(new SqlParameter("静脈情報", SqlDbType.VarChar), enrolled["静脈情報"]) });
            // The second request uses the same finger for another staff code after the first
            // template is stored as in use.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO " + PcTable + " (従業者コード) VALUES ('0000001001002')"));
            Run("静脈認証_読み取り", "staffA-index");
            // On refusal the request row is removed and the only message box is captioned 静脈認証.
            Assert.Empty(PcRows().Rows);
            Assert.Equal(new[] { "静脈認証" }, MessageBoxes);
        }

        [Fact]
        public void IdentifyReturnsTheMatchedStaffCodeOrNothing()
        {
            // The reader reads the same environment variable, so the template it enrols here is
            // the one for staffB-thumb.
            Environment.SetEnvironmentVariable("GARVARO_VEIN_FINGER", "staffB-thumb");
            JMNAPIXLib.JMXCtrl reader = new JMNAPIXLib.JMXCtrl();
            reader.Enroll(3);
            // Staff 1002 gets the real template, while 1001 gets a value no finger can match.
            Utility.UpdateSQL(new StringBuilder("INSERT INTO 静脈認証マスタ (従業者コード, 連番, 静脈情報, 使用FLG) VALUES ('0000001001001', 1, 'other', '1'), ('0000001001002', 2, @静脈情報, '1')"),
                new List<SqlParameter> { Utility.SqlParameterCreate(new SqlParameter("静脈情報", SqlDbType.VarChar), reader.NewStoredTemplate) });

            Run("静脈認証_照合", "staffB-thumb");
            // The match writes back the staff code of the matching master row.
            Assert.Equal("0000001001002", Assert.Single(PcRows().Rows.Cast())["従業者コード"]);

            // A finger with no stored template leaves the table empty and shows one 静脈認証 box.
            Run("静脈認証_照合", "stranger");
            Assert.Empty(PcRows().Rows);
            Assert.Equal(new[] { "静脈認証" }, MessageBoxes);
        }
    }
}
