/*
 * Saves the shift grid for the shown period when the F3 register button is clicked. The handler
 * first stops on head office approval, then warns about entries on closing days and rejects bad
 * start and end times, and asks for confirmation before anything is written. It then uses one
 * transaction to go through each staff column. For each one it can write history, deletes that
 * staff member's shift rows for the period, inserts new rows day by day and adjusts the matching
 * 勤怠テーブル rows. It works on state kept elsewhere in the class: the period strings, the day count,
 * the grid, and AddKin_ arrays indexed by grid column and row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    public partial class uc_勤怠シフト登録_DORRIRIA : uc_ベース用
    {
        /// <summary>
        /// The checks below use state the class must fill before the click: sDate_Start and
        /// sDate_End as yyyy/MM/dd text, iDate_Cnt days, and AddKin_ arrays indexed [column, row].
        /// Every return before the transaction leaves the database and the grid as they were.
        /// </summary>
        public void btnF3_Click(object sender, EventArgs e)
        {
            string strTo = "";
            string strFrom = "";

            // dt_Start will hold the day boundary on a fixed dummy date. dt24 and dt_End hold one
            // cell's start and end on that same date, so only their times of day are compared.
            DateTime dt_Start = new DateTime();
            DateTime dt_End = new DateTime();
            DateTime dt24 = new DateTime();

            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            List<SqlParameter> list_SqlParameter = new List<SqlParameter>();

            StringBuilder sb2 = new StringBuilder();
            DataTable dt2 = new DataTable();
            List<SqlParameter> list_SqlParameter2 = new List<SqlParameter>();

            StringBuilder sb3 = new StringBuilder();
            DataTable dt3 = new DataTable();
            List<SqlParameter> list_SqlParameter3 = new List<SqlParameter>();

            StringBuilder sb4 = new StringBuilder();
            DataTable dt4 = new DataTable();
            List<SqlParameter> list_SqlParameter4 = new List<SqlParameter>();

            StringBuilder sb5 = new StringBuilder();
            DataTable dt5 = new DataTable();
            List<SqlParameter> list_SqlParameter5 = new List<SqlParameter>();

            string strNow = "";
            string strFuture = "";

            // res_flg turns true only once the commit has returned, and the finally block rolls
            // back whenever it is still false.
            bool tran_flg = false;
            bool res_flg = false;

            // A new DialogResult equals DialogResult.None, so result becomes Yes only when one of
            // the prompts below is answered Yes.
            DialogResult result = new DialogResult();

            // Cuts the "yyyy/MM/dd" start date down to a six-character year-month key by taking
            // the four year characters and the two month characters after the slash; both approval
            // checks run against this month key.
            string s_date_Start = sDate_Start.Substring(0, 4) + sDate_Start.Substring(5, 2);

            // 承認済チェック （本部）
            HeadOffice_ApprovalCheck(s_date_Start);
            // The head office approval check must come first, because nothing may be saved for a
            // month head office has already approved. The check reports its result through
            // p_ScreenLock.
            if (p_ScreenLock)
            {
                // A lock reported by the first check ends the handler here, and the second head
                // office check is never made.
                MessageBox.Show("承認済のため シフト登録はできません。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // 承認済チェック（本部）ー再チェック
            // 登録ボタン副操作後に、本部でステータスを変えることもあり得るためもう一度本部の承認チェック。
            HeadOffice_ApprovalCheck2(s_date_Start);
            // The second check reports through the same p_ScreenLock flag but shows its own
            // message, which asks for a manual send before saving again.
            if (p_ScreenLock)
            {
                MessageBox.Show("本社で更新したシフトがあります。\r\nクマで手動送信後、もう一度登録してください。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // 管理テーブル開店時間取得
            string 開店 = Classes.Global.getdata_managementTable("開店時間");

            // The +24 keeps the hour from going negative before the modulo. An opening hour of 3
            // gives (3 + 24 - 5) % 24 = 22, so the boundary is 22:00 on the dummy day. Text such
            // as 10:00 does not parse as an integer and takes the fixed boundary below.
            int f_開店 = 0;
            if (int.TryParse(開店, out f_開店))
            {
                // The day boundary is five hours before opening time. With an opening hour of 10,
                // the boundary is 05:00, and any time earlier than 05:00 counts as the next day. A
                // value that does not parse as an integer falls back to the fixed 05:00 boundary.
                dt_Start = DateTime.Parse("2000/01/01 " + ((f_開店 + 24 - 5) % 24).ToString() + ":00:00");
            }
            else
            {
                // This fallback is the same boundary an opening hour of 10 produces, because (10 +
                // 24 - 5) % 24 = 5.
                dt_Start = DateTime.Parse("2000/01/01 5:00:00");
            }

            // 定休日チェック
            // 定休日テーブル
            sb = new StringBuilder();
            dt = new DataTable();
            list_SqlParameter = new List<SqlParameter>();

            // CONVERT style 111 turns 定休日 into yyyy/mm/dd text, so the range test compares text
            // with the period strings. Zero-padded year, month and day text sorts in date order,
            // so this acts as a date range that includes both ends.
            sb.Append(@"
SELECT
    *
FROM
    定休日登録テーブル WITH(NOLOCK)
WHERE
    CONVERT(CHAR(10), 定休日, 111) >= @定休日開始 AND
    CONVERT(CHAR(10), 定休日, 111) <= @定休日終了
");
            // Both bounds are passed as VarChar so they compare as text against the CONVERT output
            // above.
            list_SqlParameter.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("@定休日開始", SqlDbType.VarChar), sDate_Start, 0, 0));
            list_SqlParameter.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("@定休日終了", SqlDbType.VarChar), sDate_End, 0, 0));

            // The query has no ORDER BY. When several closing days hold entries, which offending
            // cell is found first depends on the order the rows come back in.
            Classes.Utility.SelectSQL(sb, dt, list_SqlParameter);

            // flg2 records that an offending cell was found. S and T keep its column and row so
            // focus can move there if the user declines.
            bool flg2 = false;
            int S = 0;
            int T = 0;
            // Every closing day in the period is matched against each row date. The first staff
            // cell that holds an entry on such a day stops all three loops and records its column
            // and row.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // 定休日
                DateTime dt_Teikyu = DateTime.Parse(dt.Rows[i]["定休日"].ToString());
                // The row index j is also the day offset from sDate_Start, so row 0 is the first
                // day, and dgv[k, j] below needs a grid row for each of the iDate_Cnt offsets.
                for (int j = 0; j < iDate_Cnt; j++)
                {
                    // 登録期間内の日付
                    DateTime dt_Cnt = DateTime.Parse(sDate_Start).AddDays(j);
                    // 定休日登録テーブルの日付と登録期間内の日付が一致したら、スタッフごとに登録されてるシフトがあるかチェック
                    if (dt_Cnt == dt_Teikyu)
                    {
                        // Scanning starts at column 2, the first staff column, the same as the
                        // save loop further down.
                        for (int k = 2; k < dgv.Columns.Count; k++)
                        {
                            // A cell whose only text is the closing-day marker is not treated as a
                            // registered shift.
                            if (dgv[k, j].Value != null && dgv[k, j].Value.ToString() != "" && dgv[k, j].Value.ToString() != "定休日")
                            {
                                flg2 = true;
                                S = k;
                                T = j;
                                break;
                            }
                        }
                    }
                    // A break only leaves the innermost loop, so flg2 is tested here and again in
                    // the outer loop to leave the day loop and then the closing-day loop.
                    if (flg2)
                    {
                        break;
                    }
                }
                if (flg2)
                {
                    break;
                }
            }
            if (flg2)
            {
                // Button2 makes No the default, so pressing Enter keeps the user on the grid
                // without saving.
                result = MessageBox.Show("定休日にシフトが登録されています。\r\nこのまま登録してよろしいですか？", "シフト登録", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.Yes)
                {
                    // After a No answer, focus moves to the first offending cell so the user can
                    // correct it.
                    dgv.CurrentCell = dgv[S, T];
                    // Returning here cancels the whole save, so no time check and no confirmation
                    // run.
                    return;
                }
            }



            // The time checks go column by column, then day by day. The first error moves focus to
            // its cell and stops the save.
            for (int j_Cnt = 2; j_Cnt < dgv.Columns.Count; j_Cnt++)
            {
                // The arrays are read as [column, row], the same order as the dgv[column, row]
                // indexer used to move focus.
                for (int i_Cnt = 0; i_Cnt < dgv.Rows.Count; i_Cnt++)
                {
                    // The order and equal-time checks apply only when both times are present.
                    // Missing times are handled by the checks further down.
                    if (!string.IsNullOrEmpty(AddKin_StartTime[j_Cnt, i_Cnt]) && !string.IsNullOrEmpty(AddKin_EndTime[j_Cnt, i_Cnt]))
                    {
                        // A start time earlier than the boundary is pushed 24 hours ahead, so
                        // late-night times sort after daytime ones. With a 05:00 boundary, 02:00
                        // becomes 02:00 on the next day.
                        dt24 = DateTime.Parse("2000/01/01 " + AddKin_StartTime[j_Cnt, i_Cnt] + ":00");
                        if (dt24 < dt_Start) dt24 = dt24.AddHours(24);

                        dt_End = DateTime.Parse("2000/01/01 " + AddKin_EndTime[j_Cnt, i_Cnt] + ":00");
                        // The end time is shifted the same way. A 22:00 to 02:00 shift compares as
                        // 22:00 to next-day 02:00, which passes, while 02:00 to 22:00 still fails
                        // because 02:00 also moves to the next day.
                        if (dt_End < dt_Start) dt_End = dt_End.AddHours(24);

                        // The equal test runs before the order test, so a 09:00 to 09:00 cell gets
                        // its own message instead of the range message below.
                        if (dt24 == dt_End)
                        {
                            // Setting CurrentCell selects the offending cell and scrolls the grid
                            // to it before the message box appears.
                            dgv.CurrentCell = dgv[j_Cnt, i_Cnt];
                            MessageBox.Show("出社時間と退社時間が同じです。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        if (dt24 > dt_End)
                        {
                            dgv.CurrentCell = dgv[j_Cnt, i_Cnt];
                            // The message shows the allowed window as the boundary up to one
                            // minute before it on the next day. With a 05:00 boundary it reads
                            // 05:00 to next-day 04:59.
                            strTo = dt_Start.ToString("HH:mm");
                            // The format takes the hour from one hour before the boundary and then
                            // adds a literal :59. With a 00:00 boundary the hour before is 23:00
                            // on the previous dummy day, so the message ends at 23:59.
                            strFrom = dt_Start.AddHours(-1).ToString("HH:59");
                            MessageBox.Show("[本日]" + strTo + "～[翌日]" + strFrom + " の時間内で設定してください。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }

                    // This block runs for every cell, including cells that passed the range
                    // checks, because those checks skip any cell that lacks one of the two times.
                    if (AddKin_StartTime[j_Cnt, i_Cnt] != "" && AddKin_StartTime[j_Cnt, i_Cnt] != null)
                    {
                        // A missing end time is an error only while p_TaisyaFlg is set. Otherwise
                        // a start time alone is accepted.
                        if (p_TaisyaFlg == true)
                        {
                            if (AddKin_EndTime[j_Cnt, i_Cnt] == "" || AddKin_EndTime[j_Cnt, i_Cnt] == null)
                            {
                                dgv.CurrentCell = dgv[j_Cnt, i_Cnt];
                                MessageBox.Show("退社時間を指定してください。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // An end time without a start time is always rejected.
                        if ((AddKin_StartTime[j_Cnt, i_Cnt] == "" || AddKin_StartTime[j_Cnt, i_Cnt] == null)
                            && (AddKin_EndTime[j_Cnt, i_Cnt] != "" && AddKin_EndTime[j_Cnt, i_Cnt] != null))
                        {
                            dgv.CurrentCell = dgv[j_Cnt, i_Cnt];
                            MessageBox.Show("出社時間を指定してください。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                }
            }


            // strNow starts at today only when today is on or after the period start and no later
            // than its end. For a period that is wholly past or wholly future, it stays at
            // sDate_Start.
            if (DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd")) < DateTime.Parse(sDate_Start))
            {
                strNow = sDate_Start;
                strFuture = sDate_End;
            }
            else if (DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd")) < DateTime.Parse(sDate_End))
            {
                // Whenever today falls inside the period, strNow becomes today. The next branch,
                // for today equal to sDate_End, gives the same values.
                strNow = DateTime.Now.ToString("yyyy/MM/dd");
                strFuture = sDate_End;
            }
            else if (DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd")) == DateTime.Parse(sDate_End))
            {
                strNow = DateTime.Now.ToString("yyyy/MM/dd");
                strFuture = sDate_End;
            }
            else
            {
                strNow = sDate_Start;
                strFuture = sDate_End;
            }




            // result may still hold Yes from the closing-day prompt. Setting it back to None stops
            // that earlier answer from approving the save when the confirmation below is closed
            // with any other answer.
            result = DialogResult.None;

            // When today is on or after the period start, the save counts as past data, and the
            // dedicated confirmation form is shown in place of the plain Yes/No box. Any result
            // other than Yes from that form cancels the save.
            if (DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd")) >= DateTime.Parse(sDate_Start))//過去分の登録時
            {
                // The form gets sDate_Start, and its ShowDialog result decides the save. Only Yes
                // is copied into result, so closing the form any other way leaves result at None.
                Forms.fm_シフト登録時メッセージ fm_tourokumessage = new Forms.fm_シフト登録時メッセージ(sDate_Start);
                DialogResult result2 = fm_tourokumessage.ShowDialog();
                if (result2 == DialogResult.Yes)
                {
                    result = result2;
                }
            }
            else
            {
                // A period that lies wholly in the future gets the plain prompt, again with No as
                // the default button.
                result = MessageBox.Show("登録します。よろしいですか？", "シフト登録", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
            }

            // Every path that is not an explicit Yes stops here, before any connection is opened,
            // so declining leaves the database untouched.
            if (result != DialogResult.Yes)
            {
                return;
            }




            // Everything written below goes through one connection, one transaction and one
            // command. The using blocks dispose the command, then the transaction, then the
            // connection, whether the save finishes or returns early.
            using (SqlConnection cn = Classes.Utility.SqlOpen())
            {
                cn.Open();
                using (SqlTransaction sqlTran = cn.BeginTransaction())
                {
                    using (SqlCommand cm = new SqlCommand())
                    {
                        cm.Connection = cn;
                        // Because the command is bound to the transaction, each ExecuteNonQuery
                        // below joins one unit that the single commit or rollback settles as a
                        // whole.
                        cm.Transaction = sqlTran;

                        try
                        {
                            // sb is passed by reference to UpdateHistory_Shift_SQL, and any text
                            // it holds after that call is executed, so it starts out empty here.
                            sb = new StringBuilder();
                            list_SqlParameter = new List<SqlParameter>();

                            // Column 0 and column 1 are not staff columns. Each column from index
                            // 2 onward is one staff member, identified by the code in its Tag.
                            // Each row is one day, counted from sDate_Start.
                            for (int j = 2; j < dgv.Columns.Count; j++)
                            {
                                // Clearing at the start of each staff column drops every parameter
                                // added for the previous column, so the history text runs with an
                                // empty parameter collection.
                                cm.Parameters.Clear();
                                // The history statement runs for each staff member before that
                                // staff member's shift rows are deleted, inside the same
                                // transaction, so it runs while the old rows are still present.
                                if (p_Check_勤怠テーブル_シフト更新履歴テーブル)
                                {
                                    // The history builder gets the full period, this store's code
                                    // and the staff code stored in the column Tag.
                                    UpdateHistory_Shift_SQL(
                                        sDate_Start,
                                        sDate_End,
                                        Classes.Global.g_ShopCode,
                                        dgv.Columns[j].Tag.ToString(),
                                        ref sb
                                        );
                                    // When the builder leaves sb empty, nothing is executed, and
                                    // the history step does nothing for that staff member.
                                    if (sb.ToString() != "")
                                    {
                                        cm.CommandText = sb.ToString();
                                        cm.ExecuteNonQuery();
                                    }
                                }

                                // The staff member's shift rows for the whole period are deleted,
                                // scoped to this store, and then rebuilt row by row. A re-save
                                // therefore replaces the rows and never adds duplicates.
                                sb = new StringBuilder();
                                sb.Append(@"
DELETE 
FROM
    勤怠テーブル_シフト
WHERE
    年月日 >=        @年月日開始 AND
    年月日 <=        @年月日終了 AND
    スタッフコード = @スタッフコード AND
    TENCD =          @TENCD
;
");
                                // These four parameters stay on the command until a Clear removes
                                // them. The support-store inserts below never clear and never add
                                // @スタッフコード or @TENCD, so they use the values added here.
                                cm.Parameters.AddWithValue("@年月日開始", sDate_Start);
                                cm.Parameters.AddWithValue("@年月日終了", sDate_End);
                                cm.Parameters.AddWithValue("@スタッフコード", dgv.Columns[j].Tag.ToString());
                                cm.Parameters.AddWithValue("@TENCD", Classes.Global.g_ShopCode);
                                cm.CommandText = sb.ToString();
                                // The delete runs before the day loop. A staff member of this
                                // store whose cells are all empty therefore ends up with no shift
                                // rows at all in the period.
                                cm.ExecuteNonQuery();


                                // Which branch runs below depends only on the column's staff code,
                                // so every day of one staff member goes through the same branch.
                                for (int i_Cnt = 0; i_Cnt < dgv.Rows.Count; i_Cnt++)
                                {
                                    // 応援店舗分
                                    if (Classes.Global.g_ShopCode != dgv.Columns[j].Tag.ToString().Substring(0, 10))
                                    {
                                        // This branch runs when the first ten characters of the
                                        // staff code differ from g_ShopCode. Unlike the own-store
                                        // branch, it inserts a row for every day, including days
                                        // with an empty cell, and for those days the times, code
                                        // and rest time are NULL.
                                        sb = new StringBuilder();
                                        sb.Append(@"
INSERT INTO
    勤怠テーブル_シフト
(
    年月日,  出社予定,  FLG,  スタッフコード,  出社時間,  退社時間,  基準時間コード,  休憩時間,  ローカル取得日時,  最終更新年月日,  TENCD,  WEB送信日
)
VALUES
(
");
                                        // Parameters are not cleared between days here, so each
                                        // day's names carry the row index, such as @年月日3 for the
                                        // fourth day. Without the suffix, each later day would add
                                        // a name the command already has.
                                        sb.Append(" @年月日" + i_Cnt + ", ");
                                        cm.Parameters.AddWithValue("@年月日" + i_Cnt, DateTime.Parse(sDate_Start).AddDays(i_Cnt));

                                        // 出社予定 is 1 when the day has a base time code and 0 when
                                        // it does not.
                                        if (!string.IsNullOrEmpty(AddKin_Kbn[j, i_Cnt]))
                                        {
                                            sb.Append("1, ");
                                        }
                                        else
                                        {
                                            sb.Append("0, ");
                                        }

                                        // FLG is '1' only when both p_Tiptop and tran_flg are
                                        // true, and NULL in every other case.
                                        if (p_Tiptop == true && tran_flg == true)
                                        {
                                            sb.Append("'1', ");
                                        }
                                        else
                                        {
                                            sb.Append("NULL, ");
                                        }

                                        sb.Append("@スタッフコード, ");
                                        // Each time is written only when it is present, so a day
                                        // with a start time and no end time stores NULL as its
                                        // end.
                                        if (AddKin_StartTime[j, i_Cnt] != "" && AddKin_StartTime[j, i_Cnt] != null)
                                        {
                                            sb.Append("@出社時間" + i_Cnt + ", ");
                                            // Only the time of day matters here. It is stored with
                                            // a fixed 1900/01/01 date part, so a next-day end time
                                            // is saved as the raw clock value and not as the
                                            // shifted one used by the check above.
                                            cm.Parameters.AddWithValue("@出社時間" + i_Cnt, "1900/01/01 " + AddKin_StartTime[j, i_Cnt] + ":00");
                                        }
                                        else
                                        {
                                            sb.Append("NULL, ");
                                        }

                                        if (AddKin_EndTime[j, i_Cnt] != "" && AddKin_EndTime[j, i_Cnt] != null)
                                        {
                                            sb.Append("@退社時間" + i_Cnt + ", ");
                                            cm.Parameters.AddWithValue("@退社時間" + i_Cnt, "1900/01/01 " + AddKin_EndTime[j, i_Cnt] + ":00");
                                        }
                                        else
                                        {
                                            sb.Append("NULL, ");
                                        }

                                        // The base time code and the rest time are copied as text
                                        // from the AddKin_ arrays. A null or empty entry writes
                                        // NULL.
                                        if (!string.IsNullOrEmpty(AddKin_Kbn[j, i_Cnt]))
                                        {
                                            sb.Append("@基準時間コード" + i_Cnt + ", ");
                                            cm.Parameters.AddWithValue("@基準時間コード" + i_Cnt, AddKin_Kbn[j, i_Cnt]);
                                        }
                                        else
                                        {
                                            sb.Append("NULL, ");
                                        }

                                        if (!string.IsNullOrEmpty(AddKin_RestTime[j, i_Cnt]))
                                        {
                                            sb.Append("@休憩時間" + i_Cnt + ", ");
                                            cm.Parameters.AddWithValue("@休憩時間" + i_Cnt, AddKin_RestTime[j, i_Cnt]);
                                        }
                                        else
                                        {
                                            sb.Append("NULL, ");
                                        }

                                        // The last four values fill ローカル取得日時 with NULL, 最終更新年月日
                                        // with the server time, TENCD with this store's code and
                                        // WEB送信日 with NULL, in the order of the column list above.
                                        sb.Append("NULL, ");
                                        sb.Append("GETDATE(), ");
                                        sb.Append("@TENCD, ");
                                        sb.Append(" NULL ); ");

                                        // Each day's INSERT runs with the command's whole
                                        // collected parameter set, including earlier days'
                                        // parameters that its text does not use.
                                        cm.CommandText = sb.ToString();
                                        cm.ExecuteNonQuery();
                                    }
                                    else
                                    {
                                        // Empty cells and cells marked as closing days write no
                                        // shift row. They only go through the attendance delete in
                                        // the else branch below.
                                        if (!string.IsNullOrEmpty(dgv[j, i_Cnt].Value.ToString()) && !dgv[j, i_Cnt].Value.ToString().Contains("定休日"))
                                        {
                                            // In this branch the parameters are cleared for every
                                            // day. That also removes the period and TENCD
                                            // parameters added for the DELETE, so @スタッフコード and
                                            // @TENCD are added again below, and plain names
                                            // without a row suffix are enough.
                                            sb = new StringBuilder();
                                            cm.Parameters.Clear();
                                            sb.Append(@"
INSERT INTO
    勤怠テーブル_シフト
(
    年月日,  出社,  公休,  有休,  欠勤, 出張,  月1_2, FLG,  スタッフコード,  出社時間,  退社時間,  基準時間コード,  TENCD_HELP,  TENCD,
    特別休, 季節休, 休職, 退職, 休憩時間, ローカル取得日時, 最終更新年月日,  WEB送信日
)
VALUES
(
");
                                            sb.Append("@年月日, ");
                                            cm.Parameters.AddWithValue("@年月日", DateTime.Parse(sDate_Start).AddDays(i_Cnt));
                                            // 出社 is always 0 in this shift row. Each leave and
                                            // support column after it is 1 when the cell text
                                            // contains the matching word. For a cell reading 有休,
                                            // 出社, 公休, 有休, 欠勤 and 出張 get 0, 0, 1, 0 and 0.
                                            sb.Append("0, ");

                                            if (dgv[j, i_Cnt].Value.ToString().Contains("公休"))
                                            {
                                                sb.Append("1, ");
                                            }
                                            else
                                            {
                                                sb.Append("0, ");
                                            }

                                            if (dgv[j, i_Cnt].Value.ToString().Contains("有休"))
                                            {
                                                sb.Append("1, ");
                                            }
                                            else
                                            {
                                                sb.Append("0, ");
                                            }

                                            if (dgv[j, i_Cnt].Value.ToString().Contains("欠勤"))
                                            {
                                                sb.Append("1, ");
                                            }
                                            else
                                            {
                                                sb.Append("0, ");
                                            }

                                            // 出張 is set only by the full text 出張/ヘルプ, so a cell
                                            // holding just 出張 or just ヘルプ leaves it 0.
                                            if (dgv[j, i_Cnt].Value.ToString().Contains("出張/ヘルプ"))
                                            {
                                                sb.Append("1, ");
                                            }
                                            else
                                            {
                                                sb.Append("0, ");
                                            }
                                            // 月1_2 is always 0 and FLG always NULL in this branch.
                                            sb.Append("0, ");

                                            sb.Append("NULL, ");

                                            sb.Append("@スタッフコード, ");                                   // スタッフコード
                                            cm.Parameters.AddWithValue("@スタッフコード", dgv.Columns[j].Tag.ToString());
                                            if (AddKin_StartTime[j, i_Cnt] != "" && AddKin_StartTime[j, i_Cnt] != null)
                                            {
                                                sb.Append("@出社時間, ");
                                                cm.Parameters.AddWithValue("@出社時間", "1900/01/01 " + AddKin_StartTime[j, i_Cnt] + ":00");
                                            }
                                            else
                                            {
                                                sb.Append("NULL, ");
                                            }

                                            if (AddKin_EndTime[j, i_Cnt] != "" && AddKin_EndTime[j, i_Cnt] != null)
                                            {
                                                sb.Append("@退社時間, ");                         // 退社時間
                                                cm.Parameters.AddWithValue("@退社時間", "1900/01/01 " + AddKin_EndTime[j, i_Cnt] + ":00");
                                            }
                                            else
                                            {
                                                sb.Append("NULL, ");
                                            }

                                            if (!string.IsNullOrEmpty(AddKin_Kbn[j, i_Cnt]))
                                            {
                                                sb.Append("@基準時間コード, ");
                                                cm.Parameters.AddWithValue("@基準時間コード", AddKin_Kbn[j, i_Cnt]);
                                            }
                                            else
                                            {
                                                sb.Append("NULL, ");
                                            }


                                            // TENCD_HELP takes the help store code chosen for this
                                            // cell, while TENCD below always takes this store's
                                            // own code.
                                            if (!string.IsNullOrEmpty(AddKin_HelpCd[j, i_Cnt]))
                                            {
                                                sb.Append("@TENCD_HELP, ");
                                                cm.Parameters.AddWithValue("@TENCD_HELP", AddKin_HelpCd[j, i_Cnt]);
                                            }
                                            else
                                            {
                                                sb.Append("NULL, ");
                                            }


                                            sb.Append("@TENCD, ");                                       // 出張先店舗コード
                                            cm.Parameters.AddWithValue("@TENCD", Classes.Global.g_ShopCode);

                                            // These four flags come after TENCD because the column
                                            // list puts 特別休, 季節休, 休職 and 退職 there. Moving a value
                                            // without moving its column would shift every value
                                            // after it.
                                            if (dgv[j, i_Cnt].Value.ToString().Contains("特別休"))
                                            {
                                                sb.Append("1, ");
                                            }
                                            else
                                            {
                                                sb.Append("0, ");
                                            }

                                            if (dgv[j, i_Cnt].Value.ToString().Contains("季節休"))
                                            {
                                                sb.Append("1, ");
                                            }
                                            else
                                            {
                                                sb.Append("0, ");
                                            }

                                            if (dgv[j, i_Cnt].Value.ToString().Contains("休職"))
                                            {
                                                sb.Append("1, ");
                                            }
                                            else
                                            {
                                                sb.Append("0, ");
                                            }

                                            if (dgv[j, i_Cnt].Value.ToString().Contains("退職"))
                                            {
                                                sb.Append("1, ");
                                            }
                                            else
                                            {
                                                sb.Append("0, ");
                                            }

                                            if (!string.IsNullOrEmpty(AddKin_RestTime[j, i_Cnt]))
                                            {
                                                sb.Append("@休憩時間, ");
                                                cm.Parameters.AddWithValue("@休憩時間", AddKin_RestTime[j, i_Cnt]);
                                            }
                                            else
                                            {
                                                sb.Append("NULL, ");
                                            }

                                            // As in the support-store insert, ローカル取得日時 and WEB送信日
                                            // stay NULL and 最終更新年月日 takes the server time.
                                            sb.Append("NULL, ");
                                            sb.Append("GETDATE(), ");
                                            sb.Append("NULL ); ");

                                            cm.CommandText = sb.ToString();
                                            cm.ExecuteNonQuery();



                                            // This branch covers a leave or support-type cell with
                                            // no base time code. The attendance record has to
                                            // carry the same flags as the shift row inserted just
                                            // above.
                                            if (AddKin_Kbn[j, i_Cnt] == ""
                                                && (dgv[j, i_Cnt].Value.ToString().Contains("公休")
                                                   || dgv[j, i_Cnt].Value.ToString().Contains("出張/ヘルプ")
                                                   || dgv[j, i_Cnt].Value.ToString().Contains("有休")
                                                   || dgv[j, i_Cnt].Value.ToString().Contains("欠勤")
                                                   || dgv[j, i_Cnt].Value.ToString().Contains("退職")
                                                   || dgv[j, i_Cnt].Value.ToString().Contains("特別休")
                                                   || dgv[j, i_Cnt].Value.ToString().Contains("季節休")
                                                   || dgv[j, i_Cnt].Value.ToString().Contains("休職")))
                                            {
                                                // Only an empty string counts as no code in the test
                                                // above. A null code makes that test false and goes
                                                // to the work-day branch further down.
                                                sb = new StringBuilder();
                                                sb2 = new StringBuilder();
                                                dt2 = new DataTable();
                                                list_SqlParameter2 = new List<SqlParameter>();

                                                // This lookup matches on date and staff code only,
                                                // not on TENCD. Whether it finds a row decides
                                                // between inserting a new attendance row and
                                                // updating the one found.
                                                sb2.Append(" SELECT * FROM 勤怠テーブル WITH(NOLOCK) WHERE 年月日 = @年月日 AND スタッフコード = @スタッフコード ");
                                                list_SqlParameter2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("@年月日", SqlDbType.DateTime), DateTime.Parse(sDate_Start).AddDays(i_Cnt), 0, 0));
                                                list_SqlParameter2.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("@スタッフコード", SqlDbType.NVarChar), dgv.Columns[j].Tag.ToString(), 0, 0));
                                                Classes.Utility.SelectSQL(sb2, dt2, list_SqlParameter2);

                                                // With no attendance row for that day, a new one is
                                                // inserted with the flags read from the cell text.
                                                // When a row already exists, its work fields are
                                                // cleared and the flags are taken from the stored
                                                // shift row.
                                                if (dt2.Rows.Count == 0)
                                                {
                                                    sb3 = new StringBuilder();
                                                    dt3 = new DataTable();
                                                    list_SqlParameter3 = new List<SqlParameter>();
                                                    // The parameters are cleared so this INSERT sees
                                                    // only the ones it adds, not the ones left by the
                                                    // shift insert just run.
                                                    cm.Parameters.Clear();

                                                    sb3.Append(@"
INSERT INTO
    勤怠テーブル
(
    年月日,  出社,  公休,  有休,  欠勤, 出張,  月1_2, 特別休, 季節休, 休職, 退職, 最終更新年月日, スタッフコード,  TENCD
)
VALUES
(
");
                                                    sb3.Append("@年月日, ");
                                                    cm.Parameters.AddWithValue("@年月日", DateTime.Parse(sDate_Start).AddDays(i_Cnt));
                                                    sb3.Append("0, ");

                                                    // Besides building the SQL, each test stores its
                                                    // flag as "1" or "0" in a class member such as
                                                    // strKoukyu. The update branch below writes the same
                                                    // members, so they keep the values from whichever
                                                    // branch ran last.
                                                    if (dgv[j, i_Cnt].Value.ToString().Contains("公休"))
                                                    {
                                                        sb3.Append("1, ");
                                                        strKoukyu = "1";
                                                    }
                                                    else
                                                    {
                                                        sb3.Append("0, ");
                                                        strKoukyu = "0";
                                                    }

                                                    if (dgv[j, i_Cnt].Value.ToString().Contains("有休"))
                                                    {
                                                        sb3.Append("1, ");
                                                        strYukyu = "1";
                                                    }
                                                    else
                                                    {
                                                        sb3.Append("0, ");
                                                        strYukyu = "0";
                                                    }

                                                    if (dgv[j, i_Cnt].Value.ToString().Contains("欠勤"))
                                                    {
                                                        sb3.Append("1, ");
                                                        strKekkin = "1";
                                                    }
                                                    else
                                                    {
                                                        sb3.Append("0, ");
                                                        strKekkin = "0";
                                                    }

                                                    if (dgv[j, i_Cnt].Value.ToString().Contains("出張/ヘルプ"))
                                                    {
                                                        sb3.Append("1, ");
                                                        strShuchou = "1";
                                                    }
                                                    else
                                                    {
                                                        sb3.Append("0, ");
                                                        strShuchou = "0";
                                                    }
                                                    // 月1_2 is always 0 in the attendance row as well.
                                                    sb3.Append("0, ");
                                                    if (dgv[j, i_Cnt].Value.ToString().Contains("特別休"))
                                                    {
                                                        sb3.Append("1, ");
                                                        strTokubetsu = "1";
                                                    }
                                                    else
                                                    {
                                                        sb3.Append("0, ");
                                                        strTokubetsu = "0";
                                                    }

                                                    if (dgv[j, i_Cnt].Value.ToString().Contains("季節休"))
                                                    {
                                                        sb3.Append("1, ");
                                                        strKisetsu = "1";
                                                    }
                                                    else
                                                    {
                                                        sb3.Append("0, ");
                                                        strKisetsu = "0";
                                                    }

                                                    if (dgv[j, i_Cnt].Value.ToString().Contains("休職"))
                                                    {
                                                        sb3.Append("1, ");
                                                        strKyushoku = "1";
                                                    }
                                                    else
                                                    {
                                                        sb3.Append("0, ");
                                                        strKyushoku = "0";
                                                    }

                                                    if (dgv[j, i_Cnt].Value.ToString().Contains("退職"))
                                                    {
                                                        sb3.Append("1, ");
                                                        strTaishoku = "1";
                                                    }
                                                    else
                                                    {
                                                        sb3.Append("0, ");
                                                        strTaishoku = "0";
                                                    }

                                                    // The new attendance row gets the server time as
                                                    // 最終更新年月日 and this store's code as TENCD. Its times,
                                                    // rest time and base time code are not set by this
                                                    // insert.
                                                    sb3.Append("GETDATE(), ");
                                                    sb3.Append("@スタッフコード, ");                                   // スタッフコード
                                                    cm.Parameters.AddWithValue("@スタッフコード", dgv.Columns[j].Tag.ToString());
                                                    sb3.Append("@TENCD ");                                       // 出張先店舗コード
                                                    cm.Parameters.AddWithValue("@TENCD", Classes.Global.g_ShopCode);
                                                    sb3.Append("); ");

                                                    cm.CommandText = sb3.ToString();
                                                    cm.ExecuteNonQuery();
                                                }
                                                else
                                                {
                                                    sb = new StringBuilder();
                                                    dt = new DataTable();
                                                    list_SqlParameter = new List<SqlParameter>();

                                                    // The day's shift row is read back to supply the
                                                    // flags, and dt.Rows[0] below is the first row this
                                                    // query returns.
                                                    sb.Append(" SELECT * FROM 勤怠テーブル_シフト WITH(NOLOCK) WHERE 年月日 = @年月日 AND スタッフコード = @スタッフコード ");
                                                    list_SqlParameter.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("@年月日", SqlDbType.DateTime), DateTime.Parse(sDate_Start).AddDays(i_Cnt), 0, 0));
                                                    list_SqlParameter.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("@スタッフコード", SqlDbType.NVarChar), dgv.Columns[j].Tag.ToString(), 0, 0));
                                                    Classes.Utility.SelectSQL(sb, dt, list_SqlParameter);

                                                    // The existing attendance row is rewritten only if
                                                    // the shift row has at least one leave or support
                                                    // flag set. Otherwise it is left unchanged.
                                                    if (dt.Rows[0]["公休"].ToString() == "1" || dt.Rows[0]["有休"].ToString() == "1"
                                                        || dt.Rows[0]["欠勤"].ToString() == "1" || dt.Rows[0]["出張"].ToString() == "1"
                                                        || dt.Rows[0]["特別休"].ToString() == "1" || dt.Rows[0]["季節休"].ToString() == "1"
                                                        || dt.Rows[0]["休職"].ToString() == "1" || dt.Rows[0]["退職"].ToString() == "1")
                                                    {
                                                        sb3 = new StringBuilder();
                                                        dt3 = new DataTable();
                                                        list_SqlParameter3 = new List<SqlParameter>();

                                                        // A flag string is "1" only when the stored column's
                                                        // text is exactly 1. A NULL column gives empty text,
                                                        // so it becomes "0".
                                                        if (dt.Rows[0]["公休"].ToString() == "1")
                                                        {
                                                            strKoukyu = "1";
                                                        }
                                                        else
                                                        {
                                                            strKoukyu = "0";
                                                        }

                                                        if (dt.Rows[0]["有休"].ToString() == "1")
                                                        {
                                                            strYukyu = "1";
                                                        }
                                                        else
                                                        {
                                                            strYukyu = "0";
                                                        }

                                                        if (dt.Rows[0]["欠勤"].ToString() == "1")
                                                        {
                                                            strKekkin = "1";
                                                        }
                                                        else
                                                        {
                                                            strKekkin = "0";
                                                        }

                                                        if (dt.Rows[0]["出張"].ToString() == "1")
                                                        {
                                                            strShuchou = "1";
                                                        }
                                                        else
                                                        {
                                                            strShuchou = "0";
                                                        }

                                                        if (dt.Rows[0]["特別休"].ToString() == "1")
                                                        {
                                                            strTokubetsu = "1";
                                                        }
                                                        else
                                                        {
                                                            strTokubetsu = "0";
                                                        }

                                                        if (dt.Rows[0]["季節休"].ToString() == "1")
                                                        {
                                                            strKisetsu = "1";
                                                        }
                                                        else
                                                        {
                                                            strKisetsu = "0";
                                                        }

                                                        if (dt.Rows[0]["休職"].ToString() == "1")
                                                        {
                                                            strKyushoku = "1";
                                                        }
                                                        else
                                                        {
                                                            strKyushoku = "0";
                                                        }

                                                        if (dt.Rows[0]["退職"].ToString() == "1")
                                                        {
                                                            strTaishoku = "1";
                                                        }
                                                        else
                                                        {
                                                            strTaishoku = "0";
                                                        }

                                                        // The flag values are joined into the SQL text
                                                        // directly, but each one has just been set to "1" or
                                                        // "0" in the code above.
                                                        sb3.Append(@"
UPDATE 勤怠テーブル 
SET 
    出社 = 0,
    出社時間 = NULL,
    退社時間 = NULL,
    休憩時間 = NULL,
    基準時間コード = NULL,
    最終更新年月日 = GETDATE(),
    公休 = " + strKoukyu + @",
    有休 = " + strYukyu + @",
    欠勤 = " + strKekkin + @",
    出張 = " + strShuchou + @",
    特別休 = " + strTokubetsu + @",
    季節休 = " + strKisetsu + @",
    休職 = " + strKyushoku + @",
    退職 = " + strTaishoku + @" ,
    web送信日 = NULL,
    遅早時間 = NULL,
    遅早事由 = NULL
 WHERE 
    年月日 = @年月日 AND
    スタッフコード = @スタッフコード 
");
                                                        // Only the date and the staff code are bound,
                                                        // because the flags are already in the text. The
                                                        // update also clears 出社, both times, the rest time,
                                                        // the base code, 遅早時間 and 遅早事由, and resets web送信日,
                                                        // which turns the day into a non-working one.
                                                        cm.Parameters.Clear();
                                                        cm.Parameters.AddWithValue("@年月日", DateTime.Parse(sDate_Start).AddDays(i_Cnt));
                                                        cm.Parameters.AddWithValue("@スタッフコード", dgv.Columns[j].Tag.ToString());

                                                        cm.CommandText = sb3.ToString();
                                                        cm.ExecuteNonQuery();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // This branch takes a cell with a non-empty or null
                                                // base time code, and a cell whose text holds none
                                                // of the leave or support words, and handles it as a
                                                // work day.
                                                sb = new StringBuilder();
                                                dt = new DataTable();
                                                list_SqlParameter = new List<SqlParameter>();

                                                sb.Append(" SELECT * FROM 勤怠テーブル_シフト WITH(NOLOCK) WHERE 年月日 = @年月日 AND スタッフコード = @スタッフコード ");
                                                list_SqlParameter.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("@年月日", SqlDbType.DateTime), DateTime.Parse(sDate_Start).AddDays(i_Cnt), 0, 0));
                                                list_SqlParameter.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("@スタッフコード", SqlDbType.NVarChar), dgv.Columns[j].Tag.ToString(), 0, 0));
                                                Classes.Utility.SelectSQL(sb, dt, list_SqlParameter);



                                                sb4 = new StringBuilder();
                                                dt4 = new DataTable();
                                                list_SqlParameter4 = new List<SqlParameter>();

                                                // A work day copies its base time code from the
                                                // shift row just written. An empty code is stored as
                                                // DBNull, so no empty string is saved.
                                                strKijunjikancode = dt.Rows[0]["基準時間コード"].ToString();
                                                sb4.Append(@"
UPDATE 勤怠テーブル 
SET 
    基準時間コード = @基準時間コード,
    web送信日 = NULL
 WHERE 
    年月日 = @年月日 AND
    スタッフコード = @スタッフコード 
");
                                                cm.Parameters.Clear();
                                                cm.Parameters.AddWithValue("@基準時間コード", string.IsNullOrEmpty(strKijunjikancode) ? (object)DBNull.Value : strKijunjikancode);
                                                cm.Parameters.AddWithValue("@年月日", DateTime.Parse(sDate_Start).AddDays(i_Cnt));
                                                cm.Parameters.AddWithValue("@スタッフコード", dgv.Columns[j].Tag.ToString());

                                                // This update changes only the base time code and
                                                // web送信日, so times already recorded in an attendance
                                                // row are kept. When the day has no attendance row,
                                                // it changes nothing.
                                                cm.CommandText = sb4.ToString();
                                                cm.ExecuteNonQuery();

                                                sb5 = new StringBuilder();
                                                dt5 = new DataTable();
                                                list_SqlParameter5 = new List<SqlParameter>();

                                                // The attendance row for the day is deleted only
                                                // when its date is later than the current moment.
                                                // Rows for today and earlier stay as recorded
                                                // attendance.
                                                sb5.Append(@"
DELETE 
FROM
     勤怠テーブル 
 WHERE 
    年月日 = @年月日 AND
    スタッフコード = @スタッフコード AND
    年月日 > @現在日時
");
                                                cm.Parameters.Clear();
                                                cm.Parameters.AddWithValue("@年月日", DateTime.Parse(sDate_Start).AddDays(i_Cnt));
                                                cm.Parameters.AddWithValue("@スタッフコード", dgv.Columns[j].Tag.ToString());
                                                // @現在日時 is the current moment as text. A row dated
                                                // today, at midnight, is never later than it and so
                                                // survives, and only rows from tomorrow on are
                                                // removed. Because this DELETE runs after the UPDATE
                                                // above, a future row is first updated and then
                                                // deleted.
                                                cm.Parameters.AddWithValue("@現在日時", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));

                                                cm.CommandText = sb5.ToString();
                                                cm.ExecuteNonQuery();
                                            }
                                        }
                                        else
                                        {
                                            // An empty or closing-day cell follows the same rule:
                                            // future attendance rows for that day are removed, and
                                            // past ones are kept.
                                            sb5 = new StringBuilder();
                                            dt5 = new DataTable();
                                            list_SqlParameter5 = new List<SqlParameter>();

                                            sb5.Append(@"
DELETE 
FROM
     勤怠テーブル 
 WHERE 
    年月日 = @年月日 AND
    スタッフコード = @スタッフコード AND
    年月日 > @現在日時
");
                                            cm.Parameters.Clear();
                                            cm.Parameters.AddWithValue("@年月日", DateTime.Parse(sDate_Start).AddDays(i_Cnt));
                                            cm.Parameters.AddWithValue("@スタッフコード", dgv.Columns[j].Tag.ToString());
                                            cm.Parameters.AddWithValue("@現在日時", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));

                                            cm.CommandText = sb5.ToString();
                                            cm.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }

                            // All staff members commit together. A failure on any single row
                            // discards the whole save.
                            sqlTran.Commit();
                            // res_flg is set only after Commit returns, so an exception thrown by
                            // Commit itself still leaves it false for the finally block.
                            res_flg = true;
                        }
                        catch (Exception ex)
                        {
                            // After a failure the screen returns before the consecutive-work check
                            // and before SetDgvCopy, so the grid still holds the unsaved input.
                            MessageBox.Show("シフト登録に失敗しました。\r\nシフト登録画面を閉じ、再登録を行ってください。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // The log receives the full exception text, including the stack trace,
                            // after the user closes the message box.
                            Classes.Utility.ErrLog(ex.ToString());
                            return;
                        }
                        finally
                        {
                            // Rollback runs whenever commit was not reached, including the
                            // exception path, and this happens before the method returns from the
                            // catch block.
                            if (!res_flg)
                                sqlTran.Rollback();
                        }
                    }
                }
            }


            // The consecutive-workday check runs only after a successful commit. It warns and does
            // not block, since the data is already saved. The details it collects in strMessage
            // are appended after the lead sentence.
            if (ContinuousWorkCheck())
            {
                // strMessage is a class member, and the lead sentence is placed in front of
                // whatever text it already holds.
                strMessage = "登録しましたが、7日間以上連続出勤があります。" + strMessage;
                MessageBox.Show(strMessage, "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                MessageBox.Show("登録しました。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


            // SetDgvCopy is called only after a successful save.
            SetDgvCopy();

        }

    }
}
