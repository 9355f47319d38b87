/*
 * Shows the 50 newest incoming calls; picking one copies that row's customer code and phone number
 * out for the caller.
 */
using System.Data;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 着信読み込み：着信履歴（新しい順）から1件を選び、その顧客コードと電話番号を返す
    /// </summary>
    public class fm_着信読み込み : fm_一覧選択
    {
        public string p_CusCode = "";
        public string p_Tel = "";

        public fm_着信読み込み() : base("着信履歴")
        {
            Fill(Query("SELECT TOP 50 着信日時, 電話番号, 顧客コード FROM 着信履歴テーブル WITH(NOLOCK) ORDER BY 着信日時 DESC"));
        }

        protected override bool Pick(DataRow row)
        {
            p_CusCode = row["顧客コード"].ToString();
            p_Tel = row["電話番号"].ToString();
            return true;
        }
    }
}
