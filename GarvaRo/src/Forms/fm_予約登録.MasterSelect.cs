/*
 * Event handlers for the reservation entry form. They filter what can be typed into the phone and
 * name boxes, look a customer up by phone, and fill staff, chair, dog, menu and detail choices
 * through a modal master-selection dialog. Most pickers work the same way: build fm_マスタ選択 with a
 * selection kind, show it, and on OK copy its p_SelectedColumn values into a label and into the
 * p_StaffList entry for that slot. Index 0 is the main slot and 1 to 5 are the sub slots. Staff
 * pickers then read gender and 枠数 from the staff master into the same entry. Other form state
 * changed here includes the p_MenuDetail lists, p_FusenText and FusenColor, the reception code and
 * the reservation date fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;       
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using GarvaRo.Forms.sdk_in;
using Microsoft.PointOfService;
using Microsoft.VisualBasic;
using C1.Win.C1Chart;
using C1.Win.C1Chart.Extended;
using EditMask = C1.Win.C1Input.EditMask;
using MaskFormat = C1.Win.C1Input.MaskFormat;
using GarvaRo.Classes;
using static GarvaRo.Classes.Global;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        /// <summary>
        /// Filters each typed key so the phone box only takes digits and hyphens. Full-width input
        /// is narrowed first, so '５' is inserted as '5', while a key like 'a' filters down to
        /// nothing and is dropped.
        /// </summary>
        private void txtTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            string c = e.KeyChar.ToString();

            // Backspace and the control codes for Ctrl+C, Ctrl+V and Ctrl+X pass through
            // untouched, so deleting and clipboard shortcuts keep working. Returning here leaves
            // e.Handled false.
            if (c == "\b" || c == "\x03" || c == "\x16" || c == "\x18")
            {
                return;
            }

            // Narrowing comes before the filter so that digits and hyphens typed through the IME
            // in full width survive the filter instead of being removed.
            c = Strings.StrConv(c, VbStrConv.Narrow, 0);
            // The pattern matches every character outside 0-9 and '-', and Replace deletes those
            // matches.
            Regex re = new Regex("[^0-9-]");
            c = re.Replace(c, "");

            if (c != "")
            {
                // The key is swapped for its filtered, narrowed form, so the box receives the
                // half-width character.
                e.KeyChar = char.Parse(c);
            }
            else
            {
                // Marking the key handled keeps it from being inserted at all.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only the DORRIRIA treatment kind matches the customer when focus leaves the phone box.
        /// </summary>
        private void txtTel_Leave(object sender, EventArgs e)
        {
            if (Global.g_TreatKind == "DORRIRIA") CustomerMatching();
        }

        /// <summary>
        /// Enter in the phone box starts a customer search by phone on the web database. It runs
        /// only for the DORRIRIA treatment kind, only while no customer code is entered, and only
        /// when a network is available. Hits are copied into a per-computer table before the picker
        /// opens.
        /// </summary>
        private void txtTel_KeyUp(object sender, KeyEventArgs e)
        {
            //暗号化テーブル全体検索

            if (e.KeyCode == Keys.Return && Global.g_TreatKind == "DORRIRIA" && this.txtCusCode.Text == "")
            {
                // Without a network, pressing Enter does nothing and shows no message.
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    StringBuilder sb = new StringBuilder();

                    //Web検索
                    DataTable dt = new DataTable();
                    List<SqlParameter> c = new List<SqlParameter>();
                    Classes.Cryptlight cryptlight = new Classes.Cryptlight();

                    // Hyphens are stripped before encrypting, so "090-1234-5678" is searched as
                    // the encrypted form of "09012345678". The query compares encrypted values for
                    // equality, so a row matches only if its stored value was encrypted from the
                    // same hyphen-free digits with the same first argument.
                    string tel = cryptlight.EnCrypt("11", this.txtTel.Text.Replace("-", ""));

                    sb = new StringBuilder();
                    sb.Append(@"
SELECT
    顧客コード
FROM
    暗号化テーブル WITH(NOLOCK)
WHERE
    電話番号 = @電話番号 OR
    携帯番号 = @電話番号
");
                    c.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.VarChar), tel));
                    // The single parameter fills both the phone and the mobile comparisons, so a
                    // customer matches on either column.
                    Utility.SelectSQL_WEB(sb, dt, c);

                    // With no hits the method stops before dropping anything. The per-computer
                    // table from an earlier search stays as it was, and no picker is shown.
                    if (dt.Rows.Count == 0) { return; }

                    sb = new StringBuilder();
                    // This drop runs before the create so the table starts empty on every search;
                    // on the first search of this PC the table does not exist yet and the refused
                    // drop is passed over.
                    sb.Append(@" DROP TABLE [顧客マスタ_" + SystemInformation.ComputerName + "] ");
                    // Only SqlException is swallowed here. Any other exception from the drop
                    // propagates out of the key handler.
                    try { Utility.UpdateSQL(sb); } catch (SqlException) { }

                    sb = new StringBuilder();
                    // The table name carries the computer name, so each terminal fills its own
                    // table and concurrent searches on different PCs do not overwrite each other.
                    // Only 顧客コード is filled below; the other columns stay NULL.
                    sb.Append(@"
CREATE TABLE
    [顧客マスタ_" + SystemInformation.ComputerName + @"] 
(
    顧客コード VARCHAR(10),
    顧客名     VARCHAR(32),
    カナ名     VARCHAR(20),
    電話番号   VARCHAR(150),
    住所1      VARCHAR(320),
    住所2      VARCHAR(320),
    住所3      VARCHAR(320),
    暗号コード CHAR(2)
)
");
                    Utility.UpdateSQL(sb);

                    // One INSERT runs per hit row, in the order the web query returned them.
                    for (int r = 0; r < dt.Rows.Count; r++)
                    {

                        sb = new StringBuilder();
                        sb.AppendFormat(@" INSERT INTO [顧客マスタ_{0}] (顧客コード) VALUES (@顧客コード) ", SystemInformation.ComputerName);

                        c = new List<SqlParameter>();
                        // Each code is decrypted with the same first argument used for encryption,
                        // so the table holds plain customer codes.
                        c.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), cryptlight.DeCrypt("11", dt.Rows[r]["顧客コード"].ToString())));
                        Utility.UpdateSQL(sb, c);
                    }

                    // The picker gets the phone text as typed, hyphens included, not the stripped
                    // form used for the search.
                    fm_マスタ選択 fm = new fm_マスタ選択(enumMasterSelect.KENJE電話番号検索, this.txtTel.Text);
                    DialogResult res = fm.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        this.txtCusCode.Text = fm.p_SelectedColumn1;
                        // This call passes null for both sender and KeyEventArgs, while
                        // btnTelHistory_Click passes a Return KeyEventArgs. Any change to
                        // txtCusCode_KeyUp that reads its arguments has to cope with both calls.
                        this.txtCusCode_KeyUp(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// The chosen gender is shown only by button colours here: pink on the woman button, with
        /// the man button reset to white.
        /// </summary>
        private void btnWoman_Click(object sender, EventArgs e)
        {
            btnWoman.BackColor = Color.Pink;
            btnMan.BackColor = Color.White;
        }

        /// <summary>
        /// Mirror of the woman button: light sky blue marks man, and the woman button goes back to
        /// white.
        /// </summary>
        private void btnMan_Click(object sender, EventArgs e)
        {
            btnMan.BackColor = Color.LightSkyBlue;
            btnWoman.BackColor = Color.White;
        }

        /// <summary>
        /// Blocks the ASCII apostrophe, the full-width right quote ’ and carriage return in the
        /// customer name.
        /// </summary>
        private void txtCusName_KeyPress(object sender, KeyPressEventArgs e)
        {
            string c = e.KeyChar.ToString();

            if (c == "'" || c == "’" || c == Constants.vbCr)
            {
                e.Handled = true;
            }
            else if (c == "\b")
            {
                // カナ名作成
                if (this.txtKana.TextLength > 0 && !this.txtKana.ReadOnly)
                {
                    this.txtKana.Text = this.txtKana.Text.Substring(0, this.txtKana.TextLength - 1);
                }
            }
        }


        /// <summary>
        /// Opens the sticky-note dialog primed with the current text and colour. Cancel changes
        /// nothing.
        /// </summary>
        private void picPostit_Click(object sender, EventArgs e)
        {
            fm_付箋紙 fm = new fm_付箋紙();
            fm.p_FusenText = this.p_FusenText;
            fm.p_FusenColor = this.FusenColor;

            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                // On OK the text and colour are kept on the form, and the icon image is chosen
                // from the colour.
                this.p_FusenText = fm.p_FusenText;

                this.FusenColor = fm.p_FusenColor;
                switch (FusenColor)
                {
                    case Global.enumFusenColor.Red:
                        this.picPostit.Image = Properties.Resources.付箋_赤;
                        break;
                    case Global.enumFusenColor.Orange:
                        this.picPostit.Image = Properties.Resources.付箋_橙;
                        break;
                    case Global.enumFusenColor.Yellow:
                        this.picPostit.Image = Properties.Resources.付箋_黄;
                        break;
                    case Global.enumFusenColor.Green:
                        this.picPostit.Image = Properties.Resources.付箋_緑;
                        break;
                    case Global.enumFusenColor.Blue:
                        this.picPostit.Image = Properties.Resources.付箋_青;
                        break;
                    case Global.enumFusenColor.Purple:
                        this.picPostit.Image = Properties.Resources.付箋_紫;
                        break;
                    // Any colour value not listed above, including one added to the enum later,
                    // shows the white note.
                    default:
                        this.picPostit.Image = Properties.Resources.付箋_白;
                        break;
                }
            }
        }

        /// <summary>
        /// Loads a customer from an incoming-call record. The code goes into txtCusCode and the
        /// normal Enter lookup runs on it. After that lookup, and only while lblNew is visible, the
        /// caller's number is written to the phone field.
        /// </summary>
        private void btnTelHistory_Click(object sender, EventArgs e)
        {
            fm_着信読み込み fm = new fm_着信読み込み();
            DialogResult res = fm.ShowDialog();
            if (res != DialogResult.OK) { return; }

            this.txtCusCode.Text = fm.p_CusCode;
            KeyEventArgs ev = new KeyEventArgs(Keys.Return);
            // A Return KeyEventArgs is built so that txtCusCode_KeyUp sees the same arguments as a
            // real Enter press.
            this.txtCusCode_KeyUp(null, ev);

            // lblNew is tested after the lookup has run, not before.
            if (this.lblNew.Visible)
            {
                if (fm.p_Tel != "")
                {
                    // When the phone box is hidden, the number goes to p_TelHidden instead. Either
                    // way an empty p_Tel clears the stored phone.
                    if (this.txtTel.Visible)
                    {
                        this.txtTel.Text = fm.p_Tel;
                    }
                    else
                    {
                        this.p_TelHidden = fm.p_Tel;
                    }
                }
                else {
                    if (this.txtTel.Visible)
                    {
                        this.txtTel.Text = "";
                    }
                    else
                    {
                        this.p_TelHidden = "";
                    }
                }
            }
        }

        /// <summary>
        /// Picks the reception staff from the 担当者_出勤 list. The result goes to p_ReceptionCode and
        /// the label, not into p_StaffList.
        /// </summary>
        private void btnReception_Click(object sender, EventArgs e)
        {
            fm_マスタ選択 fm = new fm_マスタ選択(enumMasterSelect.担当者_出勤, "");
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.p_ReceptionCode = fm.p_SelectedColumn1;
                this.lblReceptionName.Text = fm.p_SelectedColumn2;
            }
        }

        /// <summary>
        /// Picks the main stylist for slot 0. The gender radio buttons of the main row set which
        /// staff list the picker shows.
        /// </summary>
        private void btnStaffMain_Click(object sender, EventArgs e)
        {
            enumMasterSelect select = enumMasterSelect.担当者_出勤;
            // All maps to 予約担当者_未選択 and woman maps to 予約担当者_女性. Any other state, the man radio,
            // falls to 予約担当者_男性.
            if (this.rdoGenderAllMain.Checked)         { select = enumMasterSelect.予約担当者_未選択; }
            else if (this.rdoGenderWomanMain.Checked)  { select = enumMasterSelect.予約担当者_女性; }
            else                                       { select = enumMasterSelect.予約担当者_男性; }

            fm_マスタ選択 fm = new fm_マスタ選択(select, "");
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.p_StaffList[0].Code = fm.p_SelectedColumn1;
                this.p_StaffList[0].Name = fm.p_SelectedColumn2;
                this.lblStaffMainNameR.Text = fm.p_SelectedColumn2;

                DataTable dt = new DataTable();
                StringBuilder sb = new StringBuilder();
                List<SqlParameter> c = new List<SqlParameter>();
                // ISNULL gives staff with no 枠数 a frame count of 1, so a NULL reads as "1" and
                // int.Parse does not get an empty string.
                sb.Append(" SELECT 性別, ISNULL(枠数, 1) AS 枠数 FROM 従業者マスタ WITH(NOLOCK) WHERE 従業者コード = @従業者コード ");
                c.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.Char), this.p_StaffList[0].Code));
                Utility.SelectSQL(sb, dt, c);

                // If the code is not in the staff master, Gender and Waku keep the values from any
                // earlier pick in this slot.
                if (dt.Rows.Count > 0)
                {
                    this.p_StaffList[0].Gender = dt.Rows[0]["性別"].ToString();
                    this.p_StaffList[0].Waku = int.Parse(dt.Rows[0]["枠数"].ToString());
                }

                // In DORRIRIA, a staff code starting with "9" switches designation to "no".
                if (Global.g_TreatKind == "DORRIRIA")
                {
                    string sCode;
                    // The first character is tested on the code SelectStaffCode returns for the
                    // picked code, not on the picked code itself. The empty check keeps
                    // Substring(0, 1) from throwing. The designation is only switched to no here
                    // and is never set back.
                    sCode = Global.SelectStaffCode(this.p_StaffList[0].Code, true);
                    if (sCode != "")
                    {
                        if (sCode.Substring(0, 1) == "9")
                        {
                            this.rdoDesignationNo.Checked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the main stylist pick, for slot 1 and its own gender radios. There is no
        /// DORRIRIA designation check.
        /// </summary>
        private void btnStaffSub1_Click(object sender, EventArgs e)
        {
            enumMasterSelect select = enumMasterSelect.担当者_出勤;
            
            if (this.rdoGenderAllSub1.Checked)              { select = enumMasterSelect.予約担当者_未選択; }
            else if (this.rdoGenderWomanSub1.Checked)       { select = enumMasterSelect.予約担当者_女性; }
            else                                            { select = enumMasterSelect.予約担当者_男性; }

            fm_マスタ選択 fm = new fm_マスタ選択(select, "");
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.p_StaffList[1].Code = fm.p_SelectedColumn1;
                this.p_StaffList[1].Name = fm.p_SelectedColumn2;
                this.lblStaffSub1NameR.Text = fm.p_SelectedColumn2;

                DataTable dt = new DataTable();
                StringBuilder sb = new StringBuilder();
                List<SqlParameter> c = new List<SqlParameter>();
                sb.Append(" SELECT 性別, ISNULL(枠数, 1) AS 枠数 FROM 従業者マスタ WITH(NOLOCK) WHERE 従業者コード = @従業者コード ");
                c.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.Char), this.p_StaffList[1].Code));
                Utility.SelectSQL(sb, dt, c);

                if (dt.Rows.Count > 0)
                {
                    this.p_StaffList[1].Gender = dt.Rows[0]["性別"].ToString();
                    this.p_StaffList[1].Waku = int.Parse(dt.Rows[0]["枠数"].ToString());
                }
            }
        }

        /// <summary>
        /// Stylist pick for slot 2, same pattern as slot 1.
        /// </summary>
        private void btnStaffSub2_Click(object sender, EventArgs e)
        {
            enumMasterSelect select = enumMasterSelect.担当者_出勤;

            if (this.rdoGenderAllSub2.Checked)          { select = enumMasterSelect.予約担当者_未選択; }
            else if (this.rdoGenderWomanSub2.Checked)   { select = enumMasterSelect.予約担当者_女性; }
            else                                        { select = enumMasterSelect.予約担当者_男性; }

            fm_マスタ選択 fm = new fm_マスタ選択(select, "");
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.p_StaffList[2].Code = fm.p_SelectedColumn1;
                this.p_StaffList[2].Name = fm.p_SelectedColumn2;
                this.lblStaffSub2NameR.Text = fm.p_SelectedColumn2;

                DataTable dt = new DataTable();
                StringBuilder sb = new StringBuilder();
                List<SqlParameter> c = new List<SqlParameter>();
                sb.Append(" SELECT 性別, ISNULL(枠数, 1) AS 枠数 FROM 従業者マスタ WITH(NOLOCK) WHERE 従業者コード = @従業者コード ");
                c.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.Char), this.p_StaffList[2].Code));
                Utility.SelectSQL(sb, dt, c);

                if (dt.Rows.Count > 0)
                {
                    this.p_StaffList[2].Gender = dt.Rows[0]["性別"].ToString();
                    this.p_StaffList[2].Waku = int.Parse(dt.Rows[0]["枠数"].ToString());
                }
            }
        }

        /// <summary>
        /// Stylist pick for slot 3, same pattern as slot 1.
        /// </summary>
        private void btnStaffSub3_Click(object sender, EventArgs e)
        {
            enumMasterSelect select = enumMasterSelect.担当者_出勤;

            if (this.rdoGenderAllSub3.Checked)             { select = enumMasterSelect.予約担当者_未選択; }
            else if (this.rdoGenderWomanSub3.Checked)      { select = enumMasterSelect.予約担当者_女性; }
            else                                           { select = enumMasterSelect.予約担当者_男性; }

            fm_マスタ選択 fm = new fm_マスタ選択(select, "");
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.p_StaffList[3].Code = fm.p_SelectedColumn1;
                this.p_StaffList[3].Name = fm.p_SelectedColumn2;
                this.lblStaffSub3NameR.Text = fm.p_SelectedColumn2;

                DataTable dt = new DataTable();
                StringBuilder sb = new StringBuilder();
                List<SqlParameter> c = new List<SqlParameter>();
                sb.Append(" SELECT 性別, ISNULL(枠数, 1) AS 枠数 FROM 従業者マスタ WITH(NOLOCK) WHERE 従業者コード = @従業者コード ");
                c.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.Char), this.p_StaffList[3].Code));
                Utility.SelectSQL(sb, dt, c);

                if (dt.Rows.Count > 0)
                {
                    this.p_StaffList[3].Gender = dt.Rows[0]["性別"].ToString();
                    this.p_StaffList[3].Waku = int.Parse(dt.Rows[0]["枠数"].ToString());
                }
            }
        }

        /// <summary>
        /// Stylist pick for slot 4, same pattern as slot 1.
        /// </summary>
        private void btnStaffSub4_Click(object sender, EventArgs e)
        {
            enumMasterSelect select = enumMasterSelect.担当者_出勤;

            if (this.rdoGenderAllSub4.Checked)              { select = enumMasterSelect.予約担当者_未選択; }
            else if (this.rdoGenderWomanSub4.Checked)       { select = enumMasterSelect.予約担当者_女性; }
            else                                            { select = enumMasterSelect.予約担当者_男性; }

            fm_マスタ選択 fm = new fm_マスタ選択(select, "");
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.p_StaffList[4].Code = fm.p_SelectedColumn1;
                this.p_StaffList[4].Name = fm.p_SelectedColumn2;
                this.lblStaffSub4NameR.Text = fm.p_SelectedColumn2;

                DataTable dt = new DataTable();
                StringBuilder sb = new StringBuilder();
                List<SqlParameter> c = new List<SqlParameter>();
                sb.Append(" SELECT 性別, ISNULL(枠数, 1) AS 枠数 FROM 従業者マスタ WITH(NOLOCK) WHERE 従業者コード = @従業者コード ");
                c.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.Char), this.p_StaffList[4].Code));
                Utility.SelectSQL(sb, dt, c);

                if (dt.Rows.Count > 0)
                {
                    this.p_StaffList[4].Gender = dt.Rows[0]["性別"].ToString();
                    this.p_StaffList[4].Waku = int.Parse(dt.Rows[0]["枠数"].ToString());
                }
            }
        }

        /// <summary>
        /// Stylist pick for slot 5, same pattern as slot 1.
        /// </summary>
        private void btnStaffSub5_Click(object sender, EventArgs e)
        {
            enumMasterSelect select = enumMasterSelect.担当者_出勤;

            if (this.rdoGenderAllSub5.Checked)              { select = enumMasterSelect.予約担当者_未選択; }
            else if (this.rdoGenderWomanSub5.Checked)       { select = enumMasterSelect.予約担当者_女性; }
            else                                            { select = enumMasterSelect.予約担当者_男性; }

            fm_マスタ選択 fm = new fm_マスタ選択(select, "");
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.p_StaffList[5].Code = fm.p_SelectedColumn1;
                this.p_StaffList[5].Name = fm.p_SelectedColumn2;
                this.lblStaffSub5NameR.Text = fm.p_SelectedColumn2;

                DataTable dt = new DataTable();
                StringBuilder sb = new StringBuilder();
                List<SqlParameter> c = new List<SqlParameter>();
                sb.Append(" SELECT 性別, ISNULL(枠数, 1) AS 枠数 FROM 従業者マスタ WITH(NOLOCK) WHERE 従業者コード = @従業者コード ");
                c.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.Char), this.p_StaffList[5].Code));
                Utility.SelectSQL(sb, dt, c);

                if (dt.Rows.Count > 0)
                {
                    this.p_StaffList[5].Gender = dt.Rows[0]["性別"].ToString();
                    this.p_StaffList[5].Waku = int.Parse(dt.Rows[0]["枠数"].ToString());
                }
            }
        }

        /// <summary>
        /// Shows a staff picker of the given kind and puts the chosen name on btnStaffMain's text.
        /// It writes nothing into p_StaffList.
        /// </summary>
        private void select_responsible(enumMasterSelect select)
        {
            try
            {
                fm_マスタ選択 fm = new fm_マスタ選択(select, "");
                DialogResult res = fm.ShowDialog();
                
                if (res == DialogResult.OK) this.btnStaffMain.Text = fm.p_SelectedColumn2;

                // This check sits outside the OK test, so it also runs after a cancel, on whatever
                // p_SelectedColumn1 holds then.
                if (Global.g_TreatKind == "DORRIRIA")
                {
                    if (Global.SelectStaffCode(fm.p_SelectedColumn1, true).Substring(0, 1) == "9")
                    {
                        this.rdoDesignationNo.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception here, such as Substring on an empty code, is written to the error
                // log and the method returns without a message.
                Utility.ErrLog(ex.ToString());
            }
        }

        /// <summary>
        /// Chair pick for slot 0. Code and name go into the main p_StaffList entry and its label.
        /// </summary>
        private void btnChairMain_Click(object sender, EventArgs e)
        {
            fm_マスタ選択 fm = new fm_マスタ選択(enumMasterSelect.椅子, "");
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.p_StaffList[0].ChairCode = fm.p_SelectedColumn1;
                this.p_StaffList[0].ChairName = fm.p_SelectedColumn2;
                this.lblChairMainName.Text = fm.p_SelectedColumn2;
            }
        }

        /// <summary>
        /// Chair pick for slot 1, same pattern as the main chair.
        /// </summary>
        private void btnChairSub1_Click(object sender, EventArgs e)
        {
            fm_マスタ選択 fm = new fm_マスタ選択(enumMasterSelect.椅子, "");
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.p_StaffList[1].ChairCode = fm.p_SelectedColumn1;
                this.p_StaffList[1].ChairName = fm.p_SelectedColumn2;
                this.lblChairSub1Name.Text = fm.p_SelectedColumn2;
            }
        }

        /// <summary>
        /// Chair pick for slot 2, same pattern as the main chair.
        /// </summary>
        private void btnChairSub2_Click(object sender, EventArgs e)
        {
            fm_マスタ選択 fm = new fm_マスタ選択(enumMasterSelect.椅子, "");
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.p_StaffList[2].ChairCode = fm.p_SelectedColumn1;
                this.p_StaffList[2].ChairName = fm.p_SelectedColumn2;
                this.lblChairSub2Name.Text = fm.p_SelectedColumn2;
            }
        }

        /// <summary>
        /// Chair pick for slot 3, same pattern as the main chair.
        /// </summary>
        private void btnChairSub3_Click(object sender, EventArgs e)
        {
            fm_マスタ選択 fm = new fm_マスタ選択(enumMasterSelect.椅子, "");
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.p_StaffList[3].ChairCode = fm.p_SelectedColumn1;
                this.p_StaffList[3].ChairName = fm.p_SelectedColumn2;
                this.lblChairSub3Name.Text = fm.p_SelectedColumn2;
            }
        }

        /// <summary>
        /// Chair pick for slot 4, same pattern as the main chair.
        /// </summary>
        private void btnChairSub4_Click(object sender, EventArgs e)
        {
            fm_マスタ選択 fm = new fm_マスタ選択(enumMasterSelect.椅子, "");
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.p_StaffList[4].ChairCode = fm.p_SelectedColumn1;
                this.p_StaffList[4].ChairName = fm.p_SelectedColumn2;
                this.lblChairSub4Name.Text = fm.p_SelectedColumn2;
            }
        }

        /// <summary>
        /// Chair pick for slot 5, same pattern as the main chair.
        /// </summary>
        private void btnChairSub5_Click(object sender, EventArgs e)
        {
            fm_マスタ選択 fm = new fm_マスタ選択(enumMasterSelect.椅子, "");
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.p_StaffList[5].ChairCode = fm.p_SelectedColumn1;
                this.p_StaffList[5].ChairName = fm.p_SelectedColumn2;
                this.lblChairSub5Name.Text = fm.p_SelectedColumn2;
            }
        }

        /// <summary>
        /// One handler clears the chair for whichever slot its button belongs to. The slot comes
        /// from the button's name, so "btnChairSub3Cancel" clears slot 3. The sender must be a
        /// Button or the cast throws.
        /// </summary>
        private void btnChairCancel_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            int msel = -1;
            // Sub1 to Sub5 are tested before Main, so a name containing both resolves to the sub
            // slot.
            if (btn.Name.Contains("Sub1"))
            {
                this.lblChairSub1Name.Text = "";
                msel = 1;
            }
            else if (btn.Name.Contains("Sub2"))
            {
                this.lblChairSub2Name.Text = "";
                msel = 2;
            }
            else if (btn.Name.Contains("Sub3"))
            {
                this.lblChairSub3Name.Text = "";
                msel = 3;
            }
            else if (btn.Name.Contains("Sub4"))
            {
                this.lblChairSub4Name.Text = "";
                msel = 4;
            }
            else if (btn.Name.Contains("Sub5"))
            {
                this.lblChairSub5Name.Text = "";
                msel = 5;
            }
            else if (btn.Name.Contains("Main"))
            {
                this.lblChairMainName.Text = "";
                msel = 0;
            }
            // A button name matching none of the patterns leaves everything as it was.
            if (msel == -1)
            {
                return;
            }
            this.p_StaffList[msel].ChairCode = "";
            this.p_StaffList[msel].ChairName = "";

        }

        /// <summary>
        /// Picks a dog for slot 0. It needs a customer name and at least one registered dog, then
        /// shows that customer's dogs. Column 1 is the family number, 2 the dog name and 3 the
        /// breed.
        /// </summary>
        private void btnDogMain_Click(object sender, EventArgs e)
        {
            //顧客選択がされていなければメッセージBOX
            if (this.txtCusName.Text == "")
            {
                // The name box is what gets tested, but focus goes to the customer code box so a
                // customer can be entered there.
                System.Windows.Forms.MessageBox.Show("顧客名を先に入れてください", "予約登録",
                MessageBoxButtons.OK, MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1);
                this.txtCusCode.Focus();
                return;
            }

            //顧客の登録犬がいなければメッセージBOX
            if (Classes.Global.SelectDogCount(this.txtCusCode.Text) == 0)
            {
                System.Windows.Forms.MessageBox.Show("家族情報に犬名と犬種が登録されていません。", "予約登録",
                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1);
                this.txtCusCode.Focus();
                return;
            }
            
            fm_マスタ選択 fm = new fm_マスタ選択(enumMasterSelect.犬名_犬種, this.txtCusCode.Text);
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                // The label shows "name/breed", and the three columns go into the slot's DogName,
                // DogBreed and FamilyNo.
                this.label153.Text = fm.p_SelectedColumn2 + "/" + fm.p_SelectedColumn3;
                this.p_StaffList[0].DogName     = fm.p_SelectedColumn2;
                this.p_StaffList[0].DogBreed    = fm.p_SelectedColumn3;
                this.p_StaffList[0].FamilyNo    = fm.p_SelectedColumn1;

                // Long labels get a smaller font. When p_RsvScreenSize is true, under 25
                // characters is 9.75pt and longer is 8.25pt; otherwise the limit is 19 characters
                // and 9pt. A 20-character label therefore gets 9.75pt when p_RsvScreenSize is true
                // and 8.25pt when it is false.
                int _dogselectlen = this.label153.Text.Length;
                if (p_RsvScreenSize)
                {
                    if (_dogselectlen < 25)
                    {
                        this.label153.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    }
                    else
                    {
                        this.label153.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    }
                }
                else
                {
                    if (_dogselectlen < 19)
                    {
                        this.label153.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    }
                    else
                    {
                        this.label153.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    }
                }
            }
        }

        /// <summary>
        /// Dog pick for slot 1 into label97, with the same guards and font rule as the main slot.
        /// </summary>
        private void btnDogSub1_Click(object sender, EventArgs e)
        {
            //顧客選択がされていなければメッセージBOX
            if (this.txtCusName.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("顧客名を先に入れてください", "予約登録",
                MessageBoxButtons.OK, MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1);
                this.txtCusCode.Focus();
                return;
            }

            //顧客の登録犬がいなければメッセージBOX
            if (Classes.Global.SelectDogCount(this.txtCusCode.Text) == 0)
            {
                System.Windows.Forms.MessageBox.Show("家族情報に犬名と犬種が登録されていません。", "予約登録",
                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1);
                this.txtCusCode.Focus();
                return;
            }

            fm_マスタ選択 fm = new fm_マスタ選択(enumMasterSelect.犬名_犬種, this.txtCusCode.Text);
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.label97.Text               = fm.p_SelectedColumn2 + "/" + fm.p_SelectedColumn3;
                this.p_StaffList[1].DogName     = fm.p_SelectedColumn2;
                this.p_StaffList[1].DogBreed    = fm.p_SelectedColumn3;
                this.p_StaffList[1].FamilyNo    = fm.p_SelectedColumn1;

                int _dogselectlen = this.label97.Text.Length;
                if (p_RsvScreenSize)
                {
                    if (_dogselectlen < 25)
                    {
                        this.label97.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    }
                    else
                    {
                        this.label97.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    }
                }
                else
                {
                    if (_dogselectlen < 19)
                    {
                        this.label97.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    }
                    else
                    {
                        this.label97.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    }
                }
            }
        }

        /// <summary>
        /// Dog pick for slot 2 into label5, with the same guards and font rule as the main slot.
        /// </summary>
        private void btnDogSub2_Click(object sender, EventArgs e)
        {
            //顧客選択がされていなければメッセージBOX
            if (this.txtCusName.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("顧客名を先に入れてください", "予約登録",
                MessageBoxButtons.OK, MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1);
                this.txtCusCode.Focus();
                return;
            }

            //顧客の登録犬がいなければメッセージBOX
            if (Classes.Global.SelectDogCount(this.txtCusCode.Text) == 0)
            {
                System.Windows.Forms.MessageBox.Show("家族情報に犬名と犬種が登録されていません。", "予約登録",
                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1);
                this.txtCusCode.Focus();
                return;
            }

            fm_マスタ選択 fm = new fm_マスタ選択(enumMasterSelect.犬名_犬種, this.txtCusCode.Text);
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.label5.Text                = fm.p_SelectedColumn2 + "/" + fm.p_SelectedColumn3;
                this.p_StaffList[2].DogName     = fm.p_SelectedColumn2;
                this.p_StaffList[2].DogBreed    = fm.p_SelectedColumn3;
                this.p_StaffList[2].FamilyNo    = fm.p_SelectedColumn1;

                int _dogselectlen = this.label5.Text.Length;
                if (p_RsvScreenSize)
                {
                    if (_dogselectlen < 25)
                    {
                        this.label5.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    }
                    else
                    {
                        this.label5.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    }
                }
                else
                {
                    if (_dogselectlen < 19)
                    {
                        this.label5.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    }
                    else
                    {
                        this.label5.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                    }
                }
            }
        }

        /// <summary>
        /// Same as the main dog pick, for sub slots 3 to 5 (label44, label25, label35; indexes 3
        /// to 5).
        /// </summary>
        private void btnDogSub_Click(object sender, EventArgs e)
        {
            // The slot comes from the sender's position among the three buttons plus 3, so
            // btnDogSub4 gives 1 + 3 = 4.
            int i = Array.IndexOf(new[] { this.btnDogSub3, this.btnDogSub4, this.btnDogSub5 }, sender) + 3;
            // The label array runs in the same order as the buttons, so i - 3 picks the matching
            // label, e.g. label25 for slot 4.
            var lbl = new[] { this.label44, this.label25, this.label35 }[i - 3];

            //顧客選択がされていなければメッセージBOX
            if (this.txtCusName.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("顧客名を先に入れてください", "予約登録",
                MessageBoxButtons.OK, MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1);
                this.txtCusCode.Focus();
                return;
            }

            //顧客の登録犬がいなければメッセージBOX
            if (Classes.Global.SelectDogCount(this.txtCusCode.Text) == 0)
            {
                System.Windows.Forms.MessageBox.Show("家族情報に犬名と犬種が登録されていません。", "予約登録",
                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1);
                this.txtCusCode.Focus();
                return;
            }

            fm_マスタ選択 fm = new fm_マスタ選択(enumMasterSelect.犬名_犬種, this.txtCusCode.Text);
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                // The same three columns fill the slot's dog fields as in the single-slot
                // handlers.
                lbl.Text                        = fm.p_SelectedColumn2 + "/" + fm.p_SelectedColumn3;
                this.p_StaffList[i].DogName     = fm.p_SelectedColumn2;
                this.p_StaffList[i].DogBreed    = fm.p_SelectedColumn3;
                this.p_StaffList[i].FamilyNo    = fm.p_SelectedColumn1;

                // The same smaller font for long labels as the main dog pick.
                lbl.Font = new System.Drawing.Font("Meiryo UI", p_RsvScreenSize ? (lbl.Text.Length < 25 ? 9.75F : 8.25F) : (lbl.Text.Length < 19 ? 9F : 8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            }
        }

        /// <summary>
        /// The menu buttons pick from the reservation menu master into the p_StaffList entry of
        /// the same index: main is 0, Sub1 to Sub5 are 1 to 5.
        /// </summary>
        private void btnMenu_Click(object sender, EventArgs e)
        {
            // The button array and label array must keep the same order, because the one index
            // serves both and p_StaffList.
            int i = Array.IndexOf(new[] { this.btnMenuMain, this.btnMenuSub1, this.btnMenuSub2, this.btnMenuSub3, this.btnMenuSub4, this.btnMenuSub5 }, sender);
            fm_マスタ選択 fm = new fm_マスタ選択(enumMasterSelect.予約技術商品, "");
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                // Each pick replaces the slot's menu lists with new one-element lists, so it
                // discards earlier menus instead of appending to them.
                this.p_StaffList[i].MenuCode = new List<string> { fm.p_SelectedColumn1 };
                this.p_StaffList[i].MenuName = new List<string> { fm.p_SelectedColumn2 };
                new[] { this.lblMenuMainName, this.lblMenuSub1Name, this.lblMenuSub2Name, this.lblMenuSub3Name, this.lblMenuSub4Name, this.lblMenuSub5Name }[i].Text = fm.p_SelectedColumn2;
            }
        }

        /// <summary>
        /// One handler serves every sub menu-cancel button and clears that slot's menu.
        /// </summary>
        private void btnMenuSubCancel_Click(object sender, EventArgs e)
        {
            // The array holds only the sub buttons, so Sub1 is index 0. The +1 below moves past
            // the main slot 0, which this handler never clears.
            int i = Array.IndexOf(new[] { this.btnMenuSub1Cancel, this.btnMenuSub2Cancel, this.btnMenuSub3Cancel, this.btnMenuSub4Cancel, this.btnMenuSub5Cancel }, sender);
            // The lists are replaced with new empty lists rather than set to null, so later code
            // can still count or loop over them.
            this.p_StaffList[i + 1].MenuCode = new List<string>();
            this.p_StaffList[i + 1].MenuName = new List<string>();
            new[] { this.lblMenuSub1Name, this.lblMenuSub2Name, this.lblMenuSub3Name, this.lblMenuSub4Name, this.lblMenuSub5Name }[i].Text = "";
        }

        /// <summary>
        /// Adds a treatment detail line picked from the product master, one piece at no price,
        /// numbered after the lines already there, as saving and reopening read the lines.
        /// </summary>
        private void btnMenuDetail_Click(object sender, EventArgs e)
        {
            fm_マスタ選択 fm = new fm_マスタ選択(enumMasterSelect.技術商品, "");
            DialogResult res = fm.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.p_MenuDetailCode.Add(fm.p_SelectedColumn1);
                this.p_MenuDetailName.Add(fm.p_SelectedColumn2);
                // The eight p_MenuDetail lists are parallel: each pick appends to all of them, so
                // index n is the same line in each. Any change must keep them the same length. The
                // number is the count after adding, so the third line gets "3".
                this.p_MenuDetailNum.Add(this.p_MenuDetailCode.Count.ToString());
                this.p_MenuDetailCount.Add(1);
                this.p_MenuDetailUnitPrice.Add(0);
                this.p_MenuDetailSetCode.Add("");
                this.p_MenuDetailSetNum.Add("");
                this.p_MenuDetailPrice.Add(0);
                // The label lists every detail name so far joined by commas, e.g. "A,B,C".
                this.lblMenuDetailName.Text = string.Join(",", this.p_MenuDetailName);
            }
        }

        /// <summary>
        /// お直し works as a toggle: red and bold marks the booking as a repair.
        /// </summary>
        private void btnRepair_Click(object sender, EventArgs e)
        {
            // The button's ForeColor is the on/off state this test reads. Setting the colour
            // anywhere else changes what the next click does.
            if (this.btnRepair.ForeColor != Color.Red)
            {
                this.btnRepair.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold);
                this.btnRepair.ForeColor = Color.Red;
            }
            else
            {
                this.btnRepair.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular);
                this.btnRepair.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Shows the booking-date calendar just under the 日付 button.
        /// </summary>
        private void btnDate_Click(object sender, EventArgs e)
        {
            // The point (button width − panel width, button height) is the button's bottom edge
            // with the panel right-aligned to it. A 80-wide button and a 200-wide panel give x =
            // −120. Going through screen coordinates keeps the placement right even when the
            // button sits inside a nested container.
            this.pnlDate.Location = this.PointToClient(this.btnDate.PointToScreen(new Point(this.btnDate.Width - this.pnlDate.Width, this.btnDate.Height)));
            // BringToFront makes the panel draw above the controls it overlaps.
            this.pnlDate.BringToFront();
            this.pnlDate.Visible = true;
        }

        /// <summary>
        /// The day clicked becomes the booking date, kept and shown as the constructor does, and
        /// the calendar is hidden again.
        /// </summary>
        private void cldRsvDate_ClickDate(object sender, CyroTix.Win.Control.ClickDateEventArgs e)
        {
            // In a .NET custom format the '/' is the current culture's date separator. The ddd in
            // the label is also the culture's short day name.
            this.p_RsvDate = e.Date.ToString("yyyy/MM/dd");
            // The date is copied into Global.g_RsvDate, so it is also readable outside this form.
            Global.g_RsvDate = this.p_RsvDate;
            this.lblRsvDate.Text = e.Date.ToString("yyyy年MM月dd日(ddd)");
            this.pnlDate.Visible = false;
        }
    }
}
