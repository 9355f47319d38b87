/*
 * Handles key-up on the customer code box of the reservation form. On Enter, or when called with a
 * null event, it resolves the typed value to one customer row and fills the screen from it. On
 * Enter with an empty box it switches the form to new-customer entry, and on any other key it
 * disables the customer-dependent buttons until a code is confirmed again. A value without a
 * hyphen is looked up as a customer code, locally and then optionally from the web source; a value
 * with a hyphen is searched as a phone number. Form fields such as p_ManualNumber, p_CusCode,
 * p_CusKizon and p_CusCodeKeyUpControl steer the branches, and SetAppCodeButton runs after every
 * pass through the try block.
 */
using C1.Win.C1Input;
using Microsoft.PointOfService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Timers;
using System.Windows.Forms;

using GarvaRo.Classes;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 予約登録画面
    /// </summary>
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        #region "イベント
        /// <summary>
        /// 顧客コード入力チェック
        /// </summary>
        public void txtCusCode_KeyUp(object sender, KeyEventArgs e)
        {
            // Set on every call, before any early exit, including the swallowed Enter just below;
            // nothing in this handler clears it again.
            p_CusCodeKeyUpFlg = true;

            // An Enter that arrives while Global.EnterFLG is set is consumed once: the flag is
            // cleared and the handler returns, so the following Enter is processed normally. This
            // return sits before the try block, so SetAppCodeButton is not called for it. The e !=
            // null test is needed because a null event is treated as Enter further down.
            if (e != null && e.KeyCode == Keys.Return && Global.EnterFLG)
            {
                Global.EnterFLG = false;
                return;
            }

            try
            {
                // Main path: a real Enter, or a call with a null event, while the box holds text.
                // Passing a null event therefore runs the full lookup from code without any key
                // press.
                if ((e == null || e.KeyCode == Keys.Return) && txtCusCode.Text != "")
                {
                    // In automatic-numbering mode the customer section is cleared on every lookup.
                    // When an existing customer was on screen (p_CusKizon) and the code has
                    // changed, the buttons tied to that customer are disabled first.
                    if (!p_ManualNumber)
                    {

                        if (p_CusKizon && txtCusCode.Text != p_CusCode)
                        {
                            // Clearing p_RsvCode together with disabling payment and cancel means
                            // the form no longer refers to the reservation that was loaded for the
                            // previous customer.
                            p_RsvCode = "";
                            btnCustomerInfo.Enabled = false;
                            btnKarte.Enabled = false;
                            btnIntroducer.Enabled = false;
                            btnIntroducer.ForeColor = SystemColors.ControlText;
                            btnPayment.Enabled = false;
                            btnRsvCancel.Enabled = false;
                            btnComingHistory.Enabled = false;
                            btnComingHistoryPrint.Enabled = false;
                            //MyMotto追加 20220328
                            DigestionCheck(txtCusCode.Text);
                            //ここまで

                            btnWoman.BackColor = Color.White;
                            // Both gender buttons go back to white and disabled; they are
                            // recolored only after a customer row has been found.
                            btnMan.BackColor = Color.White;
                            btnWoman.Enabled = false;
                            btnMan.Enabled = false;
                        }


                        // Runs on every lookup in this mode, even when the code has not changed,
                        // so the fields below are always refilled from the row just read.
                        RsvRegClear(enumClear.顧客情報全て);


                    }
                    else
                    {
                        // In manual-numbering mode only the held data is cleared, and only when
                        // the code differs from p_CusCode and p_CusCode is not the literal 新規; an
                        // unchanged code keeps what is held.
                        if (txtCusCode.Text != p_CusCode && p_CusCode != "新規")
                            RsvRegClear(enumClear.保持データ);
                    }

                    // The message and level are captured from whichever row is found. The web path
                    // blanks メッセージ and never sets レベル3, so a customer taken from the web shows no
                    // message and no level label.
                    string メッセージ = "";
                    string レベル3 = "";

                    StringBuilder stb = new StringBuilder();
                    List<SqlParameter> param = new List<SqlParameter>();
                    DataTable dtb = new DataTable();
                    DataRow dtr = null;

                    DataTable dtbWeb = new DataTable();
                    // Marks that dtr came from the web source. The introducer name is then taken
                    // from 紹介者名, which is filled by a second web lookup, instead of from the row's
                    // 紹介者 column.
                    bool web飛んでるFLG = false;
                    string 紹介者名 = "";


                    // A code made only of eight or ten zeros ends the handler with no lookup,
                    // after the clearing above; the finally block still runs.
                    if (txtCusCode.Text == "00000000" || txtCusCode.Text == "0000000000")
                        return;

                    // The hyphen decides the kind of search: without one the text is a customer
                    // code, with one it is searched as a phone number.
                    if (!txtCusCode.Text.Contains("-"))
                    {
                        // The box is overwritten with the result of CorrectCusCode before the
                        // lookup, so the user sees the code in its corrected form; an empty result
                        // ends the handler.
                        txtCusCode.Text = Global.CorrectCusCode(txtCusCode.Text);

                        if (txtCusCode.Text == "")
                            return;

                        dtr = Global.Select顧客マスタ(txtCusCode.Text);

                        if (dtr != null)
                        {
                            // A customer whose 未使用_FLG is 1 is refused: the box is cleared and
                            // p_CusCodeKeyUpControl is set. That flag makes the next Enter key-up
                            // with an empty box, such as one that can follow dismissing this
                            // message with Enter, be skipped once instead of switching the form to
                            // new-customer entry.
                            if (dtr["未使用_FLG"].ToString() == "1")
                            {
                                MessageBox.Show("顧客表示が[非表示]に設定されています。\r\n顧客表示を変更する際は、顧客管理画面にて設定変更してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtCusCode.Text = "";
                                p_CusCodeKeyUpControl = true;

                                return;
                            }


                            メッセージ = dtr["メッセージ"].ToString();

                            レベル3 = dtr["レベル3"].ToString();

                        }


                        // Only when the local master has no row is the web source consulted, and
                        // only when the management table's 顧客自動取得 column is 1.
                        if (dtr == null)
                        {

                            //Webが取れない場合がある
                            stb = new StringBuilder();
                            stb.Append(" SELECT 顧客自動取得 FROM 管理テーブル WITH(NOLOCK) ");
                            dtb = new DataTable();
                            Utility.SelectSQL(stb, dtb, null);

                            // Rows[0] is read directly, so 管理テーブル must return at least one row;
                            // with none this throws, and the exception leaves the handler after
                            // the finally block.
                            if (dtb.Rows[0]["顧客自動取得"].ToString() == "1")
                            {
                                // When the connection check fails the code cannot be checked
                                // against the web. The prompt defaults to No, which clears the box
                                // and ends. Yes carries on with dtr still null, so in
                                // automatic-numbering mode the not-found warning still follows,
                                // while in manual-numbering mode the code becomes the new
                                // customer's number.
                                if (!NetworkConnectCheck())
                                {
                                    if (MessageBox.Show("入力した顧客コードは回線異常のため重複チェックはされていません。\r\n正しい顧客コードですか？", "予約登録", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                    {
                                        txtCusCode.Text = "";
                                        return;
                                    }
                                }
                                else
                                {
                                    // メッセージ is blanked so nothing from the local attempt is shown.
                                    // Insert顧客マスタFromWEB is called with the row before the
                                    // decryption steps below, so it receives the field values as
                                    // fetched.
                                    dtr = Global.Select顧客マスタFromWEB(txtCusCode.Text);
                                    メッセージ = "";
                                    if (dtr != null)
                                    {
                                        web飛んでるFLG = true;
                                        // Refreshed on every web hit, immediately before the
                                        // insert call.
                                        Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード = Global.ColumnChkWeb("ペットマスタ_顧客", "家族コード");                                        
                                        Global.Insert顧客マスタFromWEB(dtr, "");
                                                                               
                                        //暗号コード
                                        var 暗号コード = dtr["暗号コード"].ToString();
                                        // Phone number and the three birth fields are decrypted in
                                        // place with the row's 暗号コード as the key. A null result
                                        // from DeCrypt becomes an empty string, so the later
                                        // assignments to the phone box and birth combos receive
                                        // text.
                                        var cryptlight = new Cryptlight();
                                        dtr["電話番号"] = cryptlight.DeCrypt(暗号コード, dtr["電話番号"].ToString()) ?? "";
                                        dtr["誕生年"] = cryptlight.DeCrypt(暗号コード, dtr["誕生年"].ToString()) ?? "";
                                        dtr["誕生月"] = cryptlight.DeCrypt(暗号コード, dtr["誕生月"].ToString()) ?? "";
                                        dtr["誕生日"] = cryptlight.DeCrypt(暗号コード, dtr["誕生日"].ToString()) ?? "";
                                       
                                        // The introducer is looked up as a second web customer by
                                        // its code, and its 顧客名 is kept in 紹介者名 for the display
                                        // further down. If that lookup returns nothing the name
                                        // stays empty.
                                        if (dtr["紹介者コード"] != null && dtr["紹介者コード"].ToString() != "")
                                        {
                                            var dtr_shoukai = Global.Select顧客マスタFromWEB(dtr["紹介者コード"].ToString());
                                            if (dtr_shoukai != null)
                                            {
                                                紹介者名 = dtr_shoukai["顧客名"].ToString();
                                            }
                                        }
                                    }
                                }
                            }

                        }

                    }
                    else
                    {
                        // Phone search. No rows leaves dtr null and falls through to the not-found
                        // handling; exactly one row is used directly; several rows open fm_顧客選択,
                        // and only an OK result proceeds, reloading the chosen customer by its
                        // code. Cancelling ends the handler.
                        dtb = Global.Select顧客マスタ_Tel(txtCusCode.Text);

                        if (dtb != null && dtb.Rows.Count > 0)
                        {
                            if (dtb.Rows.Count > 1)
                            {
                                fm_顧客選択 nextForm = new fm_顧客選択("顧客マスタ_電話番号", txtCusCode.Text);

                                //フォームを表示し、戻り値がDialogResult.OKならば
                                if (nextForm.ShowDialog() == DialogResult.OK)
                                {
                                    dtr = Global.Select顧客マスタ(nextForm.p_Code);
                                    // The reload result is indexed at once, so nextForm.p_Code
                                    // must name a customer that Select顧客マスタ can find.
                                    メッセージ = dtr["メッセージ"].ToString();
                                    レベル3 = dtr["レベル3"].ToString();
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                dtr = dtb.Rows[0];
                                メッセージ = dtr["メッセージ"].ToString();
                                レベル3 = dtr["レベル3"].ToString();
                            }
                        }
                    }

                    // Customer codes whose numeric value is 1 or 2 hide the other-info tab and the
                    // used-check button; any other code, and any hyphenated entry, shows them. For
                    // example 00000001 parses to 1 and hides them. The text must be numeric here,
                    // because long.Parse throws on anything else.
                    if (txtCusCode.Text != "" && !txtCusCode.Text.Contains("-") && (long.Parse(txtCusCode.Text) == 1 || long.Parse(txtCusCode.Text) == 2))
                    {
                        tcOther.Visible = false;
                        btnUsedCheck.Visible = false;
                    }
                    else
                    {
                        tcOther.Visible = true;
                        btnUsedCheck.Visible = true;
                    }


                    // Not found in automatic-numbering mode, unless fm_読み検索.p_Hankyo is set: warn,
                    // clear the box, disable the visit button and stop. In manual-numbering mode
                    // the typed code instead becomes the new customer's number, shown in
                    // lblNewCode, and the box is emptied.
                    if (!p_ManualNumber && dtr == null && txtCusCode.Text != "00000000" && txtCusCode.Text != "0000000000" && !fm_読み検索.p_Hankyo)
                    {
                        MessageBox.Show("顧客情報が見つかりません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtCusCode.Text = "";
                        btnComing.Enabled = false;

                        return;
                    }
                    else if (p_ManualNumber && dtr == null && txtCusCode.Text != "00000000" && txtCusCode.Text != "0000000000")
                    {
                        lblNew.Visible = true;
                        lblNewCode.Visible = true;
                        lblNewCode.Text = txtCusCode.Text;
                        txtCusCode.Text = "";
                    }

                    // Reached for a found customer, a new manual number, or the p_Hankyo case.
                    btnComing.Enabled = true;

                    // For a new manual number or p_Hankyo no customer fields are filled; the name
                    // box gets focus and btnComing is clicked from code. PerformClick raises Click
                    // only on an enabled button, which is why btnComing is enabled just before
                    // this.
                    if ((p_ManualNumber && dtr == null) || fm_読み検索.p_Hankyo)
                    {
                        btnRsvReg.Enabled = true;
                        txtCusName.Focus();
                        btnComing.PerformClick();
                    }
                    else
                    {
                        // From here on dtr is a found customer row; the new-number labels left by
                        // an earlier manual entry are hidden.
                        lblNew.Visible = false;
                        lblNewCode.Visible = false;
                        lblNewCode.Text = "";

                        btnCustomerInfo.Enabled = true;
                        btnKarte.Enabled = true;

                        // The introducer button is enabled and drawn in red only when
                        // IntroducerCheck returns true; otherwise it is disabled and goes back to
                        // the default text color.
                        if (IntroducerCheck())
                        {
                            btnIntroducer.Enabled = true;
                            btnIntroducer.ForeColor = Color.Red;
                        }
                        else
                        {
                            btnIntroducer.Enabled = false;
                            btnIntroducer.ForeColor = SystemColors.ControlText;
                        }

                        btnRsvReg.Enabled = true;
                        btnComingHistory.Enabled = true;
                        btnComingHistoryPrint.Enabled = true;

                        //MyMotto追加
                        DigestionCheck(txtCusCode.Text);

                        btnComing.Enabled = true;

                        // Replaces the typed text with the stored customer code. After a phone
                        // search the box thus holds a code without a hyphen, which the long.Parse
                        // checks and the code-keyed queries below rely on.
                        if (!fm_読み検索.p_Hankyo)
                            txtCusCode.Text = dtr["顧客コード"].ToString();

                        // Carriage returns and line feeds are removed so the stored name shows on
                        // one line in the box; the box is then made read-only.
                        txtCusName.Text = dtr["顧客名"].ToString().Replace("\r", "").Replace("\n", "");
                        txtCusName.ReadOnly = true;

                        #region "顧客ボール"
                        // 顧客区分 01, 02 and 03 choose the blue, yellow and red ball images; any
                        // other value, including an empty one, hides the ball.
                        if (dtr["顧客区分"].ToString() == "01")
                        {
                            picBall.Visible = true;

                            picBall.Image = Properties.Resources.青;
                        }
                        else if (dtr["顧客区分"].ToString() == "02")
                        {
                            picBall.Visible = true;

                            picBall.Image = Properties.Resources.黄;
                        }
                        else if (dtr["顧客区分"].ToString() == "03")
                        {
                            picBall.Visible = true;

                            picBall.Image = Properties.Resources.赤;
                        }
                        else
                        {
                            picBall.Visible = false;
                        }
                        #endregion
                        #region "レベル3"
                        // The level label is shown only when レベル3 is not empty, so it is never
                        // shown for a row taken from the web.
                        if (レベル3 != "")
                        {
                            lblLevel.Text = レベル3;
                            lblLevel.Visible = true;

                        }
                        else
                        {
                            lblLevel.Visible = false;
                        }
                        #endregion

                        txtKana.Text = dtr["カナ名"].ToString();
                        txtKana.ReadOnly = true;

                        // 20210817 ASMOBI統合に際して、"90023"（会員制フラグ）を"90025"（asmobi導入FLG）に変更
                        if (Global.GetHensuData("90025") == "1")
                        {
                            // 会員フラグ
                            if (dtr["BEST会員FLG"].ToString() == "1")
                            {
                                // The three flag checks run in order and each overwrites the
                                // label, so the last true one wins: a row with both the member
                                // flag and the withdrawal flag set shows the withdrawal text. When
                                // no flag is set, the label is not touched here.
                                lblAsmobi.Text = "asmobi会員";
                                lblAsmobi.BackColor = Color.FromArgb(255, 255, 132);
                                lblAsmobi.Visible = true;
                            }
                            // 退会フラグ
                            if (dtr["BEST退会FLG"].ToString() == "1")
                            {
                                lblAsmobi.Text = "asmobi退会";
                                lblAsmobi.BackColor = Color.FromArgb(181, 227, 231);
                                lblAsmobi.Visible = true;
                            }
                            // 会員拒否フラグ
                            if (dtr["BEST会員拒否FLG"].ToString() == "1")
                            {
                                lblAsmobi.Text = "asmobi会員拒否";
                                lblAsmobi.BackColor = Color.Silver;
                                lblAsmobi.Visible = true;
                            }
                        }



                        //電話番号表示欄を使用するか
                        string 非表示 = Global.GetHensuData("61013");
                        // When the setting string contains T the phone box is hidden. It is not
                        // made visible again in this handler, so it stays hidden for later
                        // lookups.
                        if (非表示.Contains("T"))
                            txtTel.Visible = false;

                        // A WinForms control's Visible also reads false while any parent is
                        // hidden. When the box is not visible, the number is kept in p_TelHidden
                        // instead of being shown.
                        if (txtTel.Visible)
                        {
                            txtTel.Text = dtr["電話番号"].ToString();
                            txtTel.ReadOnly = true;
                        }
                        else
                        {
                            p_TelHidden = dtr["電話番号"].ToString();
                        }

                        // A gender other than 0 or 1 highlights neither button when
                        // p_GenderSelectMust is set. Otherwise 0 highlights woman, 1 highlights
                        // man, and any other value follows setting 61004: for example, an empty
                        // gender with 61004 equal to 1 fails the second test and highlights man,
                        // while any other value of 61004 highlights woman.
                        if (dtr["性別"].ToString() != "0" && dtr["性別"].ToString() != "1" && p_GenderSelectMust)
                        {
                            btnWoman.BackColor = Color.White;
                            btnMan.BackColor = Color.White;
                        }
                        else if (dtr["性別"].ToString() == "0" || (dtr["性別"].ToString() != "1" && Global.GetHensuData("61004") != "1"))
                        {
                            btnWoman.BackColor = Color.Pink;
                            btnMan.BackColor = Color.White;
                        }
                        else
                        {
                            btnWoman.BackColor = Color.White;
                            btnMan.BackColor = Color.LightSkyBlue;
                        }

                        // Gender is display-only for a found customer; both buttons are disabled
                        // whichever one is highlighted.
                        btnWoman.Enabled = false;
                        btnMan.Enabled = false;

                        DateTime dt = new DateTime();
                        // p_ComingHistory1 is set only when 来店履歴1 parses as a date; otherwise it
                        // keeps its previous value. It later decides the first-visit display for
                        // one treatment kind.
                        if (DateTime.TryParse(dtr["来店履歴1"].ToString(), out dt))
                        {
                            p_ComingHistory1 = dt.ToString("yyyy/MM/dd");
                        }

                        // The three birth combos are filled by text, and SetAge is called only
                        // after all three have been set.
                        cmbBirthYear.Text = dtr["誕生年"].ToString();
                        cmbBirthMonth.Text = dtr["誕生月"].ToString();
                        cmbBirthDay.Text = dtr["誕生日"].ToString();

                        SetAge();//年齢表示

                        //"紹介者
                        if (p_RsvScreenSize)
                        {
                            // The introducer code goes to the wide or normal layout's box
                            // depending on p_RsvScreenSize, and the box is cleared first so a
                            // customer without one shows nothing. A DBNull column value is never
                            // null but gives an empty ToString, which the second test catches.
                            txtIntroducerCodeW.Text = "";
                            if (dtr["紹介者コード"] != null && dtr["紹介者コード"].ToString() != "")
                            {
                                txtIntroducerCodeW.Text = dtr["紹介者コード"].ToString();
                            }
                        }
                        else
                        {
                            txtIntroducerCode.Text = "";
                            if (dtr["紹介者コード"] != null && dtr["紹介者コード"].ToString() != "")
                            {
                                txtIntroducerCode.Text = dtr["紹介者コード"].ToString();
                            }
                        }

                        // Every introducer name output, including p_IntroducerName, is cleared
                        // before being refilled from one of the two sources below.
                        lblIntroducerName.Text = "";

                        if (p_RsvScreenSize)
                            txtIntroducerNameW.Text = "";
                        else
                            txtIntroducerName.Text = "";

                        p_IntroducerName = "";
                        // Local rows supply the name from their 紹介者 column; web rows use 紹介者名 from
                        // the second web lookup. Only the labels get the 様 suffix; the text boxes
                        // and p_IntroducerName hold the bare name.
                        if (!web飛んでるFLG)
                        {
                            if (dtr["紹介者"] != null && dtr["紹介者"].ToString() != "")
                            {
                                lblIntroducerName.Text = dtr["紹介者"].ToString();

                                if (p_RsvScreenSize)
                                    txtIntroducerNameW.Text = dtr["紹介者"].ToString();
                                else
                                    txtIntroducerName.Text = dtr["紹介者"].ToString();

                                p_IntroducerName = dtr["紹介者"].ToString();

                                if (lblIntroducerName.Text != "")
                                {
                                    lblIntroducerName.Text = lblIntroducerName.Text + " 様";
                                    lblIntroducerName2.Text = lblIntroducerName.Text; //mymotto
                                }
                            }
                        }
                        else if (紹介者名 != "")
                        {
                            lblIntroducerName.Text = 紹介者名 + " 様";
                            lblIntroducerName2.Text = lblIntroducerName.Text; //mymotto
                            if (p_RsvScreenSize)
                                txtIntroducerNameW.Text = 紹介者名;
                            else
                                txtIntroducerName.Text = 紹介者名;
                            p_IntroducerName = 紹介者名;
                        }

                        //"会員区分
                        if (dtr["会員区分"].ToString() != "")
                        {
                            // An empty 会員区分 leaves the label as it was instead of clearing it.
                            lblMemberKbnName.Text = Global.SelectMemberKbnName(dtr["会員区分"].ToString());
                        }

                        #region "来店動機"
                        stb = new StringBuilder();
                        param = new List<SqlParameter>();
                        dtb = new DataTable();

                        // The row's visit-motive code is resolved to its name. When no master row
                        // matches, both p_FirstComingCode and the label are emptied, so the code
                        // is kept only if it exists in 来店動機マスタ.
                        param.Add(Utility.SqlParameterCreate(new SqlParameter("来店動機コード", SqlDbType.VarChar), dtr["来店動機"].ToString(), 0, 0));

                        stb.Append(" SELECT 来店動機 FROM 来店動機マスタ WITH(NOLOCK) WHERE 来店動機コード = @来店動機コード ");

                        Utility.SelectSQL(stb, dtb, param);

                        if (dtb.Rows.Count > 0)
                        {
                            p_FirstComingCode = dtr["来店動機"].ToString();
                            lblFirstComingIncentiveName.Text = dtb.Rows[0]["来店動機"].ToString();
                        }
                        else
                        {
                            p_FirstComingCode = "";
                            lblFirstComingIncentiveName.Text = "";
                        }
                        #endregion

                        //"前払金残額
                        SetPrepaidZan();//202305220157-メッセージチェック前移動（顧客違いの残額チェックを次のキーアップイベントまで持ち越さない様に）

                        //"メッセージ
                        this.txtMessage.Text = メッセージ;
                        #region "直近チケット"

                        // The last sale is the one with the highest 伝票コード for this customer. The
                        // inner join to 従業者マスタ skips sales whose main staff code has no match in
                        // that master.
                        stb = new StringBuilder();
                        param = new List<SqlParameter>();
                        dtb = new DataTable();
                        param.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), txtCusCode.Text, 0, 0));
                        stb.Append(@"
SELECT TOP 1 
    uri.伝票コード,
    uri.売上日,
    uri.指名区分,
    ju.呼名 
FROM 
    売上テーブル AS uri WITH(NOLOCK)
    INNER JOIN 従業者マスタ AS ju WITH(NOLOCK) ON
        uri.主担当者コード = ju.従業者コード
WHERE
    uri.顧客コード = @顧客コード
ORDER BY
    伝票コード DESC
");
                        Utility.SelectSQL(stb, dtb, param);
                        string 直近伝票 = "";

                        if (dtb.Rows.Count > 0)
                        {
                            直近伝票 = dtb.Rows[0]["伝票コード"].ToString();

                            if (dtb.Rows[0]["売上日"].ToString() != "")
                            {
                                // The last visit is shown with its weekday, then with the days
                                // before the reservation date when p_RsvDate is set. For example,
                                // a reservation date nine days after the sale date appends (9日前);
                                // ts.Days keeps whole days only and becomes negative when the sale
                                // is later than the reservation date.
                                lblLastComing.Text = DateTime.Parse(dtb.Rows[0]["売上日"].ToString()).ToString("yyyy/MM/dd(ddd)");

                                if (p_RsvDate != "")
                                {
                                    TimeSpan ts = DateTime.Parse(p_RsvDate) - DateTime.Parse(dtb.Rows[0]["売上日"].ToString());
                                    lblLastComing.Text += "　(" + ts.Days.ToString() + "日前)";
                                }
                            }

                            // The nomination mark is only ever turned on here; a sale whose 指名区分
                            // is not 1 leaves it as it was.
                            lblLastMainStaff.Text = dtb.Rows[0]["呼名"].ToString();
                            if (dtb.Rows[0]["指名区分"].ToString() == "1")
                            {
                                lblNominateMark.Visible = true;
                            }
                        }

                        // The last sale's detail lines are loaded only for codes other than 1 and
                        // 2, and only when a last sale was found.
                        if (long.Parse(txtCusCode.Text) != 1 && long.Parse(txtCusCode.Text) != 2)
                        {
                            if (直近伝票 != "")
                            {
                                stb = new StringBuilder();
                                param = new List<SqlParameter>();
                                dtb = new DataTable();
                                param.Add(Utility.SqlParameterCreate(new SqlParameter("伝票コード", SqlDbType.VarChar), 直近伝票, 0, 0));
                                // The amount is the two distributed amounts plus tax; a zero
                                // discount becomes NULL so the grid cell shows blank. Discount
                                // reasons are left-joined, but lines whose product or staff is
                                // missing from their masters are dropped by the inner joins.
                                stb.Append(@"
SELECT
    gi.技術商品名,
    mei.主技術者分配額 + mei.明細者分配額 + mei.消費税 AS 金額,
    CASE WHEN mei.値引額 <> 0 THEN mei.値引額 ELSE NULL END AS 値引額,
    nbk1.コード名,
    CASE WHEN mei.値引額_2 <> 0 THEN mei.値引額_2 ELSE NULL END AS 値引額_2,
    nbk2.コード名 AS コード名2,
    ju.呼名,
    CASE WHEN mei.明細指名区分 = '1' THEN '指名' ELSE ' ' END AS 指名
FROM
    売上明細テーブル AS mei WITH(NOLOCK)
    LEFT JOIN 値引理由マスタ AS nbk1 WITH(NOLOCK) ON 
        mei.値引理由 = nbk1.コード
    LEFT JOIN 値引理由マスタ AS nbk2 WITH(NOLOCK) ON 
        mei.値引理由_2 = nbk2.コード
    INNER JOIN 技術商品マスタ AS gi WITH(NOLOCK) ON 
        mei.技術商品コード = gi.技術商品コード
    INNER JOIN 従業者マスタ AS ju WITH(NOLOCK) ON 
        mei.明細担当者コード = ju.従業者コード
WHERE
    mei.伝票コード = @伝票コード
ORDER BY
    行No ASC
");
                                Utility.SelectSQL(stb, dtb, param);

                                if (dtb.Rows.Count > 0)
                                {
                                    // Grid columns are bound by position to the result columns, so
                                    // the grid's column order must match the SELECT list, and the
                                    // grid must not have more columns than the query returns or
                                    // dtb.Columns[i] throws. With no rows the grid is not rebound.
                                    for (int i = 0; i < this.dgvLastMenu.Columns.Count; i++)
                                        this.dgvLastMenu.Columns[i].DataPropertyName = dtb.Columns[i].ToString();

                                    this.dgvLastMenu.DataSource = dtb;
                                }
                            }
                        }

                        #endregion
                        #region "予約状況"

                        // The reservation list, like the other history lists, is skipped for codes
                        // whose numeric value is 1 or 2.
                        if (long.Parse(txtCusCode.Text) != 1 && long.Parse(txtCusCode.Text) != 2)
                        {
                            stb = new StringBuilder();
                            param = new List<SqlParameter>();
                            dtb = new DataTable();
                            param.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), txtCusCode.Text, 0, 0));
                            // Active and cancelled reservations are merged, active rows carrying
                            // an empty キャンセル日; UNION also drops rows identical in every column.
                            // The sort is on the formatted text, which still orders by date
                            // because style 111 gives a zero-padded yyyy/mm/dd prefix; the weekday
                            // letter comes from DATENAME and so follows the server's language
                            // setting.
                            stb.Append(@"
SELECT
    CONVERT(NVARCHAR, yo.予約日, 111) + '(' + LEFT(DATENAME(WEEKDAY, yo.予約日), 1) + ')' AS 予約日,
    SUBSTRING(CONVERT(CHAR(8), yo.予約時間, 108), 1, 5) AS 時間,
    ju.呼名 AS 主担当者,
    gi.技術商品名 AS 施術,
    '' AS キャンセル日
FROM
    予約テーブル AS yo WITH(NOLOCK)
    LEFT JOIN 従業者マスタ AS ju WITH(NOLOCK) ON 
        yo.技術者コード = ju.従業者コード
    LEFT JOIN 予約技術商品マスタ AS gi WITH(NOLOCK) ON 
        yo.技術コード = gi.技術商品コード
WHERE
    yo.顧客コード = @顧客コード

UNION

SELECT
    CONVERT(NVARCHAR, can.予約日, 111) + '(' + LEFT(DATENAME(WEEKDAY, can.予約日), 1) + ')' AS 予約日,
    SUBSTRING(CONVERT(CHAR(8), can.予約時間, 108), 1, 5) AS 時間,
    ju.呼名 AS 主担当者,
    gi.技術商品名 AS 施術,
    CONVERT(CHAR(10), can.キャンセル日, 111) AS キャンセル日
FROM
    予約キャンセルテーブル AS can WITH(NOLOCK)
    LEFT JOIN 従業者マスタ AS ju WITH(NOLOCK) ON 
        can.技術者コード = ju.従業者コード
    LEFT JOIN 予約技術商品マスタ AS gi WITH(NOLOCK) ON 
        can.技術コード = gi.技術商品コード
WHERE
    can.顧客コード = @顧客コード

ORDER BY
    予約日 DESC
");
                            Utility.SelectSQL(stb, dtb, param);
                            if (dtb.Rows.Count > 0)
                            {
                                // Bound by position in the same way as the last-menu grid, so the
                                // same column-order rule holds here.
                                for (int i = 0; i < this.dgvRsvSituation.Columns.Count; i++)
                                    this.dgvRsvSituation.Columns[i].DataPropertyName = dtb.Columns[i].ToString();

                                this.dgvRsvSituation.DataSource = dtb;
                            }

                        }
                        #endregion
                        #region "施術品歴"
                        if (long.Parse(txtCusCode.Text) != 1 && long.Parse(txtCusCode.Text) != 2)
                        {
                            stb = new StringBuilder();
                            param = new List<SqlParameter>();
                            dtb = new DataTable();

                            param.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), txtCusCode.Text, 0, 0));
                            // The product range comes from two Global bounds, compared as VarChar
                            // strings, so codes are in range by text order, not by numeric value.
                            param.Add(Utility.SqlParameterCreate(new SqlParameter("技術商品コード開始", SqlDbType.VarChar), Global.g_ItemCode_Start, 0, 0));
                            param.Add(Utility.SqlParameterCreate(new SqlParameter("技術商品コード終了", SqlDbType.VarChar), Global.g_OtherCode_End, 0, 0));

                            // 消化 shows 済 once 消化確認日 is set. Because the WHERE clause filters on
                            // detail-table columns, only sales that have a detail line in the
                            // range appear despite the left join.
                            stb.Append(@"
SELECT
    CONVERT(NVARCHAR, uri.売上日, 111) + '(' + LEFT(DATENAME(WEEKDAY, uri.売上日), 1) + ')' AS 売上日,
    gi.技術商品名 AS 商品名,
    mei.数量,
    mei.主技術者分配額 + mei.明細者分配額 + mei.消費税 AS 金額,
    CASE WHEN mei.消化確認日 IS NULL THEN '' ELSE '済' END AS 消化
FROM
    売上テーブル AS uri WITH(NOLOCK)
    LEFT JOIN 売上明細テーブル AS mei WITH(NOLOCK) ON 
        uri.伝票コード = mei.伝票コード
    LEFT JOIN 技術商品マスタ AS gi WITH(NOLOCK) ON 
        mei.技術商品コード = gi.技術商品コード
WHERE
    mei.技術商品コード >= @技術商品コード開始 AND
    mei.技術商品コード <= @技術商品コード終了 AND
    uri.顧客コード = @顧客コード
ORDER BY
    uri.伝票コード DESC,
    mei.[行No]
");
                            Utility.SelectSQL(stb, dtb, param);
                            if (dtb.Rows.Count > 0)
                            {
                                for (int i = 0; i < this.dgvItemHistory.Columns.Count; i++)
                                    this.dgvItemHistory.Columns[i].DataPropertyName = dtb.Columns[i].ToString();

                                this.dgvItemHistory.DataSource = dtb;
                            }
                        }
                        #endregion


                        //"初来店日
                        DateTime dt1 = new DateTime();
                        // The first-visit inputs start as no date with the new-customer radio
                        // checked; they change only when a valid first-visit date is accepted
                        // below.
                        cmbFirstComingYear.SelectedIndex = 0;
                        cmbFirstComingMonth.SelectedIndex = 0;
                        cmbFirstComingDay.SelectedIndex = 0;
                        rdoNew.Checked = true;

                        // For the treatment kind tested here, a first-visit date counts only when
                        // p_ComingHistory1 is also not empty; other kinds accept any parseable
                        // 初来店日. When the date is accepted, p_FirstComing, the three combos and the
                        // existing-customer radio are set; otherwise p_FirstComing is not touched.
                        if (Global.g_TreatKind == "DORRIRIA")
                        {

                            if (p_ComingHistory1 != "" && dtr["初来店日"].ToString() != "" && DateTime.TryParse(dtr["初来店日"].ToString(), out dt1))
                            {
                                p_FirstComing = DateTime.Parse(dtr["初来店日"].ToString()).ToString("yyyy/MM/dd"); // 20230420追加
                                cmbFirstComingYear.Text = dt1.Year.ToString();
                                cmbFirstComingMonth.Text = dt1.Month.ToString();
                                cmbFirstComingDay.Text = dt1.Day.ToString();

                                rdoExisting.Checked = true;
                            }
                        }
                        else
                        {
                            if (dtr["初来店日"].ToString() != "" && DateTime.TryParse(dtr["初来店日"].ToString(), out dt1))
                            {
                                p_FirstComing = DateTime.Parse(dtr["初来店日"].ToString()).ToString("yyyy/MM/dd"); // 20230420追加
                                cmbFirstComingYear.Text = dt1.Year.ToString();
                                cmbFirstComingMonth.Text = dt1.Month.ToString();
                                cmbFirstComingDay.Text = dt1.Day.ToString();
                                rdoExisting.Checked = true;
                            }
                        }
                        #region ドック
                        // With setting 90274 equal to 1, the six dog buttons are enabled for any
                        // code other than 新規 or empty; with any other value they are left as they
                        // were.
                        if (Global.GetHensuData("90274") == "1")
                        {
                            if (txtCusCode.Text != "新規" && txtCusCode.Text != "")
                            {
                                btnDogMain.Enabled = true;
                                btnDogSub1.Enabled = true;
                                btnDogSub2.Enabled = true;
                                btnDogSub3.Enabled = true;
                                btnDogSub4.Enabled = true;
                                btnDogSub5.Enabled = true;
                            }
                            else
                            {
                                btnDogMain.Enabled = false;
                                btnDogSub1.Enabled = false;
                                btnDogSub2.Enabled = false;
                                btnDogSub3.Enabled = false;
                                btnDogSub4.Enabled = false;
                                btnDogSub5.Enabled = false;
                            }

                        }

                        // In copy mode, detected by the form's title text, or when opened from the
                        // today's visits list, a stored reservation's sub durations, staff, family
                        // entries and menus are reloaded, but only when setting 90274 is 1.
                        if (this.Text == "予約登録（予約コピー）" || p_TodayComingList)
                        {

                            if (Global.GetHensuData("90274") == "1")
                            {
                                //メニュー
                                stb = new StringBuilder();
                                param = new List<SqlParameter>();
                                dtb = new DataTable();

                                // Reads the reservation named by Global.p_RsvCode_Dog_Copy, not by
                                // the current customer; with no matching row nothing below changes
                                // apart from the visit button's text color.
                                param.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), Global.p_RsvCode_Dog_Copy, 0, 0));

                                stb.Append(@"
SELECT
    予約分数_sub,
    予約分数_sub2,
    予約分数_sub3,
    予約分数_sub4,
    予約分数_sub5,
    技術コード,
    技術コード_sub,
    技術コード_sub2,
    技術コード_sub3,
    技術コード_sub4,
    技術コード_sub5,
    技術者コード,
    技術者コード_sub,
    技術者コード_sub2,
    技術者コード_sub3,
    技術者コード_sub4,
    技術者コード_sub5,
    家族情報,
    家族情報_sub,
    家族情報_sub2,
    家族情報_sub3,
    家族情報_sub4,
    家族情報_sub5
FROM
    予約テーブル WITH(NOLOCK)
WHERE
    予約コード = @予約コード
");
                                Utility.SelectSQL(stb, dtb, param);

                                if (dtb.Rows.Count > 0)
                                {
                                    // Each sub duration is copied only when it is not empty, so an
                                    // empty column leaves that box as it was.
                                    if (dtb.Rows[0]["予約分数_sub"].ToString() != "")
                                    {
                                        txtTimeSub1.Text = dtb.Rows[0]["予約分数_sub"].ToString();
                                    }
                                    if (dtb.Rows[0]["予約分数_sub2"].ToString() != "")
                                    {
                                        txtTimeSub2.Text = dtb.Rows[0]["予約分数_sub2"].ToString();
                                    }
                                    if (dtb.Rows[0]["予約分数_sub3"].ToString() != "")
                                    {
                                        txtTimeSub3.Text = dtb.Rows[0]["予約分数_sub3"].ToString();
                                    }
                                    if (dtb.Rows[0]["予約分数_sub4"].ToString() != "")
                                    {
                                        txtTimeSub4.Text = dtb.Rows[0]["予約分数_sub4"].ToString();
                                    }
                                    if (dtb.Rows[0]["予約分数_sub5"].ToString() != "")
                                    {
                                        txtTimeSub5.Text = dtb.Rows[0]["予約分数_sub5"].ToString();
                                    }

                                    // p_StaffList must hold at least six entries: index 0 takes
                                    // the main columns and indexes 1 to 5 take the _sub to _sub5
                                    // columns.
                                    p_StaffList[0].Code = dtb.Rows[0]["技術者コード"].ToString();
                                    p_StaffList[1].Code = dtb.Rows[0]["技術者コード_sub"].ToString();
                                    p_StaffList[2].Code = dtb.Rows[0]["技術者コード_sub2"].ToString();
                                    p_StaffList[3].Code = dtb.Rows[0]["技術者コード_sub3"].ToString();
                                    p_StaffList[4].Code = dtb.Rows[0]["技術者コード_sub4"].ToString();
                                    p_StaffList[5].Code = dtb.Rows[0]["技術者コード_sub5"].ToString();

                                    p_StaffList[0].FamilyNo = dtb.Rows[0]["家族情報"].ToString();
                                    p_StaffList[1].FamilyNo = dtb.Rows[0]["家族情報_sub"].ToString();
                                    p_StaffList[2].FamilyNo = dtb.Rows[0]["家族情報_sub2"].ToString();
                                    p_StaffList[3].FamilyNo = dtb.Rows[0]["家族情報_sub3"].ToString();
                                    p_StaffList[4].FamilyNo = dtb.Rows[0]["家族情報_sub4"].ToString();
                                    p_StaffList[5].FamilyNo = dtb.Rows[0]["家族情報_sub5"].ToString();

                                    // Each non-empty family entry is shown as the dog name and
                                    // breed returned by SelectDogNameBreed for this customer; an
                                    // empty entry leaves its label unchanged.
                                    if (dtb.Rows[0]["家族情報"].ToString() != "")
                                    {
                                        label153.Text = Global.SelectDogNameBreed(txtCusCode.Text, dtb.Rows[0]["家族情報"].ToString(), 0);
                                    }
                                    if (dtb.Rows[0]["家族情報_sub"].ToString() != "")
                                    {
                                        label97.Text = Global.SelectDogNameBreed(txtCusCode.Text, dtb.Rows[0]["家族情報_sub"].ToString(), 0);
                                    }
                                    if (dtb.Rows[0]["家族情報_sub2"].ToString() != "")
                                    {
                                        label5.Text = Global.SelectDogNameBreed(txtCusCode.Text, dtb.Rows[0]["家族情報_sub2"].ToString(), 0);
                                    }
                                    if (dtb.Rows[0]["家族情報_sub3"].ToString() != "")
                                    {
                                        label44.Text = Global.SelectDogNameBreed(txtCusCode.Text, dtb.Rows[0]["家族情報_sub3"].ToString(), 0);
                                    }
                                    if (dtb.Rows[0]["家族情報_sub4"].ToString() != "")
                                    {
                                        label25.Text = Global.SelectDogNameBreed(txtCusCode.Text, dtb.Rows[0]["家族情報_sub4"].ToString(), 0);
                                    }
                                    if (dtb.Rows[0]["家族情報_sub5"].ToString() != "")
                                    {
                                        label35.Text = Global.SelectDogNameBreed(txtCusCode.Text, dtb.Rows[0]["家族情報_sub5"].ToString(), 0);
                                    }

                                    StringBuilder stbMenu = new StringBuilder();
                                    List<SqlParameter> paramMenu = new List<SqlParameter>();
                                    DataTable dtbMenu = new DataTable();
                                    string strRowNo = "技術コード_sub";

                                    StringBuilder stbStaff = new StringBuilder();
                                    List<SqlParameter> paramStaff = new List<SqlParameter>();
                                    DataTable dtbStaff = new DataTable();
                                    string strRowNoStaff = "技術者コード_sub";

                                    for (int i = 0; i < 6; i++)
                                    {
                                        stbMenu = new StringBuilder();
                                        paramMenu = new List<SqlParameter>();
                                        dtbMenu = new DataTable();

                                        stbStaff = new StringBuilder();
                                        paramStaff = new List<SqlParameter>();
                                        dtbStaff = new DataTable();

                                        // Maps the slot index to its column names: 0 uses 技術コード
                                        // and 技術者コード, 1 uses the _sub names, and 2 to 5 append the
                                        // index, so i = 3 gives 技術コード_sub3 and 技術者コード_sub3.
                                        if (i == 1)
                                        {
                                            strRowNo = "技術コード_sub";
                                            strRowNoStaff = "技術者コード_sub";
                                        }
                                        else
                                        {
                                            if (i > 1)
                                            {
                                                strRowNo = "技術コード_sub" + i;
                                                strRowNoStaff = "技術者コード_sub" + i;
                                            }
                                            else
                                            {
                                                strRowNo = "技術コード";
                                                strRowNoStaff = "技術者コード";
                                            }
                                        }

                                        //メニュー表示
                                        paramMenu.Add(Utility.SqlParameterCreate(new SqlParameter("技術商品コード", SqlDbType.VarChar), Utility.DbNullChk(dtb.Rows[0][strRowNo].ToString()), 0, 0));

                                        stbMenu.Append(@"
SELECT
    技術商品名 
FROM 
    予約技術商品マスタ WITH(NOLOCK) 
WHERE
    技術商品コード = @技術商品コード
");
                                        // Both lookups run for every slot, even when its codes are
                                        // empty; DbNullChk is applied to the menu code but not to
                                        // the staff code.
                                        Utility.SelectSQL(stbMenu, dtbMenu, paramMenu);

                                        //スタッフ表示
                                        paramStaff.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.VarChar), dtb.Rows[0][strRowNoStaff].ToString(), 0, 0));

                                        stbStaff.Append(@"
SELECT
    呼名, 
    枠数 
FROM
    従業者マスタ WITH(NOLOCK) 
WHERE
    従業者コード = @従業者コード
");
                                        Utility.SelectSQL(stbStaff, dtbStaff, paramStaff);

                                        // Each case writes its own slot's labels. The menu code is
                                        // appended to that slot's MenuCode list only when a
                                        // product name was found, and Waku comes from int.Parse of
                                        // 枠数, which throws when that column is empty or not a
                                        // number.
                                        switch (i)
                                        {
                                            case 0:
                                                if (dtbMenu.Rows.Count > 0 && dtbMenu.Rows[0]["技術商品名"].ToString() != "")
                                                {
                                                    lblMenuMainName.Text = dtbMenu.Rows[0]["技術商品名"].ToString();
                                                    p_StaffList[i].MenuCode.Add(dtb.Rows[0]["技術コード"].ToString());
                                                }
                                                if (dtbStaff.Rows.Count > 0 && dtbStaff.Rows[0]["呼名"].ToString() != "")
                                                {
                                                    lblStaffMainNameR.Text = dtbStaff.Rows[0]["呼名"].ToString();
                                                    p_StaffList[i].Waku = int.Parse(dtbStaff.Rows[0]["枠数"].ToString());
                                                }
                                                break;

                                            case 1:
                                                if (dtbMenu.Rows.Count > 0 && dtbMenu.Rows[0]["技術商品名"].ToString() != "")
                                                {
                                                    lblMenuSub1Name.Text = dtbMenu.Rows[0]["技術商品名"].ToString();
                                                    p_StaffList[i].MenuCode.Add(dtb.Rows[0]["技術コード_sub"].ToString());
                                                }
                                                if (dtbStaff.Rows.Count > 0 && dtbStaff.Rows[0]["呼名"].ToString() != "")
                                                {
                                                    lblStaffSub1NameR.Text = dtbStaff.Rows[0]["呼名"].ToString();
                                                    p_StaffList[i].Waku = int.Parse(dtbStaff.Rows[0]["枠数"].ToString());
                                                }
                                                break;

                                            case 2:
                                                if (dtbMenu.Rows.Count > 0 && dtbMenu.Rows[0]["技術商品名"].ToString() != "")
                                                {
                                                    lblMenuSub2Name.Text = dtbMenu.Rows[0]["技術商品名"].ToString();
                                                    p_StaffList[i].MenuCode.Add(dtb.Rows[0]["技術コード_sub2"].ToString());
                                                }
                                                if (dtbStaff.Rows.Count > 0 && dtbStaff.Rows[0]["呼名"].ToString() != "")
                                                {
                                                    lblStaffSub2NameR.Text = dtbStaff.Rows[0]["呼名"].ToString();
                                                    p_StaffList[i].Waku = int.Parse(dtbStaff.Rows[0]["枠数"].ToString());
                                                }
                                                break;

                                            case 3:
                                                if (dtbMenu.Rows.Count > 0 && dtbMenu.Rows[0]["技術商品名"].ToString() != "")
                                                {
                                                    lblMenuSub3Name.Text = dtbMenu.Rows[0]["技術商品名"].ToString();
                                                    p_StaffList[i].MenuCode.Add(dtb.Rows[0]["技術コード_sub3"].ToString());
                                                }
                                                if (dtbStaff.Rows.Count > 0 && dtbStaff.Rows[0]["呼名"].ToString() != "")
                                                {
                                                    lblStaffSub3NameR.Text = dtbStaff.Rows[0]["呼名"].ToString();
                                                    p_StaffList[i].Waku = int.Parse(dtbStaff.Rows[0]["枠数"].ToString());
                                                }
                                                break;

                                            case 4:
                                                if (dtbMenu.Rows.Count > 0 && dtbMenu.Rows[0]["技術商品名"].ToString() != "")
                                                {
                                                    lblMenuSub4Name.Text = dtbMenu.Rows[0]["技術商品名"].ToString();
                                                    p_StaffList[i].MenuCode.Add(dtb.Rows[0]["技術コード_sub4"].ToString());
                                                }
                                                if (dtbStaff.Rows.Count > 0 && dtbStaff.Rows[0]["呼名"].ToString() != "")
                                                {
                                                    lblStaffSub4NameR.Text = dtbStaff.Rows[0]["呼名"].ToString();
                                                    p_StaffList[i].Waku = int.Parse(dtbStaff.Rows[0]["枠数"].ToString());
                                                }
                                                break;

                                            case 5:
                                                if (dtbMenu.Rows.Count > 0 && dtbMenu.Rows[0]["技術商品名"].ToString() != "")
                                                {
                                                    lblMenuSub5Name.Text = dtbMenu.Rows[0]["技術商品名"].ToString();
                                                    p_StaffList[i].MenuCode.Add(dtb.Rows[0]["技術コード_sub5"].ToString());
                                                }
                                                if (dtbStaff.Rows.Count > 0 && dtbStaff.Rows[0]["呼名"].ToString() != "")
                                                {
                                                    lblStaffSub5NameR.Text = dtbStaff.Rows[0]["呼名"].ToString();
                                                    p_StaffList[i].Waku = int.Parse(dtbStaff.Rows[0]["枠数"].ToString());
                                                }
                                                break;
                                        }
                                    }

                                }
                            }
                            // The visit button's text turns black in copy mode even when setting
                            // 90274 is not 1.
                            btnComing.ForeColor = Color.Black;
                        }
                        #endregion

                        // Focus moves to the customer name box at the end of a successful load.
                        txtCusName.Focus();
                    }
                }
                else if (e != null && e.KeyCode == Keys.Return && txtCusCode.Text == "")
                {
                    #region "txtCusCodeのKeyPressインスタンスからReturnが来てる場合は処理しない"

                    // Skips exactly one empty-box Enter after a hidden customer was refused, then
                    // clears the flag so the next one is handled.
                    if (p_CusCodeKeyUpControl)
                    {
                        p_CusCodeKeyUpControl = false;
                        return;
                    }

                    #endregion

                    // Empty box with Enter puts the form into new-customer entry: reservation and
                    // customer codes are dropped and the whole screen is cleared before the
                    // new-customer label is shown.
                    p_RsvCode = "";
                    p_CusCode = "";
                    RsvRegClear(enumClear.全て);

                    lblNew.Visible = true;
                    lblNewCode.Visible = false;
                    lblNewCode.Text = "";

                    // p_NewVisible and FocusControl are both set before the name box takes focus.
                    p_NewVisible = true;
                    FocusControl = true;
                    txtCusName.Focus();
                    btnComing.Enabled = true;
                    btnCustomerInfo.Enabled = false;
                    btnKarte.Enabled = false;
                    btnIntroducer.Enabled = false;
                    btnIntroducer.ForeColor = SystemColors.ControlText;
                    btnPayment.Enabled = false;
                    btnRsvReg.Enabled = true;
                    btnRsvCancel.Enabled = false;
                    btnComingHistory.Enabled = false;
                    btnComingHistoryPrint.Enabled = false;
                    //MyMotto追加
                    DigestionCheck(txtCusCode.Text);


                    // As in the changed-customer case, gender buttons are reset to white and
                    // disabled.
                    btnWoman.BackColor = Color.White;
                    btnMan.BackColor = Color.White;
                    btnWoman.Enabled = false;
                    btnMan.Enabled = false;
                }
                else if (!((e == null || e.KeyCode == Keys.Return) && txtCusCode.Text == "") && RsvRegCheck_CusCode != txtCusCode.Text)
                {
                    // Reached on a non-Enter key when the box differs from RsvRegCheck_CusCode; a
                    // null event with an empty box fails the first test and changes nothing.
                    // Typing over a loaded code thus disables every customer-dependent button,
                    // including registration, until Enter confirms a code again.
                    btnCustomerInfo.Enabled = false;
                    btnKarte.Enabled = false;
                    btnIntroducer.Enabled = false;
                    btnIntroducer.ForeColor = SystemColors.ControlText;
                    btnPayment.Enabled = false;
                    btnRsvReg.Enabled = false;
                    btnRsvCancel.Enabled = false;
                    btnComingHistory.Enabled = false;
                    btnComingHistoryPrint.Enabled = false;

                    btnWoman.BackColor = Color.White;
                    btnMan.BackColor = Color.White;
                    btnWoman.Enabled = false;
                    btnMan.Enabled = false;
                }
            }
            finally
            {
                // Runs after every exit from the try block, including its early returns and any
                // exception, but not after the swallowed Enter, which returns before the try.
                SetAppCodeButton();
            }
        }
        #endregion
    }
}
