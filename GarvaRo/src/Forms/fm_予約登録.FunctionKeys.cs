/*
 * Function-key and button handlers for the reservation form, each of which validates, writes to
 * the database and then closes the form with a DialogResult and a p_EnumRet value for the caller
 * to read. Saving (F2, F3) and deleting (F5) first pass a busy check on existing reservations via
 * Global.CheckKanzashi. When setting 90213 is "1", they also update the matching 顧客マスタ_反響 row
 * through UpdateSQL_WEB. The karte and F7 buttons instead write introducer and birth-date fields
 * to 顧客マスタ, and F8 closes without saving. Each handler that closes the form calls
 * Global.MultiDelete and MultiDelete2 first; any failed step returns early with the form still
 * open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;
using GarvaRo.Classes;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : Forms.fm_ベース用フォーム
    {
        #region Event
        /// <summary>
        /// Saves the reservation and hands off to accounting, in this order: screen validation,
        /// busy check, Regist(true), cleanup, then return values. A failure at any step returns
        /// with the form open and no return values set.
        /// </summary>
        private void btnF2_Click(object sender, EventArgs e)
        {
            #region Validate
            // RegistCheck runs first, so an invalid screen never reaches the busy check or any
            // database write.
            if (!RegistCheck())
            {
                return;
            }
            // 予約情報を仮登録状態で更新ログに入れないための対策
            if (p_RsvCode != "" && Global.ColumnChk("予約テーブル", "かんざしログID"))
            {
                // The check applies only to an existing reservation (non-empty p_RsvCode) and only
                // when 予約テーブル has the かんざしログID column; a new reservation skips it. When
                // CheckKanzashi returns false, the user is asked to retry and nothing is saved.
                if (!Global.CheckKanzashi(p_RsvCode))
                {
                    MessageBox.Show("ただいま予約更新中のため会計できません。\r\n少々お待ち頂き、再度ボタンを押してください。", "予約登録",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            #endregion

            #region 登録・印刷
            // Regist(true) performs the save; on false the handler stops here, so cleanup and
            // return values are skipped and the form stays open.
            if (!this.Regist(true))
            {
                return;
            }
            // These cleanup calls run only after a successful save; ConfigReset is called on this
            // path but not on the F3 path.
            Global.MultiDelete();
            Global.MultiDelete2();
            Global.ConfigReset();
            #endregion

            #region 戻り値設定
            // When no customer code was typed, the code shown in lblNewCode is copied into the
            // box, so p_CusCode still hands the caller a code.
            if (this.txtCusCode.Text == "")
            {
                txtCusCode.Text = lblNewCode.Text;
            }
            p_CusCode = txtCusCode.Text;
            // With setting 90213 equal to "1" and a code in lblNewCode, the 反響 row keyed by
            // lblCusHankyo gets that customer code and p_RsvDate as its reservation date.
            if (Global.GetHensuData("90213") == "1" && lblNewCode.Text != "")
            {
                List<SqlParameter> spl = new List<SqlParameter>();
                StringBuilder sbl = new StringBuilder();

                sbl.Append(@"
UPDATE
    顧客マスタ_反響 
SET 
    顧客コード = @顧客コード, 
    予約日 = @予約日 
WHERE
    反響顧客コード = @反響顧客コード 
");
                spl.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), lblNewCode.Text));
                spl.Add(Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.DateTime), p_RsvDate));
                spl.Add(Utility.SqlParameterCreate(new SqlParameter("反響顧客コード", SqlDbType.VarChar), lblCusHankyo.Text));
                Utility.UpdateSQL_WEB(sbl, spl);
            }
            // The caller can tell this outcome apart by p_EnumRet = フロント会計 together with
            // DialogResult.OK.
            p_EnumRet = enumReturn.フロント会計;
            this.DialogResult = DialogResult.OK;
            this.Close();
            #endregion
        }
        /// <summary>
        /// Saves the reservation without going to accounting; it uses the same validation and busy
        /// check as F2, but returns 再描画 and skips ConfigReset.
        /// </summary>
        private void btnF3_Click(object sender, EventArgs e)
        {
            #region Validate
            if (!RegistCheck())
            {
                return;
            }
            
            // 予約情報を仮登録状態で更新ログに入れないための対策
            if (p_RsvCode != "" && Global.ColumnChk("予約テーブル", "かんざしログID"))
            {
                if (!Global.CheckKanzashi(p_RsvCode))
                {
                    MessageBox.Show("ただいま予約更新中のため登録できません。\r\n少々お待ち頂き、再度ボタンを押してください。", "予約登録",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            #endregion

            #region 登録
            if (!this.Regist(true))
            {
                return;
            }
            // Here the 反響 update is gated on a non-empty lblCusHankyo, and the SQL is built in
            // pieces. Example: with lblNewCode empty, the statement becomes SET 予約日 = @予約日 WHERE
            // 反響顧客コード = @反響顧客コード, and only two parameters are passed.
            if (Global.GetHensuData("90213") == "1" && lblCusHankyo.Text != "")
            {
                List<SqlParameter> spl = new List<SqlParameter>();
                StringBuilder sbl = new StringBuilder();

                sbl.Append(@"
UPDATE
    顧客マスタ_反響 
SET 
");
                // The trailing comma in this fragment relies on the 予約日 assignment always
                // following it. This condition and the one at the parameter step must stay
                // identical, or the parameters will not match the SQL.
                if (lblNewCode.Text != "" && lblNew.Visible)
                {
                    sbl.Append(@"
    顧客コード = @顧客コード, 
");
                }
                sbl.Append(@"
            予約日 = @予約日 
WHERE
    反響顧客コード = @反響顧客コード 
");
                if (lblNewCode.Text != "" && lblNew.Visible)
                {
                    spl.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), lblNewCode.Text));
                }
                spl.Add(Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.DateTime), p_RsvDate));
                spl.Add(Utility.SqlParameterCreate(new SqlParameter("反響顧客コード", SqlDbType.VarChar), lblCusHankyo.Text));
                Utility.UpdateSQL_WEB(sbl, spl);
            }
            // Cleanup runs after both the save and the optional 反響 update.
            Global.MultiDelete();
            Global.MultiDelete2();
            #endregion

            #region 戻り値設定
            this.DialogResult = DialogResult.OK;
            p_EnumRet = enumReturn.再描画;
            this.Close();
            #endregion
        }
        /// <summary>
        /// Opens the introducer list for the current customer code as a modal dialog; no return
        /// values are set, so the reservation form stays open afterwards.
        /// </summary>
        private void btnF4_Click(object sender, EventArgs e)
        {
            #region 処理
            fm_紹介者一覧 frm = new fm_紹介者一覧(this.txtCusCode.Text, true);
            frm.ShowDialog();
            #endregion
        }
        private void btnF5_Click(object sender, EventArgs e)
        {
            #region 予約取消確認
            // Deletion uses the same busy check as saving and runs it before the confirmation
            // prompt, so the user is never asked to confirm while the reservation is busy.
            if (p_RsvCode != "" && Global.ColumnChk("予約テーブル", "かんざしログID"))
            {
                // 予約情報を仮登録状態で更新ログに入れないための対策
                if (!Global.CheckKanzashi(p_RsvCode))
                {
                    MessageBox.Show("ただいま予約更新中のため削除できません。\r\n少々お待ち頂き、再度ボタンを押してください。", "予約登録",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // Button2 makes No the default, so pressing Enter cancels the deletion.
            if (MessageBox.Show("予約を取り消してもよろしいですか？", "予約登録",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            // Only when lblNewCode is empty and lblNew is visible does the 反響 row get its 予約日
            // overwritten with the fixed string "1900/01/01 00:00:00".
            if (Global.GetHensuData("90213") == "1" && lblCusHankyo.Text != "")
            {
                DataTable dtl = new DataTable();
                List<SqlParameter> spl = new List<SqlParameter>();
                StringBuilder sbl = new StringBuilder();
                DateTime DateTimeWork = DateTime.Now;

                //  顧客コードが未登録状態から取消の場合には登録する。
                if (lblNewCode.Text == "" && lblNew.Visible)
                {
                    sbl.Append(@"
UPDATE
    顧客マスタ_反響 
SET 
            予約日 = @予約日 
WHERE
    反響顧客コード = @反響顧客コード 
");
                    spl.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), lblNewCode.Text));
                    spl.Add(Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.VarChar), "1900/01/01 00:00:00"));
                    spl.Add(Utility.SqlParameterCreate(new SqlParameter("反響顧客コード", SqlDbType.VarChar), lblCusHankyo.Text));
                    Utility.UpdateSQL_WEB(sbl, spl);
                }

            }
            #endregion

            #region 削除
            // The 反響 update above has already run by this point, so it stays written even when
            // RsvDelete returns false and the form remains open without cleanup.
            if (!RsvDelete())
            {
                return;
            }
            Global.MultiDelete();
            Global.MultiDelete2();
            #endregion

            #region 戻り値設定
            this.DialogResult = DialogResult.OK;
            p_EnumRet = enumReturn.再描画;
            this.Close();
            #endregion
        }
        /// <summary>
        /// Writes introducer and birth-date fields to 顧客マスタ for the current customer, runs cleanup
        /// and ReservationCheck, then closes with カルテ登録 and passes back both the code and the name.
        /// </summary>
        private void btnKarte_Click(object sender, EventArgs e)
        {
            #region Varidate
            // A null result from Select顧客マスタ means no customer row exists. The customer code, and
            // any introducer code that was entered, must resolve before anything is written.
            if (Global.Select顧客マスタ(this.txtCusCode.Text) == null)
            {
                MessageBox.Show("顧客コードが不正です。\r\n顧客コードを正しく入力してください。", "予約登録",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // p_RsvScreenSize selects which introducer box is live: the W box on the large screen,
            // the plain one on the small screen. The same split repeats for the lookup and for the
            // parameter below.
            if (p_RsvScreenSize)    // 大きな予約画面
            {
                if (this.txtIntroducerCodeW.Text != "" && Global.Select顧客マスタ(this.txtIntroducerCodeW.Text) == null)
                {
                    MessageBox.Show("紹介者コードが不正です。\r\n紹介者コードを正しく入力してください。", "Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else    // 小さな予約画面
            {
                if (this.txtIntroducerCode.Text != "" && Global.Select顧客マスタ(this.txtIntroducerCode.Text) == null)
                {
                    MessageBox.Show("紹介者コードが不正です。\r\n紹介者コードを正しく入力してください。", "Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            #endregion

            #region 登録情報取得
            StringBuilder sb = new StringBuilder();
            List<SqlParameter> spl = new List<SqlParameter>();

            if (p_RsvScreenSize) // 大きな予約画面
            {
                // With setting 90019 equal to "1", the KeyUp handler is called directly with null
                // arguments to rerun the introducer lookup. If the box is empty afterwards, the
                // code is treated as rejected and the handler stops without writing.
                if (Global.GetHensuData("90019") == "1" && this.txtIntroducerCodeW.Text != "")  // 紹介者コードチェック
                {
                    txtIntroducerCodeW_KeyUp(null, null);
                    if (txtIntroducerCodeW.Text == "")
                    {
                        return;
                    }
                }
            }
            else    // 小さな予約画面
            {
                if (Global.GetHensuData("90019") == "1" && this.txtIntroducerCode.Text != "")  // 紹介者コードチェック
                {
                    txtIntroducerCode_KeyUp(null, null);
                    if (txtIntroducerCode.Text == "")
                    {
                        return;
                    }
                }
            }

            // WEB送信日 is reset to NULL in the same statement as the edited fields.
            sb.Append(@"
UPDATE
    顧客マスタ
SET
    WEB送信日    = NULL,
    紹介者コード = @紹介者コード,
    紹介者       = @紹介者,
    誕生年       = @誕生年,
    誕生月       = @誕生月,
    誕生日       = @誕生日
WHERE
    顧客コード   = @顧客コード
");
            if (p_RsvScreenSize) // 大きな予約画面
            {
                spl.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者コード", SqlDbType.VarChar), Utility.DbNullChk(this.txtIntroducerCodeW.Text)));
            }
            else    // 小さな予約画面
            {
                spl.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者コード", SqlDbType.VarChar), Utility.DbNullChk(this.txtIntroducerCode.Text)));
            }
            spl.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者", SqlDbType.VarChar), Utility.DbNullChk(this.p_IntroducerName)));
            // SetYear runs before cmbBirthYear.Text is read, so the year parameter reflects
            // whatever SetYear leaves in the combo.
            SetYear();
            spl.Add(Utility.SqlParameterCreate(new SqlParameter("誕生年", SqlDbType.Char), Utility.DbNullChk(cmbBirthYear.Text)));
            spl.Add(Utility.SqlParameterCreate(new SqlParameter("誕生月", SqlDbType.Char), Utility.DbNullChk(cmbBirthMonth.Text)));
            spl.Add(Utility.SqlParameterCreate(new SqlParameter("誕生日", SqlDbType.Char), Utility.DbNullChk(cmbBirthDay.Text)));
            spl.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), Utility.DbNullChk(txtCusCode.Text)));
            Utility.UpdateSQL(sb, spl);
            #endregion

            #region 戻り値設定
            // Cleanup and ReservationCheck happen only after the UPDATE has been issued; p_CusName
            // is returned here but not by F7.
            Global.MultiDelete();
            Global.MultiDelete2();
            ReservationCheck();
            p_CusCode = txtCusCode.Text;
            p_CusName = this.txtCusName.Text;
            p_EnumRet = enumReturn.カルテ登録;
            DialogResult = DialogResult.OK;
            Close();
            #endregion
        }
        /// <summary>
        /// Performs the same validation, introducer lookup and 顧客マスタ UPDATE as the karte button,
        /// but returns 来店履歴 and leaves p_CusName unset.
        /// </summary>
        private void btnF7_Click(object sender, EventArgs e)
        {
            #region Varidate
            if (Global.Select顧客マスタ(this.txtCusCode.Text) == null)
            {
                MessageBox.Show("顧客コードが不正です。\r\n顧客コードを正しく入力してください。", "予約登録",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (p_RsvScreenSize) // 大きな予約画面
            {
                if (this.txtIntroducerCodeW.Text != "" && Global.Select顧客マスタ(this.txtIntroducerCodeW.Text) == null)
                {
                    MessageBox.Show("紹介者コードが不正です。\r\n紹介者コードを正しく入力してください。", "Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else    // 小さな予約画面
            {
                if (this.txtIntroducerCode.Text != "" && Global.Select顧客マスタ(this.txtIntroducerCode.Text) == null)
                {
                    MessageBox.Show("紹介者コードが不正です。\r\n紹介者コードを正しく入力してください。", "Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            #endregion

            #region 登録内容取得
            StringBuilder sb = new StringBuilder();
            List<SqlParameter> spl = new List<SqlParameter>();

            if (p_RsvScreenSize) // 大きな予約画面
            {
                if (Global.GetHensuData("90019") == "1" && this.txtIntroducerCodeW.Text != "")  // 紹介者コードチェック
                {
                    txtIntroducerCodeW_KeyUp(null, null);
                    if (txtIntroducerCodeW.Text == "")
                    {
                        return;
                    }
                }
            }
            else    // 小さな予約画面
            {
                if (Global.GetHensuData("90019") == "1" && this.txtIntroducerCode.Text != "")  // 紹介者コードチェック
                {
                    txtIntroducerCode_KeyUp(null, null);
                    if (txtIntroducerCode.Text == "")
                    {
                        return;
                    }
                }
            }

            sb.Append(@"
UPDATE
    顧客マスタ
SET
    WEB送信日    = NULL,
    紹介者コード = @紹介者コード,
    紹介者       = @紹介者,
    誕生年       = @誕生年,
    誕生月       = @誕生月,
    誕生日       = @誕生日
WHERE
    顧客コード   = @顧客コード
");
            if (p_RsvScreenSize) // 大きな予約画面
            {
                spl.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者コード", SqlDbType.VarChar), Utility.DbNullChk(this.txtIntroducerCodeW.Text)));
            }
            else    // 小さな予約画面
            {
                spl.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者コード", SqlDbType.VarChar), Utility.DbNullChk(this.txtIntroducerCode.Text)));
            }
            spl.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者", SqlDbType.VarChar), Utility.DbNullChk(this.p_IntroducerName)));
            SetYear();
            spl.Add(Utility.SqlParameterCreate(new SqlParameter("誕生年", SqlDbType.Char), Utility.DbNullChk(cmbBirthYear.Text)));
            spl.Add(Utility.SqlParameterCreate(new SqlParameter("誕生月", SqlDbType.Char), Utility.DbNullChk(cmbBirthMonth.Text)));
            spl.Add(Utility.SqlParameterCreate(new SqlParameter("誕生日", SqlDbType.Char), Utility.DbNullChk(cmbBirthDay.Text)));
            spl.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), Utility.DbNullChk(txtCusCode.Text)));
            Utility.UpdateSQL(sb, spl);
            #endregion

            #region 戻り値設定
            Global.MultiDelete();
            Global.MultiDelete2();
            ReservationCheck();
            p_CusCode = txtCusCode.Text;
            p_EnumRet = enumReturn.来店履歴;
            DialogResult = DialogResult.OK;
            Close();
            #endregion
        }
        /// <summary>
        /// Closes without saving. A false result from ChangeCheck means there are unsaved edits;
        /// answering No resets DialogResult to None, so the form is not dismissed, and returns
        /// before cleanup.
        /// </summary>
        public void btnF8_Click(object sender, EventArgs e)
        {
            #region 情報変更チェック
            if (!ChangeCheck())
            {
                DialogResult msgRet = MessageBox.Show("画面情報が変更されていますが未登録です。\r\n登録せずに閉じますか？", "予約登録",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button2);
                if (msgRet == DialogResult.No)
                {
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            Global.MultiDelete();
            Global.MultiDelete2();
            #endregion
            // Cancel separates a plain close from the save, delete and karte paths, which return
            // OK.
            DialogResult = DialogResult.Cancel;
            p_EnumRet = enumReturn.閉じる;
            this.Close();
        }
        /// <summary>
        /// Behaves like F8 but closes with DialogResult.Ignore. Global.EnterFLG is set only when
        /// there were changes and the user agreed to discard them; with no changes the flag is left
        /// untouched.
        /// </summary>
        public void btnF8_Click_Dummy(object sender, EventArgs e)
        {
            #region 情報変更チェック
            if (!ChangeCheck())
            {
                DialogResult msgRet = MessageBox.Show("画面情報が変更されていますが未登録です。\r\n登録せずに閉じますか？", "予約登録",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button2);
                if (msgRet == DialogResult.No)
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                Global.EnterFLG = true;
            }
            Global.MultiDelete();
            Global.MultiDelete2();
            #endregion
            DialogResult = DialogResult.Ignore;
            p_EnumRet = enumReturn.閉じる;
            this.Close();
        }
        /// <summary>
        /// Fills the first-visit date combos when the existing-customer option is checked and
        /// btnComing is red. It uses the stored 初来店日 and locks the combos; failing that, the
        /// management table's 初来店日 with the combos editable; failing that, one month before today.
        /// Any other state just disables the combos.
        /// </summary>
        private void rdoExisting_CheckedChanged(object sender, EventArgs e)
        {
            // 表示状態が予約日変更の場合はDWの情報は変更できないため画面で制御しない。
            if (rdoExisting.Checked && btnComing.ForeColor == Color.Red)
            {
                DataRow drw = Global.Select顧客マスタ(txtCusCode.Text);
                DateTime wdate;
                wdate = new DateTime();
                // DateTime.Parse expects any non-empty stored 初来店日 to be a valid date, whereas the
                // management-table fallback uses TryParse and moves on if parsing fails.
                if (drw != null && drw["初来店日"].ToString() != "")
                {
                    wdate = DateTime.Parse(drw["初来店日"].ToString());
                    this.cmbFirstComingYear.Text = wdate.Year.ToString();
                    this.cmbFirstComingMonth.Text = wdate.Month.ToString();
                    this.cmbFirstComingDay.Text = wdate.Day.ToString();
                    this.cmbFirstComingYear.Enabled = false;
                    this.cmbFirstComingMonth.Enabled = false;
                    this.cmbFirstComingDay.Enabled = false;
                }
                else
                {
                    string strWork = Global.getdata_managementTable("初来店日");
                    if (strWork != "" && DateTime.TryParse(strWork, out wdate))
                    {
                        this.cmbFirstComingYear.Text = wdate.Year.ToString();
                        this.cmbFirstComingMonth.Text = wdate.Month.ToString();
                        this.cmbFirstComingDay.Text = wdate.Day.ToString();
                    }
                    else
                    {
                        // AddMonths clamps the day to the target month's length; for example, day
                        // 31 in a month that follows a 30-day month yields day 30.
                        this.cmbFirstComingYear.Text = DateTime.Now.AddMonths(-1).Year.ToString();
                        this.cmbFirstComingMonth.Text = DateTime.Now.AddMonths(-1).Month.ToString();
                        this.cmbFirstComingDay.Text = DateTime.Now.AddMonths(-1).Day.ToString();
                    }
                    this.cmbFirstComingYear.Enabled = true;
                    this.cmbFirstComingMonth.Enabled = true;
                    this.cmbFirstComingDay.Enabled = true;
                }
            }
            else
            {
                this.cmbFirstComingYear.Enabled = false;
                this.cmbFirstComingMonth.Enabled = false;
                this.cmbFirstComingDay.Enabled = false;
            }
            // The sender is cast to RadioButton, so this handler must be wired to a radio button's
            // event.
            ChangeRadioButtonColor((RadioButton)sender);
        }
        #endregion
    }
}
