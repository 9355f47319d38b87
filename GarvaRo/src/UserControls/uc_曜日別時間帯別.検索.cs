/*
 * Handles the search click for a sales chart grouped either by weekday or by hour of day. It
 * validates the selections and then, for each weekday (weekday mode) or each selected hour (time
 * mode), builds and runs one SQL batch. Each batch returns six numbers, which become one string
 * row of a local DataTable: total sales, total headcount, and the sales and headcount of two
 * categories chosen by cmbCategory. The table and its label list go to Print, and the same rows
 * are turned into rounded per-person averages kept in UriCus1 to UriCus3. The shared fields Week,
 * Time, BusinessDay, BusinessDaySplit and CheckCount are rebuilt on every click before they are
 * read. The handler ends by showing the business-day count, giving all three charts one common
 * axis scale, naming the two categories and raising ClearButton's click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1Input;
using System.Data.SqlClient;
using Classes;

namespace GarvaRo.UserControls
{
    public partial class uc_曜日別時間帯別 : uc_ベース用
    {
        #region イベント

        //検索ボタン
        public void btnSearch_Click(object sender, EventArgs e)
        {
            // SaveData runs before any validation, so it also runs when a later check rejects the
            // search with a message and returns.
            SaveData();

            //チェックボックスで選択された数
            CheckCount = 0;

            // CheckCount starts again from zero and is incremented only in time mode, so it stays
            // zero in weekday mode. Each ticked time block adds one; for example, blocks 1, 3 and
            // 6 ticked give 3.
            if (rbtnTime.Checked == true)
            {
                // Block 1 corresponds to the first four hours after StartTime, the same hours the
                // Time list later gets from AddHours(0) to AddHours(3).
                if (CheckTime1.Checked == true)
                {
                    CheckCount = CheckCount + 1;
                }
                // Each block is tested on its own, so any combination of the six blocks is allowed
                // and counted.
                if (CheckTime2.Checked == true)
                {
                    CheckCount = CheckCount + 1;
                }
                if (CheckTime3.Checked == true)
                {
                    CheckCount = CheckCount + 1;
                }
                if (CheckTime4.Checked == true)
                {
                    CheckCount = CheckCount + 1;
                }
                if (CheckTime5.Checked == true)
                {
                    CheckCount = CheckCount + 1;
                }
                // Block 6 is the last of six four-hour blocks; together the six blocks span 24
                // hours from StartTime.
                if (CheckTime6.Checked == true)
                {
                    CheckCount = CheckCount + 1;
                }
            }

            //カレンダーコントロールが表示されている場合は非表示にする。
            if (cldRsvDate.Visible == true || lblCldControl.Visible == true)
            {
                // Both the calendar and its label are hidden together, whichever of the two was
                // visible, so neither is left showing over the chart.
                cldRsvDate.Visible = false;
                lblCldControl.Visible = false;
            }

            //エラーチェック
            //チェック処理-------------------------------------------------------
            //曜日が選択されていない場合
            if (rbtnTime.Checked == true && CheckMon.Checked == false && CheckTue.Checked == false && CheckWed.Checked == false && CheckThu.Checked == false && CheckFri.Checked == false && CheckSat.Checked == false && CheckSun.Checked == false)
            {
                // Only time mode needs explicit weekdays, because weekday mode always aggregates
                // all seven and skips this test. With no weekday ticked, the user is asked to
                // choose the weekdays to aggregate, and the handler returns before any query or
                // cursor change.
                MessageBox.Show("集計対象とする曜日を選択してください。", "曜日別時間帯別グラフ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

                //時間帯が選択されていない場合
            else if (rbtnTime.Checked == true && CheckTime1.Checked == false && CheckTime2.Checked == false && CheckTime3.Checked == false && CheckTime4.Checked == false && CheckTime5.Checked == false && CheckTime6.Checked == false)
            {
                // This is reached only when at least one weekday is ticked. With no time block
                // ticked the Time list would be empty and no hourly query would run, so the search
                // stops and asks for a time selection.
                MessageBox.Show("グラフを表示する時間を選択してください。", "曜日別時間帯別グラフ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

                //担当者選択ありかつ主担当集計選択ありかつ行がない場合
            else if (rbtnParson.Checked == true && rbtnMain.Checked == true && rbtnMain.Enabled == true && lblStaffName.Text == "")
            {
                // In staff mode with main-staff aggregation, an empty lblStaffName means no staff
                // member has been chosen, so the search stops. The Enabled test skips this check
                // while the main-staff option is disabled.
                MessageBox.Show("主担当者を選択してください。", "曜日別時間帯別グラフ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

                //担当者選択ありかつ明細担当集計選択ありかつ行がない場合
            else if (rbtnParson.Checked == true && rbtnDetail.Checked == true && rbtnDetail.Enabled == true && lblStaffName.Text == "")
            {
                // The same rule applies to detail-staff aggregation, whose queries later filter on
                // each detail line's 明細担当者コード.
                MessageBox.Show("明細担当者を選択してください。", "曜日別時間帯別グラフ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //------------------------------------------------------------------

            //確認メッセージ処理-------------------------------------------------
            DateTime dateNowFrom = DateTime.Parse(lblReservationDate.Text);

            // This is only a confirmation, not a limit: the warning appears when the end date lies
            // after start plus six months. AddMonths keeps the day of month, so an end exactly six
            // months after the start compares equal and does not prompt, while one day later does.
            // DateTime.Parse throws if the label text is not a date.
            if (dateNowFrom.AddMonths(6) < DateTime.Parse(lblReservationDateEnd.Text))
            {
                // The Yes button is the default, so pressing Enter continues with the long search.
                DialogResult result = MessageBox.Show("半年以上の期間を指定しての検索の場合は時間がかかることがありますがよろしいですか。", "曜日別時間帯別グラフ", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                // Answering No leaves before the wait cursor is set, so the cursor needs no
                // restoring.
                if (result == DialogResult.No)
                {
                    return;
                }
            }
            //------------------------------------------------------------------

            //集計結果を格納するテーブル
            DataTable Table = new DataTable();
            // Column order is fixed. Every result row is added by position in this order, and the
            // averaging loop later divides column 0 by 1, 2 by 3 and 4 by 5. No column type is
            // given, so every cell holds text that decimal.Parse reads back later.
            Table.Columns.Add(new DataColumn("全体金額"));
            Table.Columns.Add(new DataColumn("全体人数"));
            // Category 1 is the first half of the pair chosen by cmbCategory: nominated, existing
            // or female, matching the labels set at the end of the handler.
            Table.Columns.Add(new DataColumn("分類1金額"));
            Table.Columns.Add(new DataColumn("分類1人数"));
            // Category 2 is the opposite half: not nominated, new or male.
            Table.Columns.Add(new DataColumn("分類2金額"));
            Table.Columns.Add(new DataColumn("分類2人数"));

            // The wait cursor stays on through every query until the last statement of the handler
            // resets it.
            this.Cursor = Cursors.WaitCursor;

            //曜日集計の場合
            //曜日リスト
            Week = new List<enumWeekday>();
            // Weekday mode fills Week with all seven days from Monday to Sunday whatever the
            // checkboxes say, so every weekday gets a row and a bar even without sales.
            if (rbtnWeek.Checked == true)
            {
                Week.Add(enumWeekday.月曜日);
                Week.Add(enumWeekday.火曜日);
                Week.Add(enumWeekday.水曜日);
                Week.Add(enumWeekday.木曜日);
                Week.Add(enumWeekday.金曜日);
                Week.Add(enumWeekday.土曜日);
                Week.Add(enumWeekday.日曜日);
            }
            else if (rbtnTime.Checked == true)
            {
                //表示する曜日を登録
                if (CheckMon.Checked == true)
                {
                    // In time mode Week holds only the ticked days, in Monday-to-Sunday order. It
                    // drives both the business-day loop below and the weekday exclusions added to
                    // every hourly query.
                    Week.Add(enumWeekday.月曜日);
                }
                if (CheckTue.Checked == true)
                {
                    Week.Add(enumWeekday.火曜日);
                }
                if (CheckWed.Checked == true)
                {
                    Week.Add(enumWeekday.水曜日);
                }
                if (CheckThu.Checked == true)
                {
                    Week.Add(enumWeekday.木曜日);
                }
                if (CheckFri.Checked == true)
                {
                    Week.Add(enumWeekday.金曜日);
                }
                if (CheckSat.Checked == true)
                {
                    Week.Add(enumWeekday.土曜日);
                }
                if (CheckSun.Checked == true)
                {
                    // If neither rbtnWeek nor rbtnTime is checked, Week stays empty, neither
                    // aggregation branch runs and Table keeps no rows.
                    Week.Add(enumWeekday.日曜日);
                }
            }

            StringBuilder sb = new StringBuilder();
            List<SqlParameter> lis = new List<SqlParameter>();
            // Both business-day lists are replaced rather than cleared, so counts from the
            // previous search cannot leak into this one.
            BusinessDaySplit = new List<string>();
            BusinessDay = new List<string>();

            //曜日ごとに取得テーブルに入れていく。
            for (int i = 0; i < Week.Count; i++)
            {
                // A fresh builder and parameter list are made for each weekday; reusing them would
                // append a second batch and add duplicate parameter names.
                sb = new StringBuilder();
                lis = new List<SqlParameter>();

                // The batch returns one row. @day counts 日次集計テーブル rows between the two dates on
                // any weekday, and @splitday counts only the rows whose 曜日 matches this loop's
                // weekday. Both bounds are inclusive, and the dates are bound as yyyyMMdd text.
                sb.Append(@"
declare @day int
set @day = 
(
SELECT
        count(日付)
    from
        日次集計テーブル
    where
        日付 >= @日付開始 and
        日付 <= @日付終了  
)
declare @splitday int
set @splitday = 
(
SELECT 
        count(日付)
    from
        日次集計テーブル
    where
        曜日 = @曜日 and
        日付 >= @日付開始 and
        日付 <= @日付終了
)
declare @BusinessDay table
(
    営業日数 int,
    分割日数 int
)
insert into @BusinessDay
(
    営業日数,
    分割日数
)
values
(
    @day,
    @splitday
)
SELECT * from @BusinessDay
                                        ");

                // The weekday is bound as the enum's integer value in text form, so 曜日 is compared
                // with that number.
                lis.Add(Utility.SqlParameterCreate(new SqlParameter("曜日", SqlDbType.VarChar), ((int)Week[i]).ToString(), 0, 0));
                // The start and end dates are re-parsed from the label text on every iteration and
                // formatted without separators.
                lis.Add(Utility.SqlParameterCreate(new SqlParameter("日付開始", SqlDbType.VarChar), DateTime.Parse(lblReservationDate.Text).ToString("yyyyMMdd"), 0, 0));
                lis.Add(Utility.SqlParameterCreate(new SqlParameter("日付終了", SqlDbType.VarChar), DateTime.Parse(lblReservationDateEnd.Text).ToString("yyyyMMdd"), 0, 0));
                // Each query fills a new DataTable, so columns from the previous weekday's result
                // never mix in.
                DataTable tbl1 = new DataTable();
                // Utility.SelectSQL runs the batch and fills tbl1; only its first row is read
                // below.
                Utility.SelectSQL(sb, tbl1, lis);
                if (tbl1.Rows.Count != 0)
                {
                    // @day does not depend on the weekday, so BusinessDay ends up with one
                    // identical value per weekday, and only its first entry is displayed later.
                    BusinessDay.Add(tbl1.Rows[0]["営業日数"].ToString());
                    // BusinessDaySplit keeps one count per weekday in Week order; time mode later
                    // adds these counts up for the business-day label.
                    BusinessDaySplit.Add(tbl1.Rows[0]["分割日数"].ToString());
                }
            }

            //データがない場合
            if (BusinessDay.Count == 0)
            {
                // When Week was empty no query ran; the placeholder "0" keeps BusinessDay[0] valid
                // for the label below.
                BusinessDay.Add("0");
            }
            if (BusinessDaySplit.Count == 0)
            {
                // The same placeholder keeps BusinessDaySplit non-empty, so the time-mode sum
                // below simply yields 0.
                BusinessDaySplit.Add("0");
            }

            // Weekday mode runs one aggregation batch for each entry of Week, which means seven
            // batches, and each adds one row in Monday-first order.
            if (rbtnWeek.Checked == true)
            {
                //データが存在しなくても曜日は必ず表示
                for (int i = 0; i < Week.Count; i++)
                {
                    // Each weekday gets its own builder and parameter list, because the SQL text
                    // depends on the staff and category options and is rebuilt from scratch each
                    // time.
                    sb = new StringBuilder();
                    lis = new List<SqlParameter>();

                    // Total sales add up both distribution amounts of every detail row, treating
                    // missing amounts as zero. The inner join leaves out slips with no detail
                    // rows. Slips are selected by the weekday stored on the slip and by a
                    // slip-code range built from the dates further down.
                    sb.Append(@"
--全体売上

declare @WeekdayAmount money
set @WeekdayAmount =
(SELECT 
        sum(isnull(mei.明細者分配額,0)+isnull(主技術者分配額,0))
    from
        売上テーブル uri with(nolock)
    inner join
        売上明細テーブル mei with(nolock) on
        uri.伝票コード = mei.伝票コード 
    where 
        uri.売上曜日 = @曜日 and
        uri.伝票コード >= @開始伝票コード and
        uri.伝票コード <= @終了伝票コード
                            ");

                    //参照している担当者の売上のみ
                    if (rbtnParson.Checked == true)
                    {
                        // Main-staff aggregation filters on the slip's 主担当者コード, so all detail
                        // lines of that staff member's slips are summed. Otherwise the filter is
                        // on each line's 明細担当者コード, so only that staff member's lines count.
                        if (rbtnMain.Checked == true)
                        {
                            sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                        }
                        else
                        {
                            sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                        }
                    }

                    // This closes the parenthesised subquery assigned to @WeekdayAmount; the staff
                    // filter has to be appended before it.
                    sb.Append(@")");

                    // For headcount, the distinct derived table collapses the repeated rows that
                    // the detail join produces into one row per slip. Each slip counts one plus
                    // its 人数女 and 人数男; for example, slips with (1 woman, 0 men) and (0, 0) give 2
                    // + 1 + 0 = 3. Unlike the sales total, slips with お直しFLG set are left out.
                    // When no slip matches, count is 0 but the sums are null, so the whole value
                    // is null until isnull turns it into 0.
                    sb.Append(@"

--全体人数
declare @WeekdayCount int
set @WeekdayCount = 
(SELECT 
		count(AllTable.code)+ sum(AllTable.woman) + sum(AllTable.man)
	from 
		(SELECT distinct 
				uri.伝票コード as code, 
				人数女 as woman, 
				人数男 as man 
			from
				売上テーブル uri with(nolock)
			left outer join
				売上明細テーブル mei with(nolock) on
				uri.伝票コード = mei.伝票コード
		    where 
			    uri.売上曜日 = @曜日 and
			    uri.お直しFLG is null and
			    uri.伝票コード >= @開始伝票コード and
			    uri.伝票コード <= @終了伝票コード
                            ");

                    // The staff filter is repeated inside the derived table because each subquery
                    // filters independently, and it has to come before the derived table is
                    // closed.
                    if (rbtnParson.Checked == true)
                    {
                        if (rbtnMain.Checked == true)
                        {
                            sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                        }
                        else
                        {
                            sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                        }
                    }

                    // This closes the derived table AllTable and the scalar subquery of
                    // @WeekdayCount.
                    sb.Append(@"
        ) as AllTable
)
                                        ");

                    // Category 1 sales inner-join 顧客マスタ, so a slip whose customer code has no
                    // master row falls in neither category here. The where clause ends with "and",
                    // so the switch below has to append exactly one condition.
                    sb.Append(@"

--分類1金額
declare @WeekdayCategory1 money
set @WeekdayCategory1 = 
(SELECT 
        sum(isnull(mei.明細者分配額,0)+isnull(主技術者分配額,0))
    from
        売上テーブル uri with(nolock)
    inner join
        売上明細テーブル mei with(nolock) on
        uri.伝票コード = mei.伝票コード 
    inner join 
        顧客マスタ cus with(nolock) on
        uri.顧客コード = cus.顧客コード
    where 
        uri.売上曜日 = @曜日 and
        uri.伝票コード >= @開始伝票コード and
        uri.伝票コード <= @終了伝票コード and
                                ");

                    // This relies on SelectedIndex being 0, 1 or 2; each case supplies the
                    // condition that completes the trailing "and".
                    switch (cmbCategory.SelectedIndex)
                    {
                        case 0:
                            // For the nomination split, detail aggregation uses each detail line's
                            // 明細指名区分, and any other aggregation uses the slip-level 指名区分; '1'
                            // marks category 1, shown as 指名有.
                            if (rbtnDetail.Checked == true)
                            {
                                sb.Append(@"
        mei.明細指名区分 = '1'
                                                    ");
                            }
                            else
                            {
                                sb.Append(@"
        uri.指名区分 = '1'
                                                    ");
                            }
                            break;
                        // For existing versus new, slips with no 新規区分 value fall in category 1,
                        // labelled 既存.
                        case 1:
                            sb.Append(@"
        uri.新規区分 is null
                                    ");
                            break;
                        // For the gender split, customer 性別 '0' is category 1, labelled 女性 at the
                        // end of the handler.
                        case 2:
                            sb.Append(@"
        cus.性別 = '0'
                                    ");
                            break;
                    }
                    //参照している担当者の売上のみ
                    if (rbtnParson.Checked == true)
                    {
                        // The staff condition comes after the category condition and starts with
                        // its own "and", so it works for any of the three cases.
                        if (rbtnMain.Checked == true)
                        {
                            sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                        }
                        else
                        {
                            sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                        }
                    }

                    // This closes the @WeekdayCategory1 subquery.
                    sb.Append(@")");

                    // The nomination and existing/new splits count people the same way as the
                    // total. The gender split (index 2) needs the separate women and men
                    // arithmetic in the else branch, because one slip's guests can belong to both
                    // categories.
                    if (cmbCategory.SelectedIndex != 2)
                    {
                        // Category 1 headcount uses the same per-slip rule as the total,
                        // restricted to category 1. This where clause does not end in "and", so
                        // each condition appended below starts with its own "and".
                        sb.Append(@"
--分類1人数
declare @WeekdayCategoryCount1 int
set @WeekdayCategoryCount1 = 
(SELECT 
		count(CategoryTable.code)+ sum(CategoryTable.woman) + sum(CategoryTable.man)
	from 
		(SELECT distinct 
				uri.伝票コード as code, 
				人数女 as woman, 
				人数男 as man 
			from
				売上テーブル uri with(nolock)
			left outer join
				売上明細テーブル mei with(nolock) on
				uri.伝票コード = mei.伝票コード
		    where 
			    uri.売上曜日 = @曜日 and
			    uri.お直しFLG is null and
			    uri.伝票コード >= @開始伝票コード and
			    uri.伝票コード <= @終了伝票コード 
                            ");
                        // There is no case 2 here, because this branch runs only for indexes other
                        // than 2.
                        switch (cmbCategory.SelectedIndex)
                        {
                            case 0:
                                // This uses the same nomination flag as the category 1 sales
                                // query, so the amount and the headcount cover the same slips.
                                if (rbtnDetail.Checked == true)
                                {
                                    sb.Append(@"
                                and
        mei.明細指名区分 = '1'
                                                    ");
                                }
                                else
                                {
                                    sb.Append(@"
                                and
        uri.指名区分 = '1'
                                                    ");
                                }
                                break;
                            case 1:
                                // Existing customers are those whose 新規区分 is null, matching the
                                // category 1 sales condition.
                                sb.Append(@"
                                and
        uri.新規区分 is null
                                    ");
                                break;
                        }
                        if (rbtnParson.Checked == true)
                        {
                            if (rbtnMain.Checked == true)
                            {
                                sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                            }
                            else
                            {
                                sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                            }
                        }
                        // This closes CategoryTable and the @WeekdayCategoryCount1 subquery.
                        sb.Append(@"
        ) as CategoryTable
)
                                            ");
                    }
                    else//男女別集計の場合は伝票コードだけ回す為に人数女は使わない
                    {
                        // In the gender split, women come from two sources. Here, slips of female
                        // customers count the customer plus the slip's 人数女. The left join keeps
                        // slips without a customer row, but the 性別 test then drops them, since a
                        // null never equals '0'.
                        sb.Append(@"
--分類1-1人数 女性伝票の女性人数
declare @WeekdayCategoryWomanCount1 int
set @WeekdayCategoryWomanCount1 = 
(SELECT 
		count(CategoryTable.code)+ sum(CategoryTable.woman)
	from 
		(SELECT distinct 
				uri.伝票コード as code, 
				人数女 as woman
			from
				売上テーブル uri with(nolock)
			left outer join
				売上明細テーブル mei with(nolock) on
				uri.伝票コード = mei.伝票コード
			left outer join
                顧客マスタ cus with(nolock) on
                uri.顧客コード = cus.顧客コード
		    where 
			    uri.売上曜日 = @曜日 and
			    uri.お直しFLG is null and
			    uri.伝票コード >= @開始伝票コード and
			    uri.伝票コード <= @終了伝票コード and
                cus.性別 = '0'
                            ");
                        // The staff filter is appended inside this derived table as well, before
                        // the closing text below.
                        if (rbtnParson.Checked == true)
                        {
                            if (rbtnMain.Checked == true)
                            {
                                sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                            }
                            else
                            {
                                sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                            }
                        }
                        sb.Append(@"
        ) as CategoryTable
)
                                            ");
                        // The second source of women: slips of male customers add only their 人数女,
                        // with no count for the slip itself, because that customer is counted
                        // among the men.
                        sb.Append(@"
--分類1-2人数 男性伝票の女性人数
declare @WeekdayCategoryManCount1 int
set @WeekdayCategoryManCount1 = 
(SELECT 
		sum(CategoryTable.woman)
	from 
		(SELECT distinct 
				uri.伝票コード as code, 
				人数女 as woman
			from
				売上テーブル uri with(nolock)
			left outer join
				売上明細テーブル mei with(nolock) on
				uri.伝票コード = mei.伝票コード
			left outer join
                顧客マスタ cus with(nolock) on
                uri.顧客コード = cus.顧客コード
		    where 
			    uri.売上曜日 = @曜日 and
			    uri.お直しFLG is null and
			    uri.伝票コード >= @開始伝票コード and
			    uri.伝票コード <= @終了伝票コード and
                cus.性別 = '1'
                            ");
                        if (rbtnParson.Checked == true)
                        {
                            if (rbtnMain.Checked == true)
                            {
                                sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                            }
                            else
                            {
                                sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                            }
                        }
                        sb.Append(@"
        ) as CategoryTable
)
                                            ");
                        // The women total is both sources added together, each made null-safe. For
                        // example, a female-customer slip with 1 extra woman gives 1 + 1 = 2, and
                        // a male-customer slip with 1 extra woman adds 1, so category 1 is 3.
                        sb.Append(@"
declare @WeekdayCategoryCount1 int
set @WeekdayCategoryCount1 = isnull(@WeekdayCategoryWomanCount1,'0') + isnull(@WeekdayCategoryManCount1,'0')
                                            ");
                    }

                    // Category 2 sales mirror category 1 with the opposite value in each case,
                    // again ending with "and" for the switch to complete.
                    sb.Append(@"
--分類2金額
declare @WeekdayCategory2 money
set @WeekdayCategory2 = 
(SELECT 
        sum(isnull(mei.明細者分配額,0)+isnull(主技術者分配額,0))
    from
        売上テーブル uri with(nolock)
    inner join
        売上明細テーブル mei with(nolock) on
        uri.伝票コード = mei.伝票コード 
    inner join 
        顧客マスタ cus with(nolock) on
        uri.顧客コード = cus.顧客コード
    where 
        uri.売上曜日 = @曜日 and
        uri.伝票コード >= @開始伝票コード and
        uri.伝票コード <= @終了伝票コード and
                            ");

                    switch (cmbCategory.SelectedIndex)
                    {
                        case 0:
                            if (rbtnDetail.Checked == true)
                            {
                                // A nomination flag of '0' on the same column as category 1 puts
                                // the slip or line in category 2, labelled 指名無.
                                sb.Append(@"
        mei.明細指名区分 = '0'
                                                    ");
                            }
                            else
                            {
                                sb.Append(@"
        uri.指名区分 = '0'
                                                    ");
                            }
                            break;
                        case 1:
                            // New customers have 新規区分 '1'. A slip with any other non-null 新規区分
                            // falls in neither category.
                            sb.Append(@"
        uri.新規区分 = '1'
                                    ");
                            break;
                        case 2:
                            // Male customers have 性別 '1'. Customers with any other 性別 value are in
                            // neither gender category.
                            sb.Append(@"
        cus.性別 = '1'
                                    ");
                            break;
                    }
                    // The same staff filter as in the category 1 query keeps both categories on
                    // the same staff scope.
                    if (rbtnParson.Checked == true)
                    {
                        if (rbtnMain.Checked == true)
                        {
                            sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                        }
                        else
                        {
                            sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                        }
                    }

                    // This closes the @WeekdayCategory2 subquery.
                    sb.Append(@")");

                    if (cmbCategory.SelectedIndex != 2)
                    {
                        // Category 2 headcount is built like category 1, with its conditions
                        // appended below, each prefixed with "and".
                        sb.Append(@"
--分類2人数
declare @WeekdayCategoryCount2 int
set @WeekdayCategoryCount2 = 
(SELECT 
		count(CategoryTable.code)+ sum(CategoryTable.woman) + sum(CategoryTable.man)
	from 
		(SELECT distinct 
				uri.伝票コード as code, 
				人数女 as woman, 
				人数男 as man 
			from
				売上テーブル uri with(nolock)
			left outer join
				売上明細テーブル mei with(nolock) on
				uri.伝票コード = mei.伝票コード
		    where 
			    uri.売上曜日 = @曜日 and
			    uri.お直しFLG is null and
			    uri.伝票コード >= @開始伝票コード and
			    uri.伝票コード <= @終了伝票コード
                            ");
                        switch (cmbCategory.SelectedIndex)
                        {
                            case 0:
                                if (rbtnDetail.Checked == true)
                                {
                                    // '0' on the nomination flag, matching the category 2 sales
                                    // condition.
                                    sb.Append(@"
                                and
        mei.明細指名区分 = '0'
                                                    ");
                                }
                                else
                                {
                                    sb.Append(@"
                                and
        uri.指名区分 = '0'
                                                        ");
                                }
                                break;
                            case 1:
                                // This matches the 新規区分 '1' condition of the category 2 sales
                                // query.
                                sb.Append(@"
                                and
        uri.新規区分 = '1'
                                    ");
                                break;
                        }
                        if (rbtnParson.Checked == true)
                        {
                            if (rbtnMain.Checked == true)
                            {
                                sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                            }
                            else
                            {
                                sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                            }
                        }

                        // This closes CategoryTable and @WeekdayCategoryCount2.
                        sb.Append(@"
        ) as CategoryTable
)
                                            ");
                    }
                    else//男女別集計の場合は伝票コードだけ回す為に人数女は使わない
                    {
                        // The first source of men in the gender split: slips of female customers
                        // add only their 人数男.
                        sb.Append(@"
--分類2-1人数　女性伝票の男性人数
declare @WeekdayCategoryWomanCount2 int
set @WeekdayCategoryWomanCount2 = 
(
SELECT 
		sum(CategoryTable.man)
	from 
		(SELECT distinct 
				uri.伝票コード as code, 
				人数男 as man
			from
				売上テーブル uri with(nolock)
			left outer join
				売上明細テーブル mei with(nolock) on
				uri.伝票コード = mei.伝票コード
			left outer join
                顧客マスタ cus with(nolock) on
                uri.顧客コード = cus.顧客コード
		    where 
			    uri.売上曜日 = @曜日 and
			    uri.お直しFLG is null and
			    uri.伝票コード >= @開始伝票コード and
			    uri.伝票コード <= @終了伝票コード and
                cus.性別 = '0'
                            ");
                        if (rbtnParson.Checked == true)
                        {
                            if (rbtnMain.Checked == true)
                            {
                                sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                            }
                            else
                            {
                                sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                            }
                        }
                        sb.Append(@"
        ) as CategoryTable
)
                                            ");
                        // The second source of men: slips of male customers count the customer
                        // plus the slip's 人数男.
                        sb.Append(@"
--分類2-2人数 男性伝票の男性人数
declare @WeekdayCategoryManCount2 int
set @WeekdayCategoryManCount2 = 
(SELECT 
		count(CategoryTable.code) + sum(CategoryTable.man)
	from 
		(
            SELECT distinct 
				uri.伝票コード as code, 
				人数男 as man
			from
				売上テーブル uri with(nolock)
			left outer join
				売上明細テーブル mei with(nolock) on
				uri.伝票コード = mei.伝票コード
			left outer join
                顧客マスタ cus with(nolock) on
                uri.顧客コード = cus.顧客コード
		    where 
			    uri.売上曜日 = @曜日 and
			    uri.お直しFLG is null and
			    uri.伝票コード >= @開始伝票コード and
			    uri.伝票コード <= @終了伝票コード and
                cus.性別 = '1'
                            ");
                        if (rbtnParson.Checked == true)
                        {
                            if (rbtnMain.Checked == true)
                            {
                                sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                            }
                            else
                            {
                                sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                            }
                        }
                        sb.Append(@"
        ) as CategoryTable
)
                                            ");
                        // The men total is both sources added together. For example, a
                        // female-customer slip with 1 extra man adds 1, and a male-customer slip
                        // with no extra guests adds 1 + 0, giving 2.
                        sb.Append(@"
declare @WeekdayCategoryCount2 int
set @WeekdayCategoryCount2 = isnull(@WeekdayCategoryWomanCount2,'0') + isnull(@WeekdayCategoryManCount2,'0')
                                            ");
                    }

                    // The six values are packed into one row in the same order as Table's columns.
                    // isnull turns an aggregate over no rows into 0, so every weekday yields a row
                    // even without sales.
                    sb.Append(@"

declare @Result table
(
	全体売上額 money,
	全体人数 int,
	分類1売上額 money,
	分類1人数 int,
	分類2売上額 money,
	分類2人数 int
)       
insert into @Result 
(
	全体売上額,
	全体人数,
	分類1売上額,
	分類1人数,
	分類2売上額,
	分類2人数
)
values
(
	isnull(@WeekdayAmount,'0'),
	isnull(@WeekdayCount,'0'),
	isnull(@WeekdayCategory1,'0'),
	isnull(@WeekdayCategoryCount1,'0'),
	isnull(@WeekdayCategory2,'0'),
	isnull(@WeekdayCategoryCount2,'0')
)

SELECT * from @Result
");

                    // Parameters are bound after the SQL text is complete. Here the weekday is
                    // passed as the enum's integer value, which is compared with 売上曜日.
                    lis.Add(Utility.SqlParameterCreate(new SqlParameter("曜日", SqlDbType.VarChar), (int)Week[i], 0, 0));
                    // The start date plus "0001" and the end date plus "9999" bracket slip codes
                    // with the suffixes 0001 to 9999 on every date in the range: 12 characters,
                    // the width of 伝票コード in time mode's temporary table.
                    lis.Add(Utility.SqlParameterCreate(new SqlParameter("開始伝票コード", SqlDbType.VarChar), DateTime.Parse(lblReservationDate.Text).ToString("yyyyMMdd") + "0001", 0, 0));
                    lis.Add(Utility.SqlParameterCreate(new SqlParameter("終了伝票コード", SqlDbType.VarChar), DateTime.Parse(lblReservationDateEnd.Text).ToString("yyyyMMdd") + "9999", 0, 0));

                    if (rbtnParson.Checked == true)
                    {
                        // @担当者コード is bound only in staff mode, which is exactly when the SQL text
                        // refers to it; p_StaffCode has to hold the chosen staff member's code.
                        lis.Add(Utility.SqlParameterCreate(new SqlParameter("担当者コード", SqlDbType.VarChar), p_StaffCode, 0, 0));
                    }

                    DataTable tbl = new DataTable();
                    // Each weekday is a separate round trip, so weekday mode issues seven
                    // aggregation batches after the seven business-day queries.
                    Utility.SelectSQL(sb, tbl, lis);

                    //データがある場合
                    if (tbl.Rows.Count != 0)
                    {
                        //取得したデータをdatatableに登録
                        Table.Rows.Add(tbl.Rows[0][0].ToString(), tbl.Rows[0][1].ToString(), tbl.Rows[0][2].ToString(), tbl.Rows[0][3].ToString(), tbl.Rows[0][4].ToString(), tbl.Rows[0][5].ToString());
                    }
                }
                // Print receives the filled table together with Week; row i of Table belongs to
                // Week[i].
                Print(Table, Week);
            }//--曜日集計終了






            //時間集計の場合
                //時間帯のリスト
            else if (rbtnTime.Checked == true)
            {
                //表示する時間帯を登録（4時間ごと）
                Time = new List<string>();
                // Each time block adds four consecutive hours: StartTime plus 0, 4, 8, 12, 16 or
                // 20 hours, then the next three. The custom format %H writes the hour without a
                // leading zero.
                if (CheckTime1.Checked == true)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        // For example, with StartTime at 09:00, block 1 adds "9", "10", "11" and
                        // "12".
                        Time.Add(StartTime.AddHours(i).ToString("%H"));
                    }
                }
                if (CheckTime2.Checked == true)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        // Continuing the example, block 2 adds "13" to "16".
                        Time.Add(StartTime.AddHours(i + 4).ToString("%H"));
                    }
                }
                if (CheckTime3.Checked == true)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        // Block 3 continues with hours 8 to 11 after StartTime.
                        Time.Add(StartTime.AddHours(i + 8).ToString("%H"));
                    }
                }
                if (CheckTime4.Checked == true)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        Time.Add(StartTime.AddHours(i + 12).ToString("%H"));
                    }
                }
                if (CheckTime5.Checked == true)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        Time.Add(StartTime.AddHours(i + 16).ToString("%H"));
                    }
                }
                if (CheckTime6.Checked == true)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        // Hours past midnight wrap around: with StartTime at 09:00, block 6 adds
                        // 20 to 23 hours and gives "5", "6", "7" and "8".
                        Time.Add(StartTime.AddHours(i + 20).ToString("%H"));
                    }
                }
                //データが存在しなくても時間帯は必ず表示
                for (int i = 0; i < Time.Count; i++)
                {
                    // One batch runs per entry of Time. Time follows block order rather than clock
                    // order, and that order is what Print receives.
                    sb = new StringBuilder();
                    lis = new List<SqlParameter>();

                    // #UriUpdate stores the earliest 売上更新履歴テーブル time of each slip in range. The
                    // CASE then chooses each slip's visit time: a slip with no reservation and no
                    // history uses its own 売上時間; one with no reservation but some history uses the
                    // earliest history time; one with a reservation uses its 開始時間. Style 108
                    // renders the time as hh:mi:ss, so a text comparison with the zero-padded
                    // window parameters orders correctly.
                    sb.Append(@"
--売上更新履歴テーブルを取得
create table #UriUpdate 
(
    伝票コード char(12),
    売上時間 datetime
)
insert into #UriUpdate
(
    伝票コード,
    売上時間
)
SELECT
        伝票コード,
        min(売上時間) as 売上時間 
    from
        売上更新履歴テーブル with(nolock)
    where
        伝票コード >= @開始伝票コード and
        伝票コード <= @終了伝票コード 
    group by
        伝票コード

--全体売上

declare @TimeAmount money
set @TimeAmount =
(SELECT 
        sum(isnull(mei.明細者分配額,0)+isnull(主技術者分配額,0))
    from
        売上テーブル uri with(nolock)
    left outer join
        売上明細テーブル mei with(nolock) on
        uri.伝票コード = mei.伝票コード 
    left outer join
        予約テーブル res with(nolock) on
        uri.予約コード = res.予約コード
    left outer join
        #UriUpdate upd on
        uri.伝票コード = upd.伝票コード
    where
        (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) >= @来店時間開始 and
        (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) <= @来店時間終了 and
        uri.伝票コード >= @開始伝票コード and
        uri.伝票コード <= @終了伝票コード
                            ");

                    //参照している担当者の売上のみ
                    if (rbtnParson.Checked == true)
                    {
                        // The staff split is the same as in weekday mode: the slip's main staff or
                        // the detail line's staff.
                        if (rbtnMain.Checked == true)
                        {
                            sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                        }
                        else
                        {
                            sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                        }
                    }

                    // Time mode has no single-weekday parameter; instead, every weekday that is
                    // not ticked is excluded. Monday is stored as '2' in 売上曜日.
                    if (Week.Contains(enumWeekday.月曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '2'
                                            ");
                    }
                    // Tuesday's code is '3'. If only Saturday and Sunday are ticked, five
                    // exclusions, '2' to '6', are appended.
                    if (Week.Contains(enumWeekday.火曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '3'
                                            ");
                    }
                    // Wednesday is excluded through code '4' when it is not in Week.
                    if (Week.Contains(enumWeekday.水曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '4'
                                            ");
                    }
                    // Thursday corresponds to code '5'.
                    if (Week.Contains(enumWeekday.木曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '5'
                                            ");
                    }
                    // Friday corresponds to code '6'.
                    if (Week.Contains(enumWeekday.金曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '6'
                                            ");
                    }
                    // Saturday corresponds to code '7'.
                    if (Week.Contains(enumWeekday.土曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '7'
                                            ");
                    }
                    // Sunday is '1', so the codes run from 1 to 7, Sunday to Saturday. When all
                    // seven days are ticked, no exclusion is added at all.
                    if (Week.Contains(enumWeekday.日曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '1'
                                            ");
                    }

                    // This closes @TimeAmount's subquery, after the staff and weekday filters.
                    sb.Append(@")");

                    // The hour's total headcount is one plus the slip's women and men for each
                    // distinct slip, skipping slips with お直しFLG set. It uses the same time window
                    // and weekday exclusions as the sales total.
                    sb.Append(@"
--全体人数
declare @TimeCount int
set @TimeCount = 
(SELECT 
        count(AllTable.code)+ sum(AllTable.woman) + sum(AllTable.man)
    from
        (SELECT distinct
                uri.伝票コード as code,
                人数女 as woman,
                人数男 as man
            from
                売上テーブル uri with(nolock)
            left outer join
                売上明細テーブル mei with(nolock) on
                uri.伝票コード = mei.伝票コード
            left outer join
                予約テーブル res with(nolock) on
                uri.予約コード = res.予約コード
            left outer join
                #UriUpdate upd on
                uri.伝票コード = upd.伝票コード
             where
                (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) >= @来店時間開始 and
                (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) <= @来店時間終了 and
                uri.お直しFLG is null and
                uri.伝票コード >= @開始伝票コード and
                uri.伝票コード <= @終了伝票コード
                            ");

                    //参照している担当者の売上のみ
                    if (rbtnParson.Checked == true)
                    {
                        // Inside the derived table, the staff filter is indented deeper but works
                        // the same way as in the sales query.
                        if (rbtnMain.Checked == true)
                        {
                            sb.Append(@"
                                and
                uri.主担当者コード = @担当者コード
                                    ");
                        }
                        else
                        {
                            sb.Append(@"
                                and
                mei.明細担当者コード = @担当者コード
                                    ");
                        }
                    }

                    // The weekday exclusions are repeated inside the derived table; each subquery
                    // needs its own copy to drop slips from unticked days.
                    if (Week.Contains(enumWeekday.月曜日) == false)
                    {
                        sb.Append(@"
                                and
                uri.売上曜日 <> '2'
                                            ");
                    }
                    if (Week.Contains(enumWeekday.火曜日) == false)
                    {
                        sb.Append(@"
                                and
                uri.売上曜日 <> '3'
                                            ");
                    }
                    if (Week.Contains(enumWeekday.水曜日) == false)
                    {
                        sb.Append(@"
                                and
                uri.売上曜日 <> '4'
                                            ");
                    }
                    if (Week.Contains(enumWeekday.木曜日) == false)
                    {
                        sb.Append(@"
                                and
                uri.売上曜日 <> '5'
                                            ");
                    }
                    if (Week.Contains(enumWeekday.金曜日) == false)
                    {
                        sb.Append(@"
                                and
                uri.売上曜日 <> '6'
                                            ");
                    }
                    if (Week.Contains(enumWeekday.土曜日) == false)
                    {
                        sb.Append(@"
                                and
                uri.売上曜日 <> '7'
                                            ");
                    }
                    if (Week.Contains(enumWeekday.日曜日) == false)
                    {
                        sb.Append(@"
                                and
                uri.売上曜日 <> '1'
                                            ");
                    }

                    // This closes AllTable and the @TimeCount subquery.
                    sb.Append(@"
                ) as AllTable
)
                                        ");

                    // Category 1 sales for the hour. Every join here is a left join, so, unlike
                    // weekday mode, a missing customer master row drops the slip only when the
                    // gender condition is chosen. The clause ends with "and", for the switch to
                    // complete.
                    sb.Append(@"

--分類1金額
declare @TimeCategory1 money
set @TimeCategory1 = 
(SELECT 
        sum(isnull(mei.明細者分配額,0)+isnull(主技術者分配額,0))
    from
        売上テーブル uri with(nolock)
    left outer join
        売上明細テーブル mei with(nolock) on
        uri.伝票コード = mei.伝票コード 
    left outer join 
        顧客マスタ cus with(nolock) on
        uri.顧客コード = cus.顧客コード
    left outer join
        予約テーブル res with(nolock) on
        uri.予約コード = res.予約コード
    left outer join
        #UriUpdate upd on
        uri.伝票コード = upd.伝票コード
    where
        (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) >= @来店時間開始 and
        (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) <= @来店時間終了 and
        uri.伝票コード >= @開始伝票コード and
        uri.伝票コード <= @終了伝票コード and
                                ");

                    // These are the same three category conditions as in weekday mode;
                    // SelectedIndex has to be 0 to 2 to complete the clause.
                    switch (cmbCategory.SelectedIndex)
                    {
                        case 0:
                            if (rbtnDetail.Checked == true)
                            {
                                sb.Append(@"
        mei.明細指名区分 = '1'
                                                    ");
                            }
                            else
                            {
                                sb.Append(@"
        uri.指名区分 = '1'
                                                    ");
                            }
                            break;
                        case 1:
                            sb.Append(@"
        uri.新規区分 is null
                                    ");
                            break;
                        case 2:
                            sb.Append(@"
        cus.性別 = '0'
                                    ");
                            break;
                    }

                    //参照している担当者の売上のみ
                    if (rbtnParson.Checked == true)
                    {
                        // The staff condition is appended after the category condition, with its
                        // own leading "and".
                        if (rbtnMain.Checked == true)
                        {
                            sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                        }
                        else
                        {
                            sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                        }
                    }

                    // The weekday exclusions come last, each prefixed with "and", so their order
                    // relative to the other filters does not matter.
                    if (Week.Contains(enumWeekday.月曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '2'
                                            ");
                    }
                    if (Week.Contains(enumWeekday.火曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '3'
                                            ");
                    }
                    if (Week.Contains(enumWeekday.水曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '4'
                                            ");
                    }
                    if (Week.Contains(enumWeekday.木曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '5'
                                            ");
                    }
                    if (Week.Contains(enumWeekday.金曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '6'
                                            ");
                    }
                    if (Week.Contains(enumWeekday.土曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '7'
                                            ");
                    }
                    if (Week.Contains(enumWeekday.日曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '1'
                                            ");
                    }

                    // This closes the @TimeCategory1 subquery.
                    sb.Append(@")");

                    // The gender split again takes the separate women and men branch; indexes 0
                    // and 1 share the simple per-slip count.
                    if (cmbCategory.SelectedIndex != 2)
                    {
                        // Category 1 headcount for the hour. The where clause ends with "and",
                        // which the switch completes for index 0 or 1.
                        sb.Append(@"
--分類1人数
declare @TimeCategoryCount1 int
set @TimeCategoryCount1 = 
(SELECT 
        count(CategoryTable.code)+ sum(CategoryTable.woman) + sum(CategoryTable.man)
    from
        (SELECT distinct
                uri.伝票コード as code,
                uri.人数女 as woman,
                uri.人数男 as man
            from
                売上テーブル uri with(nolock) 
            left outer join
                売上明細テーブル mei with(nolock) on
                uri.伝票コード = mei.伝票コード 
            left outer join
                予約テーブル res with(nolock) on
                uri.予約コード = res.予約コード
            left outer join
                #UriUpdate upd on
                uri.伝票コード = upd.伝票コード
            where
                (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) >= @来店時間開始 and
                (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) <= @来店時間終了 and
                uri.お直しFLG is null and
                uri.伝票コード  >= @開始伝票コード and
                uri.伝票コード <= @終了伝票コード and
                            ");
                        // Only indexes 0 and 1 reach this switch, and each appends exactly one
                        // condition, so no "and" is left dangling.
                        switch (cmbCategory.SelectedIndex)
                        {
                            case 0:
                                if (rbtnDetail.Checked == true)
                                {
                                    // Detail aggregation tests the detail line's nomination flag,
                                    // matching the category 1 sales query.
                                    sb.Append(@"
                mei.明細指名区分 = '1'
                                                        ");
                                }
                                else
                                {
                                    sb.Append(@"
                uri.指名区分 = '1'
                                                        ");
                                }
                                break;
                            case 1:
                                // Existing customers again, with a null 新規区分.
                                sb.Append(@"
                uri.新規区分 is null
                                    ");
                                break;

                        }
                        if (rbtnParson.Checked == true)
                        {
                            if (rbtnMain.Checked == true)
                            {
                                sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                            }
                            else
                            {
                                sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                            }
                        }

                        // The weekday exclusions are repeated for the derived table, Monday first,
                        // with code '2'.
                        if (Week.Contains(enumWeekday.月曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '2'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.火曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '3'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.水曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '4'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.木曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '5'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.金曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '6'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.土曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '7'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.日曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '1'
                                            ");
                        }

                        // This closes CategoryTable and @TimeCategoryCount1.
                        sb.Append(@"
    ) as CategoryTable
)
                                        ");
                    }
                    else//男女別集計の場合は伝票コードだけ回す為に人数女は使わない
                    {
                        // The first source of women for the hour: female-customer slips count
                        // themselves plus their 人数女, within the same time window.
                        sb.Append(@"
--分類1-1人数　女性伝票の女性人数
declare @TimeCategoryWomanCount1 int
set @TimeCategoryWomanCount1 = 
(
SELECT
        count(CategoryTable.code)+ sum(CategoryTable.woman)
    from
        (
        SELECT distinct 
				uri.伝票コード as code, 
				人数女 as woman
			from
				売上テーブル uri with(nolock)
			left outer join
				売上明細テーブル mei with(nolock) on
				uri.伝票コード = mei.伝票コード
			left outer join
                顧客マスタ cus with(nolock) on
                uri.顧客コード = cus.顧客コード
            left outer join
                予約テーブル res with(nolock) on
                uri.予約コード = res.予約コード
            left outer join
                #UriUpdate upd on
                uri.伝票コード = upd.伝票コード
            where
                (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) >= @来店時間開始 and
                (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) <= @来店時間終了 and
			    uri.お直しFLG is null and
			    uri.伝票コード >= @開始伝票コード and
			    uri.伝票コード <= @終了伝票コード and
                cus.性別 = '0'
                                            ");
                        // The staff filter and weekday exclusions below are appended inside this
                        // derived table before it closes.
                        if (rbtnParson.Checked == true)
                        {
                            if (rbtnMain.Checked == true)
                            {
                                sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                            }
                            else
                            {
                                sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                            }
                        }

                        if (Week.Contains(enumWeekday.月曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '2'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.火曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '3'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.水曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '4'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.木曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '5'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.金曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '6'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.土曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '7'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.日曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '1'
                                            ");
                        }
                        sb.Append(@"
        ) as CategoryTable
)
                                            ");
                        // The second source of women: male-customer slips add only their 人数女.
                        sb.Append(@"
--分類1-2人数　男性伝票の女性人数
declare @TimeCategoryManCount1 int
set @TimeCategoryManCount1 = 
(
SELECT
        sum(CategoryTable.woman)
    from
        (
        SELECT distinct 
				uri.伝票コード as code, 
				人数女 as woman
			from
				売上テーブル uri with(nolock)
			left outer join
				売上明細テーブル mei with(nolock) on
				uri.伝票コード = mei.伝票コード
			left outer join
                顧客マスタ cus with(nolock) on
                uri.顧客コード = cus.顧客コード
            left outer join
                予約テーブル res with(nolock) on
                uri.予約コード = res.予約コード
            left outer join
             #UriUpdate upd on
             uri.伝票コード = upd.伝票コード
            where
                (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) >= @来店時間開始 and
                (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) <= @来店時間終了 and
			    uri.お直しFLG is null and
			    uri.伝票コード >= @開始伝票コード and
			    uri.伝票コード <= @終了伝票コード and
                cus.性別 = '1'
                                            ");
                        if (rbtnParson.Checked == true)
                        {
                            if (rbtnMain.Checked == true)
                            {
                                sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                            }
                            else
                            {
                                sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                            }
                        }

                        if (Week.Contains(enumWeekday.月曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '2'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.火曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '3'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.水曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '4'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.木曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '5'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.金曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '6'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.土曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '7'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.日曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '1'
                                            ");
                        }
                        sb.Append(@"
        ) as CategoryTable
)
                                            ");
                        // For the gender split, category 1 is the null-safe sum of both sources of
                        // women.
                        sb.Append(@"
declare @TimeCategoryCount1 int
set @TimeCategoryCount1 = isnull(@TimeCategoryWomanCount1,'0') + isnull(@TimeCategoryManCount1,'0')
                                            ");
                    }

                    // Category 2 sales for the hour, with each category condition reversed and a
                    // trailing "and" for the switch.
                    sb.Append(@"
--分類2金額
declare @TimeCategory2 money
set @TimeCategory2 = 
(SELECT 
        sum(isnull(mei.明細者分配額,0)+isnull(主技術者分配額,0))
    from
        売上テーブル uri with(nolock)
    left outer join
        売上明細テーブル mei with(nolock) on
        uri.伝票コード = mei.伝票コード 
    left outer join 
        顧客マスタ cus with(nolock) on
        uri.顧客コード = cus.顧客コード
    left outer join
        予約テーブル res with(nolock) on
        uri.予約コード = res.予約コード
    left outer join
        #UriUpdate upd on
        uri.伝票コード = upd.伝票コード
    where
        (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) >= @来店時間開始 and
        (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) <= @来店時間終了 and
        uri.伝票コード >= @開始伝票コード and
        uri.伝票コード <= @終了伝票コード and
                            ");

                    switch (cmbCategory.SelectedIndex)
                    {
                        case 0:
                            if (rbtnDetail.Checked == true)
                            {
                                // A detail-line nomination flag of '0' means not nominated.
                                sb.Append(@"
        mei.明細指名区分 = '0'
                                                    ");
                            }
                            else
                            {
                                // A slip-level nomination flag of '0' means not nominated.
                                sb.Append(@"
        uri.指名区分 = '0'
                                                    ");
                            }
                            break;
                        case 1:
                            // New customers, whose 新規区分 is '1'.
                            sb.Append(@"
        uri.新規区分 = '1'
                                    ");
                            break;
                        case 2:
                            // Male customers, whose 性別 is '1'.
                            sb.Append(@"
        cus.性別 = '1'
                                    ");
                            break;
                    }

                    if (rbtnParson.Checked == true)
                    {
                        if (rbtnMain.Checked == true)
                        {
                            sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                        }
                        else
                        {
                            sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                        }
                    }

                    // The weekday exclusions for category 2 sales match those of category 1, so
                    // both categories cover the same days.
                    if (Week.Contains(enumWeekday.月曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '2'
                                            ");
                    }
                    if (Week.Contains(enumWeekday.火曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '3'
                                            ");
                    }
                    if (Week.Contains(enumWeekday.水曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '4'
                                            ");
                    }
                    if (Week.Contains(enumWeekday.木曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '5'
                                            ");
                    }
                    if (Week.Contains(enumWeekday.金曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '6'
                                            ");
                    }
                    if (Week.Contains(enumWeekday.土曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '7'
                                            ");
                    }
                    if (Week.Contains(enumWeekday.日曜日) == false)
                    {
                        sb.Append(@"
                                and
        uri.売上曜日 <> '1'
                                            ");
                    }

                    // This closes the @TimeCategory2 subquery.
                    sb.Append(@")");

                    if (cmbCategory.SelectedIndex != 2)
                    {
                        // Category 2 headcount for the hour; the trailing "and" is completed by
                        // the switch for index 0 or 1.
                        sb.Append(@"
--分類2人数
declare @TimeCategoryCount2 int
set @TimeCategoryCount2 =
(SELECT 
        count(CategoryTable.code)+ sum(CategoryTable.woman) + sum(CategoryTable.man)
    from
        (SELECT distinct
                uri.伝票コード as code,
                人数女 as woman,
                人数男 as man
            from
                売上テーブル uri with(nolock)
            left outer join
                売上明細テーブル mei with(nolock) on
                uri.伝票コード = mei.伝票コード 
            left outer join 
                顧客マスタ cus with(nolock) on
                uri.顧客コード = cus.顧客コード
            left outer join
                予約テーブル res with(nolock) on
                uri.予約コード = res.予約コード
            left outer join
                #UriUpdate upd on
                uri.伝票コード = upd.伝票コード
            where
                (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) >= @来店時間開始 and
                (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) <= @来店時間終了 and
                uri.お直しFLG is null and
                uri.伝票コード >= @開始伝票コード and
                uri.伝票コード <= @終了伝票コード and
                            ");
                        switch (cmbCategory.SelectedIndex)
                        {
                            case 0:
                                if (rbtnDetail.Checked == true)
                                {
                                    // Not-nominated detail lines, matching the category 2 sales
                                    // condition.
                                    sb.Append(@"
        mei.明細指名区分 = '0'
                                                        ");
                                }
                                else
                                {
                                    sb.Append(@"
        uri.指名区分 = '0'
                                                        ");
                                }
                                break;
                            case 1:
                                // New customers, matching the category 2 sales condition.
                                sb.Append(@"
        uri.新規区分 = '1'
                                    ");
                                break;
                        }

                        if (rbtnParson.Checked == true)
                        {
                            if (rbtnMain.Checked == true)
                            {
                                sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                            }
                            else
                            {
                                sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                            }
                        }

                        if (Week.Contains(enumWeekday.月曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '2'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.火曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '3'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.水曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '4'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.木曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '5'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.金曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '6'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.土曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '7'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.日曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '1'
                                            ");
                        }

                        // This closes CategoryTable and @TimeCategoryCount2.
                        sb.Append(@"
        ) as CategoryTable
)
                                        ");
                    }
                    else//男女別集計の場合は伝票コードだけ回す為に人数女は使わない
                    {
                        // The first source of men for the hour: female-customer slips add only
                        // their 人数男.
                        sb.Append(@"
--分類2-1人数 女性伝票の男性人数
declare @TimeCategoryWomanCount2 int
set @TimeCategoryWomanCount2 =
(
SELECT 
        sum(CategoryTable.man)
    from
        (SELECT distinct
                uri.伝票コード as code,
                人数男 as man
            from
                売上テーブル uri with(nolock)
            left outer join
                売上明細テーブル mei with(nolock) on
                uri.伝票コード = mei.伝票コード 
            left outer join 
                顧客マスタ cus with(nolock) on
                uri.顧客コード = cus.顧客コード
            left outer join
                予約テーブル res with(nolock) on
                uri.予約コード = res.予約コード
            left outer join
                #UriUpdate upd on
                uri.伝票コード = upd.伝票コード
            where
             (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) >= @来店時間開始 and
             (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) <= @来店時間終了 and
                uri.お直しFLG is null and
                uri.伝票コード >= @開始伝票コード and
                uri.伝票コード <= @終了伝票コード and
                cus.性別 = '0'
                            ");
                        if (rbtnParson.Checked == true)
                        {
                            if (rbtnMain.Checked == true)
                            {
                                sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                            }
                            else
                            {
                                sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                            }
                        }
                        if (Week.Contains(enumWeekday.月曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '2'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.火曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '3'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.水曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '4'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.木曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '5'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.金曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '6'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.土曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '7'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.日曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '1'
                                            ");
                        }
                        sb.Append(@"
        ) as CategoryTable
)
                                        ");
                        // The second source of men: male-customer slips count themselves plus
                        // their 人数男.
                        sb.Append(@"
--分類2-2人数　男性伝票の男性人数
declare @TimeCategoryManCount2 int
set @TimeCategoryManCount2 =
(
SELECT 
        count(CategoryTable.code) + sum(CategoryTable.man)
    from
        (
            SELECT distinct
                uri.伝票コード as code,
                人数男 as man
            from
                売上テーブル uri with(nolock)
            left outer join
                売上明細テーブル mei with(nolock) on
                uri.伝票コード = mei.伝票コード 
            left outer join 
                顧客マスタ cus with(nolock) on
                uri.顧客コード = cus.顧客コード
            left outer join
                予約テーブル res with(nolock) on
                uri.予約コード = res.予約コード
            left outer join
                #UriUpdate upd on
                uri.伝票コード = upd.伝票コード
            where
                (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) >= @来店時間開始 and
                (case when res.予約コード is null and upd.伝票コード is null then convert(char(8), uri.売上時間, 108) when res.予約コード is null and upd.伝票コード is not null then convert(char(8), upd.売上時間, 108) else convert(char(8), uri.開始時間, 108) end) <= @来店時間終了 and
                uri.お直しFLG is null and
                uri.伝票コード >= @開始伝票コード and
                uri.伝票コード <= @終了伝票コード and
                cus.性別 = '1'
                            ");
                        if (rbtnParson.Checked == true)
                        {
                            if (rbtnMain.Checked == true)
                            {
                                sb.Append(@"
                                and
        uri.主担当者コード = @担当者コード
                                    ");
                            }
                            else
                            {
                                sb.Append(@"
                                and
        mei.明細担当者コード = @担当者コード
                                    ");
                            }
                        }
                        if (Week.Contains(enumWeekday.月曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '2'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.火曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '3'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.水曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '4'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.木曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '5'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.金曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '6'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.土曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '7'
                                            ");
                        }
                        if (Week.Contains(enumWeekday.日曜日) == false)
                        {
                            sb.Append(@"
                                and
        uri.売上曜日 <> '1'
                                            ");
                        }
                        sb.Append(@"
        ) as CategoryTable
)
                                        ");
                        // For the gender split, the men total is the null-safe sum of both
                        // sources.
                        sb.Append(@"
declare @TimeCategoryCount2 int
set @TimeCategoryCount2 = isnull(@TimeCategoryWomanCount2,'0') + isnull(@TimeCategoryManCount2,'0')
                                            ");
                    }

                    // The result row follows Table's column order. isnull gives 0 for hours
                    // without matching slips, so every selected hour still gets a row.
                    sb.Append(@"
declare @Result table
(
	全体売上額 money,
	全体人数 int,
	分類1売上額 money,
	分類1人数 int,
	分類2売上額 money,
	分類2人数 int
)       
insert into @Result 
(
	全体売上額,
	全体人数,
	分類1売上額,
	分類1人数,
	分類2売上額,
	分類2人数
)
values
(
	isnull(@TimeAmount,'0'),
	isnull(@TimeCount,'0'),
	isnull(@TimeCategory1,'0'),
	isnull(@TimeCategoryCount1,'0'),
	isnull(@TimeCategory2,'0'),
	isnull(@TimeCategoryCount2,'0')
)

SELECT * from @Result
");

                    // No @曜日 parameter is bound here, because weekdays are handled by the
                    // exclusions written into the SQL text.
                    lis.Add(Utility.SqlParameterCreate(new SqlParameter("開始伝票コード", SqlDbType.VarChar), DateTime.Parse(lblReservationDate.Text).ToString("yyyyMMdd") + "0001", 0, 0));
                    lis.Add(Utility.SqlParameterCreate(new SqlParameter("終了伝票コード", SqlDbType.VarChar), DateTime.Parse(lblReservationDateEnd.Text).ToString("yyyyMMdd") + "9999", 0, 0));
                    // The window start is Time[i] plus ":00:00", parsed and re-formatted with zero
                    // padding; for example, "9" becomes "09:00:00".
                    lis.Add(Utility.SqlParameterCreate(new SqlParameter("来店時間開始", SqlDbType.VarChar), DateTime.Parse(Time[i] + ":00:00").ToString("HH:mm:ss"), 0, 0));
                    // The window end is one second before the next hour, for example "09:59:59".
                    // With inclusive comparisons on whole-second hh:mi:ss text, neighbouring hours
                    // never overlap. For "23" the end is still "23:59:59", because only the time
                    // part is formatted.
                    lis.Add(Utility.SqlParameterCreate(new SqlParameter("来店時間終了", SqlDbType.VarChar), DateTime.Parse(Time[i] + ":00:00").AddHours(1).AddSeconds(-1).ToString("HH:mm:ss"), 0, 0));

                    if (rbtnParson.Checked == true)
                    {
                        // The staff code is bound only when the SQL text refers to @担当者コード.
                        lis.Add(Utility.SqlParameterCreate(new SqlParameter("担当者コード", SqlDbType.VarChar), p_StaffCode, 0, 0));
                    }

                    //データ取得
                    DataTable tbl = new DataTable();
                    // Each hour runs a batch that creates and fills #UriUpdate again; with all six
                    // blocks ticked, that means 24 batches.
                    Utility.SelectSQL(sb, tbl, lis);
                    //データがある場合
                    if (tbl.Rows.Count != 0)
                    {
                        Table.Rows.Add(tbl.Rows[0][0].ToString(), tbl.Rows[0][1].ToString(), tbl.Rows[0][2].ToString(), tbl.Rows[0][3].ToString(), tbl.Rows[0][4].ToString(), tbl.Rows[0][5].ToString());
                    }
                }
                // Print receives Table and Time, whose entries are the hour strings in block
                // order.
                Print(Table, Time);
            }//--時間集計終了

            //リストの作成
            UriCus1 = new List<decimal>();
            // The three average lists are rebuilt on every search, each with one value per Table
            // row, in row order.
            UriCus2 = new List<decimal>();
            UriCus3 = new List<decimal>();

            //0除算の時は0
            for (int i = 0; i < Table.Rows.Count; i++)
            {
                // The average per person is rounded to a whole number with halves away from zero:
                // 12345 over 10 people is 1234.5, stored as 1235. A zero headcount makes the
                // decimal division throw DivideByZeroException, and that row gets 0 instead; only
                // this exception is caught.
                try
                {
                    UriCus1.Add(Math.Round(decimal.Parse(Table.Rows[i][0].ToString()) / decimal.Parse(Table.Rows[i][1].ToString()), 0, MidpointRounding.AwayFromZero));
                }
                catch (DivideByZeroException)
                {
                    UriCus1.Add(0);
                }
                try
                {
                    // Category 1 average: column 2 divided by column 3, with the same zero rule.
                    UriCus2.Add(Math.Round(decimal.Parse(Table.Rows[i][2].ToString()) / decimal.Parse(Table.Rows[i][3].ToString()), 0, MidpointRounding.AwayFromZero));
                }
                catch (DivideByZeroException)
                {
                    UriCus2.Add(0);
                }
                try
                {
                    // Category 2 average: column 4 divided by column 5, with the same zero rule.
                    UriCus3.Add(Math.Round(decimal.Parse(Table.Rows[i][4].ToString()) / decimal.Parse(Table.Rows[i][5].ToString()), 0, MidpointRounding.AwayFromZero));
                }
                catch (DivideByZeroException)
                {
                    UriCus3.Add(0);
                }

            }

            //文字コードを指定する
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

            // By default the label shows the total business days in the period from the first
            // BusinessDay entry, and lblSalesDate2 mirrors it.
            lblSalesDate.Text = "営業日数：" + BusinessDay[0] + "日";
            lblSalesDate2.Text = lblSalesDate.Text;

            //時間別集計の場合
            if (rbtnTime.Checked == true)
            {
                string day = "";
                int daynum = 0;
                //何日間営業したかを計算
                foreach (string day1 in BusinessDaySplit)
                {
                    // Time mode instead adds up the per-weekday counts of the ticked days, so the
                    // label shows how many days in the period fell on those weekdays. For example,
                    // ticking Saturday and Sunday with 4 and 5 matching days shows 9.
                    daynum = daynum + int.Parse(day1);
                }
                day = daynum.ToString();
                if (day == "")
                {
                    day = "0";
                }
                // This overwrites the weekday-mode text set above; both labels stay identical.
                lblSalesDate.Text = "営業日数：" + day + "日";
                lblSalesDate2.Text = lblSalesDate.Text;
            }

            // Footers are hidden on all three charts before the axes are scaled.
            c1Chart1.Footer.Visible = false;
            c1Chart2.Footer.Visible = false;
            c1Chart3.Footer.Visible = false;

            //比較グラフのメモリが同期されるように設定
            c1Chart1.ChartArea.AxisY.AutoMax = true;
            c1Chart1.ChartArea.AxisY2.AutoMax = true;
            c1Chart1.ChartArea.AxisY.AutoMin = true;
            c1Chart1.ChartArea.AxisY2.AutoMin = true;
            // Auto-scaling is switched on for every primary and secondary Y axis, so the refresh
            // below works out limits from the data Print supplied.
            c1Chart2.ChartArea.AxisY.AutoMax = true;
            c1Chart2.ChartArea.AxisY2.AutoMax = true;
            c1Chart2.ChartArea.AxisY.AutoMin = true;
            c1Chart2.ChartArea.AxisY2.AutoMin = true;
            c1Chart3.ChartArea.AxisY.AutoMax = true;
            c1Chart3.ChartArea.AxisY2.AutoMax = true;
            c1Chart3.ChartArea.AxisY.AutoMin = true;
            c1Chart3.ChartArea.AxisY2.AutoMin = true;

            //一旦再描画
            c1Chart1.Refresh();

            //取りきっている値よりメモリの最大値が小さい場合はそちらの値を使う
            c1Chart1.ChartArea.AxisY.Min = 0;
            // After chart 1 is refreshed, its automatically computed sales maximum is read. Values
            // under 1000 are raised to 1000, and then 10% headroom is added: 8000 becomes 8800,
            // while 600 becomes 1000 and then 1100.
            if (c1Chart1.ChartArea.AxisY.Max < 1000)
            {
                c1Chart1.ChartArea.AxisY.Max = 1000;
            }
            c1Chart1.ChartArea.AxisY.Max = c1Chart1.ChartArea.AxisY.Max * 1.1;
            // Charts 2 and 3 copy chart 1's sales limits, so all three charts share one sales
            // scale taken from chart 1's data.
            c1Chart2.ChartArea.AxisY.Max = c1Chart1.ChartArea.AxisY.Max;
            c1Chart3.ChartArea.AxisY.Max = c1Chart1.ChartArea.AxisY.Max;
            c1Chart2.ChartArea.AxisY.Min = c1Chart1.ChartArea.AxisY.Min;
            c1Chart3.ChartArea.AxisY.Min = c1Chart1.ChartArea.AxisY.Min;

            c1Chart1.ChartArea.AxisY2.Min = 0;
            // The people axis gets a floor of 10 and then 10% headroom: 7 becomes 10 and then 11,
            // while 20 becomes 22.
            if (c1Chart1.ChartArea.AxisY2.Max < 10)
            {
                c1Chart1.ChartArea.AxisY2.Max = 10;
            }
            c1Chart1.ChartArea.AxisY2.Max = c1Chart1.ChartArea.AxisY2.Max * 1.1;
            // The other two charts copy chart 1's people-axis limits as well.
            c1Chart2.ChartArea.AxisY2.Max = c1Chart1.ChartArea.AxisY2.Max;
            c1Chart3.ChartArea.AxisY2.Max = c1Chart1.ChartArea.AxisY2.Max;
            c1Chart2.ChartArea.AxisY2.Min = c1Chart1.ChartArea.AxisY2.Min;
            c1Chart3.ChartArea.AxisY2.Min = c1Chart1.ChartArea.AxisY2.Min;

            // The people axis uses a fixed numeric format on all three charts.
            c1Chart1.ChartArea.AxisY2.AnnoFormat = FormatEnum.NumericFixed;
            c1Chart2.ChartArea.AxisY2.AnnoFormat = FormatEnum.NumericFixed;
            c1Chart3.ChartArea.AxisY2.AnnoFormat = FormatEnum.NumericFixed;

            //凡例の表示位置を再設定
            c1Chart1.Legend.Compass = CompassEnum.East;
            Point pnt = c1Chart1.Legend.Location;
            // The same legend font is applied to all three charts.
            c1Chart1.Legend.Style.Font = new Font("Meiryo UI", 9);
            c1Chart2.Legend.Style.Font = new Font("Meiryo UI", 9);
            c1Chart3.Legend.Style.Font = new Font("Meiryo UI", 9);

            // All three legends list their entries in reverse order.
            c1Chart1.Legend.Reversed = true;
            c1Chart2.Legend.Reversed = true;
            c1Chart3.Legend.Reversed = true;

            //比較グラフのメモリが被らないように元に戻す。
            c1Chart1.ChartArea.AxisY.AutoMax = false;
            // Auto-scaling is switched off again now that explicit limits are set, so the copied
            // values stay in place.
            c1Chart1.ChartArea.AxisY2.AutoMax = false;
            c1Chart1.ChartArea.AxisY.AutoMin = false;
            c1Chart1.ChartArea.AxisY2.AutoMin = false;
            c1Chart2.ChartArea.AxisY.AutoMax = false;
            c1Chart2.ChartArea.AxisY2.AutoMax = false;
            c1Chart2.ChartArea.AxisY.AutoMin = false;
            c1Chart2.ChartArea.AxisY2.AutoMin = false;
            c1Chart3.ChartArea.AxisY.AutoMax = false;
            c1Chart3.ChartArea.AxisY2.AutoMax = false;
            c1Chart3.ChartArea.AxisY.AutoMin = false;
            c1Chart3.ChartArea.AxisY2.AutoMin = false;

            // The X axis is drawn on top on all three charts.
            c1Chart1.ChartArea.AxisX.OnTop = true;
            c1Chart2.ChartArea.AxisX.OnTop = true;
            c1Chart3.ChartArea.AxisX.OnTop = true;

            //y軸縦表示
            c1Chart1.ChartArea.AxisY.Text = "平均売上額\r\n\r\n( 円 )\r\n　";
            // Axis titles read average sales in yen on the left and average headcount on the
            // right. VerticalText with no rotation stacks the characters, and the line breaks and
            // full-width spaces add padding lines.
            c1Chart1.ChartArea.AxisY2.Text = "　\r\n平均人数\r\n\r\n( 人 )";
            c1Chart1.ChartArea.AxisY.VerticalText = true;
            c1Chart1.ChartArea.AxisY.Rotation = RotationEnum.Rotate0;
            c1Chart1.ChartArea.AxisY2.VerticalText = true;
            c1Chart1.ChartArea.AxisY2.Rotation = RotationEnum.Rotate0;
            c1Chart2.ChartArea.AxisY.Text = "平均売上額\r\n\r\n( 円 )\r\n　";
            c1Chart2.ChartArea.AxisY2.Text = "　\r\n平均人数\r\n\r\n( 人 )";
            c1Chart2.ChartArea.AxisY.VerticalText = true;
            c1Chart2.ChartArea.AxisY.Rotation = RotationEnum.Rotate0;
            c1Chart2.ChartArea.AxisY2.VerticalText = true;
            c1Chart2.ChartArea.AxisY2.Rotation = RotationEnum.Rotate0;
            c1Chart3.ChartArea.AxisY.Text = "平均売上額\r\n\r\n( 円 )\r\n　";
            c1Chart3.ChartArea.AxisY2.Text = "　\r\n平均人数\r\n\r\n( 人 )";
            c1Chart3.ChartArea.AxisY.VerticalText = true;
            c1Chart3.ChartArea.AxisY.Rotation = RotationEnum.Rotate0;
            c1Chart3.ChartArea.AxisY2.VerticalText = true;
            c1Chart3.ChartArea.AxisY2.Rotation = RotationEnum.Rotate0;

            //再描画
            c1Chart2.Refresh();
            // Charts 2 and 3 are redrawn only after their shared limits and titles are in place.
            c1Chart3.Refresh();

            // The category labels match the SQL conditions: index 0 is nominated or not, 1 is
            // existing or new, and 2 is female or male.
            switch (cmbCategory.SelectedIndex)
            {
                case 0:
                    lblCategory1.Text = "指名有";
                    lblCategory2.Text = "指名無";
                    break;
                case 1:
                    lblCategory1.Text = "既存";
                    lblCategory2.Text = "新規";
                    break;
                case 2:
                    lblCategory1.Text = "女性";
                    lblCategory2.Text = "男性";
                    break;
            }

            // Raises ClearButton's Click event as if the user had pressed it, after the charts
            // have been set up.
            ClearButton.PerformClick();

            // Restores the cursor that was switched to WaitCursor before the queries.
            this.Cursor = Cursors.Default;

        }
        #endregion
    }
}
