/*
 * Searches customers by part of a name or kana and returns the chosen one. It merges three sources
 * into one table: local customers, other shops' customers from the WEB database, and, when
 * enabled, 反響 entries not yet tied to a customer. The 店舗コード column tells them apart: empty for
 * local rows, a shop code, or the literal 反響. Pick branches on that column, copying other-shop
 * rows into the local master or handing 反響 rows over through a per-PC temp table.
 */
using System.Data;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 読み検索：顧客名・カナの一部で店舗の顧客マスタと、WEBの顧客マスタの他店舗の顧客を探して1人を選ぶ
    /// </summary>
    public class fm_読み検索 : fm_一覧選択
    {
        /// <summary>反響（見込み客）から選んだとき true</summary>
        public static bool p_Hankyo = false;
        /// <summary>家族情報まで読んだ検索のとき true</summary>
        public static bool p_SearchAll = false;

        public string p_CusCode = "";
        /// <summary>他店舗の顧客を選んだときの店舗コード（呼び出し側がWEBの行を店舗へ写す。自店舗は空）</summary>
        public string p_ShopCode = "";
        public string p_DogNameBreed = "";
        public string p_FamilyNo = "";

        private readonly TextBox txtRead = new TextBox();

        public fm_読み検索(bool searchAll, string readDog) : base("読み検索")
        {
            p_SearchAll = searchAll;
            // Clears any 反響 code left over from an earlier search before this one can set it
            // again.
            Global.HankyoCustomerCode = "";
            pnlTop.Height = 40;
            Label lbl = new Label { Text = "読み・名前", AutoSize = true, Left = 10, Top = 12 };
            txtRead.SetBounds(90, 8, 200, 24);
            Button btnFind = new Button { Text = "検索", Left = 300, Top = 6, Width = 70, Height = 28 };
            pnlTop.Controls.AddRange(new Control[] { lbl, txtRead, btnFind });
            btnFind.Click += (s, e) => Find();
            // SuppressKeyPress stops the Enter key from going on to the text box or form once the
            // search has run.
            txtRead.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; Find(); } };
        }

        private void Find()
        {
            string name = txtRead.Text.Trim();
            // Blank input does nothing, so the list keeps its previous results.
            if (name == "") return;
            // ToTable keeps only these four columns in this order; the positional Rows.Add calls
            // below rely on it, with 店舗コード added as the fifth column.
            DataTable dt = Global.Select顧客マスタ_Name(name).DefaultView.ToTable(false, "顧客コード", "顧客名", "カナ名", "電話番号");
            // The default of "" marks every local row as this shop's, which Pick reads as "no copy
            // needed".
            dt.Columns.Add("店舗コード").DefaultValue = "";
            DataTable web = new DataTable();
            Utility.SelectSQL_WEB(new StringBuilder("SELECT 顧客コード, 顧客名, カナ名, 電話番号, 店舗コード, 暗号コード FROM 顧客マスタ WITH(NOLOCK)" +
                " WHERE 店舗コード <> @店舗コード AND (顧客名 LIKE @名前 OR カナ名 LIKE @名前) ORDER BY 店舗コード, 顧客コード"), web,
                Params(new object[] { "店舗コード", Global.g_ShopCode, "名前", "%" + name + "%" }));
            Cryptlight c = new Cryptlight();
            // WEBの電話番号は暗号コードで復号して出す
            foreach (DataRow r in web.Rows) dt.Rows.Add(r[0], r[1], r[2], c.DeCrypt(r[5].ToString(), r[3].ToString()), r[4]);
            // 反響を使う店では、まだ顧客になっていない反響（WEB）も出す（店舗コード欄は「反響」）
            if (Global.HankyoReadFlg && Global.GetHensuData("90213") == "1")
            {
                web = new DataTable();
                Utility.SelectSQL_WEB(new StringBuilder("SELECT 反響顧客コード, 顧客名, カナ名, 電話番号, '反響', 暗号コード FROM 顧客マスタ_反響 WITH(NOLOCK)" +
                    " WHERE ISNULL(顧客コード, '') = '' AND (顧客名 LIKE @名前 OR カナ名 LIKE @名前) ORDER BY 反響顧客コード"), web, Params(new object[] { "名前", "%" + name + "%" }));
                // Here r[4] is the literal '反響' from the SELECT, so these rows land in 店舗コード with
                // that marker.
                foreach (DataRow r in web.Rows) dt.Rows.Add(r[0], r[1], r[2], c.DeCrypt(r[5].ToString(), r[3].ToString()), r[4]);
            }
            Fill(dt);
        }

        protected override bool Pick(DataRow row)
        {
            p_CusCode = row["顧客コード"].ToString();
            p_ShopCode = row["店舗コード"].ToString();
            // The marker check comes first, because a 反響 row's 顧客コード holds a 反響顧客コード, not a
            // customer code.
            if (p_ShopCode == "反響") return PickHankyo();
            // 他店舗の顧客は店舗の顧客マスタへ写してから返す（呼び出し側が顧客コードで読む。写した後はWEBの行で更新する）
            if (p_ShopCode != "" && Global.Select顧客マスタ(p_CusCode) == null)
            {
                DataTable web = new DataTable();
                Utility.SelectSQL_WEB(new StringBuilder("SELECT * FROM 顧客マスタ WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 顧客コード = @顧客コード"), web,
                    Params(new object[] { "店舗コード", p_ShopCode, "顧客コード", p_CusCode }));
                // When the WEB lookup finds nothing, no copy is made but the pick still returns
                // true.
                if (web.Rows.Count > 0) Global.Insert顧客マスタFromWEB(web.Rows[0], "読み検索");
            }
            return true;
        }

        /// <summary>反響を選んだ：このPCの顧客マスタ_反響_temp へ写し（暗号は復号）、HankyoCustomerCode で呼び出し側へ渡す</summary>
        private bool PickHankyo()
        {
            DataTable web = new DataTable();
            Utility.SelectSQL_WEB(new StringBuilder("SELECT * FROM 顧客マスタ_反響 WITH(NOLOCK) WHERE 反響顧客コード = @反響顧客コード"), web, Params(new object[] { "反響顧客コード", p_CusCode }));
            // A 反響 row that has vanished since the search makes the pick return false, and no temp
            // row is written.
            if (web.Rows.Count == 0) return false;
            DataRow r = web.Rows[0];
            Cryptlight c = new Cryptlight();
            // Hyphens in the machine name become underscores; the result is the key for this PC's
            // row in the temp table.
            string key = r["暗号コード"].ToString(), pc = System.Environment.MachineName.Replace("-", "_");
            // DELETE runs before INSERT in the same batch, so this PC ends up with only the newly
            // chosen row.
            Utility.UpdateSQL(new StringBuilder("DELETE FROM 顧客マスタ_反響_temp WHERE PC名 = @PC名;" +
                " INSERT INTO 顧客マスタ_反響_temp (PC名, 顧客コード, 顧客名, カナ名, 電話番号, 郵便番号, 住所１, 住所2, 住所3, メモ１)" +
                " VALUES (@PC名, @顧客コード, @顧客名, @カナ名, @電話番号, @郵便番号, @住所1, @住所2, @住所3, @メモ)"), Params(new object[] { "PC名", pc, "顧客コード", p_CusCode,
                "顧客名", r["顧客名"].ToString(), "カナ名", r["カナ名"].ToString(), "電話番号", c.DeCrypt(key, r["電話番号"].ToString()), "郵便番号", c.DeCrypt(key, r["郵便番号"].ToString()),
                "住所1", c.DeCrypt(key, r["住所1"].ToString()), "住所2", c.DeCrypt(key, r["住所2"].ToString()), "住所3", c.DeCrypt(key, r["住所3"].ToString()), "メモ", r["メモ１"].ToString() }));
            Global.HankyoCustomerCode = p_CusCode;
            p_Hankyo = true;
            // Both codes are cleared, so the caller does not read the 反響 code as a customer code;
            // it travels only through HankyoCustomerCode and p_Hankyo.
            p_CusCode = p_ShopCode = "";
            return true;
        }
    }
}
