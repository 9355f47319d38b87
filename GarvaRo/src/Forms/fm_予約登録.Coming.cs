/*
 * Handles the reservation form's visit, treatment-time, coupon-panel and customer-update actions,
 * and builds a delete batch for provisional sales rows. The p_StaffList entries are shared state:
 * index 0 is the main treatment and 1 to 5 the sub treatments. The current-time button, the time
 * click dialog and the time leave handler each recompute an entry's End as an HHMM integer from
 * its Hour, Minute and Time. The visit button switches between an arrived and a not-arrived state,
 * using its own text colour as the flag, and enables or resets the visit time, payment, gender and
 * new/existing controls. The F1 handler writes introducer, birth and gender fields to the customer
 * master, then closes the form with DialogResult OK after setting p_CusCode and p_EnumRet for the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1SplitContainer;
using Classes;
using Microsoft.VisualBasic;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        /// <summary>
        /// 売上テーブル_仮/売上明細テーブル_仮DELETE
        /// </summary>
        /// <returns></returns>
        private bool Delete売上テーブル_仮_WEB_SQL(string strNewRsvCode, ref StringBuilder strSQL, ref List<SqlParameter> spc)
        {
            // The statements and parameters are only built into the two ref arguments, not run;
            // the caller executes the batch. On any exception the error is logged and false is
            // returned, leaving whatever was appended so far in strSQL and spc.
            try
            {
                // Fresh builders replace anything the caller passed in, so the batch holds only
                // the statements added here.
                strSQL = new StringBuilder();
                spc = new List<SqlParameter>();

                StringBuilder strSQL1 = new StringBuilder();
                List<SqlParameter> spc1 = new List<SqlParameter>();

                DataTable dt = new DataTable();

                // Detail rows are deleted first and are matched through a subquery on the header
                // table. If the header delete ran first, the subquery would find no rows and the
                // details would stay.
                strSQL.Append(" DELETE FROM 売上明細テーブル_仮 WHERE 店舗コード = @Delete売上テーブル_仮_1_SQL_店舗コード AND 伝票コード IN (SELECT 伝票コード FROM 売上テーブル_仮 WHERE 店舗コード = @Delete売上テーブル_仮_1_SQL_店舗コード AND 予約コード = @Delete売上テーブル_仮_1_SQL_予約コード); ");
                // Each statement uses its own parameter names (the _1_, _2_ and _3_ parts), so all
                // of them can sit in one parameter list without name clashes.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Delete売上テーブル_仮_1_SQL_店舗コード", SqlDbType.Char), Global.g_ShopCode, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Delete売上テーブル_仮_1_SQL_予約コード", SqlDbType.Char), strNewRsvCode, 0));
                strSQL.Append(" DELETE FROM 売上テーブル_仮 WHERE 店舗コード = @Delete売上テーブル_仮_2_SQL_店舗コード AND 予約コード = @Delete売上テーブル_仮_2_SQL_予約コード; ");
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Delete売上テーブル_仮_2_SQL_店舗コード", SqlDbType.Char), Global.g_ShopCode, 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Delete売上テーブル_仮_2_SQL_予約コード", SqlDbType.Char), strNewRsvCode, 0));

                // A separate query on the WEB connection checks whether 予約施術 rows exist for
                // p_RsvCode. A third DELETE is appended to the batch only when that query returns
                // rows.
                strSQL1.Append(" SELECT 予約コード FROM 予約施術 WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード ");
                spc1.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode, 0));
                spc1.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), p_RsvCode, 0));

                // Only the row count of this result is used; the selected column is never read.
                Utility.SelectSQL_WEB(strSQL1, dt, spc1);

                // 予約施術が存在した場合は削除する
                if (dt.Rows.Count > 0)
                {
                    strSQL.Append(" DELETE FROM 予約施術 WHERE 店舗コード = @Delete売上テーブル_仮_3_SQL_店舗コード AND 予約コード = @Delete売上テーブル_仮_3_SQL_予約コード; ");
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Delete売上テーブル_仮_3_SQL_店舗コード", SqlDbType.Char), Global.g_ShopCode, 0));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Delete売上テーブル_仮_3_SQL_予約コード", SqlDbType.Char), p_RsvCode, 0));
                }

                // True means the batch was built, not that any rows were deleted.
                return true;
            }
            catch (Exception ex)
            {
                Utility.ErrLog(ex.ToString());
                return false;
            }
        }

        private void btnCurrentTime_Click(object sender, EventArgs e)
        {
            // The clock is shifted by iTimeAdjust minutes before its hour and minute go into the
            // main entry. Start is stored as HHMM, so 14:05 gives 1405.
            p_StaffList[0].Hour = System.DateTime.Now.AddMinutes(iTimeAdjust).Hour;
            p_StaffList[0].Minute = System.DateTime.Now.AddMinutes(iTimeAdjust).Minute;
            p_StaffList[0].Start = p_StaffList[0].Hour * 100 + p_StaffList[0].Minute;

            // 終了時間を設定する
            p_StaffList[0].dtEnd = DateTime.Parse("2000 /01/01 " + p_StaffList[0].Hour + ":" + p_StaffList[0].Minute + ":00").AddMinutes(p_StaffList[0].Time);

            //日付がまたいでいたら、翌にする
            if (p_StaffList[0].dtEnd.Day == 2)
            {
                p_StaffList[0].End = ((p_StaffList[0].dtEnd.Hour + 24) * 100) + p_StaffList[0].dtEnd.Minute;
            }
            else
            {
                p_StaffList[0].End = (p_StaffList[0].dtEnd.Hour * 100) + p_StaffList[0].dtEnd.Minute;
            }

            // 予約開始HOURコントロールを設定する
            for (int i = 0; i < cmbRsvHourMain.Items.Count; i++)
            {
                // Hour items may carry a prefix, which is stripped before comparing with the
                // unpadded hour text such as "9". The loop does not break, so the last matching
                // item is the one selected.
                if (cmbRsvHourMain.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == p_StaffList[0].Hour.ToString())
                {
                    // セットした時刻を入れる
                    cmbRsvHourMain.SelectedIndex = i;
                }
            }

            // 予約開始MINUTEコントロールを設定する
            cmbRsvMinuteMain.Text = p_StaffList[0].Minute.ToString("00");
        }

        /// <summary>
        /// Looks up the employee's 呼名 by 従業者コード through SelectSQL, not the WEB variant, and returns
        /// an empty string when no row matches.
        /// </summary>
        private string GetYobina(string strCode)
        {
            string ret = "";
            DataTable dt = new DataTable();
            List<SqlParameter> spc = new List<SqlParameter>();
            spc.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.VarChar), strCode, 0));

            StringBuilder strSQL = new StringBuilder();
            strSQL.Append(" SELECT 呼名 FROM 従業者マスタ WITH(NOLOCK) WHERE 従業者コード = @従業者コード ");
            Utility.SelectSQL(strSQL, dt, spc);
            // Only the first row's value is taken if several rows match.
            if (dt.Rows.Count > 0) ret = dt.Rows[0]["呼名"].ToString();

            return ret;
        }

        /// <summary>
        /// 消化確認・追加ボタンのクリックイベント
        /// </summary>
        private void btnUsedCheck_Click(object sender, EventArgs e)
        {
            //消化確認登録画面へ
            fm_消化確認登録 fm = new fm_消化確認登録(txtCusCode.Text);
            // ShowDialog blocks until the confirmation form closes, so DigestionCheck reloads the
            // data only after any changes made there.
            fm.ShowDialog();

            //再度消化確認を取得する
            DigestionCheck(txtCusCode.Text);
        }

        /// <summary>
        /// This click handler is shared by the main time box and the five sub time boxes. It works
        /// out the p_StaffList index from the sender's name, opens a numeric input dialog and, on
        /// OK, stores the value and recomputes End.
        /// </summary>
        private void txtTime_Click(object sender, EventArgs e)
        {
            // If the box text does not parse, dbl stays 0 and the dialog starts from 0.
            double dbl = 0;
            // senderにはMethodを呼び出した元のコントロールが代入される
            System.Windows.Forms.TextBox ct = (System.Windows.Forms.TextBox)sender;

            //どの施術コントロールが呼び出したかを特定
            int i = 0;

            // Index 0 is the main treatment and 1 to 5 are the sub treatments; any name without a
            // SubN part falls to 0.
            if (ct.Name.Contains("Sub1"))
            {
                i = 1;
            }
            else if (ct.Name.Contains("Sub2"))
            {
                i = 2;
            }
            else if (ct.Name.Contains("Sub3"))
            {
                i = 3;
            }
            else if (ct.Name.Contains("Sub4"))
            {
                i = 4;
            }
            else if (ct.Name.Contains("Sub5"))
            {
                i = 5;
            }
            else
            {
                i = 0;
            }

            //現在値取得
            double.TryParse(ct.Text, out dbl);

            // The dialog receives the current value plus 5 and 480, the same bounds that
            // txtTime_Leave enforces on typed input.
            fm_数値入力 fm = new fm_数値入力(dbl, 5, 480);

            DialogResult ret = fm.ShowDialog();

            if (ret == DialogResult.OK)
            {
                // 数値をPropertyに格納
                p_StaffList[i].Time = (int)fm.p_Value;

                // 予約終了時間を設定する
                p_StaffList[i].dtEnd = DateTime.Parse("2000/01/01 " + p_StaffList[i].Hour + ":" + p_StaffList[i].Minute + ":00").AddMinutes(p_StaffList[i].Time);

                //日付がまたいでいたら、翌にする
                if (p_StaffList[i].dtEnd.Day == 2)
                {
                    p_StaffList[i].End = ((p_StaffList[i].dtEnd.Hour + 24) * 100) + p_StaffList[i].dtEnd.Minute;
                }
                else
                {
                    p_StaffList[i].End = (p_StaffList[i].dtEnd.Hour * 100) + p_StaffList[i].dtEnd.Minute;
                }

                // The box to refresh is chosen from the sender's name again, which matches the
                // index chosen above.
                if (ct.Name.Contains("Sub1"))
                {
                    txtTimeSub1.Text = fm.p_Value.ToString();
                }
                else if (ct.Name.Contains("Sub2"))
                {
                    txtTimeSub2.Text = fm.p_Value.ToString();
                }
                else if (ct.Name.Contains("Sub3"))
                {
                    txtTimeSub3.Text = fm.p_Value.ToString();
                }
                else if (ct.Name.Contains("Sub4"))
                {
                    txtTimeSub4.Text = fm.p_Value.ToString();
                }
                else if (ct.Name.Contains("Sub5"))
                {
                    txtTimeSub5.Text = fm.p_Value.ToString();
                }
                else
                {
                    txtTimeMain.Text = fm.p_Value.ToString();
                }
            }
        }

        private void txtTime_Enter(object sender, EventArgs e)
        {
            // Entering a time box, by keyboard or by click, opens the same numeric dialog.
            txtTime_Click(sender, e);
        }

        /// <summary>
        /// Checks the typed time when the user leaves the box. The text must parse as an integer
        /// from 5 to 480; a valid value updates Time and End, and an invalid one leaves Time as it
        /// was. The box is picked from the selected staff tab, not from the sender, and the tab
        /// index is used directly as the p_StaffList index.
        /// </summary>
        private void txtTime_Leave(object sender, EventArgs e)
        {
            //タブの施術文字の取得
            int i = tcStaff.SelectedIndex;
            string sText = "";
            //エラーチェック用
            int iTimeCheck = 0;
            bool bErr = false;

            if (i == 1)
            {
                sText = txtTimeSub1.Text;
            }
            else if (i == 2)
            {
                sText = txtTimeSub2.Text;
            }
            else if (i == 3)
            {
                sText = txtTimeSub3.Text;
            }
            else if (i == 4)
            {
                sText = txtTimeSub4.Text;
            }
            else if (i == 5)
            {
                sText = txtTimeSub5.Text;
            }
            else
            {
                sText = txtTimeMain.Text;
            }

            // For example, "abc" and "600" both set bErr, while "45" passes.
            if (!int.TryParse(sText, out iTimeCheck))
            {
                bErr = true;
            }
            else if (iTimeCheck < 5 || iTimeCheck > 480)
            {
                bErr = true;
            }

            if (!bErr) p_StaffList[i].Time = iTimeCheck;
            if (!bErr)
            {
                // 予約終了時間を設定する
                p_StaffList[i].dtEnd = DateTime.Parse("2000/01/01 " + p_StaffList[i].Hour + ":" + p_StaffList[i].Minute + ":00").AddMinutes(p_StaffList[i].Time);

                //日付がまたいでいたら、翌にする
                if (p_StaffList[i].dtEnd.Day == 2)
                {
                    p_StaffList[i].End = ((p_StaffList[i].dtEnd.Hour + 24) * 100) + p_StaffList[i].dtEnd.Minute;
                }
                else
                {
                    p_StaffList[i].End = (p_StaffList[i].dtEnd.Hour * 100) + p_StaffList[i].dtEnd.Minute;
                }
            }

            // The box is always rewritten from Time, so an invalid entry is replaced by the last
            // valid value. For example, typing 600 over 30 puts 30 back.
            if (i == 1)
            {
                txtTimeSub1.Text = p_StaffList[i].Time.ToString();
            }
            else if (i == 2)
            {
                txtTimeSub2.Text = p_StaffList[i].Time.ToString();
            }
            else if (i == 3)
            {
                txtTimeSub3.Text = p_StaffList[i].Time.ToString();
            }
            else if (i == 4)
            {
                txtTimeSub4.Text = p_StaffList[i].Time.ToString();
            }
            else if (i == 5)
            {
                txtTimeSub5.Text = p_StaffList[i].Time.ToString();
            }
            else
            {
                txtTimeMain.Text = p_StaffList[i].Time.ToString();
            }
        }

        /// <summary>
        /// Lets only digits into the time boxes. Backspace and the Ctrl+C, Ctrl+V and Ctrl+X codes
        /// pass through untouched, so editing and clipboard keys keep working. Full-width
        /// characters are narrowed before the digit check.
        /// </summary>
        private void txtTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 押されたキー
            string ww = e.KeyChar.ToString();

            // バックスペースは許可
            if (ww == "\b" || ww == "\x03" || ww == "\x16" || ww == "\x18")
                return;

            // 全角を半角にする
            ww = Strings.StrConv(ww, VbStrConv.Narrow | VbStrConv.Katakana, 0);

            // 「0」～「9」以外の文字を対象文字から除外する正規表現
            Regex rg = new Regex("[^0-9]");

            // キーが押された時点での入力値を取得する
            string code = rg.Replace(ww.ToString(), "");

            // 入力値を抜いた残りの文字数が1以上だったら抜いた値を返す
            if (code != "")
            {
                // The narrowed digit replaces the typed key, so a full-width ５ is entered as 5.
                // Any other key, letters included, is dropped by marking the event handled.
                e.KeyChar = char.Parse(code);
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The coupon panel is shown on hover only when there is coupon text. On the larger screen
        /// layout (p_RsvScreenSize true), all the coupon hover handlers do nothing.
        /// </summary>
        private void picKupon_MouseEnter(object sender, EventArgs e)
        {
            if (!p_RsvScreenSize)
            {
                if (txtKupon.Text == "")
                {
                    pnlKupon.Visible = false;
                }
                else
                {
                    pnlKupon.Visible = true;
                }
            }
        }

        /// <summary>
        /// The panel is hidden only when the cursor is outside it, so moving from the icon onto the
        /// panel keeps it open; pnlKupon_MouseLeave closes it afterwards.
        /// </summary>
        private void picKupon_MouseLeave(object sender, EventArgs e)
        {
            if (!p_RsvScreenSize)
            {
                // カーソル位置がKuponPanelの範囲外の場合、パネルを非表示にする
                if (!pnlKupon.ClientRectangle.Contains(pnlKupon.PointToClient(Cursor.Position))) pnlKupon.Visible = false;
            }
        }

        /// <summary>
        /// Each tick hides the panel and disables the timer, so the timer hides the panel once per
        /// start. Exceptions are only logged, never rethrown.
        /// </summary>
        private void tmKupon_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!p_RsvScreenSize)
                {
                    // カーソル位置がKuponPanelの範囲外の場合、パネルを非表示にする
                    if (pnlKupon != null) pnlKupon.Visible = false;

                    //カーソルを離したので、タイマを止める
                    tmKupon.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Utility.ErrLog("【エラー多発していた件のチェック用ログ】" + ex.ToString());
            }
        }

        private void pnlKupon_MouseLeave(object sender, EventArgs e)
        {
            if (!p_RsvScreenSize)
            {
                // カーソル位置がKuponPanel範囲外の場合、パネルを非表示にする
                pnlKupon.Visible = false;
            }
        }

        /// <summary>
        /// Toggles the visit state. Red button text means the customer is already marked as
        /// arrived: a click without red marks arrival, and a click with red undoes it.
        /// </summary>
        private void btnComing_Click(object sender, EventArgs e)
        {
            /*******************************************************************************************************************************/
            //【再構築ネット回線みてる】
            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード)
            {
                // When the Global flag is on, the visit is refused unless a network is available,
                // the management value "緊急停止" is empty and NetworkConnectCheck succeeds.
                if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() || Global.getdata_managementTable("緊急停止") != "" || !NetworkConnectCheck())
                {
                    MessageBox.Show("インターネット回線を確認して下さい。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            /*******************************************************************************************************************************/

            //顧客情報取得
            DataRow dr = Global.Select顧客マスタ(txtCusCode.Text);

            // The name and kana are read here so that blank form fields can be filled from the
            // master row.
            DataTable dt = new DataTable();
            var spc = new List<SqlParameter>();

            spc.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), txtCusCode.Text, 0, 0));

            StringBuilder sb = new StringBuilder();
            sb.Append(" SELECT 顧客名,カナ名 FROM 顧客マスタ WITH(NOLOCK) WHERE 顧客コード = @顧客コード ");
            Utility.SelectSQL(sb, dt, spc);

            if (btnComing.ForeColor != Color.Red)
            {
                //新規登録画面ではない場合、顧客情報の登録チェックOK。
                if (!lblNewCode.Visible)
                {
                    // Outside new registration, a blank name or kana is filled from the master. If
                    // no master row exists, the user must type it and the visit is not recorded.
                    if (txtCusName.Text == "")
                    {
                        if (dt.Rows.Count > 0)
                        {
                            txtCusName.Text = dt.Rows[0]["顧客名"].ToString().Replace("\r", "").Replace("\n", "");
                        }
                        else
                        {
                            MessageBox.Show("顧客名を入力してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            txtCusName.Focus();
                            return;
                        }
                    }
                    if (txtKana.Text == "")
                    {
                        if (dt.Rows.Count > 0)
                        {
                            txtKana.Text = dt.Rows[0]["カナ名"].ToString();
                        }
                        else
                        {
                            MessageBox.Show("カナ名を入力してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            txtKana.Focus();
                            return;
                        }
                    }

                    // CustomerMatching runs only after both name fields are filled.
                    CustomerMatching();
                }

                //手動なのに顧客コードが入力されていなければ新規コードを生成する。
                if (p_ManualNumber && txtCusCode.Text == "" && lblNewCode.Text == "")
                {
                    // In manual numbering with no code yet, a new code is fetched. A non-empty
                    // lblNewCode.Text prevents fetching again, and an empty result aborts the
                    // visit.
                    lblNewCode.Text = Global.Select顧客コードNEW();

                    if (lblNewCode.Text == "")
                    {
                        MessageBox.Show("顧客コードを入力してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txtCusCode.Focus();
                        return;
                    }
                }

                //手動なのに顧客コードが違う場合はエラーにする。
                if (p_ManualNumber && txtCusCode.Text != "")
                {
                    long lngInput = 0;
                    // A manual code must parse as a number and be exactly p_CusDigit characters
                    // long. With p_CusDigit 7, both "123456" and "12345A" are rejected.
                    if (!long.TryParse(txtCusCode.Text, out lngInput) || txtCusCode.Text.Length != p_CusDigit)
                    {
                        MessageBox.Show("顧客コードを正しく入力してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txtCusCode.Focus();
                        return;
                    }
                }

                //来店時インセンティブフラグがONの場合
                if (Global.GetHensuData("90085") == "1" && p_ComingCode == "")
                {
                    // The incentive list drops open for the user when setting "90085" is "1" and
                    // no incentive code has been chosen yet.
                    cmbComingIncentive.DroppedDown = true;
                }

                //来店ボタンの背景色を変更
                if (!p_RsvScreenSize)
                {
                    // The font size follows the screen layout: 9 points normally and 15.75 on the
                    // larger layout.
                    btnComing.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold);
                }
                else
                {
                    btnComing.Font = new System.Drawing.Font("Meiryo UI", 15.75F, System.Drawing.FontStyle.Bold);
                }
                // The next click reads this red colour to take the undo branch.
                btnComing.ForeColor = Color.Red;

                //来店時刻をセット
                p_ComingHour = System.DateTime.Now.Hour;
                p_ComingMinute = System.DateTime.Now.Minute;
                // The arrival time is the plain clock, without iTimeAdjust. The hour item is
                // matched with its prefix stripped, and the first match wins; the minute value is
                // used directly as the item index.
                for (int i = 0; i < cmbComingHour.Items.Count; i++)
                {
                    if (cmbComingHour.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == p_ComingHour.ToString())
                    {
                        cmbComingHour.SelectedIndex = i;
                        break;
                    }
                }
                cmbComingMinute.SelectedIndex = p_ComingMinute;

                cmbComingHour.Enabled = true;
                cmbComingMinute.Enabled = true;
                btnPayment.Enabled = true;

                //管理者権限場合のみ、予約訂正登録ボタンを押下可能
                if (lblCusHankyo.Text != "" && Global.GetHensuData("90274") == "1")
                {
                    // Reservation correction is enabled only when lblCusHankyo has text and
                    // setting "90274" is "1".
                    btnRsvReg.Enabled = true;
                }

                //顧客種別Bの場合は、性別ボタンを操作可能にする
                if (lblNew.Visible)
                {
                    // If neither gender button is coloured yet, a default colour is applied: both
                    // stay white when p_GenderSelectMust is set, the male button turns sky blue
                    // when setting "61004" is "1", and otherwise the female button turns pink.
                    // btnF1_Click later reads these colours to write 性別.
                    btnWoman.Enabled = true;
                    btnMan.Enabled = true;

                    //まだ性別を選択していない場合は、未選択時の色をセット
                    if (btnWoman.BackColor == Color.White && btnMan.BackColor == Color.White)
                    {
                        //全員必須強化ならば、白
                        if (p_GenderSelectMust)
                        {
                            btnWoman.BackColor = Color.White;
                            btnMan.BackColor = Color.White;
                            //性別不問じゃなければ、男性の場合は白、女性の場合はピンク
                        }
                        else if (Global.GetHensuData("61004") == "1")
                        {
                            btnWoman.BackColor = Color.White;
                            btnMan.BackColor = Color.LightSkyBlue;
                        }
                        else
                        {
                            btnWoman.BackColor = Color.Pink;
                            btnMan.BackColor = Color.White;
                        }
                    }
                }


                //ラジオボタンを操作可能にする
                rdoNew.Enabled = true;
                // New is preselected here, but an existing first-visit date earlier than the front
                // date overrides it below.
                rdoNew.Checked = true;
                rdoExisting.Enabled = true;

                //既存で初来日があればそちらを表示
                if (dr != null && dr["初来店日"].ToString() != "")
                {
                    DateTime dt1 = default(DateTime);
                    // The stored first-visit date is kept as yyyy/MM/dd text in p_FirstComing and
                    // split into the three combo boxes.
                    p_FirstComing = DateTime.Parse(dr["初来店日"].ToString()).ToString("yyyy/MM/dd");
                    DateTime.TryParse(dr["初来店日"].ToString(), out dt1);

                    cmbFirstComingYear.Text = dt1.Year.ToString();
                    cmbFirstComingMonth.Text = dt1.Month.ToString();
                    cmbFirstComingDay.Text = dt1.Day.ToString();

                    // A first visit before the front date locks the radios on existing. A first
                    // visit on the front date itself leaves them editable.
                    if (dt1 < DateTime.Parse(Global.GetFrontDate()))
                    {
                        rdoNew.Enabled = false;
                        rdoExisting.Enabled = false;
                        rdoExisting.Checked = true;
                    }
                }
                else
                {
                    // With no first-visit date, the combos show the front date while p_FirstComing
                    // takes p_RsvDate.
                    cmbFirstComingYear.Text = DateTime.Parse(Global.GetFrontDate()).Year.ToString();
                    cmbFirstComingMonth.Text = DateTime.Parse(Global.GetFrontDate()).Month.ToString();
                    cmbFirstComingDay.Text = DateTime.Parse(Global.GetFrontDate()).Day.ToString();
                    p_FirstComing = p_RsvDate;
                }

                //新規登録モードの場合、
                if (lblNew.Visible && !lblNewCode.Visible)
                {
                    //手動式の場合＆顧客レコードが存在しない場合は、新規顧客になる
                    lblNewCode.Text = Global.Select顧客コードNEW();
                    // A new customer whose new code is not shown yet gets a freshly generated
                    // code, which is then made visible.
                    lblNewCode.Visible = true;
                }
                else if (lblNew.Visible && p_ManualNumber)
                {
                    //手動式の場合＆顧客レコードが存在しない場合は、新規登録の顧客コードテキストボックスにフォーカス
                    p_NewVisible = true;
                    txtCusName.Focus();
                }
                else if (!lblNew.Visible)
                {
                    //既存顧客の場合は、新規コードは不要
                    lblNewCode.Visible = false;
                }

                //顧客番号が存在する場合はメッセージ表示
                if (txtCusCode.Text != "")
                {
                    // The master row is fetched again to show its stored message, when its display
                    // flag is "1" and the message text is not empty.
                    DataRow dr1 = Global.Select顧客マスタ(txtCusCode.Text);

                    if (dr1 != null && dr1["メッセージ表示区分"].ToString() == "1" && dr1["メッセージ"].ToString() != "")
                    {
                        MessageBox.Show(dr1["メッセージ"].ToString(), "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                //無芸の場合のみ
                //※210200,他店でも購買を見れるよう対応
                if (Global.g_TreatKind == "MUGEI" || Global.g_ShopCode.Substring(0, 7) == "0000212")
                {
                    //コード1,2(一見、未設定)
                    //会員のみ
                    if (!lblNew.Visible && !rdoNew.Checked && long.Parse(txtCusCode.Text) != 1 && long.Parse(txtCusCode.Text) != 2)
                    {
                        // Purchase history opens only for MUGEI treatment or for shop codes
                        // starting with 0000212. It also requires an existing member whose code is
                        // neither 1 nor 2.
                        OpenStorePurchaseHistory();
                    }
                }
            }
            else
            {
                //来店ボタンの背景色をもとに戻す
                if (!p_RsvScreenSize)
                {
                    // Undoing arrival restores the regular font and black text, so the next click
                    // marks arrival again.
                    btnComing.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular);
                }
                else
                {
                    btnComing.Font = new System.Drawing.Font("Meiryo UI", 15.75F, System.Drawing.FontStyle.Regular);
                }
                btnComing.ForeColor = Color.Black;

                //操作不可ににしたので、「現在」を選択する
                cmbComingHour.SelectedIndex = 0;
                // Index 0 of both combos is the "now" entry, and p_ComingHour = -1 marks that no
                // arrival time is set.
                cmbComingMinute.SelectedIndex = 0;

                cmbComingHour.Enabled = false;
                cmbComingMinute.Enabled = false;

                //来店時刻をセット
                p_ComingHour = -1;
                p_ComingMinute = 0;

                btnPayment.Enabled = false;

                if (lblCusHankyo.Text != "" && Global.GetHensuData("90274") == "1")
                {
                    // This is disabled under the same condition that enabled it.
                    btnRsvReg.Enabled = false;
                }

                //顧客種別Bの場合は、性別ボタンを操作不可にする
                btnWoman.Enabled = false;
                btnMan.Enabled = false;

                //ラジオボタンを操作不可にする
                rdoNew.Enabled = false;
                rdoExisting.Enabled = false;

                lblNewCode.Visible = false;
                // Clearing the text lets the next arrival generate a new code again.
                lblNewCode.Text = "";

                //既存で初来日があればそちらを表示
                if (dr != null && dr["初来店日"].ToString() != "")
                {
                    // The first-visit date is shown again from the master, discarding any edits
                    // made in the combos.
                    DateTime dt1 = default(DateTime);
                    p_FirstComing = DateTime.Parse(dr["初来店日"].ToString()).ToString("yyyy/MM/dd");
                    DateTime.TryParse(dr["初来店日"].ToString(), out dt1);

                    cmbFirstComingYear.Text = dt1.Year.ToString();
                    cmbFirstComingMonth.Text = dt1.Month.ToString();
                    cmbFirstComingDay.Text = dt1.Day.ToString();
                }
            }
        }


        /// <summary>
        /// Saves customer master changes in two UPDATEs, refreshes the shared reservation display
        /// and closes the form with DialogResult OK for the caller.
        /// </summary>
        private void btnF1_Click(object sender, EventArgs e)
        {
            /******************************************************
             * 顧客マスタ
             * ・紹介者コード、紹介者名を更新
             ******************************************************/
            //SQL作成
            if (Global.Select顧客マスタ(txtCusCode.Text) == null)
            {
                // An unknown customer code only shows a message; nothing is written and the form
                // stays open.
                MessageBox.Show("顧客コードが不正です。\r\n顧客コードを正しく入力してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // The larger layout (p_RsvScreenSize) reads the W-suffixed controls, and the
                // normal layout reads the standard ones; both paths run the same checks.
                StringBuilder strSQL = new StringBuilder();
                var spc = new List<SqlParameter>();
                //紹介者コードが入力されていたら、マスタチェック
                if (p_RsvScreenSize)
                {
                    // An introducer code must exist in the local master or, failing that, in the
                    // WEB master. An empty code skips the check.
                    if (txtIntroducerCodeW.Text != "" && Global.Select顧客マスタ(txtIntroducerCodeW.Text) == null && Global.Select顧客マスタFromWEB(txtIntroducerCodeW.Text) == null)
                    {
                        MessageBox.Show("紹介者コードが不正です。\r\n紹介者コードを正しく入力してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    //SQLのパラメータ
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者コード", SqlDbType.VarChar), Utility.DbNullChk(txtIntroducerCodeW.Text), 0));
                    // The introducer name comes from the text box when setting "90019" is empty,
                    // and from lblIntroducerName otherwise.
                    if (Global.GetHensuData("90019") == "")
                    {
                        //紹介者
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者", SqlDbType.VarChar), Utility.DbNullChk(txtIntroducerNameW.Text), 0));
                    }
                    else
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者", SqlDbType.VarChar), Utility.DbNullChk(lblIntroducerName.Text), 0));
                    }

                    //顧客コード
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), Utility.DbNullChk(txtCusCode.Text), 0));
                }
                else
                {
                    //紹介者コードが入力されていたら、マスタチェック
                    if (txtIntroducerCode.Text != "" && Global.Select顧客マスタ(txtIntroducerCode.Text) == null && Global.Select顧客マスタFromWEB(txtIntroducerCode.Text) == null)
                    {
                        MessageBox.Show("紹介者コードが不正です。\r\n紹介者コードを正しく入力してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    //SQLのパラメータ
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者コード", SqlDbType.VarChar), Utility.DbNullChk(txtIntroducerCode.Text), 0));
                    if (Global.GetHensuData("90019") == "")
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者", SqlDbType.VarChar), Utility.DbNullChk(txtIntroducerName.Text), 0));
                    }
                    else
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者", SqlDbType.VarChar), Utility.DbNullChk(lblIntroducerName.Text), 0));
                    }

                    //顧客コード
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), Utility.DbNullChk(txtCusCode.Text), 0));

                }

                strSQL.Append("\r\nUPDATE ");
                strSQL.Append("\r\n    顧客マスタ ");
                strSQL.Append("\r\nSET");
                strSQL.Append("\r\n    紹介者コード = @紹介者コード,");
                strSQL.Append("\r\n    紹介者       = @紹介者");
                strSQL.Append("\r\nWHERE");
                strSQL.Append("\r\n    顧客コード   = @顧客コード");
                // The first update runs on its own before the second statement is built.
                Utility.UpdateSQL(strSQL, spc);

                /******************************************************
                 * 顧客マスタ
                 * ・紹介者、誕生日、性別を更新
                 ******************************************************/
                //SQL作成
                strSQL = new StringBuilder();
                // The second update writes 紹介者 again, this time from p_IntroducerName, so that is
                // the value left in the row after both statements run.
                spc = new List<SqlParameter>();
                strSQL.Append("\r\nUPDATE ");
                strSQL.Append("\r\n    顧客マスタ ");
                strSQL.Append("\r\nSET");
                
                
                // WEB送信日 is cleared in the same update.
                strSQL.Append("\r\n    WEB送信日    = NULL,");

                if (p_RsvScreenSize)
                {
                    //紹介者コード
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者コード", SqlDbType.VarChar), Utility.DbNullChk(txtIntroducerCodeW.Text), 0));
                }
                else
                {
                    //紹介者コード
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者コード", SqlDbType.VarChar), Utility.DbNullChk(txtIntroducerCode.Text), 0));
                }
                strSQL.Append("\r\n    紹介者コード = @紹介者コード,");

                //紹介者
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者", SqlDbType.VarChar), Utility.DbNullChk(p_IntroducerName), 0));
                strSQL.Append("\r\n    紹介者       = @紹介者,");

                //誕生年月日
                SetYear();
                // SetYear runs first, so the birth year combo holds its final text before it is
                // read.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生年", SqlDbType.Char), Utility.DbNullChk(cmbBirthYear.Text), 0));
                strSQL.Append("\r\n    誕生年       = @誕生年,");

                spc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生月", SqlDbType.Char), Utility.DbNullChk(cmbBirthMonth.Text), 0));
                strSQL.Append("\r\n    誕生月       = @誕生月,");
                
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生日", SqlDbType.Char), Utility.DbNullChk(cmbBirthDay.Text), 0));
                strSQL.Append("\r\n    誕生日       = @誕生日,");

                //性別
                if (btnWoman.BackColor == Color.Pink)
                {
                    // Gender follows the button colours set in btnComing_Click: a pink woman
                    // button gives "0", a sky-blue man button gives "1", and anything else gives
                    // blank. This is the last SET item, so it carries no trailing comma before
                    // WHERE.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("性別", SqlDbType.Char), "0", 0));
                    strSQL.Append("\r\n    性別         = @性別");
                }
                else if (btnMan.BackColor == Color.LightSkyBlue)
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("性別", SqlDbType.Char), "1", 0));
                    strSQL.Append("\r\n    性別         = @性別");
                }
                else
                {
                    //選択されていない時はブランク
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("性別", SqlDbType.Char), Utility.DbNullChk(""), 0));
                    strSQL.Append("\r\n    性別         = @性別");
                }

                //顧客コード
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), Utility.DbNullChk(txtCusCode.Text), 0));
                strSQL.Append("\r\nWHERE");
                strSQL.Append("\r\n    顧客コード   = @顧客コード");

                Utility.UpdateSQL(strSQL, spc);

                //予約情報マルチ表示が存在していたら、削除する
                Global.MultiDelete();
                // Both multi-display cleanups run before ReservationCheck captures the current
                // state.
                Global.MultiDelete2();

                //チェックボタン押下時点での情報を取得
                ReservationCheck();

                //DialogResult = DialogResult.OK;でチェックボタンの結果取得の処理に渡す用,
                p_CusCode = txtCusCode.Text;

                // p_CusCode and p_EnumRet are set before DialogResult, so the caller can read them
                // once ShowDialog returns.
                p_EnumRet = enumReturn.顧客管理;
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
