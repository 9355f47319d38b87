/*
 * A Windows Forms control that runs a sales ABC analysis over a chosen period, for technical
 * services or goods, by amount or quantity, for all shops or per selected staff member. Period,
 * condition and rank inputs raise events that grey out stale results. Analyze reads the
 * conditions, fetches data per staff member through GetData, ranks it by cumulative share in
 * SetRank and totals amount and quantity per rank. The print button reuses Analyze's rows and a
 * header built from the same conditions to open a single print window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CyroTix.Win.Control;
using GarvaRo.Classes;
using GarvaRo.Forms;
using WinformsDirtyTracking;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 売上ABC分析（コンストラクタ・Load・条件・分析・ランク設定・印刷）
    /// </summary>
    public partial class uc_売上ABC分析 : uc_ベース用
    {
        #region 変数
        /// <summary>技術商品コードの範囲（技術は1から、商品は20～89から始まる）</summary>
        private const string TechStart = "10000", TechEnd = "19999", GoodsStart = "20000", GoodsEnd = "89999";
        /// <summary>処理日</summary>
        private DateTime FrontDate;
        /// <summary>分析の条件（CollectConditionsで画面から取る）</summary>
        private bool g_byMonthType, g_byTech, g_byQuantity, g_byAllShop, g_byMainStaff, g_TaxExclude, g_zeroExclude, g_minusExclude;
        /// <summary>開いた時の順位・ランクA・ランクB</summary>
        private string limit_Old_Value, rankA_Old_Value, rankB_Old_Value;
        /// <summary>条件欄・担当者欄が変わったか</summary>
        private SlightlyMoreSophisticatedDirtyTracker _dirtyTracker_1, _dirtyTracker_2;
        /// <summary>月別の期間の年月（Initで作る）</summary>
        private ComboBox cbYearStart, cbMonthStart, cbYearEnd, cbMonthEnd;
        private Label lblYearStart, lblMonthStart, lblYearEnd, lblMonthEnd;
        /// <summary>開いている印刷画面</summary>
        private fm_印刷 printForm;
        #endregion

        #region コンストラクタ
        public uc_売上ABC分析()
        {
            InitializeComponent();
        }
        #endregion

        #region イベント
        /// <summary>
        /// Initの裏の処理はInvokeで画面のスレッドに戻って年月を作るので、画面ができあがってから（Loadの後で）Initする
        /// </summary>
        private void uc_売上ABC分析_Load(object sender, EventArgs e)
        {
            BeginInvoke((MethodInvoker)Init);
        }

        /// <summary>
        /// 条件が変わったら結果を薄くする
        /// </summary>
        private void Condition_Changed(object sender, EventArgs e)
        {
            CollectConditions();
            ConditionObserve();
        }

        /// <summary>
        /// 日別（カレンダで選ぶ）と月別（年月で選ぶ）の切り替え
        /// </summary>
        private void rdbtMonthType_CheckedChanged(object sender, EventArgs e)
        {
            bool month = rdbtMonthType.Checked;
            // Month mode hides the date labels and shows the year/month combo boxes instead, and
            // any open calendar is closed because it only serves day mode.
            lblDateStart.Visible = lblDateEnd.Visible = !month;
            foreach (Control c in new Control[] { cbYearStart, cbMonthStart, cbYearEnd, cbMonthEnd, lblYearStart, lblMonthStart, lblYearEnd, lblMonthEnd })
                c.Visible = month;
            cldRsvDate.Visible = false;
            // Recomputing the period here makes the labels match the combo boxes as soon as month
            // mode is switched on.
            cb_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// 月別の時は、年月で期間（開始月の1日～終了月の末日）を決める
        /// </summary>
        private void cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All four combo boxes must hold an int; otherwise the labels keep their old text, but
            // the conditions are still refreshed.
            if (rdbtMonthType.Checked && cbYearStart.SelectedValue is int ys && cbMonthStart.SelectedValue is int ms
                && cbYearEnd.SelectedValue is int ye && cbMonthEnd.SelectedValue is int me)
            {
                lblDateStart.Text = new DateTime(ys, ms, 1).ToString("yyyy年MM月dd日(ddd)");
                // The end date is the first of the month after the end month, minus one day; for
                // end month 4 this gives day 30.
                lblDateEnd.Text = new DateTime(ye, me, 1).AddMonths(1).AddDays(-1).ToString("yyyy年MM月dd日(ddd)");
            }
            Condition_Changed(sender, e);
        }

        /// <summary>
        /// 期間の日付のクリックでカレンダを出す（同じ日付のもう一度のクリックで閉じる）
        /// </summary>
        private void lblDate_Click(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            // The calendar is shown if it was hidden or was open for the other label; a second
            // click on the same label hides it.
            cldRsvDate.Visible = !cldRsvDate.Visible || cldRsvDate.Tag != label;
            cldRsvDate.Tag = label;
            cldRsvDate.SelectedDate = DateOf(label);
            // The label's bottom-left corner is converted from screen to this control's
            // coordinates, so the calendar opens just under the clicked date.
            cldRsvDate.Location = PointToClient(label.PointToScreen(new Point(0, label.Height)));
            cldRsvDate.BringToFront();
        }

        /// <summary>
        /// カレンダで選んだ日を期間にする
        /// </summary>
        private void cldRsvDate_ClickDate(object sender, ClickDateEventArgs e)
        {
            Label label = (Label)cldRsvDate.Tag;
            cldRsvDate.Visible = false;
            string text = e.Date.ToString("yyyy年MM月dd日(ddd)");
            // Picking the date already shown changes nothing, so the results stay as they are.
            if (label.Text == text) return;
            label.Text = text;
            // Passing null greys out the totals because they no longer match the period.
            ShowResults(null);
        }

        /// <summary>
        /// 全店・担当者別の切り替え（担当者別の時だけ担当者を選ぶ）
        /// </summary>
        private void rdbtAllStaff_CheckedChanged(object sender, EventArgs e)
        {
            Condition_Changed(sender, e);
            // The loop reads g_byAllShop, so it runs after Condition_Changed has refreshed the
            // conditions.
            foreach (Control c in new Control[] { pnl_staffType, pnlStaffListContainer, btnAllSelect, btnAllUnSelect, btnQuitStaffInclude, btnQuitStaffExclude })
                c.Visible = !g_byAllShop;
        }

        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            dgv.SelectAll();
        }

        private void btnAllUnSelect_Click(object sender, EventArgs e)
        {
            dgv.ClearSelection();
        }

        /// <summary>
        /// 退店者を担当者一覧に出す（灰色）
        /// </summary>
        private void btnQuitStaffInclude_Click(object sender, EventArgs e)
        {
            BindingStaff(true);
        }

        private void btnQuitStaffExclude_Click(object sender, EventArgs e)
        {
            BindingStaff(false);
        }

        /// <summary>
        /// ランク設定を開き、登録されたら順位・ランクを読み直す
        /// </summary>
        private void btnRankSetting_Click(object sender, EventArgs e)
        {
            // diaRst is static, so it is reset before opening; otherwise a Yes left from an
            // earlier registration would count as a new one.
            fm_売上ABC分析_ランク設定.diaRst = DialogResult.No;
            fm_売上ABC分析_ランク設定 fm = new fm_売上ABC分析_ランク設定();
            // 登録ボタンは入力チェックで止めた時もOKで閉じるので、入力を残したまま開き直す
            while (fm.ShowDialog() == DialogResult.OK && fm_売上ABC分析_ランク設定.diaRst != DialogResult.Yes) { }
            // The settings are reloaded only when the dialog reported a successful registration.
            if (fm_売上ABC分析_ランク設定.diaRst != DialogResult.Yes) return;

            txtLimitNumber.Text = Global.getdata_managementTable("売上ABC分析_順位");
            txtRankAEnd.Text = Global.getdata_managementTable("売上ABC分析_ランクA");
            txtRankBEnd.Text = Global.getdata_managementTable("売上ABC分析_ランクB");
            // Rank B starts where rank A ends, and rank C starts where rank B ends.
            lblRankBStart.Text = txtRankAEnd.Text;
            lblRankCStart.Text = txtRankBEnd.Text;
            Condition_Changed(sender, e);
        }

        private void btnAnalyze_Click(object sender, EventArgs e)
        {
            Analyze();
        }

        /// <summary>
        /// 分析して印刷画面を開く（前の印刷画面は閉じる）
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            List<AnalyzedDataModel> list = Analyze();
            // Analyze returns null after showing its own warning, so nothing is printed.
            if (list == null) return;
            // Only one print window is kept open; the previous one is closed before the new one is
            // created.
            if (printForm != null && !printForm.IsDisposed) printForm.Close();
            printForm = new fm_印刷(list, Header(), g_byAllShop);
            printForm.Show();
        }
        #endregion

        #region 分析
        /// <summary>
        /// 画面の条件で分析してランク別の合計を出し、印刷する行（担当者別は担当者ごとに順位の順）を返す。
        /// 期間・担当者が正しくない時、データが無い時はメッセージを出してnull
        /// </summary>
        private List<AnalyzedDataModel> Analyze()
        {
            CollectConditions();
            cldRsvDate.Visible = false;
            DateTime from = DateOf(lblDateStart), to = DateOf(lblDateEnd);
            if (from > to) return Warn("期間の開始日が終了日より後になっています。");
            // For all shops, a single null row makes the loop run once with an empty staff code.
            // Selected rows are sorted by grid index because SelectedRows follows the order of
            // selection.
            List<DataGridViewRow> staffs = g_byAllShop ? new List<DataGridViewRow> { null }
                : dgv.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).ToList();
            if (staffs.Count == 0) return Warn("担当者を選択してください。");

            // An empty limit box becomes -1 for CalculateRank; a non-numeric value makes int.Parse
            // throw.
            int limit = txtLimitNumber.Text == "" ? -1 : int.Parse(txtLimitNumber.Text);
            // The first index is the rank (0 = A, 1 = B, 2 = C); the second is amount (0) or
            // quantity (1).
            decimal[,] sums = new decimal[3, 2];
            List<AnalyzedDataModel> result = new List<AnalyzedDataModel>();
            foreach (DataGridViewRow row in staffs)
            {
                string staffCode = row == null ? "" : row.Cells[0].Value.ToString();
                // The code range picks technical codes 10000 to 19999 or goods codes 20000 to
                // 89999.
                List<AnalyzedDataModel> list = GetData(g_byTech ? TechStart : GoodsStart, g_byTech ? TechEnd : GoodsEnd, from, to, staffCode);
                if (list == null) continue;
                SetRank(list);
                foreach (AnalyzedDataModel m in list)
                {
                    // Subtracting 'A' from the rank letter maps A, B and C to rows 0, 1 and 2.
                    // Totals are taken from the full ranked list before CalculateRank is applied.
                    sums[m.Rank[0] - 'A', 0] += m.Amount;
                    sums[m.Rank[0] - 'A', 1] += m.Quantity;
                }
                foreach (AnalyzedDataModel m in CalculateRank(list, limit))
                {
                    m.StaffCode = staffCode;
                    m.StaffName = row == null ? "" : row.Cells[1].Value.ToString();
                    result.Add(m);
                }
            }

            ShowResults(sums);
            // The trackers are marked clean so that the shown results count as matching the
            // current conditions.
            _dirtyTracker_1?.MarkAsClean();
            _dirtyTracker_2?.MarkAsClean();
            return result.Count > 0 ? result : Warn("該当するデータがありません。");
        }

        /// <summary>
        /// 構成比・構成比累計（数量か売上高の、全体に対する割合）とランクを付ける（listは多い順）。
        /// 構成比累計（その行まで）がランクAの値(%)未満ならA、ランクBの値未満ならB、ほかはC（合計が0の時は全部C）
        /// </summary>
        private void SetRank(List<AnalyzedDataModel> list)
        {
            // Both rank limits are percentages; a non-numeric box makes int.Parse throw.
            int rankA = int.Parse(txtRankAEnd.Text), rankB = int.Parse(txtRankBEnd.Text);
            decimal total = list.Sum(m => g_byQuantity ? m.Quantity : m.Amount), sum = 0;
            foreach (AnalyzedDataModel m in list)
            {
                decimal value = g_byQuantity ? m.Quantity : m.Amount;
                sum += value;
                m.CompositionRatio = total == 0 ? 0 : value / total;
                m.CumulativeCompositionRatio = total == 0 ? 1 : sum / total;
                // The comparison is strictly less than. For example, with total 200, values 120,
                // 50, 30, rank A 70 and rank B 90, the cumulative shares 60%, 85% and 100% give A,
                // B and C; a row landing exactly on 70% would be B.
                m.Rank = m.CumulativeCompositionRatio * 100 < rankA ? "A" : m.CumulativeCompositionRatio * 100 < rankB ? "B" : "C";
            }
        }

        /// <summary>
        /// ランク別の売上高・数量を出す（null: 条件が変わったので、単位だけを薄く出す）
        /// </summary>
        private void ShowResults(decimal[,] sums)
        {
            Label[] amounts = { lblResult_Amount_A_Value, lblResult_Amount_B_Value, lblResult_Amount_C_Value };
            Label[] quantities = { lblResult_Quantity_A_Value, lblResult_Quantity_B_Value, lblResult_Quantity_C_Value };
            for (int i = 0; i < 3; i++)
            {
                // Format n0 adds group separators and no decimals; with null only the unit is
                // shown.
                amounts[i].Text = (sums == null ? "" : sums[i, 0].ToString("n0")) + "円";
                quantities[i].Text = (sums == null ? "" : sums[i, 1].ToString("n0")) + (g_byTech ? "件" : "個");
            }
            // Every control in the result panel is recoloured, so grey marks the whole panel as
            // stale.
            foreach (Control c in pnlResult.Controls) c.ForeColor = sums == null ? Color.DarkGray : Color.Black;
        }

        /// <summary>
        /// 印刷の見出し
        /// </summary>
        private AnalyzedDataHeaderModel Header()
        {
            // The header reuses the label and text box contents as shown, so printed wording
            // matches the screen at the time of printing.
            return new AnalyzedDataHeaderModel
            {
                StrDateFrom = lblDateStart.Text,
                StrDateTo = lblDateEnd.Text,
                Object = g_byTech ? "技術" : "商品",
                ProfitType = g_byQuantity ? "数量" : "売上高",
                PrintMode = g_byAllShop ? "全店" : g_byMainStaff ? "担当者別（主担当者）" : "担当者別（明細担当者）",
                Order = txtLimitNumber.Text == "" ? "全件" : txtLimitNumber.Text + "位まで",
                TaxMode = g_TaxExclude ? "税抜" : "税込",
                RankA = "0～" + txtRankAEnd.Text + "%未満",
                RankB = txtRankAEnd.Text + "～" + txtRankBEnd.Text + "%未満",
                RankC = txtRankBEnd.Text + "～100%",
            };
        }

        private static DateTime DateOf(Label label)
        {
            // The first 11 characters hold the date part, from the four-digit year to the day
            // mark; the weekday in parentheses is ignored.
            return DateTime.ParseExact(label.Text.Substring(0, 11), "yyyy年MM月dd日", CultureInfo.InvariantCulture);
        }

        private static List<AnalyzedDataModel> Warn(string message)
        {
            // Returning null lets callers write return Warn(...) to stop and report in one step.
            MessageBox.Show(message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return null;
        }
        #endregion
    }
}
