/*
 * Lists the customers that Global.Select顧客マスタ_Tel returns for the given value, showing code, name,
 * kana and phone. Picking a row stores its code in p_Code.
 */
using System.Data;
using GarvaRo.Classes;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 顧客選択：同じ電話番号（"顧客マスタ_電話番号"）の顧客から1人を選ぶ
    /// </summary>
    public class fm_顧客選択 : fm_一覧選択
    {
        /// <summary>選んだ顧客コード</summary>
        public string p_Code = "";

        public fm_顧客選択(string kind, string value) : base("顧客選択")
        {
            Fill(Global.Select顧客マスタ_Tel(value), "顧客コード", "顧客名", "カナ名", "電話番号");
        }

        protected override bool Pick(DataRow row)
        {
            p_Code = row["顧客コード"].ToString();
            return true;
        }
    }
}
