/*
 * Resets the reservation registration screen and keeps the customer code and APPCODE button
 * consistent with it. The customer code handler strips the letter A in either case and trims
 * line-break characters from both ends. RsvRegClear clears in three depths set by enumClear. 保持データ
 * stops after the customer-area flags, grids and web reservation fields. 顧客情報全て also clears name,
 * contact, gender, birth and visit fields. Any other value goes on to reset the reservation area,
 * rebuild the six staff slots from p_RsvTime, load staff and default-menu data, assign the chair
 * and disable the action buttons. Every path ends in SetAppCodeButton through the finally block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Drawing;
using GarvaRo.Classes;
using GarvaRo.Forms.ComboitemsName;
using System.Text;
using System.Data;
using GarvaRo.Properties;
using Microsoft.PointOfService;
using C1.Win.C1Input;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using static GarvaRo.Forms.fm_予約登録_お会計;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 予約登録画面
    /// </summary>
    public partial class fm_予約登録 : GarvaRo.Forms.fm_ベース用フォーム
    {
        #region イベント

        /// <summary>
        /// クライアントコード入力文字制限
        /// </summary>
        private void txtCusCode_TextChanged(object sender, EventArgs e)
        {
            /////////////////////////////////////////////////////////////////
            // Web予約の客コードにAが含まれていたため
            txtCusCode.Text = txtCusCode.Text.Replace("A", "").Replace("a", "").Trim(Environment.NewLine.ToCharArray());
        }

        /// <summary>
        ///  APPCODEボタン表示、非表示、ボタン色設定
        /// </summary>
        private void SetAppCodeButton()
        {
            // The button appears only when setting 90254 is "1" and the new-customer label is
            // hidden; otherwise it is hidden.
            if (GarvaRo.Classes.Global.GetHensuData("90254") == "1" &&  ! this.lblNew.Visible)
            {

                    this.btnAppCode.Visible = true;
                   // The check result is a string for the current customer code; only its value
                   // decides the button style below.
                   String errWK =  GarvaRo.Classes.Global.CheckAPPCODE(this.txtCusCode.Text);

                    // An empty result and the two error markers all give the plain button, so a
                    // failed check looks the same as a customer with nothing to flag.
                    if (errWK == "" || errWK == "systemerror" || errWK == "neterror")
                    {
                        this.btnAppCode.Image = Resources.APPCODE;
                        this.btnAppCode.UseVisualStyleBackColor = true;
                        this.btnAppCode.BackColor = System.Drawing.SystemColors.ButtonFace;
                    }
                    else
                    {
                        // Any other returned string, such as a message text, switches to the
                        // highlighted image with a light red background.
                        this.btnAppCode.Image = Resources.APPCODE_Rec;
                        this.btnAppCode.UseVisualStyleBackColor = true;
                        this.btnAppCode.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);

                    }
                
            }
            else
            {
                this.btnAppCode.Visible = false;
            }

        }


        /// <summary>
        /// 予約登録画面初期化共通メソッド
        /// </summary>
        /// <param name="flg">画面クリアの範囲</param>
        private void RsvRegClear(enumClear flg)
        {
            // The try/finally makes SetAppCodeButton run after either early return, after a full
            // clear, and when an exception leaves this method.
            try
            {
                //  入力エリア 
                //--------------------------
                //■顧客選択エリア
                this.lblNew.Visible = false;
                this.lblNewCode.Visible = false;
                txtCusName.ReadOnly = false;
                picBall.Visible = false;
                lblLevel.Visible = false;
                picPostit.Image = Resources.付箋_白;
                txtKana.ReadOnly = false;
                lblAsmobi.Visible = false;
                picAsmobiHope.Visible = false;
                txtTel.ReadOnly = false;
                btnWoman.Enabled = true;
                btnMan.Enabled = true;

                // These introducer, first-visit and visit-history values are reset at every clear
                // level, before the first early return.
                p_IntroducerName = "";
                lblFirstComingIncentiveName.Text = "";
                p_FirstComingCode = "";
                p_ComingHistory1 = "";
                p_ComingCode = "";

                //タブの位置をリセット
                tcStaff.SelectedIndex = 0;

                tcOther.SelectedIndex = 0;
                tcOther.Visible = true;   

                this.lblLastComing.Text = "";
                this.lblLastMainStaff.Text = "";
                lblNominateMark.Visible = false;

                //前回来店情報
                for (int i = dgvLastMenu.Rows.Count - 1; (i >= 0); i--)
                {
                    // Rows are removed from the last index down, so removing a row never shifts a
                    // row still waiting to be removed; the next two grids are emptied the same
                    // way.
                    dgvLastMenu.Rows.RemoveAt(i);
                }

                //予約説明
                for (int i = dgvRsvSituation.Rows.Count - 1; (i >= 0); i--)
                {
                    dgvRsvSituation.Rows.RemoveAt(i);
                }

                //売上履歴
                for (int i = dgvItemHistory.Rows.Count - 1; (i >= 0); i--)
                {
                    dgvItemHistory.Rows.RemoveAt(i);
                }


                //予約HPからの予約のデータ
                p_WebRsvKbn = "";
                // The web and external reservation identifiers are cleared at every level, so none
                // of the previous reservation's web-origin values survive any clear.
                p_RsvCusID = "";
                p_KanzashiRsvID = "";
                p_KanzashiLogID = "";
                p_CloudRsvKbn = "";

                //伝言
                txtMessage.Text = "";

                //顧客選択エリアの初期化
                //指名・時間・メモ内容は画面クリア
                if (flg == enumClear.保持データ)
                {
                    // With 保持データ, name, kana, phone, gender, birth date, introducer and visit time
                    // stay on screen.
                    return;
                }

                txtCusName.Text = "";
                txtKana.Text = "";
                txtTel.Text = "";
                p_TelHidden = "";
                // When gender selection is mandatory, neither button is highlighted; otherwise
                // setting 61004 "1" highlights the man button and any other value highlights the
                // woman button. A full clear later sets both to white again.
                if (p_GenderSelectMust)
                {
                    btnWoman.BackColor = System.Drawing.Color.White;
                    btnMan.BackColor = System.Drawing.Color.White;
                }
                else if (Classes.Global.GetHensuData("61004") == "1")
                {
                    btnWoman.BackColor = System.Drawing.Color.White;
                    btnMan.BackColor = System.Drawing.Color.LightSkyBlue;
                }
                else
                {
                    btnWoman.BackColor = System.Drawing.Color.Pink;
                    btnMan.BackColor = System.Drawing.Color.White;
                }

                cmbBirthYear.Text = "";
                cmbBirthMonth.Text = "";
                cmbBirthDay.Text = "";
                lblAge.Text = "";
                this.lblBirthdayMark.Visible = false;
                // p_RsvScreenSize picks which of the two introducer code boxes is in use, so only
                // that one is cleared.
                if (p_RsvScreenSize) { this.txtIntroducerCodeW.Text = ""; }
                else { this.txtIntroducerCode.Text = ""; }
                lblIntroducerName.Text = "";
                cmbComingIncentive.SelectedIndex = 0;
                lblMemberKbnName.Text = "";
                cmbComingHour.SelectedIndex = 0;
                cmbComingMinute.SelectedIndex = 0;
                cmbComingHour.Enabled = false;
                cmbComingMinute.Enabled = false;
                // An hour of -1 marks that no visit time is set; the minute is just reset to 0.
                p_ComingHour = -1;
                p_ComingMinute = 0;
                rdoNew.Checked = true;
                rdoNew.Enabled = false;
                rdoExisting.Checked = false;
                rdoExisting.Enabled = false;
                // The visit button font is restored to the regular style in the size matching the
                // screen layout.
                if (!p_RsvScreenSize) { btnComing.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular); }
                else { btnComing.Font = new System.Drawing.Font("Meiryo UI", 15.75F, System.Drawing.FontStyle.Regular); }
                btnComing.ForeColor = System.Drawing.Color.Black;
                cmbFirstComingYear.SelectedIndex = 0;
                cmbFirstComingMonth.SelectedIndex = 0;
                cmbFirstComingDay.SelectedIndex = 0;
                p_FirstComing = "";
                // When setting 90274 is "1", these six labels are blanked as well.
                if (GarvaRo.Classes.Global.GetHensuData("90274") == "1")
                {
                    this.label153.Text = "";
                    this.label97.Text = "";
                    this.label5.Text = "";
                    this.label44.Text = "";
                    this.label25.Text = "";
                    this.label35.Text = "";
                }

                //予約情報エリアの初期化
                if (flg == enumClear.顧客情報全て)
                {
                    // With 顧客情報全て, the customer code, reception staff, menus, staff slots and
                    // chair stay as they are.
                    return;
                }

                txtCusCode.Text = "";
                this.lblReceptionName.Text = "";
                p_ReceptionCode = "";
                rdoEarlyDiscountYes.Checked = false;
                rdoEarlyDiscountNo.Checked = true;
                btnRepair.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular);
                btnRepair.ForeColor = System.Drawing.Color.Black;
                // For settings 61002 and 61001, only the exact value "0" selects No; any other
                // value, including an empty one, selects Yes.
                if (GarvaRo.Classes.Global.GetHensuData("61002") == "0") { rdoReservationNo.Checked = true; }
                else { rdoReservationYes.Checked = true; }
                if (GarvaRo.Classes.Global.GetHensuData("61001") == "0") { rdoDesignationNo.Checked = true; }
                else { rdoDesignationYes.Checked = true; }
                lblMenuDetailName.Text = "";
                lblMenuMainName.Text = "";
                lblMenuSub1Name.Text = "";
                lblMenuSub2Name.Text = "";
                lblMenuSub3Name.Text = "";
                lblMenuSub4Name.Text = "";
                lblMenuSub5Name.Text = "";
                txtTimeMain.Text = "";
                txtTimeSub1.Text = "";
                txtTimeSub2.Text = "";
                txtTimeSub3.Text = "";
                txtTimeSub4.Text = "";
                txtTimeSub5.Text = "";
                rdoGenderAllMain.Checked = true;
                rdoGenderAllSub1.Checked = true;
                rdoGenderAllSub2.Checked = true;
                rdoGenderAllSub3.Checked = true;
                rdoGenderAllSub4.Checked = true;
                rdoGenderAllSub5.Checked = true;
                lblStaffSub1NameR.Text = "";
                lblStaffSub2NameR.Text = "";
                lblStaffSub3NameR.Text = "";
                lblStaffSub4NameR.Text = "";
                lblStaffSub5NameR.Text = "";

                //各指名リストの初期化（登録は指名１だけ行う）
                var iHour = -1;
                var iMinute = -1;
                int iStart = 0;
                int tmpStart = 0;
                String[] sta;
                // p_RsvTime must be "hour:minute" with numeric parts, or int.Parse throws; for
                // example "10:30" gives iHour 10, iMinute 30 and iStart 1030.
                sta = p_RsvTime.Split(':');
                iHour = int.Parse(sta[0]);
                iMinute = int.Parse(sta[1]);
                iStart = (iHour*100) + iMinute;
                tmpStart = iStart;

                // Six slots are reset: index 0 is the main staff and 1 to 5 are the sub slots, so
                // p_StaffList needs at least six entries.
                for (int i = 0; i < 6; i++)　// 2020.5.19 予約枠変更対応　4→6
                {
                    p_StaffList[i].Code = "";
                    p_StaffList[i].Time = 0;
                    p_StaffList[i].Hour = iHour;
                    p_StaffList[i].Minute = iMinute;
                    // The end time is built on a fixed date so that passing midnight can be
                    // detected. For example, 23:30 plus 60 minutes gives day 2 at 00:30, and End
                    // becomes 2430. With Time reset to 0, dtEnd equals the start and End equals
                    // Start.
                    p_StaffList[i].dtEnd = DateTime.Parse("2000/01/01 " + p_StaffList[i].Hour +":" + p_StaffList[i].Minute + ":" + "00").AddMinutes(p_StaffList[i].Time);
                    p_StaffList[i].Start =　iStart;
                    if (p_StaffList[i].dtEnd.Day == 2)
                        p_StaffList[i].End = (p_StaffList[i].dtEnd.Hour + 24) * 100 + p_StaffList[i].dtEnd.Minute;
                    else
                        p_StaffList[i].End = (p_StaffList[i].dtEnd.Hour) * 100 + p_StaffList[i].dtEnd.Minute;
                    p_StaffList[i].Waku = 0;
                    p_StaffList[i].GenderHope = "";
                    p_StaffList[i].MenuCode = new List<string>();
                    p_StaffList[i].MenuName = new List<string>();
                    p_StaffList[i].MenuTime = new List<int>();
                }

                // The loop bound comes from the main hour list, but it indexes all six hour lists
                // with the same i, so they need at least as many items. The prefixes are stripped
                // before comparing, so an item such as "翌 1" matches hour 1. If several items
                // match, the last one wins.
                for (int i = 0; i < this.cmbRsvHourMain.Items.Count; i++)
                {                    
                    if (cmbRsvHourMain.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == p_StaffList[0].Hour.ToString()) cmbRsvHourMain.SelectedIndex = i;                  
                    if (cmbRsvHourSub1.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == p_StaffList[1].Hour.ToString()) cmbRsvHourSub1.SelectedIndex = i;
                    if (cmbRsvHourSub2.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == p_StaffList[2].Hour.ToString()) cmbRsvHourSub2.SelectedIndex = i;
                    if (cmbRsvHourSub3.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == p_StaffList[3].Hour.ToString()) cmbRsvHourSub3.SelectedIndex = i;
                    if (cmbRsvHourSub4.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == p_StaffList[4].Hour.ToString()) cmbRsvHourSub4.SelectedIndex = i;
                    if (cmbRsvHourSub5.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == p_StaffList[5].Hour.ToString()) cmbRsvHourSub5.SelectedIndex = i; // 2020.5.19 予約枠変更対応4→6
                }
                // The minute is used directly as the index, so each minute list must hold one item
                // per minute in order; for example, 30 selects index 30.
                cmbRsvMinuteMain.SelectedIndex = p_StaffList[0].Minute;
                cmbRsvMinuteSub1.SelectedIndex = p_StaffList[1].Minute;
                cmbRsvMinuteSub2.SelectedIndex = p_StaffList[2].Minute;
                cmbRsvMinuteSub3.SelectedIndex = p_StaffList[3].Minute;
                cmbRsvMinuteSub4.SelectedIndex = p_StaffList[4].Minute;
                cmbRsvMinuteSub5.SelectedIndex = p_StaffList[5].Minute; // 2020.5.19 予約枠変更対応4→6

                //メインスタッフ情報
                p_StaffList[0].Code = p_StaffCode;
                // The main slot takes the screen's current staff code, and its display name comes
                // from GetYobina.
                p_StaffList[0].Name = GetYobina(p_StaffList[0].Code);
                lblStaffMainNameR.Text = p_StaffList[0].Name;

                DataTable dt = new DataTable();
                List<SqlParameter> p = new List<SqlParameter>();
                StringBuilder sb = new StringBuilder();
                
                // A null 枠数 counts as 1. If no row is found, Waku stays 0 from the loop above and
                // Gender keeps whatever value the slot already had, because the loop does not
                // reset it.
                sb.Append(" SELECT 性別, ISNULL(枠数, 1) AS 枠数 FROM 従業者マスタ WITH(NOLOCK) WHERE 従業者コード = @従業者コード ");
                p.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.Char), p_StaffList[0].Code));

                Utility.SelectSQL(sb, dt, p);
                if (dt.Rows.Count > 0)
                {
                    p_StaffList[0].Gender = dt.Rows[0]["性別"].ToString();
                    p_StaffList[0].Waku = int.Parse(dt.Rows[0]["枠数"].ToString());
                }


                //店舗種別により、フリーのスタッフの場合は指名なし
                if (Classes.Global.g_TreatKind == "DORRIRIA")
                {
                    // In the DORRIRIA store type, a looked-up code starting with "9" forces 指名なし.
                    // This overrides the default set from setting 61001 a few lines up.
                    string strWK = GarvaRo.Classes.Global.SelectStaffCode(p_StaffList[0].Code, true);
                    // An empty lookup result leaves the designation setting unchanged; otherwise a
                    // first character of "9" forces 指名なし.
                    if (strWK != string.Empty)
                    {
                        if (strWK.Substring(0, 1) == "9")
                        {
                            rdoDesignationNo.Checked = true;
                        }
                    }
                    
                }


                //メニュー情報
                DataTable dt2 = new DataTable();
                List<SqlParameter> p2 = new List<SqlParameter>();
                StringBuilder sb2 = new StringBuilder();
                // The default menu is the lowest-coded displayed menu, and a null 分数 becomes 0. If
                // no row exists, the p_Default values keep their earlier contents and the main
                // menu label and time stay blank.
                sb2.Append(@"
SELECT TOP 1 
    技術商品コード,
    技術商品名,
    ISNULL(分数, 0) AS 分数
FROM
    予約技術商品マスタ WITH(NOLOCK)
WHERE
    表示FLG = '1'
ORDER BY
    技術商品コード
");
                Utility.SelectSQL(sb2, dt2, p2);
                if (dt2.Rows.Count > 0)
                {
                    p_DefaultMenuCode = dt2.Rows[0]["技術商品コード"].ToString();
                    p_DefaultMenuName = dt2.Rows[0]["技術商品名"].ToString();
                    p_DefaultMenuMinute = int.Parse(dt2.Rows[0]["分数"].ToString());
                    lblMenuMainName.Text = dt2.Rows[0]["技術商品名"].ToString();
                    txtTimeMain.Text = dt2.Rows[0]["分数"].ToString();
                }

                //予約商品情報
                p_MenuDetailCode.Clear();
                p_MenuDetailName.Clear();
                p_MenuDetailNum.Clear();
                p_MenuDetailCount.Clear();
                p_MenuDetailUnitPrice.Clear();
                p_MenuDetailSetCode.Clear();
                p_MenuDetailSetNum.Clear();
                p_MenuDetailPrice.Clear();

                //施術場所のアサイン
                for (int i = 0; i < p_StaffList.Count; i++)
                {
                    // This loop covers every entry in p_StaffList, not just six, and gives each
                    // the screen's chair. All six chair labels then show slot 0's chair name.
                    p_StaffList[i].ChairCode = p_ChairCode;
                    p_StaffList[i].ChairName = GarvaRo.Classes.Global.SelectChairYobina(p_StaffList[i].ChairCode);
                }
                this.lblChairMainName.Text = p_StaffList[0].ChairName;
                lblChairSub1Name.Text = p_StaffList[0].ChairName;
                lblChairSub2Name.Text = p_StaffList[0].ChairName;
                lblChairSub3Name.Text = p_StaffList[0].ChairName;
                lblChairSub4Name.Text = p_StaffList[0].ChairName;
                lblChairSub5Name.Text = p_StaffList[0].ChairName;
                txtMemo.Text = "";
                txtComment.Text = "";

                //ボタン機能制御
                btnCustomerInfo.Enabled = false;
                btnKarte.Enabled = false;
                btnIntroducer.Enabled = false;
                btnIntroducer.ForeColor = SystemColors.ControlText;
                btnPayment.Enabled = false;
                btnRsvReg.Enabled = false;
                btnRsvCancel.Enabled = false;
                btnComingHistory.Enabled = false;
                btnComingHistoryPrint.Enabled = false;
                // These lines override the gender colors chosen above, so after a full clear both
                // buttons are white and disabled until a customer is chosen.
                btnWoman.BackColor = System.Drawing.Color.White;
                btnMan.BackColor = System.Drawing.Color.White;
                btnWoman.Enabled = false;
                btnMan.Enabled = false;
                // The form is activated before focus is set, so the caret lands in the customer
                // code box ready for the next entry.
                this.Activate();
                txtCusCode.Focus();
            }
            finally
            {

                // The try block hides lblNew first, so by this point the visibility check depends
                // only on setting 90254. After a full clear, CheckAPPCODE receives the emptied
                // customer code.
                SetAppCodeButton();

            }
        }
        #endregion
    }
}
