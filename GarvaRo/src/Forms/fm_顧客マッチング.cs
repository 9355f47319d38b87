/*
 * Helps link a Web reservation to an existing customer. The caller fills the p_ fields after
 * construction. On Load, the header shows them and the list fills with local customers matching
 * the phone number or the exact kana. Picking a row stores its code in p_Code.
 */
using System.Data;
using System.Windows.Forms;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 顧客マッチング：Web予約のお客様（名前・カナ・電話）と同じ電話番号かカナの店舗の顧客から、同じ人を選ぶ
    /// </summary>
    public class fm_顧客マッチング : fm_一覧選択
    {
        public string p_Name = "", p_Kana = "", p_Gender = "", p_Tel = "", p_Mail = "", p_Month = "", p_Day = "";
        public string p_RsvID = "", p_WebKbn = "", p_CloudKbn = "";
        /// <summary>選んだ顧客コード</summary>
        public string p_Code = "";
        /// <summary>他店舗の顧客を選んだときの店舗コード（店舗の顧客だけなので空）</summary>
        public string p_ShopCode = "";

        public fm_顧客マッチング() : base("顧客マッチング")
        {
            pnlTop.Height = 36;
            pnlTop.Controls.Add(new Label { Name = "lblWeb", AutoSize = true, Left = 10, Top = 10 });
            // The query waits for Load because the p_ fields are set after the constructor runs
            // but before the form is shown.
            Load += (s, e) =>
            {
                pnlTop.Controls["lblWeb"].Text = "Web予約：" + p_Name + "（" + p_Kana + "）　TEL " + p_Tel + "　" + p_WebKbn;
                // An empty phone or kana turns its own condition off. Phones are compared without
                // hyphens on both sides, so "03-1234-5678" matches a stored "0312345678".
                Fill(Query("SELECT 顧客コード, 顧客名, カナ名, 電話番号, 誕生月, 誕生日 FROM 顧客マスタ WITH(NOLOCK)" +
                    " WHERE (@電話番号 <> '' AND REPLACE(電話番号, '-', '') = @電話番号) OR (@カナ名 <> '' AND カナ名 = @カナ名) ORDER BY 顧客コード",
                    "電話番号", p_Tel.Replace("-", ""), "カナ名", p_Kana));
            };
        }

        protected override bool Pick(DataRow row)
        {
            p_Code = row["顧客コード"].ToString();
            return true;
        }
    }
}
