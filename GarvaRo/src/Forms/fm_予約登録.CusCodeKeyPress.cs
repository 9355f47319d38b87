/*
 * Handles the Enter key in the customer-code box of the reservation form. It resolves the typed
 * text to one customer row and fills the form from it, or, when the box is empty, puts the form
 * into new-customer mode. Text with no digits or hyphens is searched by name, and text with a
 * hyphen is searched by phone number. Other text is normalized with CorrectCusCode and looked up
 * with Select顧客マスタ; when that finds nothing and the management table allows it, it is looked up
 * with Select顧客マスタFromWEB, whose result is saved through Insert顧客マスタFromWEB. Once a row is found,
 * the labels, buttons and three history grids are loaded from it with parameterized queries, while
 * form fields such as p_ManualNumber, p_CusCode and p_RsvScreenSize decide which branches run.
 * Every path inside the try ends by calling SetAppCodeButton.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1Input;
using GarvaRo.Classes;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 予約登録
    /// </summary>
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        #region ***** フォームイベント ※イベント作成の順に並び替え

        /// <summary>
        /// キーダウン
        /// </summary>
        private void txtCusCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            
                // Only a carriage return, which WinForms delivers for the Enter key, starts a
                // lookup. Every other character passes through to the text box untouched, so
                // typing builds the code and Enter submits it.
                if (e.KeyChar == '\r')
                {
                    // アダプト2コードの検索を行ったか
                    p_CusCodeKeyUpFlg = true;

                    // 顧客マスタから該当データを抽出
                    string sName = string.Empty;
                    DataTable tb = new DataTable();
                    // Trimming with the characters of Environment.NewLine strips only leading and
                    // trailing CR and LF characters, so a scanner's trailing line break is removed
                    // while inner spaces stay. sName keeps this trimmed text for the name search
                    // below.
                    txtCusCode.Text = txtCusCode.Text.Trim(Environment.NewLine.ToCharArray());
                    sName = txtCusCode.Text;

                    // 2016.06.23 ログイン直後にスキャナで読み取りを行うと先頭にエンターが入るため削除する
                    if (Global.EnterFLG == true)
                    {
                        // The flag is consumed here: the first Enter after it is set is swallowed
                        // and the flag cleared, so the next Enter runs normally. This return sits
                        // before the try, so SetAppCodeButton in the finally block does not run
                        // for it.
                        Global.EnterFLG = false;
                        return;
                    }

                    // The finally block calls SetAppCodeButton after every return inside this try,
                    // including the early exits for hidden customers, cancelled dialogs and
                    // not-found messages, so the button state it sets is refreshed on each of
                    // those paths.
                    try
                    {
                        // Non-empty text resolves a customer and fills the form; empty text goes
                        // to the else-if branch further down, which resets the form into
                        // new-customer mode.
                        if (txtCusCode.Text != "")
                        {
                            // ビジネスロジックの層にしないといけないが、現状はビジネスロジック層でもUIを触っているので、現状方針に従っておく。
                            // この問題はクオリティよりも直感性の優先、を社内開発やEnterpriseアプリケーションに当てはめている現状が原因。
                            if (p_ManualNumber == false)
                            {
                                // In automatic-number mode, moving from a loaded existing customer
                                // (p_CusKizon) to a different code first drops the held
                                // reservation code and disables the customer-specific buttons and
                                // both gender buttons. This keeps nothing from the previous
                                // customer actionable while the new lookup runs. RsvRegClear then
                                // clears the customer fields whether or not the code changed.
                                if (p_CusKizon && txtCusCode.Text != p_CusCode)
                                {
                                    p_RsvCode = "";

                                    btnCustomerInfo.Enabled = false;
                                    btnKarte.Enabled = false;
                                    btnIntroducer.Enabled = false;
                                    btnIntroducer.ForeColor = SystemColors.ControlText;
                                    btnPayment.Enabled = false;
                                    btnRsvCancel.Enabled = false;
                                    btnComingHistory.Enabled = false;
                                    btnComingHistoryPrint.Enabled = false;
                                    DigestionCheck(txtCusCode.Text);

                                    btnWoman.BackColor = Color.White;
                                    btnMan.BackColor = Color.White;
                                    btnWoman.Enabled = false;
                                    btnMan.Enabled = false;

                                }
                                RsvRegClear(enumClear.顧客情報全て);
                            }
                            else
                            {
                                // 現状、RsvRegClear実行するのは条件変更できないボタンを押したときだけにしている。
                                if (txtCusCode.Text != p_CusCode && p_CusCode != "新規")
                                {
                                    // In manual-number mode only the held data is cleared, and
                                    // only when the code differs from p_CusCode and the held code
                                    // is not the new-customer marker "新規". Re-entering the same
                                    // code keeps what is held.
                                    RsvRegClear(enumClear.保持データ);
                                }
                            }


                            // Only the code lookup and the phone lookup fill msg and msgLv3. The
                            // name search and the WEB lookup leave them empty, so for those
                            // customers txtMessage and lblLevel end up cleared further down.
                            string msg = "";
                            string msgLv3 = "";
                            StringBuilder msql = new StringBuilder();
                            List<SqlParameter> toinquiryParameterList = new List<SqlParameter>();
                            DataTable dtSelect = new DataTable();

                            // row is the single resolved customer that every later step reads
                            // from. It stays null when no lookup matches.
                            DataRow row = null;

                            //顧客マスタから該当データを抽出
                            DataTable dt = new DataTable();

                            // ＷＥＢから取得した時のフラグ
                            bool henkouFLG = false;
                            // 2016.06.21 InsertWEB
                            string introName = "";
                            // 顧客名での検索で取得した時のフラグ
                            bool webReadFg = false;

                            // Receives the parsed customer code for the check that hides tcOther
                            // and btnUsedCheck when the code is 1 or 2.
                            long chkbestkokyaku_int = 0;

                            /// 顧客名での検索
                            if (string.IsNullOrEmpty(sName) == false)
                            {
                                // All数値入力の場合はコードで処理
                                Regex reg = new Regex("[0-9-]");
                                // IsMatch on "[0-9-]" is true if any single digit or hyphen
                                // appears anywhere, so only text with neither goes to the name
                                // search. For example, an entry of kana only is searched by name,
                                // while the same kana followed by "1" falls through to the code or
                                // phone path below.
                                if (reg.IsMatch(sName) == false)
                                {
                                    dt = Global.Select顧客マスタ_Name(sName);
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        // When every match is hidden, the first one goes to the hidden-customer message below.
                                        if (dt.Rows.Count > 1 && dt.AsEnumerable().Any(myRow => myRow.Field<string>("未使用_FLG") != "1"))
                                        {
                                            // This branch runs only with two or more matches, at
                                            // least one of them visible. Hidden rows are dropped;
                                            // a single survivor is taken directly, and several
                                            // open the list dialog. For example, three matches
                                            // with one hidden leave two rows and show the dialog.
                                            dt = dt.AsEnumerable()
                                                .Where(myRow => myRow.Field<string>("未使用_FLG") != "1")
                                                .CopyToDataTable();         // 未使用のデータを除外

                                            if (dt.Rows.Count == 1)
                                            {
                                                row = dt.Rows[0];
                                                webReadFg = true;
                                            }
                                            else
                                            {
                                                // If the dialog is cancelled, row stays null and
                                                // webReadFg stays false, so the name text continues
                                                // into the code branch below as if it were a code.
                                                // The chosen code is matched back into the filtered
                                                // table with Select, so p_Code must name one of its
                                                // rows.
                                                fm_顧客検索_一覧 f = new fm_顧客検索_一覧(dt);
                                                if (f.ShowDialog() == DialogResult.OK)
                                                {
                                                    row = dt.Select("顧客コード='" + f.p_Code + "'")[0];
                                                    webReadFg = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Also reached with exactly one match; a single
                                            // visible match is accepted without any dialog.
                                            row = dt.Rows[0];
                                            if (row["未使用_FLG"].ToString() == "1")
                                            {
                                                MessageBox.Show("顧客表示が[非表示]に設定されています。\r\n顧客表示を変更する際は、顧客管理画面にて設定変更してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                txtCusCode.Text = "";
                                                // Setting p_CusCodeKeyUpControl makes the empty-text
                                                // branch at the end of this handler ignore the next
                                                // Enter on the now empty box once, instead of
                                                // resetting the whole form.
                                                p_CusCodeKeyUpControl = true;
                                                return;
                                            }
                                            webReadFg = true;
                                        }
                                    }
                                    else
                                    {
                                        // With no name match the handler stops without clearing
                                        // the text, so the typed name can be corrected and
                                        // submitted again.
                                        MessageBox.Show("顧客が見つかりません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                            }

                            // 顧客名での検索で返り値があったら、以降の処理は行わない
                            if (webReadFg == false)
                            {
                                // When no name match was accepted, an entry of exactly eight or
                                // ten zeros ends the handler here, before any lookup.
                                if (txtCusCode.Text == "00000000" || txtCusCode.Text == "0000000000")
                                {
                                    return;
                                }



                                // 顧客コードイニシャル分が未入力
                                if (txtCusCode.Text.Contains("-") == false)
                                {
                                    // １桁から入力可能　補正する
                                    txtCusCode.Text = Global.CorrectCusCode(txtCusCode.Text);
                                    // An empty result from CorrectCusCode ends the handler and
                                    // leaves the box empty.
                                    if (txtCusCode.Text == "") return;

                                    /// 2020.01.15 ここで顧客マスタにDBから抽出するとtmpDBに顧客情報がない場合にWEBから取得できず
                                    ///             新規処理に行ってしまいエラーが出て予約できないということになってしまう
                                    /// そのため、処理が間違っていると思ったので処理位置を変更した（メインとサブ両方）
                                    ///
                                    row = Global.Select顧客マスタ(txtCusCode.Text);

                                    // A match from Select顧客マスタ supplies the message and level-3
                                    // text. A hidden customer is rejected exactly as in the name
                                    // search, including setting the p_CusCodeKeyUpControl flag.
                                    if (row != null)
                                    {
                                        if (row["未使用_FLG"].ToString() == "1")
                                        {
                                            MessageBox.Show("顧客表示が[非表示]に設定されています。\r\n顧客表示を変更する際は、顧客管理画面にて設定変更してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            txtCusCode.Text = "";
                                            p_CusCodeKeyUpControl = true;
                                            return;
                                        }



                                        msg = row["メッセージ"].ToString();
                                        msgLv3 = row["レベル3"].ToString();
                                    }

                                    if (row == null)
                                    {
                                        // WEB照会する場合
                                        msql = new StringBuilder();
                                        // The WEB is consulted only when the first lookup found
                                        // nothing and the 顧客自動取得 column of the first 管理テーブル row is
                                        // "1". Any other value leaves row null, which leads to the
                                        // not-found message or, in manual-number mode, to taking
                                        // the code as new.
                                        msql.Append(" SELECT 顧客自動取得 FROM 管理テーブル WITH(NOLOCK) ");
                                        dtSelect = new DataTable();
                                        Utility.SelectSQL(msql, dtSelect, null);
                                        if (dtSelect.Rows[0]["顧客自動取得"].ToString() == "1")
                                        {
                                            // 2019.07.19 2006で設定している場合も下記処理実行に変更
                                            if (NetworkConnectCheck() == false)
                                            {
                                                // When the network check fails, the user is asked to
                                                // confirm the code without a duplicate check, with
                                                // No as the default button. No clears the box and
                                                // stops. Yes leaves row null, so automatic-number
                                                // mode then shows the not-found message and
                                                // manual-number mode takes the code as the new
                                                // customer code.
                                                DialogResult dlgrslt = MessageBox.Show("入力した顧客コードは回線異常のため重複チェックはされていません。\r\n正しい顧客コードですか？", "予約登録", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                                if (dlgrslt == DialogResult.No)
                                                {
                                                    txtCusCode.Text = "";
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                // 2016.02.23 転入Web処理追加
                                                row = Global.Select顧客マスタFromWEB(txtCusCode.Text);
                                                msg = "";
                                                if (row != null)
                                                {
                                                    // henkouFLG marks a row that came from the WEB.
                                                    // Later it makes the introducer name come from
                                                    // introName rather than from the row's 紹介者 column.
                                                    henkouFLG = true;

                                                    // 顧客データを更新
                                                    Global.Insert顧客マスタFromWEB(row, "");

                                                    // 2017.09.08
                                                    string Pass = row["暗号コード"].ToString();
                                                    // The row is passed to Insert顧客マスタFromWEB before
                                                    // these four fields are replaced, so the insert
                                                    // receives them as the WEB returned them and only
                                                    // the form shows the decrypted values. 暗号コード from
                                                    // the same row is the key given to DeCrypt, and a
                                                    // null result becomes an empty string.
                                                    Cryptlight r_array = new Cryptlight();
                                                    row["電話番号"] = r_array.DeCrypt(Pass, row["電話番号"].ToString()) ?? "";
                                                    row["誕生年"] = r_array.DeCrypt(Pass, row["誕生年"].ToString()) ?? "";
                                                    row["誕生月"] = r_array.DeCrypt(Pass, row["誕生月"].ToString()) ?? "";
                                                    row["誕生日"] = r_array.DeCrypt(Pass, row["誕生日"].ToString()) ?? "";

                                                    // 2016.06.21
                                                    if (row["紹介者コード"] != null && row["紹介者コード"].ToString() != "")
                                                    {
                                                        // Only the introducer's 顧客名 is used from this second
                                                        // WEB call. It is kept in introName and shown later
                                                        // as the introducer name for this WEB-sourced
                                                        // customer.
                                                        DataRow intro = Global.Select顧客マスタFromWEB(row["紹介者コード"].ToString());
                                                        // ＷＥＢに顧客情報がなくてもなにもせず終る
                                                        if (intro != null)
                                                        {
                                                            introName = intro["顧客名"].ToString();
                                                        }
                                                    }

                                                }
                                            }

                                        }
                                    }

                                }
                                else
                                {
                                    // A hyphen in the text selects a phone-number search. With
                                    // several hits, fm_顧客選択 lets the user pick one, which is then
                                    // reloaded by its code with Select顧客マスタ; cancelling stops the
                                    // handler. A single hit is used as is, and no hit leaves row
                                    // null for the not-found handling.
                                    dt = Global.Select顧客マスタ_Tel(txtCusCode.Text);
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        if (dt.Rows.Count > 1)
                                        {
                                            fm_顧客選択 f = new fm_顧客選択("顧客マスタ_電話番号", txtCusCode.Text);
                                            if (f.ShowDialog() == DialogResult.OK)
                                            {
                                                row = Global.Select顧客マスタ(f.p_Code);
                                                msg = row["メッセージ"].ToString();
                                                msgLv3 = row["レベル3"].ToString();
                                            }
                                            else
                                            {
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            row = dt.Rows[0];
                                            msg = row["メッセージ"].ToString();
                                            msgLv3 = row["レベル3"].ToString();
                                        }
                                    }
                                }
                            }


                            // 分計コードを非表示にする
                            if (row != null)
                            {
                                // Codes that parse to 1 or 2 hide tcOther and btnUsedCheck, and
                                // any other numeric code shows them. A non-numeric code leaves
                                // their visibility unchanged. The same two codes also skip the
                                // history grids further down.
                                if (long.TryParse(row["顧客コード"].ToString(), out chkbestkokyaku_int))
                                {
                                    if (chkbestkokyaku_int == 1 || chkbestkokyaku_int == 2)
                                    {
                                        tcOther.Visible = false;
                                        btnUsedCheck.Visible = false;

                                    }
                                    else
                                    {
                                        tcOther.Visible = true;
                                        btnUsedCheck.Visible = true;

                                    }
                                }
                            }
                            else
                            {
                                tcOther.Visible = true;
                                btnUsedCheck.Visible = true;
                            }


                            // In automatic-number mode an unknown code is rejected: the box is
                            // cleared and btnComing is disabled before returning.
                            if (p_ManualNumber == false && row == null && txtCusCode.Text != "00000000" && txtCusCode.Text != "0000000000")
                            {
                                MessageBox.Show("顧客が見つかりません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtCusCode.Text = "";
                                btnComing.Enabled = false;
                                return;
                            }

                            if (p_ManualNumber == true && row == null && txtCusCode.Text != "00000000" && txtCusCode.Text != "0000000000")
                            {
                                // In manual-number mode an unknown code is taken as the new
                                // customer's code: it moves to lblNewCode and the box is cleared.
                                // The branch below then enables registration and triggers
                                // btnComing without filling any customer data.
                                lblNew.Visible = true;
                                lblNewCode.Visible = true;
                                lblNewCode.Text = txtCusCode.Text;
                                txtCusCode.Text = "";
                            }

                            btnComing.Enabled = true;


                            if (p_ManualNumber == true && row == null)
                            {
                                btnRsvReg.Enabled = true;
                                txtCusName.Focus();
                                // PerformClick raises btnComing's Click event once the name box
                                // has focus. The return then skips the customer-filling steps, all
                                // of which read from row.
                                btnComing.PerformClick();
                                return;
                            }
                            else
                            {
                                // For a found customer, the new-code labels are hidden and cleared
                                // and the customer-specific buttons are enabled. DigestionCheck
                                // runs with the text as typed, before the box is overwritten with
                                // the stored code.
                                lblNew.Visible = false;
                                lblNewCode.Visible = false;
                                lblNewCode.Text = "";

                                btnCustomerInfo.Enabled = true;
                                btnKarte.Enabled = true;

                                // 紹介者取込が必要な場合は、紹介者ボタンも表示
                                if (IntroducerCheck() == true)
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

                                // 消化確認
                                DigestionCheck(txtCusCode.Text);
                            }



                            btnComing.Enabled = true;

                            // row is non-null here, because both branches above that see a null
                            // row return and the all-zero entries already returned earlier.
                            // Writing the stored code back replaces whatever was typed, so after a
                            // name or phone search the box holds the customer code that the
                            // queries below use. CR and LF characters are removed from the
                            // displayed name.
                            txtCusCode.Text = row["顧客コード"].ToString();
                            txtCusName.Text = row["顧客名"].ToString().Replace("\r", "").Replace("\n", "");
                            txtCusName.ReadOnly = true;


                            // 顧客区分 values "01", "02" and "03" show the blue, yellow and red ball
                            // images; any other value hides the ball.
                            if (row["顧客区分"].ToString() == "01")
                            {
                                picBall.Visible = true;
                                picBall.Image = Properties.Resources.青;
                            }
                            else if (row["顧客区分"].ToString() == "02")
                            {
                                picBall.Visible = true;
                                picBall.Image = Properties.Resources.黄;
                            }
                            else if (row["顧客区分"].ToString() == "03")
                            {
                                picBall.Visible = true;
                                picBall.Image = Properties.Resources.赤;
                            }
                            else
                            {
                                picBall.Visible = false;
                            }


                            // lblLevel is shown only when the lookup supplied level-3 text.
                            if (msgLv3 != "")
                            {
                                lblLevel.Text = msgLv3;
                                lblLevel.Visible = true;
                            }
                            else
                            {
                                lblLevel.Visible = false;
                            }


                            txtKana.Text = row["カナ名"].ToString();
                            txtKana.ReadOnly = true;

                            if (Global.GetHensuData("90025") == "1")
                            {
                                // When setting 90025 is "1", the three flags are checked in order
                                // and each later match overwrites the label, so 会員拒否 wins over 退会,
                                // which wins over 会員. For example, a row with both the 会員 and 退会
                                // flags shows "asmobi退会".
                                if (row["BEST会員FLG"].ToString() == "1")
                                {
                                    lblAsmobi.Text = "asmobi会員";
                                    lblAsmobi.BackColor = Color.FromArgb(255, 255, 132);
                                    lblAsmobi.Visible = true;
                                }
                                if (row["BEST退会FLG"].ToString() == "1")
                                {
                                    lblAsmobi.Text = "asmobi退会";
                                    lblAsmobi.BackColor = Color.FromArgb(181, 227, 231);
                                    lblAsmobi.Visible = true;
                                }
                                if (row["BEST会員拒否FLG"].ToString() == "1")
                                {
                                    lblAsmobi.Text = "asmobi会員拒否";
                                    lblAsmobi.BackColor = Color.Silver;
                                    lblAsmobi.Visible = true;
                                }
                            }


                            string ini005 = Global.GetHensuData("61013");
                            // Any "T" in setting 61013 hides txtTel. This step never makes txtTel
                            // visible again, so the branch below follows whatever visibility it
                            // already had.
                            if (ini005.Contains("T"))
                            {
                                txtTel.Visible = false;
                            }

                            // 外から取れるようにしておく
                            if (txtTel.Visible == true)
                            {
                                txtTel.Text = row["電話番号"].ToString();
                                txtTel.ReadOnly = true;
                            }
                            else
                            {
                                p_TelHidden = row["電話番号"].ToString();
                            }

                            // When p_GenderSelectMust is set, a 性別 value other than "0" or "1"
                            // leaves both gender buttons white. Otherwise "0" picks woman, and any
                            // other non-"1" value also picks woman unless setting 61004 is "1".
                            // For example, an empty value shows pink when 61004 is "0" and shows
                            // the man button blue when 61004 is "1". Both buttons are disabled
                            // afterwards.
                            if (row["性別"].ToString() != "0" && row["性別"].ToString() != "1" && p_GenderSelectMust)
                            {
                                btnWoman.BackColor = Color.White;
                                btnMan.BackColor = Color.White;
                            }
                            else if (row["性別"].ToString() == "0" || (row["性別"].ToString() != "1" && Global.GetHensuData("61004") != "1"))
                            {
                                btnWoman.BackColor = Color.Pink;
                                btnMan.BackColor = Color.White;
                            }
                            else
                            {
                                btnWoman.BackColor = Color.White;
                                btnMan.BackColor = Color.LightSkyBlue;
                            }

                            btnWoman.Enabled = false;
                            btnMan.Enabled = false;

                            DateTime dat = new DateTime();
                            // p_ComingHistory1 is overwritten only when 来店履歴1 parses, so an
                            // unparsable value keeps the previous one. The DORRIRIA first-visit
                            // check below depends on it.
                            if (DateTime.TryParse(row["来店履歴1"].ToString(), out dat))
                            {
                                p_ComingHistory1 = dat.ToString("yyyy/MM/dd");
                            }
                            cmbBirthYear.Text = row["誕生年"].ToString();
                            cmbBirthMonth.Text = row["誕生月"].ToString();
                            cmbBirthDay.Text = row["誕生日"].ToString();
                            // SetAge is called only after all three birth combos hold the row's
                            // values.
                            SetAge();

                            // p_RsvScreenSize chooses between the W-suffixed introducer boxes and
                            // the normal ones, and every introducer write below picks the same
                            // pair.
                            if (p_RsvScreenSize == true)
                            {
                                txtIntroducerCodeW.Text = "";
                                if (row["紹介者コード"] != null && row["紹介者コード"].ToString() != "")
                                {
                                    txtIntroducerCodeW.Text = row["紹介者コード"].ToString();
                                }
                            }
                            else
                            {
                                txtIntroducerCode.Text = "";
                                if (row["紹介者コード"] != null && row["紹介者コード"].ToString() != "")
                                {
                                    txtIntroducerCode.Text = row["紹介者コード"].ToString();
                                }
                            }
                            // Introducer names are cleared first, so nothing from the previous
                            // customer remains when this row has no introducer.
                            lblIntroducerName.Text = "";
                            if (p_RsvScreenSize == true)
                            {
                                txtIntroducerNameW.Text = "";
                            }
                            else
                            {
                                txtIntroducerName.Text = "";
                            }
                            p_IntroducerName = "";
                            // 2016.06.21 紹介者がWeb照会であれば、AppCloudから値を取らない
                            if (henkouFLG == false)
                            {
                                // For a row not from the WEB, a non-empty 紹介者 sets the matching
                                // name box and p_IntroducerName, and puts the name with " 様"
                                // appended into both introducer labels. A WEB row uses introName
                                // the same way, and everything stays blank when the WEB introducer
                                // lookup found nothing.
                                if (row["紹介者"] != null && row["紹介者"].ToString() != "")
                                {
                                    lblIntroducerName.Text = row["紹介者"].ToString();
                                    if (p_RsvScreenSize == true)
                                    {
                                        txtIntroducerNameW.Text = row["紹介者"].ToString();
                                    }
                                    else
                                    {
                                        txtIntroducerName.Text = row["紹介者"].ToString();
                                    }

                                    p_IntroducerName = row["紹介者"].ToString();

                                    if (lblIntroducerName.Text != "")
                                    {
                                        lblIntroducerName.Text = lblIntroducerName.Text + " 様";
                                        lblIntroducerName2.Text = lblIntroducerName.Text;    // 紹介者様から、を表示するコントロールをセット
                                    }
                                }
                            }
                            else if (introName != "")
                            {
                                lblIntroducerName.Text = introName + " 様";
                                lblIntroducerName2.Text = lblIntroducerName.Text;    // 紹介者様から、を表示するコントロールをセット
                                if (p_RsvScreenSize == true)
                                {
                                    txtIntroducerNameW.Text = introName;
                                }
                                else
                                {
                                    txtIntroducerName.Text = introName;
                                }
                                p_IntroducerName = introName;
                            }

                            if (row["会員区分"].ToString() != "")
                            {
                                // The member class name is looked up only when 会員区分 is set. With
                                // an empty value, lblMemberKbnName keeps its current text.
                                lblMemberKbnName.Text = Global.SelectMemberKbnName(row["会員区分"].ToString());
                            }

                            // 初来店動機 & 回数 2013.01.08
                            msql = new StringBuilder();
                            toinquiryParameterList = new List<SqlParameter>();
                            dtSelect = new DataTable();
                            // The row's 来店動機 code is resolved to its name. p_FirstComingCode is
                            // kept only when that code exists in 来店動機マスタ; otherwise both it and
                            // the label are cleared.
                            toinquiryParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("来店動機コード", SqlDbType.VarChar), row["来店動機"].ToString(), 0, 0));
                            msql.Append(" SELECT 来店動機 FROM 来店動機マスタ WITH(NOLOCK) WHERE 来店動機コード = @来店動機コード ");             // adapt2 2018/05/25
                            Utility.SelectSQL(msql, dtSelect, toinquiryParameterList);
                            if (dtSelect.Rows.Count > 0)
                            {
                                p_FirstComingCode = row["来店動機"].ToString();
                                lblFirstComingIncentiveName.Text = dtSelect.Rows[0]["来店動機"].ToString();
                            }
                            else
                            {
                                p_FirstComingCode = "";
                                lblFirstComingIncentiveName.Text = "";
                            }


                            // 前払い残高セット 2012.12.29
                            SetPrepaidZan();

                            txtMessage.Text = msg;

                            // 最終来店日＆前回施術 2012.12.06
                            msql = new StringBuilder();
                            toinquiryParameterList = new List<SqlParameter>();
                            dtSelect = new DataTable();
                            toinquiryParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), txtCusCode.Text, 0, 0));
                            // TOP 1 ordered by 伝票コード DESC takes the sale with the highest slip
                            // code as the last visit. The inner join drops sales whose main staff
                            // code has no 従業者マスタ row. dentyocode keeps that slip code for the
                            // detail query.
                            msql.Append(@"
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
                            Utility.SelectSQL(msql, dtSelect, toinquiryParameterList);

                            string dentyocode = "";
                            if (dtSelect.Rows.Count > 0)
                            {
                                dentyocode = dtSelect.Rows[0]["伝票コード"].ToString();
                                if (dtSelect.Rows[0]["売上日"].ToString() != "")
                                {
                                    lblLastComing.Text = DateTime.Parse(dtSelect.Rows[0]["売上日"].ToString()).ToString("yyyy/MM/dd(ddd)");
                                    if (p_RsvDate != "")
                                    {
                                        TimeSpan diff = DateTime.Parse(p_RsvDate) - DateTime.Parse(dtSelect.Rows[0]["売上日"].ToString());
                                        lblLastComing.Text += "　(" + diff.Days.ToString() + "日前)";
                                    }
                                }
                                lblLastMainStaff.Text = dtSelect.Rows[0]["呼名"].ToString();
                                // lblNominateMark is made visible here only when the last sale was
                                // nominated (指名区分 "1"); this step does not hide it otherwise.
                                if (dtSelect.Rows[0]["指名区分"].ToString() == "1")
                                {
                                    lblNominateMark.Visible = true;
                                }
                            }

                            // long.Parse reads the stored code written back above. Codes 1 and 2
                            // skip the last-detail, reservation and item-history grids.
                            if (long.Parse(txtCusCode.Text) != 1 && long.Parse(txtCusCode.Text) != 2)
                            {

                                if (dentyocode != "")
                                {
                                    // 最終明細 2012.12.07
                                    msql = new StringBuilder();
                                    toinquiryParameterList = new List<SqlParameter>();
                                    dtSelect = new DataTable();
                                    toinquiryParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("伝票コード", SqlDbType.VarChar), dentyocode, 0, 0));
                                    // Each line's amount is the two share columns plus tax.
                                    // Discounts of zero come back as NULL so the grid shows
                                    // blanks, and lines keep their 行No order.
                                    msql.Append(@"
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
                                    Utility.SelectSQL(msql, dtSelect, toinquiryParameterList);

                                    if (dtSelect.Rows.Count > 0)
                                    {
                                        // Grid columns are bound by position: the i-th designer
                                        // column takes the name of the i-th query column, so the
                                        // SELECT list order must match the grid's column order.
                                        // When no rows come back, the grid keeps its previous
                                        // binding.
                                        for (int i = 0; i < dgvLastMenu.Columns.Count; i++) dgvLastMenu.Columns[i].DataPropertyName = dtSelect.Columns[i].ToString();
                                        /// Fix Start 2023/05/16
                                        dgvLastMenu.DataSource = dtSelect;
                                        /// Fix End

                                    }
                                }

                                // 予約状況 2012.12.07
                                msql = new StringBuilder();
                                toinquiryParameterList = new List<SqlParameter>();
                                dtSelect = new DataTable();
                                toinquiryParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), txtCusCode.Text, 0, 0));
                                // UNION merges live reservations with cancelled ones, and live
                                // rows carry an empty キャンセル日. Style 111 gives yyyy/mm/dd text
                                // followed by a one-character weekday, so sorting that text in
                                // descending order puts the newest date first.
                                msql.Append(@"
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
                                Utility.SelectSQL(msql, dtSelect, toinquiryParameterList);

                                if (dtSelect.Rows.Count > 0)
                                {
                                    // Uses the same positional binding as the last-detail grid;
                                    // with no rows, the previous binding stays.
                                    for (int i = 0; i < dgvRsvSituation.Columns.Count; i++) dgvRsvSituation.Columns[i].DataPropertyName = dtSelect.Columns[i].ToString();
                                    /// Fix Start 2023/05/16
                                    dgvRsvSituation.DataSource = dtSelect;
                                    /// Fix End
                                }

                                // 消化管理と同じもの 2012.12.07
                                msql = new StringBuilder();
                                toinquiryParameterList = new List<SqlParameter>();
                                dtSelect = new DataTable();
                                toinquiryParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), txtCusCode.Text, 0, 0));
                                // Only detail lines whose item code lies between g_ItemCode_Start
                                // and g_OtherCode_End inclusive are listed. 消化 shows 済 once a
                                // 消化確認日 is recorded.
                                toinquiryParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("技術商品コード開始", SqlDbType.VarChar), Global.g_ItemCode_Start, 0, 0));
                                toinquiryParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("技術商品コード終了", SqlDbType.VarChar), Global.g_OtherCode_End, 0, 0));
                                msql.Append(@"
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
                                Utility.SelectSQL(msql, dtSelect, toinquiryParameterList);

                                if (dtSelect.Rows.Count > 0)
                                {
                                    for (int i = 0; i < dgvItemHistory.Columns.Count; i++) dgvItemHistory.Columns[i].DataPropertyName = dtSelect.Columns[i].ToString();
                                    /// Fix Start 2023/05/16
                                    dgvItemHistory.DataSource = dtSelect;
                                    /// Fix End
                                }
                            }


                            // 初来店開始 2013.01.08
                            DateTime dat2 = new DateTime();
                            // The first-visit fields start at index 0 with rdoNew checked. They
                            // switch to the stored date with rdoExisting checked only when 初来店日
                            // parses.
                            cmbFirstComingYear.SelectedIndex = 0;
                            cmbFirstComingMonth.SelectedIndex = 0;
                            cmbFirstComingDay.SelectedIndex = 0;
                            rdoNew.Checked = true;

                            if (Global.g_TreatKind == "DORRIRIA")
                            {
                                // For g_TreatKind "DORRIRIA", the stored first-visit date is used
                                // only when p_ComingHistory1 is also non-empty; other kinds need
                                // only a parsable 初来店日.
                                if (p_ComingHistory1 != "" && row["初来店日"].ToString() != "" && DateTime.TryParse(row["初来店日"].ToString(), out dat2))
                                {
                                    p_FirstComing = DateTime.Parse(row["初来店日"].ToString()).ToString("yyyy/MM/dd");
                                    cmbFirstComingYear.Text = dat2.Year.ToString();
                                    cmbFirstComingMonth.Text = dat2.Month.ToString();
                                    cmbFirstComingDay.Text = dat2.Day.ToString();
                                    rdoExisting.Checked = true;
                                }
                            }
                            else
                            {
                                if (row["初来店日"].ToString() != "" && DateTime.TryParse(row["初来店日"].ToString(), out dat2))
                                {
                                    p_FirstComing = DateTime.Parse(row["初来店日"].ToString()).ToString("yyyy/MM/dd");
                                    cmbFirstComingYear.Text = dat2.Year.ToString();
                                    cmbFirstComingMonth.Text = dat2.Month.ToString();
                                    cmbFirstComingDay.Text = dat2.Day.ToString();
                                    rdoExisting.Checked = true;
                                }
                            }

                            // When setting 90274 is "1", the six dog buttons are enabled unless
                            // the box is empty or holds "新規".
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

                            // 初来店終了

                            txtCusName.Focus(); // 顧客を選択したらテンキーでの入力を可能にする。解除はコードフォーカスの時のみ。（コントロール変更可能）

                        }
                        else if (txtCusCode.Text == "")
                        {
                            // 顧客名から顧客ひらいた時に通過する処理。
                            if (p_CusCodeKeyUpControl)
                            {
                                // This flag, set by the hidden-customer rejections above, skips
                                // exactly one Enter on the empty box and is cleared before
                                // returning.
                                p_CusCodeKeyUpControl = false;
                                return;
                            }

                            // 予約コード保持部分クリア
                            p_RsvCode = "";

                            // 顧客コード保持部分クリア
                            p_CusCode = "";


                            // An empty box with no pending flag resets everything. It clears the
                            // held reservation and customer codes and all form data, then puts the
                            // form in new-customer mode with lblNew shown and the name box
                            // focused. Registration is enabled while the customer-specific buttons
                            // stay disabled.
                            RsvRegClear(enumClear.全て);

                            lblNew.Visible = true;
                            lblNewCode.Visible = false;
                            lblNewCode.Text = "";
                            p_NewVisible = true;
                            FocusControl = true; // テキスト入力ができるようにするフラグ。これを有効にするとコード＝空白の場合のみ、テキストコントロール操作可能。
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
                            // DigestionCheck receives the empty text here.
                            DigestionCheck(txtCusCode.Text);

                            btnWoman.BackColor = Color.White;
                            btnMan.BackColor = Color.White;
                            btnWoman.Enabled = false;
                            btnMan.Enabled = false;

                            // When setting 90274 is "1", the dog buttons are disabled, matching
                            // the found-customer branch, which enables them only when a code is
                            // loaded.
                            if (Global.GetHensuData("90274") == "1")
                            {
                                btnDogMain.Enabled = false;
                                btnDogSub1.Enabled = false;
                                btnDogSub2.Enabled = false;
                                btnDogSub3.Enabled = false;
                                btnDogSub4.Enabled = false;
                                btnDogSub5.Enabled = false;
                            }

                        }
                        else
                        {
                            if (txtCusCode.Text == "")
                            {
                            }
                            else
                            {
                                if (RsvRegCheck_CusCode != txtCusCode.Text)
                                {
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
                        }
                    }
                    finally
                    {
                        // ビジネスロジックの層にしないといけないが、現状はビジネスロジック層でもUIを触っているので、現状方針に従っておく。この問題はクオリティよりも直感性の優先、を社内開発やEnterpriseアプリケーションに当てはめている現状が原因。
                        SetAppCodeButton();
                    }
                }
            
        }
        #endregion



    }
}
