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
        /// <summary>反響（見込み客）から選んだとき true。この画面は顧客マスタだけを探すので false のまま</summary>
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
            Global.HankyoCustomerCode = "";
            pnlTop.Height = 40;
            Label lbl = new Label { Text = "読み・名前", AutoSize = true, Left = 10, Top = 12 };
            txtRead.SetBounds(90, 8, 200, 24);
            Button btnFind = new Button { Text = "検索", Left = 300, Top = 6, Width = 70, Height = 28 };
            pnlTop.Controls.AddRange(new Control[] { lbl, txtRead, btnFind });
            btnFind.Click += (s, e) => Find();
            txtRead.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; Find(); } };
        }

        private void Find()
        {
            string name = txtRead.Text.Trim();
            if (name == "") return;
            DataTable dt = Global.Select顧客マスタ_Name(name).DefaultView.ToTable(false, "顧客コード", "顧客名", "カナ名", "電話番号");
            dt.Columns.Add("店舗コード").DefaultValue = "";
            DataTable web = new DataTable();
            Utility.SelectSQL_WEB(new StringBuilder("SELECT 顧客コード, 顧客名, カナ名, 電話番号, 店舗コード FROM 顧客マスタ WITH(NOLOCK)" +
                " WHERE 店舗コード <> @店舗コード AND (顧客名 LIKE @名前 OR カナ名 LIKE @名前) ORDER BY 店舗コード, 顧客コード"), web,
                Params(new object[] { "店舗コード", Global.g_ShopCode, "名前", "%" + name + "%" }));
            foreach (DataRow r in web.Rows) dt.Rows.Add(r.ItemArray);
            Fill(dt);
        }

        protected override bool Pick(DataRow row)
        {
            p_CusCode = row["顧客コード"].ToString();
            p_ShopCode = row["店舗コード"].ToString();
            // 他店舗の顧客は店舗の顧客マスタへ写してから返す（呼び出し側が顧客コードで読む。写した後はWEBの行で更新する）
            if (p_ShopCode != "" && Global.Select顧客マスタ(p_CusCode) == null)
            {
                DataTable web = new DataTable();
                Utility.SelectSQL_WEB(new StringBuilder("SELECT * FROM 顧客マスタ WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 顧客コード = @顧客コード"), web,
                    Params(new object[] { "店舗コード", p_ShopCode, "顧客コード", p_CusCode }));
                if (web.Rows.Count > 0) Global.Insert顧客マスタFromWEB(web.Rows[0], "読み検索");
            }
            return true;
        }
    }
}
