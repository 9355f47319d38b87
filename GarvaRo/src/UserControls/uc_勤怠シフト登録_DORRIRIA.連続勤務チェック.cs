/*
 * Handles the F5, F8 and F12 buttons of the shift registration control, and checks every current
 * staff member's shift rows for runs of more than six consecutive worked days. F5 asks for
 * confirmation and reloads the month through the month-change handler. F8 and F12 first warn when
 * DgvUpdateCheck returns true. They then write flags to Global and to Astaff2.ini before closing
 * or hiding the hosting fm_GarvaRo form. ContinuousWorkCheck reads the period from the fields
 * sDate_Start and sDate_End, keeps each running count in the field p_ContinuousWork, and builds
 * its report in the field strMessage. Runs that touch either edge of the period are extended by
 * looking at up to six rows before it and six rows after it.
 */
using GarvaRo.Forms;
using GarvaRo.Properties;
using Classes;
using C1.Win.C1Chart;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    //
    //  勤怠シフト登録 【 シフト登録 】
    //
    public partial class uc_勤怠シフト登録_DORRIRIA : uc_ベース用
    {
        // 変更前の状態に戻す
        private void btnF5_Click(object sender, EventArgs e)
        {
            // 確認メッセージ
            DialogResult result = MessageBox.Show("シフトを変更前の状態に戻します。\r\nよろしいですか？",
                                                  "シフト登録",
                                                  MessageBoxButtons.YesNo,
                                                  MessageBoxIcon.Information,
                                                  MessageBoxDefaultButton.Button2);
            // Only a Yes answer goes on to the reload, which calls the month-change handler
            // directly with null sender and event args. No is the default button, so pressing
            // Enter keeps the current edits.
            if (result != DialogResult.Yes)
            {
                return;
            }

            // 月の変更 処理
            cmbMonth_SelectedIndexChanged(null, null);
        }

        // 予約表 終了
        public void btnF8_Click(object sender, EventArgs e)
        {
            // The prompt appears only when DgvUpdateCheck returns true; otherwise the control
            // closes without asking.
            if (DgvUpdateCheck())
            {
                DialogResult result = MessageBox.Show("画面情報が変更されていますが未登録です。\r\n登録せずに終了してよろしいですか？",
                                                      "シフト登録",
                                                      MessageBoxButtons.YesNo,
                                                      MessageBoxIcon.Information,
                                                      MessageBoxDefaultButton.Button2);
                // No, the default, cancels the whole close and leaves every flag and setting below
                // untouched.
                if (result != DialogResult.Yes)
                {
                    return;
                }
            }

            // The placement flag for シフト登録 is set to "0" here, while F12 sets it to "2".
            Global.HaitaSet("シフト登録", "0");                  // UC配置済みﾌﾗｸﾞ:画面表示していない状態
           
            Global.MultiDelete();                 // 予約情報が残っていたら削除する
            Global.MultiDelete2();                // 予約情報(締め含む)が残っていたら削除する
            // Every key in this fixed list is rewritten as an empty string; a key that is not
            // listed keeps its value after exit.
            Global.RewriteConfig("Return", "");
            Global.RewriteConfig("ReservationDate", "");
            Global.RewriteConfig("FrontReservationDate", "");
            Global.RewriteConfig("StartTimeHours", "");
            Global.RewriteConfig("StaffCode", "");
            Global.RewriteConfig("DateType", "");
            Global.RewriteConfig("CancelFLG", "");
            Global.RewriteConfig("SubDisp", "");
            Global.RewriteConfig("KindWEB", "");
            Global.RewriteConfig("ReservationWEB", "");
            Global.RewriteConfig("ShopCom", "");
            Global.RewriteConfig("Scroll", "");


            Utility.FlushMemory();
            // This value is cleared on the shared uc_予約表 member, so it does not survive this
            // control being closed.
            uc_予約表.YoyakuTourokuReturn = "";



            // Global.g_IniFilePath is joined to the file name by plain concatenation, so that path
            // must already end with a separator.
            Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");       // 終了ボタン押下時に画面表示すべきは店割にするように修正
            // The close that follows casts this.Parent.Parent to fm_GarvaRo, so the control must
            // sit exactly two levels below that form. Any other host throws InvalidCastException,
            // and a missing parent throws NullReferenceException.
            Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");     // 予約システム終了状態にする

            ((fm_GarvaRo)this.Parent.Parent).Close();
        }

        /// <summary>
        /// F12 定休日（全スタッフ休み）
        /// </summary>
        private void btnF12_Click(object sender, EventArgs e)
        {
            // Same unsaved-change guard as F8; declining stops before anything is logged or
            // written.
            if (DgvUpdateCheck())
            {
                DialogResult result = MessageBox.Show("画面情報が変更されていますが未登録です。\r\n登録せずに終了してよろしいですか？",
                                                      "シフト登録",
                                                      MessageBoxButtons.YesNo,
                                                      MessageBoxIcon.Information,
                                                      MessageBoxDefaultButton.Button2);
                if (result != DialogResult.Yes)
                {
                    return;
                }
            }

            // The screen action is logged only once the user has chosen to go on.
            Global.GamenLog(DateTime.Now, "勤怠登録", "シフト登録（.net）", "F12 定休日");

            // Flag "2" marks the 定休日 screen as shown. YoyakuNet is written as 定休日, and
            // YoyakuNetEnd and NetScreen get the same values as on F8.
            Global.HaitaSet("シフト登録", "2");                  // UC配置済みﾌﾗｸﾞ:定休日画面を表示した状態
            Utility.WritePrivateProfileString("INIT", "YoyakuNet", "定休日", Global.g_IniFilePath + "Astaff2.ini");
            Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");      // 予約システム終了状態にする
            Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");         // 終了ボタン押下時に画面表示すべきは店割にするように修正

            // 予約画面を終了する
            fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
            // The form is hidden rather than closed and kept in the static fm_GarvaRo.pre_form, so
            // the continuation below can show the same instance again.
            fm_GarvaRo.pre_form.Hide();


            // The token source goes both to Utility.Monitor and to the task as its token; nothing
            // in this method cancels it.
            CancellationTokenSource ct = new CancellationTokenSource();
            // LongRunning hints that Monitor should get its own thread, so the UI thread is not
            // blocked while the form is hidden. ContinueWith has no options, so the continuation
            // runs whether Monitor returns or throws.
            Task th = Task.Factory.StartNew(() => {
                Utility.Monitor(ct);
            }, ct.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default)
                .ContinueWith(x =>{
                // The continuation runs on the synchronization context captured during the click,
                // the UI thread, which WinForms needs for Show and TopMost. It reads
                // this.Parent.Parent again, so the control must still be hosted there.
                fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;             // ここから店割画面を表示する
                fm_GarvaRo.pre_form.Show();
                // Setting TopMost to true and then to false raises the window above the others
                // without leaving it pinned on top.
                fm_GarvaRo.pre_form.TopMost = true;
                fm_GarvaRo.pre_form.BringToFront();
                fm_GarvaRo.pre_form.TopMost = false;

            },TaskScheduler.FromCurrentSynchronizationContext());
        }

        //---------------------------------------
        //  連続勤務日数 "6" オーバーチェック
        //---------------------------------------
        //  
        //       連続勤務日数が6日を超えるか？
        //
        private bool ContinuousWorkCheck()
        {
            // The state that spans all staff is strStaff_Save, declared outside the staff loop,
            // together with the fields p_ContinuousWork and strMessage; the other locals are
            // refilled for each person.
            DataTable dt = new DataTable();
            DataTable dt_staff = new DataTable();
            DataTable dt_kintai = new DataTable();
            DataTable dt_kintai2 = new DataTable();
            List<SqlParameter> prm = new List<SqlParameter>();
            List<SqlParameter> prmStaff = new List<SqlParameter>();
            List<SqlParameter> prmKintai = new List<SqlParameter>();
            List<SqlParameter> prmKintai2 = new List<SqlParameter>();
            StringBuilder strSQL_staff = new StringBuilder();
            StringBuilder strSQL_kintai = new StringBuilder();
            StringBuilder strSQL_kintai2 = new StringBuilder();
            StringBuilder strSQL2 = new StringBuilder();

            DateTime dateS = new DateTime();
            DateTime dateK = new DateTime();
            DateTime dateZ = new DateTime();
            DateTime dateE = new DateTime();

            string staff_cd = "";    // スタッフコード
            string staff_nm = "";    // スタッフ名（呼名）

            // strKaigyo becomes "1" when all six rows before the period are consecutive worked
            // days, so the run may reach back further. strKaigyo_Next does the same for the six
            // rows after the period. Either flag makes the report say 以上.
            string strKaigyo = "";      // 前月からの連続勤務フラグ
            string strKaigyo_Next = ""; // 翌月への連続勤務フラグ
            // Holds the staff code of the last line written, so further runs for the same person
            // are added after a comma instead of on a new line with the name.
            string strStaff_Save = "";  // メッセージ保存用スタッフコード

            // strMessage is a field that the caller reads after the return. The method returns
            // true exactly when this text is non-empty.
            strMessage = "";

            // 対象店舗の所属スタッフを取得（カスタマイズ）ここから
            strSQL_staff = new StringBuilder();
            // Staff are listed in 出力順 order, then by code, which is also the order of the lines in
            // the report. NOLOCK reads without shared locks, so rows not yet committed may be
            // seen.
            strSQL_staff.Append("\r\n" +
            "SELECT\r\n" +
            "    従業者コード,\r\n" +
            "    呼名\r\n" +
            "FROM\r\n" +
            "    従業者マスタ WITH(NOLOCK)\r\n" +
                "WHERE\r\n" +
            "    従業者コード NOT LIKE '%990' AND\r\n" +   // 予約名は除く
            "    従業者コード NOT LIKE '%999' AND\r\n" +   // 欠勤名は除く
            "    入店日 IS NOT NULL AND\r\n" +
            "    退店日 IS NULL\r\n" +
            "ORDER BY\r\n" +
             "    出力順 ASC,\r\n" +
             "    従業者コード ASC\r\n");

            // With no staff rows, the loop is skipped and the method returns false.
            Utility.SelectSQL(strSQL_staff, dt_staff, prmStaff);

            // スタッフ毎に対象期間の勤怠を取得し、連続勤務が6日を超える者がいるか確認
            for (int cnt = 0; cnt < dt_staff.Rows.Count; cnt++)
            {
                staff_cd = dt_staff.Rows[cnt]["従業者コード"].ToString();
                staff_nm = dt_staff.Rows[cnt]["呼名"].ToString();
                // The counter is a field that is shared across staff. It must be cleared for each
                // person, or one person's run would carry over to the next; so must the flag of a
                // run from the previous month.
                p_ContinuousWork = 0;
                strKaigyo = "";

                // 勤怠情報取得
                strSQL_kintai = new StringBuilder();
                // Fetches at most six rows dated before the period start, newest first. The
                // backward walk can therefore count at most six days from before the period.
                strSQL_kintai.Append("\r\n" +
                    "SELECT\r\n" +
                    "    TOP 6 *\r\n" +
                    "FROM\r\n" +
                    "    勤怠テーブル_シフト WITH(NOLOCK)\r\n" +
                    "WHERE\r\n" +
                    "    年月日 < @年月日開始 AND\r\n" +
                    "    スタッフコード = @従業者コード \r\n" +
                    "ORDER BY\r\n" +
                    "    年月日 DESC\r\n");
                // A new list and table are made for each person, so nothing from the previous
                // person's query is reused.
                prmKintai = new List<SqlParameter>();
                dt_kintai = new DataTable();

                // The same sDate_Start string is compared with 年月日 in SQL and parsed by
                // DateTime.Parse below. A string that does not parse throws FormatException.
                prmKintai.Add(Utility.SqlParameterCreate(new SqlParameter("年月日開始", SqlDbType.VarChar), sDate_Start, 0, 0));
                prmKintai.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.VarChar), staff_cd, 0, 0));

                Utility.SelectSQL(strSQL_kintai, dt_kintai, prmKintai);

                // i stays -1, so each pass moves dateS back one day, and pass n checks the day n+1
                // days before the start.
                int i = -1;
                dateS = DateTime.Parse(sDate_Start);
                dateE = DateTime.Parse(sDate_End);
                // dateZ is the day before the run that reaches the period start: the day before
                // the start when there are no rows, else moved back with each worked row.
                dateZ = dateS.AddDays(-1);
                // Example: the start is day S, S-1 and S-2 are worked, and S-3 has an empty
                // 基準時間コード. Pass 0 gives count 1 and dateZ S-2. Pass 1 gives count 2 and dateZ S-3.
                // Pass 2 hits the day off and stops. The run is then dated from dateZ+1 = S-2.
                for (int cnt2 = 0; cnt2 < dt_kintai.Rows.Count; cnt2++)
                {
                    dateS = dateS.AddDays(i);   // 取得した勤怠情報を遡りながら確認していくので、現状日付を -1
                    // A row older than the expected day means that day has no row, and a missing
                    // day ends the run like a day off.
                    dateK = DateTime.Parse(dt_kintai.Rows[cnt2]["年月日"].ToString());
                    // 対象月１日の前月で勤怠が登録されていなかったら連続勤務確認を抜ける
                    if (dateK < dateS)
                    {
                        dateZ = dateS;
                        break;
                    }

                    // A non-empty 基準時間コード counts as a worked day; an empty one is a day off.
                    if (dt_kintai.Rows[cnt2]["基準時間コード"].ToString() != "")
                    {
                        p_ContinuousWork += 1;
                        dateZ = dateS.AddDays(-1);
                        // cnt2 reaches 5 only when all six rows were consecutive worked days,
                        // because any gap or day off breaks out earlier.
                        if (cnt2 == 5)
                        {
                            strKaigyo = "1";
                        }
                    }
                    else
                    {
                        dateZ = dateS;
                        break;
                    }
                }

                // 勤怠情報取得（カスタマイズ）2020.10.29
                strSQL_kintai2 = new StringBuilder();
                // Reads every row from the start through the end of the period, oldest first, so
                // runs can be followed day by day.
                strSQL_kintai2.Append("\r\n" +
                "SELECT\r\n" +
                "    *\r\n" +
                "FROM\r\n" +
                "    勤怠テーブル_シフト WITH(NOLOCK)\r\n" +
                "WHERE\r\n" +
                "    年月日 >= @年月日開始 AND\r\n" +
                "    年月日 <= @年月日終了 AND\r\n" +
                "    スタッフコード = @従業者コード \r\n" +
                "ORDER BY\r\n" +
                "    年月日 ASC\r\n");
                prmKintai2 = new List<SqlParameter>();
                dt_kintai2 = new DataTable();

                prmKintai2.Add(Utility.SqlParameterCreate(new SqlParameter("年月日開始", SqlDbType.VarChar), sDate_Start, 0, 0));
                prmKintai2.Add(Utility.SqlParameterCreate(new SqlParameter("年月日終了", SqlDbType.VarChar), sDate_End, 0, 0));
                prmKintai2.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.VarChar), staff_cd, 0, 0));
                Utility.SelectSQL(strSQL_kintai2, dt_kintai2, prmKintai2);

                // From here dateS holds the next expected date, moved forward at the end of each
                // pass, and dateZ holds the day before the current run.
                dateS = DateTime.Parse(sDate_Start);
                strKaigyo_Next = "";         // 翌月への連続勤務フラグ

                // With no rows in the period, nothing is reported for this person, even when the
                // count from before the period is above six.
                if (dt_kintai2.Rows.Count > 0)
                {
                    for (int cnt2 = 0; cnt2 < dt_kintai2.Rows.Count; cnt2++)
                    {
                        // dateK later than dateS means one or more dates have no row, and that gap
                        // closes the current run.
                        dateK = DateTime.Parse(dt_kintai2.Rows[cnt2]["年月日"].ToString());
                        // 勤怠が未登録の日があれば
                        if (dateK > dateS)
                        {
                            // Threshold: a run of 7 is reported (7 > 6), a run of 6 is not. A run
                            // is only reported where it ends: at a gap, a day off, or the period
                            // end.
                            if (p_ContinuousWork > 6)
                            {
                                // A run carried in from six unbroken earlier days is shown with
                                // 前月から and no start date. The flag is then cleared, so this
                                // person's later runs get dated text.
                                if (strKaigyo == "1")   // ６日目で翌月訪れる場合は翌月でいっしょに表示するします。
                                {
                                    strMessage += "\r\n『" + staff_nm + "』さん：前月から" + p_ContinuousWork + "日間以上";
                                    strStaff_Save = staff_cd;
                                    strKaigyo = "";
                                }
                                else
                                {
                                    // The first line for a person starts with a line break and the
                                    // name; later runs of the same person are joined with a comma.
                                    if (strStaff_Save != staff_cd)
                                    {
                                        strMessage += "\r\n『" + staff_nm + "』さん：" + dateZ.AddDays(1).ToString("yyyy/MM/dd") + "から" + p_ContinuousWork + "日間";
                                        strStaff_Save = staff_cd;
                                    }
                                    else
                                    {
                                        strMessage += "," + dateZ.AddDays(1).ToString("yyyy/MM/dd") + "から" + p_ContinuousWork + "日間";
                                    }
                                }
                            }
                            // The new run starts on the row's date, so dateZ is the day before it.
                            // dateS jumps to dateK, so the step at the end of the pass resumes
                            // from the next day.
                            dateZ = dateK.AddDays(-1);
                            p_ContinuousWork = 0;
                            strKaigyo = "";
                            dateS = dateK;
                        }

                        if (dt_kintai2.Rows[cnt2]["基準時間コード"].ToString() != "")
                        {
                            p_ContinuousWork += 1;
                            // 勤怠の検索終了日の処理
                            if (dateK == dateE)
                            {
                                // 勤怠情報取得
                                strSQL_kintai2 = new StringBuilder();
                                // On the period's last day a worked run may go on past the end. Up
                                // to six later rows are read, oldest first, into dt_kintai, which
                                // is reused from the backward walk.
                                strSQL_kintai2.Append("\r\n" +
                                    "SELECT\r\n" +
                                    "    TOP 6 *\r\n" +
                                    "FROM\r\n" +
                                    "    勤怠テーブル_シフト WITH(NOLOCK)\r\n" +
                                    "WHERE\r\n" +
                                    "    年月日 > @年月日終了 AND\r\n" +
                                    "    スタッフコード = @従業者コード \r\n" +
                                    "ORDER BY\r\n" +
                                    "    年月日 ASC\r\n");
                                prmKintai2 = new List<SqlParameter>();
                                dt_kintai = new DataTable();

                                prmKintai2.Add(Utility.SqlParameterCreate(new SqlParameter("年月日終了", SqlDbType.VarChar), sDate_End, 0, 0));
                                prmKintai2.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.VarChar), staff_cd, 0, 0));
                                Utility.SelectSQL(strSQL_kintai2, dt_kintai, prmKintai2);

                                if (dt_kintai.Rows.Count > 0)
                                {
                                    // ii is the offset from dateE of the next expected day. It
                                    // grows only on a worked day, so dateE plus ii checks each
                                    // following day in turn.
                                    int ii = 1;

                                    // This loop overwrites dateS and dateK. Whenever any later row
                                    // was read, dateK ends up after dateE, which lets the last-row
                                    // check further down report the run.
                                    for (int cnt3 = 0; cnt3 < dt_kintai.Rows.Count; cnt3++)
                                    {
                                        dateS = dateE.AddDays(ii);   // 取得した勤怠情報を進みながら確認していくので、現状日付を +1
                                        dateK = DateTime.Parse(dt_kintai.Rows[cnt3]["年月日"].ToString());
                                        // 翌日の勤怠が登録されていなかったら連続勤務確認を抜ける
                                        if (dateK > dateS)
                                        {
                                            // A gap after the period ends the forward count.
                                            break;
                                        }

                                        if (dt_kintai.Rows[cnt3]["基準時間コード"].ToString() != "")
                                        {
                                            p_ContinuousWork += 1;
                                            ii += 1;
                                            // cnt3 reaches 5 only when all six following days were
                                            // worked, so the true run may be longer.
                                            if (cnt3 == 5)
                                            {
                                                strKaigyo_Next = "1";
                                            }
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // Reached when no row follows the period. dateK still equals
                                    // dateE, so the last-row check below skips this run and it is
                                    // reported here instead.
                                    if (p_ContinuousWork > 6)
                                    {
                                        if (strKaigyo == "1")   // ６日目で翌月訪れる場合は翌月でいっしょに表示するします。
                                        {
                                            strMessage += "\r\n『" + staff_nm + "』さん：前月から" + p_ContinuousWork + "日間以上";
                                            strStaff_Save = staff_cd;
                                            strKaigyo = "";
                                        }
                                        else
                                        {
                                            // With strKaigyo_Next set, the count stopped at the
                                            // six rows read, so 以上 is added to the text.
                                            if (strKaigyo_Next == "1")
                                            {
                                                if (strStaff_Save != staff_cd)
                                                {
                                                    strMessage += "\r\n『" + staff_nm + "』さん：" + dateZ.AddDays(1).ToString("yyyy/MM/dd") + "から" + p_ContinuousWork + "日間以上";
                                                    strStaff_Save = staff_cd;
                                                }
                                                else
                                                {
                                                    strMessage += "," + dateZ.AddDays(1).ToString("yyyy/MM/dd") + "から" + p_ContinuousWork + "日間以上";
                                                }
                                            }
                                            else
                                            {
                                                if (strStaff_Save != staff_cd)
                                                {
                                                    strMessage += "\r\n『" + staff_nm + "』さん：" + dateZ.AddDays(1).ToString("yyyy/MM/dd") + "から" + p_ContinuousWork + "日間";
                                                }
                                                else
                                                {
                                                    strMessage += "," + dateZ.AddDays(1).ToString("yyyy/MM/dd") + "から" + p_ContinuousWork + "日間";
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // 途中で勤怠の勤務条件が途中で切れた場合を考慮　2020.10.30
                            if (p_ContinuousWork > 6)
                            {
                                // On the period's last row, a run still open is reported when
                                // dateK is not dateE. This happens when the rows stop before the
                                // period end, or when the forward loop replaced dateK with a later
                                // date.
                                if (cnt2 == dt_kintai2.Rows.Count - 1)
                                {
                                    if (dateK != dateE)
                                    {
                                        // A run carried in from before the period takes precedence
                                        // over the 以上 marking for the days after it.
                                        if (strKaigyo == "1")   // ６日目で翌月訪れる場合は翌月でいっしょに表示するします。
                                        {
                                            strMessage += "\r\n『" + staff_nm + "』さん：前月から" + p_ContinuousWork + "日間以上";
                                            strStaff_Save = staff_cd;
                                            strKaigyo = "";
                                        }
                                        else
                                        {
                                            // As above, the six unbroken rows after the period
                                            // make the count a minimum, so 以上 is added.
                                            if (strKaigyo_Next == "1")
                                            {
                                                if (strStaff_Save != staff_cd)
                                                {
                                                    strMessage += "\r\n『" + staff_nm + "』さん：" + dateZ.AddDays(1).ToString("yyyy/MM/dd") + "から" + p_ContinuousWork + "日間以上";
                                                    strStaff_Save = staff_cd;
                                                }
                                                else
                                                {
                                                    strMessage += "," + dateZ.AddDays(1).ToString("yyyy/MM/dd") + "から" + p_ContinuousWork + "日間以上";
                                                }
                                            }
                                            else
                                            {
                                                if (strStaff_Save != staff_cd)
                                                {
                                                    strMessage += "\r\n『" + staff_nm + "』さん：" + dateZ.AddDays(1).ToString("yyyy/MM/dd") + "から" + p_ContinuousWork + "日間";
                                                    strStaff_Save = staff_cd;
                                                }
                                                else
                                                {
                                                    strMessage += "," + dateZ.AddDays(1).ToString("yyyy/MM/dd") + "から" + p_ContinuousWork + "日間";
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            // A row with an empty 基準時間コード ends the run, which is reported when it
                            // is above six. dateZ then becomes this day off, so the next run is
                            // dated from the following day.
                            if (p_ContinuousWork > 6)
                            {
                                if (strKaigyo == "1")   // ６日目で翌月訪れる場合は翌月でいっしょに表示するします。
                                {
                                    strMessage += "\r\n『" + staff_nm + "』さん：前月から" + p_ContinuousWork + "日間以上";
                                    strStaff_Save = staff_cd;
                                    strKaigyo = "";
                                }
                                else
                                {
                                    if (strStaff_Save != staff_cd)
                                    {
                                        strMessage += "\r\n『" + staff_nm + "』さん：" + dateZ.AddDays(1).ToString("yyyy/MM/dd") + "から" + p_ContinuousWork + "日間";
                                        strStaff_Save = staff_cd;
                                    }
                                    else
                                    {
                                        strMessage += "," + dateZ.AddDays(1).ToString("yyyy/MM/dd") + "から" + p_ContinuousWork + "日間";
                                    }
                                }
                            }
                            dateZ = dateK;
                            p_ContinuousWork = 0;
                            strKaigyo = "";
                        }
                        // After a gap dateS was already moved to dateK, so this step always lands
                        // on the day after the current row.
                        dateS = dateS.AddDays(1);
                    }
                }
            }

            // True when at least one staff member got a line; the text stays in strMessage for the
            // caller.
            if (strMessage != "")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
