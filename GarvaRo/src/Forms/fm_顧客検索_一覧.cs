/*
 * Shows a customer table the caller supplies, limited to code, name, kana and phone columns.
 * Picking a row stores its customer code in p_Code.
 */
using System.Data;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 顧客検索一覧：名前で見つかった顧客（呼び出し側の一覧）から1人を選ぶ
    /// </summary>
    public class fm_顧客検索_一覧 : fm_一覧選択
    {
        /// <summary>選んだ顧客コード</summary>
        public string p_Code = "";

        public fm_顧客検索_一覧(DataTable dt) : base("顧客検索")
        {
            Fill(dt, "顧客コード", "顧客名", "カナ名", "電話番号");
        }

        protected override bool Pick(DataRow row)
        {
            p_Code = row["顧客コード"].ToString();
            return true;
        }
    }
}
