/*
 * Handles the mouse and button events of the monthly shift grid `dgv`, where each cell is one
 * employee column crossed with one day row. The category buttons and the 30-cell shift pattern
 * grid both go through ShiftButton_Click, which records the choice in KintaKbn and, for patterns,
 * the ShiftSelect index. The header click handlers then stamp that choice over a whole column or
 * row. Each stamp writes both the visible cell and the parallel AddKin_* arrays indexed [column,
 * row], which hold the kind code, times, rest and help store of the cell. Month navigation moves
 * the year and month combo boxes, whose change handlers build a yyyyMM key, run the approval check
 * and reload through SetShift.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using Settings = GarvaRo.Properties.Settings;
using C1.Win.C1Input;
using Classes;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace GarvaRo.UserControls
{
    public partial class uc_勤怠シフト登録_DORRIRIA : uc_ベース用
    {
        #region "メソッド"

        /// <summary>
        /// DataGridView列ヘッダマウスクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Editing is allowed only while the F3 button is enabled; otherwise a header click
            // does nothing.
            if (!btnF3.Enabled) return;

            int clm = 0;

            clm = e.ColumnIndex;
            // A negative index is the row-header column. Columns with blank header text are not
            // stampable either.
            if (clm < 0) return;
            if (dgv.Columns[clm].HeaderText == "") return;

            // Nothing is stamped when no category has been chosen (0), or when the selection is
            // 該当なし, which both the regular-holiday and time-change buttons leave behind. Regular
            // holidays reach the grid only through SetRegularHoliday.
            if (KintaKbn == 0 || KintaKbn == Global.enumKintaKbn.定休日 || KintaKbn == Global.enumKintaKbn.該当なし) return;

            // The column Tag must be a string of at least 10 characters whose first 10 are a shop
            // code. Comparing it with Global.g_ShopCode tells this shop's columns from those of
            // other shops.
            if (dgv.Columns[clm].Tag.ToString().Substring(0, 10) != Global.g_ShopCode)
            {
                // Only leave, absence, help and separation categories are refused for other-shop columns,
                // with a category-specific message. A shift pattern (the default branch) or a
                // clear still applies to such a column.
                string S = "";
                switch (KintaKbn)
                {
                    case Global.enumKintaKbn.公休:
                        S = "他店舗従業者の公休登録はできません。";
                        break;
                    case Global.enumKintaKbn.有休:
                        S = "他店舗従業者の有休登録はできません。";
                        break;
                    case Global.enumKintaKbn.出張ヘルプ:
                        S = "他店舗従業者の出張/ヘルプ登録はできません。";
                        break;
                    case Global.enumKintaKbn.特別休:
                        S = "他店舗従業者の特別休登録はできません。";
                        break;
                    case Global.enumKintaKbn.季節休:
                        S = "他店舗従業者の季節休登録はできません。";
                        break;
                    case Global.enumKintaKbn.休職:
                        S = "他店舗従業者の休職登録はできません。";
                        break;
                    case Global.enumKintaKbn.退職:
                        S = "他店舗従業者の退職登録はできません。";
                        break;
                    case Global.enumKintaKbn.欠勤:
                        S = "他店舗従業者の欠勤登録はできません。";
                        break;
                    case Global.enumKintaKbn.出勤:
                        break;
                    case Global.enumKintaKbn.時間クリア:
                        break;
                }

                // Only a non-empty message means the category is refused. The whole click is then
                // abandoned before any row is touched.
                if (S != "")
                {
                    MessageBox.Show(S, "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            int Row;
            // Every row of the clicked column is written, so a grid with 31 day rows sets 31 cells
            // and 31 entries in each array in one click.
            for (Row = 0; Row < dgv.Rows.Count; Row++)
            {
                // The fore colour is reset to black on each stamp, whatever colour the cell had
                // before.
                dgv[clm, Row].Style.ForeColor = Color.Black;

                // A clear empties the cell and all six arrays, including the help store, and
                // returns the background to normal.
                if (KintaKbn == Global.enumKintaKbn.時間クリア)
                {
                    dgv[clm, Row].Value = "";
                    dgv[clm, Row].Style.BackColor = COLOR_NORMAL;

                    // The arrays are indexed [column, row] like the dgv indexer, so each grid cell
                    // has exactly one entry in each array.
                    AddKin_Kbn[clm, Row] = "";
                    AddKin_StartTime[clm, Row] = "";
                    AddKin_EndTime[clm, Row] = "";
                    AddKin_HelpCd[clm, Row] = "";
                    AddKin_HelpNm[clm, Row] = "";
                    AddKin_RestTime[clm, Row] = "";

                }
                else
                {
                    // Any category other than trip/help drops a previously chosen help store for
                    // this cell and blanks the label that shows it. Help data therefore survives
                    // only while the cell stays a trip.
                    if (KintaKbn != Global.enumKintaKbn.出張ヘルプ)
                    {
                        lblSelectedTrip.Text = "";
                        AddKin_HelpCd[clm, Row] = "";
                        AddKin_HelpNm[clm, Row] = "";
                    }

                    // Holiday-type categories carry no times. The kind, start, end and rest
                    // entries are emptied, and the category is kept only as the cell text and
                    // colour set by the switch below.
                    if (KintaKbn == Global.enumKintaKbn.公休 ||
                        KintaKbn == Global.enumKintaKbn.有休 ||
                        KintaKbn == Global.enumKintaKbn.出張ヘルプ ||
                        KintaKbn == Global.enumKintaKbn.定休日 ||
                        KintaKbn == Global.enumKintaKbn.特別休 ||
                        KintaKbn == Global.enumKintaKbn.季節休 ||
                        KintaKbn == Global.enumKintaKbn.休職 ||
                        KintaKbn == Global.enumKintaKbn.退職 ||
                        KintaKbn == Global.enumKintaKbn.欠勤)
                    {
                        dgv[clm, Row].Value = "";
                        dgv[clm, Row].Style.BackColor = COLOR_NORMAL;

                        AddKin_Kbn[clm, Row] = "";
                        AddKin_StartTime[clm, Row] = "";
                        AddKin_EndTime[clm, Row] = "";
                        AddKin_RestTime[clm, Row] = "";

                        // Special, seasonal, leave, retirement and absence share
                        // COLOR_SPECIAL_HOLIDAY, so only the text tells them apart.
                        switch (KintaKbn)
                        {
                            case Global.enumKintaKbn.公休:
                                dgv[clm, Row].Value = "公休";
                                dgv[clm, Row].Style.BackColor = COLOR_PUBLIC_HOLIDAY;
                                break;
                            case Global.enumKintaKbn.有休:
                                dgv[clm, Row].Value = "有休";
                                dgv[clm, Row].Style.BackColor = COLOR_PAID_HOLIDAY;
                                break;
                            case Global.enumKintaKbn.出張ヘルプ:
                                dgv[clm, Row].Value = "出張/ヘルプ";
                                dgv[clm, Row].Style.BackColor = COLOR_TRIP;
                                break;
                            case Global.enumKintaKbn.定休日:
                                dgv[clm, Row].Value = "定休日";
                                dgv[clm, Row].Style.BackColor = COLOR_REGULAR_HOLIDAY;
                                break;
                            case Global.enumKintaKbn.特別休:
                                dgv[clm, Row].Value = "特別休";
                                dgv[clm, Row].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                                break;
                            case Global.enumKintaKbn.季節休:
                                dgv[clm, Row].Value = "季節休";
                                dgv[clm, Row].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                                break;
                            case Global.enumKintaKbn.休職:
                                dgv[clm, Row].Value = "休職";
                                dgv[clm, Row].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                                break;
                            case Global.enumKintaKbn.退職:
                                dgv[clm, Row].Value = "退職";
                                dgv[clm, Row].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                                break;
                            case Global.enumKintaKbn.欠勤:
                                dgv[clm, Row].Value = "欠勤";
                                dgv[clm, Row].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                                break;
                            case Global.enumKintaKbn.出勤:
                                break;
                            case Global.enumKintaKbn.時間クリア:
                                break;
                        }
                    }
                    else
                    {
                        // Any other KintaKbn value is a shift pattern, and ShiftSelect indexes the
                        // parallel Shift* arrays. For example, with ShiftSelect 7 the cell shows
                        // ShiftName[7], a line break and ShiftStart[7]～ShiftEnd[7]. The arrays
                        // take ShiftCode[7], ShiftStart[7], ShiftEnd[7] and ShiftRest[7].
                        dgv[clm, Row].Style.BackColor = COLOR_NORMAL;

                        dgv[clm, Row].Value = ShiftName[ShiftSelect] + Environment.NewLine + ShiftStart[ShiftSelect] + "～" + ShiftEnd[ShiftSelect];

                        AddKin_Kbn[clm, Row] = ShiftCode[ShiftSelect];
                        AddKin_StartTime[clm, Row] = ShiftStart[ShiftSelect];
                        AddKin_EndTime[clm, Row] = ShiftEnd[ShiftSelect];
                        AddKin_RestTime[clm, Row] = ShiftRest[ShiftSelect];
                    }
                }
            }
        }

        /// <summary>
        /// DataGridView行ヘッダマウスクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Row counterpart of the column handler: the same F3 guard, applied to every stampable
            // column of the clicked row.
            if (!btnF3.Enabled) return;

            int Row = 0;
            Row = e.RowIndex;
            if (Row < 0) return;
            // The row header value must be set, since it is converted with ToString before the
            // blank test.
            if (dgv.Rows[Row].HeaderCell.Value.ToString() == "") return;

            // Same category filter as the column handler.
            if (KintaKbn == 0 || KintaKbn == Global.enumKintaKbn.定休日 || KintaKbn == Global.enumKintaKbn.該当なし) return;

            // Columns 0 and 1 are never stamped. In a grid of 12 columns, one click writes columns
            // 2 to 11.
            for (int Clm = 2; Clm < dgv.Columns.Count; Clm++)
            {
                dgv[Clm, Row].Style.ForeColor = Color.Black;

                if (KintaKbn == Global.enumKintaKbn.時間クリア)
                {
                    dgv[Clm, Row].Value = "";
                    dgv[Clm, Row].Style.BackColor = COLOR_NORMAL;

                    AddKin_Kbn[Clm, Row] = "";
                    AddKin_StartTime[Clm, Row] = "";
                    AddKin_EndTime[Clm, Row] = "";
                    AddKin_HelpCd[Clm, Row] = "";
                    AddKin_HelpNm[Clm, Row] = "";
                    AddKin_RestTime[Clm, Row] = "";
                }
                else
                {
                    // Unlike the column handler, refused categories on another shop's column are
                    // skipped silently with continue. The rest of the row is still stamped and no
                    // message appears, while clears and shift patterns still apply to those
                    // columns.
                    if (dgv.Columns[Clm].Tag.ToString().Substring(0, 10) != Global.g_ShopCode)
                    {
                        if (KintaKbn == Global.enumKintaKbn.公休 ||
                            KintaKbn == Global.enumKintaKbn.有休 ||
                            KintaKbn == Global.enumKintaKbn.出張ヘルプ ||
                            KintaKbn == Global.enumKintaKbn.特別休 ||
                            KintaKbn == Global.enumKintaKbn.季節休 ||
                            KintaKbn == Global.enumKintaKbn.休職 ||
                            KintaKbn == Global.enumKintaKbn.退職 ||
                            KintaKbn == Global.enumKintaKbn.欠勤)
                        {
                            continue;
                        }
                    }

                    if (KintaKbn != Global.enumKintaKbn.出張ヘルプ)
                    {
                        lblSelectedTrip.Text = "";
                        AddKin_HelpCd[Clm, Row] = "";
                        AddKin_HelpNm[Clm, Row] = "";
                    }

                    if (KintaKbn == Global.enumKintaKbn.公休 ||
                        KintaKbn == Global.enumKintaKbn.有休 ||
                        KintaKbn == Global.enumKintaKbn.出張ヘルプ ||
                        KintaKbn == Global.enumKintaKbn.定休日 ||
                        KintaKbn == Global.enumKintaKbn.特別休 ||
                        KintaKbn == Global.enumKintaKbn.季節休 ||
                        KintaKbn == Global.enumKintaKbn.休職 ||
                        KintaKbn == Global.enumKintaKbn.退職 ||
                        KintaKbn == Global.enumKintaKbn.欠勤)
                    {
                        dgv[Clm, Row].Value = "";
                        dgv[Clm, Row].Style.BackColor = COLOR_NORMAL;

                        AddKin_Kbn[Clm, Row] = "";
                        AddKin_StartTime[Clm, Row] = "";
                        AddKin_EndTime[Clm, Row] = "";
                        AddKin_RestTime[Clm, Row] = "";

                        switch (KintaKbn)
                        {
                            case Global.enumKintaKbn.公休:
                                dgv[Clm, Row].Value = "公休";
                                dgv[Clm, Row].Style.BackColor = COLOR_PUBLIC_HOLIDAY;
                                break;
                            case Global.enumKintaKbn.有休:
                                dgv[Clm, Row].Value = "有休";
                                dgv[Clm, Row].Style.BackColor = COLOR_PAID_HOLIDAY;
                                break;
                            case Global.enumKintaKbn.出張ヘルプ:
                                dgv[Clm, Row].Value = "出張/ヘルプ";
                                dgv[Clm, Row].Style.BackColor = COLOR_TRIP;
                                break;
                            case Global.enumKintaKbn.定休日:
                                dgv[Clm, Row].Value = "定休日";
                                dgv[Clm, Row].Style.BackColor = COLOR_REGULAR_HOLIDAY;
                                break;
                            case Global.enumKintaKbn.特別休:
                                dgv[Clm, Row].Value = "特別休";
                                dgv[Clm, Row].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                                break;
                            case Global.enumKintaKbn.季節休:
                                dgv[Clm, Row].Value = "季節休";
                                dgv[Clm, Row].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                                break;
                            case Global.enumKintaKbn.休職:
                                dgv[Clm, Row].Value = "休職";
                                dgv[Clm, Row].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                                break;
                            case Global.enumKintaKbn.退職:
                                dgv[Clm, Row].Value = "退職";
                                dgv[Clm, Row].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                                break;
                            case Global.enumKintaKbn.欠勤:
                                dgv[Clm, Row].Value = "欠勤";
                                dgv[Clm, Row].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                                break;
                            case Global.enumKintaKbn.出勤:
                                break;
                            case Global.enumKintaKbn.時間クリア:
                                break;
                        }
                    }
                    else
                    {
                        // Shift pattern branch, identical to the column handler's, with values
                        // taken from the Shift* arrays at ShiftSelect.
                        dgv[Clm, Row].Style.BackColor = COLOR_NORMAL;

                        dgv[Clm, Row].Value = ShiftName[ShiftSelect] + Environment.NewLine + ShiftStart[ShiftSelect] + "～" + ShiftEnd[ShiftSelect];

                        AddKin_Kbn[Clm, Row] = ShiftCode[ShiftSelect];
                        AddKin_StartTime[Clm, Row] = ShiftStart[ShiftSelect];
                        AddKin_EndTime[Clm, Row] = ShiftEnd[ShiftSelect];
                        AddKin_RestTime[Clm, Row] = ShiftRest[ShiftSelect];
                    }
                }
            }
        }

        /// <summary>
        /// 日付の前へボタン
        /// 表示中の年月から１ヶ月前の日付を表示する
        /// </summary>
        private void btnPrevDate_Click(object sender, EventArgs e)
        {
            // p_DateChange is raised before anything else and stays raised when the handler
            // returns early.
            p_DateChange = true;

            // DgvUpdateCheck returning true means the grid holds unsaved edits. The Yes/No prompt
            // defaults to No, and any answer but Yes leaves the month unchanged.
            if (DgvUpdateCheck())
            {
                DialogResult res = MessageBox.Show("画面情報が変更されていますが未登録です。\r\n登録せずに終了してよろしいですか？", "シフト登録", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);

                if (res != System.Windows.Forms.DialogResult.Yes) return;
            }

            // Index 0 in both combos is the earliest selectable month, so going back further is
            // refused with a warning.
            if (cmbMonth.SelectedIndex == 0 && cmbYear.SelectedIndex == 0)
            {
                MessageBox.Show("これ以上移動できません。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // At the first month item, the month wraps to the last item and the year steps
                // back one. For example, month index 0 with year index 2 becomes the last month
                // index with year index 1. The wrap is made with p_DateChange lowered, and the
                // flag is restored before the year changes.
                if (cmbMonth.SelectedIndex == 0)
                {
                    p_DateChange = false;
                    cmbMonth.SelectedIndex = cmbMonth.Items.Count - 1;
                    p_DateChange = true;

                    cmbYear.SelectedIndex--;
                }
                else
                {
                    // A single month step back within the same year.
                    cmbMonth.SelectedIndex--;
                }
            }
        }

        /// <summary>
        /// 日付の後へボタン
        /// 表示中の年月から１ヶ月後の日付を表示する
        /// </summary>
        private void btnNextDate_Click(object sender, EventArgs e)
        {
            // Same flag and unsaved-changes guard as the Previous button.
            p_DateChange = true;

            if (DgvUpdateCheck())
            {
                DialogResult res = MessageBox.Show("画面情報が変更されていますが未登録です。\r\n登録せずに終了してよろしいですか？", "シフト登録", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);

                if (res != System.Windows.Forms.DialogResult.Yes) return;
            }

            // The last item in both combos is the latest month, so moving further is refused.
            if (cmbMonth.SelectedIndex == (cmbMonth.Items.Count - 1) && cmbYear.SelectedIndex == (cmbYear.Items.Count - 1))
            {
                MessageBox.Show("これ以上移動できません。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (cmbMonth.SelectedIndex == (cmbMonth.Items.Count - 1))
            {
                // At the last month item, the year advances first and the month then wraps to
                // index 0 with p_DateChange lowered. This is the reverse order of the Previous
                // button. For example, the last month index with year index 1 becomes month index
                // 0 with year index 2.
                cmbYear.SelectedIndex++;

                p_DateChange = false;
                cmbMonth.SelectedIndex = 0;
                p_DateChange = true;
            }
            else
            {
                // A single month step forward within the same year.
                cmbMonth.SelectedIndex++;
            }
        }

        /// <summary>
        /// 年の変更引数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender is cast to ComboBox, so this handler must only be raised by a combo box.
            // A non-empty text is copied into cmbYear.
            ComboBox o = (ComboBox)sender;

            if (!string.IsNullOrEmpty(o.Text)) this.cmbYear.Text = o.Text;

            // Builds the year-month key from the combo texts. Month texts 10, 11 and 12 are
            // appended as they are, and every other text gets a leading 0, so month text 7 gives
            // the year text followed by 07. The month text is therefore expected without zero
            // padding.
            string subStr = this.cmbYear.Text;
            if (cmbMonth.Text == "10" || cmbMonth.Text == "11" || cmbMonth.Text == "12")
            {
                subStr += cmbMonth.Text;
            }
            else
            {
                subStr += "0" + cmbMonth.Text;
            }

            // HeadOffice_ApprovalCheck is given that key, and p_ScreenLock is read right after it.
            // When it is set, a warning is shown, but SetShift still runs, so the month is
            // displayed either way.
            HeadOffice_ApprovalCheck(subStr);

            if (p_ScreenLock)
            {
                MessageBox.Show("承認済のため シフト登録はできません。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            SetShift();
        }

        /// <summary>
        /// 月の変更引数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null sender is allowed, so the handler can be called directly to rebuild the
            // current month. The rest follows the year handler step for step.
            if (sender != null)
            {
                ComboBox o = (ComboBox)sender;

                if (!string.IsNullOrEmpty(o.Text)) this.cmbMonth.Text = o.Text;
            }

            string subStr = this.cmbYear.Text;
            if (cmbMonth.Text == "10" || cmbMonth.Text == "11" || cmbMonth.Text == "12")
            {
                subStr += cmbMonth.Text;
            }
            else
            {
                subStr += "0" + cmbMonth.Text;
            }

            HeadOffice_ApprovalCheck(subStr);

            if (p_ScreenLock)
            {
                MessageBox.Show("承認済のため シフト登録はできません。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            SetShift();
        }

        /// <summary>
        /// シフトパターンボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvShiftPattern_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on unnamed columns or on cells with an empty Tag are ignored. The current
            // cell's Tag must be non-null for ToString to succeed.
            if (dgvShiftPattern.Columns[e.ColumnIndex].Name == "") return;
            if (dgvShiftPattern.CurrentCell.Tag.ToString() == "") return;

            // ShiftButton_Click reads dgvShiftPattern.CurrentCell, so the current cell is cleared
            // only after that call returns.
            ShiftButton_Click(sender, e);
            dgvShiftPattern.CurrentCell = null;
        }

        /// <summary>
        /// Shared handler for the category buttons and the pattern grid. It first restores every
        /// button and pattern cell to its unselected look, then highlights the chosen one and sets
        /// KintaKbn (and ShiftSelect for patterns), which the header click handlers read.
        /// </summary>
        private void ShiftButton_Click(object sender, EventArgs e)
        {
            // Category buttons return to their category colours, and cancel and time change return
            // to the default control colour.
            btnPublicHoliday.BackColor = COLOR_PUBLIC_HOLIDAY;
            btnRegularHoliday.BackColor = COLOR_REGULAR_HOLIDAY;
            btnPaidHoliday.BackColor = COLOR_PAID_HOLIDAY;
            btnTrip.BackColor = COLOR_TRIP;
            btnCancel.BackColor = System.Windows.Forms.Control.DefaultBackColor;
            btnTimeChange.BackColor = System.Windows.Forms.Control.DefaultBackColor;
            btnSpecialHoliday.BackColor = COLOR_SPECIAL_HOLIDAY;
            btnSeasonHoliday.BackColor = COLOR_SPECIAL_HOLIDAY;
            btnRetirement.BackColor = COLOR_SPECIAL_HOLIDAY;
            btnLeave.BackColor = COLOR_SPECIAL_HOLIDAY;
            btnAbsence.BackColor = COLOR_SPECIAL_HOLIDAY;

            int Row = 0, Clm = 0;

            // Walks the 30 pattern cells row by row in a 5-column layout, so Seq maps to column
            // Seq % 5 and row Seq / 5. For example, Seq 12 is row 2, column 2.
            for (int Seq = 0; Seq < 30; Seq++)
            {
                // The font is reset to regular 9pt on each pass, so a bold selection from an
                // earlier click does not persist.
                dgvShiftPattern[Clm, Row].Style.Font = new Font("Meiryo UI", 9, FontStyle.Regular);

                // ShiftColor for each cell picks its unselected background: 1 and 2 choose the two
                // AM colours, and any other value the default colour.
                if (ShiftColor[Seq] == "1")
                {
                    dgvShiftPattern[Clm, Row].Style.BackColor = COLOR_PUBLIC_AM;

                }
                else if (ShiftColor[Seq] == "2")
                {
                    dgvShiftPattern[Clm, Row].Style.BackColor = COLOR_PAID_AM;
                }
                else
                {
                    dgvShiftPattern[Clm, Row].Style.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                }

                Clm++;
                if (Clm > 4)
                {
                    Row++;
                    Clm = 0;
                }
            }

            // The sender is identified by its runtime type name, so only an exact Button or
            // DataGridView instance reaches either branch. Button names not listed leave KintaKbn
            // as it was.
            if (sender.GetType().Name == "Button")
            {
                Button btn = (Button)sender;

                switch (btn.Name)
                {
                    case "btnPublicHoliday":
                        btnPublicHoliday.BackColor = COLOR_SELECTED;
                        KintaKbn = Global.enumKintaKbn.公休;
                        break;
                    case "btnPaidHoliday":
                        btnPaidHoliday.BackColor = COLOR_SELECTED;
                        KintaKbn = Global.enumKintaKbn.有休;
                        break;
                    case "btnCancel":
                        btnCancel.BackColor = COLOR_SELECTED;
                        KintaKbn = Global.enumKintaKbn.時間クリア;
                        break;
                    case "btnTrip":
                        btnTrip.BackColor = COLOR_SELECTED;
                        KintaKbn = Global.enumKintaKbn.出張ヘルプ;
                        break;
                    case "btnSpecialHoliday":
                        KintaKbn = Global.enumKintaKbn.特別休;
                        btnSpecialHoliday.BackColor = COLOR_SELECTED;
                        break;
                    case "btnSeasonHoliday":
                        KintaKbn = Global.enumKintaKbn.季節休;
                        btnSeasonHoliday.BackColor = COLOR_SELECTED;
                        break;
                    case "btnLeave":
                        KintaKbn = Global.enumKintaKbn.休職;
                        btnLeave.BackColor = COLOR_SELECTED;
                        break;                    
                    case "btnRetirement":
                        KintaKbn = Global.enumKintaKbn.退職;
                        btnRetirement.BackColor = COLOR_SELECTED;
                        break;
                    case "btnAbsence":
                        KintaKbn = Global.enumKintaKbn.欠勤;
                        btnAbsence.BackColor = COLOR_SELECTED;
                        break;

                    // Regular holiday is a one-shot action rather than a selection. After the
                    // optional SetRegularHoliday run, the button colour is restored and KintaKbn
                    // becomes 該当なし, which the header click handlers ignore.
                    case "btnRegularHoliday":
                        KintaKbn = Global.enumKintaKbn.定休日;
                        btnRegularHoliday.BackColor = COLOR_SELECTED;
                        DialogResult result = MessageBox.Show("定休日を反映しますか？", "シフト登録", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                        if (result == System.Windows.Forms.DialogResult.Yes) SetRegularHoliday();
                        btnRegularHoliday.BackColor = COLOR_REGULAR_HOLIDAY;
                        KintaKbn = Global.enumKintaKbn.該当なし;
                        break;
                    // Time change also leaves KintaKbn at 該当なし, so header clicks stamp nothing
                    // while it is highlighted.
                    case "btnTimeChange":
                        btnTimeChange.Font = new Font("Meiryo UI", 9.75f, FontStyle.Bold);
                        btnTimeChange.BackColor = COLOR_SELECTED;
                        KintaKbn = Global.enumKintaKbn.該当なし;
                        break;
                }
            }
            else if (sender.GetType().Name == "DataGridView")
            {
                // The clicked cell's Tag identifies the pattern. An empty Tag ends the handler
                // with every pattern cell already reset.
                string tag = dgvShiftPattern.CurrentCell.Tag.ToString();
                if (tag == "") return;

                Row = 0;
                Clm = 0;
                // Searches for the first cell with the same Tag in the same row-major order. Each
                // scanned cell's Tag is converted with ToString, so each cell reached needs a Tag.
                for (int Seq = 0; Seq < 30; Seq++)
                {
                    if (dgvShiftPattern[Clm, Row].Tag.ToString() == tag)
                    {
                        // The match gets the bold font and selection colour that the reset loop
                        // above removed from every other cell.
                        dgvShiftPattern[Clm, Row].Style.Font = new Font("Meiryo UI", 9, FontStyle.Bold);
                        dgvShiftPattern[Clm, Row].Style.BackColor = COLOR_SELECTED;

                        // ShiftSelect is always Row * 5 + Clm, the cell's position in the scan,
                        // and it indexes the Shift* arrays; for example, row 3, column 2 gives 17.
                        // KintaKbn receives the enum member paired with that position.
                        if (Row == 0)
                        {
                            if (Clm == 0)
                            {
                                ShiftSelect = 0;
                                KintaKbn = Global.enumKintaKbn.AM09_00_03_00_00_30;
                            }
                            else if (Clm == 1)
                            {
                                ShiftSelect = 1;
                                KintaKbn = Global.enumKintaKbn.AM09_00_06_00_01_00;
                            }
                            else if (Clm == 2)
                            {
                                ShiftSelect = 2;
                                KintaKbn = Global.enumKintaKbn.AM10_00_02_00_00_30;
                            }
                            else if (Clm == 3)
                            {
                                ShiftSelect = 3;
                                KintaKbn = Global.enumKintaKbn.AM10_00_03_00_00_30;
                            }
                            else if (Clm == 4)
                            {
                                ShiftSelect = 4;
                                KintaKbn = Global.enumKintaKbn.AM10_00_05_00_01_00;
                            }
                        }
                        else if (Row == 1)
                        {
                            if (Clm == 0)
                            {
                                ShiftSelect = 5;
                                KintaKbn = Global.enumKintaKbn.AM09_30_03_00_00_30;
                            }
                            else if (Clm == 1)
                            {
                                ShiftSelect = 6;
                                KintaKbn = Global.enumKintaKbn.AM09_30_04_00_00_30;
                            }
                            else if (Clm == 2)
                            {
                                ShiftSelect = 7;
                                KintaKbn = Global.enumKintaKbn.AM09_30_05_00_00_30;
                            }
                            else if (Clm == 3)
                            {
                                ShiftSelect = 8;
                                KintaKbn = Global.enumKintaKbn.AM09_30_06_00_00_30;
                            }
                            else if (Clm == 4)
                            {
                                ShiftSelect = 9;
                                KintaKbn = Global.enumKintaKbn.AM09_30_06_30_01_00;
                            }
                        }

                        if (Row == 2)
                        {
                            if (Clm == 0)
                            {
                                ShiftSelect = 10;
                                KintaKbn = Global.enumKintaKbn.AM10_30_06_00_01_30;
                            }
                            else if (Clm == 1)
                            {
                                ShiftSelect = 11;
                                KintaKbn = Global.enumKintaKbn.AM10_30_04_00_00_30;
                            }
                            else if (Clm == 2)
                            {
                                ShiftSelect = 12;
                                KintaKbn = Global.enumKintaKbn.AM11_00_05_30_01_30;
                            }
                            else if (Clm == 3)
                            {
                                ShiftSelect = 13;
                                KintaKbn = Global.enumKintaKbn.AM11_00_04_30_01_00;
                            }
                            else if (Clm == 4)
                            {
                                ShiftSelect = 14;
                                KintaKbn = Global.enumKintaKbn.AM09_00_06_00_01_30;
                            }
                        }
                        else if (Row == 3)
                        {
                            if (Clm == 0)
                            {
                                ShiftSelect = 15;
                                KintaKbn = Global.enumKintaKbn.AM11_00_06_30_02_00;
                            }
                            else if (Clm == 1)
                            {
                                ShiftSelect = 16;
                                KintaKbn = Global.enumKintaKbn.AM12_00_05_30_01_30;
                            }
                            else if (Clm == 2)
                            {
                                ShiftSelect = 17;
                                KintaKbn = Global.enumKintaKbn.AM12_00_04_30_01_00;
                            }
                            else if (Clm == 3)
                            {
                                ShiftSelect = 18;
                                KintaKbn = Global.enumKintaKbn.PM12_00_03_30_00_30;
                            }
                            else if (Clm == 4)
                            {
                                ShiftSelect = 19;
                                KintaKbn = Global.enumKintaKbn.PM1200_0400_休憩1;
                            }
                        }
                        else if (Row == 4)
                        {
                            if (Clm == 0)
                            {
                                ShiftSelect = 20;
                                KintaKbn = Global.enumKintaKbn.PM12_30_04_30_01_00;
                            }
                            else if (Clm == 1)
                            {
                                ShiftSelect = 21;
                                KintaKbn = Global.enumKintaKbn.AM08_30_02_30_01_00;
                            }
                            else if (Clm == 2)
                            {
                                ShiftSelect = 22;
                                KintaKbn = Global.enumKintaKbn.AM08_30_02_30_01_30;
                            }
                            else if (Clm == 3)
                            {
                                ShiftSelect = 23;
                                KintaKbn = Global.enumKintaKbn.AM09_00_02_30_01_30;
                            }
                            else if (Clm == 4)
                            {
                                ShiftSelect = 24;
                                KintaKbn = Global.enumKintaKbn.AM09_30_03_30_02_00;
                            }
                        }
                        else if (Row == 5)
                        {
                            if (Clm == 0)
                            {
                                ShiftSelect = 25;
                                KintaKbn = Global.enumKintaKbn.AM10_00_03_30_02_00;
                            }
                            else if (Clm == 1)
                            {
                                ShiftSelect = 26;
                                KintaKbn = Global.enumKintaKbn.AM10_30_05_30_02_30;
                            }
                            else if (Clm == 2)
                            {
                                ShiftSelect = 27;
                                KintaKbn = Global.enumKintaKbn.AM11_00_06_30_02_30;
                            }
                            else if (Clm == 3)
                            {
                                ShiftSelect = 28;
                                KintaKbn = Global.enumKintaKbn.PM12_30_05_30_02_00;
                            }
                            else if (Clm == 4)
                            {
                                ShiftSelect = 29;
                                KintaKbn = Global.enumKintaKbn.PM01_00_06_30_02_30;
                            }
                        }
                        // Stopping at the first match means only one cell is highlighted and
                        // selected, even if two cells share a Tag.
                        break;
                    }
                    else
                    {
                        Clm++;
                        if (Clm > 4)
                        {
                            Row++;
                            Clm = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 定休日登録テーブルから定休日をシフトに反映させる
        /// </summary>
        private void SetRegularHoliday()
        {
            // Loads the regular holidays that fall within the displayed date range and stamps them
            // across every employee column of the matching day rows.
            StringBuilder SQL = new StringBuilder();
            DataTable dtTerm = new DataTable();
            List<SqlParameter> p = new List<SqlParameter>();

            SQL.Append("\r\n");
            SQL.Append("SELECT\r\n");
            SQL.Append("    *\r\n");
            SQL.Append("FROM\r\n");
            SQL.Append("    定休日登録テーブル WITH(NOLOCK)\r\n");
            SQL.Append("WHERE\r\n");
            // Style 111 turns the date column into yyyy/mm/dd text, so the range test is a string
            // comparison. sDate_Start and sDate_End must use the same yyyy/MM/dd form for text
            // order to match date order.
            SQL.Append("    CONVERT(CHAR(10), 定休日, 111) >= @開始日 AND\r\n");
            SQL.Append("    CONVERT(CHAR(10), 定休日, 111) <= @終了日\r\n");

            // Both bounds are bound as VarChar parameters built by Utility.SqlParameterCreate, so
            // the query text holds no values.
            p.Add(Utility.SqlParameterCreate(new SqlParameter("開始日", SqlDbType.VarChar), sDate_Start));
            p.Add(Utility.SqlParameterCreate(new SqlParameter("終了日", SqlDbType.VarChar), sDate_End));
            Utility.SelectSQL(SQL, dtTerm, p);

            // Each holiday row is compared with each day row, where grid row r stands for
            // sDate_Start plus r days, for r below iDate_Cnt. If sDate_Start is the first of a
            // month and a holiday falls on the fifth, it matches row 4.
            for (int Seq = 0; Seq < dtTerm.Rows.Count; Seq++)
            {
                for (int Row = 0; Row < iDate_Cnt; Row++)
                {
                    string sHoliday = DateTime.Parse((dtTerm.Rows[Seq]["定休日"]).ToString()).ToString("yyyy/MM/dd");
                    string sDateWork = DateTime.Parse(sDate_Start).AddDays(Row).ToString("yyyy/MM/dd");

                    if (sHoliday == sDateWork)
                    {
                        // Columns from 2 on are overwritten with no shop check. Every array entry
                        // of the cell is cleared, including help data, so any shift already on
                        // that day is replaced.
                        for (int Clm = 2; Clm < dgv.Columns.Count; Clm++)
                        {
                            dgv[Clm, Row].Value = "定休日";
                            dgv[Clm, Row].Style.BackColor = COLOR_REGULAR_HOLIDAY;

                            AddKin_Kbn[Clm, Row] = "";
                            AddKin_StartTime[Clm, Row] = "";
                            AddKin_EndTime[Clm, Row] = "";
                            AddKin_HelpCd[Clm, Row] = "";
                            AddKin_HelpNm[Clm, Row] = "";
                            AddKin_RestTime[Clm, Row] = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Assigns a help/trip destination store to the single cell last recorded in p_Row and
        /// p_Clm.
        /// </summary>
        private void btnTripSelect_Click(object sender, EventArgs e)
        {
            // The recorded cell must be a data cell (row 0 or more, column 2 or more) whose value
            // contains the trip text. The null test comes first, so ToString is reached only for a
            // non-null value, and any other cell gets an information message.
            if (!(p_Row >= 0 && p_Clm >= 2 && dgv[p_Clm, p_Row].Value != null) || !dgv[p_Clm, p_Row].Value.ToString().Contains("出張/ヘルプ"))
            {
                MessageBox.Show("【出張/ヘルプ】を選択してください。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Opens the master selection dialog on the other-store master. Only an OK result
            // writes the chosen code and name, so cancelling keeps the previous selection.
            Forms.fm_マスタ選択 frm = new Forms.fm_マスタ選択(Forms.enumMasterSelect.他店舗マスタ, "");
            DialogResult dlgResult = frm.ShowDialog();
            if (dlgResult == System.Windows.Forms.DialogResult.OK)
            {
                // Only the cell at p_Clm, p_Row changes. A trip stamp from a header click keeps
                // whatever help store the cell already had, so this button is where one is set.
                AddKin_HelpCd[p_Clm, p_Row] = frm.p_SelectedColumn1;
                AddKin_HelpNm[p_Clm, p_Row] = frm.p_SelectedColumn2;
                lblSelectedTrip.Text = frm.p_SelectedColumn2;
            }
        }

        /// <summary>
        /// Removes the help/trip destination from the recorded cell while its trip text and colour
        /// stay in place. It uses the same guard as the select button.
        /// </summary>
        private void btnTripCancel_Click(object sender, EventArgs e)
        {
            if (!(p_Row >= 0 && p_Clm >= 2 && dgv[p_Clm, p_Row].Value != null) || !dgv[p_Clm, p_Row].Value.ToString().Contains("出張/ヘルプ"))
            {
                MessageBox.Show("【出張/ヘルプ】を選択してください。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            AddKin_HelpCd[p_Clm, p_Row] = "";
            AddKin_HelpNm[p_Clm, p_Row] = "";
            lblSelectedTrip.Text = "";
        }

        #endregion

    }
}
