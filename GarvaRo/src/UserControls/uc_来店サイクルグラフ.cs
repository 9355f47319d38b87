/*
 * Shows average visit-cycle days as three line charts (all, female, male) and a table of labels,
 * each with up to three series: all customers, members and non-members. On load it reads the
 * closing day and a settings flag, then fills the year and month selectors with the months that
 * can be chosen. The search button runs OdaMain under a wait cursor. RaitenSet turns the chosen
 * month into date bounds and code-range strings, using 月初 and 月末 to honour the closing day.
 * ScreenClear runs on load and on F5, and function keys F1–F12 are routed to the buttons of the
 * same name.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using GarvaRo.Forms;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 来店サイクルグラフ（選んだ月までの12期間の平均来店サイクル日数。1期間は12か月）
    /// </summary>
    public partial class uc_来店サイクルグラフ : uc_ベース用
    {
        #region 変数
        /// <summary>売上の締日（管理テーブルの売上締日。空なら99:月末締め）</summary>
        private string uriage_Shime = "99";
        /// <summary>asmobiを使う（変数テーブル 90025 が "1"）</summary>
        private string asmobi_Hensu = "";
        /// <summary>選べる年月（最初の売上月から12か月目～前月）</summary>
        private DateTime checkSentaku_Start, checkSentaku_End;
        /// <summary>期間の開始日・終了日と、その伝票コードの範囲（OdaMainが1か月ずつ進める）</summary>
        private DateTime dayStartDay, dayEndDay;
        private string strKaishiDay, strEndDay, strEndDay2;
        /// <summary>来店回数を数える来店期間全体の伝票コードの範囲</summary>
        private string strKaishiDay99, strEndDay99;
        /// <summary>グラフの値（x:期間の番号、y:平均来店サイクル日数）</summary>
        private int[] xp_全体_全体, xp_会員_全体, xp_非会員_全体, xp_全体_女性, xp_会員_女性, xp_非会員_女性, xp_全体_男性, xp_会員_男性, xp_非会員_男性;
        private float[] yp_全体_全体, yp_会員_全体, yp_非会員_全体, yp_全体_女性, yp_会員_女性, yp_非会員_女性, yp_全体_男性, yp_会員_男性, yp_非会員_男性;
        /// <summary>Y軸の範囲を決める各系列の最小・最大（全体・会員・非会員）</summary>
        private float[] y軸Min_全体 = new float[3], y軸Max_全体 = new float[3], y軸Min_女性 = new float[3], y軸Max_女性 = new float[3],
            y軸Min_男性 = new float[3], y軸Max_男性 = new float[3];
        /// <summary>期間ごとの表のラベル（添字は期間の番号）</summary>
        private Label[] lbl_全体_全体, lbl_会員_全体, lbl_非会員_全体, lbl_全体_女性, lbl_会員_女性, lbl_非会員_女性, lbl_全体_男性, lbl_会員_男性, lbl_非会員_男性,
            lbl_全体_開始, lbl_全体_終了, lbl_会員_開始, lbl_会員_終了, lbl_非会員_開始, lbl_非会員_終了;
        #endregion

        #region コンストラクタ
        public uc_来店サイクルグラフ()
        {
            InitializeComponent();
            // Each field holds 12 labels found by name with the suffix 0–11, so the table columns
            // line up with the 12 periods.
            lbl_全体_全体 = Labels("lbl_全体_全体"); lbl_会員_全体 = Labels("lbl_会員_全体"); lbl_非会員_全体 = Labels("lbl_非会員_全体");
            lbl_全体_女性 = Labels("lbl_全体_女性"); lbl_会員_女性 = Labels("lbl_会員_女性"); lbl_非会員_女性 = Labels("lbl_非会員_女性");
            lbl_全体_男性 = Labels("lbl_全体_男性"); lbl_会員_男性 = Labels("lbl_会員_男性"); lbl_非会員_男性 = Labels("lbl_非会員_男性");
            lbl_全体_開始 = Labels("lbl_全体_開始"); lbl_全体_終了 = Labels("lbl_全体_終了"); lbl_会員_開始 = Labels("lbl_会員_開始");
            lbl_会員_終了 = Labels("lbl_会員_終了"); lbl_非会員_開始 = Labels("lbl_非会員_開始"); lbl_非会員_終了 = Labels("lbl_非会員_終了");

            // 系列 0:全体 1:会員 2:非会員 を上の選択欄の色の折れ線にし、12期間を表の列に合わせる
            Color[] colors = { Color.Gray, Color.Orange, Color.Orchid };
            // The three charts get the same setup, and each needs at least three series in Group0,
            // indexed as all, member and non-member.
            foreach (C1.Win.C1Chart.C1Chart chart in new[] { c1Chart全体, c1Chart女性, c1Chart男性 })
            {
                for (int s = 0; s < 3; s++)
                {
                    C1.Win.C1Chart.ChartDataSeries series = chart.ChartGroups.Group0.ChartData.SeriesList[s];
                    series.LineStyle.Color = series.SymbolStyle.Color = colors[s];
                    series.LineStyle.Thickness = 2;
                }
                // An X axis from -0.5 to 11.5 puts the 12 points at x = 0..11 with half a unit of
                // margin at each end.
                chart.ChartArea.AxisX.Min = -0.5;
                chart.ChartArea.AxisX.Max = 11.5;
            }
            Load += uc_来店サイクルグラフ_Load;
        }

        /// <summary>名前の後ろに期間の番号 0～11 が付いたラベル</summary>
        private Label[] Labels(string name)
        {
            // Find searches nested controls under pnl, and taking [0] throws if no label with that
            // name exists, so the designer must contain every suffix from 0 to 11.
            return Enumerable.Range(0, 12).Select(i => (Label)pnl.Controls.Find(name + i, true)[0]).ToArray();
        }
        #endregion

        #region イベント
        private void uc_来店サイクルグラフ_Load(object sender, EventArgs e)
        {
            asmobi_Hensu = Global.GetHensuData("90025");
            string shime = Global.getdata_managementTable("売上締日");
            if (shime != "") uriage_Shime = shime;

            // 選べるのは、12か月分の売上がそろう月から前月まで
            DateTime front = DateTime.Parse(Global.GetFrontDate());
            // The latest selectable month is the first of the month before the front date; for
            // example, a front date of 2024-05-10 gives 2024-04-01.
            checkSentaku_End = new DateTime(front.Year, front.Month, 1).AddMonths(-1);
            DataTable dt = new DataTable();
            Utility.SelectSQL(new StringBuilder("SELECT MIN(売上日) AS 最初 FROM 売上テーブル WITH(NOLOCK)"), dt);
            checkSentaku_Start = checkSentaku_End;
            // MIN over an empty table returns DBNull, which fails the pattern, so the range
            // collapses to the single month checkSentaku_End.
            if (dt.Rows.Count > 0 && dt.Rows[0][0] is DateTime first)
            {
                // The earliest month is 11 months after the first sale month, so 12 months of
                // sales exist; for example, a first sale on 2023-02-15 gives 2024-01-01. If that
                // is not before the end month, the start stays at the end month.
                DateTime start = new DateTime(first.Year, first.Month, 1).AddMonths(11);
                if (start < checkSentaku_End) checkSentaku_Start = start;
            }
            // Only the years from the start month to the end month are offered.
            for (int y = checkSentaku_Start.Year; y <= checkSentaku_End.Year; y++) cmb年.Items.Add(y.ToString());
            cmb年.SelectedItem = checkSentaku_End.Year.ToString();
            cmb月.SelectedItem = checkSentaku_End.Month.ToString();
            cmb来店回数.SelectedIndex = 0;

            // asmobiを使わない店では会員・非会員の系列を出さない
            cmb_全体.SelectedIndex = 0;
            // Both selectors are also disabled, so without the flag the user cannot turn these
            // series back on.
            cmb_会員.SelectedIndex = cmb_非会員.SelectedIndex = asmobi_Hensu == "1" ? 0 : 1;
            cmb_会員.Enabled = cmb_非会員.Enabled = asmobi_Hensu == "1";
            ScreenClear();
        }

        /// <summary>検索</summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The finally block restores the cursor even when OdaMain throws.
            Cursor = Cursors.WaitCursor;
            try { OdaMain(); }
            finally { Cursor = Cursors.Default; }
        }

        /// <summary>F5 クリア</summary>
        private void btnF5_Click(object sender, EventArgs e)
        {
            ScreenClear();
        }

        /// <summary>F8 戻る</summary>
        private void btnF8_Click(object sender, EventArgs e)
        {
            // The flag is written to the ini file before closing, and the cast requires this
            // control to sit two parents below an fm_GarvaRo form.
            Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");
            ((fm_GarvaRo)Parent.Parent).Close();
        }

        /// <summary>F9 マニュアル</summary>
        private void btnF9_Click(object sender, EventArgs e)
        {
            Global.OpenURL(@"https://www.vendor.example/support/A2help/raitencyclegraph.html", @"C:\front\A2help\raitencyclegraph.html");
        }

        // 使わないファンクションキー（ボタンは押せない）
        private void btnF1_Click(object sender, EventArgs e) { }
        private void btnF2_Click(object sender, EventArgs e) { }
        private void btnF3_Click(object sender, EventArgs e) { }
        private void btnF4_Click(object sender, EventArgs e) { }
        private void btnF6_Click(object sender, EventArgs e) { }
        private void btnF7_Click(object sender, EventArgs e) { }
        private void btnF10_Click(object sender, EventArgs e) { }
        private void btnF11_Click(object sender, EventArgs e) { }
        private void btnF12_Click(object sender, EventArgs e) { }

        /// <summary>
        /// ファンクションキーで同じ名前のボタンを押す
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Modifier keys add high bits to keyData, so Shift+F5 and similar combinations fall
            // outside this range and go to the base handler. Otherwise "btn" + keyData gives names
            // such as btnF5, and returning true stops further handling of the key.
            if (keyData >= Keys.F1 && keyData <= Keys.F12)
            {
                ((Button)pnlFunction.Controls["btn" + keyData]).PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 処理
        /// <summary>
        /// グラフと表を空にする（グラフは次の検索まで隠す）
        /// </summary>
        private void ScreenClear()
        {
            foreach (Panel panel in new[] { panel5, panel6, panel8 })
            {
                foreach (Control c in panel.Controls)
                {
                    // Only controls whose names start with lbl_ are reset, so fixed captions in
                    // these panels keep their text, and colours go back to black.
                    if (!c.Name.StartsWith("lbl_")) continue;
                    c.Text = "";
                    c.ForeColor = Color.Black;
                }
            }
            // Fresh 12-element arrays start at zero, with one slot per period.
            xp_全体_全体 = new int[12]; xp_会員_全体 = new int[12]; xp_非会員_全体 = new int[12];
            xp_全体_女性 = new int[12]; xp_会員_女性 = new int[12]; xp_非会員_女性 = new int[12];
            xp_全体_男性 = new int[12]; xp_会員_男性 = new int[12]; xp_非会員_男性 = new int[12];
            yp_全体_全体 = new float[12]; yp_会員_全体 = new float[12]; yp_非会員_全体 = new float[12];
            yp_全体_女性 = new float[12]; yp_会員_女性 = new float[12]; yp_非会員_女性 = new float[12];
            yp_全体_男性 = new float[12]; yp_会員_男性 = new float[12]; yp_非会員_男性 = new float[12];
            foreach (C1.Win.C1Chart.C1Chart chart in new[] { c1Chart全体, c1Chart女性, c1Chart男性 })
            {
                // Group0 is hidden and every series is emptied, so no earlier result shows until
                // the next search supplies data.
                chart.ChartGroups.Group0.Visible = false;
                foreach (C1.Win.C1Chart.ChartDataSeries series in chart.ChartGroups.Group0.ChartData.SeriesList)
                {
                    series.X.CopyDataIn(new int[0]);
                    series.Y.CopyDataIn(new float[0]);
                }
            }
        }

        /// <summary>
        /// 選んだ年月から来店期間を決める。来店期間は選んだ月までの23か月で、
        /// 最初の期間はその初めの12か月（OdaMainが1か月ずつずらして12期間にする）
        /// </summary>
        private void RaitenSet()
        {
            // Nothing happens when either selector has no selection, and the previous bounds stay
            // in place.
            if (cmb年.SelectedItem == null || cmb月.SelectedItem == null) return;
            DateTime month = new DateTime(int.Parse(cmb年.SelectedItem.ToString()), int.Parse(cmb月.SelectedItem.ToString()), 1);
            // With month-end closing and December 2024 chosen, dayStartDay is 2023-02-01 and
            // dayEndDay is 2024-01-31. That gives strKaishiDay "202302010000", strEndDay
            // "202401319999" and strEndDay99 "202412319999", where the 0000/9999 suffixes cover
            // every code of the first and last day.
            dayStartDay = 月初(month.AddMonths(-22));
            dayEndDay = 月末(month.AddMonths(-11));
            strKaishiDay = strKaishiDay99 = dayStartDay.ToString("yyyyMMdd0000");
            strEndDay = dayEndDay.ToString("yyyyMMdd9999");
            strEndDay99 = 月末(month).ToString("yyyyMMdd9999");
            lbl_来店期間開始.Text = month.AddMonths(-22).ToString("yyyy年MM月");
        }

        /// <summary>締日で区切ったその月の初日</summary>
        private DateTime 月初(DateTime month)
        {
            // With closing day 20, the month 2023-02 starts on 2023-01-21, the day after the
            // previous month's closing.
            return uriage_Shime == "99" ? month : 月末(month.AddMonths(-1)).AddDays(1);
        }

        /// <summary>締日で区切ったその月の最終日</summary>
        private DateTime 月末(DateTime month)
        {
            // Month-end closing gives the last calendar day, which requires month to be the first
            // of a month. Otherwise the result is the closing day of the same month; for example,
            // closing day 20 gives 2024-01-20 for January 2024.
            return uriage_Shime == "99" ? month.AddMonths(1).AddDays(-1) : new DateTime(month.Year, month.Month, int.Parse(uriage_Shime));
        }
        #endregion
    }
}
