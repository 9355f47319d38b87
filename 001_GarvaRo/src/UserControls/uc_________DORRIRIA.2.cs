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
            // The confirmation is shown only when the grid has unsaved changes. Otherwise the
            // screen closes without asking.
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

            // Setting the placement flag to "0" marks this screen as no longer shown, before
            // anything else is torn down.
            Global.HaitaSet("シフト登録", "0");                  // UC配置済みﾌﾗｸﾞ:画面表示していない状態
           
            // Any reservation rows still held are removed before the config values are cleared.
            Global.MultiDelete();                 // 予約情報が残っていたら削除する
            Global.MultiDelete2();                // 予約情報(締め含む)が残っていたら削除する
            // These config keys are cleared so that the next screen does not pick up values left
            // from this session.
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
            uc_予約表.YoyakuTourokuReturn = "";



            // The ini values tell the host to show the shop screen next and mark the reservation
            // system as ended. They must be written before the form closes.
            Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");       // 終了ボタン押下時に画面表示すべきは店割にするように修正
            Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");     // 予約システム終了状態にする

            ((fm_GarvaRo)this.Parent.Parent).Close();
        }

        /// <summary>
        /// F12 定休日（全スタッフ休み）
        /// </summary>
        private void btnF12_Click(object sender, EventArgs e)
        {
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

            Global.GamenLog(DateTime.Now, "勤怠登録", "シフト登録（.net）", "F12 定休日");

            // Flag "2" marks that the closed-day screen has been shown. The ini values written
            // next tell the other screen what to open.
            Global.HaitaSet("シフト登録", "2");                  // UC配置済みﾌﾗｸﾞ:定休日画面を表示した状態
            Utility.WritePrivateProfileString("INIT", "YoyakuNet", "定休日", Global.g_IniFilePath + "Astaff2.ini");
            Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");      // 予約システム終了状態にする
            Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");         // 終了ボタン押下時に画面表示すべきは店割にするように修正

            // 予約画面を終了する
            fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
            // The host form is hidden, not closed, so that it can be shown again when monitoring
            // ends.
            fm_GarvaRo.pre_form.Hide();


            // Utility.Monitor runs on a long-running task so that the UI thread stays free while
            // it waits.
            CancellationTokenSource ct = new CancellationTokenSource();
            Task th = Task.Factory.StartNew(() => {
                Utility.Monitor(ct);
            }, ct.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default)
                .ContinueWith(x =>{
                // The continuation runs on the UI synchronization context, so touching the form
                // here happens on the UI thread. Setting TopMost on and then off brings the form
                // to the front without leaving it always on top.
                fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;             // ここから店割画面を表示する
                fm_GarvaRo.pre_form.Show();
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

            string strKaigyo = "";      // 前月からの連続勤務フラグ
            string strKaigyo_Next = ""; // 翌月への連続勤務フラグ
            string strStaff_Save = "";  // メッセージ保存用スタッフコード

            // strMessage is a field, and the caller reads it after this returns. It is reset here
            // so that messages from an earlier check never appear again.
            strMessage = "";

            // 対象店舗の所属スタッフを取得（カスタマイズ）ここから
            strSQL_staff = new StringBuilder();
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

            Utility.SelectSQL(strSQL_staff, dt_staff, prmStaff);

            // スタッフ毎に対象期間の勤怠を取得し、連続勤務が6日を超える者がいるか確認
            for (int cnt = 0; cnt < dt_staff.Rows.Count; cnt++)
            {
                staff_cd = dt_staff.Rows[cnt]["従業者コード"].ToString();
                staff_nm = dt_staff.Rows[cnt]["呼名"].ToString();
                // The counter is a field that is shared across staff. It must be cleared for each
                // person, or one person's run would carry over to the next.
                p_ContinuousWork = 0;

                // 勤怠情報取得
                strSQL_kintai = new StringBuilder();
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
                prmKintai = new List<SqlParameter>();
                dt_kintai = new DataTable();

                prmKintai.Add(Utility.SqlParameterCreate(new SqlParameter("年月日開始", SqlDbType.VarChar), sDate_Start, 0, 0));
                prmKintai.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.VarChar), staff_cd, 0, 0));

                Utility.SelectSQL(strSQL_kintai, dt_kintai, prmKintai);

                // The backward scan checks the rows just before the period. Row k (0-based) is
                // expected on the day k+1 days before the start date. Starting i at -1 and adding
                // it once per row moves dateS back one day on each pass. For example, with a start
                // on the 21st, row 0 must fall on the 20th and row 1 on the 19th.
                int i = -1;
                dateS = DateTime.Parse(sDate_Start);
                dateE = DateTime.Parse(sDate_End);
                for (int cnt2 = 0; cnt2 < dt_kintai.Rows.Count; cnt2++)
                {
                    dateS = dateS.AddDays(i);   // 取得した勤怠情報を遡りながら確認していくので、現状日付を -1
                    dateK = DateTime.Parse(dt_kintai.Rows[cnt2]["年月日"].ToString());
                    // 対象月１日の前月で勤怠が登録されていなかったら連続勤務確認を抜ける
                    if (dateK < dateS)
                    {
                        dateZ = dateS;
                        break;
                    }

                    if (dt_kintai.Rows[cnt2]["基準時間コード"].ToString() != "")
                    {
                        p_ContinuousWork += 1;
                        // Reaching row index 5 means all six rows from the TOP 6 query were
                        // consecutive worked days. The run may go back further than this, so the
                        // flag makes the report say "以上" (at least) instead of an exact count.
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

                dateS = DateTime.Parse(sDate_Start);
                strKaigyo_Next = "";         // 翌月への連続勤務フラグ

                if (dt_kintai2.Rows.Count > 0)
                {
                    for (int cnt2 = 0; cnt2 < dt_kintai2.Rows.Count; cnt2++)
                    {
                        dateK = DateTime.Parse(dt_kintai2.Rows[cnt2]["年月日"].ToString());
                        // 勤怠が未登録の日があれば
                        if (dateK > dateS)
                        {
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
                                    // strStaff_Save groups several runs for the same person onto
                                    // one line, separated by commas. The first run for each person
                                    // starts a new line with that person's name.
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
                            // dateZ is kept as the day before a run starts, so every message
                            // prints dateZ.AddDays(1) as the first day of the run. For example, if
                            // a gap ends at the 10th, dateZ becomes the 9th and the message says
                            // "from the 10th".
                            dateZ = dateK.AddDays(-1);
                            p_ContinuousWork = 0;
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
                                    int ii = 1;

                                    for (int cnt3 = 0; cnt3 < dt_kintai.Rows.Count; cnt3++)
                                    {
                                        // The expected forward date is the end date plus ii. ii
                                        // only grows on a worked day, so the first gap or empty
                                        // code stops the count.
                                        dateS = dateE.AddDays(ii);   // 取得した勤怠情報を進みながら確認していくので、現状日付を +1
                                        dateK = DateTime.Parse(dt_kintai.Rows[cnt3]["年月日"].ToString());
                                        // 翌日の勤怠が登録されていなかったら連続勤務確認を抜ける
                                        if (dateK > dateS)
                                        {
                                            break;
                                        }

                                        if (dt_kintai.Rows[cnt3]["基準時間コード"].ToString() != "")
                                        {
                                            p_ContinuousWork += 1;
                                            ii += 1;
                                            // Six consecutive worked rows after the period means
                                            // the run may continue beyond them. strKaigyo_Next
                                            // makes the message say "以上".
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
                                    // When nothing is recorded after the period end, this is the
                                    // only place the run ending on the end date gets reported. The
                                    // last-row check below skips rows dated on the end date.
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
                                // The loop ends after the last row. A run that is still open on a
                                // row before the end date would otherwise never be reported, so it
                                // is reported here.
                                if (cnt2 == dt_kintai2.Rows.Count - 1)
                                {
                                    // Rows dated on the end date are excluded here. They were
                                    // already handled by the forward look-ahead above.
                                    if (dateK != dateE)
                                    {
                                        if (strKaigyo == "1")   // ６日目で翌月訪れる場合は翌月でいっしょに表示するします。
                                        {
                                            strMessage += "\r\n『" + staff_nm + "』さん：前月から" + p_ContinuousWork + "日間以上";
                                            strStaff_Save = staff_cd;
                                            strKaigyo = "";
                                        }
                                        else
                                        {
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
                            // An empty standard time code counts as a day off. It closes the run,
                            // and dateZ is set to this day so that the next run starts on the
                            // following day.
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
                        }
                        // dateS moves forward one day for each row read, so it always holds the
                        // date the next row should have if there are no gaps.
                        dateS = dateS.AddDays(1);
                    }
                }
            }

            // The result depends only on whether any message was built. True means at least one
            // staff member had more than 6 consecutive worked days, and the text is left in
            // strMessage.
            if (strMessage != "")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// This first selects the shift rows for one staff member, one shop and one date range. It
        /// then replaces strSQL with one INSERT statement per row, written into the shift history
        /// table. Zero rows leave strSQL empty. The caller gets the statements back through the ref
        /// parameter.
        /// </summary>
        private void UpdateHistory_Shift_SQL(string dateS, string dateE, string shopCd, string staffCd, ref StringBuilder strSQL)
        {
            strSQL = new StringBuilder();
            List<SqlParameter> prmMin = new List<SqlParameter>();
            DataTable dtS = new DataTable();
            DataTable dtH = new DataTable();

            // Dataset作成
            strSQL.Append("\r\n" +
            "SELECT\r\n" +
            "    *\r\n" +
            "FROM\r\n" +
            "    勤怠テーブル_シフト WITH(NOLOCK)\r\n" +
            "WHERE\r\n" +
            "    年月日 >= @年月日開始 AND\r\n" +
            "    年月日 <= @年月日終了 AND\r\n" +
            "    スタッフコード = @スタッフコード AND\r\n" +
            "    TENCD = @TENCD\r\n");

            //Parameterセット
            prmMin.Add(Utility.SqlParameterCreate(new SqlParameter("年月日開始", SqlDbType.VarChar), dateS, 0, 0));
            prmMin.Add(Utility.SqlParameterCreate(new SqlParameter("年月日終了", SqlDbType.VarChar), dateE, 0, 0));
            prmMin.Add(Utility.SqlParameterCreate(new SqlParameter("TENCD", SqlDbType.VarChar), shopCd, 0, 0));
            prmMin.Add(Utility.SqlParameterCreate(new SqlParameter("スタッフコード", SqlDbType.VarChar), staffCd, 0, 0));

            
            //データ取得
            Utility.SelectSQL(strSQL, dtS, prmMin);

            // The builder is reused. It is cleared here so that the SELECT text is not sent along
            // with the INSERT statements.
            strSQL = new StringBuilder();

            for (int i = 0; i < dtS.Rows.Count; i++)
            {
                strSQL.Append("\r\n" +
                    "INSERT INTO \r\n" +
                    "    勤怠テーブル_シフト更新履歴テーブル\r\n" +
                    "( \r\n" +
                    "    更新日時, 最終更新年月日, 年月日, スタッフコード, TENCD, 出社, 公休, 有休, 欠勤, 出張, 月1_2,\r\n" +
                    "    残業時間, 残業単価, 遅刻数, 早退数, 遅刻時間, 早退時間, 勤怠１, 勤怠２, 勤怠３, 勤怠４, 勤怠５,\r\n" +
                    "    外出, 出社時間, 退社時間, 外出時間, 再入時間, FLG, 出社予定, TENCD_HELP, 基準時間コード, 休憩時間, ローカル取得日時, WEB送信日\r\n" +
                    ") \r\n" +
                    "VALUES\r\n" +
                    "(\r\n" +
                    "    GETDATE(), \r\n" +
                    "    GETDATE(), \r\n");
                // Text values are wrapped in single quotes, with any embedded quote doubled, so
                // that the literal stays well formed.
                strSQL.Append("'" + dtS.Rows[i]["年月日"].ToString().Replace("'", "''") + "', ");                                    // 年月日
                strSQL.Append("'" + dtS.Rows[i]["スタッフコード"].ToString().Replace("'", "''") + "', ");                            // スタッフコード
                strSQL.Append("'" + dtS.Rows[i]["TENCD"].ToString().Replace("'", "''") + "', ");                                     // TENCD
                // For the six day-type columns from 出社 to 月1_2, an empty value is written as 0.
                // Every other column writes NULL when its value is empty.
                if (dtS.Rows[i]["出社"].ToString() == "")
                {
                    strSQL.Append("0, ");                                                                                             // 出社
                }
                else
                {
                    // Numeric columns are inserted without quotes. This depends on ToString() of
                    // the stored value giving a valid SQL number.
                    strSQL.Append(dtS.Rows[i]["出社"].ToString() + ", ");                                                             // 出社
                }
                if (dtS.Rows[i]["公休"].ToString() == "")
                {
                    strSQL.Append("0, ");                                                                                             // 公休
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["公休"].ToString() + ", ");                                                             // 公休
                }
                if (dtS.Rows[i]["有休"].ToString() == "")
                {
                    strSQL.Append("0, ");                                                                                             // 有休
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["有休"].ToString() + ", ");                                                             // 有休
                }
                if (dtS.Rows[i]["欠勤"].ToString() == "")
                {
                    strSQL.Append("0, ");                                                                                             // 欠勤
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["欠勤"].ToString() + ", ");                                                             // 欠勤
                }
                if (dtS.Rows[i]["出張"].ToString() == "")
                {
                    strSQL.Append("0, ");                                                                                             // 出張
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["出張"].ToString() + ", ");                                                             // 出張
                }
                if (dtS.Rows[i]["月1_2"].ToString() == "")
                {
                    strSQL.Append("0, ");                                                                                             // 月1_2
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["月1_2"].ToString() + ", ");                                                            // 月1_2
                }

                if (dtS.Rows[i]["残業時間"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 残業時間
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["残業時間"].ToString() + ", ");                                                         // 残業時間
                }
                if (dtS.Rows[i]["残業単価"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 残業単価
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["残業単価"].ToString() + ", ");                                                         // 残業単価
                }
                if (dtS.Rows[i]["遅刻数"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 遅刻数
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["遅刻数"].ToString() + ", ");                                                           // 遅刻数
                }
                if (dtS.Rows[i]["早退数"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 早退数
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["早退数"].ToString() + ", ");                                                           // 早退数
                }
                if (dtS.Rows[i]["遅刻時間"].ToString() == "")
                {
                    strSQL.Append(" NULL, ");                                                                                         // 遅刻時間
                }
                else
                {
                    strSQL.Append("'" + dtS.Rows[i]["遅刻時間"].ToString().Replace("'", "''") + "', ");                                    // 遅刻時間
                }
                if (dtS.Rows[i]["早退時間"].ToString() == "")
                {
                    strSQL.Append(" NULL, ");                                                                                         // 早退時間
                }
                else
                {
                    strSQL.Append("'" + dtS.Rows[i]["早退時間"].ToString().Replace("'", "''") + "', ");                                    // 早退時間
                }
                if (dtS.Rows[i]["勤怠１"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 勤怠１
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["勤怠１"].ToString() + ", ");                                                           // 勤怠１
                }
                if (dtS.Rows[i]["勤怠２"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 勤怠２
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["勤怠２"].ToString() + ", ");                                                           // 勤怠２
                }
                if (dtS.Rows[i]["勤怠３"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 勤怠３
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["勤怠３"].ToString() + ", ");                                                           // 勤怠３
                }
                if (dtS.Rows[i]["勤怠４"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 勤怠４
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["勤怠４"].ToString() + ", ");                                                           // 勤怠４
                }
                if (dtS.Rows[i]["勤怠５"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 勤怠５
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["勤怠５"].ToString() + ", ");                                                           // 勤怠５
                }
                if (dtS.Rows[i]["外出"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 外出
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["外出"].ToString() + ", ");                                                             // 外出
                }
                if (dtS.Rows[i]["出社時間"].ToString() == "")
                {
                    strSQL.Append(" NULL, ");                                                                                         // 出社時間
                }
                else
                {
                    strSQL.Append("'" + dtS.Rows[i]["出社時間"].ToString().Replace("'", "''") + "', ");                                    // 出社時間
                }
                if (dtS.Rows[i]["退社時間"].ToString() == "")
                {
                    strSQL.Append(" NULL, ");                                                                                         // 退社時間
                }
                else
                {
                    strSQL.Append("'" + dtS.Rows[i]["退社時間"].ToString().Replace("'", "''") + "', ");                                    // 退社時間
                }
                if (dtS.Rows[i]["外出時間"].ToString() == "")
                {
                    strSQL.Append(" NULL, ");                                                                                         // 外出時間
                }
                else
                {
                    strSQL.Append("'" + dtS.Rows[i]["外出時間"].ToString().Replace("'", "''") + "', ");                                    // 外出時間
                }
                if (dtS.Rows[i]["再入時間"].ToString() == "")
                {
                    strSQL.Append(" NULL, ");                                                                                         // 再入時間
                }
                else
                {
                    strSQL.Append("'" + dtS.Rows[i]["再入時間"].ToString().Replace("'", "''") + "', ");                                    // 再入時間
                }
                if (dtS.Rows[i]["FLG"].ToString() == "")
                {
                    strSQL.Append(" NULL, ");                                                                                         // FLG
                }
                else
                {
                    strSQL.Append("'" + dtS.Rows[i]["FLG"].ToString().Replace("'", "''") + "', ");                                        // FLG
                }
                if (dtS.Rows[i]["出社予定"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 出社予定
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["出社予定"].ToString() + ", ");                                                         // 出社予定
                }
                if (dtS.Rows[i]["TENCD_HELP"].ToString() == "")
                {
                    strSQL.Append(" NULL, ");                                                                                         // TENCD_HELP
                }
                else
                {
                    strSQL.Append("'" + dtS.Rows[i]["TENCD_HELP"].ToString().Replace("'", "''") + "', ");                                 // TENCD_HELP
                }
                if (dtS.Rows[i]["基準時間コード"].ToString() == "")
                {
                    strSQL.Append(" NULL, ");                                                                                         // 基準時間コード
                }
                else
                {
                    strSQL.Append("'" + dtS.Rows[i]["基準時間コード"].ToString().Replace("'", "''") + "', ");                             // 基準時間コード
                }
                if (dtS.Rows[i]["休憩時間"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 休憩時間
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["休憩時間"].ToString() + ", ");                                                         // 休憩時間
                }
                if (dtS.Rows[i]["ローカル取得日時"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // ローカル取得日時
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["ローカル取得日時"].ToString() + ", ");                                                 // ローカル取得日時
                }

                // The web send date always starts as NULL for a history row. The statement ends
                // with a semicolon so that the INSERT statements can run as one batch.
                strSQL.Append(" NULL " +                                                                                              // WEB送信日
                              "); ");                                                                                                 // 登録
            }
        }

        /// <summary>
        /// SelectedIndex 0 returns each time combo box to its first item. Each combo box must have
        /// at least one item, or setting the index throws.
        /// </summary>
        private void ClearSelectedShift()
        {
            lblSelectedStaff.Text = "";
            lblSelectedDate.Text = "";
            lblSelectedPattern.Text = "";
            cmbSelectedHourS.SelectedIndex = 0;
            cmbSelectedMinuteS.SelectedIndex = 0;
            cmbSelectedHourE.SelectedIndex = 0;
            cmbSelectedMinuteE.SelectedIndex = 0;
            cmbSelectedRestTime.SelectedIndex = 0;
            lblSelectedTrip.Text = "";
        }

        //-----------------------------
        //   対象期間を設定                
        //-----------------------------
        private void SetDate()
        {
            string sDate = "";

            sDate = Global.getdata_managementTable("勤怠締日");
            // A missing or empty closing day falls back to "99", which every method here treats as
            // closing at the end of the month.
            if (sDate == null || sDate == "") // 2015/5/14
            {
                sKintai_ShimeDay = "99";    // 当月末締
            }
            else
            {
                sKintai_ShimeDay = sDate;
            }
            if (sKintai_ShimeDay == "99")
            {
                // With month-end closing, the screen opens on the month after the current one.
                DateTime dt = DateTime.Now.AddMonths(1);

                for (int i = 0; i < cmbYear.Items.Count; i++)
                {
                    if (cmbYear.Items[i].ToString() == dt.Year.ToString())
                    {
                        cmbYear.SelectedIndex = i;
                        break;
                    }
                }
                // The month index assumes cmbMonth holds twelve items in order, starting with
                // January. For example, month 7 selects index 6.
                cmbMonth.SelectedIndex = dt.Month - 1;
            }
            else
            {
                DateTime dt = System.DateTime.Now;
                if (cmbYear.SelectedText.ToString() != "" && cmbMonth.SelectedText.ToString() != "")
                {
                    sDate = Kintai_EndDay_Get(cmbYear.SelectedText.ToString() + "/" + cmbMonth.SelectedText.ToString());
                }
                else
                {
                    sDate = Kintai_EndDay_Get(dt.ToString("yyyy/MM"));
                }
                // This builds the closing date within the current month. If the period end for the
                // selected or current month is on or after that date, the screen moves one month
                // ahead. Otherwise it moves two. For example, with closing day 20, the target is
                // the month after the one whose period contains the 20th.
                DateTime dt2 = DateTime.Parse(DateTime.Now.ToString("yyyy/MM/") + sKintai_ShimeDay);

                if (DateTime.Parse(sDate) >= dt2)
                {
                    dt2 = dt2.AddMonths(1);
                }
                else
                {
                    dt2 = dt2.AddMonths(2); // 2019.01.24
                }

                // A year that is not in cmbYear leaves the year selection unchanged, while the
                // month is still set.
                for (int i = 0; i < cmbYear.Items.Count; i++)
                {
                    if (cmbYear.Items[i].ToString() == dt2.Year.ToString())
                    {
                        cmbYear.SelectedIndex = i;
                        break;
                    }
                }
                cmbMonth.SelectedIndex = dt2.Month - 1;
            }

        }


        /// <summary>
        /// This takes "yyyy/MM" and returns the first day of that month's attendance period as
        /// "yyyy/MM/dd". A non-zero 歩合給算出月_勤怠 setting first moves the month back by that many
        /// months.
        /// </summary>
        private string Kintai_FirstDay_Get(string sDate)
        {

            string strDate2 = "";

            int lngkeishi = 0;  // 歩合給算出月

            string strMonth;

            DateTime dt;

            strMonth = Global.getdata_managementTable("歩合給算出月_勤怠");


            // A missing value, an empty value or "0" all mean no month offset. A non-numeric value
            // makes int.Parse throw.
            if (strMonth == null || strMonth == "" || strMonth == "0")
            {

                strDate2 = sDate + "/01";

            }

            else
            {

                lngkeishi = int.Parse(strMonth);

                strDate2 = sDate + "/01";

                dt = DateTime.Parse(strDate2);
                dt = dt.AddMonths(lngkeishi * -1);

                strDate2 = dt.ToString("yyyy/MM/dd");       // 歩合給算出月を繰り下げた年月日

            }

            // With month-end closing, the period starts on the 1st. Otherwise it starts the day
            // after the previous month's closing day. For example, with closing day 20 and month
            // 05, the start is 04/21.
            if (sKintai_ShimeDay == "99")
            {
                // 月1日
                sDate = strDate2;
            }
            else
            {
                // 前月締日の翌日
                dt = DateTime.Parse(strDate2);
                // The day is formatted as two digits so that the parsed date matches the
                // yyyy/MM/dd shape.
                dt = DateTime.Parse(dt.ToString("yyyy/MM/") + int.Parse(sKintai_ShimeDay).ToString("00"));
                dt = dt.AddMonths(-1);
                dt = dt.AddDays(1);
                sDate = dt.ToString("yyyy/MM/dd");
            }
            
            // Parsing and formatting again makes the result always use the yyyy/MM/dd form.
            dt = System.DateTime.Parse(sDate);
            sDate = dt.ToString("yyyy/MM/dd");

            return sDate;

        }



        /// <summary>
        /// This returns the last day of the attendance period for "yyyy/MM", using the same month
        /// offset as Kintai_FirstDay_Get so that the two ends match.
        /// </summary>
        private string Kintai_EndDay_Get(string sDate)
        {
            string strDate2 = "";

            int lngkeishi = 0;  // 歩合給算出月

            string strMonth;

            DateTime dt;

            strMonth = Global.getdata_managementTable("歩合給算出月_勤怠");


            if (strMonth == null || strMonth == "" || strMonth == "0")
            {

                strDate2 = sDate + "/01";

            }

            else
            {

                lngkeishi = int.Parse(strMonth);

                dt = DateTime.Parse(sDate + "/01");
                dt = dt.AddMonths(lngkeishi * -1);

                strDate2 = dt.ToString("yyyy/MM/dd");       // 歩合給算出月を繰り下げた年月日

            }

            // For month-end closing, the 1st plus one month minus one day gives the true last day.
            // For example, 02/01 gives 02/28 or 02/29.
            if (sKintai_ShimeDay == "99")
            {
                // 月の終わり
                dt = DateTime.Parse(strDate2);
                dt = dt.AddMonths(1);
                dt = dt.AddDays(-1);
                sDate = dt.ToString("yyyy/MM/dd");
            }
            else
            {
                dt = DateTime.Parse(strDate2);
                // For a fixed closing day, the end date is that day in the same month. For
                // example, with closing day 20, month 05 gives 05/20.
                sDate = dt.ToString("yyyy/MM/") + int.Parse(sKintai_ShimeDay).ToString("00");
            }

            return sDate;
        }

    }
}
