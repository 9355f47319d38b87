/*
 * Checks the two database paths in Utility: the shop database through SelectSQL and UpdateSQL, and
 * the web database through their _WEB forms. Parameters built by Param go through
 * SqlParameterCreate, are sent as text or money, and rows are read back typed, so date, time,
 * money and Unicode values can be compared after the round trip. The tests also fix how each path
 * reports a failing statement and show that a read on a fresh connection sees another connection's
 * uncommitted row.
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
    public class DatabaseTests : TestEnvironment, IClassFixture<SqlServerFixture>
    {
        public DatabaseTests(SqlServerFixture server) { server.Connect(); }

        /// <summary>
        /// Every parameter passes through SqlParameterCreate, as the program's own calls do, with
        /// both trailing arguments zero.
        /// </summary>
        private static SqlParameter Param(string name, SqlDbType type, object value)
        {
            return Utility.SqlParameterCreate(new SqlParameter(name, type), value, 0, 0);
        }

        [Fact]
        public void ParametersAndTypesRoundTripOnBothDatabases()
        {
            // Values go as Char/VarChar text, as the program sends them, and come back typed.
            List<SqlParameter> p = new List<SqlParameter>
            {
                Param("伝票コード", SqlDbType.Char, "T20240105001"),
                Param("売上日", SqlDbType.VarChar, "2024/01/05"),
                Param("開始時間", SqlDbType.VarChar, "1900/01/01 9:5:00"),
                Param("現金", SqlDbType.Money, 5500m),
                Param("メモ", SqlDbType.VarChar, "カット＆カラー①"),
            };
            StringBuilder insert = new StringBuilder("INSERT INTO 売上テーブル (伝票コード, 売上日, 開始時間, 現金, 人数_cnt, メモ) VALUES (@伝票コード, @売上日, @開始時間, @現金, 2, @メモ)");
            Utility.UpdateSQL(insert, p);
            // Drops the メモ parameter, the last in the list, because the web insert names no メモ
            // column.
            p.RemoveAt(4);
            Assert.True(Utility.UpdateSQL_WEB(new StringBuilder("INSERT INTO 売上テーブル (伝票コード, 売上日, 開始時間, 現金) VALUES (@伝票コード, @売上日, @開始時間, @現金)"), p));

            // Only the shop row gets the extra 500, so local 現金 becomes 5500 + 500 = 6000 while
            // the web row keeps 5500.
            Utility.UpdateSQL(new StringBuilder("UPDATE 売上テーブル SET 現金 = 現金 + 500 WHERE 伝票コード = @伝票コード"), new List<SqlParameter> { Param("伝票コード", SqlDbType.Char, "T20240105001") });

            // CONVERT style 108 renders the time part as hh:mm:ss, so the stored '9:5:00' reads
            // back as "09:05:00".
            StringBuilder select = new StringBuilder("SELECT * , CONVERT(char(8), 開始時間, 108) AS 時刻 FROM 売上テーブル WITH(NOLOCK) WHERE 伝票コード = @伝票コード AND 売上日 >= @売上日");
            DataTable local = new DataTable(), web = new DataTable();
            Utility.SelectSQL(select, local, new List<SqlParameter> { Param("伝票コード", SqlDbType.VarChar, "T20240105001"), Param("売上日", SqlDbType.VarChar, "2024/01/05") });
            Utility.SelectSQL_WEB(select, web, new List<SqlParameter> { Param("伝票コード", SqlDbType.VarChar, "T20240105001"), Param("売上日", SqlDbType.VarChar, "2024/01/05") });

            DataRow row = Assert.Single(local.Rows.Cast());
            Assert.Equal(new DateTime(2024, 1, 5), row["売上日"]);
            Assert.Equal("09:05:00", row["時刻"]);
            Assert.Equal(6000m, row["現金"]);
            // 人数_cnt was written as the literal 2 in the SQL, not as a parameter, and comes back
            // as an int.
            Assert.Equal(2, row["人数_cnt"]);
            Assert.Equal("カット＆カラー①", row["メモ"]);
            Assert.Equal(5500m, Assert.Single(web.Rows.Cast())["現金"]);
        }

        [Fact]
        public void UncommittedRowIsReadBackThroughAnotherConnection()
        {
            using (SqlConnection con = Utility.SqlOpen())
            {
                con.Open();
                SqlTransaction tran = con.BeginTransaction();
                SqlCommand cmd = new SqlCommand("INSERT INTO 売上テーブル (伝票コード, 顧客コード) VALUES (@伝票コード, '00000001')", con, tran);
                cmd.Parameters.Add(Param("伝票コード", SqlDbType.Char, "T20240106001"));
                cmd.ExecuteNonQuery();

                // Utility.SelectSQL opens its own connection, as the save of a reservation does.
                DataTable dt = new DataTable();
                // WITH(NOLOCK) lets this second connection read the row the open transaction has
                // not committed.
                Utility.SelectSQL(new StringBuilder("SELECT 顧客コード FROM 売上テーブル WITH(NOLOCK) WHERE 伝票コード = 'T20240106001'"), dt);
                Assert.Equal("00000001", Assert.Single(dt.Rows.Cast())["顧客コード"]);

                tran.Rollback();
            }
            DataTable after = new DataTable();
            Utility.SelectSQL(new StringBuilder("SELECT 顧客コード FROM 売上テーブル WITH(NOLOCK) WHERE 伝票コード = 'T20240106001'"), after);
            // After the rollback the same query finds nothing, so the row existed only inside the
            // transaction.
            Assert.Empty(after.Rows);
        }

        [Fact]
        public void ErrorsReachTheCallerAsSqlExceptionOnlyFromTheShopDatabase()
        {
            StringBuilder bad = new StringBuilder("SELECT 無い列 FROM 売上テーブル");
            // Shop database errors are not caught, so a bad column reaches the caller as
            // SqlException.
            Assert.Throws<SqlException>(() => Utility.SelectSQL(bad, new DataTable()));
            Assert.Throws<SqlException>(() => Utility.UpdateSQL(new StringBuilder("UPDATE 無いテーブル SET a = 1")));

            // The web helpers log and answer empty or false, so a network check can go on.
            DataTable web = new DataTable();
            Utility.SelectSQL_WEB(bad, web);
            Assert.Empty(web.Rows);
            Assert.False(Utility.UpdateSQL_WEB(new StringBuilder("UPDATE 無いテーブル SET a = 1"), null));
        }
    }

    /// <summary>
    /// Gives DataRowCollection a Cast with no type argument, yielding each row as DataRow so
    /// Assert.Single can return a typed row.
    /// </summary>
    internal static class DataRowsExtensions
    {
        public static IEnumerable<DataRow> Cast(this DataRowCollection rows)
        {
            foreach (DataRow row in rows) yield return row;
        }
    }
}
