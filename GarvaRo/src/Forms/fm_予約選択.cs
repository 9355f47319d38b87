using System.Data;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 予約選択：本日の同じ顧客の予約が複数あるとき、来店にする予約を選ぶ（yoyakuCd2 に予約コード）
    /// </summary>
    public class fm_予約選択 : fm_一覧選択
    {
        public string yoyakuCd2 = "";

        public fm_予約選択(string 予約コード, string 顧客コード) : base("予約選択")
        {
            Fill(Query("SELECT 予約コード, CONVERT(CHAR(5), 予約時間, 108) AS 予約時間, 顧客名 FROM 予約テーブル WITH(NOLOCK)" +
                " WHERE 予約コード LIKE @予約コード AND 顧客コード = @顧客コード AND 終了時間 IS NULL ORDER BY 予約時間",
                "予約コード", 予約コード, "顧客コード", 顧客コード));
        }

        protected override bool Pick(DataRow row)
        {
            yoyakuCd2 = row["予約コード"].ToString();
            return true;
        }
    }
}
