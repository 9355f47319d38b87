/*
 * Decides whether the reservation form may be saved by running a fixed chain of checks over form
 * controls, settings, INI values and several database tables. The first check that fails shows a
 * message, usually moves focus or the staff tab to the field at fault, and makes the method return
 * false. Some checks instead ask a Yes/No question, and No aborts in the same way. Along the way
 * the method writes state back into the form: it clears kanaiFLG, trims the name fields and fills
 * the six p_StaffList entries with start and end times. It can also reset gender radio buttons or
 * undo the coming state. Any exception is logged and treated as a failed check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        #region 予約登録チェック

        /// <summary>
        /// Returns true only when it reaches the last line. Changes made by earlier checks stay in
        /// place even when a later check fails or the user answers No: trimmed text, filled
        /// p_StaffList times, a switched gender radio button and the undone coming state.
        /// </summary>
        private bool RegistCheck()
        {
            // Several steps can throw: int.Parse on blank hour or minute combos, DateTime.Parse on
            // dates, Substring on a short reservation code, and int.Parse on stored birth values.
            // The catch at the end turns each of these into a logged false, with no message box.
            try
            {

                #region インターネット接続切断チェック

                // クラウド管理マスタの緊急停止データと、ネットワーク接続が出来ているかを確認する。
                if (lblCusHankyo.Text != "")
                {
                    // Runs only when lblCusHankyo shows text. The conditions short-circuit in
                    // order: the OS network flag, then a non-empty "緊急停止" value in the management
                    // table, then NetworkConnectCheck(). Any one of them blocks registration, and
                    // NetworkConnectCheck is only reached when the first two pass.
                    if (!NetworkInterface.GetIsNetworkAvailable() || Global.getdata_managementTable("緊急停止") != "" || !NetworkConnectCheck())
                    {
                        MessageBox.Show("インターネット回線を確認して下さい。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                #endregion

                // dt, readParams and sSql are shared by the queries below. Each later query
                // creates new instances first, because StringBuilder.Append adds to any text
                // already held and an old parameter list would carry stale parameters.
                DataTable dt = new DataTable();
                List<SqlParameter> readParams = new List<SqlParameter>();
                StringBuilder sSql = new StringBuilder();

                // Cleared on every call before any check, so a value set by an earlier attempt
                // does not carry into this one.
                kanaiFLG = false;  // フラグ初期化

                #region 登録前チェック

                // The reservation date label must be set before anything else is checked. Later
                // steps parse lblRsvDate.Text with DateTime.Parse and depend on it being
                // non-empty.
                if (lblRsvDate.Text == "")
                {
                    MessageBox.Show("予約日を設定してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnDate.Focus();
                    return false;
                }

                #region 生年月日チェック

                if (cmbBirthMonth.Text != "" && cmbBirthDay.Text != "")
                {
                    // The year defaults to 2000 when no year is chosen. 2000 is a leap year, so
                    // month 2 and day 29 still parse. With no year, "2000/2/30" fails and
                    // "2000/2/29" passes.
                    string y = "2000";
                    DateTime dt2;
                    // When a year is chosen, the value from CountYear() replaces the default
                    // before the date string is built.
                    if (cmbBirthYear.Text != "") y = CountYear().ToString();
                    if (!DateTime.TryParse(y + "/" + cmbBirthMonth.Text + "/" + cmbBirthDay.Text, out dt2))
                    {
                        // Reached when year/month/day do not form a real date, for example day 31
                        // in a 30-day month.
                        MessageBox.Show("生年月日を正しく設定してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cmbBirthDay.Focus();
                        return false;
                    }

                    // 未来日チェック
                    if (DateTime.Parse(y + "/" + cmbBirthMonth.Text + "/" + cmbBirthDay.Text) >
                        DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd")))
                    {
                        // Reached when the birth date is after today. Now is formatted and parsed
                        // back to drop the time of day, so a birth date of today still passes.
                        // With the default year 2000 this can never fire.
                        MessageBox.Show("生年月日を正しく設定してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cmbBirthYear.Focus();
                        return false;
                    }
                }
                #endregion

                #region 生年月日空白チェック
                // Starts true. It is set false when a birth combo is blank but the customer master
                // still holds a value for that part, meaning the save would clear a stored value.
                bool chk = true;

                // 顧客マスタから情報取得
                DataTable cdt = new DataTable();
                List<SqlParameter> cp = new List<SqlParameter>();
                StringBuilder csql = new StringBuilder();
                csql.Append(@"
                SELECT
                    誕生年,
                    誕生月,
                    誕生日
                FROM
                    顧客マスタ WITH(NOLOCK)
                WHERE
                    顧客コード = @顧客コード
                ");
                // Looked up by the typed customer code. An empty code or one with no master row
                // returns no rows, so the loop below does nothing and no question is asked.
                cp.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), this.txtCusCode.Text, 0, 0));
                Utility.SelectSQL(csql, cdt, cp);

                // chk is not reset inside the loop. Once one part is found cleared, each row from
                // here on leads to the question.
                for (int i = 0; i < cdt.Rows.Count; i++)
                {
                    // Each part is compared on its own. For example, a blank day combo against a
                    // stored 誕生日 of "5" is enough to set chk false, even if year and month match.
                    if (cmbBirthYear.Text == "" && cdt.Rows[i]["誕生年"].ToString() != "")
                    {
                        chk = false;
                    }
                    if (cmbBirthMonth.Text == "" && cdt.Rows[i]["誕生月"].ToString() != "")
                    {
                        chk = false;
                    }
                    if (cmbBirthDay.Text == "" && cdt.Rows[i]["誕生日"].ToString() != "")
                    {
                        chk = false;
                    }

                    // 何れか空白となっていたら確認メッセージをだす。
                    if (!chk)
                    {
                        // The default button is No, so pressing Enter keeps the stored birth date.
                        // No aborts the whole registration.
                        DialogResult ret = MessageBox.Show("生年月日の何れかが空白に変更されています。\r\n顧客情報から生年月日の情報が削除されますが、このまま登録しますか？", "予約登録", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                        if (ret == DialogResult.No)
                        {
                            return false;
                        }
                        // On Yes, the reservation date, customer code and the previous stored
                        // year/month/day are written to the error log before continuing. The date
                        // is parsed from lblRsvDate, which is non-empty by the first check.
                        Utility.ErrLog("予約登録:" + DateTime.Parse(this.lblRsvDate.Text).ToString("yyyy/MM/dd") + "生年月日クリア選択　顧客コード:" + this.txtCusCode.Text + "　" + cdt.Rows[i]["誕生年"].ToString() + "/" + cdt.Rows[i]["誕生月"].ToString() + "/" + cdt.Rows[i]["誕生日"].ToString());
                    }
                }


                #endregion

                // 顧客新規の予約登録時に同一顧客が存在した際確認メッセージを出す
                if ((Global.g_TreatKind == "DORRIRIA") && lblNew.Visible && btnComing.ForeColor == Color.Red)
                {
                    // Set true by the first matching row. The break then stops the scan, so at
                    // most one confirmation is shown however many rows match.
                    bool dupChk = false;
                    sSql.Append(@"
SELECT
    顧客コード, 
    電話番号, 
    携帯番号, 
    誕生年, 
    誕生月, 
    誕生日
FROM
    顧客マスタ WITH (NOLOCK)
WHERE
    REPLACE(REPLACE(顧客名, '　', ''), ' ', '') = @顧客名
");
                    readParams.Add(Utility.SqlParameterCreate(new SqlParameter("顧客名", SqlDbType.VarChar), p_MatchingCusName.Replace("　", "").Replace(" ", ""), 0, 0));
                    Utility.SelectSQL(sSql, dt, readParams);

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // 電話番号と携帯番号をチェック
                        if (txtTel.Text.Replace("-", "") != "" && txtTel.Text.Replace("-", "") == dt.Rows[i]["電話番号"].ToString().Replace("-", ""))
                        {
                            // Hyphens are removed on both sides, so "03-1234-5678" typed here
                            // equals "0312345678" stored. An empty phone never matches, because
                            // the non-empty test comes first.
                            dupChk = true;
                            break;
                        }
                        // The same typed number is also tried against the stored mobile number.
                        // One field on the form can therefore match either column.
                        if (txtTel.Text.Replace("-", "") != "" && txtTel.Text.Replace("-", "") == dt.Rows[i]["携帯番号"].ToString().Replace("-", ""))
                        {
                            dupChk = true;
                            break;
                        }

                        // 生年月日をチェック
                        int byear = 0; int bmonth = 0; int bday = 0;
                        // TryParse leaves 0 for blank or non-numeric text. A 0 in any of the three
                        // parts skips the birth-date comparison below.
                        int.TryParse(cmbBirthYear.Text, out byear);
                        int.TryParse(cmbBirthMonth.Text, out bmonth);
                        int.TryParse(cmbBirthDay.Text, out bday);
                        if (byear != 0)   // 年数は和暦・西暦どっちでも入れれるので対応する
                        {
                            // Era years are turned into western years by a fixed offset. For
                            // example, 昭和60 + 1925 = 1985 and 平成1 + 1988 = 1989. Any other btnEra
                            // text leaves the typed year unchanged, so a western year can be typed
                            // directly.
                            if (btnEra.Text == "昭和") byear += 1925;
                            else if (btnEra.Text == "平成") byear += 1988;
                            else if (btnEra.Text == "令和") byear += 2018;
                        }
                        if (byear > 0 && bmonth > 0 && bday > 0 &&
                          dt.Rows[i]["誕生年"].ToString() != "" &&
                          dt.Rows[i]["誕生月"].ToString() != "" &&
                          dt.Rows[i]["誕生日"].ToString() != "")
                        {
                            // Reached only when all three stored parts are non-empty. int.Parse
                            // throws on a non-numeric stored value, and the outer catch then ends
                            // the check with false.
                            int tyear = int.Parse(dt.Rows[i]["誕生年"].ToString());
                            int tmonth = int.Parse(dt.Rows[i]["誕生月"].ToString());
                            int tday = int.Parse(dt.Rows[i]["誕生日"].ToString());
                            if (byear == tyear && bmonth == tmonth && bday == tday)
                            {
                                dupChk = true;
                                break;
                            }
                        }
                    }

                    if (dupChk) // 同一顧客該当
                    {
                        // Default button is No. Yes continues with the remaining checks.
                        DialogResult ret2 = MessageBox.Show("同一の顧客が存在します。\r\nこのまま登録してよろしいですか？", "予約登録", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                        if (ret2 == DialogResult.No)
                        {
                            return false;
                        }
                    }
                }

                if ((p_RsvDate != Global.GetFrontDate()) && btnComing.ForeColor == Color.Red)
                {
                    MessageBox.Show("予約日がフロント日付と異なるため、来店・売上登録はできません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // A red btnComing fore colour is the marker for the coming/sales state
                    // throughout this method. Calling its click handler with null arguments is
                    // used here to turn that state back off before returning false.
                    btnComing_Click(null, null);  // 来店・売上登録を取り消す

                    return false;
                }

                if (btnComing.ForeColor == Color.Red)
                {
                    DateTime dt2;
                    // All three first-visit combos must be filled and form a real date. The ||
                    // chain stops at the first blank combo, so TryParse only runs when all three
                    // have text, and dt2 is only read after a successful parse.
                    if ( cmbFirstComingYear.Text == "" || cmbFirstComingMonth.Text == "" || cmbFirstComingDay.Text == "" || !DateTime.TryParse(cmbFirstComingYear.Text + "/" + cmbFirstComingMonth.Text + "/" + cmbFirstComingDay.Text, out dt2))
                    {
                        MessageBox.Show("初来店日を正しく設定してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Focus goes to the first combo still on its first item or unselected,
                        // checking month and then day. It falls back to the year combo when both
                        // of those have a selection.
                        if (cmbFirstComingMonth.SelectedIndex <= 0)
                        {
                            cmbFirstComingMonth.Focus();
                        }
                        else if (cmbFirstComingDay.SelectedIndex <= 0)
                        {
                            cmbFirstComingDay.Focus();
                        }
                        else
                        {
                            cmbFirstComingYear.Focus();
                        }
                        return false;
                    }

                    // 未来日チェック
                    if (dt2 > DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd")))
                    {
                        MessageBox.Show("初来店日に未来日を設定することはできません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cmbFirstComingYear.Focus();
                        return false;
                    }
                }

                int[] rsvHour = new int[6];
                int[] rsvMinute = new int[6];
                int[] rsvTime = new int[6];

                // The "翌 " and "前 " prefixes are stripped before parsing, so "翌 1" gives 1. A
                // blank or non-numeric hour throws, and the catch at the end handles it.
                rsvHour[0] = int.Parse(cmbRsvHourMain.Text.Replace("翌 ", "").Replace("前 ", ""));
                rsvHour[1] = int.Parse(cmbRsvHourSub1.Text.Replace("翌 ", "").Replace("前 ", ""));
                rsvHour[2] = int.Parse(cmbRsvHourSub2.Text.Replace("翌 ", "").Replace("前 ", ""));
                rsvHour[3] = int.Parse(cmbRsvHourSub3.Text.Replace("翌 ", "").Replace("前 ", ""));
                rsvHour[4] = int.Parse(cmbRsvHourSub4.Text.Replace("翌 ", "").Replace("前 ", ""));
                rsvHour[5] = int.Parse(cmbRsvHourSub5.Text.Replace("翌 ", "").Replace("前 ", ""));

                // Minute combos are parsed as they stand, so each of the six must hold a number
                // even for staff slots that are not used.
                rsvMinute[0] = int.Parse(cmbRsvMinuteMain.Text);
                rsvMinute[1] = int.Parse(cmbRsvMinuteSub1.Text);
                rsvMinute[2] = int.Parse(cmbRsvMinuteSub2.Text);
                rsvMinute[3] = int.Parse(cmbRsvMinuteSub3.Text);
                rsvMinute[4] = int.Parse(cmbRsvMinuteSub4.Text);
                rsvMinute[5] = int.Parse(cmbRsvMinuteSub5.Text);

                // A blank duration box counts as 0 minutes. Any other non-numeric text throws.
                rsvTime[0] = (txtTimeMain.Text != "") ? int.Parse(txtTimeMain.Text) : 0;
                rsvTime[1] = (txtTimeSub1.Text != "") ? int.Parse(txtTimeSub1.Text) : 0;
                rsvTime[2] = (txtTimeSub2.Text != "") ? int.Parse(txtTimeSub2.Text) : 0;
                rsvTime[3] = (txtTimeSub3.Text != "") ? int.Parse(txtTimeSub3.Text) : 0;
                rsvTime[4] = (txtTimeSub4.Text != "") ? int.Parse(txtTimeSub4.Text) : 0;
                rsvTime[5] = (txtTimeSub5.Text != "") ? int.Parse(txtTimeSub5.Text) : 0;

                // p_StaffList must hold at least six entries: index 0 is the main staff slot and
                // 1–5 are the subs, matching the six sets of controls above.
                for (int i = 0; i < 6; i++)
                {
                    p_StaffList[i].Hour = rsvHour[i];
                    p_StaffList[i].Minute = rsvMinute[i];
                    p_StaffList[i].Time = rsvTime[i];

                    // Start is stored as hour*100+minute, so 10:30 becomes 1030.
                    p_StaffList[i].Start = (p_StaffList[i].Hour * 100) + p_StaffList[i].Minute;
                    // The end time is built on the fixed day 2000/01/01, so that adding the
                    // duration past midnight rolls over to day 2. That rollover is what the next
                    // test detects.
                    p_StaffList[i].dtEnd = DateTime.Parse("2000/01/01 " + p_StaffList[i].Hour + ":" + p_StaffList[i].Minute + ":00").AddMinutes(p_StaffList[i].Time);

                    // If the end stays on day 1, End is hour*100+minute. For example, 10:30 + 45
                    // minutes gives 11:15, so End is 1115.
                    if (p_StaffList[i].dtEnd.Day != 2)
                    {
                        p_StaffList[i].End = (p_StaffList[i].dtEnd.Hour * 100) + p_StaffList[i].dtEnd.Minute;
                    }
                    else
                    {
                        // If the end rolls onto day 2, 24 is added to the hour so End stays above
                        // Start. For example, 23:00 + 90 minutes gives 00:30 on day 2, so End is
                        // 2430.
                        p_StaffList[i].End = ((p_StaffList[i].dtEnd.Hour + 24) * 100) + p_StaffList[i].dtEnd.Minute;
                    }
                }

                DataTable yoyakuTable = new DataTable();
                dt = new DataTable();
                readParams = new List<SqlParameter>();
                sSql = new StringBuilder();

                // 予約コードを持っている場合は、予約テーブルをチェックする
                if (p_RsvCode != "")
                {
                    // Runs only for an existing reservation. It re-reads the row from the local
                    // reservation table to confirm it has not been removed since the form opened.
                    readParams.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), p_RsvCode, 0, 0));
                    sSql.Append(" SELECT * FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード ");
                    Utility.SelectSQL(sSql, yoyakuTable, readParams);
                    // No row means the reservation no longer exists locally. The user is sent back
                    // to refresh the reservation table.
                    if (yoyakuTable.Rows.Count == 0)
                    {
                        MessageBox.Show("この予約はキャンセルされました。\r\n予約表に戻り、画面を更新してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    //①ネットワークに接続している場合
                    if (NetworkConnectCheck())
                    {
                        //予約削除Ｗチェック
                        dt = new DataTable();
                        // Online branch. Three tables on the web database, read through
                        // SelectSQL_WEB, are checked in turn, and a row in any of them blocks the
                        // save as already deleted.
                        readParams = new List<SqlParameter>();
                        sSql = new StringBuilder();

                        // Matches on both the shop code and the reservation code, so a deletion
                        // record from another shop with the same code is not counted.
                        sSql.Append(" SELECT 予約コード FROM WEB予約削除テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード ");
                        readParams.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode, 0, 0));
                        readParams.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), p_RsvCode, 0, 0));
                        Utility.SelectSQL_WEB(sSql, dt, readParams);

                        if (dt.Rows.Count > 0)
                        {
                            MessageBox.Show("この予約は既に削除されています。\r\n予約表に戻り、更新ボタンを押してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }

                        //クラウド用の予約削除Ｗチェック
                        if (p_ClmChk_Web_Cloud予約削除テーブル_Cloud予約区分)
                        {
                            // Only queried when p_ClmChk_Web_Cloud予約削除テーブル_Cloud予約区分 is true.
                            dt = new DataTable();
                            readParams = new List<SqlParameter>();
                            sSql = new StringBuilder();

                            sSql.Append(" SELECT 予約コード FROM Cloud予約削除テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード ");
                            readParams.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode, 0, 0));
                            readParams.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), p_RsvCode, 0, 0));
                            Utility.SelectSQL_WEB(sSql, dt, readParams);

                            if (dt.Rows.Count > 0)
                            {
                                MessageBox.Show("この予約は既に削除されています。\r\n予約表に戻り、更新ボタンを押してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                        }

                        //更新履歴テーブルのクラウド対象予約チェック
                        if (p_ClmChk_Web_予約更新履歴テーブル_Cloud予約表示日時)
                        {
                            // Only queried when p_ClmChk_Web_予約更新履歴テーブル_Cloud予約表示日時 is true.
                            dt = new DataTable();
                            readParams = new List<SqlParameter>();
                            sSql = new StringBuilder();

                            // Counts only history rows whose Cloud予約表示日時 is still null and whose
                            // Cloud予約区分 is one of the two listed values. Other history rows for
                            // the same code do not block.
                            sSql.Append(" SELECT 予約コード FROM 予約更新履歴テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード and Cloud予約表示日時 Is Null and (Cloud予約区分 = 'A-Cloud' or Cloud予約区分 = 'SmartPhone')");
                            readParams.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode, 0, 0));
                            readParams.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), p_RsvCode, 0, 0));
                            Utility.SelectSQL_WEB(sSql, dt, readParams);
                            if (dt.Rows.Count > 0)
                            {
                                MessageBox.Show("この予約は既に削除されています。\r\n予約表に戻り、更新ボタンを押してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        //②ネットワークに接続していない場合
                        //設定により日付を変更することができない
                        if (Global.GetHensuData("90507") == "1")
                        {
                            //予約コードの年月日の項目で、予約日の日付を変更したかどうかを確認する。

                            //予約コード
                            string yoyakuCodeDate = p_RsvCode.Substring(0, 4) + "/" + p_RsvCode.Substring(4, 2) + "/" + p_RsvCode.Substring(6, 2);
                            //予約表で選択していた日付
                            string yoyakuDate2 = p_RsvDate;
                            // Offline branch, applied only when setting 90507 is "1". The first
                            // eight characters of the reservation code are joined as "yyyy/MM/dd"
                            // text and compared as strings with p_RsvDate. Equality therefore
                            // needs p_RsvDate in that same zero-padded form, and any difference
                            // blocks the save while offline.
                            if (yoyakuCodeDate != yoyakuDate2)
                            {
                                MessageBox.Show("インターネットに繋がっていないため日付を変更することができません。\r\nインターネット接続を確認後、変更を行ってください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                        }
                    }

                    // A ninth character of "9" in the reservation code is handled as a web
                    // reservation, as the message shown here says. This test runs whether or not
                    // the network check above passed.
                    if (p_RsvCode.Substring(8, 1) == "9")
                    {
                        string yoyakuCode = p_RsvCode.Substring(0, 4) + "/" + p_RsvCode.Substring(4, 2) + "/" + p_RsvCode.Substring(6, 2);
                        string yoyakuDate = p_RsvDate;
                        if(yoyakuCode != yoyakuDate)
                        {
                            // When the date differs, the change is refused unless setting 90109 is
                            // "1".
                            if (Global.GetHensuData("90109") != "1")
                            {
                                MessageBox.Show("WEB予約は日付を変更することができません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                            else
                            {
                                // Even with 90109 set to "1", a 90105 value of "3" still refuses
                                // the date change.
                                if (Global.GetHensuData("90109") == "1" && Global.GetHensuData("90105") == "3")
                                {
                                    MessageBox.Show("WEB予約は日付を変更することができません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                        }
                    }
                }

                if (!(txtCusName.ReadOnly))
                {
                    // Only an editable name is normalised: outer spaces are trimmed and single
                    // quotes removed. The cleaned text is written back to the box, so the
                    // empty-name check below sees the trimmed value.
                    txtCusName.Text = txtCusName.Text.Trim();
                    txtCusName.Text = txtCusName.Text.Replace("'", "");
                }

                #endregion

                #region 顧客コードチェック

                if (txtCusCode.Text == "" && !(lblNew.Visible))
                {
                    MessageBox.Show("顧客コードを入力してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Activate() brings this form to the front first, so that the Focus call lands
                    // on it.
                    Activate();
                    txtCusCode.Focus();
                    return false;
                }

                long check;

                if (txtCusCode.Text != "")
                {
                    check = 0;
                    // The code must parse as a long and have exactly p_CusDigit characters. For
                    // example, with p_CusDigit 8, "1234567" fails on length and "1234567A" fails
                    // on parsing.
                    if (!long.TryParse(txtCusCode.Text, out check) || txtCusCode.Text.Length != p_CusDigit)
                    {
                        MessageBox.Show("顧客コードを正しく入力してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Activate();
                        txtCusCode.Focus();
                        return false;
                    }
                }



                #endregion

                #region 顧客名チェック

                if (txtCusName.Text == "")
                {
                    MessageBox.Show("顧客名を入力してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Activate();
                    txtCusName.Focus();
                    return false;
                }

                #endregion

                #region カナチェック

                // Kana is always trimmed and stripped of single quotes, even when the name box is
                // read-only. The result is written back before the empty test.
                txtKana.Text = txtKana.Text.Trim();
                txtKana.Text = txtKana.Text.Replace("'", "");
                if (txtKana.Text == "")
                {
                    MessageBox.Show("カナ名を入力してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtKana.Focus();
                    return false;
                }

                #endregion

                #region 来店動機チェック
                // With setting 90085 at "1", choosing coming/sales requires a visit reason,
                // meaning p_ComingCode must be set.
                if (Global.GetHensuData("90085") == "1" && p_ComingCode == "" && btnComing.ForeColor == Color.Red)
                {
                    MessageBox.Show("来店動機を選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbComingIncentive.Focus();
                    return false;
                }
                #endregion



                #region 紹介者チェック

                if (p_RsvScreenSize)
                {
                    if (Global.GetHensuData("90019") == "1" && txtIntroducerCodeW.Text != "")
                    {
                        // p_RsvScreenSize chooses which of the two introducer boxes is live. The
                        // KeyUp handler is called with null arguments to run its lookup again. If
                        // the box is empty afterwards, the code was not accepted and the method
                        // returns false without a message of its own.
                        txtIntroducerCodeW_KeyUp(null, null);
                        if (txtIntroducerCodeW.Text == "") return false;
                    }
                }
                else
                {
                    if (Global.GetHensuData("90019") == "1" && txtIntroducerCode.Text != "")
                    {
                        txtIntroducerCode_KeyUp(null, null);
                        if (txtIntroducerCode.Text == "") return false;
                    }
                }

                #endregion

                #region 性別チェック

                if (btnComing.ForeColor == Color.Red)
                {
                    // A white background on both gender buttons means neither is selected. This is
                    // only enforced in the coming/sales state.
                    if (btnWoman.BackColor == Color.White && btnMan.BackColor == Color.White)
                    {
                        MessageBox.Show("性別を選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        btnWoman.Focus();
                        return false;
                    }
                }

                #endregion

                #region 新規来店履歴チェック

                string shinkiRaiten = "";
                StringBuilder retval = new StringBuilder(256);
                // Reads key ShinkiRaiten from section INIT of Astaff2.ini under g_IniFilePath into
                // a 256-character buffer. The default "2" is used when the key is absent, so only
                // an explicit "1" turns the check on.
                Utility.GetPrivateProfileString("INIT", "ShinkiRaiten", "2", retval, retval.Capacity, Global.g_IniFilePath + "Astaff2.ini");
                if (retval.Length > 0)
                {
                    shinkiRaiten = retval.ToString();
                }

                // DORRIRIA and MUGEI always require a visit reason for new visits, whatever the INI
                // file says.
                if (Global.g_TreatKind == "DORRIRIA" || Global.g_TreatKind == "MUGEI") shinkiRaiten = "1";

                // Requires a visit reason only when all of these hold: the effective setting is
                // "1", coming is selected, the new-customer label is visible, rdoNew is checked
                // and p_ComingCode is empty.
                if (shinkiRaiten == "1" && btnComing.ForeColor == Color.Red && lblNew.Visible && rdoNew.Checked && p_ComingCode == "")
                {
                    MessageBox.Show("来店動機を選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbComingIncentive.Focus();
                    return false;
                }

                #endregion

                #region 受付者チェック

                // A "U" anywhere in the text of setting 90005 makes the receptionist mandatory.
                if (Global.GetHensuData("90005").IndexOf("U", 0) >= 0 && p_ReceptionCode == "")
                {
                    MessageBox.Show("受付者を選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnReception.Focus();
                    return false;
                }

                #endregion

                #region 受付従業者チェック

                string uketukeTan = "";
                retval = new StringBuilder(256);
                // Same INI read pattern as above, for key UketukeTan with default "2". A new
                // buffer is used so that text from the earlier read is not carried over.
                Utility.GetPrivateProfileString("INIT", "UketukeTan", "2", retval, retval.Capacity, Global.g_IniFilePath + "Astaff2.ini");
                if (retval.Length > 0)
                {
                    uketukeTan = retval.ToString();
                }

                // Either this INI value or the 90005 setting above is enough to require a
                // receptionist, since the two checks are independent.
                if (uketukeTan == "1" && p_ReceptionCode == "")
                {
                    MessageBox.Show("受付者を選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnReception.Focus();
                    return false;
                }

                #endregion

                #region 各種担当者整合性チェック

                // The main staff slot (index 0) must always be filled. The tab is switched back to
                // it before focusing its button.
                if (p_StaffList[0].Code == "")
                {
                    MessageBox.Show("主担当者を選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tcStaff.SelectedIndex = 0;
                    btnStaffMain.Focus();
                    return false;
                }

                for (int i = 1; i < 6; i++)
                {
                    // For sub slots 1–5, staff and menus must be set together. A staff member with
                    // no menu fails here, and a menu with no staff member fails on the next test.
                    if (p_StaffList[i].Code != "" && p_StaffList[i].MenuCode.Count == 0)
                    {
                        MessageBox.Show(p_StaffList[i].Kind + "のメニューを選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tcStaff.SelectedIndex = i;
                        return false;
                    }
                    if (p_StaffList[i].Code == "" && p_StaffList[i].MenuCode.Count > 0)
                    {
                        MessageBox.Show(p_StaffList[i].Kind + "を選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tcStaff.SelectedIndex = i;
                        return false;
                    }
                }

                #endregion

                #region 担当者時間チェック

                for (int i = 0; i < 6; i++)
                {
                    // Every assigned slot, main included, needs a non-zero duration. This reads
                    // the Time values filled into p_StaffList above.
                    if (p_StaffList[i].Code != "" && p_StaffList[i].Time == 0)
                    {
                        MessageBox.Show(p_StaffList[i].Kind + "の分数を入力してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tcStaff.SelectedIndex = i;
                        return false;
                    }

                    //予約終了時間が終了時間を超えた場合
                    string end = Global.getdata_managementTable("開店時間");
                    // int.TryParse always writes its out value, so a non-numeric "開店時間" leaves e
                    // at 0, not 9. Following the arithmetic below, 0 then becomes 19.
                    int e = 9;
                    int.TryParse(end, out e);

                    //閉店時間　
                    if (e < 5)
                    {
                        // The limit hour is the opening hour minus 5, wrapped into 0–23. For
                        // example, opening 9 gives 4, and opening 3 gives 3 − 5 + 24 = 22.
                        e = e - 5 + 24;
                    }
                    else
                    {
                        e = e - 5;
                    }


                    // Start hour, end time and duration are re-read from the slot's own controls
                    // here, separately from the values stored in p_StaffList.
                    int start = 0;
                    int time = 0;
                    DateTime dtEnd = new DateTime();
                    // For the main slot the values are only read when its hour combo has text.
                    // Otherwise start and time stay 0 and the limit test below cannot fire.
                    if (i == 0 && cmbRsvHourMain.Text != "")
                    {
                        start = int.Parse(cmbRsvHourMain.Text.Replace("翌 ", "").Replace("前 ", ""));
                        dtEnd = DateTime.Parse("2000/01/01 " + cmbRsvHourMain.Text.Replace("翌 ", "").Replace("前 ", "") + ":" + cmbRsvMinuteMain.Text + ":00");
                        // A non-numeric duration counts as 0 minutes. In that case dtEnd stays at
                        // the start time and the limit test is skipped.
                        if (int.TryParse(txtTimeMain.Text, out time))
                        {
                            dtEnd = dtEnd.AddMinutes(time);
                        }
                        else
                        {
                            time = 0;
                        }
                    }
                    else if (i == 1)
                    {
                        start = int.Parse(cmbRsvHourSub1.Text.Replace("翌 ", "").Replace("前 ", ""));
                        dtEnd = DateTime.Parse("2000/01/01 " + cmbRsvHourSub1.Text.Replace("翌 ", "").Replace("前 ", "") + ":" + cmbRsvMinuteSub1.Text + ":00");
                        if (int.TryParse(txtTimeSub1.Text, out time))
                        {
                            dtEnd = dtEnd.AddMinutes(time);
                        }
                        else
                        {
                            time = 0;
                        }
                    }
                    else if (i == 2)
                    {
                        start = int.Parse(cmbRsvHourSub2.Text.Replace("翌 ", "").Replace("前 ", ""));
                        dtEnd = DateTime.Parse("2000/01/01 " + cmbRsvHourSub2.Text.Replace("翌 ", "").Replace("前 ", "") + ":" + cmbRsvMinuteSub2.Text + ":00");
                        if (int.TryParse(txtTimeSub2.Text, out time))
                        {
                            dtEnd = dtEnd.AddMinutes(time);
                        }
                        else
                        {
                            time = 0;
                        }
                    }
                    else if (i == 3)
                    {
                        start = int.Parse(cmbRsvHourSub3.Text.Replace("翌 ", "").Replace("前 ", ""));
                        dtEnd = DateTime.Parse("2000/01/01 " + cmbRsvHourSub3.Text.Replace("翌 ", "").Replace("前 ", "") + ":" + cmbRsvMinuteSub3.Text + ":00");
                        if (int.TryParse(txtTimeSub3.Text, out time))
                        {
                            dtEnd = dtEnd.AddMinutes(time);
                        }
                        else
                        {
                            time = 0;
                        }
                    }
                    else if (i == 4)
                    {
                        start = int.Parse(cmbRsvHourSub4.Text.Replace("翌 ", "").Replace("前 ", ""));
                        dtEnd = DateTime.Parse("2000/01/01 " + cmbRsvHourSub4.Text.Replace("翌 ", "").Replace("前 ", "") + ":" + cmbRsvMinuteSub4.Text + ":00");
                        if (int.TryParse(txtTimeSub4.Text, out time))
                        {
                            dtEnd = dtEnd.AddMinutes(time);
                        }
                        else
                        {
                            time = 0;
                        }
                    }
                    else if (i == 5)
                    {
                        start = int.Parse(cmbRsvHourSub5.Text.Replace("翌 ", "").Replace("前 ", ""));
                        dtEnd = DateTime.Parse("2000/01/01 " + cmbRsvHourSub5.Text.Replace("翌 ", "").Replace("前 ", "") + ":" + cmbRsvMinuteSub5.Text + ":00");
                        if (int.TryParse(txtTimeSub5.Text, out time))
                        {
                            dtEnd = dtEnd.AddMinutes(time);
                        }
                        else
                        {
                            time = 0;
                        }
                    }

                    // Fires when the slot starts before the limit hour and ends at or after it.
                    // For example, with e = 22, a start of 20:00 plus 150 minutes ends at 22:30,
                    // so it is refused. A start of 20:00 plus 60 minutes ends at 21:00 and passes.
                    if (start < e && e <= dtEnd.Hour && time > 0)
                    {
                        MessageBox.Show(p_StaffList[i].Kind + "の終了時間を " + e + "時 以降にすることはできません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tcStaff.SelectedIndex = i;
                        return false;
                    }
                }

                #endregion

                #region 座席チェック
                // 椅子横表示状態のみチェック対象
                if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_椅子横 && p_StaffList[0].ChairCode =="")
                {
                    // Applies only when the table display is in 椅子横 mode. The main slot then needs
                    // a chair, and the message uses the configured g_ChairName.
                    MessageBox.Show("主担当の" + Global.g_ChairName + "を選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tcStaff.SelectedIndex = 0;
                    return false;
                }
                #endregion
                #region 指名ありのスタッフ指定チェック
                if ("DORRIRIA" == Global.g_TreatKind && this.rdoDesignationYes.Checked)
                {
                    // Codes starting with "9" are refused as the designated main staff member.
                    // This holds for DORRIRIA only.
                    string code = Global.SelectStaffCode(p_StaffList[0].Code, true);
                    if (code.Substring(0, 1) == "9")
                    {
                        // The tab returns to the main slot and focus goes to the designation radio
                        // button, so the user can clear the designation or change staff.
                        MessageBox.Show("選択した主担当者は「指名あり」に設定できません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tcStaff.SelectedIndex = 0;
                        this.rdoDesignationYes.Focus();
                        return false;
                    }
                }
                #endregion
                #region 早割のない予約の予約取り置き設定チェック
                // For DORRIRIA, an early-discount booking must keep "booking: yes" set.
                if ("DORRIRIA" == Global.g_TreatKind && (this.lblEarlyDiscountTitle.Visible && this.rdoEarlyDiscountYes.Checked && this.rdoReservationNo.Checked))
                {
                    MessageBox.Show("早割予約は「予約なし」に設定できません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Focus goes to the "予約なし" radio button that caused the refusal.
                    tcStaff.SelectedIndex = 0;
                    this.rdoReservationNo.Focus();
                    return false;
                }
                #endregion
                #region 施術明細登録済チェック
                // For this treat kind, at least one treatment detail code must be chosen before
                // saving.
                if ("DORRIRIA" == Global.g_TreatKind && this.p_MenuDetailCode.Count == 0)
                {
                    MessageBox.Show("施術明細を選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tcStaff.SelectedIndex = 0;
                    this.btnMenuDetail.Focus();
                    return false;
                }
                #endregion

                #region 家族情報登録済チェック
                // The family-info check needs three things: setting 90274 at "1", the
                // p_ClmChk_予約テーブル_家族情報 flag, and a customer code that is neither empty nor "新規".
                if (Global.GetHensuData("90274") == "1")
                {
                    if (this.p_ClmChk_予約テーブル_家族情報)
                    {
                        if (this.txtCusCode.Text != "新規" && this.txtCusCode.Text != "")
                        {
                            // Each slot pairs one label with that slot's staff name label. When
                            // the staff label shows a name and its paired label is empty, the
                            // slot's message is shown and its tab is selected. Slots are tested in
                            // order from main to sub 5, and only the first gap is reported.
                            if (this.label153.Text == "" && this.lblStaffMainNameR.Text != "")
                            {
                                MessageBox.Show("主担当の「犬名／犬種」を選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                tcStaff.SelectedIndex = 0;
                                this.btnDogMain.Focus();
                                return false;
                            }
                            if (this.label97.Text == "" && this.lblStaffSub1NameR.Text != "")
                            {
                                MessageBox.Show("サブ1の「犬名／犬種」を選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                tcStaff.SelectedIndex = 1;
                                this.btnDogMain.Focus();
                                return false;
                            }
                            if (this.label5.Text == "" && this.lblStaffSub2NameR.Text != "")
                            {
                                MessageBox.Show("サブ2の「犬名／犬種」を選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                tcStaff.SelectedIndex = 2;
                                this.btnDogMain.Focus();
                                return false;
                            }
                            if (this.label44.Text == "" && this.lblStaffSub3NameR.Text != "")
                            {
                                MessageBox.Show("サブ3の「犬名／犬種」を選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                tcStaff.SelectedIndex = 3;
                                this.btnDogMain.Focus();
                                return false;
                            }
                            if (this.label25.Text == "" && this.lblStaffSub4NameR.Text != "")
                            {
                                MessageBox.Show("サブ4の「犬名／犬種」を選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                tcStaff.SelectedIndex = 4;
                                this.btnDogMain.Focus();
                                return false;
                            }
                            if (this.label35.Text == "" && this.lblStaffSub5NameR.Text != "")
                            {
                                MessageBox.Show("サブ5の「犬名／犬種」を選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                tcStaff.SelectedIndex = 5;
                                this.btnDogMain.Focus();
                                return false;
                            }
                        }
                    }
                }
                #endregion

                #region 予約禁止チェック

                string system = Global.GetHensuData("90080");

                // Setting 90080 decides the length of the all-zero code that is refused here: ten
                // zeros when it is "1", eight zeros otherwise. Such a code must be saved through
                // btnRsvBan instead.
                if ((system != "1" && txtCusCode.Text == "00000000") || (system == "1" && txtCusCode.Text == "0000000000"))
                {
                    MessageBox.Show("予約禁止の場合は予約禁止ボタンで登録してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tcStaff.SelectedIndex = 0;
                    btnRsvBan.Focus();
                    return false;
                }

                #endregion

                #region 男女希望チェック

                for (int i = 0; i < 6; i++)
                {
                    // Empty slots have nothing to compare, so the gender request is not examined
                    // for them.
                    if (p_StaffList[i].Code == "") //スタッフが登録されてない場合
                    {
                        //男女希望の処理を行わない
                        continue;
                    }

                    // Only a request of "1" or "2" is checked. Judging by the messages, "1" is the
                    // female request and "2" the male request. Any other value skips the staff
                    // lookup.
                    if (p_StaffList[i].GenderHope == "1" || p_StaffList[i].GenderHope == "2") //男女希望が設定されている場合
                    {
                        dt = new DataTable();
                        readParams = new List<SqlParameter>();
                        sSql = new StringBuilder();

                        readParams.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.VarChar), p_StaffList[i].Code, 0, 0));
                        sSql.Append(" SELECT 性別 FROM 従業者マスタ WITH(NOLOCK) WHERE 従業者コード = @従業者コード ");
                        Utility.SelectSQL(sSql, dt, readParams);

                        // A staff code with no master row is passed over, not refused.
                        if (dt.Rows.Count == 0)
                        {
                            continue;
                        }

                        string sex = dt.Rows[0]["性別"].ToString();

                        // When p_GenderRequest is true, a mismatch can be resolved by the user.
                        // Yes switches that slot's request to the "問わない" radio button, and the
                        // loop moves on to the next slot.
                        if (p_GenderRequest) 
                        {
                            if (p_StaffList[i].GenderHope == "1" && sex == "2")
                            {
                                DialogResult ret = MessageBox.Show("この予約の " + p_StaffList[i].Kind + " は「女性希望」に設定されています。\r\n男女希望を「問わない」に変更してもよろしいですか？", "予約登録", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                                if (ret == DialogResult.No)
                                {
                                    tcStaff.SelectedIndex = i;
                                    return false;
                                }
                                
                                // Slot index i selects the matching "問わない" radio button, from main
                                // to sub 5.
                                switch (i)
                                {
                                    case 0:
                                        rdoGenderAllMain.Checked = true;
                                        break;
                                    case 1:
                                        rdoGenderAllSub1.Checked = true;
                                        break;
                                    case 2:
                                        rdoGenderAllSub2.Checked = true;
                                        break;
                                    case 3:
                                        rdoGenderAllSub3.Checked = true;
                                        break;
                                    case 4:
                                        rdoGenderAllSub4.Checked = true;
                                        break;
                                    case 5:
                                        rdoGenderAllSub5.Checked = true;
                                        break;
                                    default:
                                        rdoGenderManMain.Checked = true;
                                        break;
                                }                                
                            }
                            else if (p_StaffList[i].GenderHope == "2" && sex == "1")
                            {
                                DialogResult ret = MessageBox.Show("この予約の " + p_StaffList[i].Kind + " は「男性希望」に設定されています。\r\n男女希望を「問わない」に変更してもよろしいですか？", "予約登録", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                                if (ret == DialogResult.No)
                                {
                                    tcStaff.SelectedIndex = i;
                                    return false;
                                }
                                
                                switch (i)
                                {
                                    case 0:
                                        rdoGenderAllMain.Checked = true;
                                        break;
                                    case 1:
                                        rdoGenderAllSub1.Checked = true;
                                        break;
                                    case 2:
                                        rdoGenderAllSub2.Checked = true;
                                        break;
                                    case 3:
                                        rdoGenderAllSub3.Checked = true;
                                        break;
                                    case 4:
                                        rdoGenderAllSub4.Checked = true;
                                        break;
                                    case 5:
                                        rdoGenderAllSub5.Checked = true;
                                        break;
                                    default:
                                        rdoGenderManMain.Checked = true;
                                        break;
                                }                               
                            }
                        }
                        else
                        {
                                                        
                            // When p_GenderRequest is false, the request must be met exactly. A
                            // "1" request needs staff sex "1", a "2" request needs sex "2", and
                            // any other stored value, including empty, is refused.
                            if (p_StaffList[i].GenderHope == "1" && sex != "1") //女性希望
                            {
                                MessageBox.Show("この予約の" + p_StaffList[i].Kind + "は「女性希望」に設定されています。\r\n" +
                                    "女性の担当者を選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                tcStaff.SelectedIndex = i;
                                return false;
                            }
                            else if (p_StaffList[i].GenderHope == "2" && sex != "2")// 男性希望
                            {
                                MessageBox.Show("この予約の" + p_StaffList[i].Kind + "は「男性希望」に設定されています。\r\n" +
                                    "男性の担当者を選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                tcStaff.SelectedIndex = i;
                                return false;
                            }
                        }
                    }
                }


                #endregion

                #region 予約重複

                //予約重複チェックで重複となった場合はメッセージ表示し処理終了する
                if (!RsvOverlapCheck(true))
                {
                    return false;
                }

                #endregion

                #region 予約に対する来店登録チェック

                // For a new customer in coming/sales, p_FirstComing must be set and not after
                // today. The || short-circuit means DateTime.Parse only runs on a non-empty value.
                if (lblNew.Visible && btnComing.ForeColor == Color.Red && (p_FirstComing == "" || DateTime.Parse(p_FirstComing) > DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd"))))
                {
                    MessageBox.Show("初来店日を正しく設定してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                #endregion

                #region 予約日チェック

                // Both dates are parsed and formatted the same way before comparing, so only a
                // real date difference triggers this. The mismatch is logged before the question,
                // so the log keeps it even if the user answers No.
                if (p_RsvDateCheck && DateTime.Parse(lblRsvDate.Text).ToString("yyyy/MM/dd") != DateTime.Parse(p_RsvDate).ToString("yyyy/MM/dd"))
                {
                    Utility.ErrLog("予約登録:" + DateTime.Parse(lblRsvDate.Text).ToString("yyyy/MM/dd") + "予約表:" + DateTime.Parse(p_RsvDate).ToString("yyyy/MM/dd"));
                    DialogResult ret = MessageBox.Show(lblRsvDate.Text + " に予約を登録します。\r\n予約表に表示している日付と予約登録画面の予約日が異なりますが、\r\nこのまま登録してよろしいですか？", "予約登録", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (ret == DialogResult.No) return false;
                }
                #endregion

                #region asmobi会員登録チェック
                // Runs only when the management flag "モビコFLG" is "1", setting 90044 is "1" and
                // coming/sales is selected. It looks for a member-flagged reservation row that has
                // a PC e-mail address.
                string dr = Global.getdata_managementTable("モビコFLG");
                if (dr == "1" && Global.GetHensuData("90044") == "1" && btnComing.ForeColor == Color.Red)
                {
                    dt = new DataTable();
                    readParams = new List<SqlParameter>();
                    sSql = new StringBuilder();
                    readParams.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), p_RsvCode, 0, 0));
                    sSql.Append(@"
SELECT
    顧客コード,
    顧客名,
    PCe_mailアドレス
FROM
    予約テーブル WITH(NOLOCK)
WHERE
    予約コード = @予約コード AND
    asmobi会員登録FLG = '1'
");
                    Utility.SelectSQL(sSql, dt, readParams);
                    if (dt.Rows.Count > 0 && dt.Rows[0]["PCe_mailアドレス"].ToString() != "")
                    {
                        DataTable dt2 = new DataTable();
                        List<SqlParameter> lParams = new List<SqlParameter>();
                        StringBuilder lSQL = new StringBuilder();
                        // Spaces of both widths are removed from the address. The SQL does the
                        // same to both stored e-mail columns, so spacing differences do not stop a
                        // match.
                        lParams.Add(Utility.SqlParameterCreate(new SqlParameter("アドレス", SqlDbType.VarChar), dt.Rows[0]["PCe_mailアドレス"].ToString().Replace(" ", "").Replace("　", ""), 0, 0));
                        lSQL.Append(@"
SELECT
    顧客コード,
    顧客名
FROM
    顧客マスタ WITH(NOLOCK)
WHERE
    BEST会員FLG = '1' AND
   (REPLACE(REPLACE(PCe_mailアドレス,' ',''),'　','') = @アドレス OR
    REPLACE(REPLACE(携帯e_mailアドレス,' ',''),'　','') = @アドレス)
");
                        Utility.SelectSQL(lSQL, dt2, lParams);
                        // Only the first matching customer is used. The question is asked when
                        // this form has no customer code yet, or when that customer's code differs
                        // from the one typed. No aborts.
                        if (dt2.Rows.Count > 0 && (txtCusCode.Text == "" || dt2.Rows[0]["顧客コード"].ToString() != txtCusCode.Text))
                        {
                            string msg = "予約されたメールアドレスでasmobi会員登録されているお客様がすでに存在するためasmobi会員登録できません。\r\n\r\n　顧客コード：" + dt2.Rows[0]["顧客コード"].ToString() + "\r\n　お客様名　：" + dt2.Rows[0]["顧客名"].ToString() + "\r\n\r\n来店登録してもよろしいですか？";
                            DialogResult ret = MessageBox.Show(msg, "予約登録", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                            if (ret == DialogResult.No)
                            {
                                return false;
                            }
                        }
                    }
                }
                #endregion

                #region 勤怠登録チェック

                // All six slots are queried, including empty ones, which are looked up with an
                // empty staff code. A status found for any slot prompts for that slot separately.
                for (int i = 0; i < 6; i++)
                {
                    dt = new DataTable();
                    readParams = new List<SqlParameter>();
                    sSql = new StringBuilder();
                    // Matched on staff code and on p_RsvDate passed as text, so the row found is
                    // the one for the reservation's own date.
                    readParams.Add(Utility.SqlParameterCreate(new SqlParameter("スタッフコード", SqlDbType.VarChar), p_StaffList[i].Code, 0, 0));
                    readParams.Add(Utility.SqlParameterCreate(new SqlParameter("年月日", SqlDbType.VarChar), this.p_RsvDate, 0, 0));
                    sSql.Append(@"
SELECT
    欠勤,
    有休,
    月1_2,
    出張,
");
                    // The DORRIRIA-only columns are added to the query only for DORRIRIA, and the reads
                    // below are guarded the same way, so a missing column is never read.
                    if (Global.g_TreatKind == "DORRIRIA")
                    {
                        sSql.Append(@"
    特別休,
    季節休,
    休職,
    退職,
");
                    }
                    // The last column carries no trailing comma, while the optional block ends
                    // with one. This keeps the column list valid whether or not the extra columns
                    // were added.
                    sSql.Append(@"
    公休
FROM
    勤怠テーブル WITH(NOLOCK)
WHERE
    スタッフコード = @スタッフコード AND
    年月日 = @年月日
");
                    Utility.SelectSQL(sSql, dt, readParams);
                    if (dt.Rows.Count > 0)
                    {
                        string 勤怠状態 = "";
                        // The first flag found in this order wins: 欠勤, 有休, 月1_2, 出張, 公休, then the
                        // four extra columns for this treat kind. Only one status is named even if
                        // several flags are "1".
                        if (dt.Rows[0]["欠勤"].ToString() == "1")
                        {
                            勤怠状態 = "欠勤";
                        }
                        else if (dt.Rows[0]["有休"].ToString() == "1")
                        {
                            勤怠状態 = "有休";
                        }
                        else if (dt.Rows[0]["月1_2"].ToString() == "1")
                        {
                            勤怠状態 = "月1_2";
                        }
                        else if (dt.Rows[0]["出張"].ToString() == "1")
                        {
                            勤怠状態 = "出張";
                        }
                        else if (dt.Rows[0]["公休"].ToString() == "1")
                        {
                            勤怠状態 = "公休";
                        }
                        else if (Global.g_TreatKind == "DORRIRIA" && dt.Rows[0]["特別休"].ToString() == "1")
                        {
                            勤怠状態 = "特別休";
                        }
                        else if (Global.g_TreatKind == "DORRIRIA" && dt.Rows[0]["季節休"].ToString() == "1")
                        {
                            勤怠状態 = "季節休";
                        }
                        else if (Global.g_TreatKind == "DORRIRIA" && dt.Rows[0]["休職"].ToString() == "1")
                        {
                            勤怠状態 = "休職";
                        }
                        else if (Global.g_TreatKind == "DORRIRIA" && dt.Rows[0]["退職"].ToString() == "1")
                        {
                            勤怠状態 = "退職";
                        }

                        // No flagged status means no question. Yes moves on to the next slot, and
                        // No aborts.
                        if (勤怠状態 != "")
                        {
                            string msg = p_StaffList[i].Kind + "の " + p_StaffList[i].Name + " さんの当日の出勤状況は「"
                                + 勤怠状態 + "」です。\r\n予約を登録してもよろしいですか？";
                            DialogResult ret = MessageBox.Show(msg, "予約登録", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                            if (ret == DialogResult.No) return false;
                        }
                    }
                }

                #endregion

                #region フリー従業者＆かんざし経路の機能チェック

                //  かんざし経路の機能により、「お客様にメールが送信される一定の機能」に触るような変更が発生した場合は
                //  確認を促すメッセージを出力します。
                string wRsvKbn = p_WebRsvKbn;
                // Stays empty unless the web shop master has the "WEB予約フリー従業者" column and returns
                // a row. The null check covers the case where no row is returned.
                string f_staffcode = "";　//フリー従業者
                bool f_staffChecked = false;
                bool f_YoyakuTime = false;　//予約開始時間変更チェック
                bool f_StaffChange = false; //担当スタッフ変更チェック

                if (Global.ColumnChkWeb("店舗マスタ", "WEB予約フリー従業者"))
                {
                    //予約フリー担当者にWeb予約のフリー従業者の設定
                    DataRow drW = Global.Select店舗マスタ_WEB();
                    if (drW != null) f_staffcode = drW["WEB予約フリー従業者"].ToString();
                }

                // Applies only when setting 90105 is "4", かんざしマスタ has 経路コード and p_WebRsvKbn is one
                // of the two route kinds listed. Outside these conditions, neither change flag is
                // set and no question is asked.
                if ((Global.GetHensuData("90105") == "4")　&& (Global.ColumnChk("かんざしマスタ","経路コード")) && ((wRsvKbn == "kanzashi(HPB)") || (wRsvKbn == "kanzashi(RKT)")))
                {
                    //予約開始時間変更チェック
                    if (RsvRegCheck_RsvHourMain != cmbRsvHourMain.Text.Replace("翌 ", "").Replace("前 ", "") || RsvRegCheck_RsvMinuteMain != cmbRsvMinuteMain.Text.Replace("翌 ", "").Replace("前 ", ""))
                    {
                        f_YoyakuTime = true;
                    }

                    //担当スタッフ変更チェック
                    if (RsvRegCheck_StaffCodeMain != p_StaffList[0].Code) //担当者ラベルで表示しているものから
                    {
                        // For the HPB route kind, a staff change counts only if the new main staff
                        // differs from the staff on the earliest history row and that row's staff
                        // is not the web free staff member. For the other route kind, any
                        // difference from RsvRegCheck_StaffCodeMain counts.
                        if (wRsvKbn == "kanzashi(HPB)")
                        {
                            //予約更新履歴テーブルから
                            readParams = new List<SqlParameter>();
                            dt = new DataTable();
                            sSql = new StringBuilder();

                            // Sorting by 更新予約コード ascending with TOP 1 picks the earliest history
                            // row for this reservation.
                            sSql.Append(" SELECT TOP 1 * FROM 予約更新履歴テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード ORDER BY 更新予約コード ASC ");
                            readParams.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), p_RsvCode, 0, 0));
                            Utility.SelectSQL(sSql, dt, readParams);

                            if (dt.Rows.Count > 0)
                            {
                                //WEB仮予約時の従業者
                                if (p_StaffList[0].Code != dt.Rows[0]["技術者コード"].ToString()　&& f_staffcode != Global.SelectStaffCode(dt.Rows[0]["技術者コード"].ToString(),true))
                                {
                                    f_StaffChange = true;
                                }
                            }
                        }
                        else
                        {
                            f_StaffChange = true;
                        }
                    }

                    // The text joins whichever changes apply, with "・" between them. When both
                    // apply it reads "…予約開始時間変更・担当スタッフ変更メールが送信されます。".
                    string kanzashiMsg = Global.Selectかんざし経路名(wRsvKbn) + "の機能により、お客様に";
                    if (f_YoyakuTime) kanzashiMsg += "予約開始時間変更";
                    if (f_YoyakuTime && f_StaffChange) kanzashiMsg += "・";
                    if (f_StaffChange) kanzashiMsg += "担当スタッフ変更";
                    kanzashiMsg += "メールが送信されます。\r\n変更しますか？";

                    // The question is only asked when at least one change was detected. Any answer
                    // other than Yes aborts the save.
                    if (f_YoyakuTime || f_StaffChange)
                    {
                        if (MessageBox.Show(kanzashiMsg, "予約登録", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return false;
                    }
                }

                #endregion

                #region WEB予約チェック

                // WEB予約　予約削除チェック
                if (Global.GetHensuData("90015") == "1" && p_RsvCode != "" && p_RsvCode.Substring(8, 1) == "9" && !Global.g_NetworkStop)
                {
                    // Runs when setting 90015 is "1", a reservation code exists and g_NetworkStop
                    // is false. This is separate from the NetworkConnectCheck branch above, so the
                    // same deletion table can be queried twice in one call.
                    dt = new DataTable();
                    readParams = new List<SqlParameter>();
                    sSql = new StringBuilder();

                    sSql.Append(" SELECT 予約コード FROM WEB予約削除テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード ");
                    readParams.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode, 0, 0));
                    readParams.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), p_RsvCode, 0, 0));
                    Utility.SelectSQL_WEB(sSql, dt, readParams);

                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show("この予約は既に削除されています。\r\n予約表に戻り、画面を更新してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }

                // クラウド用　WEB予約　予約削除チェック
                if (Global.GetHensuData("90015") == "1" && p_RsvCode != "" && p_ClmChk_Web_Cloud予約削除テーブル_Cloud予約区分 && !Global.g_NetworkStop)
                {
                    // Unlike the block above, this one does not require the ninth character "9".
                    // It is gated by p_ClmChk_Web_Cloud予約削除テーブル_Cloud予約区分.
                    dt = new DataTable();
                    readParams = new List<SqlParameter>();
                    sSql = new StringBuilder();

                    sSql.Append(" SELECT 予約コード FROM Cloud予約削除テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード ");
                    readParams.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode, 0, 0));
                    readParams.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), p_RsvCode, 0, 0));
                    Utility.SelectSQL_WEB(sSql, dt, readParams);

                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show("この予約は既に削除されています。\r\n予約表に戻り、画面を更新してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }

                // クラウド用　WEB予約　予約削除チェック
                if (Global.GetHensuData("90015") == "1" && p_RsvCode != "" && p_ClmChk_Web_予約更新履歴テーブル_Cloud予約表示日時 && !Global.g_NetworkStop)
                {
                    // Same history-table condition as the online check earlier: a null Cloud予約表示日時
                    // and one of the two listed Cloud予約区分 values. It is gated here by setting
                    // 90015 and g_NetworkStop.
                    dt = new DataTable();
                    readParams = new List<SqlParameter>();
                    sSql = new StringBuilder();

                    sSql.Append(" SELECT 予約コード FROM 予約更新履歴テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード and Cloud予約表示日時 Is Null and (Cloud予約区分 = 'A-Cloud' or Cloud予約区分 = 'SmartPhone')");
                    readParams.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode, 0, 0));
                    readParams.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), p_RsvCode, 0, 0));
                    Utility.SelectSQL_WEB(sSql, dt, readParams);

                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show("この予約は既に削除されています。\r\n予約表に戻り、更新ボタンを押してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }

                #endregion

                // Reached only when no check returned false and every question was answered so as
                // to continue.
                return true;
            }
            catch (Exception e)
            {
                // The full exception text, including the stack trace, goes to the error log. The
                // caller only sees false, and no message box is shown for this path.
                Utility.ErrLog(e.ToString());
                return false;
            }
        }
        #endregion
    }
}
