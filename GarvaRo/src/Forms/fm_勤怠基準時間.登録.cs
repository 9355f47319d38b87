/*
 * Checks and saves a fixed grid of twenty shift rows into 勤怠基準時間マスタ. Each row has a name, a start
 * hour and minute, an end hour and minute, and an in-use checkbox. The register click copies every
 * control into parallel arrays and checks the rows in order. At the first bad row it shows a
 * warning and moves focus through SetFocus(row, column). Once every row passes and the user
 * confirms, one transaction deletes the whole table and inserts all twenty rows, rolling back if
 * anything fails. Success closes the form with OK, and Dispose releases the designer component
 * container.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace GarvaRo.Forms
{
    public partial class fm_勤怠基準時間 : GarvaRo.Forms.fm_ベース用フォーム
    {
        /// <summary>
        /// 登録ボタンクリック
        /// </summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            // Resetting the form result to None means every early return below leaves the dialog
            // open. Only the success path at the end sets OK and closes it.
            DialogResult = DialogResult.None;

            // Set to true only after Commit succeeds. The finally block rolls back while it is
            // still false, which covers both a thrown exception and the return inside catch.
            bool Tran = false;

            // コントロールより、ユーザー入力値を取得
            var SftTim_NM = new[]
             {
                 s01.Text
               , s02.Text
               , s03.Text
               , s04.Text
               , s05.Text
               , s06.Text
               , s07.Text
               , s08.Text
               , s09.Text
               , s10.Text
               , s11.Text
               , s12.Text
               , s13.Text
               , s14.Text
               , s15.Text
               , s16.Text
               , s17.Text
               , s18.Text
               , s19.Text
               , s20.Text
            };

            // All six arrays are parallel: index i holds the controls with suffix i+1, so index 0
            // maps to s01, sh01 and so on. The validation loop, SetFocus and the insert loop all
            // depend on this alignment.
            var SftTim_strHour = new[]
            {      
                 sh01.Text
               , sh02.Text
               , sh03.Text
               , sh04.Text
               , sh05.Text
               , sh06.Text
               , sh07.Text
               , sh08.Text
               , sh09.Text
               , sh10.Text
               , sh11.Text
               , sh12.Text
               , sh13.Text
               , sh14.Text
               , sh15.Text
               , sh16.Text
               , sh17.Text
               , sh18.Text
               , sh19.Text
               , sh20.Text
            };

            // Hour and minute arrive as separate raw strings. Later they are joined with ":" into
            // time text, both for parsing during validation and for the stored parameter.
            var SftTim_strMin = new[]
            {
                 sm01.Text
               , sm02.Text
               , sm03.Text
               , sm04.Text
               , sm05.Text
               , sm06.Text
               , sm07.Text
               , sm08.Text
               , sm09.Text
               , sm10.Text
               , sm11.Text
               , sm12.Text
               , sm13.Text
               , sm14.Text
               , sm15.Text
               , sm16.Text
               , sm17.Text
               , sm18.Text
               , sm19.Text
               , sm20.Text
            };

            // An end hour and minute may both be blank, and the row is then stored with a NULL end
            // time. The exception is when the school flag requires an end time.
            var SftTim_endHour = new[]
            {      
                 eh01.Text
               , eh02.Text
               , eh03.Text
               , eh04.Text
               , eh05.Text
               , eh06.Text
               , eh07.Text
               , eh08.Text
               , eh09.Text
               , eh10.Text
               , eh11.Text
               , eh12.Text
               , eh13.Text
               , eh14.Text
               , eh15.Text
               , eh16.Text
               , eh17.Text
               , eh18.Text
               , eh19.Text
               , eh20.Text
            };

            // The end hour and end minute are checked as a pair below, so a half-filled end time
            // is never saved.
            var SftTim_endMin = new[]
            {
                 em01.Text
               , em02.Text
               , em03.Text
               , em04.Text
               , em05.Text
               , em06.Text
               , em07.Text
               , em08.Text
               , em09.Text
               , em10.Text
               , em11.Text
               , em12.Text
               , em13.Text
               , em14.Text
               , em15.Text
               , em16.Text
               , em17.Text
               , em18.Text
               , em19.Text
               , em20.Text
            };

            // The checkbox state becomes the string "1" or "0". The checks compare against "1",
            // and the same string is written to 使用_flg.
            var SftTim_ena = new[]
            {
                 yes01.Checked ? "1" : "0"
               , yes02.Checked ? "1" : "0"
               , yes03.Checked ? "1" : "0"
               , yes04.Checked ? "1" : "0"
               , yes05.Checked ? "1" : "0"
               , yes06.Checked ? "1" : "0"
               , yes07.Checked ? "1" : "0"
               , yes08.Checked ? "1" : "0"
               , yes09.Checked ? "1" : "0"
               , yes10.Checked ? "1" : "0"
               , yes11.Checked ? "1" : "0"
               , yes12.Checked ? "1" : "0"
               , yes13.Checked ? "1" : "0"
               , yes14.Checked ? "1" : "0"
               , yes15.Checked ? "1" : "0"
               , yes16.Checked ? "1" : "0"
               , yes17.Checked ? "1" : "0"
               , yes18.Checked ? "1" : "0"
               , yes19.Checked ? "1" : "0"
               , yes20.Checked ? "1" : "0"
            };

            // dtpTim is the cut-off hour on a fixed date. A time earlier than it is treated as
            // belonging to the next day.
            DateTime dtpTim = new DateTime();
            // 共通変数 : 学校時間区分
            string SCHOOL_FLG = Classes.Global.GetHensuData("20021");

            // 管理店舗情報 : 開店時刻
            string demee = Classes.Global.getdata_managementTable("開店時間");

            // 開店時間 is read as a whole hour. The cut-off is five hours before it, wrapping around
            // midnight.
            int num = 0;
            // For example, an opening hour of 9 gives (9+24-5)%24 = 4, so the cut-off is 04:00. An
            // opening hour of 2 gives 21, so the cut-off is 21:00.
            if (int.TryParse(demee, out num))
            {
                // The +24 keeps the value non-negative for opening hours below 5, because C# %
                // keeps the sign of the dividend. For example, 3 gives 22 rather than -2.
                dtpTim = DateTime.Parse("2000/01/01 " + ((num + 24 - 5) % 24).ToString() + ":00:00");
            }
            else
            {
                // Any value that does not parse as an integer, including an empty one, falls back
                // to a 05:00 cut-off.
                dtpTim = DateTime.Parse("2000/01/01 5:00:00");
            }

            // Rows are checked one at a time in a fixed order of tests. The first failure warns,
            // focuses the control and returns, so later rows are not examined and nothing is
            // written.
            for (int i = 0; i < 20; i++)
            {
                // These are only assigned and compared inside the branch where all four time
                // fields are filled.
                DateTime tim1 = new DateTime();
                DateTime tim2 = new DateTime();

                // シフト名が入力されていない
                if (SftTim_NM[i].Replace(" ", "").Replace("　", "") == "" && SftTim_ena[i] == "1")
                {
                    //シフト名を入力してください。
                    MessageBox.Show("シフト名を入力してください。", "勤怠基準時間", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Column 0 is the name box. A name is blank if nothing is left after removing
                    // half-width and full-width spaces. Only a row whose in-use box is checked is
                    // rejected, so unused rows may have no name.
                    SetFocus(i, 0);
                    return;
                }

                // 開始時刻がからではない？ 
                if (SftTim_strHour[i] != "" && SftTim_strMin[i] != "" && SftTim_endHour[i] != "" && SftTim_endMin[i] != "")
                {
                    // Start and end are compared only when all four fields are filled, whether or
                    // not the row is in use. Both are placed on the same fixed date first.
                    tim1 = DateTime.Parse("2000/01/01 " + SftTim_strHour[i] + ":" + SftTim_strMin[i] + ":00");
                    // Moving times before the cut-off to the next day lets an overnight shift
                    // compare correctly. With a 04:00 cut-off, 22:00–02:00 becomes day 1 22:00 to
                    // day 2 02:00 and passes. A shift of 03:00–05:00 becomes day 2 03:00 to day 1
                    // 05:00 and fails below.
                    if (tim1 < dtpTim) tim1 = tim1.AddHours(24);
                    tim2 = DateTime.Parse("2000/01/01 " + SftTim_endHour[i] + ":" + SftTim_endMin[i] + ":00");
                    if (tim2 < dtpTim) tim2 = tim2.AddHours(24);

                    // After the next-day shift, identical start and end text always compares
                    // equal, so a zero-length shift is rejected here.
                    if (tim1 == tim2)
                    {
                        //開始時間と終了時間が同じです。
                        MessageBox.Show("開始時間と終了時間が同じです。", "勤怠基準時間", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Column 1 puts focus on the start hour box of the failing row.
                        SetFocus(i, 1);
                        return;
                    }
                    else if (tim1 > tim2)
                    {
                        //[本日]～[翌日]の時間内で設定してください。
                        string sTim1 = dtpTim.ToString("HH:mm");
                        // The message shows the allowed window from the cut-off to one minute
                        // before it on the next day. In the custom format "HH:59", the digits 59
                        // are copied literally. With a 04:00 cut-off the text reads
                        // [本日]04:00～[翌日]03:59.
                        string sTim2 = dtpTim.AddHours(-1).ToString("HH:59");
                        MessageBox.Show("[本日]" + sTim1 + "～[翌日]" + sTim2 + " の時間内で設定してください。", "勤怠基準時間", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Both ordering errors point the user at the start hour of the offending
                        // row.
                        SetFocus(i, 1);
                        return;
                    }
                }

                // 開始時刻が未入力
                if (SftTim_strHour[i] == "" && SftTim_ena[i] == "1")
                {
                    //開始時間を正しく入力してください。
                    MessageBox.Show("開始時間を正しく入力してください。", "勤怠基準時間", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // An in-use row must have a start hour. A row that is not in use may leave its
                    // start time empty, and it is then stored as NULL.
                    SetFocus(i, 1);
                    return;
                }
                else if (SftTim_strHour[i] != "" && SftTim_strMin[i] == "")
                {
                    //開始時間を正しく入力してください。
                    MessageBox.Show("開始時間を正しく入力してください。", "勤怠基準時間", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // A start hour with no minute is rejected, and focus goes to the start minute
                    // box (column 2).
                    SetFocus(i, 2);
                    return;
                }

                // 終了時刻にのみ入力がされている
                if (SftTim_endHour[i] == "" && SftTim_endMin[i] != "")
                {
                    //終了時間を正しく入力してください。
                    MessageBox.Show("終了時間を正しく入力してください。", "勤怠基準時間", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // An end minute with no end hour is rejected, and focus goes to the end hour
                    // box (column 3).
                    SetFocus(i, 3);
                    return;
                }
                else if (SftTim_endHour[i] != "" && SftTim_endMin[i] == "")
                {
                    //終了時間を正しく入力してください。
                    MessageBox.Show("終了時間を正しく入力してください。", "勤怠基準時間", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // An end hour with no end minute is rejected, and focus goes to the end minute
                    // box (column 4).
                    SetFocus(i, 4);
                    return;
                }

                // 学校データフラグ 1 
                if (SCHOOL_FLG == "1" && SftTim_endHour[i] == "" && SftTim_endMin[i] == "" && SftTim_ena[i] == "1")
                {
                    //終了時間を入力してください。
                    MessageBox.Show("終了時間を入力してください。", "勤怠基準時間", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // When common variable 20021 equals "1", an in-use row must also have an end
                    // time. Otherwise a fully blank end time passes and is saved as NULL.
                    SetFocus(i, 3);
                    return;
                }
            }

            //コントロールの入力内容をデータベース登録
            DialogResult result;
            // The No button is the default. Any answer other than Yes returns without touching the
            // database, and the form stays open because the result is still None.
            result = MessageBox.Show("登録します。よろしいですか？", "勤怠基準時間", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);

            //「いいえ」がクリックされたとき
            if (result != DialogResult.Yes)
            {
                // All validation has passed at this point, so declining only skips the save.
                return;
            }

            // Both are replaced for each inserted row further down. These first instances only
            // carry the DELETE statement.
            var sb = new StringBuilder();
            var param = new List<SqlParameter>();

            // The connection from Classes.Utility.SqlOpen is opened explicitly just below. The
            // nested using blocks dispose the command, transaction and connection in reverse
            // order.
            using (SqlConnection con = Classes.Utility.SqlOpen())
            {
                con.Open();
                // The delete and all twenty inserts share this one transaction, so the table is
                // either fully replaced or left as it was.
                using (SqlTransaction transaction = con.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        command.Connection = con;
                        // The command must be enlisted in the transaction explicitly. Otherwise
                        // SqlClient refuses to run it on a connection with a pending local
                        // transaction.
                        command.Transaction = transaction;

                        try
                        {
                            //登録処理
                            sb.Append(" DELETE FROM 勤怠基準時間マスタ; ");

                            // Clearing every row first means the table ends up holding exactly the
                            // twenty rows inserted below, one per grid row.
                            command.CommandText = sb.ToString();
                            command.ExecuteNonQuery();

                            //登録
                            for (int i = 0; i < 20; i++)
                            {
                                // The row code is a single character. Indexes 0–9 become "0"–"9"
                                // and indexes 10–19 become "A"–"J", so i = 12 is stored as "C".
                                string shift = "";
                                if (i < 10)
                                {
                                    shift = i.ToString();
                                }
                                else
                                {
                                    switch (i)
                                    {
                                        case 10:
                                            shift = "A";
                                            break;
                                        case 11:
                                            shift = "B";
                                            break;
                                        case 12:
                                            shift = "C";
                                            break;
                                        case 13:
                                            shift = "D";
                                            break;
                                        case 14:
                                            shift = "E";
                                            break;
                                        case 15:
                                            shift = "F";
                                            break;
                                        case 16:
                                            shift = "G";
                                            break;
                                        case 17:
                                            shift = "H";
                                            break;
                                        case 18:
                                            shift = "I";
                                            break;
                                        case 19:
                                            shift = "J";
                                            break;
                                    }
                                }

                                // Fresh objects for each row keep the previous row's SQL text and
                                // parameters from carrying over.
                                sb = new StringBuilder();
                                param = new List<SqlParameter>();

                                sb.Append("\r\nINSERT INTO 勤怠基準時間マスタ \r\n" +
                                          "(\r\n" +
                                          "    基準時間コード, " +
                                          " 基準時間_開始, " +
                                          " 基準時間_終了, " +
                                          " 略称, " +
                                          " 使用_flg\r\n" +
                                          ")\r\n" +
                                          "VALUES\r\n" +
                                          "(\r\n");


                                // Every row reuses the same parameter names, which is why the
                                // collection is cleared before each execution.
                                sb.Append("@code, ");
                                param.Add(new SqlParameter("@code", shift));

                                // NULL is written only when both hour and minute are empty.
                                // Validation has already rejected an hour without a minute, so the
                                // else branch always has both parts.
                                if (SftTim_strHour[i] == "" && SftTim_strMin[i] == "")
                                {
                                    sb.Append("NULL, ");
                                }
                                else
                                {
                                    sb.Append("@start, ");
                                    // The value is sent as text, for example "1900-01-01 8:30:00"
                                    // for hour 8 and minute 30. Only the time of day is kept, and
                                    // the next-day shift used during validation is not stored. An
                                    // overnight shift is therefore saved with its end earlier than
                                    // its start.
                                    param.Add(new SqlParameter("@start", "1900-01-01 " + SftTim_strHour[i] + ":" + SftTim_strMin[i] + ":00"));
                                }

                                if (SftTim_endHour[i] == "" && SftTim_endMin[i] == "")
                                {
                                    sb.Append("NULL, ");
                                }
                                else
                                {
                                    sb.Append("@end, ");
                                    // The end time uses the same 1900-01-01 text form as the start
                                    // time.
                                    param.Add(new SqlParameter("@end", "1900-01-01 " + SftTim_endHour[i] + ":" + SftTim_endMin[i] + ":00"));
                                }

                                // Only an exactly empty name becomes NULL. A name made of spaces,
                                // allowed on rows that are not in use, is stored as typed.
                                if (SftTim_NM[i] == "")
                                {
                                    sb.Append("NULL, ");
                                }
                                else
                                {
                                    sb.Append("@name, ");
                                    param.Add(new SqlParameter("@name", SftTim_NM[i]));
                                }

                                // The in-use flag follows the name. A row with an empty name
                                // stores NULL in 使用_flg even though the checkbox gave "0" or "1".
                                if (SftTim_NM[i] == "")
                                {
                                    sb.Append("NULL ");
                                }
                                else
                                {
                                    sb.Append("@flg ");
                                    param.Add(new SqlParameter("@flg", SftTim_ena[i]));
                                }

                                sb.Append("); ");

                                // Both the SQL text and the parameter list depend on which fields
                                // were blank, so each row can produce a different statement.
                                command.CommandText = sb.ToString();
                                // Clearing first is required because the same @code, @start, @end,
                                // @name and @flg names would otherwise appear twice on the second
                                // row.
                                command.Parameters.Clear();
                                command.Parameters.AddRange(param.ToArray());
                                command.ExecuteNonQuery();
                            }

                            // Commit runs only after all twenty inserts succeed. Tran is set
                            // immediately afterwards so the finally block does not roll back a
                            // committed transaction.
                            transaction.Commit();
                            Tran = true;
                        }
                        catch (Exception ex)
                        {
                            // The user is told to close the screen and register again. The form
                            // stays open because DialogResult is still None.
                            MessageBox.Show("勤怠基準時間の登録に失敗しました。" + "\r\n"
                                          + "勤怠基準時間画面を閉じ、再登録を行ってください。"
                                          , "勤怠基準時間"
                                          , MessageBoxButtons.OK
                                          , MessageBoxIcon.Error
                                          );

                            // The full exception text, including the stack trace, is written
                            // through Classes.Utility.ErrLog.
                            Classes.Utility.ErrLog(ex.ToString());
                            // The finally block still runs after this return and rolls back the
                            // delete and any inserts already made.
                            return;
                        }
                        finally
                        {
                            //ロールバック処理
                            if (!Tran) transaction.Rollback();
                        }
                    }
                }
            }

            // This is reached only after a successful commit, since both the catch path and the
            // declined confirmation return earlier.
            MessageBox.Show("登録しました。", "勤怠基準時間", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Setting OK before Close lets the caller of a modal ShowDialog tell a saved form from
            // a cancelled one.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// フォーカスセット
        /// </summary>
        private void SetFocus(int row, int clm)
        {
            // Column codes are 0 name, 1 start hour, 2 start minute, 3 end hour, 4 end minute, 5
            // the yes box and 6 the no box. Row 0–19 maps to control suffix 01–20. Any value
            // outside these ranges focuses nothing. In this file only columns 0 to 4 are passed.
            switch (clm)
            {
                case 0: //シフト名
                    switch (row)
                    {
                        case 0: s01.Focus(); break;
                        case 1: s02.Focus(); break;
                        case 2: s03.Focus(); break;
                        case 3: s04.Focus(); break;
                        case 4: s05.Focus(); break;
                        case 5: s06.Focus(); break;
                        case 6: s07.Focus(); break;
                        case 7: s08.Focus(); break;
                        case 8: s09.Focus(); break;
                        case 9: s10.Focus(); break;
                        case 10: s11.Focus(); break;
                        case 11: s12.Focus(); break;
                        case 12: s13.Focus(); break;
                        case 13: s14.Focus(); break;
                        case 14: s15.Focus(); break;
                        case 15: s16.Focus(); break;
                        case 16: s17.Focus(); break;
                        case 17: s18.Focus(); break;
                        case 18: s19.Focus(); break;
                        case 19: s20.Focus(); break;
                    }
                    // Each outer case ends with its own break, so exactly one control at most
                    // receives focus.
                    break;

                case 1: //開始時刻（時）
                    switch (row)
                    {
                        case 0: sh01.Focus(); break;
                        case 1: sh02.Focus(); break;
                        case 2: sh03.Focus(); break;
                        case 3: sh04.Focus(); break;
                        case 4: sh05.Focus(); break;
                        case 5: sh06.Focus(); break;
                        case 6: sh07.Focus(); break;
                        case 7: sh08.Focus(); break;
                        case 8: sh09.Focus(); break;
                        case 9: sh10.Focus(); break;
                        case 10: sh11.Focus(); break;
                        case 11: sh12.Focus(); break;
                        case 12: sh13.Focus(); break;
                        case 13: sh14.Focus(); break;
                        case 14: sh15.Focus(); break;
                        case 15: sh16.Focus(); break;
                        case 16: sh17.Focus(); break;
                        case 17: sh18.Focus(); break;
                        case 18: sh19.Focus(); break;
                        case 19: sh20.Focus(); break;
                    }
                    break;

                case 2: //開始時刻（分）
                    switch (row)
                    {
                        case 0: sm01.Focus(); break;
                        case 1: sm02.Focus(); break;
                        case 2: sm03.Focus(); break;
                        case 3: sm04.Focus(); break;
                        case 4: sm05.Focus(); break;
                        case 5: sm06.Focus(); break;
                        case 6: sm07.Focus(); break;
                        case 7: sm08.Focus(); break;
                        case 8: sm09.Focus(); break;
                        case 9: sm10.Focus(); break;
                        case 10: sm11.Focus(); break;
                        case 11: sm12.Focus(); break;
                        case 12: sm13.Focus(); break;
                        case 13: sm14.Focus(); break;
                        case 14: sm15.Focus(); break;
                        case 15: sm16.Focus(); break;
                        case 16: sm17.Focus(); break;
                        case 17: sm18.Focus(); break;
                        case 18: sm19.Focus(); break;
                        case 19: sm20.Focus(); break;
                    }
                    break;

                case 3: //終了時刻（時）
                    switch (row)
                    {
                        case 0: eh01.Focus(); break;
                        case 1: eh02.Focus(); break;
                        case 2: eh03.Focus(); break;
                        case 3: eh04.Focus(); break;
                        case 4: eh05.Focus(); break;
                        case 5: eh06.Focus(); break;
                        case 6: eh07.Focus(); break;
                        case 7: eh08.Focus(); break;
                        case 8: eh09.Focus(); break;
                        case 9: eh10.Focus(); break;
                        case 10: eh11.Focus(); break;
                        case 11: eh12.Focus(); break;
                        case 12: eh13.Focus(); break;
                        case 13: eh14.Focus(); break;
                        case 14: eh15.Focus(); break;
                        case 15: eh16.Focus(); break;
                        case 16: eh17.Focus(); break;
                        case 17: eh18.Focus(); break;
                        case 18: eh19.Focus(); break;
                        case 19: eh20.Focus(); break;
                    }
                    break;

                case 4: //終了時刻（分）
                    switch (row)
                    {
                        case 0: em01.Focus(); break;
                        case 1: em02.Focus(); break;
                        case 2: em03.Focus(); break;
                        case 3: em04.Focus(); break;
                        case 4: em05.Focus(); break;
                        case 5: em06.Focus(); break;
                        case 6: em07.Focus(); break;
                        case 7: em08.Focus(); break;
                        case 8: em09.Focus(); break;
                        case 9: em10.Focus(); break;
                        case 10: em11.Focus(); break;
                        case 11: em12.Focus(); break;
                        case 12: em13.Focus(); break;
                        case 13: em14.Focus(); break;
                        case 14: em15.Focus(); break;
                        case 15: em16.Focus(); break;
                        case 16: em17.Focus(); break;
                        case 17: em18.Focus(); break;
                        case 18: em19.Focus(); break;
                        case 19: em20.Focus(); break;
                    }
                    break;

                // The yes boxes are the ones registration reads, through their Checked state.
                case 5: //使用可
                    switch (row)
                    {
                        case 0: yes01.Focus(); break;
                        case 1: yes02.Focus(); break;
                        case 2: yes03.Focus(); break;
                        case 3: yes04.Focus(); break;
                        case 4: yes05.Focus(); break;
                        case 5: yes06.Focus(); break;
                        case 6: yes07.Focus(); break;
                        case 7: yes08.Focus(); break;
                        case 8: yes09.Focus(); break;
                        case 9: yes10.Focus(); break;
                        case 10: yes11.Focus(); break;
                        case 11: yes12.Focus(); break;
                        case 12: yes13.Focus(); break;
                        case 13: yes14.Focus(); break;
                        case 14: yes15.Focus(); break;
                        case 15: yes16.Focus(); break;
                        case 16: yes17.Focus(); break;
                        case 17: yes18.Focus(); break;
                        case 18: yes19.Focus(); break;
                        case 19: yes20.Focus(); break;
                    }
                    break;

                // The no controls are not read by the register handler. They are only reachable as
                // a focus target.
                case 6: //なし
                    switch (row)
                    {
                        case 0: no01.Focus(); break;
                        case 1: no02.Focus(); break;
                        case 2: no03.Focus(); break;
                        case 3: no04.Focus(); break;
                        case 4: no05.Focus(); break;
                        case 5: no06.Focus(); break;
                        case 6: no07.Focus(); break;
                        case 7: no08.Focus(); break;
                        case 8: no09.Focus(); break;
                        case 9: no10.Focus(); break;
                        case 10: no11.Focus(); break;
                        case 11: no12.Focus(); break;
                        case 12: no13.Focus(); break;
                        case 13: no14.Focus(); break;
                        case 14: no15.Focus(); break;
                        case 15: no16.Focus(); break;
                        case 16: no17.Focus(); break;
                        case 17: no18.Focus(); break;
                        case 18: no19.Focus(); break;
                        case 19: no20.Focus(); break;
                    }
                    break;
            }
        }

        #region Dispose処理
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds designer-created components. It is disposed only on
            // an explicit Dispose call, and the base form is disposed in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
