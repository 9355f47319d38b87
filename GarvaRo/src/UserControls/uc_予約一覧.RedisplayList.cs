/*
 * Rebuilds the reservation list from the current filter controls. It composes one SELECT over
 * 予約テーブル or 予約キャンセルテーブル, plus five UNION branches for the sub staff slots when sub display is on,
 * and runs it once into dt. One pass over dt then fills dgv_ReservationList and DataTableForPrint
 * row for row, with extra lookups per row for channel, member flags, treatment names and temporary
 * sales. That pass compares each row only with the previous one, so the ORDER BY decides where
 * memos show and which rows fold into sub lines. It also sets the count label, print counters and
 * Global.g_RsvDate.
 */
using Classes;
using C1.Win.C1Input;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace GarvaRo.UserControls
{
    public partial class uc_予約一覧 : uc_ベース用
    {
        /// <summary>
        /// Runs in three stages: check the two date labels, build the SQL text and its parameter
        /// list, then fetch once and fill the grid. Every input comes from control state or fields
        /// rather than from arguments. Calling it again after a radio button, panel colour, label
        /// or cmbKindWEB changes is how the list follows a new filter. It returns nothing; all
        /// output is side effects.
        /// </summary>
        private void RedisplayList()
        {
            // Both dates are needed, because they are parsed below and used as query bounds.
            if (lblReservationDate.Text == "" || lblReservationDateEnd.Text == "")
            {
                // Only this warning appears on the early path. The grid keeps the rows of the
                // previous refresh, the cursor and btnF8 stay as they were, and isOnlyWebNolook is
                // not reset. A pending unviewed-only request therefore carries over to the next
                // refresh that gets past this check.
                MessageBox.Show("日付が選択されていません。\r\n日付を選択してから検索を行ってください。", "予約一覧", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // An end date earlier than the start date is pulled up to the start date, and the
                // calendar is kept in step.
                if (DateTime.Parse(lblReservationDate.Text) > DateTime.Parse(lblReservationDateEnd.Text))
                {
                    // The DateTime.Parse calls in the test above throw for label text they cannot
                    // read, and nothing in this method catches that. At that point no cursor,
                    // button or grid state has been changed yet, so the screen is left exactly as
                    // it was.
                    lblReservationDateEnd.Text = lblReservationDate.Text;
                    // The calendar moves to the corrected end date, which now equals the start, so
                    // calendar and labels show the same single day. The calendar's date is read
                    // again at the end of the refresh.
                    cldRsvDate.SelectedDate = DateTime.Parse(lblReservationDateEnd.Text);
                }
                // intDisp counts sub rows and musyotaicnt counts 仮登録 rows.
                int intDisp = 0;
                int musyotaicnt = 0;
                // The wait cursor and the disabled F8 button are undone only after the row loop,
                // not in a finally block. An exception thrown between here and there leaves both
                // as set here. The main query has its own catch, so a failing main query does not
                // cause this.
                this.Cursor = Cursors.WaitCursor;
                btnF8.Enabled = false;
                // The grid is emptied and hidden during the rebuild. It is shown again only when
                // rows come back.
                dgv_ReservationList.Rows.Clear();
                dgv_ReservationList.Visible = false;
                // prms carries the parameters of the main query only. The row loop replaces this
                // list for each lookup, so anything that must reach the main SelectSQL has to be
                // added before that call.
                List<SqlParameter> prms = new List<SqlParameter>();

                StringBuilder commandText = new StringBuilder();

                // Style 108 turns a time into hh:mi:ss, eight characters, and char(10) pads it
                // with two trailing spaces. The loop parses this text and shows it as HH:mm, so a
                // stored 10:30:00 appears as 10:30. The late-arrival check also reads this column.
                commandText.Append(@"
SELECT
        convert(char(10), res.予約時間, 108) as 予約時間,
        res.電話番号,
        res.予約コード,
                        ");
                // The same ColumnChk test guards this column in every UNION branch and guards each
                // read of dt["WEB予約区分"] in the loop. The loop therefore reads the column only when
                // the query selected it.
                if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                {
                    commandText.Append(@"
        res.WEB予約区分,
                            ");
                }
                // 呼名 and 技術商品名 come through left joins. With no matching staff or technique row
                // they are null, and the loop's ToString() turns null into an empty cell; the
                // reservation itself still appears in the list.
                commandText.Append(@"
        staff.呼名,
        restec.技術商品名,
                        ");
                // The main branch reads 予約施術 under its own name. Each sub branch selects its
                // slot's numbered column under this same name, so the loop reads one column name
                // for every row.
                if (Global.ColumnChk("予約テーブル", "予約施術"))
                {
                    commandText.Append(@"
        res.予約施術,
                            ");
                }
                // 技術者コード is the main staff code in every branch, sub branches included, and it
                // fills the 主担当者コード cell. Only the UNION form's ORDER BY uses 並び順 as a key; the
                // single-SELECT form sorts on res.予約時間 directly.
                commandText.Append(@"
        res.受付日,
        res.予約日,
        res.技術者コード,
        res.予約時間 as 並び順,
                        ");
                // Setting 90015 adds WEB予約表示日時 here and, under the same test, in every sub branch.
                // The loop reads that column only inside the same 90015 test, so the read never
                // meets a missing column. An empty or null value means the booking has not been
                // displayed yet.
                if (Global.GetHensuData("90015") == "1")
                {
                    commandText.Append(@"
        res.WEB予約表示日時,
                                ");

                    if (this.rbtnCancel.Checked == true)
                    {
                        // WEB削除FLG is selected only in the cancel view, at the same position in
                        // every branch. The loop reads it only when rbtnCancel is checked and
                        // 90015 is "1". Even then it reads it only when the code's ninth character
                        // is not 9, because the || test stops early otherwise.
                        commandText.Append(@"
        res.WEB削除FLG,
                                    ");
                    }
                }
                // ソート 1 marks the main row. The sub branches use 2 to 6. It is used for ordering
                // and for picking the サブ colour.
                commandText.Append(@"
        1 as ソート,
                        ");
                if (!this.rbtnCancel.Checked)
                {
                    // In the normal view 誕生月 comes from the reservation row itself, so no customer
                    // master row is needed for the birthday mark.
                    commandText.Append(@"
        res.誕生月,
                            ");
                }
                else
                {
                    // The cancel view takes 誕生月 from 顧客マスタ through the cus join. When the customer
                    // row is missing the value is null, the loop sees an empty string, and no
                    // birthday image is drawn.
                    commandText.Append(@"
        cus.誕生月,
                            ");
                }
                // 区分 is '1' when any of the five sub staff codes is set. The per-row loop uses it
                // to colour the main row's サブ cell.
                commandText.Append(@"
        case
            when
                isnull(res.技術者コード_sub, '')<>'' then '1'
            when
                isnull(res.技術者コード_sub2, '')<>'' then '1'
            when
                isnull(res.技術者コード_sub3, '')<>'' then '1'
            when
                isnull(res.技術者コード_sub4, '')<>'' then '1'
            when
                isnull(res.技術者コード_sub5, '')<>'' then '1'
            else
                ''
            end as 区分,
        res.顧客コード as 顧客コード,
                        ");
                if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                {
                    commandText.Append(@"
        res.WEB予約区分,
                            ");
                }
                // 状況 is 未来店 while 来店時間 is empty or null, 来店中 while 終了時間 is empty or null, and 退店済
                // otherwise. The status filters below repeat this same expression, so a change
                // here has to be made there too.
                commandText.Append(@"
        res.顧客名,
        case when isnull(res.来店時間, '')='' then '未来店' when isnull(res.終了時間, '')='' then '来店中' else '退店済' end as 状況,
        case res.指名区分 when '1' then '有' else '' end as 指名,
        case res.予約区分 when '1' then '有' else '' end as 予約
                        ");
                // Each matching sales row and temporary sales row joins in, so one reservation
                // code can come back on more than one row.
                commandText.Append(@"
        , res.メモ as メモ
        , uri.メモ as 売上メモ
        , kari.メモ as 仮売上メモ
        ");

                // This column exists in the result only under these four conditions. The loop
                // repeats them word for word before reading dt["キャンセルコメント"]. If the two tests ever
                // differ, the loop asks for a column the query did not return and the DataRow
                // indexer throws.
                if (Global.GetHensuData("90015") == "1" && Global.GetHensuData("90254") == "1" && this.rbtnCancel.Checked == true && Global.ColumnChk("予約キャンセルテーブル", "キャンセルコメント"))
                {
                    commandText.Append(@"
        , res.キャンセルコメント as キャンセルコメント
");
                }

                // The cancel view reads the same columns from the cancellation table.
                if (rbtnCancel.Checked)
                {
                    // Every later reference to res resolves to the table picked here. In the
                    // cancel view, every res column named below, the sub slot columns and
                    // WEB予約表示日時 included, must therefore exist in 予約キャンセルテーブル too.
                    commandText.Append(@"
    from
        ((予約キャンセルテーブル res
    left join
        従業者マスタ staff on
        res.技術者コード = staff.従業者コード)
                            ");
                }
                else
                {
                    // The two opening parentheses nest the joins. The first closes after the staff
                    // join, the second after the customer join, and the technique join then
                    // applies to the whole nested result.
                    commandText.Append(@"
    from
        ((予約テーブル res
    left join
        従業者マスタ staff on
        res.技術者コード = staff.従業者コード)
                            ");
                }
                // Both sales subqueries rename 予約コード, which keeps the unqualified 予約コード in the
                // asmobi filter below from becoming ambiguous. A reservation with no sales rows
                // gets null memos here, which the loop reads as empty and passes over when it
                // chooses which memo to show.
                commandText.Append(@"
    left join (select 予約コード as 予約コード_uri, メモ from 売上テーブル) uri on res.予約コード = uri.予約コード_uri
    left join (select 予約コード as 予約コード_kari, メモ from 売上テーブル_仮) kari on res.予約コード = kari.予約コード_kari
            ");
                // This closing parenthesis ends the nested join opened in the FROM clause above.
                commandText.Append(@"
    left join
        顧客マスタ cus on
        res.顧客コード = cus.顧客コード)
    left join
        予約技術商品マスタ restec on
        res.技術コード = restec.技術商品コード
    where
        res.予約時間 is not null
                        ");

                // The excluded all-zero customer code has the length set for 顧客コード終了: 8
                // characters, or 10 otherwise.
                if (Global.getdata_managementTable("顧客コード終了").Length == 8)
                {
                    // Only the all-zero code is excluded. Every other customer code comes through,
                    // including the literal 新規 that the loop treats specially later.
                    commandText.Append(@"
        and
        res.顧客コード <> '00000000'
                            ");
                }
                else
                {
                    commandText.Append(@"
        and
        res.顧客コード <> '0000000000'
                            ");
                }

                if (this.lblStaffName.Text != "")
                {
                    // @主担当者コード is bound to p_StaffCode, whatever lblStaffName shows; the label
                    // only decides whether this condition is added. In each sub branch the same
                    // parameter is compared with that slot's staff code, so a selected staff
                    // member sees their main bookings here and their sub bookings in those
                    // branches.
                    commandText.Append(@"
        and
        res.技術者コード = @主担当者コード
                            ");
                }


                // The unread-online mode ignores the date range and lists unread bookings from any
                // date.
                if (rbtnUnreadWEB.Checked == false)
                {
                    // If neither the reservation-date nor the reception-date radio button is
                    // checked, no date condition is added and the list spans every date.
                    if (this.rbtnReservationDay.Checked == true)
                    {
                        // Style 111 gives a zero-padded yyyy/mm/dd string. The parameters are
                        // formatted yyyy/MM/dd, so string comparison matches date order. Any other
                        // format on either side would break the range.
                        commandText.Append(@"
        and
        convert(char(10), res.予約日, 111) >= @予約日 and
        convert(char(10), res.予約日, 111) <= @予約日終了
                                ");
                    }
                    else if (this.rbtnReceptionDay.Checked == true)
                    {
                        // This is the same string comparison as above, made on 受付日 instead of 予約日.
                        // The one pair of date parameters serves both modes.
                        commandText.Append(@"
        and
        convert(char(10), res.受付日, 111) >= @予約日 and
        convert(char(10), res.受付日, 111) <= @予約日終了
                                ");
                    }
                }

                // A panel that is not white counts as selected. The checks are tried in this
                // order, so only the first selected panel sets the status filter. The
                // temporary-registration panel also asks for 来店中, because 仮登録 is only worked out
                // per row later.
                if (this.pnlNotCom.BackColor != Color.White)
                {
                    commandText.Append(@"
        and
        case when isnull(res.来店時間, '')='' then '未来店' when isnull(res.終了時間, '')='' then '来店中' else '退店済' end = '未来店'
                            ");
                }
                else if (this.pnlNowCom.BackColor != Color.White || this.pnlTemporary.BackColor != Color.White)
                {
                    commandText.Append(@"
        and
        case when isnull(res.来店時間, '')='' then '未来店' when isnull(res.終了時間, '')='' then '来店中' else '退店済' end = '来店中'
                            ");
                }
                else if (this.pnlEndCom.BackColor != Color.White)
                {
                    // When none of the three status panels differs from white, no status condition
                    // is added and all three statuses come back.
                    commandText.Append(@"
        and
        case when isnull(res.来店時間, '')='' then '未来店' when isnull(res.終了時間, '')='' then '来店中' else '退店済' end = '退店済'
                            ");
                }

                if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                {
                    // When setting 90105 is "4", the channel filter switches to kanzashi route
                    // names. Otherwise fixed channel values are used.
                    if (Global.GetHensuData("90105") != "4")
                    {
                        // Only the listed combo texts add a condition. Any other text, a blank one
                        // included, leaves the channel unfiltered.
                        switch (this.cmbKindWEB.Text)
                        {
                            case "PC予約":
                                // In this main branch a channel is matched by its exact stored
                                // value, so the condition 'PC' does not match a value stored as
                                // kanzashi(PC).
                                commandText.Append(" and res.WEB予約区分 = 'PC' ");
                                break;
                            case "HPB":
                                commandText.Append(" and res.WEB予約区分 = 'HPB' ");
                                break;
                            case "リザービア":
                                // The combo shows full-width リザービア, but the stored channel value
                                // is half-width ﾘｻﾞﾋﾞｱ. The comparison must use the stored form,
                                // or no rows match.
                                commandText.Append(" and res.WEB予約区分 = 'ﾘｻﾞﾋﾞｱ' ");
                                break;
                            case "BeautyMerit":
                                // The combo text BeautyMerit maps to the stored spelling
                                // BeautyMerist. Only the stored spelling matches rows, so the two
                                // must not be unified on one side alone.
                                commandText.Append(" and res.WEB予約区分 = 'BeautyMerist' ");
                                break;
                            case "アプリ":
                                commandText.Append(" and res.WEB予約区分 = 'APP' ");
                                break;
                            case "asmobi":
                                // asmobi rows are those whose code starts with 2 and has 9 as its
                                // ninth character, and whose channel is empty or null. For
                                // example, a code shaped 2xxxxxxx9xxx with no WEB予約区分 qualifies,
                                // while the same code with APP does not.
                                commandText.Append(@"
        and
        予約コード like '2_______9%'
        and
        (
        res.WEB予約区分 = ''
        or
        res.WEB予約区分 is null
        )
                                        ");
                                break;
                        }
                    }
                    else
                    {
                        // With setting 90105 at "4", only asmobi and アプリ keep fixed meanings. Any
                        // other non-blank combo text, even one of the fixed names from the other
                        // mode, is treated as a kanzashi route name.
                        if (this.cmbKindWEB.Text == "asmobi")
                        {
                            commandText.Append(@"
        and
        予約コード like '2_______9%'
        and
        (
        res.WEB予約区分 = ''
        or
        res.WEB予約区分 is null
        )
                                        ");
                        }
                        else if (this.cmbKindWEB.Text == "アプリ")
                        {
                            // アプリ bookings are matched by the stored value APP, the same in both
                            // setting modes.
                            commandText.Append(" and res.WEB予約区分 = 'APP' ");
                        }
                        else if (this.cmbKindWEB.Text.Trim() != "")
                        {
                            // The main SELECT matches on the short route name looked up here. The
                            // sub branches use the combo text itself through @かんざし経路名.
                            string wkKeiroMei = Global.Selectかんざし経路名略称(this.cmbKindWEB.Text);
                            prms.Add(Utility.SqlParameterCreate(new SqlParameter("かんざし経路名略称", SqlDbType.NVarChar), wkKeiroMei));
                            // Both half-width and full-width parentheses are accepted around the
                            // route name.
                            commandText.Append(" and (res.WEB予約区分 = 'kanzashi(' + @かんざし経路名略称 + ')' or res.WEB予約区分 = 'kanzashi（' + @かんざし経路名略称 + '）') ");
                        }
                    }
                }

                // In the main SELECT, each time bound is applied on its own. In the sub branches,
                // a time filter is added only when both bounds are set.
                if (this.lblReservationStart.Text != "")
                {
                    // The bound is inclusive. A start of 9:30 becomes 09:30:00, and a booking at
                    // exactly 9:30 compares equal and stays in the list.
                    commandText.Append(@"
        and
        convert(char(8), res.予約時間, 108) >= @予約時間開始
                            ");
                }
                if (this.lblReservationEnd.Text != "")
                {
                    // The end bound is also inclusive and works without a start bound. An end of
                    // 12:00 alone keeps every main booking up to 12:00:00.
                    commandText.Append(@"
        and
        convert(char(8), res.予約時間, 108) <= @予約時間終了
                            ");
                }

                if (Global.GetHensuData("90015") == "1")
                {
                    if (rbtnUnreadWEB.Checked == true)
                    {
                        if (this.rbtnCancel.Checked == false)
                        {
                            // This keeps codes whose fourth-from-last character is 9 and that have
                            // never been displayed.
                            commandText.Append(@"
        and
        right(res.予約コード, 4) like '9%' and
        res.WEB予約表示日時 is null
                                    ");
                        }
                        else if (this.rbtnCancel.Checked == true)
                        {

                            // In the cancel view, unread means never displayed and flagged with
                            // WEB削除FLG = '1'.
                            commandText.Append(@"
            and
            (((res.WEB予約表示日時) is null) and
            ((res.WEB削除FLG) = '1' ))
                                    ");

                        }
                    }
                    else if (rbtnOnlyWEB.Checked == true)
                    {
                        // This test looks at the fourth character from the end, while the asmobi
                        // filter and the loop look at the ninth character from the start. The two
                        // point at the same character only when the code is twelve characters
                        // long.
                        commandText.Append(@"
        and
        right(res.予約コード, 4) like '9%'
                                ");
                        // isOnlyWebNolook is reset at the end of this method, so the unviewed-only
                        // narrowing applies to a single refresh.
                        if (isOnlyWebNolook == true)
                        {
                            commandText.Append(@"
        and
        res.WEB予約表示日時 is null
                                    ");
                        }
                    }
                }


                // Every SELECT joined by UNION must return the same number of columns, of matching
                // types, in the same order. The conditional columns (WEB予約区分, 予約施術, WEB予約表示日時,
                // WEB削除FLG, キャンセルコメント) are decided by the same checks in each branch for that
                // reason. A column added to one branch has to be added to all six. UNION also
                // drops rows that are identical in every column.
                if (this.rbtnDispSub.Checked == true)
                {
                    commandText.Append(@"
UNION
                            ");
                    // First sub branch. Each reservation with a non-null 技術者コード_sub yields one
                    // extra row whose time is 予約時間_sub. Customer, phone, memos and status still
                    // come from the main reservation fields.
                    commandText.Append(@"
SELECT
        convert(char(10), res.予約時間_sub, 108) as 予約時間,
        res.電話番号,    
        res.予約コード,      
                            ");
                    if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                    {
                        commandText.Append(@"
        res.WEB予約区分,
                                ");
                    }
                    commandText.Append(@"
        staff.呼名,
        restec.技術商品名,
                            ");
                    if (Global.ColumnChk("予約テーブル", "予約施術"))
                    {
                        // Slot 1 reads 予約施術1. The numbered columns 予約施術1 to 予約施術5 follow the sub
                        // slots in order, each aliased to 予約施術 so the UNION lines up by position
                        // and the loop reads one name.
                        commandText.Append(@"
        res.予約施術1 as 予約施術,
                                ");
                    }
                    // 技術者コード stays the main staff code here. A sub row's 主担当者コード cell therefore
                    // holds the main staff member, while its 担当者 cell shows the sub staff name
                    // from the join below.
                    commandText.Append(@"
        res.受付日,
        res.予約日,
        res.技術者コード,
        res.予約時間 as 並び順,
                            ");
                    if (Global.GetHensuData("90015") == "1")
                    {
                        commandText.Append(@"
        res.WEB予約表示日時,
                                ");
                        if (this.rbtnCancel.Checked == true)
                        {
                            commandText.Append(@"
        res.WEB削除FLG,
                                    ");
                        }
                    }
                    // ソート 2 marks slot 1, and the later branches use 3 to 6. Sorting on ソート keeps
                    // the sub rows of one code in slot order after the main row.
                    commandText.Append(@"
        2 as ソート,
                            ");
                    if (!this.rbtnCancel.Checked)
                    {
                        commandText.Append(@"
        res.誕生月,
                                ");
                    }
                    else
                    {
                        commandText.Append(@"
        cus.誕生月,
                                ");
                    }
                    // The main branch yields 区分 as text ('1' or ''), and this branch yields the
                    // integer 2. UNION converts a mixed column to the type with higher precedence,
                    // int, so in this form '' arrives as 0 and '1' as 1. The loop's ToString() ==
                    // "1" test holds either way.
                    commandText.Append(@"
        2 as 区分,
        res.顧客コード as 顧客コード,
                            ");
                    if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                    {
                        commandText.Append(@"
        res.WEB予約区分,
                                ");
                    }
                    commandText.Append(@"
        res.顧客名,
        case when isnull(res.来店時間, '')='' then '未来店' when isnull(res.終了時間, '')='' then '来店中' else '退店済' end as 状況,
                            ");
                    // Sub rows carry no 指名 or 予約 marks. Those two belong to the main row only, so
                    // the blanks keep sub rows from repeating them.
                    commandText.Append(@"
        '' as 指名,
        '' as 予約
                            ");
                    // The memos are the reservation's own, the same as on its main row. The loop
                    // shows a memo only on the first row of each code, so on sub rows these values
                    // are fetched but not displayed.
                    commandText.Append(@"
        , res.メモ as メモ
        , uri.メモ as 売上メモ
        , kari.メモ as 仮売上メモ
        ");

                    if (Global.GetHensuData("90015") == "1" && Global.GetHensuData("90254") == "1" && this.rbtnCancel.Checked == true && Global.ColumnChk("予約キャンセルテーブル", "キャンセルコメント"))
                    {
                        commandText.Append(@"
        , res.キャンセルコメント as キャンセルコメント
");
                    }

                    if (rbtnCancel.Checked)
                    {
                        // The staff join uses 技術者コード_sub, so 呼名 on this row is the slot-1 staff
                        // member's name rather than the main staff member's.
                        commandText.Append(@"
    from
        ((予約キャンセルテーブル res
    left outer join
        従業者マスタ staff on
        res.技術者コード_sub = staff.従業者コード)
                                ");
                    }
                    else
                    {
                        // The normal view reads slot 1 from 予約テーブル. The table choice is made per
                        // branch under the same rbtnCancel test, so all six SELECTs read the same
                        // table.
                        commandText.Append(@"
    from
        ((予約テーブル res
    left outer join
        従業者マスタ staff on
        res.技術者コード_sub = staff.従業者コード)
                                ");
                    }
                    commandText.Append(@"
    left join (select 予約コード as 予約コード_uri, メモ from 売上テーブル) uri on res.予約コード = uri.予約コード_uri
    left join (select 予約コード as 予約コード_kari, メモ from 売上テーブル_仮) kari on res.予約コード = kari.予約コード_kari
            ");
                    // A row needs a main 予約時間 and a non-null 技術者コード_sub. A reservation whose first
                    // sub slot is null adds nothing from this branch.
                    commandText.Append(@"
    left outer join
        顧客マスタ cus on
        res.顧客コード = cus.顧客コード)
    left outer join
        予約技術商品マスタ restec on
        res.技術コード_sub = restec.技術商品コード
    where
        res.予約時間 is not null and
        res.技術者コード_sub is not null
                            ");

                    if (Global.getdata_managementTable("顧客コード終了").Length == 8)
                    {
                        commandText.Append(@"
        and
        res.顧客コード <> '00000000'
                                ");
                    }
                    else
                    {
                        commandText.Append(@"
        and
        res.顧客コード <> '0000000000'
                                ");
                    }

                    // With a staff member selected, this branch keeps reservations where that
                    // person is the slot-1 sub staff, even when someone else is the main staff
                    // member.
                    if (this.lblStaffName.Text != "")
                    {
                        commandText.Append(@"
        and
        res.技術者コード_sub = @主担当者コード
                                ");
                    }


                    if (rbtnUnreadWEB.Checked == false)
                    {
                        // Sub rows are dated by the reservation's own 予約日 or 受付日, so they always
                        // fall in the same date window as their main row.
                        if (this.rbtnReservationDay.Checked == true)
                        {
                            commandText.Append(@"
        and
        convert(char(10), res.予約日, 111) >= @予約日 and
        convert(char(10), res.予約日, 111) <= @予約日終了    
                                    ");
                        }
                        else if (this.rbtnReceptionDay.Checked == true)
                        {
                            commandText.Append(@"
        and
        convert(char(10), res.受付日, 111) >= @予約日 and
        convert(char(10), res.受付日, 111) <= @予約日終了    
                                                ");
                        }
                    }

                    // 状況 comes from the reservation's 来店時間 and 終了時間. A sub row therefore always
                    // has the same status as its main row and passes or fails the same panel
                    // filter.
                    if (this.pnlNotCom.BackColor != Color.White)
                    {
                        commandText.Append(@"
        and
        case when isnull(res.来店時間, '')= '' then '未来店' when isnull(res.終了時間, '')= '' then '来店中' else '退店済' end = '未来店'
                                    ");
                    }
                    else if (this.pnlNowCom.BackColor != Color.White || this.pnlTemporary.BackColor != Color.White)
                    {
                        commandText.Append(@"
        and
        case when isnull(res.来店時間, '')= '' then '未来店' when isnull(res.終了時間, '')= '' then '来店中' else '退店済' end = '来店中'
                                    ");
                    }
                    else if (this.pnlEndCom.BackColor != Color.White)
                    {
                        commandText.Append(@"
        and
        case when isnull(res.来店時間, '')= '' then '未来店' when isnull(res.終了時間, '')= '' then '来店中' else '退店済' end = '退店済'
                                    ");
                    }

                    if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                    {
                        // In this branch, each fixed channel also matches its KANZASHI( and
                        // kanzashi( wrapped forms, written with half-width parentheses only.
                        if (Global.GetHensuData("90105") != "4")
                        {
                            switch (this.cmbKindWEB.Text)
                            {
                                case "PC予約":
                                    commandText.Append(" and (res.WEB予約区分 = 'PC' or res.WEB予約区分 = 'KANZASHI(PC)' or res.WEB予約区分 = 'kanzashi(PC)' ) ");
                                    break;
                                case "HPB":
                                    commandText.Append(" and (res.WEB予約区分 = 'HPB' or res.WEB予約区分 = 'KANZASHI(HPB)' or res.WEB予約区分 = 'kanzashi(HPB)' ) ");
                                    break;
                                case "リザービア":
                                    commandText.Append(" and (res.WEB予約区分 = 'ﾘｻﾞﾋﾞｱ' or res.WEB予約区分 = 'KANZASHI(ﾘｻﾞﾋﾞｱ)' or res.WEB予約区分 = 'kanzashi(ﾘｻﾞﾋﾞｱ)' ) ");
                                    break;
                                case "BeautyMerit":
                                    commandText.Append(" and (res.WEB予約区分 = 'BeautyMerist' or res.WEB予約区分 = 'KANZASHI(BeautyMerist)' or res.WEB予約区分 = 'kanzashi(BeautyMerist)' ) ");
                                    break;
                                case "アプリ":
                                    commandText.Append(" and res.WEB予約区分 = 'APP' ");
                                    break;
                                case "asmobi":
                                    // The asmobi test is the same pattern on the reservation code,
                                    // so a sub row qualifies exactly when its main row does.
                                    commandText.Append(@"
        and
        予約コード like '2_______9%'
        and
        (
        res.WEB予約区分 = ''
        or
        res.WEB予約区分 is null
        )
                                        ");
                                    break;
                            }
                        }
                        else
                        {
                            if (this.cmbKindWEB.Text == "asmobi")
                            {
                                commandText.Append(@"
        and
        予約コード like '2_______9%'
        and
        (
        res.WEB予約区分 = ''
        or
        res.WEB予約区分 is null
        )
                                        ");
                            }
                            else if (this.cmbKindWEB.Text == "アプリ")
                            {
                                commandText.Append(" and res.WEB予約区分 = 'APP' ");
                            }
                            else if (this.cmbKindWEB.Text.Trim() != "")
                            {
                                commandText.Append(" and (res.WEB予約区分 = 'kanzashi(' + @かんざし経路名 + ')' or res.WEB予約区分 = 'kanzashi（' + @かんざし経路名 + '）') ");
                            }
                        }
                    }

                    // The sub rows are filtered on their own sub time column, not on the main
                    // 予約時間.
                    if (this.lblReservationStart.Text != "" && this.lblReservationEnd.Text != "")
                    {
                        commandText.Append(@"
        and
        convert(char(8), res.予約時間_sub, 108) >= @予約時間開始
        and
        convert(char(8), res.予約時間_sub, 108) <= @予約時間終了

                            ");
                    }

                    // The unread and online-only tests look at the reservation's code and display
                    // time, so a sub row survives them exactly when its reservation would.
                    if (Global.GetHensuData("90015") == "1")
                    {
                        if (rbtnUnreadWEB.Checked == true)
                        {
                            if (this.rbtnCancel.Checked == false)
                            {
                                commandText.Append(@"
        and
        right(res.予約コード, 4) like '9%' and
        res.WEB予約表示日時 is null
                                    ");
                            }
                            else if (this.rbtnCancel.Checked == true)
                            {

                                // In the cancel view an unread row is one that was never displayed
                                // and has WEB削除FLG = '1'. Every row the cancellation insert writes
                                // carries that flag.
                                commandText.Append(@"
            and
            (((res.WEB予約表示日時) is null) and
            ((res.WEB削除FLG) = '1' ))
                                        ");

                            }
                        }
                        else if (rbtnOnlyWEB.Checked == true)
                        {
                            commandText.Append(@"
        and
        right(res.予約コード, 4) like '9%'
                                ");
                            if (isOnlyWebNolook == true)
                            {
                                commandText.Append(@"
        and
        res.WEB予約表示日時 is null
                                    ");
                            }
                        }
                    }

                    commandText.Append(@"
UNION
                            ");
                    // Second sub branch, built like the first. Its row time is 予約時間_sub2, its
                    // staff is 技術者コード_sub2, its treatment column is 予約施術2, and its ソート is 3.
                    commandText.Append(@"
SELECT
        convert(char(10), res.予約時間_sub2, 108) as 予約時間,
        res.電話番号,   
        res.予約コード,      
                            ");
                    if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                    {
                        commandText.Append(@"
        res.WEB予約区分,
                                ");
                    }
                    commandText.Append(@"
        staff.呼名,
        restec.技術商品名,
                            ");
                    if (Global.ColumnChk("予約テーブル", "予約施術"))
                    {
                        commandText.Append(@"
        res.予約施術2 as 予約施術,
                                ");
                    }
                    commandText.Append(@"
        res.受付日,
        res.予約日,
        res.技術者コード,
        res.予約時間 as 並び順,
                            ");
                    if (Global.GetHensuData("90015") == "1")
                    {
                        commandText.Append(@"
        res.WEB予約表示日時,
                                ");
                        if (this.rbtnCancel.Checked == true)
                        {
                            commandText.Append(@"
        res.WEB削除FLG,
                                    ");
                        }
                    }
                    // ソート 3 places slot-2 rows after slot-1 rows of the same code in the combined
                    // ordering.
                    commandText.Append(@"
        3 as ソート,
                            ");
                    if (!this.rbtnCancel.Checked)
                    {
                        commandText.Append(@"
        res.誕生月,
                                ");
                    }
                    else
                    {
                        commandText.Append(@"
        cus.誕生月,
                                ");
                    }
                    commandText.Append(@"
        2 as 区分,
        res.顧客コード as 顧客コード,
                            ");
                    if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                    {
                        commandText.Append(@"
        res.WEB予約区分,
                                ");
                    }
                    commandText.Append(@"
        res.顧客名,
        case when isnull(res.来店時間, '')='' then '未来店' when isnull(res.終了時間, '')='' then '来店中' else '退店済' end as 状況,
                            ");
                    commandText.Append(@"
        '' as 指名,
        '' as 予約
                            ");
                    commandText.Append(@"
        , res.メモ as メモ
        , uri.メモ as 売上メモ
        , kari.メモ as 仮売上メモ
        ");

                    if (Global.GetHensuData("90015") == "1" && Global.GetHensuData("90254") == "1" && this.rbtnCancel.Checked == true && Global.ColumnChk("予約キャンセルテーブル", "キャンセルコメント"))
                    {
                        commandText.Append(@"
        , res.キャンセルコメント as キャンセルコメント
");
                    }

                    if (rbtnCancel.Checked)
                    {
                        // The staff name for this row comes through 技術者コード_sub2, so 担当者 shows the
                        // slot-2 staff member.
                        commandText.Append(@"
    from
        ((予約キャンセルテーブル res
    left outer join
        従業者マスタ staff on
        res.技術者コード_sub2 = staff.従業者コード)
                                ");
                    }
                    else
                    {
                        commandText.Append(@"
    from
        ((予約テーブル res
    left outer join
        従業者マスタ staff on
        res.技術者コード_sub2 = staff.従業者コード)
                                ");
                    }
                    commandText.Append(@"
    left join (select 予約コード as 予約コード_uri, メモ from 売上テーブル) uri on res.予約コード = uri.予約コード_uri
    left join (select 予約コード as 予約コード_kari, メモ from 売上テーブル_仮) kari on res.予約コード = kari.予約コード_kari
            ");
                    // A reservation reaches this branch whenever 技術者コード_sub2 is not null, whether
                    // or not slot 1 is filled.
                    commandText.Append(@"
    left outer join
        顧客マスタ cus on
        res.顧客コード = cus.顧客コード)
    left outer join
        予約技術商品マスタ restec on
        res.技術コード = restec.技術商品コード
    where
        res.予約時間 is not null and
        res.技術者コード_sub2 is not null
                            ");

                    if (Global.getdata_managementTable("顧客コード終了").Length == 8)
                    {
                        commandText.Append(@"
        and
        res.顧客コード <> '00000000'
                                ");
                    }
                    else
                    {
                        commandText.Append(@"
        and
        res.顧客コード <> '0000000000'
                                ");
                    }

                    // The staff filter compares against the slot-2 code. A staff member assigned
                    // only to slot 2 still sees these rows.
                    if (this.lblStaffName.Text != "")
                    {
                        commandText.Append(@"
        and
        res.技術者コード_sub2 = @主担当者コード
                                ");
                    }

                    if (rbtnUnreadWEB.Checked == false)
                    {
                        if (this.rbtnReservationDay.Checked == true)
                        {
                            commandText.Append(@"
        and
        convert(char(10), res.予約日, 111) >= @予約日 and
        convert(char(10), res.予約日, 111) <= @予約日終了    
                                    ");
                        }
                        else if (this.rbtnReceptionDay.Checked == true)
                        {
                            commandText.Append(@"
        and
        convert(char(10), res.受付日, 111) >= @予約日 and
        convert(char(10), res.受付日, 111) <= @予約日終了    
                                    ");
                        }
                    }

                    if (this.pnlNotCom.BackColor != Color.White)
                    {
                        commandText.Append(@"
        and
        case when isnull(res.来店時間, '')= '' then '未来店' when isnull(res.終了時間, '')= '' then '来店中' else '退店済' end = '未来店'
                                    ");
                    }
                    else if (this.pnlNowCom.BackColor != Color.White || this.pnlTemporary.BackColor != Color.White)
                    {
                        commandText.Append(@"
        and
        case when isnull(res.来店時間, '')= '' then '未来店' when isnull(res.終了時間, '')= '' then '来店中' else '退店済' end = '来店中'
                                    ");
                    }
                    else if (this.pnlEndCom.BackColor != Color.White)
                    {
                        commandText.Append(@"
        and
        case when isnull(res.来店時間, '')= '' then '未来店' when isnull(res.終了時間, '')= '' then '来店中' else '退店済' end = '退店済'
                                    ");
                    }

                    if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                    {
                        if (Global.GetHensuData("90105") != "4")
                        {
                            switch (this.cmbKindWEB.Text)
                            {
                                case "PC予約":
                                    commandText.Append(" and res.WEB予約区分 = 'PC' ");
                                    break;
                                case "HPB":
                                    commandText.Append(" and res.WEB予約区分 = 'HPB' ");
                                    break;
                                case "リザービア":
                                    commandText.Append(" and res.WEB予約区分 = 'ﾘｻﾞﾋﾞｱ' ");
                                    break;
                                case "BeautyMerit":
                                    commandText.Append(" and res.WEB予約区分 = 'BeautyMerist' ");
                                    break;
                                case "アプリ":
                                    commandText.Append(" and res.WEB予約区分 = 'APP' ");
                                    break;
                                case "asmobi":
                                    commandText.Append(@"
        and
        予約コード like '2_______9%'
        and
        (
        res.WEB予約区分 = ''
        or
        res.WEB予約区分 is null
        )
                                        ");
                                    break;
                            }
                        }
                        else
                        {
                            if (this.cmbKindWEB.Text == "asmobi")
                            {
                                commandText.Append(@"
        and
        予約コード like '2_______9%'
        and
        (
        res.WEB予約区分 = ''
        or
        res.WEB予約区分 is null
        )
                                        ");
                            }
                            else if (this.cmbKindWEB.Text == "アプリ")
                            {
                                commandText.Append(" and res.WEB予約区分 = 'APP' ");
                            }
                            else if (this.cmbKindWEB.Text.Trim() != "")
                            {
                                commandText.Append(" and (res.WEB予約区分 = 'kanzashi(' + @かんざし経路名 + ')' or res.WEB予約区分 = 'kanzashi（' + @かんざし経路名 + '）') ");
                            }
                        }
                    }

                    // This window applies to 予約時間_sub2. For example, with 10:00 to 12:00 set, a
                    // slot-2 time of 13:00 drops this row even though the main time may be 11:00
                    // and the main row stays.
                    if (this.lblReservationStart.Text != "" && this.lblReservationEnd.Text != "")
                    {
                        commandText.Append(@"
        and
        convert(char(8), res.予約時間_sub2, 108) >= @予約時間開始
        and
        convert(char(8), res.予約時間_sub2, 108) <= @予約時間終了
                            ");
                    }

                    if (Global.GetHensuData("90015") == "1")
                    {
                        if (rbtnUnreadWEB.Checked == true)
                        {
                            if (this.rbtnCancel.Checked == false)
                            {
                                commandText.Append(@"
        and
        right(res.予約コード, 4) like '9%' and
        res.WEB予約表示日時 is null
                                    ");
                            }
                            else if (this.rbtnCancel.Checked == true)
                            {

                                commandText.Append(@"
            and
            (((res.WEB予約表示日時) is null) and
            ((res.WEB削除FLG) = '1' ))
                                        ");

                            }
                        }
                        else if (rbtnOnlyWEB.Checked == true)
                        {
                            commandText.Append(@"
        and
        right(res.予約コード, 4) like '9%'
                                ");
                        }
                    }

                    commandText.Append(@"
UNION
                            ");
                    // Third sub branch: 予約時間_sub3, 技術者コード_sub3, 予約施術3. The ソート value runs one
                    // ahead of the slot number, 4 here, because 1 is kept for the main row.
                    commandText.Append(@"
SELECT
        convert(char(10), res.予約時間_sub3, 108) as 予約時間,
        res.電話番号,   
        res.予約コード,    
                            ");
                    if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                    {
                        commandText.Append(@"
        res.WEB予約区分,
                                ");
                    }
                    commandText.Append(@"
        staff.呼名,
        restec.技術商品名,
                            ");
                    if (Global.ColumnChk("予約テーブル", "予約施術"))
                    {
                        commandText.Append(@"
        res.予約施術3 as 予約施術,
                                ");
                    }
                    commandText.Append(@"
        res.受付日,
        res.予約日,
        res.技術者コード,
        res.予約時間 as 並び順,
                            ");
                    if (Global.GetHensuData("90015") == "1")
                    {
                        commandText.Append(@"
        res.WEB予約表示日時,
                                ");
                        if (this.rbtnCancel.Checked == true)
                        {
                            commandText.Append(@"
        res.WEB削除FLG,
                                    ");
                        }
                    }
                    commandText.Append(@"
        4 as ソート,
                            ");
                    if (!this.rbtnCancel.Checked)
                    {
                        commandText.Append(@"
        res.誕生月,
                                ");
                    }
                    else
                    {
                        commandText.Append(@"
        cus.誕生月,
                                ");
                    }
                    commandText.Append(@"
        2 as 区分,
        res.顧客コード as 顧客コード,
                            ");
                    if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                    {
                        commandText.Append(@"
        res.WEB予約区分,
                                ");
                    }
                    commandText.Append(@"
        res.顧客名,
        case when isnull(res.来店時間, '')='' then '未来店' when isnull(res.終了時間, '')='' then '来店中' else '退店済' end as 状況,
                            ");
                    commandText.Append(@"
        '' as 指名,
        '' as 予約
                            ");
                    commandText.Append(@"
        , res.メモ as メモ
        , uri.メモ as 売上メモ
        , kari.メモ as 仮売上メモ
        ");

                    if (Global.GetHensuData("90015") == "1" && Global.GetHensuData("90254") == "1" && this.rbtnCancel.Checked == true && Global.ColumnChk("予約キャンセルテーブル", "キャンセルコメント"))
                    {
                        commandText.Append(@"
        , res.キャンセルコメント as キャンセルコメント
");
                    }

                    if (rbtnCancel.Checked)
                    {
                        commandText.Append(@"
    from
        ((予約キャンセルテーブル res
    left outer join
        従業者マスタ staff on
        res.技術者コード_sub3 = staff.従業者コード)
                                ");
                    }
                    else
                    {
                        commandText.Append(@"
    from
        ((予約テーブル res
    left outer join
        従業者マスタ staff on
        res.技術者コード_sub3 = staff.従業者コード)
                                ");
                    }
                    commandText.Append(@"
    left join (select 予約コード as 予約コード_uri, メモ from 売上テーブル) uri on res.予約コード = uri.予約コード_uri
    left join (select 予約コード as 予約コード_kari, メモ from 売上テーブル_仮) kari on res.予約コード = kari.予約コード_kari
            ");
                    // Only reservations with a non-null 技術者コード_sub3 reach this branch's result.
                    commandText.Append(@"
    left outer join
        顧客マスタ cus on
        res.顧客コード = cus.顧客コード)
    left outer join
        予約技術商品マスタ restec on
        res.技術コード = restec.技術商品コード
    where
        res.予約時間 is not null and
        res.技術者コード_sub3 is not null
                            ");

                    if (Global.getdata_managementTable("顧客コード終了").Length == 8)
                    {
                        commandText.Append(@"
        and
        res.顧客コード <> '00000000'
                                ");
                    }
                    else
                    {
                        commandText.Append(@"
        and
        res.顧客コード <> '0000000000'
                                ");
                    }

                    // Slot-3 staff filter. Together with the other branches, one selected staff
                    // member can match several slots of the same reservation, and each match
                    // yields its own row.
                    if (this.lblStaffName.Text != "")
                    {
                        commandText.Append(@"
        and
        res.技術者コード_sub3 = @主担当者コード
                                ");
                    }

                    if (rbtnUnreadWEB.Checked == false)
                    {
                        if (this.rbtnReservationDay.Checked == true)
                        {
                            commandText.Append(@"
        and
        convert(char(10), res.予約日, 111) >= @予約日 and
        convert(char(10), res.予約日, 111) <= @予約日終了    
                                    ");
                        }
                        else if (this.rbtnReceptionDay.Checked == true)
                        {
                            commandText.Append(@"
        and
        convert(char(10), res.受付日, 111) >= @予約日 and
        convert(char(10), res.受付日, 111) <= @予約日終了    
                                    ");
                        }
                    }

                    if (this.pnlNotCom.BackColor != Color.White)
                    {
                        commandText.Append(@"
        and
        case when isnull(res.来店時間, '')= '' then '未来店' when isnull(res.終了時間, '')= '' then '来店中' else '退店済' end = '未来店'
                                    ");
                    }
                    else if (this.pnlNowCom.BackColor != Color.White || this.pnlTemporary.BackColor != Color.White)
                    {
                        commandText.Append(@"
        and
        case when isnull(res.来店時間, '')= '' then '未来店' when isnull(res.終了時間, '')= '' then '来店中' else '退店済' end = '来店中'
                                    ");
                    }
                    else if (this.pnlEndCom.BackColor != Color.White)
                    {
                        commandText.Append(@"
        and
        case when isnull(res.来店時間, '')= '' then '未来店' when isnull(res.終了時間, '')= '' then '来店中' else '退店済' end = '退店済'
                                    ");
                    }

                    if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                    {
                        if (Global.GetHensuData("90105") != "4")
                        {
                            switch (this.cmbKindWEB.Text)
                            {
                                case "PC予約":
                                    commandText.Append(" and (res.WEB予約区分 = 'PC' or res.WEB予約区分 = 'KANZASHI(PC)' or res.WEB予約区分 = 'kanzashi(PC)' ) ");
                                    break;
                                case "HPB":
                                    commandText.Append(" and (res.WEB予約区分 = 'HPB' or res.WEB予約区分 = 'KANZASHI(HPB)' or res.WEB予約区分 = 'kanzashi(HPB)' ) ");
                                    break;
                                case "リザービア":
                                    commandText.Append(" and (res.WEB予約区分 = 'ﾘｻﾞﾋﾞｱ' or res.WEB予約区分 = 'KANZASHI(ﾘｻﾞﾋﾞｱ)' or res.WEB予約区分 = 'kanzashi(ﾘｻﾞﾋﾞｱ)' ) ");
                                    break;
                                case "BeautyMerit":
                                    commandText.Append(" and (res.WEB予約区分 = 'BeautyMerist' or res.WEB予約区分 = 'KANZASHI(BeautyMerist)' or res.WEB予約区分 = 'kanzashi(BeautyMerist)' ) ");
                                    break;
                                case "アプリ":
                                    commandText.Append(" and res.WEB予約区分 = 'APP' ");
                                    break;
                                case "asmobi":
                                    commandText.Append(@"
        and
        予約コード like '2_______9%'
        and
        (
        res.WEB予約区分 = ''
        or
        res.WEB予約区分 is null
        )
                                        ");
                                    break;
                            }
                        }
                        else
                        {
                            if (this.cmbKindWEB.Text == "asmobi")
                            {
                                commandText.Append(@"
        and
        予約コード like '2_______9%'
        and
        (
        res.WEB予約区分 = ''
        or
        res.WEB予約区分 is null
        )
                                        ");
                            }
                            else if (this.cmbKindWEB.Text == "アプリ")
                            {
                                commandText.Append(" and res.WEB予約区分 = 'APP' ");
                            }
                            else if (this.cmbKindWEB.Text.Trim() != "")
                            {
                                commandText.Append(" and (res.WEB予約区分 = 'kanzashi(' + @かんざし経路名 + ')' or res.WEB予約区分 = 'kanzashi（' + @かんざし経路名 + '）') ");
                            }
                        }
                    }

                    // The time window for slot 3 reads 予約時間_sub3, so each sub row is judged by its
                    // own slot time.
                    if (this.lblReservationStart.Text != "" && this.lblReservationEnd.Text != "")
                    {
                        commandText.Append(@"
        and
        convert(char(8), res.予約時間_sub3, 108) >= @予約時間開始
        and
        convert(char(8), res.予約時間_sub3, 108) <= @予約時間終了
                            ");
                    }

                    if (Global.GetHensuData("90015") == "1")
                    {
                        if (rbtnUnreadWEB.Checked == true)
                        {
                            if (this.rbtnCancel.Checked == false)
                            {
                                commandText.Append(@"
        and
        right(res.予約コード, 4) like '9%' and
        res.WEB予約表示日時 is null
                                    ");
                            }
                            else if (this.rbtnCancel.Checked == true)
                            {

                                commandText.Append(@"
            and
            (((res.WEB予約表示日時) is null) and
            ((res.WEB削除FLG) = '1' ))
                                        ");

                            }
                        }
                        else if (rbtnOnlyWEB.Checked == true)
                        {
                            commandText.Append(@"
        and
        right(res.予約コード, 4) like '9%'
                                ");
                        }
                    }

                    commandText.Append(@"
UNION
                            ");
                    // Fourth sub branch: slot-4 columns with ソート 5. Its conditional columns sit at
                    // the same positions as in the other branches.
                    commandText.Append(@"
SELECT
        convert(char(10), res.予約時間_sub4, 108) as 予約時間,
        res.電話番号,   
        res.予約コード,   
                            ");
                    if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                    {
                        commandText.Append(@"
        res.WEB予約区分,
                                ");
                    }
                    commandText.Append(@"
        staff.呼名,
        restec.技術商品名,
                            ");
                    if (Global.ColumnChk("予約テーブル", "予約施術"))
                    {
                        commandText.Append(@"
        res.予約施術4 as 予約施術,
                                ");
                    }
                    commandText.Append(@"
        res.受付日,
        res.予約日,
        res.技術者コード,
        res.予約時間 as 並び順,
                            ");
                    if (Global.GetHensuData("90015") == "1")
                    {
                        commandText.Append(@"
        res.WEB予約表示日時,
                                ");
                        if (this.rbtnCancel.Checked == true)
                        {
                            commandText.Append(@"
        res.WEB削除FLG,
                                    ");
                        }
                    }
                    commandText.Append(@"
        5 as ソート,
                            ");
                    if (!this.rbtnCancel.Checked)
                    {
                        commandText.Append(@"
        res.誕生月,
                                ");
                    }
                    else
                    {
                        commandText.Append(@"
        cus.誕生月,
                                ");
                    }
                    commandText.Append(@"
        2 as 区分,
        res.顧客コード as 顧客コード,
                            ");
                    if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                    {
                        commandText.Append(@"
        res.WEB予約区分,
                                ");
                    }
                    commandText.Append(@"
        res.顧客名,
        case when isnull(res.来店時間, '')='' then '未来店' when isnull(res.終了時間, '')='' then '来店中' else '退店済' end as 状況,
                            ");
                    commandText.Append(@"
        '' as 指名,
        '' as 予約
                            ");
                    commandText.Append(@"
        , res.メモ as メモ
        , uri.メモ as 売上メモ
        , kari.メモ as 仮売上メモ
        ");

                    if (Global.GetHensuData("90015") == "1" && Global.GetHensuData("90254") == "1" && this.rbtnCancel.Checked == true && Global.ColumnChk("予約キャンセルテーブル", "キャンセルコメント"))
                    {
                        commandText.Append(@"
        , res.キャンセルコメント as キャンセルコメント
");
                    }

                    if (rbtnCancel.Checked)
                    {
                        commandText.Append(@"
    from
        ((予約キャンセルテーブル res
    left outer join
        従業者マスタ staff on
        res.技術者コード_sub4 = staff.従業者コード)
                                ");
                    }
                    else
                    {
                        commandText.Append(@"
    from
        ((予約テーブル res
    left outer join
        従業者マスタ staff on
        res.技術者コード_sub4 = staff.従業者コード)
                                ");
                    }
                    commandText.Append(@"
    left join (select 予約コード as 予約コード_uri, メモ from 売上テーブル) uri on res.予約コード = uri.予約コード_uri
    left join (select 予約コード as 予約コード_kari, メモ from 売上テーブル_仮) kari on res.予約コード = kari.予約コード_kari
            ");
                    // Rows here need a non-null 技術者コード_sub4. The channel, date and status filters
                    // that follow are the same as in the other branches.
                    commandText.Append(@"
    left outer join
        顧客マスタ cus on
        res.顧客コード = cus.顧客コード)
    left outer join
        予約技術商品マスタ restec on
        res.技術コード = restec.技術商品コード
    where
        res.予約時間 is not null and
        res.技術者コード_sub4 is not null
                            ");

                    if (Global.getdata_managementTable("顧客コード終了").Length == 8)
                    {
                        commandText.Append(@"
        and
        res.顧客コード <> '00000000'
                                ");
                    }
                    else
                    {
                        commandText.Append(@"
        and
        res.顧客コード <> '0000000000'
                                ");
                    }

                    if (this.lblStaffName.Text != "")
                    {
                        commandText.Append(@"
        and
        res.技術者コード_sub4 = @主担当者コード
                                ");
                    }

                    if (rbtnUnreadWEB.Checked == false)
                    {
                        if (this.rbtnReservationDay.Checked == true)
                        {
                            commandText.Append(@"
        and
        convert(char(10), res.予約日, 111) >= @予約日 and
        convert(char(10), res.予約日, 111) <= @予約日終了    
                                    ");
                        }
                        else if (this.rbtnReceptionDay.Checked == true)
                        {
                            commandText.Append(@"
        and
        convert(char(10), res.受付日, 111) >= @予約日 and
        convert(char(10), res.受付日, 111) <= @予約日終了    
                                    ");
                        }
                    }

                    if (this.pnlNotCom.BackColor != Color.White)
                    {
                        commandText.Append(@"
        and
        case when isnull(res.来店時間, '')= '' then '未来店' when isnull(res.終了時間, '')= '' then '来店中' else '退店済' end = '未来店'
                                    ");
                    }
                    else if (this.pnlNowCom.BackColor != Color.White || this.pnlTemporary.BackColor != Color.White)
                    {
                        commandText.Append(@"
        and
        case when isnull(res.来店時間, '')= '' then '未来店' when isnull(res.終了時間, '')= '' then '来店中' else '退店済' end = '来店中'
                                    ");
                    }
                    else if (this.pnlEndCom.BackColor != Color.White)
                    {
                        commandText.Append(@"
        and
        case when isnull(res.来店時間, '')= '' then '未来店' when isnull(res.終了時間, '')= '' then '来店中' else '退店済' end = '退店済'
                                    ");
                    }

                    if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                    {
                        if (Global.GetHensuData("90105") != "4")
                        {
                            switch (this.cmbKindWEB.Text)
                            {
                                case "PC予約":
                                    commandText.Append(" and (res.WEB予約区分 = 'PC' or res.WEB予約区分 = 'KANZASHI(PC)' or res.WEB予約区分 = 'kanzashi(PC)' ) ");
                                    break;
                                case "HPB":
                                    commandText.Append(" and (res.WEB予約区分 = 'HPB' or res.WEB予約区分 = 'KANZASHI(HPB)' or res.WEB予約区分 = 'kanzashi(HPB)' ) ");
                                    break;
                                case "リザービア":
                                    commandText.Append(" and (res.WEB予約区分 = 'ﾘｻﾞﾋﾞｱ' or res.WEB予約区分 = 'KANZASHI(ﾘｻﾞﾋﾞｱ)' or res.WEB予約区分 = 'kanzashi(ﾘｻﾞﾋﾞｱ)' ) ");
                                    break;
                                case "BeautyMerit":
                                    commandText.Append(" and (res.WEB予約区分 = 'BeautyMerist' or res.WEB予約区分 = 'KANZASHI(BeautyMerist)' or res.WEB予約区分 = 'kanzashi(BeautyMerist)' ) ");
                                    break;
                                case "アプリ":
                                    commandText.Append(" and res.WEB予約区分 = 'APP' ");
                                    break;
                                case "asmobi":
                                    commandText.Append(@"
        and
        予約コード like '2_______9%'
        and
        (
        res.WEB予約区分 = ''
        or
        res.WEB予約区分 is null
        )
                                        ");
                                    break;
                            }
                        }
                        else
                        {
                            if (this.cmbKindWEB.Text == "asmobi")
                            {
                                commandText.Append(@"
        and
        予約コード like '2_______9%'
        and
        (
        res.WEB予約区分 = ''
        or
        res.WEB予約区分 is null
        )
                                        ");
                            }
                            else if (this.cmbKindWEB.Text == "アプリ")
                            {
                                commandText.Append(" and res.WEB予約区分 = 'APP' ");
                            }
                            else if (this.cmbKindWEB.Text.Trim() != "")
                            {
                                commandText.Append(" and (res.WEB予約区分 = 'kanzashi(' + @かんざし経路名 + ')' or res.WEB予約区分 = 'kanzashi（' + @かんざし経路名 + '）') ");
                            }
                        }
                    }

                    // Slot 4's time window, read on 予約時間_sub4 and applied only when both bounds
                    // are set.
                    if (this.lblReservationStart.Text != "" && this.lblReservationEnd.Text != "")
                    {
                        commandText.Append(@"
        and
        convert(char(8), res.予約時間_sub4, 108) >= @予約時間開始
        and
        convert(char(8), res.予約時間_sub4, 108) <= @予約時間終了
                            ");
                    }

                    if (Global.GetHensuData("90015") == "1")
                    {
                        if (rbtnUnreadWEB.Checked == true)
                        {
                            if (this.rbtnCancel.Checked == false)
                            {
                                commandText.Append(@"
        and
        right(res.予約コード, 4) like '9%' and
        res.WEB予約表示日時 is null
                                    ");
                            }
                            else if (this.rbtnCancel.Checked == true)
                            {

                                commandText.Append(@"
            and
            (((res.WEB予約表示日時) is null) and
            ((res.WEB削除FLG) = '1' ))
                                        ");

                            }
                        }
                        else if (rbtnOnlyWEB.Checked == true)
                        {
                            commandText.Append(@"
        and
        right(res.予約コード, 4) like '9%'
                                ");
                        }
                    }

                    commandText.Append(@"
UNION
                            ");
                    // Fifth and last sub branch: slot-5 columns with ソート 6, the highest value the
                    // loop's サブ colouring test accepts.
                    commandText.Append(@"
SELECT
        convert(char(10), res.予約時間_sub5, 108) as 予約時間,
        res.電話番号,   
        res.予約コード,     
                            ");
                    if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                    {
                        commandText.Append(@"
        res.WEB予約区分,
                                ");
                    }
                    commandText.Append(@"
        staff.呼名,
        restec.技術商品名,
                            ");
                    if (Global.ColumnChk("予約テーブル", "予約施術"))
                    {
                        // 予約施術5 is the last numbered column. This query reads no slot beyond
                        // _sub5.
                        commandText.Append(@"
        res.予約施術5 as 予約施術,
                                ");
                    }
                    commandText.Append(@"
        res.受付日,
        res.予約日,
        res.技術者コード,
        res.予約時間 as 並び順,
                            ");
                    if (Global.GetHensuData("90015") == "1")
                    {
                        commandText.Append(@"
        res.WEB予約表示日時,
                                ");
                        if (this.rbtnCancel.Checked == true)
                        {
                            commandText.Append(@"
        res.WEB削除FLG,
                                    ");
                        }
                    }
                    commandText.Append(@"
        6 as ソート,
                            ");
                    if (!this.rbtnCancel.Checked)
                    {
                        commandText.Append(@"
        res.誕生月,
                                ");
                    }
                    else
                    {
                        commandText.Append(@"
        cus.誕生月,
                                ");
                    }
                    commandText.Append(@"
        2 as 区分,
        res.顧客コード as 顧客コード,
                            ");
                    if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                    {
                        commandText.Append(@"
        res.WEB予約区分,
                                ");
                    }
                    commandText.Append(@"
        res.顧客名,
        case when isnull(res.来店時間, '')='' then '未来店' when isnull(res.終了時間, '')='' then '来店中' else '退店済' end as 状況,
                            ");
                    commandText.Append(@"
        '' as 指名,
        '' as 予約
                            ");
                    commandText.Append(@"
        , res.メモ as メモ
        , uri.メモ as 売上メモ
        , kari.メモ as 仮売上メモ
        ");

                    if (Global.GetHensuData("90015") == "1" && Global.GetHensuData("90254") == "1" && this.rbtnCancel.Checked == true && Global.ColumnChk("予約キャンセルテーブル", "キャンセルコメント"))
                    {
                        commandText.Append(@"
        , res.キャンセルコメント as キャンセルコメント
");
                    }

                    if (rbtnCancel.Checked)
                    {
                        commandText.Append(@"
    from
        ((予約キャンセルテーブル res
    left outer join
        従業者マスタ staff on
        res.技術者コード_sub5 = staff.従業者コード)
                                ");
                    }
                    else
                    {
                        commandText.Append(@"
    from
        ((予約テーブル res
    left outer join
        従業者マスタ staff on
        res.技術者コード_sub5 = staff.従業者コード)
                                ");
                    }
                    commandText.Append(@"
    left join (select 予約コード as 予約コード_uri, メモ from 売上テーブル) uri on res.予約コード = uri.予約コード_uri
    left join (select 予約コード as 予約コード_kari, メモ from 売上テーブル_仮) kari on res.予約コード = kari.予約コード_kari
            ");
                    // Rows need a non-null 技術者コード_sub5. The ORDER BY appended after this branch
                    // sorts the combined UNION result, not this branch alone.
                    commandText.Append(@"
    left outer join
        顧客マスタ cus on
        res.顧客コード = cus.顧客コード)
    left outer join
        予約技術商品マスタ restec on
        res.技術コード = restec.技術商品コード
    where
        res.予約時間 is not null and
        res.技術者コード_sub5 is not null
                            ");

                    if (Global.getdata_managementTable("顧客コード終了").Length == 8)
                    {
                        commandText.Append(@"
        and
        res.顧客コード <> '00000000'
                                ");
                    }
                    else
                    {
                        commandText.Append(@"
        and
        res.顧客コード <> '0000000000'
                                ");
                    }

                    // The slot-5 staff filter completes the set, so with a staff member selected
                    // every slot in which they appear contributes a row.
                    if (this.lblStaffName.Text != "")
                    {
                        commandText.Append(@"
        and
        res.技術者コード_sub5 = @主担当者コード
                                ");
                    }

                    if (rbtnUnreadWEB.Checked == false)
                    {
                        if (this.rbtnReservationDay.Checked == true)
                        {
                            commandText.Append(@"
        and
        convert(char(10), res.予約日, 111) >= @予約日 and
        convert(char(10), res.予約日, 111) <= @予約日終了    
                                    ");
                        }
                        else if (this.rbtnReceptionDay.Checked == true)
                        {
                            commandText.Append(@"
        and
        convert(char(10), res.受付日, 111) >= @予約日 and
        convert(char(10), res.受付日, 111) <= @予約日終了    
                                    ");
                        }
                    }

                    if (this.pnlNotCom.BackColor != Color.White)
                    {
                        commandText.Append(@"
        and
        case when isnull(res.来店時間, '')= '' then '未来店' when isnull(res.終了時間, '')= '' then '来店中' else '退店済' end = '未来店'
                                    ");
                    }
                    else if (this.pnlNowCom.BackColor != Color.White || this.pnlTemporary.BackColor != Color.White)
                    {
                        commandText.Append(@"
        and
        case when isnull(res.来店時間, '')= '' then '未来店' when isnull(res.終了時間, '')= '' then '来店中' else '退店済' end = '来店中'
                                    ");
                    }
                    else if (this.pnlEndCom.BackColor != Color.White)
                    {
                        commandText.Append(@"
        and
        case when isnull(res.来店時間, '')= '' then '未来店' when isnull(res.終了時間, '')= '' then '来店中' else '退店済' end = '退店済'
                                    ");
                    }

                    if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                    {
                        if (Global.GetHensuData("90105") != "4")
                        {
                            switch (this.cmbKindWEB.Text)
                            {
                                case "PC予約":
                                    commandText.Append(" and (res.WEB予約区分 = 'PC' or res.WEB予約区分 = 'KANZASHI(PC)' or res.WEB予約区分 = 'kanzashi(PC)' ) ");
                                    break;
                                case "HPB":
                                    commandText.Append(" and (res.WEB予約区分 = 'HPB' or res.WEB予約区分 = 'KANZASHI(HPB)' or res.WEB予約区分 = 'kanzashi(HPB)' ) ");
                                    break;
                                case "リザービア":
                                    commandText.Append(" and (res.WEB予約区分 = 'ﾘｻﾞﾋﾞｱ' or res.WEB予約区分 = 'KANZASHI(ﾘｻﾞﾋﾞｱ)' or res.WEB予約区分 = 'kanzashi(ﾘｻﾞﾋﾞｱ)' ) ");
                                    break;
                                case "BeautyMerit":
                                    commandText.Append(" and (res.WEB予約区分 = 'BeautyMerist' or res.WEB予約区分 = 'KANZASHI(BeautyMerist)' or res.WEB予約区分 = 'kanzashi(BeautyMerist)' ) ");
                                    break;
                                case "アプリ":
                                    commandText.Append(" and res.WEB予約区分 = 'APP' ");
                                    break;
                                case "asmobi":
                                    commandText.Append(@"
        and
        予約コード like '2_______9%'
        and
        (
        res.WEB予約区分 = ''
        or
        res.WEB予約区分 is null
        )
                                        ");
                                    break;
                            }
                        }
                        else
                        {
                            if (this.cmbKindWEB.Text == "asmobi")
                            {
                                commandText.Append(@"
        and
        予約コード like '2_______9%'
        and
        (
        res.WEB予約区分 = ''
        or
        res.WEB予約区分 is null
        )
                                        ");
                            }
                            else if (this.cmbKindWEB.Text == "アプリ")
                            {
                                commandText.Append(" and res.WEB予約区分 = 'APP' ");
                            }
                            else if (this.cmbKindWEB.Text.Trim() != "")
                            {
                                commandText.Append(" and (res.WEB予約区分 = 'kanzashi(' + @かんざし経路名 + ')' or res.WEB予約区分 = 'kanzashi（' + @かんざし経路名 + '）') ");
                            }
                        }
                    }

                    if (this.lblReservationStart.Text != "" && this.lblReservationEnd.Text != "")
                    {
                        commandText.Append(@"
        and
        convert(char(8), res.予約時間_sub5, 108) >= @予約時間開始
        and
        convert(char(8), res.予約時間_sub5, 108) <= @予約時間終了
                            ");
                    }
                    // Because of UNION, this ORDER BY can only use the output column names. 並び順 is
                    // the main reservation time in every branch, so sub rows sort beside their
                    // main row. ソート (1 for the main row, 2 to 6 for subs) keeps the main row first
                    // within one code. The per-row loop depends on this order.
                    commandText.Append(@"
    order by
        予約日,
        並び順,
        顧客コード,
        予約コード,
        ソート
                            ");
                }
                else
                {
                    // Without UNION, the ordering can use table columns, including staff output
                    // order.
                    commandText.Append(@"
    order by
        res.予約日,
        res.予約時間,
        cus.顧客コード,
        res.予約コード,
        staff.出力順,
        staff.従業者コード
                            ");
                }
                // These parameters are added whether or not the built text refers to them. SQL
                // Server accepts parameters that the statement does not use. This also supplies
                // @かんざし経路名 to the sub branches.
                prms.Add(Utility.SqlParameterCreate(new SqlParameter("主担当者コード", SqlDbType.VarChar), p_StaffCode));
                // The dates must stay in yyyy/MM/dd so they compare as strings with convert style
                // 111 in the SQL.
                prms.Add(Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.VarChar), DateTime.Parse(lblReservationDate.Text).ToString("yyyy/MM/dd")));
                // Parsing and reformatting normalises the label text, so a label written without
                // leading zeros still yields a zero-padded month and day for the string
                // comparison.
                prms.Add(Utility.SqlParameterCreate(new SqlParameter("予約日終了", SqlDbType.VarChar), DateTime.Parse(lblReservationDateEnd.Text).ToString("yyyy/MM/dd")));
                // @かんざし経路名 is always bound to the raw combo text, even when it is blank or no
                // branch refers to it.
                prms.Add(Utility.SqlParameterCreate(new SqlParameter("かんざし経路名", SqlDbType.NVarChar), this.cmbKindWEB.Text));
                // Each time parameter is bound under the same non-empty test that makes the main
                // SELECT refer to it. The sub branches refer to both only when both are set, so a
                // parameter the text refers to is never missing.
                if (this.lblReservationStart.Text != "")
                {
                    // HH:mm:ss matches convert style 108 in the SQL. Both sides are 8 characters
                    // wide, so the string comparison follows time order.
                    prms.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間開始", SqlDbType.VarChar), DateTime.Parse(lblReservationStart.Text).ToString("HH:mm:ss")));
                }
                if (this.lblReservationEnd.Text != "")
                {
                    // The end time is normalised to HH:mm:ss like the start. For example, a label
                    // of 9:05 becomes 09:05:00, which is what the style-108 column values look
                    // like.
                    prms.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間終了", SqlDbType.VarChar), DateTime.Parse(lblReservationEnd.Text).ToString("HH:mm:ss")));
                }

                DataTable dt = new DataTable();
                try
                {
                    // When the query fails, dt stays empty and the list shows no rows.
                    Utility.SelectSQL(commandText, dt, prms);

                    // After this assignment DataTableForPrint and dt are the same object, not a
                    // copy. The four columns added next therefore exist in dt as well, and row j
                    // of either is the same DataRow.
                    DataTableForPrint = dt;
                    // These added columns are filled per row in the loop. Row j of the print table
                    // must stay in step with grid row j and dt row j.
                    DataTableForPrint.Columns.Add("SubPrefix", typeof(string));
                    DataTableForPrint.Columns.Add("WebBookingType", typeof(string));
                    DataTableForPrint.Columns.Add("メニュー", typeof(string));
                    DataTableForPrint.Columns.Add("印刷対象", typeof(string));
                }
                catch (Exception ex)
                {
                    // On failure the assignment above never runs, so DataTableForPrint still
                    // refers to whatever table the previous refresh left there. The loop then
                    // writes nothing into it.
                    Utility.ErrLog(ex.ToString());
                    Utility.Log(commandText.ToString(), "SQL", prms);
                }

                // A null NullValue makes image cells with no value draw nothing instead of the
                // default placeholder image.
                dgv_ReservationList.Columns["WEB予約アイコン"].DefaultCellStyle.NullValue = null;
                dgv_ReservationList.Columns["誕生月"].DefaultCellStyle.NullValue = null;

                // Visibility follows the fetched row count only. Rows the loop hides later are not
                // taken into account, so a result whose rows are all hidden still shows an empty
                // grid.
                if (dt.Rows.Count == 0)
                {
                    dgv_ReservationList.Visible = false;
                }
                else
                {
                    dgv_ReservationList.Visible = true;
                }

                // strYoyakuCd_buf2 drives memo placement and changes as soon as a new code is
                // seen. strYoyakuCd_buf drives sub-row folding and changes only after the row has
                // been compared. Both start empty, so the first row counts as new unless its code
                // is empty.
                string strYoyakuCd_buf = "";
                string strYoyakuCd_buf2 = "";
                // lngPrtTblNoCnt is a field: it is reset here, counted up in the loop, and keeps
                // its value after the method returns.
                lngPrtTblNoCnt = 0;
                DataTable dt2 = new DataTable();
                // dt2 and temStr are given new objects inside the loop rather than being cleared.
                // Anything already handed to a grid cell keeps its own object.
                StringBuilder temStr = new StringBuilder();
                // The grid was cleared before this loop and rows are added in order, so grid row j
                // always matches dt row j.
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    string btnCd = "";
                    dgv_ReservationList.Rows.Add();
                    if (dt.Rows[j]["予約日"].ToString() != "")
                    {
                        // An empty 予約日 is copied as is instead of parsed, because
                        // DateTime.Parse("") would throw.
                        dgv_ReservationList.Rows[j].Cells["予約日"].Value = DateTime.Parse(dt.Rows[j]["予約日"].ToString()).ToString("yyyy/MM/dd");
                    }
                    else
                    {
                        dgv_ReservationList.Rows[j].Cells["予約日"].Value = dt.Rows[j]["予約日"].ToString();
                    }
                    if (dt.Rows[j]["予約時間"].ToString() != "")
                    {
                        // The time text is reparsed and cut to HH:mm, so seconds are dropped from
                        // the display.
                        dgv_ReservationList.Rows[j].Cells["予約時間"].Value = DateTime.Parse(dt.Rows[j]["予約時間"].ToString()).ToString("HH:mm");
                    }
                    else
                    {
                        dgv_ReservationList.Rows[j].Cells["予約時間"].Value = dt.Rows[j]["予約時間"].ToString();
                    }

                    // An empty phone number leaves the cell at its default instead of setting an
                    // empty string; both display as blank.
                    if (dt.Rows[j]["電話番号"].ToString() != "")
                    {
                        dgv_ReservationList.Rows[j].Cells["電話番号"].Value = dt.Rows[j]["電話番号"].ToString();
                    }


                    if (dt.Rows[j]["受付日"].ToString() != "")
                    {
                        dgv_ReservationList.Rows[j].Cells["受付日"].Value = DateTime.Parse(dt.Rows[j]["受付日"].ToString()).ToString("yyyy/MM/dd");
                    }
                    else
                    {
                        dgv_ReservationList.Rows[j].Cells["受付日"].Value = dt.Rows[j]["受付日"].ToString();
                    }
                    // The code and main staff code are written into cells, so each grid row
                    // carries its own key. A folded sub row keeps these two values even after its
                    // customer fields are blanked.
                    dgv_ReservationList.Rows[j].Cells["予約コード"].Value = dt.Rows[j]["予約コード"].ToString();
                    dgv_ReservationList.Rows[j].Cells["主担当者コード"].Value = dt.Rows[j]["技術者コード"].ToString();

                    // "%M" gives the month without a leading zero (1 to 12). The % is needed
                    // because a bare "M" would be read as a standard format. 誕生月 must therefore be
                    // stored as, for example, "3" and not "03". It is compared with
                    // Global.ReservationDate, not with the row's own reservation date.
                    if (dt.Rows[j]["誕生月"].ToString() != "" && dt.Rows[j]["誕生月"].ToString() == DateTime.Parse(Global.ReservationDate).ToString("%M"))
                    {
                        // Rows whose month does not match keep no value here, and the null
                        // NullValue set above makes them draw no image.
                        dgv_ReservationList.Rows[j].Cells["誕生月"].Value = Properties.Resources.誕生日;
                    }
                    // 顧客コード is set on every row here. Rows folded into sub lines have it blanked
                    // again further down.
                    dgv_ReservationList.Rows[j].Cells["顧客コード"].Value = dt.Rows[j]["顧客コード"].ToString();

                    // Setting 90015 turns on the read/unread icon column. Each branch below sets
                    // both the image and a Tag string naming the channel group and the read state.
                    if (Global.GetHensuData("90015") == "1")
                    {
                        // The ninth character (index 8) is checked, as in the LIKE pattern
                        // '2_______9%'. A code shorter than 9 characters throws here.
                        if (this.rbtnCancel.Checked == false && dt.Rows[j]["予約コード"].ToString().Substring(8, 1) == "9")
                        {
                            if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                            {
                                // The stored channel decides the Tag group: the listed web
                                // channels, bare or wrapped in KANZASHI( or kanzashi(, get a PC
                                // tag. Every other value falls to the default case.
                                switch (dt.Rows[j]["WEB予約区分"].ToString())
                                {
                                    case "PC":
                                    case "WEB本社":
                                    case "ﾘｻﾞﾋﾞｱ":
                                    case "BeautyMerist":
                                    case "HPB":
                                    case "KANZASHI(PC)":
                                    case "KANZASHI(WEB本社)":
                                    case "KANZASHI(ﾘｻﾞﾋﾞｱ)":
                                    case "KANZASHI(BeautyMerist)":
                                    case "KANZASHI(HPB)":
                                    case "kanzashi(PC)":
                                    case "kanzashi(WEB本社)":
                                    case "kanzashi(ﾘｻﾞﾋﾞｱ)":
                                    case "kanzashi(BeautyMerist)":
                                    case "kanzashi(HPB)":
                                        // An empty WEB予約表示日時 counts as unread and shows the Before
                                        // image; any stored display time shows After.
                                        if (dt.Rows[j]["WEB予約表示日時"].ToString() == "")
                                        {
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Value = this.Before;
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Tag = "PC未読";
                                        }
                                        else
                                        {
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Value = this.After;
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Tag = "PC既読";
                                        }
                                        break;

                                    default:
                                        if (dt.Rows[j]["WEB予約表示日時"].ToString() == "")
                                        {
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Value = this.Before;
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Tag = "asmobi未読";
                                        }
                                        else
                                        {
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Value = this.After;
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Tag = "asmobi未読";
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // Without a WEB予約区分 column every such booking is treated as
                                // asmobi, read or unread according to WEB予約表示日時.
                                if (dt.Rows[j]["WEB予約表示日時"].ToString() == "")
                                {
                                    dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Value = this.Before;
                                    dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Tag = "asmobi未読";
                                }
                                else
                                {
                                    dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Value = this.After;
                                    dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Tag = "asmobi既読";
                                }
                            }
                        }
                        else if (this.rbtnCancel.Checked == true && (dt.Rows[j]["予約コード"].ToString().Substring(8, 1) == "9" || dt.Rows[j]["WEB削除FLG"].ToString() == "1"))
                        {
                            if (Global.ColumnChk("予約テーブル", "WEB予約区分"))
                            {
                                switch (dt.Rows[j]["WEB予約区分"].ToString())
                                {
                                    case "PC":
                                    case "WEB本社":
                                    case "ﾘｻﾞﾋﾞｱ":
                                    case "BeautyMerist":
                                    case "HPB":
                                    case "KANZASHI(PC)":
                                    case "KANZASHI(WEB本社)":
                                    case "KANZASHI(ﾘｻﾞﾋﾞｱ)":
                                    case "KANZASHI(BeautyMerist)":
                                    case "KANZASHI(HPB)":
                                    case "kanzashi(PC)":
                                    case "kanzashi(WEB本社)":
                                    case "kanzashi(ﾘｻﾞﾋﾞｱ)":
                                    case "kanzashi(BeautyMerist)":
                                    case "kanzashi(HPB)":
                                        if (dt.Rows[j]["WEB予約表示日時"].ToString() == "")
                                        {
                                            // The cancel view uses btnBefore and btnAfter instead
                                            // of Before and After, and zeroes the cell padding
                                            // each time it sets the image.
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Value = this.btnBefore;
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Style.Padding = new Padding(0, 0, 0, 0);
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Tag = "PC未読";
                                        }
                                        else
                                        {
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Value = this.btnAfter;
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Style.Padding = new Padding(0, 0, 0, 0);
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Tag = "PC既読";
                                        }
                                        break;

                                    default:
                                        if (dt.Rows[j]["WEB予約表示日時"].ToString() == "")
                                        {
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Value = this.btnBefore;
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Style.Padding = new Padding(0, 0, 0, 0);
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Tag = "asmobi未読";
                                        }
                                        else
                                        {
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Value = this.btnAfter;
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Style.Padding = new Padding(0, 0, 0, 0);
                                            dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Tag = "asmobi既読";
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                if (dt.Rows[j]["WEB予約表示日時"].ToString() == "")
                                {
                                    dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Value = this.btnBefore;
                                    dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Style.Padding = new Padding(0, 0, 0, 0);
                                    dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Tag = "asmobi未読";
                                }
                                else
                                {
                                    dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Value = this.btnAfter;
                                    dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Style.Padding = new Padding(0, 0, 0, 0);
                                    dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Tag = "asmobi既読";
                                }
                            }
                        }
                    }

                    // A separate query per row fetches the channel. Only codes matching the
                    // pattern return a row, so other reservations get no WEB予約 cell.
                    if (this.rbtnCancel.Checked == false)
                    {
                        // The channel lookup reads from the same table as the main query: 予約テーブル
                        // in the normal view and 予約キャンセルテーブル in the cancel view.
                        commandText = new StringBuilder();
                        commandText.Append(@"
SELECT
        WEB予約区分
    from
        予約テーブル
    where
        予約コード like '2_______9%' and
        予約コード = @予約コード
                            ");
                    }
                    else
                    {
                        commandText = new StringBuilder();
                        commandText.Append(@"
SELECT
        WEB予約区分
    from
        予約キャンセルテーブル
    where
        予約コード like '2_______9%' and
        予約コード = @予約コード
                            ");
                    }

                    // prms gets a new list for each lookup. A SqlParameter cannot sit in two
                    // commands' parameter collections at once, so reusing the main query's objects
                    // would fail.
                    prms = new List<SqlParameter>();
                    prms.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), dt.Rows[j]["予約コード"].ToString()));

                    // A fresh dt2 means a failed lookup leaves zero rows, so the channel cell
                    // stays empty instead of showing the previous row's result.
                    dt2 = new DataTable();
                    try
                    {
                        Utility.SelectSQL(commandText, dt2, prms);
                    }
                    catch (Exception ex)
                    {
                        Utility.ErrLog(ex.ToString());
                        Utility.Log(commandText.ToString(), "SQL", prms);
                    }
                    // With no row, the WEB予約 cell stays empty, its colours stay default, and
                    // WebBookingType stays DBNull in the print table.
                    if (dt2.Rows.Count > 0)
                    {
                        if (Global.GetHensuData("90105") != "4")
                        {
                            // In the fixed-channel mode only these five values are recognised. Any
                            // other stored value, a kanzashi-wrapped one included, leaves the cell
                            // text empty but still receives the white text colours below.
                            switch (dt2.Rows[0]["WEB予約区分"].ToString())
                            {
                                case "PC":
                                    // Each case sets the normal and the selection background to
                                    // the same colour, so the channel colour stays visible while
                                    // the row is selected.
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Value = "PC予約";
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.BackColor = Color.LimeGreen;
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.SelectionBackColor = Color.LimeGreen;
                                    DataTableForPrint.Rows[j]["WebBookingType"] = "PC予約";
                                    break;

                                case "HPB":
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Value = "HPB";
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.BackColor = Color.Orange;
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.SelectionBackColor = Color.Orange;
                                    break;

                                case "ﾘｻﾞﾋﾞｱ":
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Value = "リザービア";
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.BackColor = Color.HotPink;
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.SelectionBackColor = Color.HotPink;
                                    DataTableForPrint.Rows[j]["WebBookingType"] = "リザービア";
                                    break;

                                case "BeautyMerist":
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Value = "BM";
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.BackColor = Color.MediumOrchid;
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.SelectionBackColor = Color.MediumOrchid;
                                    break;

                                case "APP":
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Value = "アプリ";
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.BackColor = Color.BlueViolet;
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.SelectionBackColor = Color.BlueViolet;
                                    DataTableForPrint.Rows[j]["WebBookingType"] = "アプリ";
                                    break;

                                // A null channel also lands here, because DBNull.ToString()
                                // returns an empty string.
                                case "":
                                    // An empty channel on a code matching the asmobi pattern is
                                    // shown as asmobi in royal blue, the same rule the asmobi
                                    // filter uses in SQL.
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Value = "asmobi";
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.BackColor = Color.RoyalBlue;
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.SelectionBackColor = Color.RoyalBlue;
                                    DataTableForPrint.Rows[j]["WebBookingType"] = "asmobi";
                                    break;

                            }
                        }
                        else
                        {
                            // Setting 90105 at "4" uses this mapping. Unmatched values fall to the
                            // default case and are shown by route name instead of being left
                            // empty.
                            switch (dt2.Rows[0]["WEB予約区分"].ToString())
                            {
                                case "APP":
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Value = "アプリ";
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.BackColor = Color.BlueViolet;
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.SelectionBackColor = Color.BlueViolet;
                                    DataTableForPrint.Rows[j]["WebBookingType"] = "アプリ";
                                    break;

                                case "":
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Value = "asmobi";
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.BackColor = Color.RoyalBlue;
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.SelectionBackColor = Color.RoyalBlue;
                                    DataTableForPrint.Rows[j]["WebBookingType"] = "asmobi";
                                    break;

                                // HPB is recognised bare and in all four wrapped forms (upper- or
                                // lower-case prefix, half- or full-width parentheses), and always
                                // displays as HPB in orange.
                                case "HPB":
                                case "KANZASHI(HPB)":
                                case "kanzashi(HPB)":
                                case "KANZASHI（HPB）":
                                case "kanzashi（HPB）":
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Value = "HPB";
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.BackColor = Color.Orange;
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.SelectionBackColor = Color.Orange;
                                    DataTableForPrint.Rows[j]["WebBookingType"] = "HPB";
                                    break;

                                default:
                                    // The kanzashi wrapper in either parenthesis width is stripped
                                    // for display. For example, "kanzashi(ABC)" becomes "ABC".
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Value = dt2.Rows[0]["WEB予約区分"].ToString().Replace("kanzashi(", "").Replace(")", "").Replace("kanzashi（", "").Replace("）", "");
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.BackColor = Color.MediumOrchid;
                                    dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.SelectionBackColor = Color.MediumOrchid;
                                    // The print column copies the cell value just computed, so
                                    // print and screen show the same stripped route name.
                                    DataTableForPrint.Rows[j]["WebBookingType"] = dgv_ReservationList.Rows[j].Cells["WEB予約"].Value;
                                    break;
                            }
                        }
                        // These white text colours apply whenever the lookup returned a row,
                        // whether or not a case matched.
                        dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.ForeColor = Color.White;
                        dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.SelectionForeColor = Color.White;
                    }

                    // The suffix is added to every row, even when the name is empty, which then
                    // shows as " 様". Folded sub rows have the whole cell overwritten with an empty
                    // string later.
                    dgv_ReservationList.Rows[j].Cells["顧客名"].Value = dt.Rows[j]["顧客名"].ToString() + " 様";
                    // The memo is shown only on the first row of each reservation code. It is
                    // taken from the sales memo first, then the temporary sales memo, then the
                    // reservation memo.
                    if (strYoyakuCd_buf2 != dt.Rows[j]["予約コード"].ToString())
                    {
                        // Example: rows with codes A, A, B get a memo on rows 0 and 2, and row 1
                        // gets an empty memo. This works because rows of one code are adjacent in
                        // the result.
                        strYoyakuCd_buf2 = dt.Rows[j]["予約コード"].ToString();
                        if (dt.Rows[j]["売上メモ"].ToString() != "")
                        {
                            dgv_ReservationList.Rows[j].Cells["当日メモ"].Value = dt.Rows[j]["売上メモ"].ToString();
                        }
                        else if (dt.Rows[j]["仮売上メモ"].ToString() != "")
                        {
                            dgv_ReservationList.Rows[j].Cells["当日メモ"].Value = dt.Rows[j]["仮売上メモ"].ToString();
                        }
                        else
                        {
                            dgv_ReservationList.Rows[j].Cells["当日メモ"].Value = dt.Rows[j]["メモ"].ToString();
                        }
                    }
                    else
                    {
                        dgv_ReservationList.Rows[j].Cells["当日メモ"].Value = "";
                    }
                    // Example: a customer comment X with an empty store memo gives
                    // "[お客様からのコメント]\nX\n\n[店舗の当日メモ]\n". The headers are written even when both
                    // parts are empty.
                    if (Global.GetHensuData("90015") == "1" && Global.GetHensuData("90254") == "1" && this.rbtnCancel.Checked == true && Global.ColumnChk("予約キャンセルテーブル", "キャンセルコメント"))
                    {
                        // In the cancel view with comments enabled, the customer comment is put
                        // before the store memo. Sub rows get the header text even though their
                        // memo is empty.
                        dgv_ReservationList.Rows[j].Cells["当日メモ"].Value = "[お客様からのコメント]\n" + dt.Rows[j]["キャンセルコメント"].ToString() + "\n\n" + "[店舗の当日メモ]\n" + dgv_ReservationList.Rows[j].Cells["当日メモ"].Value;
                    }
                    //'''''' ベスト会員顧客の名前色替え
                    commandText = new StringBuilder();
                    // The member flags are looked up per customer. Refusal wins over withdrawal,
                    // and withdrawal wins over membership. The colour is applied only when setting
                    // 90025 is "1".
                    commandText.Append(@"
SELECT
        BEST会員FLG,
        BEST退会FLG,
        BEST会員拒否FLG
    from
        顧客マスタ
    where
        顧客コード = @顧客コード
                            ");

                    // The member lookup runs once per grid row, sub rows included, so the same
                    // customer can be looked up several times in one refresh.
                    prms = new List<SqlParameter>();
                    prms.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), dt.Rows[j]["顧客コード"].ToString()));

                    dt2 = new DataTable();
                    try
                    {
                        Utility.SelectSQL(commandText, dt2, prms);
                    }
                    catch (Exception ex)
                    {
                        Utility.ErrLog(ex.ToString());
                        Utility.Log(commandText.ToString(), "SQL", prms);
                    }
                    // When setting 90025 is not "1", the flags are fetched but ignored, and the
                    // name cell keeps its default colour.
                    if (dt2.Rows.Count > 0 && Global.GetHensuData("90025") == "1")
                    {
                        // Each flag is compared with the string "1"; null or any other value
                        // counts as unset.
                        if (dt2.Rows[0]["BEST会員拒否FLG"].ToString() == "1")
                        {
                            dgv_ReservationList.Rows[j].Cells["顧客名"].Style.BackColor = Color.Silver;
                            dgv_ReservationList.Rows[j].Cells["顧客名"].Style.SelectionBackColor = Color.Silver;
                        }
                        else if (dt2.Rows[0]["BEST退会FLG"].ToString() == "1")
                        {
                            dgv_ReservationList.Rows[j].Cells["顧客名"].Style.BackColor = Color.PaleTurquoise;
                            dgv_ReservationList.Rows[j].Cells["顧客名"].Style.SelectionBackColor = Color.PaleTurquoise;
                        }
                        else if (dt2.Rows[0]["BEST会員FLG"].ToString() == "1")
                        {
                            dgv_ReservationList.Rows[j].Cells["顧客名"].Style.BackColor = Color.Yellow;
                            dgv_ReservationList.Rows[j].Cells["顧客名"].Style.SelectionBackColor = Color.Yellow;
                        }
                    }

                    // When 予約テーブル has a 予約施術 column, the menu is built from that list of codes.
                    // Otherwise it is the single technique name from the SQL join.
                    if (Global.ColumnChk("予約テーブル", "予約施術"))
                    {
                        if (dt.Rows[j]["予約施術"].ToString() == "")
                        {
                            dgv_ReservationList.Rows[j].Cells["メニュー"].Value = dt.Rows[j]["技術商品名"].ToString();
                            DataTableForPrint.Rows[j]["メニュー"] = dt.Rows[j]["技術商品名"].ToString();
                        }
                        else
                        {
                            string strCD_buf2 = "";
                            // A new builder per row matters: the grid cell is given the builder
                            // object itself. Reusing one builder would change the menus already
                            // shown on earlier rows.
                            temStr = new StringBuilder();
                            if (dt.Rows[j]["予約施術"].ToString() != "")
                            {
                                int intStr = 0;
                                // 予約施術 is read as 5-character codes, each followed by one
                                // separator character. The code count is (length + 1) / 6. For
                                // example, "AAAAA,BBBBB" is 11 characters, so 12 / 6 = 2 codes,
                                // read at offsets 0 and 6. A value whose length does not fit this
                                // pattern makes Substring run past the end.
                                for (int h = 1; h <= ((dt.Rows[j]["予約施術"].ToString() + ",").Length / 6); h++)
                                {
                                    // The separator character is never read, so any single
                                    // character between codes works, not only a comma.
                                    strCD_buf2 = dt.Rows[j]["予約施術"].ToString().Substring(intStr, 5);

                                    commandText = new StringBuilder();
                                    commandText.Append(@"
SELECT
        技術商品名
    from
        予約技術商品マスタ
    where
        技術商品コード = @技術商品コード
                                            ");

                                    prms = new List<SqlParameter>();
                                    // Each code costs its own query, so a row with n codes issues
                                    // n lookups on top of the other per-row queries.
                                    prms.Add(Utility.SqlParameterCreate(new SqlParameter("技術商品コード", SqlDbType.VarChar), strCD_buf2));

                                    dt2 = new DataTable();
                                    try
                                    {
                                        Utility.SelectSQL(commandText, dt2, prms);
                                    }
                                    catch (Exception ex)
                                    {
                                        Utility.ErrLog(ex.ToString());
                                        Utility.Log(commandText.ToString(), "SQL", prms);
                                    }
                                    if (dt2.Rows.Count > 0)
                                    {
                                        // Only the last code is added without the 、 separator.
                                        // Codes not found in the master are skipped.
                                        if (h == ((dt.Rows[j]["予約施術"].ToString() + ",").Length / 6))
                                        {
                                            // Example: two codes whose master names are N1 and N2
                                            // give "N1、N2".
                                            temStr.Append(dt2.Rows[0]["技術商品名"].ToString());
                                        }
                                        else
                                        {
                                            temStr.Append(dt2.Rows[0]["技術商品名"].ToString() + "、");
                                        }
                                    }
                                    // intStr advances six characters per pass: five for the code
                                    // and one for the separator.
                                    intStr = intStr + 6;
                                }
                            }
                            dgv_ReservationList.Rows[j].Cells["メニュー"].Value = temStr;
                            DataTableForPrint.Rows[j]["メニュー"] = temStr;
                        }
                    }
                    else
                    {
                        // Without a 予約施術 column, the menu is the technique name joined in the SQL
                        // branch that produced this row.
                        dgv_ReservationList.Rows[j].Cells["メニュー"].Value = dt.Rows[j]["技術商品名"].ToString();
                        DataTableForPrint.Rows[j]["メニュー"] = dt.Rows[j]["技術商品名"].ToString();
                    }

                    // 呼名 is the main staff member on main rows and the slot's staff member on sub
                    // rows from the UNION branches, because each branch joins staff on its own
                    // staff code.
                    dgv_ReservationList.Rows[j].Cells["担当者"].Value = dt.Rows[j]["呼名"].ToString();
                    // A main row with any sub staff gets a dark green サブ cell. Rows from the sub
                    // branches get pale green and are marked サブ for printing.
                    if (dt.Rows[j]["ソート"].ToString() == "1" && dt.Rows[j]["区分"].ToString() == "1")
                    {
                        dgv_ReservationList.Rows[j].Cells["サブ"].Style.BackColor = Color.ForestGreen;
                        dgv_ReservationList.Rows[j].Cells["サブ"].Style.SelectionBackColor = Color.ForestGreen;
                    }
                    else if (dt.Rows[j]["ソート"].ToString() == "2" || dt.Rows[j]["ソート"].ToString() == "3" || dt.Rows[j]["ソート"].ToString() == "4" || dt.Rows[j]["ソート"].ToString() == "5" || dt.Rows[j]["ソート"].ToString() == "6")
                    {
                        // Every UNION sub row gets the pale green mark, including one whose main
                        // row is hidden by a filter.
                        dgv_ReservationList.Rows[j].Cells["サブ"].Style.BackColor = Color.PaleGreen;
                        dgv_ReservationList.Rows[j].Cells["サブ"].Style.SelectionBackColor = Color.PaleGreen;
                        // This SubPrefix is what the later count and print logic test. Rows folded
                        // later by the repeated-code check also receive it there.
                        DataTableForPrint.Rows[j]["SubPrefix"] = "サブ";
                    }

                    dgv_ReservationList.Rows[j].Cells["指名"].Value = dt.Rows[j]["指名"].ToString();
                    dgv_ReservationList.Rows[j].Cells["予約"].Value = dt.Rows[j]["予約"].ToString();
                    if (this.rbtnCancel.Checked == false)
                    {
                        // Outside the cancel view the status text is the SQL's 状況 value: 未来店, 来店中
                        // or 退店済.
                        dgv_ReservationList.Rows[j].Cells["来店状況"].Value = dt.Rows[j]["状況"].ToString();
                    }
                    else
                    {
                        // In the cancel view every row shows ｷｬﾝｾﾙ, so the 仮登録 lookup below never
                        // runs there.
                        dgv_ReservationList.Rows[j].Cells["来店状況"].Value = "ｷｬﾝｾﾙ";
                    }
                    // A 来店中 row that has a temporary sales record becomes 仮登録, and musyotaicnt
                    // counts it. The lookup is skipped when 売上テーブル_仮 has no 予約コード column.
                    if (dgv_ReservationList.Rows[j].Cells["来店状況"].Value.ToString() == "来店中")
                    {
                        //''''''''''' 売上テーブル_仮に予約コードの項目があるか確認
                        if (Global.ColumnChk("売上テーブル_仮", "予約コード") == true)
                        {
                            commandText = new StringBuilder();
                            commandText.Append(@"
SELECT 
        予約コード
    from
        売上テーブル_仮
    where
        予約コード = @予約コード
                                        ");

                            prms = new List<SqlParameter>();
                            prms.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), dt.Rows[j]["予約コード"].ToString()));

                            DataTable dtKARI = new DataTable();
                            Utility.SelectSQL(commandText, dtKARI, prms);
                            if (dtKARI.Rows.Count > 0)
                            {
                                // A 来店中 row becomes 仮登録 as soon as any temporary sales row carries
                                // its code.
                                dgv_ReservationList.Rows[j].Cells["来店状況"].Value = "仮登録";
                                musyotaicnt = musyotaicnt + 1;
                            }
                        }
                    }

                    // 印刷対象 starts empty for every row and is set to 対象外 only for rows hidden
                    // below.
                    DataTableForPrint.Rows[j]["印刷対象"] = "";

                    // The 仮登録 status is known only after the per-row lookup above, so the
                    // temporary-registration filter is applied here and not in SQL. The SQL side
                    // only narrows the rows to 来店中. Hidden rows are marked 対象外 for printing. Only
                    // the hidden rows that are not sub rows go into lngPrtTblNoCnt.
                    if (pnlTemporary.BackColor != Color.White && dgv_ReservationList.Rows[j].Cells["来店状況"].Value.ToString() != "仮登録")
                    {
                        // Example: with the 仮登録 panel selected, SQL returned only 来店中 rows. Those
                        // still 来店中 after the lookup are hidden, and only rows relabelled 仮登録 stay
                        // visible.
                        dgv_ReservationList.Rows[j].Visible = false;
                        DataTableForPrint.Rows[j]["印刷対象"] = "対象外";
                        if (DataTableForPrint.Rows[j]["SubPrefix"].ToString() != "サブ")
                            lngPrtTblNoCnt = lngPrtTblNoCnt + 1;
                    }
                    else if (pnlNowCom.BackColor != Color.White && dgv_ReservationList.Rows[j].Cells["来店状況"].Value.ToString() != "来店中")
                    {
                        // With the 来店中 panel selected, rows just relabelled 仮登録 are hidden, so
                        // that view shows only rows with no temporary sales record.
                        dgv_ReservationList.Rows[j].Visible = false;
                        DataTableForPrint.Rows[j]["印刷対象"] = "対象外";
                        if (DataTableForPrint.Rows[j]["SubPrefix"].ToString() != "サブ")
                            lngPrtTblNoCnt = lngPrtTblNoCnt + 1;
                    }

                    // 受付日 is formatted again here. Sub rows clear it below.
                    if (dt.Rows[j]["受付日"].ToString() != "")
                        dgv_ReservationList.Rows[j].Cells["受付日"].Value = DateTime.Parse(dt.Rows[j]["受付日"].ToString()).ToString("yyyy/MM/dd");

                    // This counts rows already marked サブ by the UNION branches (ソート 2 to 6). It
                    // runs before the duplicate-code check below, so rows marked サブ only by that
                    // check are not counted here.
                    if (DataTableForPrint.Rows[j]["SubPrefix"].ToString() == "サブ")
                        intDisp = intDisp + 1;

                    // Rows are compared only with the row just before them, so this relies on the
                    // ORDER BY keeping every row of one reservation code together. From the second
                    // such row on, the row is turned into a sub line: the date cell shows サブ, the
                    // channel, customer, status and reception fields are blanked, and the button
                    // cells are swapped for plain text cells so no button shows.
                    if (strYoyakuCd_buf == dt.Rows[j]["予約コード"].ToString())
                    {
                        // Besides UNION sub rows, this also catches a main reservation that came
                        // back twice because two sales rows matched its code. The second copy
                        // becomes a サブ line.
                        DataTableForPrint.Rows[j]["SubPrefix"] = "サブ";
                        dgv_ReservationList.Rows[j].Cells["予約日"].Value = "サブ";

                        //'WEB予約アイコンを非表示にする
                        dgv_ReservationList.Rows[j].Cells["WEB予約アイコン"].Value = null;
                        // The channel cell and its print value are cleared, so a repeated code
                        // shows no channel badge and prints no channel.
                        dgv_ReservationList.Rows[j].Cells["WEB予約"].Value = null;
                        DataTableForPrint.Rows[j]["WebBookingType"] = string.Empty;


                        // Sub rows go back to the normal stripe colour so that channel and member
                        // colours from the main row do not carry over. Even j uses the default
                        // style and odd j uses the alternating style.
                        if (j % 2 == 0)
                        {
                            //'WEB予約明細
                            dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.BackColor = dgv_ReservationList.DefaultCellStyle.BackColor;
                            dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.SelectionBackColor = dgv_ReservationList.DefaultCellStyle.SelectionBackColor;
                            //'顧客名明細
                            dgv_ReservationList.Rows[j].Cells["顧客名"].Style.BackColor = dgv_ReservationList.DefaultCellStyle.BackColor;
                            dgv_ReservationList.Rows[j].Cells["顧客名"].Style.SelectionBackColor = dgv_ReservationList.DefaultCellStyle.SelectionBackColor;

                        }
                        else
                        {
                            //'WEB予約明細
                            dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.BackColor = dgv_ReservationList.AlternatingRowsDefaultCellStyle.BackColor;
                            dgv_ReservationList.Rows[j].Cells["WEB予約"].Style.SelectionBackColor = dgv_ReservationList.AlternatingRowsDefaultCellStyle.SelectionBackColor;
                            //'顧客名明細
                            dgv_ReservationList.Rows[j].Cells["顧客名"].Style.BackColor = dgv_ReservationList.AlternatingRowsDefaultCellStyle.BackColor;
                            dgv_ReservationList.Rows[j].Cells["顧客名"].Style.SelectionBackColor = dgv_ReservationList.AlternatingRowsDefaultCellStyle.SelectionBackColor;
                        }

                        // Customer fields are blanked on repeated rows only. The first row of the
                        // code keeps them, so each reservation shows its customer once.
                        dgv_ReservationList.Rows[j].Cells["顧客コード"].Value = "";
                        dgv_ReservationList.Rows[j].Cells["誕生月"].Value = null;
                        dgv_ReservationList.Rows[j].Cells["顧客名"].Value = "";
                        dgv_ReservationList.Rows[j].Cells["指名"].Value = "";
                        dgv_ReservationList.Rows[j].Cells["予約"].Value = "";
                        // 来店状況 is blanked only after the panel filter above has used it, so
                        // blanking does not change which rows are hidden.
                        dgv_ReservationList.Rows[j].Cells["来店状況"].Value = "";
                        dgv_ReservationList.Rows[j].Cells["受付日"].Value = "";
                        SetTextCell(dgv_ReservationList.Rows[j], "詳細");
                        SetTextCell(dgv_ReservationList.Rows[j], "登録");
                        SetTextCell(dgv_ReservationList.Rows[j], "顧客");
                        SetTextCell(dgv_ReservationList.Rows[j], "当日メモ表示");
                    }
                    else
                    //'顧客コードが"新規"のとき
                    if (dt.Rows[j]["顧客コード"].ToString() == "新規")
                    {
                        // The else just above binds to this if. A 新規 customer therefore loses its
                        // 顧客 button here only on the first row of a code; repeated rows already
                        // lost it above.
                        SetTextCell(dgv_ReservationList.Rows[j], "顧客");
                    }

                    // The buffer is updated after the comparison so the next row sees this row's
                    // code. Moving this line above the comparison would mark every row as a
                    // repeat.
                    strYoyakuCd_buf = dt.Rows[j]["予約コード"].ToString();

                    // A row is marked late when it is still 未来店 and its reservation date and time
                    // is at or before the front date combined with the current clock time. The
                    // front date comes from lblFrontDate, not from the system date. The comparison
                    // is to the minute, so a 10:30 booking turns red from 10:30 on.
                    if ((dt.Rows[j]["状況"].ToString() == "未来店") && (dt.Rows[j]["予約時間"].ToString() != "") && (DateTime.Parse(DateTime.Parse(dt.Rows[j]["予約日"].ToString()).ToString("yyyy/MM/dd") + " " + DateTime.Parse(dt.Rows[j]["予約時間"].ToString()).ToString("HH:mm")) <= DateTime.Parse(DateTime.Parse(this.lblFrontDate.Text).ToString("yyyy/MM/dd") + " " + DateTime.Now.ToString("HH:mm"))))
                    {
                        // The test uses dt's 状況 and 予約時間, not the grid cells. A sub row from a
                        // UNION branch is judged by its own slot time while sharing its
                        // reservation's status.
                        dgv_ReservationList.Rows[j].Cells["予約日"].Style.ForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["予約日"].Style.SelectionForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["予約時間"].Style.ForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["予約時間"].Style.SelectionForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["電話番号"].Style.ForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["電話番号"].Style.SelectionForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["顧客コード"].Style.ForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["顧客コード"].Style.SelectionForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["顧客名"].Style.ForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["顧客名"].Style.SelectionForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["メニュー"].Style.ForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["メニュー"].Style.SelectionForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["担当者"].Style.ForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["担当者"].Style.SelectionForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["指名"].Style.ForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["指名"].Style.SelectionForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["予約"].Style.ForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["予約"].Style.SelectionForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["来店状況"].Style.ForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["来店状況"].Style.SelectionForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["受付日"].Style.ForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["受付日"].Style.SelectionForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["当日メモ"].Style.ForeColor = Color.Red;
                        dgv_ReservationList.Rows[j].Cells["当日メモ"].Style.SelectionForeColor = Color.Red;

                    }
                    else
                    {
                        // Rows that are not late set black on the row's default style, while the
                        // late branch sets red cell by cell. A cell's own style takes precedence
                        // over the row default.
                        dgv_ReservationList.Rows[j].DefaultCellStyle.ForeColor = Color.Black;
                        dgv_ReservationList.Rows[j].DefaultCellStyle.SelectionForeColor = Color.Black;
                    }

                    btnCd = dt.Rows[j]["予約コード"].ToString();

                    // The 登録 button stays only on 未来店, 来店中 or 仮登録 rows outside the cancel view.
                    // Everywhere else it is swapped for a text cell.
                    if ((dt.Rows[j]["状況"].ToString() == "未来店") || (dt.Rows[j]["状況"].ToString() == "来店中") || dt.Rows[j]["状況"].ToString() == "仮登録")
                    {
                        if (rbtnCancel.Checked == true)
                        {
                            // In the cancel view the 登録 button is removed even for statuses that
                            // would keep it in the normal view.
                            SetTextCell(dgv_ReservationList.Rows[j], "登録");

                        }
                    }
                    else
                    {
                        SetTextCell(dgv_ReservationList.Rows[j], "登録");
                    }

                    // When setting 90506 is "1", 未来店 rows also lose the 登録 button.
                    if (Global.GetHensuData("90506") == "1" && dt.Rows[j]["状況"].ToString() == "未来店")
                    {
                        SetTextCell(dgv_ReservationList.Rows[j], "登録");
                    }
                }

                //'''''一覧の横幅を調整する。
                if (dgv_ReservationList.Controls[1].Visible)
                {
                    // p_ScFlg works as follows. When Controls[1] is visible, the grid is widened
                    // to i_width + 18 and the flag becomes 1. When it is hidden and the flag is 2,
                    // the grid stays wide and the flag is unchanged. When it is hidden and the
                    // flag is 1, the grid returns to i_width and the flag becomes 0. When it is
                    // hidden and the flag is 0, the width is left untouched.
                    dgv_ReservationList.Width = i_width + 18;
                    p_ScFlg = 1;
                }
                else if (!((dgv_ReservationList.Controls[1].Visible)) && p_ScFlg == 2)
                {
                    dgv_ReservationList.Width = i_width + 18;
                }
                else if (!(dgv_ReservationList.Controls[1].Visible) && p_ScFlg == 1)
                {
                    dgv_ReservationList.Width = i_width;
                    p_ScFlg = 0;
                }

                //'''''''これによって予約一覧画面の表示日付も変更されてしまうのでそれなのに合わせて表示していた日付を変更
                string wkRsvDate = cldRsvDate.SelectedDate.ToString("yyyy/MM/dd");
                // Global.g_RsvDate takes the calendar's selected date in yyyy/MM/dd, not
                // lblReservationDate. After a corrected range this is the end date set near the
                // top.
                Global.g_RsvDate = wkRsvDate;


                // The cursor and F8 are restored even when the query failed or returned nothing,
                // because the catch around the main query lets execution reach this point.
                this.Cursor = Cursors.Default;
                btnF8.Enabled = true;
                // The calendar and lblCldControl are hidden after every refresh that gets past the
                // date check.
                lblCldControl.Visible = false;
                cldRsvDate.Visible = false;
                // The shown count is total rows minus sub rows minus hidden non-sub rows. For
                // example, 10 rows with 3 sub and 2 hidden main rows gives 5件.
                lblCount.Text = (DataTableForPrint.Rows.Count - intDisp - lngPrtTblNoCnt).ToString() + "件";
                // Focus moves to the grid, so keyboard input after a refresh goes to the list.
                this.ActiveControl = dgv_ReservationList;

                int rowCnt = dgv_ReservationList.Rows.Count;
                // The memo column replaces menu and staff in the cancel view only while it is
                // hidden. Nothing here switches the columns back.
                if (Global.GetHensuData("90015") == "1" && Global.GetHensuData("90254") == "1" && rbtnCancel.Checked == true)
                {
                    if (dgv_ReservationList.Columns["当日メモ"].Visible == false)
                    {
                        // The column swap and the label swap happen together. lblMemo shows over
                        // the memo columns, and lblMenu and lblStaff are hidden along with their
                        // columns.
                        dgv_ReservationList.Columns["当日メモ"].Visible = true;
                        dgv_ReservationList.Columns["当日メモ表示"].Visible = true;
                        dgv_ReservationList.Columns["メニュー"].Visible = false;
                        dgv_ReservationList.Columns["担当者"].Visible = false;
                        lblMemo.Visible = true;
                        lblMenu.Visible = false;
                        lblStaff.Visible = false;
                    }
                }
                // This resets the one-shot flag so the next refresh lists all online bookings
                // again.
                isOnlyWebNolook = false;
            }
        }
    }
}
