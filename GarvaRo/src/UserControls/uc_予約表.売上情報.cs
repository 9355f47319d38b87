/*
 * Fills the reservation screen's sales panels for one day: a per-staff sales grid with a totals
 * row beneath it, and labels for treatment, product and overall sales, customer counts, payment
 * amounts and payment-method counts. Every figure is queried from the sales tables by matching
 * 伝票コード values that begin with the day's digits, built by stripping slashes from the date and
 * appending a LIKE wildcard. DispStaffSale reads the staff master, asks GetSaleSumStaff for each
 * employee's total and lays out two stacked grids. DispSalesDaily drives GetDailySale,
 * GetDailySale2 and the three GetDailyCount methods and writes their results to labels. Both
 * display methods catch exceptions and pass them to Utility.ErrLog, so a failed step leaves
 * whatever had been drawn up to that point, and the header-click handler only swaps ▲/▼ marks in
 * two header texts.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Classes;

namespace GarvaRo.UserControls
{
    public partial class uc_予約表 : uc_ベース用
    {
        #region メソッド
        #region 売上情報
        /// <summary>
        /// スタッフ別の売上情報を表示する
        /// </summary>
        /// <param name="strDate">処理日</param>
        private void DispStaffSale(string strDate)
        {
            // Everything below runs inside one try block; any exception, such as a failed query or
            // an employee code shorter than three characters, is logged and the grids keep
            // whatever state they had reached.
            try
            {
                // スタッフ別の売上情報をクリアする
                this.dgvStaffSaleTotal.Rows.Clear();
                // The totals grid is emptied first, so after a successful run it holds only the
                // single 合計 row added near the end.
                this.dgvStaffSaleTotal.BackgroundColor = Color.White;

                // 明細担当者列のソート表示をクリアする
                this.dgvStaffSale.Columns[1].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;

                // 総売上列のソート表示をクリアする
                this.dgvStaffSale.Columns[2].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;

                List<SqlParameter> sqlParams = new List<SqlParameter>();
                DataTable dtExcute = new DataTable();
                StringBuilder sbSQL = new StringBuilder();

                sqlParams = new List<SqlParameter>();
                sbSQL = new StringBuilder();
                dtExcute = new DataTable();

                // 従業者テーブルから従業者情報の取得
                if (this.strYoyakuNarabi == "1" && DateTime.Parse(strDate) <= DateTime.Now)
                {
                    // 出社入力１＝出稼動　出力順でソート
                    sbSQL.Append(@"
SELECT
    従業者コード,
    CONVERT(VARCHAR(50), CASE 出社入力 WHEN '1' THEN '0' ELSE '1' END) + CONVERT(VARCHAR(50), 出力順) + CONVERT(VARCHAR(50), 従業者コード) AS 表示順,
    色コード,
    呼名,
    CASE WHEN ISNULL(枠数, 0) <> 0 THEN 枠数 ELSE 1 END AS 枠数,
    退店日,
    予約
FROM
    従業者マスタ WITH(NOLOCK)
ORDER BY
    表示順
" );
                }
                else
                {
                    // Here the sort key is 出力順 followed by 従業者コード, both converted to text, so
                    // ORDER BY compares them as strings; the branch above prefixes '0' for
                    // employees whose 出社入力 is '1' and '1' for everyone else, and is taken only
                    // when strYoyakuNarabi is "1" and the date is not in the future. 枠数 comes back
                    // as 1 when it is null or zero.
                    sbSQL.Append(@"
SELECT
    従業者コード,
    CONVERT(VARCHAR(50), 出力順) + CONVERT(VARCHAR(50), 従業者コード) AS 表示順,
    色コード,
    呼名,
    CASE WHEN ISNULL(枠数, 0) <> 0 THEN 枠数 ELSE 1 END AS 枠数,
    退店日,
    予約
FROM
    従業者マスタ WITH(NOLOCK)
ORDER BY
    表示順
" );
                }
                // The query takes no parameters, so the empty list is passed; rows arrive in 表示順
                // order.
                Utility.SelectSQL(sbSQL, dtExcute, sqlParams);

                // 従業者毎の売上表示用テーブルの作成
                DataTable dt = new DataTable();
                // These column names become the grid's header texts; the ▼ on the sales column
                // matches the descending sort applied at the end and the header texts the click
                // handler toggles.
                dt.Columns.Add("明細担当者", Type.GetType("System.String"));
                dt.Columns.Add("▼総売上(税抜)", Type.GetType("System.Decimal"));

                // Running sum of the sales of the rows actually listed, later written to the
                // totals grid.
                decimal decTotal;
                decTotal = 0;

                for (int i = 0; i < dtExcute.Rows.Count; i++)
                {
                    // Length of the employee code, used to take its last three characters; a code
                    // shorter than three characters makes Substring throw and ends the whole
                    // display.
                    int cnt = dtExcute.Rows[i]["従業者コード"].ToString().Length;
                    // スタッフ売上合計額を計算する
                    decimal decSale = this.GetSaleSumStaff(this.cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), dtExcute.Rows[i]["従業者コード"].ToString());
                    // An employee is listed when they have any sales, or when they have a code not
                    // ending in "999", an empty 退店日 and 予約 equal to "1"; so someone with a 退店日 but
                    // with sales still appears, while an active bookable employee with no sales
                    // appears with 0. The per-staff figure is computed for cldRsvDate's selected
                    // date formatted yyyy/MM/dd.
                    if (decSale != 0 || (dtExcute.Rows[i]["従業者コード"].ToString().Substring((cnt - 3), 3) != "999" && dtExcute.Rows[i]["退店日"].ToString() == "" && dtExcute.Rows[i]["予約"].ToString() == "1"))
                    {
                        // Only listed employees are added, so the total equals the sum of the
                        // visible rows.
                        decTotal = decTotal + decSale;
                        dt.Rows.Add(new object[] { dtExcute.Rows[i]["呼名"].ToString(), decSale });
                    }
                }

                // スタッフ別売上グリッドに表示する
                this.dgvStaffSale.DataSource = dt;
                // Indexes 3 and 4 are the staff-name and sales columns as used throughout this
                // file, including the header-click handler; columns 1 and 2 are the ones whose
                // sort glyphs were cleared above.
                this.dgvStaffSale.Columns[3].Width = 94;
                this.dgvStaffSale.Columns[4].Width = 106;
                // "c" formats the sales as currency in the current culture, right-aligned; the
                // white selection background keeps a clicked cell looking unselected.
                this.dgvStaffSale.Columns[4].DefaultCellStyle.Format = "c";
                this.dgvStaffSale.Columns[4].DefaultCellStyle.FormatProvider = System.Globalization.CultureInfo.CurrentCulture;
                this.dgvStaffSale.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvStaffSale.Columns[3].DefaultCellStyle.SelectionBackColor = Color.White;
                this.dgvStaffSale.Columns[4].DefaultCellStyle.SelectionBackColor = Color.White;

                // Sized to show every row without scrolling: row count times the template row
                // height plus the header height.
                this.dgvStaffSale.Height = this.dgvStaffSale.Rows.Count * this.dgvStaffSale.RowTemplate.Height + this.dgvStaffSale.ColumnHeadersHeight;
                // Capped at the primary screen's working height minus 350 pixels so the grid and
                // the totals row under it stay on screen; past that the grid scrolls.
                if (this.dgvStaffSale.Height > (Screen.PrimaryScreen.WorkingArea.Height - 350)) this.dgvStaffSale.Height = Screen.PrimaryScreen.WorkingArea.Height - 350;
                // Trims the body to a whole multiple of 23 pixels so no partial row shows at the
                // bottom; e.g. a capped height of 700 with a 25-pixel header leaves 675, 675 % 23
                // = 8, so the height becomes 692.
                this.dgvStaffSale.Height -= (this.dgvStaffSale.Height - this.dgvStaffSale.ColumnHeadersHeight) % 23;

                // スタッフ別売上表示用グリッドに合計額を表示する
                this.dgvStaffSaleTotal.Rows.Add();
                // Row 0 of the totals grid: a text sort index, the label, then the decimal total.
                this.dgvStaffSaleTotal[0, 0].Value = "0";   // ソート用順番インデックス
                this.dgvStaffSaleTotal[1, 0].Value = "合計";
                this.dgvStaffSaleTotal[2, 0].Value = decTotal;

                // 表の大きさを合わせる
                this.dgvStaffSaleTotal.Top = this.dgvStaffSale.Top + this.dgvStaffSale.Height - 1;
                // Sorting the sales column descending puts the highest earner first, replacing the
                // 表示順 order from the query.
                this.dgvStaffSale.Sort(this.dgvStaffSale.Columns[4], ListSortDirection.Descending);
            }
            catch (Exception err)
            {
                // Errors are only logged; nothing is rethrown, so the caller carries on.
                Utility.ErrLog(err.ToString());
            }
        }

        /// <summary>
        /// 明細担当者、総売上(税抜)ヘッダークリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvStaffSale_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only header texts change here: the clicked column toggles its direction mark and the
            // other column loses its mark. Any column index other than 3 is handled as the sales
            // column.
            if (e.ColumnIndex == 3) // 明細担当者ヘッダーをクリックした
            {
                // A header with no mark or with ▼ becomes ▲, and ▲ becomes ▼, so the first click
                // on an unmarked column shows ▲.
                if (this.dgvStaffSale.Columns[3].HeaderText == "明細担当者" ||
                    this.dgvStaffSale.Columns[3].HeaderText == "▼明細担当者")
                {
                    this.dgvStaffSale.Columns[3].HeaderText = "▲明細担当者";
                }
                else
                {
                    this.dgvStaffSale.Columns[3].HeaderText = "▼明細担当者";
                }

                // Clearing the other header's mark keeps at most one of the two headers marked.
                this.dgvStaffSale.Columns[4].HeaderText = "総売上(税抜)";
            }
            else // 総売上ヘッダーをクリックした
            {
                if (this.dgvStaffSale.Columns[4].HeaderText == "総売上(税抜)" ||
                    this.dgvStaffSale.Columns[4].HeaderText == "▼総売上(税抜)")
                {
                    this.dgvStaffSale.Columns[4].HeaderText = "▲総売上(税抜)";
                }
                else
                {
                    this.dgvStaffSale.Columns[4].HeaderText = "▼総売上(税抜)";
                }

                // Likewise the staff header loses its mark when the sales header is clicked.
                this.dgvStaffSale.Columns[3].HeaderText = "明細担当者";
            }
        }

        /// <summary>
        /// スタッフの売上合計額を取得する
        /// 明細者分配額 + 主技術者分配額
        /// </summary>
        /// <param name="strDate">処理日</param>
        /// <param name="strStaffCode">従業者コード</param>
        /// <returns>スタッフの売上合計額</returns>
        private decimal GetSaleSumStaff(string strDate, string strStaffCode)
        {
            // Both parts start at 0 and end up 0 when a query yields no value, so a staff member
            // with no slips that day gets 0.
            decimal decMeisaiAmount = 0;    // 明細者分配額
            decimal decShuAmount = 0;       // 主技術者分配額

            List<SqlParameter> sqlParam = new List<SqlParameter>();
            // Slashes are removed and % appended, so "yyyy/MM/dd" becomes "yyyyMMdd%" and LIKE
            // matches every 伝票コード beginning with that day's digits.
            strDate = strDate.Replace("/", "") + "%";
            sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("伝票コード", SqlDbType.NVarChar), strDate));
            // An empty staff code adds neither parameter nor filter, so the result becomes the
            // whole day's total across all staff.
            if (strStaffCode != "")
                sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.NVarChar), strStaffCode));

            DataTable dtVoucher = new DataTable();
            string sqlStaffCodeWhere = "";
            // The same filter text goes into both queries, so both pick detail rows by 明細担当者コード.
            if (strStaffCode != "")
                sqlStaffCodeWhere = " AND 明細担当者コード = @従業者コード";

            StringBuilder sbSQL = new StringBuilder();
            sbSQL.AppendFormat(@"
SELECT
    SUM([明細者分配額]) AS 売上
FROM
    売上明細テーブル WITH(NOLOCK)
WHERE
    伝票コード LIKE @伝票コード
    {0}
", sqlStaffCodeWhere);

            // First query: the sum of 明細者分配額 over the matching detail rows.
            Utility.SelectSQL(sbSQL, dtVoucher, sqlParam);

            // Fresh parameter objects are built for the second query rather than reusing the first
            // list.
            sqlParam = new List<SqlParameter>();
            sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("伝票コード", SqlDbType.NVarChar), strDate));
            if (strStaffCode != "")
                sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.NVarChar), strStaffCode));

            // SUM over no rows yields one NULL; its text is empty, TryParse fails and sets
            // decMeisaiAmount to 0.
            if (dtVoucher.Rows.Count > 0)
                decimal.TryParse(dtVoucher.Rows[0]["売上"].ToString(), out decMeisaiAmount);

            // 主技術者分配額を加算
            sbSQL = new StringBuilder();
            dtVoucher = new DataTable();

            // Second query joins header and detail rows on 伝票コード and sums 主技術者分配額 for detail rows
            // whose 明細担当者コード is this staff member.
            sbSQL.AppendFormat(@"
SELECT
    SUM([主技術者分配額]) AS 売上
FROM
    売上テーブル WITH(NOLOCK)
    INNER JOIN 売上明細テーブル
        ON 売上テーブル.伝票コード = 売上明細テーブル.伝票コード
WHERE
    売上テーブル.伝票コード LIKE @伝票コード
    {0}
" , sqlStaffCodeWhere);

            Utility.SelectSQL(sbSQL, dtVoucher, sqlParam);
            if (dtVoucher.Rows.Count > 0)
                decimal.TryParse(dtVoucher.Rows[0]["売上"].ToString(), out decShuAmount);

            // Sum of both parts, e.g. 12,000 in detail shares plus 3,000 in main-technician shares
            // returns 15,000.
            return decMeisaiAmount + decShuAmount;
        }

        /// <summary>
        /// 売上情報を表示する
        /// </summary>
        /// <param name="strDate">処理日</param>
        private void DispSalesDaily(string strDate)
        {
            // Sections run in order, each querying and writing its own labels; an exception in one
            // is logged and the labels of later sections are left as they were.
            try
            {
                #region 施術売上
                // Each total starts at 0 before its GetDailySale call.
                decimal decTechNetSale;     // 施術純売上
                decimal decTechTax;         // 施術消費税
                decimal decTechDiscount;    // 施術値引額

                decTechNetSale = 0;
                decTechTax = 0;
                decTechDiscount = 0;

                // 施術売上関連の集計
                this.GetDailySale(strDate, "0", ref decTechNetSale, ref decTechTax, ref decTechDiscount);

                // Composite format: a literal backslash, a space, then the value with thousands
                // separators and no decimals, e.g. 1234567.4 shows as "\ 1,234,567".
                this.lblTechNetSale.Text = string.Format("\\ {0:#,0}", decTechNetSale);
                this.lblTechTax.Text = string.Format("\\ {0:#,0}", decTechTax);
                this.lblTechDiscount.Text = string.Format("\\ {0:#,0}", decTechDiscount);
                // The gross figure is net plus discount and the tax-inclusive figure is net plus
                // tax; e.g. net 10,000, discount 500 and tax 1,000 give 10,500 and 11,000.
                this.lblTechSale.Text = string.Format("\\ {0:#,0}", decTechNetSale + decTechDiscount);
                this.lblTechDiscount.Text = string.Format("\\ {0:#,0}", decTechDiscount);
                this.lblTechSaleTax.Text = string.Format("\\ {0:#,0}", decTechNetSale + decTechTax);
                #endregion

                #region 商品売上
                decimal decItemNetSale;     // 商品純売上
                decimal decItemTax;         // 商品消費税
                decimal decItemDiscount;    // 商品値引額

                decItemNetSale = 0;
                decItemTax = 0;
                decItemDiscount = 0;

                // 商品売上関連の集計
                this.GetDailySale(strDate, "1", ref decItemNetSale, ref decItemTax, ref decItemDiscount);

                this.lblItemNetSale.Text = string.Format("\\ {0:#,0}", decItemNetSale);
                this.lblItemTax.Text = string.Format("\\ {0:#,0}", decItemTax);
                this.lblItemDiscount.Text = string.Format("\\ {0:#,0}", decItemDiscount);
                this.lblItemSale.Text = string.Format("\\ {0:#,0}", decItemNetSale + decItemDiscount);
                this.lblItemDiscount.Text = string.Format("\\ {0:#,0}", decItemDiscount);
                this.lblItemSaleTax.Text = string.Format("\\ {0:#,0}", decItemNetSale + decItemTax);
                #endregion

                #region 総合売上
                decimal decTotalNetSale;     // 総合純売上
                decimal decTotalTax;         // 総合消費税
                decimal decTotalDiscount;    // 総合値引額

                decTotalNetSale = 0;
                decTotalTax = 0;
                decTotalDiscount = 0;

                // 総合売上関連の集計
                this.GetDailySale(strDate, "2", ref decTotalNetSale, ref decTotalTax, ref decTotalDiscount);

                // Kind "2" applies no code filter, so the overall figures cover every detail row
                // of the day, including codes outside both the treatment and product ranges.
                this.lblTotalNetSale.Text = string.Format("\\ {0:#,0}", decTotalNetSale);
                this.lblTotalTax.Text = string.Format("\\ {0:#,0}", decTotalTax);
                this.lblTotalDiscount.Text = string.Format("\\ {0:#,0}", decTotalDiscount);
                this.lblTotalSale.Text = string.Format("\\ {0:#,0}", decTotalNetSale + decTotalDiscount);
                this.lblTotalDiscount.Text = string.Format("\\ {0:#,0}", decTotalDiscount);
                this.lblTotalSaleTax.Text = string.Format("\\ {0:#,0}", decTotalNetSale + decTotalTax);
                #endregion

                #region 客数
                // Kind "8" has no case in GetDailyCount's switch, so it counts every slip of the
                // day with a matching customer and then adds the summed 人数女 and 人数男.
                decimal cntTotal = this.GetDailyCount(strDate, "8");    // 総客数
                decimal cntItem;                                        // 物販客数
                decimal cntRepair;                                      // 直し客数

                // 予約数
                this.lblCountTarget.Text = string.Format("{0:#,0}人", this.GetDailyCount(strDate, "0"));

                // 当日予約数
                this.lblCountRsv.Text = string.Format("{0:#,0}人", this.GetDailyCount(strDate, "1"));

                // 新規客数
                this.lblCountNew.Text = string.Format("{0:#,0}人", this.GetDailyCount(strDate, "2"));

                // 女
                this.lblCountWomen.Text = string.Format("{0:#,0}人", this.GetDailyCount(strDate, "3"));

                // 男
                this.lblCountMen.Text = string.Format("{0:#,0}人", this.GetDailyCount(strDate, "4"));


                // 物販客数
                cntItem = this.GetDailyCount(strDate, "6");
                // Kept in a variable because it is also subtracted from the total below.
                this.lblCountItem.Text = string.Format("{0:#,0}人", cntItem);

                // 直し客数
                cntRepair = this.GetDailyCount(strDate, "7");
                // 化粧客 below is the total minus product-only and alteration customers, e.g. 40 - 6
                // - 2 = 34.
                this.lblCountRepair.Text = string.Format("{0:#,0}人", cntRepair);

                // 化粧客
                this.lblCountTotal.Text = string.Format("{0:#,0}人", cntTotal - cntItem - cntRepair);

                // カット
                this.lblCountTech1.Text = string.Format("{0:#,0}人", this.GetDailyCount2(strDate, "11"));

                // 顔メニュー
                this.lblCountTech2.Text = string.Format("{0:#,0}人", this.GetDailyCount2(strDate, "12"));

                // 化粧
                this.lblCountTech3.Text = string.Format("{0:#,0}人", this.GetDailyCount2(strDate, "13"));

                // 従来パック
                this.lblCountTech4.Text = string.Format("{0:#,0}人", this.GetDailyCount2(strDate, "14"));

                // その他
                this.lblCountTech5.Text = string.Format("{0:#,0}人", this.GetDailyCount2(strDate, "15"));

                // 物品
                this.lblCountItem1.Text = string.Format("{0:#,0}人", this.GetDailyCount2(strDate, "20"));
                #endregion

                #region 客単価
                // Each amount starts at 0 before GetDailySale2 fills it.
                decimal decCash;    // 現金
                decimal decCard;    // カード
                decimal decPrepaid; // プリペイド

                decCash = 0;
                decCard = 0;
                decPrepaid = 0;

                // 現金、カード、プリペイド関連の集計
                this.GetDailySale2(strDate, ref decCash, ref decCard, ref decPrepaid);

                // These are sums of 売上テーブル's 現金, カード and プリペイド columns, not of the detail rows
                // used above.
                this.lblCash.Text = string.Format("\\ {0:#,0}", decCash);
                this.lblCard.Text = string.Format("\\ {0:#,0}", decCard);
                this.lblPrepaid.Text = string.Format("\\ {0:#,0}", decPrepaid);
                #endregion

                #region 支払区分
                // 現金
                this.lblCountCash.Text = string.Format("{0:#,0}件", this.GetDailyCount3(strDate, "0"));

                // カード
                this.lblCountCard.Text = string.Format("{0:#,0}件", this.GetDailyCount3(strDate, "1"));

                // プリペイド
                this.lblCountPrepaid.Text = string.Format("{0:#,0}件", this.GetDailyCount3(strDate, "2"));
                #endregion
            }
            catch (Exception err)
            {
                // Logged only; nothing is rethrown.
                Utility.ErrLog(err.ToString());
            }
        }

        /// <summary>
        /// ラベルに設定する項目名
        /// </summary>
        /// <param name="strCode">項目名コード</param>
        /// <returns>項目名</returns>
        private string GetLabelName(string strCode)
        {
            // Returns an empty string when no row has the given code; with several rows, the first
            // one returned wins.
            string strLabel = "";

            List<SqlParameter> sqlParam = new List<SqlParameter>();
            sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("コード", SqlDbType.NVarChar), strCode));

            DataTable dtExcute = new DataTable();
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append(" SELECT コード名 FROM 項目名設定テーブル WITH(NOLOCK) WHERE コード = @コード ");

            Utility.SelectSQL(sbSQL, dtExcute, sqlParam);

            if (dtExcute.Rows.Count > 0)
                strLabel = dtExcute.Rows[0]["コード名"].ToString();

            return strLabel;
        }

        /// <summary>
        /// 施術/商品/総合の売上情報を取得する
        /// </summary>
        /// <param name="strDate">処理日</param>
        /// <param name="strKind">売上の種類 0:施術 1:商品 2:総合</param>
        /// <param name="decNetSale">純売上</param>
        /// <param name="decTax">消費税</param>
        /// <param name="decDiscount">値引額</param>
        private void GetDailySale(string strDate, string strKind, ref decimal decNetSale, ref decimal decTax, ref decimal decDiscount)
        {
            List<SqlParameter> sqlParam = new List<SqlParameter>();
            // Turns the date into a LIKE pattern matching every 伝票コード of that day.
            strDate = strDate.Replace("/", "") + "%";
            sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("伝票コード", SqlDbType.NVarChar), strDate));

            DataTable dtExcute = new DataTable();

            string strCond = "";
            // Kind "0" keeps detail rows whose code starts with '1'; "1" keeps rows whose first
            // two characters lie between '20' and '89' as text; any other kind, including "2",
            // adds no filter.
            if (strKind == "0")
            {
                // 施術の場合
                strCond = " AND LEFT([技術商品コード],1) = '1' ";
            }
            else if (strKind == "1")
            {
                // 商品の場合
                strCond = " AND LEFT([技術商品コード],2) >= '20' AND LEFT([技術商品コード],2) <= '89' ";
            }

            StringBuilder sbSQL = new StringBuilder();
            // Per row, net sale is 明細者分配額 + 主技術者分配額; if either is NULL that row's sum is NULL and
            // SUM skips it. A NULL 値引額_2 counts as 0.
            sbSQL.AppendFormat(@"
SELECT
    SUM(売上明細テーブル.[明細者分配額] + 売上明細テーブル.[主技術者分配額]) AS 純売上,
    SUM(売上明細テーブル.[消費税]) AS 消費税,
    SUM(売上明細テーブル.[値引額] + ISNULL(売上明細テーブル.[値引額_2], 0)) AS 値引
FROM
    売上テーブル WITH(NOLOCK)
    INNER JOIN 売上明細テーブル WITH(NOLOCK) ON
        売上テーブル.伝票コード = 売上明細テーブル.伝票コード
WHERE
    売上テーブル.伝票コード LIKE @伝票コード
    {0}
" , strCond);

            Utility.SelectSQL(sbSQL, dtExcute, sqlParam);

            // An aggregate with no GROUP BY returns one row even when nothing matches, with NULL
            // sums; TryParse then fails and writes 0 into the ref argument, so the caller's values
            // are overwritten whenever that row comes back.
            if (dtExcute.Rows.Count > 0)
            {
                decimal.TryParse(dtExcute.Rows[0]["純売上"].ToString(), out decNetSale);
                decimal.TryParse(dtExcute.Rows[0]["消費税"].ToString(), out decTax);
                decimal.TryParse(dtExcute.Rows[0]["値引"].ToString(), out decDiscount);
            }

        }

        /// <summary>
        /// 現金/カード/プリペイドの売上情報を取得する
        /// </summary>
        /// <param name="strDate">処理日</param>
        /// <param name="decCash">現金</param>
        /// <param name="decCard">カード</param>
        /// <param name="decPrepaid">プリペイド</param>
        private void GetDailySale2(string strDate, ref decimal decCash, ref decimal decCard, ref decimal decPrepaid)
        {
            List<SqlParameter> sqlParam = new List<SqlParameter>();
            strDate = strDate.Replace("/", "") + "%";
            sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("伝票コード", SqlDbType.NVarChar), strDate));

            DataTable dtExcute = new DataTable();
            StringBuilder sbSQL = new StringBuilder();
            // ISNULL turns sums over no slips into 0, so each parse below yields 0 rather than
            // failing.
            sbSQL.Append(@"
SELECT
    ISNULL(SUM(現金), 0) AS 現金,
    ISNULL(SUM(カード), 0) AS カード,
    ISNULL(SUM(プリペイド), 0) AS プリペイド
FROM
    売上テーブル WITH(NOLOCK)
WHERE
    伝票コード LIKE @伝票コード
");

            Utility.SelectSQL(sbSQL, dtExcute, sqlParam);

            if (dtExcute.Rows.Count > 0)
            {
                decimal.TryParse(dtExcute.Rows[0]["現金"].ToString(), out decCash);
                decimal.TryParse(dtExcute.Rows[0]["カード"].ToString(), out decCard);
                decimal.TryParse(dtExcute.Rows[0]["プリペイド"].ToString(), out decPrepaid);
            }
        }

        /// <summary>
        /// 客数を取得する
        /// </summary>
        /// <param name="strDate">日付</param>
        /// <param name="strKind">客数の種類</param>
        /// <returns></returns>
        private decimal GetDailyCount(string strDate, string strKind)
        {
            // Filled from the row count of the first query, then possibly raised by the head-count
            // query.
            decimal decCount = 0;

            List<SqlParameter> sqlParam = new List<SqlParameter>();
            strDate = strDate.Replace("/", "") + "%";
            sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("伝票コード", SqlDbType.NVarChar), strDate));

            DataTable dtExcute = new DataTable();

            string strCond = "";

            // Kinds with no case, such as "8", leave strCond empty and count every slip of the
            // day.
            switch (strKind)
            {
                case "0":   // 予約数
                    // Kinds 0 to 5 all require 人数_cnt = 1; kind 6 requires 人数_cnt = 0 and no
                    // alteration flag; kind 7 takes any slip with the alteration flag set.
                    strCond = " AND uri.人数_cnt = 1 AND uri.指名区分 = '1' ";
                    break;
                case "1":   // 当日予約数
                    strCond = " AND uri.人数_cnt = 1 AND uri.予約区分 <> '0' ";
                    break;
                case "2":   // 新規客数
                    strCond = " AND uri.人数_cnt = 1 AND uri.新規区分 = '1' ";
                    break;
                case "3":   // 女
                    strCond = " AND uri.人数_cnt = 1 AND ko.性別 = '0' ";
                    break;
                case "4":   // 男
                    strCond = " AND uri.人数_cnt = 1 AND ko.性別 = '1' ";
                    break;
                case "5":   // 不明
                    strCond = " AND uri.人数_cnt = 1 AND (ko.性別 IS NULL OR ko.性別 = '9') ";
                    break;
                case "6":   // 物販客数
                    strCond = " AND uri.人数_cnt = 0 AND uri.お直しFlg IS NULL ";
                    break;
                case "7":   // 直し客数
                    strCond = " AND uri.お直しFlg IS NOT NULL ";
                    break;
            }

            StringBuilder sbSQL = new StringBuilder();
            // The inner join to 顧客マスタ drops slips whose 顧客コード has no customer row, so those are
            // never counted.
            sbSQL.AppendFormat(@"
SELECT
    uri.伝票コード
FROM
    売上テーブル AS uri WITH(NOLOCK)
    INNER JOIN 顧客マスタ AS ko WITH(NOLOCK) ON
        uri.顧客コード = ko.顧客コード
WHERE
    uri.伝票コード LIKE @伝票コード
    {0}
", strCond);

            Utility.SelectSQL(sbSQL, dtExcute, sqlParam);
            // The count is the number of slips returned, one per matching slip.
            decCount = dtExcute.Rows.Count;

            // 男女の場合、人数+性別で算出する
            if (strKind == "3" || strKind == "4" || strKind == "8")
            {
                // For kinds 3, 4 and 8 a second query adds head counts stored on the slips; e.g.
                // kind 3 with 5 matching slips and SUM(人数女) = 2 returns 7, and kind 8 adds both
                // sums.
                sqlParam = new List<SqlParameter>();
                sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("伝票コード", SqlDbType.NVarChar), strDate));

                dtExcute = new DataTable();

                sbSQL = new StringBuilder();
                sbSQL.Append(@"
SELECT
    ISNULL(SUM(人数女), 0) AS 人数女,
    ISNULL(SUM(人数男), 0) AS 人数男
FROM
    売上テーブル AS uri WITH(NOLOCK)
    INNER JOIN 顧客マスタ AS ko ON
        uri.顧客コード = ko.顧客コード
WHERE
    uri.伝票コード LIKE @伝票コード
");

                Utility.SelectSQL(sbSQL, dtExcute, sqlParam);

                if (dtExcute.Rows.Count > 0)
                {
                    // ISNULL in the query keeps these parses from seeing an empty value.
                    if (strKind == "3" || strKind == "8")
                        decCount += decimal.Parse(dtExcute.Rows[0]["人数女"].ToString());
                    if (strKind == "4" || strKind == "8")
                        decCount += decimal.Parse(dtExcute.Rows[0]["人数男"].ToString());
                }
            }

            return decCount;
        }

        /// <summary>
        /// 客数を取得する
        /// </summary>
        /// <param name="strDate">処理日</param>
        /// <param name="strMenuCode">メニューコード</param>
        /// <returns>客数</returns>
        private decimal GetDailyCount2(string strDate, string strMenuCode)
        {
            // Same day pattern as the other queries.
            List<SqlParameter> sqlParam = new List<SqlParameter>();
            strDate = strDate.Replace("/", "") + "%";
            sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("伝票コード", SqlDbType.NVarChar), strDate));

            DataTable dtExcute = new DataTable();

            StringBuilder sbMenu = new StringBuilder();

            // "15" matches first-two-character prefixes above '14' and below '20' as text, so '15'
            // to '19'; "20" matches '20' to '89'; any other code must equal the first two
            // characters exactly and is passed as a parameter.
            if (strMenuCode == "15")
            {
                // その他
                sbMenu.Append(@"
AND LEFT(mei.技術商品コード, 2) > '14'
AND LEFT(mei.技術商品コード, 2) < '20'
");
            }
            else if (strMenuCode == "20")
            {
                // 物品
                sbMenu.Append(@"
AND LEFT(mei.技術商品コード, 2) >= '20'
AND LEFT(mei.技術商品コード, 2) <= '89'
");
            }
            else
            {
                sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("メニューコード", SqlDbType.NVarChar), strMenuCode));
                sbMenu.Append(@"
AND LEFT(mei.技術商品コード, 2) = @メニューコード
");
            }

            StringBuilder sbSQL = new StringBuilder();

            // GROUP BY returns each slip once however many detail rows match, so the result counts
            // slips with at least one matching detail; because the WHERE tests mei columns, a slip
            // without detail rows is not counted despite the LEFT JOIN.
            sbSQL.AppendFormat(@"
SELECT
    uri.伝票コード
FROM
    売上テーブル AS uri WITH(NOLOCK)
    LEFT JOIN 売上明細テーブル AS mei WITH(NOLOCK) ON
        uri.伝票コード = mei.伝票コード
WHERE
    uri.伝票コード LIKE @伝票コード
    {0}
GROUP BY
    uri.伝票コード
" , sbMenu);

            Utility.SelectSQL(sbSQL, dtExcute, sqlParam);

            // The number of grouped rows is the customer count.
            return dtExcute.Rows.Count;
        }

        /// <summary>
        /// 支払区分別の件数を取得する
        /// </summary>
        /// <param name="strDate">処理日</param>
        /// <param name="strKind">支払区分</param>
        /// <returns>件数</returns>
        private decimal GetDailyCount3(string strDate, string strKind)
        {
            List<SqlParameter> sqlParam = new List<SqlParameter>();
            strDate = strDate.Replace("/", "") + "%";
            sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("伝票コード", SqlDbType.NVarChar), strDate));
            // The payment kind is also used as a parameter inside the conditions built below.
            sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("支払区分", SqlDbType.NVarChar), strKind));

            DataTable dtExcute = new DataTable();

            StringBuilder sbSQL1 = new StringBuilder();

            // "0" counts slips whose 支払区分 is '0' or that carry a non-zero cash amount; "1" does
            // the same for card, so a slip paid partly by each is counted under both.
            if (strKind == "0")
            {
                sbSQL1.Append(@"
AND (支払区分 = @支払区分
OR (支払区分 <> @支払区分 AND 現金 <> 0))
");
            }
            else if (strKind == "1")
            {
                sbSQL1.Append(@"
AND (支払区分 = @支払区分
OR (支払区分 <> @支払区分 AND カード <> 0))
");
            }
            else if (strKind == "2")
            {
                // Prepaid counts slips whose 支払区分 is '2' or '3'.
                sbSQL1.Append(@"
AND (支払区分 = @支払区分 OR 支払区分 = '3')
");
            }

            // Any other kind adds no condition and counts every slip of the day.
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.AppendFormat(@"
SELECT
    伝票コード
FROM
    売上テーブル WITH(NOLOCK)
WHERE
    伝票コード LIKE @伝票コード
    {0}
", sbSQL1);

            Utility.SelectSQL(sbSQL, dtExcute, sqlParam);

            // One row per slip, so the row count is the number of slips.
            return dtExcute.Rows.Count;
        }
        #endregion
        #endregion
    }
}
