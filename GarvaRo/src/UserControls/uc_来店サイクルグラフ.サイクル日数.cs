/*
 * Computes average revisit cycles in days for the cycle graph and handles the graph's display and
 * input controls. NobunagaMain sends one SQL batch. The batch first builds a per-customer table of
 * cycle days and then folds nine segment averages into a single row, which the method returns, or
 * null on any failure. The three series combos show or hide the same series index on the overall,
 * 女性 and 男性 charts together. The year and month combos both hand off to RaitenSet, a KeyPress
 * filter keeps the visit-count box numeric, and a button opens a local PDF only when the file
 * exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Classes;
using CrystalDecisions.CrystalReports.Engine;

namespace GarvaRo.UserControls
{
    public partial class uc_来店サイクルグラフ : uc_ベース用
    {
        /// <summary>
        /// Returns one row of average revisit cycles in days: overall, member and non-member, each
        /// also split by female and male. Returns null on failure.
        /// </summary>
        private DataTable NobunagaMain(
            string strStartMonth, string strEndMonth, string strEndMonth2, int intRaitensu, string strStartMonth99, string strEndMonth99)
        {
            try
            {
                DataTable pNob = new DataTable();
                // All six values go in as parameters, and the SQL text is a fixed string with
                // nothing spliced in. The month and range values are nvarchar and the visit count
                // is int.
                List<SqlParameter> prams = new List<SqlParameter>();
                prams.Add(Utility.SqlParameterCreate(new SqlParameter("開始月", SqlDbType.NVarChar), strStartMonth));
                prams.Add(Utility.SqlParameterCreate(new SqlParameter("終了月", SqlDbType.NVarChar), strEndMonth));
                prams.Add(Utility.SqlParameterCreate(new SqlParameter("終了月2", SqlDbType.NVarChar), strEndMonth2));
                prams.Add(Utility.SqlParameterCreate(new SqlParameter("来店数", SqlDbType.Int), intRaitensu));
                prams.Add(Utility.SqlParameterCreate(new SqlParameter("開始月99", SqlDbType.NVarChar), strStartMonth99));
                prams.Add(Utility.SqlParameterCreate(new SqlParameter("終了月99", SqlDbType.NVarChar), strEndMonth99));

                // The batch first fills @temptable with one row per customer. Its primary key
                // means each customer code must come out of the grouping once, with a single 性別
                // and BEST会員FLG; a duplicate key fails the insert and the catch returns null. A
                // customer's cycle is the days from their first visit day to @終了月2, divided by
                // their number of visit days, then rounded. For example, a first visit 90 days
                // before @終了月2 with 3 visit days gives 30.
                StringBuilder sb = new StringBuilder();
                // Visit days are distinct per customer and 売上日, taken only from slips whose 伝票コード
                // lies between @開始月 and @終了月, that have a detail whose 技術商品コード starts with '1',
                // and whose お直しFLG is null. Four fixed customer codes are excluded. Because the
                // detail condition sits in WHERE, slips without a matching detail drop out despite
                // the left join. A customer is kept only with at least @来店数 distinct visit days
                // between @開始月99 and @終了月99. With @来店数 of 2, a single visit in that range excludes
                // the customer.
                sb.Append(@"

                    SET NOCOUNT ON
                    declare @temptable table (顧客コード varchar(10), 性別 nvarchar(1),BEST会員FLG varchar(1),サイクル日数 int,PRIMARY KEY(顧客コード));
                    insert @temptable 
                    SELECT 
                    a.顧客コード,a.性別,a.BEST会員FLG,round(1.0 * datediff(dd, min(a.売上日), @終了月2) / count(顧客コード),0) as サイクル日数 from (
                    SELECT hideyoshi.* from (
                        --ループでの対象リスト
                        SELECT distinct uri.顧客コード,ko.性別,case when ko.BEST会員FLG is null or ko.BEST会員FLG = '' then Null else ko.BEST会員FLG end as BEST会員FLG,uri.売上日
                        from 売上テーブル uri
                        left join 売上明細テーブル mei on uri.伝票コード = mei.伝票コード 
                        left join 顧客マスタ ko on uri.顧客コード = ko.顧客コード
                        where uri.伝票コード between @開始月 and @終了月 
                        and uri.顧客コード not in ('00000001','0000000001','00000002','0000000002')
                        and left(mei.技術商品コード,1) = '1'
                        and uri.お直しFLG is null
                        group by uri.顧客コード,uri.売上日,ko.性別,ko.BEST会員FLG) as hideyoshi
                        where exists (
						--ここは対象月の顧客リスト
							SELECT toyotomi2.顧客コード from (
							SELECT toyotomi.顧客コード from(
							SELECT distinct uri.顧客コード,uri.売上日
							from 売上テーブル uri
							left join 売上明細テーブル mei on uri.伝票コード = mei.伝票コード 
							left join 顧客マスタ ko on uri.顧客コード = ko.顧客コード
							where uri.伝票コード between @開始月99 and @終了月99
							and uri.顧客コード not in ('00000001','0000000001','00000002','0000000002')
							and left(mei.技術商品コード,1) = '1'
							and uri.お直しFLG is null
							group by uri.顧客コード,uri.売上日) as toyotomi
							group by toyotomi.顧客コード
							having count(toyotomi.顧客コード) >= @来店数
							) as toyotomi2
							where toyotomi2.顧客コード = hideyoshi.顧客コード
						)
                    ) as a
                    group by a.顧客コード,a.性別,a.BEST会員FLG
                    -- having count(a.顧客コード) >= @来店数
                    
                    --締日のみ来た人も分母にいれちゃうhaving cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) <> 0を消す
                    SELECT 
                    sum(全体) as 全体,
                    sum(会員全体) as 会員全体,
                    sum(非会員全体) as 非会員全体,
                    
                    sum(全体女性) as 全体女性,
                    sum(会員女性) as 会員女性,
                    sum(非会員女性) as 非会員女性,

                    sum(全体男性) as 全体男性,
                    sum(会員男性) as 会員男性,                    
                    sum(非会員男性) as 非会員男性
                    
                    from (
                    SELECT cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) as 全体,0 as 全体男性,0 as 全体女性,0 as 会員全体,0 as 会員男性,0 as 会員女性,0 as 非会員全体,0 as 非会員男性,0 as 非会員女性 from @temptable
                    --having cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) <> 0
                    union 
                    SELECT 0 as 全体,cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) as 全体男性,0 as 全体女性,0 as 会員全体,0 as 会員男性,0 as 会員女性,0 as 非会員全体,0 as 非会員男性,0 as 非会員女性 from @temptable
                    group by 性別
                    --having cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) <> 0
                    having 性別 = '1'
                    union 
                    SELECT 0 as 全体,0 as 全体男性,cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) as 全体女性,0 as 会員全体,0 as 会員男性,0 as 会員女性,0 as 非会員全体,0 as 非会員男性,0 as 非会員女性 from @temptable
                    group by 性別
                    --having cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) <> 0
                    having 性別 = '0'
                    union 
           
                    SELECT 0 as 全体,0 as 全体男性,0 as 全体女性,cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) as 会員全体,0 as 会員男性,0 as 会員女性,0 as 非会員全体,0 as 非会員男性,0 as 非会員女性 from @temptable
                    group by BEST会員FLG
                    --having cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) <> 0
                    having BEST会員FLG = '1'
                    union 
                    SELECT 0 as 全体,0 as 全体男性,0 as 全体女性,0 as 会員全体,cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) as 会員男性,0 as 会員女性,0 as 非会員全体,0 as 非会員男性,0 as 非会員女性 from @temptable
                    group by 性別,BEST会員FLG
                    --having cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) <> 0
                    having 性別 = '1'
                    and BEST会員FLG = '1'
                    union 
                    SELECT 0 as 全体,0 as 全体男性,0 as 全体女性,0 as 会員全体,0 as 会員男性,cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) as 会員女性,0 as 非会員全体,0 as 非会員男性,0 as 非会員女性 from @temptable
                    group by 性別,BEST会員FLG
                    --having cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) <> 0
                    having 性別 = '0'
                    and BEST会員FLG = '1'
                    
                    union 
                    SELECT 0 as 全体,0 as 全体男性,0 as 全体女性,0 as 会員全体,0 as 会員男性,0 as 会員女性,cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) as 非会員全体,0 as 非会員男性,0 as 非会員女性 from @temptable
                    group by BEST会員FLG
                    --having cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) <> 0
                    having (BEST会員FLG Is Null OR BEST会員FLG = '')
                    union 
                    SELECT 0 as 全体,0 as 全体男性,0 as 全体女性,0 as 会員全体,0 as 会員男性,0 as 会員女性,0 as 非会員全体,cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) as 非会員男性,0 as 非会員女性 from @temptable
                    group by 性別,BEST会員FLG
                    --having cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) <> 0
                    having 性別 = '1'
                    and (BEST会員FLG Is Null OR BEST会員FLG = '')
                    union 
                    SELECT 0 as 全体,0 as 全体男性,0 as 全体女性,0 as 会員全体,0 as 会員男性,0 as 会員女性,0 as 非会員全体,0 as 非会員男性,cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) as 非会員女性 from @temptable
                    group by 性別,BEST会員FLG
                    --having cast(round(1.0 * sum(サイクル日数) / count(顧客コード),0) as int) <> 0
                    having 性別 = '0'
                    and (BEST会員FLG Is Null OR BEST会員FLG = '')
                    ) as abc

                    ");
                // Each segment value is round(sum of cycle days / customer count) cast to int;
                // cycles of 30 and 45 give 38. 性別 '1' and '0' split the sexes, BEST会員FLG '1' marks
                // members, and NULL, which the batch turned empty strings into, marks non-members.
                // Each UNION branch puts its value in its own column with zeros elsewhere, so the
                // outer sums give one row of nine values. UNION dropping identical all-zero rows
                // does not change those sums. A segment with no customers adds no row, so its
                // column sums to 0 when other branches return rows.
                Utility.SelectSQL(sb, pNob, prams);
                // When the query succeeds, its ungrouped aggregate always gives one row, so
                // callers should treat null as the failure case.
                if (pNob.Rows.Count > 0)
                    return pNob;
                return null;
            }
            catch (Exception ex)
            {
                // The error is only logged here. The caller gets null and has to handle it.
                Utility.ErrLog(ex.ToString());
                return null;
            }
        }
        private void cmb_全体_SelectedItemChanged(object sender, EventArgs e)
        {
            // Series 0 is shown or hidden on all three charts together. Any item other than "表示する"
            // hides it.
            if (cmb_全体.SelectedItem.ToString() == "表示する")
            {
                // Only the Display flag changes and the series data stays as loaded, so switching
                // visibility needs no new query.
                c1Chart全体.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;
                c1Chart女性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;
                c1Chart男性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;
            }
            else
            {
                // Hiding keeps the series in SeriesList, so the same index still finds it when it
                // is shown again.
                c1Chart全体.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0].Display = C1.Win.C1Chart.SeriesDisplayEnum.Hide;
                c1Chart女性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0].Display = C1.Win.C1Chart.SeriesDisplayEnum.Hide;
                c1Chart男性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0].Display = C1.Win.C1Chart.SeriesDisplayEnum.Hide;
            }
        }

        private void cmb_会員_SelectedItemChanged(object sender, EventArgs e)
        {
            // Series 1 is toggled the same way on all three charts. Every chart must keep the same
            // series order for this index to match.
            if (cmb_会員.SelectedItem.ToString() == "表示する")
            {
                c1Chart全体.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[1].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;
                c1Chart女性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[1].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;
                c1Chart男性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[1].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;
            }
            else
            {
                c1Chart全体.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[1].Display = C1.Win.C1Chart.SeriesDisplayEnum.Hide;
                c1Chart女性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[1].Display = C1.Win.C1Chart.SeriesDisplayEnum.Hide;
                c1Chart男性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[1].Display = C1.Win.C1Chart.SeriesDisplayEnum.Hide;
            }
        }

        private void cmb_非会員_SelectedItemChanged(object sender, EventArgs e)
        {
            // Series 2 is toggled the same way on all three charts, with the same order rule.
            if (cmb_非会員.SelectedItem.ToString() == "表示する")
            {
                c1Chart全体.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[2].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;
                c1Chart女性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[2].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;
                c1Chart男性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[2].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;
            }
            else
            {
                c1Chart全体.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[2].Display = C1.Win.C1Chart.SeriesDisplayEnum.Hide;
                c1Chart女性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[2].Display = C1.Win.C1Chart.SeriesDisplayEnum.Hide;
                c1Chart男性.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[2].Display = C1.Win.C1Chart.SeriesDisplayEnum.Hide;
            }
        }
        private void cmb年_SelectedItemChanged(object sender, EventArgs e)
        {
            // Year and month changes both go through RaitenSet, so a change to either is handled
            // the same way.
            RaitenSet();
        }

        private void cmb月_SelectedItemChanged(object sender, EventArgs e)
        {
            RaitenSet();
        }
        /// <summary>
        /// This filters key presses only and lets backspace through so the user can still delete.
        /// </summary>
        private void 来店回数(object sender, KeyPressEventArgs e)
        {
            //数値とバックスペース以外の時は、イベントをキャンセルする
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != '\b')
            {
                // Setting Handled keeps the character out of the box. '7' and backspace pass; 'a'
                // and a full-width '７' are dropped because they fall outside '0' to '9'.
                e.Handled = true;
            }
        }
        private void button2_Click(object sender, EventArgs e)
        {
            string pdf = Utility.MapPath(@"C:\front\astaff2\PDF\来店サイクルグラフ.pdf"); // PDFのフルパス
            // The file's existence is checked first, so a missing PDF gets an error box instead of
            // a shell open on a path that is not there.
            if (!File.Exists(pdf))
            {
                MessageBox.Show("PDFがダウンロードされていません。\r\n「エグザンプル社サポート」までご連絡ください。",
                    "PDF", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                Utility.ShellOpen(pdf);


        }

        /// <summary>
        /// This is the designer-generated dispose, which releases components only when disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // base.Dispose runs whether or not disposing is true, so the base class always gets
            // its own cleanup call.
            base.Dispose(disposing);
        }
    }
}
