/*
 * Event handlers for a monthly shift-registration grid. Each dgv row is a day counted from
 * sDate_Start, and each column from index 2 on is a staff member. The AddKin_* arrays hold, per
 * [column, row], the code, start and end time and help store behind each cell's text. Clicking a
 * holiday button or one of the 20 pattern cells sets the mode in KintaKbn (and ShiftSelect for
 * patterns); a later mouse-down on a grid cell applies that mode, remembers the cell in p_Clm and
 * p_Row, and fills the detail panel through ApptEdit. The time combos and help-store buttons act
 * only on that remembered cell, so a cell must be clicked first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text;

namespace GarvaRo.UserControls
{
    public partial class uc_勤怠シフト登録 : uc_ベース用
    {
        /**************************************************************************/
        /* 機能　：　前月へ                                               */
        /**************************************************************************/
        private void btnPrevDate_Click(object sender, EventArgs e)
        {
            p_DateChange = true;

            // DgvUpdateCheck reports pending edits; answering No, which is the default button
            // (Button2), returns and leaves the month unchanged.
            if (DgvUpdateCheck()) //更新チェック
            {
                DialogResult YesOrNo;
                YesOrNo = MessageBox.Show("画面情報が変更されていますが未登録です。\r\n登録せずに終了してよろしいですか？",
                          "シフト登録", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);

                if (YesOrNo == System.Windows.Forms.DialogResult.Yes)
                {
                }
                else
                {
                    return;
                }
            }
            // Index 0 in both combos is the earliest month the lists offer, so navigation stops
            // there with a warning.
            if (cmbMonth.SelectedIndex == 0 && cmbYear.SelectedIndex == 0)
            {
                MessageBox.Show("これ以上移動できません。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The first month entry wraps to the last month entry of the previous year. The
                // month index moves with p_DateChange cleared, and the flag is restored before the
                // year index drops. Example: month index 0 with year index 3 becomes the last
                // month with year index 2.
                if (cmbMonth.SelectedIndex == 0)
                {
                    p_DateChange = false;
                    cmbMonth.SelectedIndex = cmbMonth.Items.Count - 1;
                    p_DateChange = true;
                    cmbYear.SelectedIndex--;
                }
                else
                {
                    cmbMonth.SelectedIndex--;
                }
                // SetShift redraws the grid for the newly selected year and month after either
                // step.
                SetShift(); //勤怠シフト表示
            }
        }
        /**************************************************************************/
        /* 機能　：　翌月へ                                               */
        /**************************************************************************/
        private void btnNextDate_Click(object sender, EventArgs e)
        {
            p_DateChange = true;

            // Same unsaved-edit prompt as the previous-month handler; No cancels the move.
            if (DgvUpdateCheck()) //更新チェック
            {
                DialogResult YesOrNo;
                YesOrNo = MessageBox.Show("画面情報が変更されていますが未登録です。\r\n登録せずに終了してよろしいですか？",
                           "シフト登録", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);

                if (YesOrNo == System.Windows.Forms.DialogResult.Yes)
                {
                }
                else
                {
                    return;
                }
            }

            // Mirror of the previous-month bounds: the last month of the last listed year is the
            // limit, and the last month entry wraps to index 0 with the year index moving up by
            // one.
            if (cmbMonth.SelectedIndex == cmbMonth.Items.Count - 1 && cmbYear.SelectedIndex == cmbYear.Items.Count - 1)
            {
                MessageBox.Show("これ以上移動できません。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (cmbMonth.SelectedIndex == cmbMonth.Items.Count - 1)
            {
                p_DateChange = false;
                cmbMonth.SelectedIndex = 0;
                p_DateChange = true;
                cmbYear.SelectedIndex++;
            }
            else
            {
                // No SetShift call follows here as one does in the previous-month handler; the
                // redraw depends on whatever handles the combos' SelectedIndexChanged.
                cmbMonth.SelectedIndex++;
            }
        }
        /**************************************************************************/
        /* ComboBoxのイベント                                                    */
        /**************************************************************************/
        private void cmbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A year selection change writes the sender's text onto cmbYear and then redraws the
            // grid for the new selection through SetShift.
            ComboBox cmb = (ComboBox)sender;
            if (!String.IsNullOrEmpty(cmb.Text)) cmbYear.Text = cmb.Text;

            SetShift(); //勤怠シフト表示
        }
        /**************************************************************************/
        /* ComboBoxのイベント                                                    */
        /**************************************************************************/
        private void cmbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The null check lets this handler be called directly with a null sender just to
            // redraw the grid.
            if (sender != null)
            {
                ComboBox cmb = (ComboBox)sender;
                if (!String.IsNullOrEmpty(cmb.Text)) cmbMonth.Text = cmb.Text;
            }

            SetShift(); //勤怠シフト表示
        }
        /**************************************************************************/
        /* dgvシフトパターンに表示されているシフトボタンが選択されたとき              */
        /**************************************************************************/
        private void dgvShiftPattern_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Cells in an unnamed column or with an empty Tag are ignored; the Tag holds the key
            // that ShiftButton_Click matches against the other pattern cells.
            if (dgvShiftPattern.Columns[e.ColumnIndex].Name == "") return;
            if (dgvShiftPattern.CurrentCell.Tag.ToString() == "") return;
            
            // The grid is passed as sender so ShiftButton_Click takes its DataGridView branch;
            // CurrentCell is then cleared so the grid's own selection does not stay on the pattern
            // cell.
            ShiftButton_Click(sender, e);

            dgvShiftPattern.CurrentCell = null;
        }
        /**************************************************************************/
        /* シフトパターンの設定　dgvに表示されるパターンを変更する                   */
        /**************************************************************************/
        private void ShiftButton_Click(object sender, EventArgs e)
        {
            #region ボタンを初期化
            // Every mode button first returns to its regular colour and font, so only the button
            // chosen below ends up bold in COLOR_SELECTED.
            btnPublicHoliday.BackColor = COLOR_PUBLIC_HOLIDAY;
            btnPublicHoliday.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular);

            // These colours match what dgv_CellMouseDown paints: 公休出社 cells use
            // COLOR_PAID_HOLIDAY_WORK, and 有休 cells use COLOR_PAID_HOLIDAY.
            if (btnPaidHolidayTip.Visible)
            {
                btnPaidHoliday.BackColor = COLOR_PAID_HOLIDAY_WORK;
                btnPaidHolidayTip.BackColor = COLOR_PAID_HOLIDAY;
                btnPaidHoliday.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular);
                btnPaidHolidayTip.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular);
            }
            else
            {
                btnPaidHoliday.BackColor = COLOR_PAID_HOLIDAY;
                btnPaidHoliday.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular);
            }

            btnRegularHoliday.BackColor = COLOR_REGULAR_HOLIDAY;
            btnTrip.BackColor = COLOR_TRIP;
            btnCancel.BackColor = Control.DefaultBackColor;
            btnTimeChange.BackColor = Control.DefaultBackColor;
            btnRegularHoliday.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular);
            btnTrip.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular);
            btnCancel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular);
            btnTimeChange.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular);
            #endregion

            #region シフトパターンボタンの色を初期化
            // The pattern grid is walked as 4 rows of 5 cells: c runs 0 to 4, then wraps to 0 as r
            // moves on, so i = 7 visits column 2 of row 1. The grid must contain these 20 cells or
            // the indexer throws.
            int r = 0, c = 0;
            for (int i = 0; i < 20; i++)
            {
                dgvShiftPattern[c, r].Style.Font = new Font("Meiryo UI", 9.0f, FontStyle.Regular);
                dgvShiftPattern[c, r].Style.BackColor = Control.DefaultBackColor;
                c++;
                if (c > 4) { r++; c = 0; }
            }
            #endregion

            #region 選択されたボタンの色を変更
            // The branch is chosen by the runtime type's short name, so only a plain Button or
            // DataGridView sender matches; a subclass has a different Name and changes no mode.
            if (sender.GetType().Name == "Button")
            {
                Button btn = (Button)sender;
                switch (btn.Name)
                {
                    case "btnPublicHoliday":
                        btnPublicHoliday.Font = new Font("Meiryo UI", 9.75F, FontStyle.Bold);
                        btnPublicHoliday.BackColor = COLOR_SELECTED;

                        KintaKbn = Classes.Global.enumKintaKbn.公休;
                        break;
                    case "btnPaidHoliday":
                        btnPaidHoliday.Font = new Font("Meiryo UI", 9.75F, FontStyle.Bold);
                        btnPaidHoliday.BackColor = COLOR_SELECTED;

                        KintaKbn = Classes.Global.enumKintaKbn.有休;
                        break;
                    case "btnPaidHolidayTip":
                        btnPaidHolidayTip.Font = new Font("Meiryo UI", 9.75F, FontStyle.Bold);
                        btnPaidHolidayTip.BackColor = COLOR_SELECTED;

                        KintaKbn = Classes.Global.enumKintaKbn.TIPTOP有休;
                        break;
                    case "btnCancel":
                        btnCancel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Bold);
                        btnCancel.BackColor = COLOR_SELECTED;

                        KintaKbn = Classes.Global.enumKintaKbn.取消;
                        break;
                    case "btnTrip":
                        btnTrip.Font = new Font("Meiryo UI", 9.75F, FontStyle.Bold);
                        btnTrip.BackColor = COLOR_SELECTED;

                        KintaKbn = Classes.Global.enumKintaKbn.出張;
                        break;
                    // 定休日 is a momentary mode. The button is highlighted only while the confirm
                    // dialog is open, SetRegularHoliday runs only on Yes, and the button's look is
                    // then restored.
                    case "btnRegularHoliday":

                        KintaKbn = Classes.Global.enumKintaKbn.定休日;

                        btnRegularHoliday.Font = new Font("Meiryo UI", 9.75F, FontStyle.Bold);
                        btnRegularHoliday.BackColor = COLOR_SELECTED;

                        DialogResult YesOrNo;
                        YesOrNo = MessageBox.Show("定休日を反映しますか？", "シフト登録",
                           MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);

                        if (YesOrNo == System.Windows.Forms.DialogResult.Yes) SetRegularHoliday();

                        btnRegularHoliday.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular);
                        btnRegularHoliday.BackColor = COLOR_REGULAR_HOLIDAY;

                        // The mode ends as 時間変更 rather than 定休日, which dgv_CellMouseDown refuses.
                        // The month comparison is refreshed because SetRegularHoliday may have
                        // rewritten cells.
                        KintaKbn = Classes.Global.enumKintaKbn.時間変更;
                        RefreshMonthCompare();//月合計比較更新
                        break;

                    case "btnTimeChange":
                        btnTimeChange.Font = new Font("Meiryo UI", 9.75F, FontStyle.Bold);
                        btnTimeChange.BackColor = COLOR_SELECTED;

                        KintaKbn = Classes.Global.enumKintaKbn.時間変更;
                        break;
                }
            }
            else if (sender.GetType().Name == "DataGridView")
            {
                // The selected pattern is found by Tag value, not by CurrentCell's position. The
                // first of the 20 cells carrying that Tag is the one highlighted and mapped, and
                // the break ends the scan there.
                string sShiftPattern = dgvShiftPattern.CurrentCell.Tag.ToString();
                if (sShiftPattern == "") return;

                r = 0;
                c = 0;

                for (int i = 0; i < 20; i++)
                {
                    if (dgvShiftPattern[c, r].Tag.ToString() == sShiftPattern)
                    {
                        dgvShiftPattern[c, r].Style.Font = new Font("Meiryo UI", 9.0f, FontStyle.Bold);
                        dgvShiftPattern[c, r].Style.BackColor = COLOR_SELECTED;

                        // The position maps to ShiftSelect = r * 5 + c and KintaKbn =
                        // シフト(ShiftSelect + 1); for example, row 2, column 3 gives ShiftSelect 13
                        // and シフト14. ShiftSelect later indexes ShiftCode, ShiftName, ShiftStart
                        // and ShiftEnd in dgv_CellMouseDown.
                        if (r == 0)
                        {
                            if (c == 0)
                            {
                                ShiftSelect = 0;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト1;
                            }
                            else if (c == 1)
                            {
                                ShiftSelect = 1;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト2;
                            }
                            else if (c == 2)
                            {
                                ShiftSelect = 2;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト3;
                            }
                            else if (c == 3)
                            {
                                ShiftSelect = 3;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト4;
                            }
                            else if (c == 4)
                            {
                                ShiftSelect = 4;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト5;
                            }
                        }
                        else if (r == 1)
                        {
                            if (c == 0)
                            {
                                ShiftSelect = 5;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト6;
                            }
                            else if (c == 1)
                            {
                                ShiftSelect = 6;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト7;
                            }
                            else if (c == 2)
                            {
                                ShiftSelect = 7;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト8;
                            }
                            else if (c == 3)
                            {
                                ShiftSelect = 8;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト9;
                            }
                            else if (c == 4)
                            {
                                ShiftSelect = 9;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト10;
                            }
                        }

                        if (r == 2)
                        {
                            if (c == 0)
                            {
                                ShiftSelect = 10;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト11;
                            }
                            else if (c == 1)
                            {
                                ShiftSelect = 11;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト12;
                            }
                            else if (c == 2)
                            {
                                ShiftSelect = 12;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト13;
                            }
                            else if (c == 3)
                            {
                                ShiftSelect = 13;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト14;
                            }
                            else if (c == 4)
                            {
                                ShiftSelect = 14;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト15;
                            }
                        }
                        else if (r == 3)
                        {
                            if (c == 0)
                            {
                                ShiftSelect = 15;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト16;
                            }
                            else if (c == 1)
                            {
                                ShiftSelect = 16;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト17;
                            }
                            else if (c == 2)
                            {
                                ShiftSelect = 17;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト18;
                            }
                            else if (c == 3)
                            {
                                ShiftSelect = 18;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト19;
                            }
                            else if (c == 4)
                            {
                                ShiftSelect = 19;
                                KintaKbn = Classes.Global.enumKintaKbn.シフト20;
                            }
                        }
                        break;
                    }
                    c++;
                    if (c > 4) { r++; c = 0; }
                }
            }
            #endregion
        }

        /**************************************************************************/
        /* スタッフの定休日をカレンダーと勤務シフトに反映                               */
        /**************************************************************************/
        private void SetRegularHoliday()
        {
            #region 定休日検索
            StringBuilder strSql = new StringBuilder();
            System.Data.DataTable dt = new System.Data.DataTable();

            var pram = new List<System.Data.SqlClient.SqlParameter>();

            #region SQL文
            // CONVERT style 111 turns 定休日 into a yyyy/mm/dd string, so the range test is a text
            // comparison. sDate_Start and sDate_End must be in the same zero-padded form to order
            // correctly.
            strSql.Append(@"
SELECT
    *
FROM
    定休日登録テーブル WITH(NOLOCK)
WHERE
    CONVERT(CHAR(10), 定休日, 111) >= @開始日 AND
    CONVERT(CHAR(10), 定休日, 111) <= @終了日
");
            #endregion
            //パラメータへ代入
            pram.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("開始日", System.Data.SqlDbType.VarChar), sDate_Start));
            pram.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("終了日", System.Data.SqlDbType.VarChar), sDate_End));

            //SQL実行  
            Classes.Utility.SelectSQL(strSql, dt, pram);
            #endregion

            // Each returned holiday is compared with every displayed day, where row j of dgv is
            // sDate_Start plus j days for j below iDate_Cnt. Example: a holiday three days after
            // sDate_Start matches j = 3 and marks row 3.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < iDate_Cnt; j++)
                {
                    string sDate = DateTime.Parse(dt.Rows[i]["定休日"].ToString()).ToString("yyyy/MM/dd");

                    if (sDate == DateTime.Parse(sDate_Start).AddDays(j).ToString("yyyy/MM/dd"))
                    {
                        // Every staff column from index 2 on gets the 定休日 text and colour for that
                        // day. Its stored code, times and help store are emptied so no earlier
                        // entry survives underneath.
                        for (int k = 2; k < dgv.Columns.Count; k++)
                        {
                            dgv[k, j].Value = "定休日";
                            dgv[k, j].Style.BackColor = COLOR_REGULAR_HOLIDAY;
                            AddKin_Kbn[k, j] = ""; AddKin_StartTime[k, j] = ""; AddKin_EndTime[k, j] = ""; AddKin_HelpCd[k, j] = ""; AddKin_HelpNm[k, j] = "";
                        }
                    }
                }
            }
        }
        /**************************************************************************/
        /* ヘルプ先店舗の選択　ボタン　クリック　　　　　                 　   　　　    */
        /**************************************************************************/
        private void btnTripSelect_Click(object sender, EventArgs e)
        {
            // A help store can only be picked for the cell dgv_CellMouseDown remembered, and only
            // when that cell's text contains 出張/ヘルプ; a null cell value is rejected as well.
            if (p_Row < 0 || p_Clm < 2 || dgv[p_Clm, p_Row].Value == null || !dgv[p_Clm, p_Row].Value.ToString().Contains("出張/ヘルプ"))
            {
                MessageBox.Show("【出張/ヘルプ】を選択してください。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The selection dialog lists 他店舗マスタ with the 自店舗以外 argument. Only an OK result stores
            // the chosen code and name for the remembered cell and shows the name.
            Forms.fm_マスタ選択 sub = new Forms.fm_マスタ選択(Forms.enumMasterSelect.他店舗マスタ, "自店舗以外");
            DialogResult SubForm = sub.ShowDialog();
            if (SubForm == System.Windows.Forms.DialogResult.OK)
            {
                AddKin_HelpCd[p_Clm, p_Row] = sub.p_SelectedColumn1; //ヘルプ先コード（社員コードではなく店舗コードとする）
                AddKin_HelpNm[p_Clm, p_Row] = sub.p_SelectedColumn2; //ヘルプ先名
                lblSelectedTrip.Text = sub.p_SelectedColumn2;
            }
        }
        /**************************************************************************/
        /* ヘルプ先店舗の取消　ボタン　クリック　                   　   　　　    */
        /**************************************************************************/
        private void btnTripCancel_Click(object sender, EventArgs e)
        {
            // Same remembered-cell and 出張/ヘルプ test as btnTripSelect_Click; on success the stored
            // help store code and name for that cell are emptied.
            if (p_Row < 0 || p_Clm < 2 || dgv[p_Clm, p_Row].Value.ToString().Contains("出張/ヘルプ") == false)
            {
                MessageBox.Show("【出張/ヘルプ】を選択してください。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                AddKin_HelpCd[p_Clm, p_Row] = "";
                AddKin_HelpNm[p_Clm, p_Row] = "";
                lblSelectedTrip.Text = "";
            }
        }
        /**************************************************************************/
        /* 勤怠のセルが選択されたときのイベント                               */
        /**************************************************************************/
        private void ApptEdit(int clm, int row)
        {
            #region セルの詳細を画面右側選択中シフト詳細に反映
            //スタッフ
            lblSelectedStaff.Text = dgv.Columns[clm].HeaderText;

            //日付
            lblSelectedDate.Text = dgv.Rows[row].HeaderCell.Value.ToString();

            // Fields are written only when the stored value is non-empty; dgv_CellMouseDown calls
            // ClearSelectedShift beforehand, so an empty value leaves the field as that call left
            // it. GetShiftPatternName turns the stored code into the displayed pattern name.
            if (!String.IsNullOrEmpty(AddKin_Kbn[clm, row]))
            {
                lblSelectedPattern.Text = GetShiftPatternName(AddKin_Kbn[clm, row]);
            }

            // The stored time is parsed behind a fixed date prefix and reformatted, which pads it
            // to two digits. For example, a stored "9:5" shows as hour "09" and minute "05".
            if (!String.IsNullOrEmpty(AddKin_StartTime[clm, row]))
            {
                // Tag "1" makes the time combos' SelectedIndexChanged handlers return at once.
                // Filling them here therefore neither writes back into AddKin_StartTime nor
                // rebuilds the cell text; the Tags are reset right after.
                cmbSelectedHourS.Tag = "1";
                cmbSelectedMinuteS.Tag = "1";
                //開始時間時間
                cmbSelectedHourS.Text = DateTime.Parse("2000/01/01 " + AddKin_StartTime[clm, row] + ":00").ToString("HH");
                //開始時間分
                cmbSelectedMinuteS.Text = DateTime.Parse("2000/01/01 " + AddKin_StartTime[clm, row] + ":00").ToString("mm");
                cmbSelectedHourS.Tag = "";
                cmbSelectedMinuteS.Tag = "";
            }

            // End time gets the same Tag-guarded, zero-padded fill as the start time.
            if (!String.IsNullOrEmpty(AddKin_EndTime[clm, row]))
            {
                cmbSelectedHourE.Tag = "1";
                cmbSelectedMinuteE.Tag = "1";
                //終了時間時間
                cmbSelectedHourE.Text = DateTime.Parse("2000/01/01 " + AddKin_EndTime[clm, row] + ":00").ToString("HH");
                //終了時間分
                cmbSelectedMinuteE.Text = DateTime.Parse("2000/01/01 " + AddKin_EndTime[clm, row] + ":00").ToString("mm");
                cmbSelectedHourE.Tag = "";
                cmbSelectedMinuteE.Tag = "";
            }

            //ヘルプ先店舗
            lblSelectedTrip.Text = AddKin_HelpNm[clm, row];
            #endregion
        }
        /**************************************************************************/
        /* 項目一覧のセルがクリックされたときのイベント                       */
        /**************************************************************************/
        private void dgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (btnF3.Enabled == false) return;

            int c = e.ColumnIndex, r = e.RowIndex;
            // Row headers (-1) and the first two columns are not staff cells. A click in 定休日 mode
            // does nothing, because that mode is applied only through SetRegularHoliday.
            if (c == -1 || c == 0 || c == 1 || r == -1) return;
            if (KintaKbn == Classes.Global.enumKintaKbn.定休日) return;

            // When g_TreatKind is DORRIRIA or p_KintaiShifuto_Today is set, today and later days
            // can be edited. Otherwise only days after today can be edited. Formatting
            // DateTime.Now as a date drops the time, so the comparison is by day.
            if (Classes.Global.g_TreatKind == "DORRIRIA" || p_KintaiShifuto_Today)
            {
                if (DateTime.Parse(sDate_Start).AddDays(r) < DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd"))) return; //当日は編集できる
            }
            else
            {
                if (DateTime.Parse(sDate_Start).AddDays(r) <= DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd"))) return; //当日以前は編集できない
            }

            // The clicked cell is remembered for the time combos and help-store buttons, and the
            // detail panel is cleared before ApptEdit refills it.
            p_Clm = c; p_Row = r;

            ClearSelectedShift();

            // Shift modes are recognised by the enum name containing シフト. The cell is rewritten
            // only when its code differs from the selected pattern's, so clicking a cell that
            // already holds that pattern keeps any times edited through the combos.
            if (KintaKbn.ToString().Contains("シフト"))
            {
                #region セルの詳細を画面右側選択中シフト詳細に反映
                if (AddKin_Kbn[p_Clm, p_Row] != ShiftCode[ShiftSelect])
                {
                    // The cell text is the pattern name, a line break, then start～end with a
                    // full-width tilde. The time combo handlers depend on this line break to split
                    // the name back off.
                    dgv[p_Clm, p_Row].Value = ShiftName[ShiftSelect] + System.Environment.NewLine + ShiftStart[ShiftSelect] + "～" + ShiftEnd[ShiftSelect];
                    dgv[p_Clm, p_Row].Style.BackColor = COLOR_NORMAL;
                    //勤怠区分
                    AddKin_Kbn[p_Clm, p_Row] = ShiftCode[ShiftSelect];
                    //開始時間
                    AddKin_StartTime[p_Clm, p_Row] = ShiftStart[ShiftSelect];
                    //終了時間
                    AddKin_EndTime[p_Clm, p_Row] = ShiftEnd[ShiftSelect];
                    //ヘルプ先
                    AddKin_HelpCd[p_Clm, p_Row] = ""; AddKin_HelpNm[p_Clm, p_Row] = "";
                }
                #endregion
            }
            else if (KintaKbn == Classes.Global.enumKintaKbn.公休 || KintaKbn == Classes.Global.enumKintaKbn.有休 ||
                        KintaKbn == Classes.Global.enumKintaKbn.TIPTOP有休 || KintaKbn == Classes.Global.enumKintaKbn.取消 || KintaKbn == Classes.Global.enumKintaKbn.出張)
            {
                // With p_Ixlenia set, 有休 marks the day as 公休出社 and clears all stored details. The
                // later 有休 branch is skipped because this branch comes first in the else-if chain.
                if (KintaKbn == Classes.Global.enumKintaKbn.有休 && p_Ixlenia == true && dgv[p_Clm, p_Row].Value.ToString().Contains("公休出社") == false)
                {
                    dgv[p_Clm, p_Row].Value = "公休出社";
                    //勤怠区分
                    AddKin_Kbn[p_Clm, p_Row] = ""; AddKin_StartTime[p_Clm, p_Row] = ""; AddKin_EndTime[p_Clm, p_Row] = ""; AddKin_HelpCd[p_Clm, p_Row] = ""; AddKin_HelpNm[p_Clm, p_Row] = "";
                    dgv[p_Clm, p_Row].Style.BackColor = COLOR_PAID_HOLIDAY_WORK;
                }
                else if (KintaKbn == Classes.Global.enumKintaKbn.TIPTOP有休 && dgv[p_Clm, p_Row].Value.ToString() != "有休")
                {
                    // TIPTOP有休 writes the same 有休 text and colour as plain 有休. Like the branches
                    // after it, it is skipped when the cell already shows that text, so a repeated
                    // click changes nothing.
                    dgv[p_Clm, p_Row].Value = "有休";
                    //勤怠区分
                    AddKin_Kbn[p_Clm, p_Row] = ""; AddKin_StartTime[p_Clm, p_Row] = ""; AddKin_EndTime[p_Clm, p_Row] = ""; AddKin_HelpCd[p_Clm, p_Row] = ""; AddKin_HelpNm[p_Clm, p_Row] = "";
                    dgv[p_Clm, p_Row].Style.BackColor = COLOR_PAID_HOLIDAY;
                }
                else if (KintaKbn == Classes.Global.enumKintaKbn.取消)
                {
                    // 取消 is unconditional: the text and every stored detail are emptied, and the
                    // colour returns to COLOR_NORMAL.
                    dgv[p_Clm, p_Row].Value = "";
                    //勤怠区分
                    AddKin_Kbn[p_Clm, p_Row] = ""; AddKin_StartTime[p_Clm, p_Row] = ""; AddKin_EndTime[p_Clm, p_Row] = ""; AddKin_HelpCd[p_Clm, p_Row] = ""; AddKin_HelpNm[p_Clm, p_Row] = "";
                    dgv[p_Clm, p_Row].Style.BackColor = COLOR_NORMAL;
                }
                else if (KintaKbn == Classes.Global.enumKintaKbn.公休 && dgv[p_Clm, p_Row].Value.ToString() != "公休")
                {
                    dgv[p_Clm, p_Row].Value = KintaKbn.ToString();
                    //勤怠区分
                    AddKin_Kbn[p_Clm, p_Row] = ""; AddKin_StartTime[p_Clm, p_Row] = ""; AddKin_EndTime[p_Clm, p_Row] = ""; AddKin_HelpCd[p_Clm, p_Row] = ""; AddKin_HelpNm[p_Clm, p_Row] = "";
                    dgv[p_Clm, p_Row].Style.BackColor = COLOR_PUBLIC_HOLIDAY;
                }
                else if (KintaKbn == Classes.Global.enumKintaKbn.有休 && dgv[p_Clm, p_Row].Value.ToString() != "有休" && btnPaidHolidayTip.Visible == false)
                {
                    // Plain 有休 applies only while btnPaidHolidayTip is hidden. With the tip button
                    // shown and p_Ixlenia false, the 有休 mode leaves the cell untouched.
                    dgv[p_Clm, p_Row].Value = KintaKbn.ToString();
                    //勤怠区分
                    AddKin_Kbn[p_Clm, p_Row] = ""; AddKin_StartTime[p_Clm, p_Row] = ""; AddKin_EndTime[p_Clm, p_Row] = ""; AddKin_HelpCd[p_Clm, p_Row] = ""; AddKin_HelpNm[p_Clm, p_Row] = "";
                    dgv[p_Clm, p_Row].Style.BackColor = COLOR_PAID_HOLIDAY;
                }
                else if (KintaKbn == Classes.Global.enumKintaKbn.出張 && dgv[p_Clm, p_Row].Value.ToString().Contains("出張/ヘルプ") == false)
                {
                    // Switching a cell to 出張/ヘルプ also empties its help store; one is chosen
                    // afterwards through btnTripSelect_Click.
                    dgv[p_Clm, p_Row].Value = "出張/ヘルプ";
                    //勤怠区分
                    AddKin_Kbn[p_Clm, p_Row] = ""; AddKin_StartTime[p_Clm, p_Row] = ""; AddKin_EndTime[p_Clm, p_Row] = ""; AddKin_HelpCd[p_Clm, p_Row] = ""; AddKin_HelpNm[p_Clm, p_Row] = "";
                    dgv[p_Clm, p_Row].Style.BackColor = COLOR_TRIP;
                }
            }

            // The time combos are disabled unless one of these holds: the mode is 出張; the mode is
            // 時間変更 on a cell showing 出張/ヘルプ; the cell shows 公休出社; or btnTimeChange is visible and
            // the mode is a shift pattern or 時間変更 on a cell with a stored code. For example, a
            // shift click while btnTimeChange is hidden disables them.
            if (KintaKbn != Classes.Global.enumKintaKbn.出張 && !(KintaKbn == Classes.Global.enumKintaKbn.時間変更 && dgv[p_Clm, p_Row].Value.ToString().Contains("出張/ヘルプ"))
                && dgv[p_Clm, p_Row].Value.ToString().Contains("公休出社") == false
                && !(btnTimeChange.Visible && KintaKbn.ToString().Contains("シフト"))
                && !(btnTimeChange.Visible && KintaKbn == Classes.Global.enumKintaKbn.出張)
                && !(btnTimeChange.Visible && KintaKbn == Classes.Global.enumKintaKbn.時間変更 && AddKin_Kbn[p_Clm, p_Row] != "")
                && !(btnTimeChange.Visible && KintaKbn == Classes.Global.enumKintaKbn.時間変更 && dgv[p_Clm, p_Row].Value.ToString().Contains("出張/ヘルプ"))
                )
            {
                cmbSelectedHourS.Enabled = false;
                cmbSelectedMinuteS.Enabled = false;
                cmbSelectedHourE.Enabled = false;
                cmbSelectedMinuteE.Enabled = false;
            }
            else
            {
                cmbSelectedHourS.Enabled = true;
                cmbSelectedMinuteS.Enabled = true;
                cmbSelectedHourE.Enabled = true;
                cmbSelectedMinuteE.Enabled = true;
            }

            // ApptEdit reads the arrays written above, so it must come after them.
            // RefreshMonthCompare then recomputes the monthly comparison including the changed
            // cell.
            ApptEdit(c, r);

            RefreshMonthCompare();//月合計比較更新
        }
        /**************************************************************************/
        /* 出勤時間の変更　時                                                 */
        /**************************************************************************/
        private void cmbSelectedHourS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while ApptEdit is filling the combo (Tag "1"). Otherwise it needs a
            // non-empty selection and a cell already remembered by dgv_CellMouseDown.
            if (cmbSelectedHourS.Tag != null && cmbSelectedHourS.Tag.ToString() == "1") return;

            ComboBox cmb = (ComboBox)sender;
            if (cmb != null && cmb.Text != "" && p_Row >= 0 && p_Clm >= 2)
            {

                // Picking an hour while the minute is empty selects minute index 1, so the stored
                // start never lacks a minute part.
                if (cmbSelectedHourS.SelectedIndex > 0 && cmbSelectedMinuteS.Text == "") cmbSelectedMinuteS.SelectedIndex = 1;
                AddKin_StartTime[p_Clm, p_Row] = cmbSelectedHourS.Text + ":" + cmbSelectedMinuteS.Text;
                // Only the first line of the cell text is kept: the line break becomes "~", and
                // the split takes what precedes it. For example, "A" + NewLine + "09:00～18:00"
                // becomes "A~09:00～18:00", whose first part "A" gets the new time line; the
                // full-width ～ is not split on. A cell with no time line keeps its whole text and
                // gains one.
                string[] stmp = dgv[p_Clm, p_Row].Value.ToString().Replace(System.Environment.NewLine, "~").Split('~');
                dgv[p_Clm, p_Row].Value = stmp[0] + System.Environment.NewLine + AddKin_StartTime[p_Clm, p_Row] + "～" + AddKin_EndTime[p_Clm, p_Row];
            }
        }
        /**************************************************************************/
        /* 出勤時間の変更　分                                                 */
        /**************************************************************************/
        private void cmbSelectedMinuteS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same Tag guard and cell requirement as the start hour handler.
            if (cmbSelectedMinuteS.Tag != null && cmbSelectedMinuteS.Tag.ToString() == "1") return;

            ComboBox cmb = (ComboBox)sender;
            if (cmb != null && cmb.Text != "" && p_Row >= 0 && p_Clm >= 2)
            {

                // Here a chosen minute with an empty hour selects hour index 1 before the start
                // time is stored and the cell's time line rebuilt.
                if (cmbSelectedMinuteS.SelectedIndex > 0 && cmbSelectedHourS.Text == "") cmbSelectedHourS.SelectedIndex = 1;
                AddKin_StartTime[p_Clm, p_Row] = cmbSelectedHourS.Text + ":" + cmbSelectedMinuteS.Text;
                string[] stmp = dgv[p_Clm, p_Row].Value.ToString().Replace(System.Environment.NewLine, "~").Split('~');
                dgv[p_Clm, p_Row].Value = stmp[0] + System.Environment.NewLine + AddKin_StartTime[p_Clm, p_Row] + "～" + AddKin_EndTime[p_Clm, p_Row];
            }
        }
        /**************************************************************************/
        /* 退勤時間の変更　時                                                 */
        /**************************************************************************/
        private void cmbSelectedHourE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // End-time counterpart of the start hour handler. It writes AddKin_EndTime and
            // rebuilds the time line with the stored start time, which shows as empty, as in
            // "～18:00", when none is set.
            if (cmbSelectedHourE.Tag != null && cmbSelectedHourE.Tag.ToString() == "1") return;

            ComboBox cmb = (ComboBox)sender;
            if (cmb != null && cmb.Text != "" && p_Row >= 0 && p_Clm >= 2)
            {

                if (cmbSelectedHourE.SelectedIndex > 0 && cmbSelectedMinuteE.Text == "") cmbSelectedMinuteE.SelectedIndex = 1;
                AddKin_EndTime[p_Clm, p_Row] = cmbSelectedHourE.Text + ":" + cmbSelectedMinuteE.Text;
                string[] stmp = dgv[p_Clm, p_Row].Value.ToString().Replace(System.Environment.NewLine, "~").Split('~');
                dgv[p_Clm, p_Row].Value = stmp[0] + System.Environment.NewLine + AddKin_StartTime[p_Clm, p_Row] + "～" + AddKin_EndTime[p_Clm, p_Row];
            }
        }
        /**************************************************************************/
        /* 退勤時間の変更　分                                                 */
        /**************************************************************************/
        private void cmbSelectedMinuteE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same Tag guard and cell requirement as the other time handlers.
            if (cmbSelectedMinuteE.Tag != null && cmbSelectedMinuteE.Tag.ToString() == "1") return;

            ComboBox cmb = (ComboBox)sender;
            if (cmb != null && cmb.Text != "" && p_Row >= 0 && p_Clm >= 2)
            {

                // A chosen end minute with an empty end hour selects hour index 1, then the end
                // time is stored and the cell's time line rebuilt as in the other handlers.
                if (cmbSelectedMinuteE.SelectedIndex > 0 && cmbSelectedHourE.Text == "") cmbSelectedHourE.SelectedIndex = 1;
                AddKin_EndTime[p_Clm, p_Row] = cmbSelectedHourE.Text + ":" + cmbSelectedMinuteE.Text;
                string[] stmp = dgv[p_Clm, p_Row].Value.ToString().Replace(System.Environment.NewLine, "~").Split('~');
                dgv[p_Clm, p_Row].Value = stmp[0] + System.Environment.NewLine + AddKin_StartTime[p_Clm, p_Row] + "～" + AddKin_EndTime[p_Clm, p_Row];
            }
        }
    }
}
