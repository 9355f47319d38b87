/*
 * Lists the customers whose reservation on the front date has a visit time, earliest first.
 * Picking a row stores its customer code and returns true.
 */
using System;
using System.Data;
using GarvaRo.Classes;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 本日来店者一覧：フロント日付に来店した予約の顧客から1人を選ぶ
    /// </summary>
    public class fm_本日来店者一覧 : fm_一覧選択
    {
        public string p_CusCode = "";

        public fm_本日来店者一覧() : base("本日来店者一覧")
        {
            // Rows with a NULL or empty customer code are filtered out, so every row the user can
            // pick carries a code.
            Fill(Query("SELECT 顧客コード, 顧客名, CONVERT(CHAR(5), 来店時間, 108) AS 来店時間 FROM 予約テーブル WITH(NOLOCK)" +
                " WHERE 予約日 = @予約日 AND 来店時間 IS NOT NULL AND ISNULL(顧客コード, '') <> '' ORDER BY 来店時間",
                "予約日", DateTime.Parse(Global.GetFrontDate())));
        }

        protected override bool Pick(DataRow row)
        {
            p_CusCode = row["顧客コード"].ToString();
            return true;
        }
    }
}
