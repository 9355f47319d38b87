/*
 * Saves the shift grid when the register button is pressed. btnF3_Click first checks the grid:
 * shifts on closing days, start and end times against a base time derived from the opening hour,
 * and required times. It then works out the editable date window from today, the displayed period
 * and the shop settings, and asks for confirmation. Inside one transaction it handles each staff
 * column in turn: it records history, deletes that staff member's rows in the window from
 * 勤怠テーブル_シフト, 勤怠テーブル_本社 and 勤怠テーブル, and re-inserts one row per non-empty day cell. The grid cells,
 * the AddKin_* arrays indexed [column, row] and the period fields are shared state read
 * throughout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Windows.Forms;
using Classes;
using System.Data.SqlClient;

namespace GarvaRo.UserControls
{
    public partial class uc_勤怠シフト登録 : GarvaRo.UserControls.uc_ベース用
    {
        /// <summary>
        /// F3 登録ボタンクリック
        /// </summary>
        public void btnF3_Click(object sender, EventArgs e)
        {
            #region 変数

            // Used only to build the allowed-window text shown when a start time ends up after its
            // end time. Both stay empty in every other case.
            string stime = "";
            string etime = "";

            // stk_time is the day's base time, placed on the fixed dummy day 2000/01/01. syu_Time
            // and tai_Time are put on the same day, so the checks compare only times of day, moved
            // past midnight by the base rule.
            DateTime stk_time = new DateTime();
            DateTime syu_Time = new DateTime();
            DateTime tai_Time = new DateTime();

            // sQuery, dt and paramList are shared by every query in the handler. Most steps assign
            // new instances before building their own statement, so the values set here are not
            // what the queries use.
            StringBuilder sQuery = new StringBuilder();

            DataTable dt = new DataTable();

            List<SqlParameter> paramList = new List<SqlParameter>();

            // Date_Start and Date_End hold the editable window as yyyy/MM/dd text and are decided
            // only after validation. All three deletes use them, and a grid row is inserted only
            // when its date is on or after Date_Start, so earlier days keep their stored rows.
            string Date_Start = "";
            string Date_End = "";

            // historyKinonFlg is set only by the p_Tiptop lookup and chooses the FLG value of
            // every inserted shift row. bCommit tells the finally block whether the transaction
            // was committed.
            bool historyKinonFlg = false;
            bool bCommit = false;

            // dr is shared by the closing-day question and the final confirmation. It is reset to
            // None before the second question, so only that answer decides whether to save.
            DialogResult dr = DialogResult.None;

            #endregion

            // 開店時間を基準に変更
            string getTime = Global.getdata_managementTable("開店時間");
            int iTime = 0;
            // The +24 keeps the hour non-negative for early openings, and % 24 wraps it into one
            // day. An opening hour of 3 gives (3 + 19) % 24 = 22, a 22:00 base. An opening hour of
            // 30 gives 49 % 24 = 1, a 01:00 base.
            if (int.TryParse(getTime, out iTime))
            {
                // The base time is the opening hour minus five hours. For example, an opening time
                // of "10" gives 05:00. Times earlier than the base count as the next day.
                stk_time = DateTime.Parse("2000/01/01 " + ((iTime + 24 - 5) % 24).ToString() + ":00:00");
            }
            else
            {
                // When the opening time setting does not parse as an integer, the base time falls
                // back to 05:00.
                stk_time = DateTime.Parse("2000/01/01 5:00:00");
            }

            /////////////////////////////////////////////

            sQuery = new StringBuilder();
            // Lists the registered closing days inside the displayed period. CONVERT style 111
            // renders the stored date as yyyy/mm/dd text, so the comparison is between strings.
            // Date order is kept because both sides are zero-padded year, month and day.
            dt = new DataTable();
            paramList = new List<SqlParameter>();
            sQuery.Append(@"
SELECT
    *
FROM
    定休日登録テーブル WITH(NOLOCK)
WHERE
    CONVERT(CHAR(10), 定休日, 111) >= @定休日開始 AND
    CONVERT(CHAR(10), 定休日, 111) <= @定休日終了
");
            // sDate_Start and sDate_End are the period bounds shared with the grid. Row 0 is
            // sDate_Start, and each later row is one day later.
            paramList.Add(Utility.SqlParameterCreate(new SqlParameter("定休日開始", SqlDbType.VarChar), sDate_Start));
            paramList.Add(Utility.SqlParameterCreate(new SqlParameter("定休日終了", SqlDbType.VarChar), sDate_End));
            Utility.SelectSQL(sQuery, dt, paramList);

            // tmpKadouFlg records whether any staff cell on a closing day holds an entry.
            // tmpKadouCol and tmpKadouRow keep the first such cell, so focus can move there if the
            // user cancels.
            bool tmpKadouFlg = false;
            int tmpKadouCol = 0;
            int tmpKadouRow = 0;
            //定休日にシフトが入力されていれば、確認する
            for (int d = 0; d < dt.Rows.Count; d++)
            {
                // The stored value is parsed back from its text form. It equals aDate_Start, which
                // is at midnight, only when this value has no time part.
                DateTime Teikyu = DateTime.Parse(dt.Rows[d]["定休日"].ToString());
                // Grid row r is the date sDate_Start plus r days, so the row index doubles as a
                // day offset.
                for (int r = 0; r < iDate_Cnt; r++)
                {
                    // Rebuilt from the period start on every pass, so rows 0 to iDate_Cnt - 1 are
                    // compared as consecutive days from sDate_Start.
                    DateTime aDate_Start = DateTime.Parse(sDate_Start).AddDays(r);
                    if (aDate_Start == Teikyu)
                    {
                        // Columns from index 2 onward are staff columns. Each column's Tag holds
                        // the staff code used in every query below.
                        for (int c = 2; c < dgv.Columns.Count; c++)
                        {
                            // A null cell is skipped before ToString is called, so an unset cell
                            // on a closing day never triggers the question.
                            if (dgv[c, r].Value != null)
                            {
                                // A cell whose text is exactly "定休日" is the closing-day marker
                                // itself, not a shift, so it is not counted.
                                if (dgv[c, r].Value.ToString() != "" && dgv[c, r].Value.ToString() != "定休日")
                                {
                                    // Only the first hit is needed. The break leaves the column
                                    // loop, and the flag checks that follow leave the row loop and
                                    // the closing-day loop too.
                                    tmpKadouFlg = true;
                                    tmpKadouCol = c;
                                    tmpKadouRow = r;
                                    break;
                                }
                            }
                        }
                    }
                    // Without this check the row loop would keep scanning and could overwrite the
                    // recorded cell with one on a later row.
                    if (tmpKadouFlg)
                        break;
                }
                // Stops the closing-day loop as well, so the recorded cell stays the first one
                // found.
                if (tmpKadouFlg)
                    break;
            }
            // The question is asked once, however many closing-day cells hold entries.
            if (tmpKadouFlg)
            {

                // The default button is No, so pressing Enter cancels the save.
                dr = MessageBox.Show("定休日にシフトが登録されています。\r\n"
                                   + "このまま登録してよろしいですか？", "シフト登録",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);

                // Answering Yes goes on to the normal checks. Entries on closing days are then
                // saved like any other, except cells whose text contains 定休日.
                if (dr != DialogResult.Yes)
                {
                    // After a cancel, focus moves to the first offending cell found.
                    dgv.CurrentCell = dgv[tmpKadouCol, tmpKadouRow];
                    // Returns before any validation or write, so nothing is saved and the grid
                    // keeps its unsaved entries.
                    return;
                }
            }

            /////////////////////////////////////////////

            //データグリッドビュー再入力チェック
            for (int c = 2; c < dgv.Columns.Count; c++)
            {
                // The checks run column by column and top to bottom within each column, and stop
                // at the first failing cell. The message therefore refers to the leftmost staff
                // column that has a problem, at its earliest failing day.
                for (int r = 0; r < dgv.Rows.Count; r++)
                {
                    //出社時間・退社時間が入っている場合
                    if (!string.IsNullOrEmpty(AddKin_StartTime[c, r]) && !string.IsNullOrEmpty(AddKin_EndTime[c, r]))
                    {
                        // Each time becomes a DateTime on a fixed dummy day so that only the time
                        // of day is compared.
                        syu_Time = DateTime.Parse("2000/01/01 " + AddKin_StartTime[c, r] + ":00");
                        // A time before the base time is moved to the following day. With a 05:00
                        // base, a 22:00–02:30 shift becomes 22:00 today to 02:30 the next day, so
                        // start is still before end and the shift passes.
                        if (syu_Time < stk_time) { syu_Time = syu_Time.AddHours(24); }

                        // The end time is moved by the same rule, independently of the start. With
                        // a 05:00 base, 01:00–04:00 becomes next day 01:00 to next day 04:00 and
                        // passes. 04:00–06:00 becomes next day 04:00 to today 06:00 and is
                        // rejected as reversed.
                        tai_Time = DateTime.Parse("2000/01/01 " + AddKin_EndTime[c, r] + ":00");
                        if (tai_Time < stk_time) { tai_Time = tai_Time.AddHours(24); }

                        // A start equal to the end, after the next-day shift, is a zero-length
                        // shift and is rejected.
                        if (syu_Time == tai_Time)
                        {
                            // Moving CurrentCell selects the offending cell before the message
                            // appears, so the user can see which staff member and day to correct.
                            dgv.CurrentCell = dgv[c, r];

                            MessageBox.Show("出社時間と退社時間が同じです。", "シフト登録",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                            // Each rejection returns at once. Later cells are checked only on the
                            // next press.
                            return;
                        }

                        //16:00 → 09:00 のような設定にはさせない
                        if (syu_Time > tai_Time)
                        {
                            // A reversed pair after shifting means the shift crosses the base
                            // time. With a 05:00 base, 03:00–23:00 puts the start on the next day
                            // at 03:00 and the end today at 23:00, so start > end.
                            dgv.CurrentCell = dgv[c, r];

                            //時間帯案内（基準時刻～翌日 基準時刻の1時間前の59分）
                            stime = stk_time.ToString("HH:mm");
                            // The last allowed minute is one hour before the base, with the
                            // minutes forced to 59. A 05:00 base gives the window 05:00 to next
                            // day 04:59.
                            etime = stk_time.AddHours(-1).ToString("HH:59");

                            // With an opening hour of 3 the base is 22:00. AddHours(-1) gives
                            // 21:00, which formats as 21:59, so the message reads
                            // [本日]22:00～[翌日]21:59.
                            MessageBox.Show("[本日]" + stime + "～[翌日]" + etime + " の時間内で設定してください。", "シフト登録",
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                            return;
                        }
                    }

                    //退社忘れ入力設定がTrueの場合 ⇒ 出社の場合は退社を必須とする
                    if (!string.IsNullOrEmpty(AddKin_StartTime[c, r]))
                    {
                        // An end time is required only while this setting is on. Without it, a
                        // start time alone is accepted.
                        if (p_TaisyaFlg)
                        {
                            // Reached only when a start time exists. When the setting is off, an
                            // empty end passes here and is later stored as NULL.
                            if (string.IsNullOrEmpty(AddKin_EndTime[c, r]))
                            {
                                dgv.CurrentCell = dgv[c, r];

                                MessageBox.Show("退社時間を指定してください。", "シフト登録",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                return;
                            }
                        }
                    }
                    //退社のみは行わせない
                    else if (string.IsNullOrEmpty(AddKin_StartTime[c, r]) && !string.IsNullOrEmpty(AddKin_EndTime[c, r]))
                    {
                        // This branch runs only when the start is empty. An end time with no start
                        // is therefore refused whatever p_TaisyaFlg is.
                        dgv.CurrentCell = dgv[c, r];

                        MessageBox.Show("出社時間を指定してください。", "シフト登録",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        return;
                    }

                    // Runs for every cell while p_Tiptop is on, including cells with no times. It
                    // tests the cell text itself rather than the time or pattern arrays.
                    if (p_Tiptop)
                    {
                        //公休出社を選択する場合は出社時間を必須とする
                        if (dgv[c, r].Value.ToString().Contains("公休出社") && string.IsNullOrEmpty(AddKin_StartTime[c, r]))
                        {
                            // In the default insert branch, a 公休出社 cell under p_Tiptop is stored
                            // with both 出社 and 公休 set, so a start time is demanded for it here.
                            dgv.CurrentCell = dgv[c, r];

                            MessageBox.Show("出社時間を指定してください。", "シフト登録",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                            return;
                        }
                    }
                }
            }

            /////////////////////////////////////////////

            // 希望シフトが入力されているかどうか
            if (p_Tiptop)
            {
                // This looks for any shift row of this shop flagged FLG = '1' in the period. The
                // query has no staff filter, so one such row anywhere in the range sets the flag
                // for every insert below.
                dt = new DataTable();
                sQuery = new StringBuilder();
                sQuery.Append(@"
SELECT
    *
FROM
    勤怠テーブル_シフト WITH(NOLOCK)
WHERE
    年月日 >= @年月日開始 AND
    年月日 <= @年月日終了 AND
    TENCD = @店舗コード AND
    FLG = '1'
");
                // TENCD limits the lookup to the current shop, and 年月日 is compared with the period
                // text in yyyy/MM/dd form.
                paramList = new List<SqlParameter>();
                paramList.Add(Utility.SqlParameterCreate(new SqlParameter("年月日開始", SqlDbType.VarChar), sDate_Start));
                paramList.Add(Utility.SqlParameterCreate(new SqlParameter("年月日終了", SqlDbType.VarChar), sDate_End));
                paramList.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode));
                Utility.SelectSQL(sQuery, dt, paramList);

                // One flagged row is enough. How many rows were found beyond zero is not used.
                if (dt.Rows.Count > 0)
                {
                    // The flag decides whether new shift rows get FLG '1' or NULL.
                    historyKinonFlg = true;
                }
            }

            /////////////////////////////////////////////

            //本日以前のシフトは更新できない
            if (DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd")) < DateTime.Parse(sDate_Start))
            {
                // The whole period is still in the future, so all of it may be replaced.
                Date_Start = sDate_Start;
                // Date_End is sDate_End in every branch that sets the window; only Date_Start
                // moves.
                Date_End = sDate_End;
            }
            else
            {
                // 特定店舗の場合
                if (Global.g_ShopCode.Substring(0, 7) == "0000189")
                {
                    // Today is made a midnight DateTime by formatting and re-parsing it, so the
                    // time of day never affects these checks. Shop codes with this fixed prefix
                    // reach the past-period message only after the period has ended. The last day
                    // itself is handled inside.
                    if (DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd")) <= DateTime.Parse(sDate_End))
                    {
                        // 本日を含めて更新できる
                        if (Global.g_TreatKind == "DORRIRIA" || p_KintaiShifuto_Today)
                        {
                            // Today itself may be changed under the "DORRIRIA" treat kind or the
                            // today setting.
                            Date_Start = DateTime.Now.ToString("yyyy/MM/dd");
                            // Example: a period from day 1 to day 30, today day 10 and today
                            // editable gives a window from day 10 to day 30.
                            Date_End = sDate_End;
                        }
                        // 翌日以降 更新可能
                        else
                        {
                            // Otherwise changes start tomorrow. When today is the last day,
                            // Date_Start ends up after Date_End, so the deletes match nothing and
                            // no row passes the insert date check.
                            Date_Start = DateTime.Now.AddDays(1).ToString("yyyy/MM/dd");
                            // With the same period and today not editable, the window runs from
                            // day 11 to day 30. Today's stored rows and all earlier ones are left
                            // untouched.
                            Date_End = sDate_End;
                        }
                    }
                    else
                    {
                        // The whole period has already passed, so the handler stops before any
                        // write.
                        MessageBox.Show("過去のシフトは更新できません。", "シフト登録",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        // Stops before the confirmation, so no question is asked and nothing is
                        // written.
                        return;
                    }
                }
                else
                {
                    // 本日が最終日より前かどうか
                    if (DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd")) < DateTime.Parse(sDate_End))
                    {
                        // 本日を含めて更新できる
                        if (Global.g_TreatKind == "DORRIRIA" || p_KintaiShifuto_Today)
                        {
                            // Other shops reach here only while today is strictly before the last
                            // day of the period. Today on the last day is decided separately
                            // below.
                            Date_Start = DateTime.Now.ToString("yyyy/MM/dd");
                            Date_End = sDate_End;
                        }
                        // 翌日以降 更新可能
                        else
                        {
                            Date_Start = DateTime.Now.AddDays(1).ToString("yyyy/MM/dd");
                            Date_End = sDate_End;
                        }
                    }
                    else
                    {
                        // 本日が最終日で、本日を含めて更新できる場合
                        if (DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd")) == DateTime.Parse(sDate_End) && (Global.g_TreatKind == "DORRIRIA" || p_KintaiShifuto_Today))
                        {
                            // On the last day the window shrinks to that single day, and only when
                            // today may be edited.
                            Date_Start = DateTime.Now.ToString("yyyy/MM/dd");
                            Date_End = sDate_End;
                        }
                        else
                        {
                            // Shown both when the period has ended and when today is the last day
                            // but cannot be edited.
                            MessageBox.Show("過去のシフトは更新できません。", "シフト登録",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                            return;
                        }
                    }
                }
            }

            //////////////////////////////////////

            dr = DialogResult.None;

            // 本日が開始日以降かどうか
            if (DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd")) >= DateTime.Parse(sDate_Start))
            {
                // 本日が最終日以前かどうか
                if (DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd")) <= DateTime.Parse(sDate_End))
                {
                    // 本日を含めて更新できる
                    if (Global.g_TreatKind == "DORRIRIA" || p_KintaiShifuto_Today)
                    {
                        // Each confirmation text names the first day that will be saved, matching
                        // the Date_Start chosen above: today in this branch and tomorrow in the
                        // next.
                        string w_Msg = "";
                        w_Msg += "登録します。よろしいですか？\r\n";
                        w_Msg += DateTime.Now.ToString("yyyy年MM月dd日") + " から登録されます。\r\n";
                        w_Msg += "\r\n";
                        w_Msg += "【注意】\r\n";
                        // Today's attendance rows are kept by the deletes below. A change to
                        // today's leave or help entries therefore does not reach the attendance
                        // screen, and this message warns about that.
                        w_Msg += "本日の [公休][有休][出張/ヘルプ] を変更した場合、勤怠登録画面には反映されません。\r\n";
                        w_Msg += "勤怠登録画面より再登録してください。";

                        // No is the default button, as in every confirmation here, so pressing
                        // Enter does not save.
                        dr = MessageBox.Show(w_Msg, "シフト登録",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                    }
                    // 翌日以降 更新可能 
                    else
                    {
                        string w_Msg = "";
                        w_Msg += "登録します。よろしいですか？\r\n";
                        w_Msg += DateTime.Now.AddDays(1).ToString("yyyy年MM月dd日") + " から登録されます。";

                        dr = MessageBox.Show(w_Msg, "シフト登録",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                    }
                }
                else
                {
                    dr = MessageBox.Show("登録します。よろしいですか？", "シフト登録",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                }
            }
            else
            {
                // The period starts after today, so the whole period is saved and the message
                // names no starting day.
                dr = MessageBox.Show("登録します。よろしいですか？", "シフト登録",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
            }

            // Anything but Yes, including closing the dialog, cancels before the connection is
            // opened.
            if (dr != DialogResult.Yes)
                return;

            /////////////////////////////////////////////

            //トランザクション
            using (SqlConnection sCon = Utility.SqlOpen())
            {
                // Every staff column is written inside one transaction. A failure on any statement
                // undoes all columns, not only the current one.
                sCon.Open();
                using (SqlTransaction sTran = sCon.BeginTransaction())
                {
                    // One SqlCommand is reused for every statement. Only its CommandText and
                    // Parameters change between statements.
                    using (SqlCommand sCom = new SqlCommand())
                    {
                        // Connection and transaction are set once, so every ExecuteNonQuery below
                        // runs inside sTran.
                        sCom.Connection = sCon;
                        sCom.Transaction = sTran;

                        try
                        {
                            // Reset so that the first history call starts from an empty builder.
                            sQuery = new StringBuilder();
                            paramList = new List<SqlParameter>();

                            // Each pass handles one staff member completely, in the order history,
                            // the three deletes, then the inserts for every day row, before the
                            // next column starts.
                            for (int c = 2; c < dgv.Columns.Count; c++)
                            {
#region 更新履歴テーブル_シフト

                                // The history insert must run before the delete below. Otherwise
                                // the rows it records as "before the change" would already be
                                // gone.
                                if (p_Check_勤怠テーブル_シフト更新履歴テーブル)
                                {
                                    // 変更前のデータを履歴テーブルに登録する
                                    UpdateHistory_Shift_SQL(Date_Start, Date_End, Global.g_ShopCode, dgv.Columns[c].Tag.ToString(), ref sQuery);

                                    // An empty builder means there is nothing to record for this
                                    // staff member, so no command is run.
                                    if (sQuery.ToString() != "")
                                    {
                                        // Parameters left from the previous staff column are
                                        // cleared before this command runs.
                                        sCom.Parameters.Clear();
                                        // The history command runs with an empty parameter
                                        // collection, so its statement has to carry any values in
                                        // its text.
                                        sCom.CommandText = sQuery.ToString();
                                        sCom.ExecuteNonQuery();
                                    }
                                }

#endregion

                                /////////////////////////////////////////////

                                sQuery = new StringBuilder();
                                // Shift rows for this staff member and store in the window are
                                // replaced, not merged. Every row is deleted here and re-inserted
                                // from the grid below.
                                sCom.Parameters.Clear();
                                // The shift-table delete has no exception for today. When today is
                                // in the window, its shift rows are always replaced from the grid.
                                sQuery.Append(@"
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
                                // The four values shared by all three deletes are the window
                                // bounds, the column's staff code from its Tag and the current
                                // shop code.
                                AddSqlParameter(sCom, "年月日開始", Date_Start);
                                AddSqlParameter(sCom, "年月日終了", Date_End);
                                AddSqlParameter(sCom, "スタッフコード", dgv.Columns[c].Tag.ToString());
                                AddSqlParameter(sCom, "TENCD", Global.g_ShopCode);
                                sCom.CommandText = sQuery.ToString();
                                // Each statement is executed before the next is built, because the
                                // builder and the parameters are replaced for every statement.
                                sCom.ExecuteNonQuery();

                                /////////////////////////////////////////////

                                sQuery = new StringBuilder();
                                sCom.Parameters.Clear();
                                sQuery.Append(@"
DELETE
FROM
    勤怠テーブル_本社
WHERE
    年月日 >=        @年月日開始 AND
    年月日 <=        @年月日終了 AND
    スタッフコード = @スタッフコード AND
    TENCD =          @TENCD
");

                                if (Global.g_TreatKind == "DORRIRIA" || p_KintaiShifuto_Today)
                                {
                                    // When today may be edited, today's rows in this table are
                                    // kept, not deleted. The inserts below skip today for the same
                                    // case, so today's existing attendance stays as it was.
                                    sQuery.Append(" AND 年月日 <> CONVERT(VARCHAR,GETDATE(),111) ");
                                }

                                // The closing semicolon is appended only after the optional today
                                // clause, so that clause stays inside the WHERE.
                                sQuery.Append("; ");

                                AddSqlParameter(sCom, "年月日開始", Date_Start);
                                AddSqlParameter(sCom, "年月日終了", Date_End);
                                AddSqlParameter(sCom, "スタッフコード", dgv.Columns[c].Tag.ToString());
                                AddSqlParameter(sCom, "TENCD", Global.g_ShopCode);
                                sCom.CommandText = sQuery.ToString();
                                sCom.ExecuteNonQuery();

                                /////////////////////////////////////////////

                                sQuery = new StringBuilder();
                                sCom.Parameters.Clear();
                                sQuery.Append(@"
DELETE
FROM
    勤怠テーブル
WHERE
    年月日 >=        @年月日開始 AND
    年月日 <=        @年月日終了 AND
    スタッフコード = @スタッフコード AND
    TENCD =          @TENCD
");

                                if (Global.g_TreatKind == "DORRIRIA" || p_KintaiShifuto_Today)
                                {
                                    // Same rule as the deletion above: today's attendance row
                                    // survives when today is editable.
                                    sQuery.Append(" AND 年月日 <> CONVERT(VARCHAR,GETDATE(),111) ");
                                }

                                sQuery.Append("; ");

                                AddSqlParameter(sCom, "年月日開始", Date_Start);
                                AddSqlParameter(sCom, "年月日終了", Date_End);
                                AddSqlParameter(sCom, "スタッフコード", dgv.Columns[c].Tag.ToString());
                                AddSqlParameter(sCom, "TENCD", Global.g_ShopCode);
                                sCom.CommandText = sQuery.ToString();
                                // After the three deletes, none of the tables holds rows for this
                                // staff member in the window. The exception is today's rows in
                                // 勤怠テーブル_本社 and 勤怠テーブル when today is editable.
                                sCom.ExecuteNonQuery();

                                /////////////////////////////////////////////

                                for (int r = 0; r < dgv.Rows.Count; r++)
                                {
                                    //他店勤怠者
                                    if (Global.g_ShopCode != dgv.Columns[c].Tag.ToString().Substring(0, 10))
                                    {
                                        //本日以前のシフトは登録しない
                                        if (DateTime.Parse(sDate_Start).AddDays(r) >= DateTime.Parse(Date_Start))
                                        {
                                            // The date check above skips rows before Date_Start,
                                            // which the deletes did not remove, so they are not
                                            // inserted a second time. An empty cell is not
                                            // inserted, and after the deletes that day has no row,
                                            // which clears any earlier entry.
                                            if (!string.IsNullOrEmpty(dgv[c, r].Value.ToString()))
                                            {
                                                //Web送信シフト登録
                                                if (!dgv[c, r].Value.ToString().Contains("定休日"))
                                                {
                                                    // Staff whose code's first ten characters differ
                                                    // from the current shop code get only a 勤怠テーブル_シフト
                                                    // row. It uses 出社予定 instead of the per-kind flags,
                                                    // and no 勤怠テーブル_本社 or 勤怠テーブル row is ever written for
                                                    // them. A cell containing 定休日 gets no row at all.
                                                    sQuery = new StringBuilder();
                                                    sCom.Parameters.Clear();

                                                    sQuery.Append(@"
INSERT INTO
    勤怠テーブル_シフト
(
    年月日,  出社予定,  FLG,  スタッフコード,  出社時間,  退社時間,  基準時間コード,  TENCD,  WEB送信日
)
VALUES
(
");
                                                    sQuery.Append(" @年月日, ");
                                                    // The row's date is sDate_Start plus the row index,
                                                    // sent as yyyy/MM/dd text.
                                                    AddSqlParameter(sCom, "年月日", DateTime.Parse(sDate_Start).AddDays(r).ToString("yyyy/MM/dd"));

                                                    //出社予定
                                                    if (!string.IsNullOrEmpty(AddKin_Kbn[c, r]))
                                                    {
                                                        // 出社予定 is 1 whenever the cell has a pattern code in
                                                        // AddKin_Kbn, even without times. A leave or help
                                                        // label with no pattern code gives 0.
                                                        sQuery.Append("1, ");
                                                    }
                                                    else
                                                    {
                                                        sQuery.Append("0, ");
                                                    }

                                                    // FLG '1' is set only when the period already held
                                                    // flagged rows and the p_Tiptop setting is on.
                                                    if (p_Tiptop && historyKinonFlg)
                                                    {
                                                        sQuery.Append("'1', ");
                                                    }
                                                    else
                                                    {
                                                        sQuery.Append("NULL, ");
                                                    }

                                                    sQuery.Append("@スタッフコード, ");
                                                    AddSqlParameter(sCom, "スタッフコード", dgv.Columns[c].Tag.ToString());

                                                    if (!string.IsNullOrEmpty(AddKin_StartTime[c, r]))
                                                    {
                                                        //Sql Server 型[datetime] 最小値定義 1753-01-01 00:00:00～
                                                        sQuery.Append("@出社時間, ");
                                                        // The parameter is sent as VarChar text, for example
                                                        // "1900/01/01 09:30:00", and the server converts it.
                                                        AddSqlParameter(sCom, "出社時間", "1900/01/01 " + AddKin_StartTime[c, r] + ":00");
                                                    }
                                                    else
                                                    {
                                                        // An empty time is written as a NULL literal, not a
                                                        // parameter, so no @出社時間 is declared for that row.
                                                        sQuery.Append("NULL, ");
                                                    }

                                                    if (!string.IsNullOrEmpty(AddKin_EndTime[c, r]))
                                                    {
                                                        sQuery.Append("@退社時間, ");
                                                        // Both times use the 1900/01/01 dummy day without
                                                        // any next-day shift. An end that crosses the base
                                                        // time is therefore stored as an earlier clock time
                                                        // than the start. Only the validation applied the
                                                        // base-time rule.
                                                        AddSqlParameter(sCom, "退社時間", "1900/01/01 " + AddKin_EndTime[c, r] + ":00");
                                                    }
                                                    else
                                                    {
                                                        sQuery.Append("NULL, ");
                                                    }

                                                    //基準時間コード
                                                    if (!string.IsNullOrEmpty(AddKin_Kbn[c, r]))
                                                    {
                                                        sQuery.Append("@基準時間コード, ");
                                                        AddSqlParameter(sCom, "基準時間コード", AddKin_Kbn[c, r]);
                                                    }
                                                    else
                                                    {
                                                        sQuery.Append("NULL, ");
                                                    }

                                                    sQuery.Append("@TENCD, ");
                                                    AddSqlParameter(sCom, "TENCD", Global.g_ShopCode);
                                                    // WEB送信日 is always inserted as NULL.
                                                    sQuery.Append(" NULL ); ");

                                                    sCom.CommandText = sQuery.ToString();
                                                    sCom.ExecuteNonQuery();
                                                }
                                            }
                                        }
                                    }
                                    //勤怠者
                                    else
                                    {
                                        // プログレス用
                                        if (Global.g_TreatKind == "PROGRESS")
                                        {
                                            //本日以前のシフトは登録しない
                                            if (DateTime.Parse(sDate_Start).AddDays(r) >= DateTime.Parse(Date_Start))
                                            {
                                                //Web送信シフト登録
                                                if (!string.IsNullOrEmpty(dgv[c, r].Value.ToString()))
                                                {
                                                    if (!dgv[c, r].Value.ToString().Contains("定休日"))
                                                    {
                                                        // Under the PROGRESS treat kind, the shift row
                                                        // stores the kind as separate flags. 出社 is always
                                                        // '0'; 公休, 有休 and 出張 follow the cell text; 欠勤 and
                                                        // 月1_2 are 0.
                                                        sQuery = new StringBuilder();
                                                        sCom.Parameters.Clear();

                                                        sQuery.Append(@"
INSERT INTO
    勤怠テーブル_シフト
(
    年月日, 出社, 公休, 有休, 欠勤, 出張, 月1_2, FLG, スタッフコード, 出社時間, 退社時間, 基準時間コード, TENCD, WEB送信日
)
VALUES
(
");
                                                        sQuery.Append(" @年月日, ");
                                                        AddSqlParameter(sCom, "年月日", DateTime.Parse(sDate_Start).AddDays(r).ToString("yyyy/MM/dd"));
                                                        sQuery.Append("'0', ");

                                                        // Contains also matches compound labels, so any cell
                                                        // text with "公休" sets the 公休 flag.
                                                        if (dgv[c, r].Value.ToString().Contains("公休"))
                                                        {
                                                            sQuery.Append("1, ");
                                                        }
                                                        else
                                                        {
                                                            sQuery.Append("0, ");
                                                        }

                                                        if (dgv[c, r].Value.ToString().Contains("有休"))
                                                        {
                                                            sQuery.Append("1, ");
                                                        }
                                                        else
                                                        {
                                                            sQuery.Append("0, ");
                                                        }

                                                        sQuery.Append("0, ");

                                                        // The full label 出張/ヘルプ must appear in the text.
                                                        // Text containing only part of it gives 0.
                                                        if (dgv[c, r].Value.ToString().Contains("出張/ヘルプ"))
                                                        {
                                                            sQuery.Append("1, ");
                                                        }
                                                        else
                                                        {
                                                            sQuery.Append("0, ");
                                                        }

                                                        sQuery.Append("0, ");
                                                        // FLG is always NULL in this branch; p_Tiptop and
                                                        // historyKinonFlg are not consulted.
                                                        sQuery.Append("NULL, ");

                                                        sQuery.Append("@スタッフコード, ");
                                                        AddSqlParameter(sCom, "スタッフコード", dgv.Columns[c].Tag.ToString());

                                                        if (!string.IsNullOrEmpty(AddKin_StartTime[c, r]))
                                                        {
                                                            sQuery.Append("@出社時間, ");
                                                            AddSqlParameter(sCom, "出社時間", "1900/01/01 " + AddKin_StartTime[c, r] + ":00");
                                                        }
                                                        else
                                                        {
                                                            sQuery.Append("NULL, ");
                                                        }

                                                        if (!string.IsNullOrEmpty(AddKin_EndTime[c, r]))
                                                        {
                                                            sQuery.Append("@退社時間, ");
                                                            AddSqlParameter(sCom, "退社時間", "1900/01/01 " + AddKin_EndTime[c, r] + ":00");
                                                        }
                                                        else
                                                        {
                                                            sQuery.Append("NULL, ");
                                                        }

                                                        if (!string.IsNullOrEmpty(AddKin_Kbn[c, r]))
                                                        {
                                                            sQuery.Append("@基準時間コード, ");
                                                            AddSqlParameter(sCom, "基準時間コード", AddKin_Kbn[c, r]);
                                                        }
                                                        else
                                                        {
                                                            sQuery.Append("NULL, ");
                                                        }

                                                        sQuery.Append("@TENCD, ");
                                                        AddSqlParameter(sCom, "TENCD", Global.g_ShopCode);
                                                        // WEB送信日 is NULL. This branch also leaves TENCD_HELP
                                                        // out of its column list, so no help shop is stored.
                                                        sQuery.Append(" NULL );");

                                                        sCom.CommandText = sQuery.ToString();
                                                        // A cell with a pattern code ends here with only its
                                                        // shift row. A cell with no pattern code and a 公休,
                                                        // 有休 or 出張/ヘルプ label also writes rows to 勤怠テーブル_本社
                                                        // and 勤怠テーブル below.
                                                        sCom.ExecuteNonQuery();

                                                        //本社勤怠テーブル
                                                        if (AddKin_Kbn[c, r] == "" && (dgv[c, r].Value.ToString().Contains("公休") || dgv[c, r].Value.ToString().Contains("有休") || dgv[c, r].Value.ToString().Contains("出張/ヘルプ")))
                                                        {
                                                            // 既に本社勤怠データがある場合は削除する
                                                            if (p_KintaiShifuto_Today)
                                                            {
                                                                // Inside this branch the treat kind is PROGRESS, so
                                                                // p_KintaiShifuto_Today alone decides whether
                                                                // today's rows survived the deletes. Unlike the
                                                                // default branch, today's leave rows are rewritten
                                                                // here. Any surviving row for the day is deleted
                                                                // first, so the insert does not add a second one.
                                                                sQuery = new StringBuilder();

                                                                sQuery.Append(@"
SELECT
    年月日 
FROM 
    勤怠テーブル_本社 WITH(NOLOCK)
WHERE
    スタッフコード = @スタッフコード AND
    年月日 = @年月日 AND
    TENCD = @TENCD
");

                                                                // Uses the same staff code, day and shop as the rows
                                                                // about to be inserted.
                                                                paramList = new List<SqlParameter>();
                                                                paramList.Add(Utility.SqlParameterCreate(new SqlParameter("スタッフコード", SqlDbType.VarChar), dgv.Columns[c].Tag.ToString()));
                                                                paramList.Add(Utility.SqlParameterCreate(new SqlParameter("年月日", SqlDbType.VarChar), DateTime.Parse(sDate_Start).AddDays(r).ToString("yyyy/MM/dd")));
                                                                paramList.Add(Utility.SqlParameterCreate(new SqlParameter("TENCD", SqlDbType.VarChar), Global.g_ShopCode));
                                                                // The SELECT uses its own connection outside the
                                                                // transaction.
                                                                Utility.SelectSQL(sQuery, dt, paramList);

                                                                //考えられないが、既にシフト情報がある場合
                                                                if (dt.Rows.Count > 0)
                                                                {
                                                                    // The delete runs on sCom inside the transaction, so
                                                                    // it is undone with everything else if a later
                                                                    // statement fails.
                                                                    sQuery = new StringBuilder();
                                                                    sCom.Parameters.Clear();

                                                                    sQuery.Append(@"
DELETE 
FROM
    勤怠テーブル_本社
WHERE
    スタッフコード = @スタッフコード AND
    年月日         = @年月日 AND
    TENCD          = @TENCD
;
");
                                                                    AddSqlParameter(sCom, "スタッフコード", dgv.Columns[c].Tag.ToString());
                                                                    AddSqlParameter(sCom, "年月日", DateTime.Parse(sDate_Start).AddDays(r).ToString("yyyy/MM/dd"));
                                                                    AddSqlParameter(sCom, "TENCD", Global.g_ShopCode);
                                                                    sCom.CommandText = sQuery.ToString();
                                                                    sCom.ExecuteNonQuery();
                                                                }
                                                            }

                                                            // The 勤怠テーブル_本社 row repeats the shift row's flags
                                                            // but has no times, pattern code or FLG.
                                                            sQuery = new StringBuilder();
                                                            sCom.Parameters.Clear();

                                                            sQuery.Append(@"
INSERT INTO
    勤怠テーブル_本社
(
    年月日, 出社, 公休, 有休, 欠勤, 出張, 月1_2, スタッフコード, TENCD
)
VALUES
(
");
                                                            sQuery.Append(" @年月日, ");
                                                            AddSqlParameter(sCom, "年月日", DateTime.Parse(sDate_Start).AddDays(r).ToString("yyyy/MM/dd"));
                                                            // 出社 is the literal 0, so in this branch a leave or
                                                            // help day is never recorded as attendance.
                                                            sQuery.Append("0, ");

                                                            if (dgv[c, r].Value.ToString().Contains("公休"))
                                                            {
                                                                sQuery.Append("1, ");
                                                            }
                                                            else
                                                            {
                                                                sQuery.Append("0, ");
                                                            }

                                                            if (dgv[c, r].Value.ToString().Contains("有休"))
                                                            {
                                                                sQuery.Append("1, ");
                                                            }
                                                            else
                                                            {
                                                                sQuery.Append("0, ");
                                                            }

                                                            sQuery.Append("0, ");

                                                            if (dgv[c, r].Value.ToString().Contains("出張/ヘルプ"))
                                                            {
                                                                sQuery.Append("1, ");
                                                            }
                                                            else
                                                            {
                                                                sQuery.Append("0, ");
                                                            }

                                                            sQuery.Append("0, ");

                                                            sQuery.Append("@スタッフコード, ");
                                                            AddSqlParameter(sCom, "スタッフコード", dgv.Columns[c].Tag.ToString());
                                                            sQuery.Append("@TENCD ");
                                                            AddSqlParameter(sCom, "TENCD", Global.g_ShopCode);
                                                            sQuery.Append(" ); ");

                                                            sCom.CommandText = sQuery.ToString();
                                                            sCom.ExecuteNonQuery();

                                                            //考えられないが、既にシフト情報がある場合
                                                            if (p_KintaiShifuto_Today)
                                                            {
                                                                // The same check-then-delete for 勤怠テーブル. It only
                                                                // matters when the deletes above kept today's row.
                                                                sQuery = new StringBuilder();

                                                                sQuery.Append(@"
SELECT
    年月日 
FROM 
    勤怠テーブル WITH(NOLOCK)
WHERE
    スタッフコード = @スタッフコード AND
    年月日 = @年月日 AND
    TENCD = @TENCD
");

                                                                paramList = new List<SqlParameter>();
                                                                paramList.Add(Utility.SqlParameterCreate(new SqlParameter("スタッフコード", SqlDbType.VarChar), dgv.Columns[c].Tag.ToString()));
                                                                paramList.Add(Utility.SqlParameterCreate(new SqlParameter("年月日", SqlDbType.VarChar), DateTime.Parse(sDate_Start).AddDays(r).ToString("yyyy/MM/dd")));
                                                                paramList.Add(Utility.SqlParameterCreate(new SqlParameter("TENCD", SqlDbType.VarChar), Global.g_ShopCode));
                                                                Utility.SelectSQL(sQuery, dt, paramList);

                                                                //考えられないが、既にシフト情報がある場合
                                                                if (dt.Rows.Count > 0)
                                                                {
                                                                    sQuery = new StringBuilder();
                                                                    sCom.Parameters.Clear();

                                                                    sQuery.Append(@"
DELETE
FROM
    勤怠テーブル
WHERE
    スタッフコード = @スタッフコード AND
    年月日         = @年月日 AND
    TENCD          = @TENCD
;
");
                                                                    AddSqlParameter(sCom, "スタッフコード", dgv.Columns[c].Tag.ToString());
                                                                    AddSqlParameter(sCom, "年月日", DateTime.Parse(sDate_Start).AddDays(r).ToString("yyyy/MM/dd"));
                                                                    AddSqlParameter(sCom, "TENCD", Global.g_ShopCode);
                                                                    sCom.CommandText = sQuery.ToString();
                                                                    sCom.ExecuteNonQuery();
                                                                }
                                                            }

                                                            // The 勤怠テーブル row carries the same five flag values
                                                            // as the 勤怠テーブル_本社 row just written.
                                                            sQuery = new StringBuilder();
                                                            sCom.Parameters.Clear();

                                                            sQuery.Append(@"
INSERT INTO
    勤怠テーブル
(
    年月日,  出社, 公休,  有休,  欠勤, 出張,  月1_2, スタッフコード,  TENCD
)
VALUES
(
");
                                                            sQuery.Append(" @年月日, ");
                                                            AddSqlParameter(sCom, "年月日", DateTime.Parse(sDate_Start).AddDays(r).ToString("yyyy/MM/dd"));
                                                            sQuery.Append("0, ");

                                                            if (dgv[c, r].Value.ToString().Contains("公休"))
                                                            {
                                                                sQuery.Append("1, ");
                                                            }
                                                            else
                                                            {
                                                                sQuery.Append("0, ");
                                                            }

                                                            if (dgv[c, r].Value.ToString().Contains("有休"))
                                                            {
                                                                sQuery.Append("1, ");
                                                            }
                                                            else
                                                            {
                                                                sQuery.Append("0, ");
                                                            }

                                                            sQuery.Append("0, ");

                                                            if (dgv[c, r].Value.ToString().Contains("出張/ヘルプ"))
                                                            {
                                                                sQuery.Append("1, ");
                                                            }
                                                            else
                                                            {
                                                                sQuery.Append("0, ");
                                                            }

                                                            sQuery.Append("0, ");

                                                            sQuery.Append("@スタッフコード, ");
                                                            AddSqlParameter(sCom, "スタッフコード", dgv.Columns[c].Tag.ToString());
                                                            sQuery.Append("@TENCD ");
                                                            AddSqlParameter(sCom, "TENCD", Global.g_ShopCode);
                                                            sQuery.Append("); ");

                                                            sCom.CommandText = sQuery.ToString();
                                                            sCom.ExecuteNonQuery();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //本日以前のシフトは登録しない
                                            if (DateTime.Parse(sDate_Start).AddDays(r) >= DateTime.Parse(Date_Start))
                                            {
                                                //Web送信シフト登録
                                                if (!string.IsNullOrEmpty(dgv[c, r].Value.ToString()))
                                                {
                                                    if (!dgv[c, r].Value.ToString().Contains("定休日"))
                                                    {
                                                        // Staff of the current shop under any other treat
                                                        // kind get the full flag set plus the help shop
                                                        // code. This is the only branch that writes
                                                        // TENCD_HELP and the combined 公休出社 flags.
                                                        sQuery = new StringBuilder();
                                                        sCom.Parameters.Clear();

                                                        sQuery.Append(@"
INSERT INTO
    勤怠テーブル_シフト
(
    年月日,  出社,  公休,  有休,  欠勤, 出張,  月1_2, FLG,  スタッフコード,  出社時間,  退社時間,  基準時間コード,  TENCD_HELP,  TENCD,  WEB送信日
)
VALUES
(
");
                                                        sQuery.Append(" @年月日, ");
                                                        AddSqlParameter(sCom, "年月日", DateTime.Parse(sDate_Start).AddDays(r).ToString("yyyy/MM/dd"));

                                                        //公休出社の場合は出社・公休とも立てる
                                                        if (p_Tiptop && dgv[c, r].Value.ToString().Contains("公休出社"))
                                                        {
                                                            // 出社 and 公休 are both 1 for a 公休出社 cell only while
                                                            // p_Tiptop is on. Otherwise the same text falls to
                                                            // the else branch and gives 出社 0, 公休 1.
                                                            sQuery.Append("1, ");
                                                            sQuery.Append("1, ");
                                                        }
                                                        else
                                                        {
                                                            sQuery.Append("0, ");

                                                            if (dgv[c, r].Value.ToString().Contains("公休"))
                                                            {
                                                                sQuery.Append("1, ");
                                                            }
                                                            else
                                                            {
                                                                sQuery.Append("0, ");
                                                            }
                                                        }

                                                        // 有休 and 出張/ヘルプ are tested independently of the 公休
                                                        // choice, so a cell whose text holds several labels
                                                        // sets several flags.
                                                        if (dgv[c, r].Value.ToString().Contains("有休"))
                                                        {
                                                            sQuery.Append("1, ");
                                                        }
                                                        else
                                                        {
                                                            sQuery.Append("0, ");
                                                        }

                                                        sQuery.Append("0, ");

                                                        if (dgv[c, r].Value.ToString().Contains("出張/ヘルプ"))
                                                        {
                                                            sQuery.Append("1, ");
                                                        }
                                                        else
                                                        {
                                                            sQuery.Append("0, ");
                                                        }

                                                        // 月1_2 is always 0 for rows written from this
                                                        // screen.
                                                        sQuery.Append("0, ");

                                                        //Web社員のシフト状況で識別
                                                        if (p_Tiptop && historyKinonFlg)
                                                        {
                                                            sQuery.Append("'1', ");
                                                        }
                                                        else
                                                        {
                                                            sQuery.Append("NULL, ");
                                                        }

                                                        sQuery.Append("@スタッフコード, ");
                                                        AddSqlParameter(sCom, "スタッフコード", dgv.Columns[c].Tag.ToString());

                                                        if (!string.IsNullOrEmpty(AddKin_StartTime[c, r]))
                                                        {
                                                            sQuery.Append("@出社時間, ");
                                                            AddSqlParameter(sCom, "出社時間", "1900/01/01 " + AddKin_StartTime[c, r] + ":00");
                                                        }
                                                        else
                                                        {
                                                            sQuery.Append("NULL, ");
                                                        }

                                                        if (!string.IsNullOrEmpty(AddKin_EndTime[c, r]))
                                                        {
                                                            sQuery.Append("@退社時間, ");
                                                            AddSqlParameter(sCom, "退社時間", "1900/01/01 " + AddKin_EndTime[c, r] + ":00");
                                                        }
                                                        else
                                                        {
                                                            sQuery.Append("NULL, ");
                                                        }

                                                        if (!string.IsNullOrEmpty(AddKin_Kbn[c, r]))
                                                        {
                                                            sQuery.Append("@基準時間コード, ");
                                                            AddSqlParameter(sCom, "基準時間コード", AddKin_Kbn[c, r]);
                                                        }
                                                        else
                                                        {
                                                            sQuery.Append("NULL, ");
                                                        }

                                                        // The help store code is stored only when one was
                                                        // entered for the cell. Otherwise it is NULL.
                                                        if (!string.IsNullOrEmpty(AddKin_HelpCd[c, r]))
                                                        {
                                                            sQuery.Append("@TENCD_HELP, ");
                                                            AddSqlParameter(sCom, "TENCD_HELP", AddKin_HelpCd[c, r]);
                                                        }
                                                        else
                                                        {
                                                            sQuery.Append("NULL, ");
                                                        }

                                                        sQuery.Append("@TENCD, ");
                                                        AddSqlParameter(sCom, "TENCD", Global.g_ShopCode);
                                                        sQuery.Append("NULL ); ");

                                                        sCom.CommandText = sQuery.ToString();
                                                        // As in the PROGRESS branch, only cells with no
                                                        // pattern code and a leave or help label go on to
                                                        // write 勤怠テーブル_本社 and 勤怠テーブル rows.
                                                        sCom.ExecuteNonQuery();

                                                        //本社勤怠テーブル
                                                        if (AddKin_Kbn[c, r] == "" && (dgv[c, r].Value.ToString().Contains("公休") || dgv[c, r].Value.ToString().Contains("有休") || dgv[c, r].Value.ToString().Contains("出張/ヘルプ")))
                                                        {
                                                            // 各セグ勤怠機が実施日が本日の場合は更新しない

                                                            bool kinonFlg = false;

                                                            // 各セグ勤怠機は、勤怠テーブルを参照させない (本日以外は、更新可能)
                                                            if (Global.g_TreatKind == "DORRIRIA" || p_KintaiShifuto_Today)
                                                            {
                                                                // When today is editable, today's rows in 勤怠テーブル_本社
                                                                // and 勤怠テーブル survived the deletes, so the inserts
                                                                // for today are skipped to avoid a second row.
                                                                // Example: with today editable, a 有休 cell on today
                                                                // gives only the shift row, while the same cell
                                                                // tomorrow gives all three rows.
                                                                if (DateTime.Parse(sDate_Start).AddDays(r).ToString("yyyy/MM/dd") != DateTime.Now.ToString("yyyy/MM/dd"))
                                                                {
                                                                    kinonFlg = true;
                                                                }
                                                            }
                                                            else
                                                                kinonFlg = true;

                                                            if (kinonFlg)
                                                            {
                                                                sQuery = new StringBuilder();
                                                                sCom.Parameters.Clear();
                                                                // kinonFlg gates the 勤怠テーブル_本社 and 勤怠テーブル inserts as
                                                                // a pair, so the two tables always get rows for the
                                                                // same days.
                                                                sQuery.Append(@"
INSERT INTO
    勤怠テーブル_本社
(
    年月日,  出社,  公休,  有休,  欠勤, 出張,  月1_2, スタッフコード,  TENCD

)
VALUES
(
");
                                                                sQuery.Append(" @年月日, ");
                                                                AddSqlParameter(sCom, "年月日", DateTime.Parse(sDate_Start).AddDays(r).ToString("yyyy/MM/dd"));

                                                                //公休出社の場合は出社・公休とも立てる
                                                                if (p_Tiptop && dgv[c, r].Value.ToString().Contains("公休出社"))
                                                                {
                                                                    sQuery.Append("1, ");
                                                                    sQuery.Append("1, ");
                                                                }
                                                                else
                                                                {
                                                                    sQuery.Append("0, ");

                                                                    if (dgv[c, r].Value.ToString().Contains("公休"))
                                                                    {
                                                                        sQuery.Append("1, ");
                                                                    }
                                                                    else
                                                                    {
                                                                        sQuery.Append("0, ");
                                                                    }
                                                                }

                                                                if (dgv[c, r].Value.ToString().Contains("有休"))
                                                                {
                                                                    sQuery.Append("1, ");
                                                                }
                                                                else
                                                                {
                                                                    sQuery.Append("0, ");
                                                                }

                                                                sQuery.Append("0, ");

                                                                if (dgv[c, r].Value.ToString().Contains("出張/ヘルプ"))
                                                                {
                                                                    sQuery.Append("1, ");
                                                                }
                                                                else
                                                                {
                                                                    sQuery.Append("0, ");
                                                                }

                                                                sQuery.Append("0, ");

                                                                sQuery.Append("@スタッフコード, ");
                                                                AddSqlParameter(sCom, "スタッフコード", dgv.Columns[c].Tag.ToString());
                                                                sQuery.Append("@TENCD ");
                                                                AddSqlParameter(sCom, "TENCD", Global.g_ShopCode);
                                                                sQuery.Append("); ");

                                                                sCom.CommandText = sQuery.ToString();
                                                                sCom.ExecuteNonQuery();

                                                                // 勤怠テーブル receives the same flag values as the
                                                                // 勤怠テーブル_本社 row just above, built by the same rules.
                                                                sQuery = new StringBuilder();
                                                                sCom.Parameters.Clear();
                                                                sQuery.Append(@"
INSERT INTO
    勤怠テーブル
(
    年月日,  出社,  公休,  有休,  欠勤, 出張,  月1_2, スタッフコード,  TENCD
)
VALUES
(
");
                                                                sQuery.Append(" @年月日, ");
                                                                AddSqlParameter(sCom, "年月日", DateTime.Parse(sDate_Start).AddDays(r).ToString("yyyy/MM/dd"));

                                                                //公休出社の場合は出社・公休とも立てる
                                                                if (p_Tiptop && dgv[c, r].Value.ToString().Contains("公休出社"))
                                                                {
                                                                    sQuery.Append("1, ");
                                                                    sQuery.Append("1, ");
                                                                }
                                                                else
                                                                {
                                                                    sQuery.Append("0, ");

                                                                    if (dgv[c, r].Value.ToString().Contains("公休"))
                                                                    {
                                                                        sQuery.Append("1, ");
                                                                    }
                                                                    else
                                                                    {
                                                                        sQuery.Append("0, ");
                                                                    }
                                                                }

                                                                if (dgv[c, r].Value.ToString().Contains("有休"))
                                                                {
                                                                    sQuery.Append("1, ");
                                                                }
                                                                else
                                                                {
                                                                    sQuery.Append("0, ");
                                                                }

                                                                sQuery.Append("0, ");

                                                                if (dgv[c, r].Value.ToString().Contains("出張/ヘルプ"))
                                                                {
                                                                    sQuery.Append("1, ");
                                                                }
                                                                else
                                                                {
                                                                    sQuery.Append("0, ");
                                                                }

                                                                sQuery.Append("0, ");

                                                                sQuery.Append("@スタッフコード, ");
                                                                AddSqlParameter(sCom, "スタッフコード", dgv.Columns[c].Tag.ToString());
                                                                sQuery.Append("@TENCD ");
                                                                AddSqlParameter(sCom, "TENCD", Global.g_ShopCode);
                                                                sQuery.Append("); ");

                                                                sCom.CommandText = sQuery.ToString();
                                                                sCom.ExecuteNonQuery();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Commit runs only after every staff column succeeds. The flag tells
                            // the finally block not to roll back.
                            sTran.Commit();
                            bCommit = true;
                        }
                        catch (Exception ex)
                        {
                            // On any exception, the user is told to close and re-enter. The whole
                            // batch is undone by the finally block.
                            MessageBox.Show("シフト登録に失敗しました。\r\n" +
                                "シフト登録画面を閉じ、再登録を行ってください。", "シフト登録",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // The full exception text goes only to the error log; the user sees
                            // the fixed message.
                            Utility.ErrLog(ex.ToString());
                            // Returning here skips the success message and SetDgvCopy, so the grid
                            // copy is refreshed only after a committed save.
                            return;
                        }
                        finally
                        {
                            // The finally block still runs after the return in the catch, so a
                            // failed save is always rolled back before the connection is disposed.
                            if (!bCommit)
                                sTran.Rollback();
                        }
                    }
                }
            }

            /////////////////////////////////////////////

            MessageBox.Show("登録しました。", "シフト登録"
                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            //店舗切り替え時 Nullエラーを防ぐ為
            SetDgvCopy();
        }

        /// <summary>
        /// コマンドにVarCharパラメータを追加する
        /// </summary>
        private static void AddSqlParameter(SqlCommand sCom, string name, object value)
        {
            // Every value, dates and times included, is sent as VarChar text. The stored formats
            // therefore depend on the strings built above, such as yyyy/MM/dd.
            sCom.Parameters.Add(Utility.SqlParameterCreate(new SqlParameter(name, SqlDbType.VarChar), value));
        }
    }
}
