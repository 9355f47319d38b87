/*
 * Shows one customer's unconsumed course lines and stamps the chosen one as consumed. A line
 * qualifies when its product has both 店販商品区分 and 消化区分 at '1', its quantity is positive and 消化確認日
 * is still NULL. Reload is called once from the constructor and again after each stamp, so the
 * list always reflects the table.
 */
using System.Data;
using System.Windows.Forms;
using GarvaRo.Classes;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 消化確認登録：顧客が買ったコース（消化する店販商品）のうち未消化の明細を出し、選んだ明細を今日の日付で消化済みにする
    /// </summary>
    public class fm_消化確認登録 : fm_一覧選択
    {
        private readonly string p_CusCode;

        public fm_消化確認登録(string cusCode) : base("消化確認登録", "消化登録")
        {
            p_CusCode = cusCode;
            Reload();
        }

        private void Reload()
        {
            Fill(Query("SELECT CONVERT(CHAR(10), uri.売上日, 111) AS 売上日, tec.技術商品名 AS 商品名, mei.数量, mei.伝票コード, mei.行No" +
                " FROM 売上テーブル uri WITH(NOLOCK) INNER JOIN 売上明細テーブル mei WITH(NOLOCK) ON uri.伝票コード = mei.伝票コード" +
                " INNER JOIN 技術商品マスタ tec WITH(NOLOCK) ON mei.技術商品コード = tec.技術商品コード" +
                " WHERE uri.顧客コード = @顧客コード AND tec.店販商品区分 = '1' AND tec.消化区分 = '1' AND mei.数量 > 0 AND mei.消化確認日 IS NULL" +
                " ORDER BY uri.売上日 DESC, mei.技術商品コード", "顧客コード", p_CusCode));
        }

        protected override bool Pick(DataRow row)
        {
            if (MessageBox.Show(row["商品名"] + " を消化済みにしますか？", "消化確認登録", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return false;
            // 伝票コード plus 行No identifies exactly one detail line, and GETDATE() records both the
            // date and the time.
            Utility.UpdateSQL(new System.Text.StringBuilder("UPDATE 売上明細テーブル SET 消化確認日 = GETDATE() WHERE 伝票コード = @伝票コード AND 行No = @行No"),
                Params(new object[] { "伝票コード", row["伝票コード"].ToString(), "行No", row["行No"].ToString() }));
            // The stamped line now has a 消化確認日, so the reload drops it from the list.
            Reload();
            // Both paths return false here, unlike the other pickers, which return true after
            // storing a result.
            return false;
        }
    }
}
