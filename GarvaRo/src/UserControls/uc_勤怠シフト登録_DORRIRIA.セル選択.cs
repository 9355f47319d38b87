/*
 * Applies the selected attendance category to cells of the shift grid and lets the user edit the
 * selected cell's times. A mouse-down on a staff/date cell writes a shift pattern, a leave type or
 * a cleared state into the parallel per-cell arrays AddKin_Kbn, AddKin_StartTime, AddKin_EndTime,
 * AddKin_HelpCd, AddKin_HelpNm and AddKin_RestTime, and into the cell's text and colour. The
 * clicked position is kept in p_Clm and p_Row, which the start, end and rest-time combo handlers
 * later use to write edits back to that same cell. ApptEdit loads a cell's stored values into the
 * side panel, setting each combo's Tag to "1" so the change handlers skip those programmatic
 * updates. Other handlers mark a month's shifts as confirmed in 勤怠テーブル_シフト, scroll the pattern
 * list, show help, write INI entries and hide the main form until Utility.Monitor returns, check
 * the web database connection, and dispose components.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using GarvaRo.Classes;

using static GarvaRo.Classes.Utility;
using static System.Environment;
using static System.Reflection.BindingFlags;
using static GarvaRo.Classes.Utility_WEB;

using static GarvaRo.Classes.Utility.SettingControl_FORM;    // 画面項目の利用不可制御
using static GarvaRo.Classes.Utility.SettingControl_UC;      // 画面項目の利用不可制御（ユーザーコントロール用）
using static GarvaRo.Classes.Utility.LogUtility;             // ログ出力
using static GarvaRo.Classes.Global;                         // グローバル変数

using GarvaRo.Forms;         // メインフォーム
using GarvaRo.Dialogs;       // パスワード画面

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 勤怠シフト登録コントロールクラス
    /// </summary>
    public partial class uc_勤怠シフト登録_DORRIRIA : GarvaRo.UserControls.uc_ベース用
    {
        /// <summary>
        /// Copies the stored values of cell (clm, row) into the side panel. dgv_CellMouseDown calls
        /// it last, so the panel shows the state after the click has been applied. The arrays are
        /// indexed [column, row], the same way as the grid.
        /// </summary>
        private void ApptEdit(int clm, int row)
        {
            // The column header holds the staff label and the row header holds the date text. Each
            // is copied into the panel unchanged.
            lblSelectedStaff.Text = dgv.Columns[clm].HeaderText;
            lblSelectedDate.Text = dgv.Rows[row].HeaderCell.Value.ToString();
            // If the cell has no pattern code, this method leaves the pattern label as it was
            // before the call.
            if (!string.IsNullOrEmpty(AddKin_Kbn[clm, row])) lblSelectedPattern.Text = GetShiftPatternName(AddKin_Kbn[clm, row]);

            //時間の入力          
            if (!string.IsNullOrEmpty(AddKin_StartTime[clm, row]))
            {
                // Assigning Text to a ComboBox can raise SelectedIndexChanged. While Tag is "1",
                // the start-time handlers return at once, so loading the panel does not rewrite
                // the array or the cell text.
                cmbSelectedHourS.Tag = "1";
                cmbSelectedMinuteS.Tag = "1";
                // The stored "HH:mm" value gets a fixed date and seconds added so DateTime.Parse
                // can read it. The hour and minute are then split back out as two-digit strings.
                // For example, "9:05" becomes "09" and "05".
                cmbSelectedHourS.Text = DateTime.Parse("2000/01/01 " + AddKin_StartTime[clm, row] + ":00").ToString("HH");
                cmbSelectedMinuteS.Text = DateTime.Parse("2000/01/01 " + AddKin_StartTime[clm, row] + ":00").ToString("mm");
                // The Tags are reset to an empty string so that later selections made by the user
                // run the handlers normally.
                cmbSelectedHourS.Tag = "";
                cmbSelectedMinuteS.Tag = "";
            }

            //時間の入力          
            if (!string.IsNullOrEmpty(AddKin_EndTime[clm, row]))
            {
                // Same suppression as for the start combos. It stops the end-time handlers from
                // reacting to this programmatic load.
                cmbSelectedHourE.Tag = "1";
                cmbSelectedMinuteE.Tag = "1";
                cmbSelectedHourE.Text = DateTime.Parse("2000/01/01 " + AddKin_EndTime[clm, row] + ":00").ToString("HH");
                cmbSelectedMinuteE.Text = DateTime.Parse("2000/01/01 " + AddKin_EndTime[clm, row] + ":00").ToString("mm");
                cmbSelectedHourE.Tag = "";
                cmbSelectedMinuteE.Tag = "";
            }
            // Unlike the times, the trip label and rest time are copied even when they are empty.
            // An empty value therefore clears whatever the panel showed before.
            lblSelectedTrip.Text = AddKin_HelpNm[clm, row];
            cmbSelectedRestTime.Text = AddKin_RestTime[clm, row];
        }

        /// <summary>
        /// On mouse-down, applies the current category (KintaKbn) to the clicked cell. It then
        /// enables or disables the time editors and refreshes the panel. Nothing happens while the
        /// F3 button is disabled.
        /// </summary>
        private void dgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // F3:登録ボタンが押せない時は返す
            if (!btnF3.Enabled) return;

            // e.ColumnIndex and e.RowIndex are -1 for header cells. Columns 0 and 1 are title
            // columns and are excluded just below.
            int c = e.ColumnIndex;
            int r = e.RowIndex;

            // タイトル項目・ヘッダー行は除く
            if ((c == -1 || c == 0 || c == 1) || r == -1) return;

            //シフト一覧ボタン
            if (KintaKbn == Global.enumKintaKbn.公休一括) return;

            // The position is remembered for the combo handlers. They refuse to write when p_Row <
            // 0 or p_Clm < 2, which matches the cells rejected here.
            p_Clm = c;
            p_Row = r;

            // 選択セルのシフト情報を初期化
            ClearSelectedShift();

            //--------------------------------------------
            // 選択セルの現在の状態に、ボタンアイテムの値をセット
            //--------------------------------------------
            if (KintaKbn.ToString().Contains("シフト") || KintaKbn >= Global.enumKintaKbn.AM09_00_03_00_00_30)
            {
                // The cell is only rewritten when it holds a different pattern code. Clicking a
                // cell that already has the selected pattern keeps any times the user edited
                // there.
                if (AddKin_Kbn[p_Clm, p_Row] != ShiftCode[ShiftSelect])
                {
                    // The cell text is the pattern name, a newline, then "start～end". The time
                    // handlers rebuild the second line by splitting on that newline.
                    dgv[p_Clm, p_Row].Value = ShiftName[ShiftSelect] + NewLine + ShiftStart[ShiftSelect] + "～" + ShiftEnd[ShiftSelect];
                    dgv[p_Clm, p_Row].Style.BackColor = COLOR_NORMAL;
                    AddKin_Kbn[p_Clm, p_Row] = ShiftCode[ShiftSelect];
                    AddKin_StartTime[p_Clm, p_Row] = ShiftStart[ShiftSelect];
                    AddKin_EndTime[p_Clm, p_Row] = ShiftEnd[ShiftSelect];
                    AddKin_HelpCd[p_Clm, p_Row] = "";
                    AddKin_HelpNm[p_Clm, p_Row] = "";
                    AddKin_RestTime[p_Clm, p_Row] = ShiftRest[ShiftSelect];
                }
            }
            else if (KintaKbn == Global.enumKintaKbn.公休 || KintaKbn == Global.enumKintaKbn.有休 || KintaKbn == Global.enumKintaKbn.出張ヘルプ || KintaKbn == Global.enumKintaKbn.有休特別 || KintaKbn == Global.enumKintaKbn.有休季節 || KintaKbn == Global.enumKintaKbn.有休休職 || KintaKbn == Global.enumKintaKbn.有休退職 || KintaKbn == Global.enumKintaKbn.欠勤 || KintaKbn == Global.enumKintaKbn.クリア || KintaKbn == Global.enumKintaKbn.時間クリア || KintaKbn == Global.enumKintaKbn.特別休 || KintaKbn == Global.enumKintaKbn.季節休 || KintaKbn == Global.enumKintaKbn.休職 || KintaKbn == Global.enumKintaKbn.退職)
            {
                // クリア and 時間クリア both wipe all six arrays and the cell text, and they restore the
                // normal colour.
                if (KintaKbn == Global.enumKintaKbn.クリア || KintaKbn == Global.enumKintaKbn.時間クリア)
                {
                    dgv[p_Clm, p_Row].Value = "";
                    AddKin_Kbn[p_Clm, p_Row] = "";
                    AddKin_StartTime[p_Clm, p_Row] = "";
                    AddKin_EndTime[p_Clm, p_Row] = "";
                    AddKin_HelpCd[p_Clm, p_Row] = "";
                    AddKin_HelpNm[p_Clm, p_Row] = "";
                    AddKin_RestTime[p_Clm, p_Row] = "";
                    dgv[p_Clm, p_Row].Style.BackColor = COLOR_NORMAL;
                }
                else if (KintaKbn == Global.enumKintaKbn.公休 && dgv[p_Clm, p_Row].Value.ToString() != "公休")
                {
                    dgv[p_Clm, p_Row].Value = KintaKbn.ToString();
                    AddKin_Kbn[p_Clm, p_Row] = "";
                    AddKin_StartTime[p_Clm, p_Row] = "";
                    AddKin_EndTime[p_Clm, p_Row] = "";
                    AddKin_HelpCd[p_Clm, p_Row] = "";
                    AddKin_HelpNm[p_Clm, p_Row] = "";
                    AddKin_RestTime[p_Clm, p_Row] = "";
                    dgv[p_Clm, p_Row].Style.BackColor = COLOR_PUBLIC_HOLIDAY;
                }
                else if (KintaKbn == Global.enumKintaKbn.有休 && dgv[p_Clm, p_Row].Value.ToString() != "有休")
                {
                    dgv[p_Clm, p_Row].Value = KintaKbn.ToString();
                    AddKin_Kbn[p_Clm, p_Row] = "";
                    AddKin_StartTime[p_Clm, p_Row] = "";
                    AddKin_EndTime[p_Clm, p_Row] = "";
                    AddKin_HelpCd[p_Clm, p_Row] = "";
                    AddKin_HelpNm[p_Clm, p_Row] = "";
                    AddKin_RestTime[p_Clm, p_Row] = "";
                    dgv[p_Clm, p_Row].Style.BackColor = COLOR_PAID_HOLIDAY;
                }
                // 退職・特別休等
                else if ((KintaKbn == Global.enumKintaKbn.出張ヘルプ) && !dgv[p_Clm, p_Row].Value.ToString().Contains("出張/ヘルプ"))
                {
                    dgv[p_Clm, p_Row].Value = "出張/ヘルプ";
                    AddKin_Kbn[p_Clm, p_Row] = "";
                    AddKin_StartTime[p_Clm, p_Row] = "";
                    AddKin_EndTime[p_Clm, p_Row] = "";
                    AddKin_HelpCd[p_Clm, p_Row] = "";
                    AddKin_HelpNm[p_Clm, p_Row] = "";
                    AddKin_RestTime[p_Clm, p_Row] = "";
                    dgv[p_Clm, p_Row].Style.BackColor = COLOR_TRIP;
                }
                else if ((KintaKbn == Global.enumKintaKbn.有休特別 || KintaKbn == Global.enumKintaKbn.特別休) && !dgv[p_Clm, p_Row].Value.ToString().Contains("特別休"))
                {
                    dgv[p_Clm, p_Row].Value = "特別休";
                    AddKin_Kbn[p_Clm, p_Row] = "";
                    AddKin_StartTime[p_Clm, p_Row] = "";
                    AddKin_EndTime[p_Clm, p_Row] = "";
                    AddKin_HelpCd[p_Clm, p_Row] = "";
                    AddKin_HelpNm[p_Clm, p_Row] = "";
                    AddKin_RestTime[p_Clm, p_Row] = "";
                    dgv[p_Clm, p_Row].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                }
                else if ((KintaKbn == Global.enumKintaKbn.有休季節 || KintaKbn == Global.enumKintaKbn.季節休) && !dgv[p_Clm, p_Row].Value.ToString().Contains("季節休"))
                {
                    dgv[p_Clm, p_Row].Value = "季節休";
                    AddKin_Kbn[p_Clm, p_Row] = "";
                    AddKin_StartTime[p_Clm, p_Row] = "";
                    AddKin_EndTime[p_Clm, p_Row] = "";
                    AddKin_HelpCd[p_Clm, p_Row] = "";
                    AddKin_HelpNm[p_Clm, p_Row] = "";
                    AddKin_RestTime[p_Clm, p_Row] = "";
                    dgv[p_Clm, p_Row].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                }
                else if ((KintaKbn == Global.enumKintaKbn.有休休職 || KintaKbn == Global.enumKintaKbn.休職) && !dgv[p_Clm, p_Row].Value.ToString().Contains("休職"))
                {
                    dgv[p_Clm, p_Row].Value = "休職";
                    AddKin_Kbn[p_Clm, p_Row] = "";
                    AddKin_StartTime[p_Clm, p_Row] = "";
                    AddKin_EndTime[p_Clm, p_Row] = "";
                    AddKin_HelpCd[p_Clm, p_Row] = "";
                    AddKin_HelpNm[p_Clm, p_Row] = "";
                    AddKin_RestTime[p_Clm, p_Row] = "";
                    dgv[p_Clm, p_Row].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                }
                else if ((KintaKbn == Global.enumKintaKbn.有休退職 || KintaKbn == Global.enumKintaKbn.退職) && !dgv[p_Clm, p_Row].Value.ToString().Contains("退職"))
                {
                    dgv[p_Clm, p_Row].Value = "退職";
                    AddKin_Kbn[p_Clm, p_Row] = "";
                    AddKin_StartTime[p_Clm, p_Row] = "";
                    AddKin_EndTime[p_Clm, p_Row] = "";
                    AddKin_HelpCd[p_Clm, p_Row] = "";
                    AddKin_HelpNm[p_Clm, p_Row] = "";
                    AddKin_RestTime[p_Clm, p_Row] = "";
                    dgv[p_Clm, p_Row].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                }
                else if (KintaKbn == Global.enumKintaKbn.欠勤 && !dgv[p_Clm, p_Row].Value.ToString().Contains("欠勤"))
                {
                    dgv[p_Clm, p_Row].Value = "欠勤";
                    AddKin_Kbn[p_Clm, p_Row] = "";
                    AddKin_StartTime[p_Clm, p_Row] = "";
                    AddKin_EndTime[p_Clm, p_Row] = "";
                    AddKin_HelpCd[p_Clm, p_Row] = "";
                    AddKin_HelpNm[p_Clm, p_Row] = "";
                    AddKin_RestTime[p_Clm, p_Row] = "";
                    dgv[p_Clm, p_Row].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                }
            }
            //--------------------------------------------

            // 出張（フォーム側ではクリアでボタン名は出張ヘルプ）
            if (KintaKbn == Global.enumKintaKbn.出張ヘルプ ||
                ((KintaKbn == Global.enumKintaKbn.出張クリア) && dgv[p_Clm, p_Row].Value.ToString().Contains("出張/ヘルプ")) ||
                dgv[p_Clm, p_Row].Value.ToString().Contains("公休出社") ||     // 公休出社の場合、Clickしたシフト時間セルを変更する
                (btnTimeChange.Visible && KintaKbn.ToString().Contains("シフト")) ||
                (btnTimeChange.Visible && KintaKbn == Global.enumKintaKbn.出張ヘルプ) ||
                (btnTimeChange.Visible && KintaKbn == Global.enumKintaKbn.出張クリア && AddKin_Kbn[p_Clm, p_Row] != "") ||
                (btnTimeChange.Visible && KintaKbn == Global.enumKintaKbn.出張クリア && dgv[p_Clm, p_Row].Value.ToString().Contains("出張/ヘルプ")))
            {
                cmbSelectedHourS.Enabled = true;
                cmbSelectedMinuteS.Enabled = true;
                cmbSelectedHourE.Enabled = true;
                cmbSelectedMinuteE.Enabled = true;
                cmbSelectedRestTime.Enabled = true;
            }
            else
            {
                cmbSelectedHourS.Enabled = false;
                cmbSelectedMinuteS.Enabled = false;
                cmbSelectedHourE.Enabled = false;
                cmbSelectedMinuteE.Enabled = false;
                cmbSelectedRestTime.Enabled = false;
            }

            // This runs after the arrays and the cell have been updated, so the panel reflects the
            // new state rather than the old one.
            ApptEdit(c, r);
        }

        // セル選択時のコンボボックス動作（時）
        private void cmbSelectedHourS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles a user change of the start hour. It stores the new start time, checks it
            // against the end time within the business day, and rewrites the time line of the
            // cell.
            string minTime = "";
            string maxTime = "";

            //return時は返す
            if (cmbSelectedHourS.Tag != null && cmbSelectedHourS.Tag.ToString() == "1")
                return;

            var c = (ComboBox)sender;
            if (c == null || c.Text == "" || p_Row < 0) return;

            // Columns 0 and 1 are title columns, and p_Row < 0 means no cell has been selected
            // yet.
            if (p_Clm < 2) return;

            // When an hour is picked but the minute is still empty, the minute combo is set to its
            // second item. Setting SelectedIndex raises the minute handler as well, which stores
            // the start time a first time before the next line stores it again.
            if (cmbSelectedHourS.SelectedIndex > 0 && cmbSelectedMinuteS.Text == "") cmbSelectedMinuteS.SelectedIndex = 1;

            // The array is updated before validation. If a message box is shown below, the array
            // keeps the new time and only the cell text is left unchanged.
            AddKin_StartTime[p_Clm, p_Row] = cmbSelectedHourS.Text + ":" + cmbSelectedMinuteS.Text;

            // 入力可能時間
            var ope = getdata_managementTable("開店時間");
            var ope_intTime = 0;
            DateTime utcStartTime = DateTime.MinValue;    // 頭の時間
            if (int.TryParse(ope, out ope_intTime))
            {
                // The day boundary is the opening hour minus 5. With "開店時間" of 10 it is 05:00, and
                // times before 05:00 count as the next day.
                utcStartTime = DateTime.Parse("2000/01/01 " + ((ope_intTime + 24 - 5) % 24).ToString() + ":00:00");
            }
            else
            {
                // If the setting is missing or not an integer, the day boundary falls back to
                // 05:00.
                utcStartTime = DateTime.Parse("2000/01/01 5:00:00");
            }

            // 出社時間と退社時間の整合性チェック
            if (!string.IsNullOrEmpty(AddKin_StartTime[p_Clm, p_Row]) && !string.IsNullOrEmpty(AddKin_EndTime[p_Clm, p_Row]))
            {
                // Times earlier than the boundary are moved 24 hours later. With a boundary of
                // 05:00, a start of 22:00 and an end of 02:00 compare as 22:00 against 02:00 the
                // next day, which is accepted. A start of 02:00 and an end of 22:00 compare as
                // 02:00 the next day against 22:00, which is rejected.
                var s = DateTime.Parse("2000/01/01 " + AddKin_StartTime[p_Clm, p_Row] + ":00");
                if (s < utcStartTime) s = s.AddHours(24);

                var end = DateTime.Parse("2000/01/01 " + AddKin_EndTime[p_Clm, p_Row] + ":00");
                if (end < utcStartTime) end = end.AddHours(24);

                if (s == end)
                {
                    MessageBox.Show("出社時間と退社時間が同じです。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (s > end)
                {
                    minTime = utcStartTime.ToString("HH:mm");
                    // The latest allowed time is one hour before the boundary with the minutes
                    // forced to 59. A boundary of 05:00 shows the range 05:00～04:59.
                    maxTime = utcStartTime.AddHours(-1).ToString("HH:59");
                    MessageBox.Show("[当日]" + minTime + "～[翌日]" + maxTime + " の時間内で設定してください。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // 表示文字列の編集
            string[] work = dgv[p_Clm, p_Row].Value.ToString().Replace(Environment.NewLine, "~").Split('~');
            // NewLine is swapped for an ASCII "~" before splitting. The full-width "～" in the time
            // line is therefore not split, and work[0] is the first line, such as the pattern
            // name. For "早番\r\n09:00～18:00", work[0] is "早番". A cell with no newline keeps its
            // whole text as work[0].
            dgv[p_Clm, p_Row].Value = work[0] + Environment.NewLine + AddKin_StartTime[p_Clm, p_Row] + "～" + AddKin_EndTime[p_Clm, p_Row];
        }

        // セル選択時のコンボボックス動作（分）
        private void cmbSelectedMinuteS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles a user change of the start minute. It mirrors the start-hour handler: if the
            // hour is still empty it defaults to its second item, then the same storing,
            // day-boundary check and cell text rebuild follow.
            string minTime = "";
            string maxTime = "";

            //return時は返す
            if (cmbSelectedMinuteS.Tag != null && cmbSelectedMinuteS.Tag.ToString() == "1")
                return;

            var c = (ComboBox)sender;
            if (c == null || c.Text == "" || p_Row < 0) return;

            if (p_Clm < 2) return;

            if (cmbSelectedMinuteS.SelectedIndex > 0 && cmbSelectedHourS.Text == "") cmbSelectedHourS.SelectedIndex = 1;

            AddKin_StartTime[p_Clm, p_Row] = cmbSelectedHourS.Text + ":" + cmbSelectedMinuteS.Text;

            // 入力可能時間
            var ope = getdata_managementTable("開店時間");
            var ope_intTime = 0;
            DateTime utcStartTime = DateTime.MinValue;    // 頭の時間
            if (int.TryParse(ope, out ope_intTime))
            {
                // Same boundary rule as in the start-hour handler: the opening hour minus 5,
                // wrapped into 0–23.
                utcStartTime = DateTime.Parse("2000/01/01 " + ((ope_intTime + 24 - 5) % 24).ToString() + ":00:00");
            }
            else
            {
                utcStartTime = DateTime.Parse("2000/01/01 5:00:00");
            }

            // 出社時間と退社時間の整合性チェック
            if (!string.IsNullOrEmpty(AddKin_StartTime[p_Clm, p_Row]) && !string.IsNullOrEmpty(AddKin_EndTime[p_Clm, p_Row]))
            {
                var s = DateTime.Parse("2000/01/01 " + AddKin_StartTime[p_Clm, p_Row] + ":00");
                if (s < utcStartTime) s = s.AddHours(24);

                var end = DateTime.Parse("2000/01/01 " + AddKin_EndTime[p_Clm, p_Row] + ":00");
                if (end < utcStartTime) end = end.AddHours(24);

                if (s == end)
                {
                    MessageBox.Show("出社時間と退社時間が同じです。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (s > end)
                {
                    minTime = utcStartTime.ToString("HH:mm");
                    maxTime = utcStartTime.AddHours(-1).ToString("HH:59");
                    MessageBox.Show("[当日]" + minTime + "～[翌日]" + maxTime + " の時間内で設定してください。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // 表示文字列の編集
            string[] work = dgv[p_Clm, p_Row].Value.ToString().Replace(Environment.NewLine, "~").Split('~');
            dgv[p_Clm, p_Row].Value = work[0] + Environment.NewLine + AddKin_StartTime[p_Clm, p_Row] + "～" + AddKin_EndTime[p_Clm, p_Row];
        }

        // セル選択時のコンボボックス動作（時）
        private void cmbSelectedHourE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles a user change of the end hour. It mirrors the start handlers, but writes
            // AddKin_EndTime and fills in an empty end minute.
            string minTime = "";
            string maxTime = "";

            //return時は返す
            if (cmbSelectedHourE.Tag != null && cmbSelectedHourE.Tag.ToString() == "1")
                return;

            var c = (ComboBox)sender;
            if (c == null || c.Text == "" || p_Row < 0) return;

            if (p_Clm < 2) return;

            if (cmbSelectedHourE.SelectedIndex > 0 && cmbSelectedMinuteE.Text == "") cmbSelectedMinuteE.SelectedIndex = 1;

            // The end time is written before validation. A rejected end time stays in the array,
            // just as a rejected start time does.
            AddKin_EndTime[p_Clm, p_Row] = cmbSelectedHourE.Text + ":" + cmbSelectedMinuteE.Text;

            // 入力可能時間
            var ope = getdata_managementTable("開店時間");
            var ope_intTime = 0;
            DateTime utcStartTime = DateTime.MinValue;    // 頭の時間
            if (int.TryParse(ope, out ope_intTime))
            {
                // Same boundary rule as the start handlers, so the start and end times are always
                // compared on the same business day.
                utcStartTime = DateTime.Parse("2000/01/01 " + ((ope_intTime + 24 - 5) % 24).ToString() + ":00:00");
            }
            else
            {
                utcStartTime = DateTime.Parse("2000/01/01 5:00:00");
            }

            // 出社時間と退社時間の整合性チェック
            if (!string.IsNullOrEmpty(AddKin_StartTime[p_Clm, p_Row]) && !string.IsNullOrEmpty(AddKin_EndTime[p_Clm, p_Row]))
            {
                var s = DateTime.Parse("2000/01/01 " + AddKin_StartTime[p_Clm, p_Row] + ":00");
                if (s < utcStartTime) s = s.AddHours(24);

                var end = DateTime.Parse("2000/01/01 " + AddKin_EndTime[p_Clm, p_Row] + ":00");
                if (end < utcStartTime) end = end.AddHours(24);

                if (s == end)
                {
                    MessageBox.Show("出社時間と退社時間が同じです。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (s > end)
                {
                    minTime = utcStartTime.ToString("HH:mm");
                    maxTime = utcStartTime.AddHours(-1).ToString("HH:59");
                    MessageBox.Show("[当日]" + minTime + "～[翌日]" + maxTime + " の時間内で設定してください。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // 表示文字列の編集
            string[] work = dgv[p_Clm, p_Row].Value.ToString().Replace(Environment.NewLine, "~").Split('~');
            dgv[p_Clm, p_Row].Value = work[0] + Environment.NewLine + AddKin_StartTime[p_Clm, p_Row] + "～" + AddKin_EndTime[p_Clm, p_Row];
        }

        // セル選択時のコンボボックス動作（分）
        private void cmbSelectedMinuteE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles a user change of the end minute. It mirrors the end-hour handler, filling in
            // an empty end hour with its second item.
            string minTime = "";
            string maxTime = "";

            //return時は返す
            if (cmbSelectedMinuteE.Tag != null && cmbSelectedMinuteE.Tag.ToString() == "1")
                return;

            var c = (ComboBox)sender;
            if (c == null || c.Text == "" || p_Row < 0) return;

            if (p_Clm < 2) return;

            if (cmbSelectedMinuteE.SelectedIndex > 0 && cmbSelectedHourE.Text == "") cmbSelectedHourE.SelectedIndex = 1;

            AddKin_EndTime[p_Clm, p_Row] = cmbSelectedHourE.Text + ":" + cmbSelectedMinuteE.Text;

            // 入力可能時間
            var ope = getdata_managementTable("開店時間");
            var ope_intTime = 0;
            DateTime utcStartTime = DateTime.MinValue;    // 頭の時間
            if (int.TryParse(ope, out ope_intTime))
            {
                // Same boundary rule as the other time handlers.
                utcStartTime = DateTime.Parse("2000/01/01 " + ((ope_intTime + 24 - 5) % 24).ToString() + ":00:00");
            }
            else
            {
                utcStartTime = DateTime.Parse("2000/01/01 5:00:00");
            }

            // 出社時間と退社時間の整合性チェック
            if (!string.IsNullOrEmpty(AddKin_StartTime[p_Clm, p_Row]) && !string.IsNullOrEmpty(AddKin_EndTime[p_Clm, p_Row]))
            {
                var s = DateTime.Parse("2000/01/01 " + AddKin_StartTime[p_Clm, p_Row] + ":00");
                if (s < utcStartTime) s = s.AddHours(24);

                var end = DateTime.Parse("2000/01/01 " + AddKin_EndTime[p_Clm, p_Row] + ":00");
                if (end < utcStartTime) end = end.AddHours(24);

                if (s == end)
                {
                    MessageBox.Show("出社時間と退社時間が同じです。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (s > end)
                {
                    minTime = utcStartTime.ToString("HH:mm");
                    maxTime = utcStartTime.AddHours(-1).ToString("HH:59");
                    MessageBox.Show("[当日]" + minTime + "～[翌日]" + maxTime + " の時間内で設定してください。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // 表示文字列の編集
            string[] work = dgv[p_Clm, p_Row].Value.ToString().Replace(Environment.NewLine, "~").Split('~');
            dgv[p_Clm, p_Row].Value = work[0] + Environment.NewLine + AddKin_StartTime[p_Clm, p_Row] + "～" + AddKin_EndTime[p_Clm, p_Row];
        }

        /// <summary>
        /// Stores the chosen rest time for the selected cell as its text. There is no range check,
        /// and the cell text is not changed.
        /// </summary>
        private void cmbSelectedRestTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            //return時は返す
            if (cmbSelectedRestTime.Tag != null && cmbSelectedRestTime.Tag.ToString() == "1")
                return;

            var c = (ComboBox)sender;
            if (c == null || c.Text == "" || p_Row < 0) return;

            if (p_Clm < 2) return;

            AddKin_RestTime[p_Clm, p_Row] = cmbSelectedRestTime.Text;
        }

        /// <summary>
        /// Marks every shift row in the displayed period as confirmed by setting FLG to '1'. This
        /// happens only when nothing is left unregistered, at least one row exists, and the user
        /// answers Yes.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // 確定されていない情報は登録を促す
            if (DgvUpdateCheck())
            {
                // DgvUpdateCheck returning true means the grid differs from what is registered.
                // Confirming is refused until the user registers those changes.
                MessageBox.Show("画面情報が変更されていますが未登録です。" + "\r\n" + "確定の前に登録してください。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            StringBuilder cmdSQL = new StringBuilder();
            DataTable table = new DataTable();
            List<SqlParameter> param = new List<SqlParameter>();

            //SQL文
            cmdSQL.Append(@"
SELECT
    *
FROM
    勤怠テーブル_シフト WITH(NOLOCK)
WHERE
    CONVERT(CHAR(10), 年月日, 111) >= @開始日 AND
    CONVERT(CHAR(10), 年月日, 111) <= @終了日
");

            //SQLパラメータ
            param.Add(SqlParameterCreate(new SqlParameter("開始日", SqlDbType.VarChar), sDate_Start));
            // Style 111 of CONVERT renders dates as yyyy/mm/dd, a fixed-width text that sorts like
            // the date. sDate_Start and sDate_End must use the same form for the range comparison
            // to work.
            param.Add(SqlParameterCreate(new SqlParameter("終了日", SqlDbType.VarChar), sDate_End));
            // 勤怠テーブル_シフトに期間分の登録があるかチェックする
            SelectSQL(cmdSQL, table, param);
            // With no rows in the period there is nothing to confirm, so the UPDATE is never run.
            if (table.Rows.Count == 0)
            {
                MessageBox.Show("期間内のシフトが登録されていません。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            // Button2 makes No the default answer. Pressing Enter cancels the confirmation.
            DialogResult ret = MessageBox.Show(cmbYear.Text + "年" + cmbMonth.Text + "月分を確定します。よろしいですか？" + "\r\n" + "（確定後の登録・修正にはパスワードが必要です）", "シフト登録", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button2);
            if (ret != DialogResult.Yes) return;


            //SQL文
            cmdSQL = new StringBuilder();
            // The builder and parameter list are recreated so the SELECT text and its parameters
            // are not sent along with the UPDATE.
            param = new List<SqlParameter>();

            cmdSQL.Append(@"
UPDATE
    勤怠テーブル_シフト
SET
    FLG = '1'
WHERE
    CONVERT(CHAR(10), 年月日, 111) >= @開始日 AND
    CONVERT(CHAR(10), 年月日, 111) <= @終了日
");

            //SQLパラメータ
            param.Add(SqlParameterCreate(new SqlParameter("開始日", SqlDbType.VarChar), sDate_Start));
            // The UPDATE uses the same date range as the check above, so it affects exactly the
            // rows that were counted.
            param.Add(SqlParameterCreate(new SqlParameter("終了日", SqlDbType.VarChar), sDate_End));

            //SQL実行
            UpdateSQL(cmdSQL, param);

            // SetShift runs after the update so the grid is redrawn from the confirmed data.
            MessageBox.Show("確定しました。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            //表再描画
            SetShift();
        }

        /// <summary>
        /// Scrolls the pattern grid back by two rows, from 4 to 2 or from 2 to 0. Any other first
        /// displayed row leaves the grid where it is.
        /// </summary>
        private void btnShiftPatternUp_Click(object sender, EventArgs e)
        {
            if (dgvShiftPattern.FirstDisplayedScrollingRowIndex == 2)
            {
                dgvShiftPattern.FirstDisplayedScrollingRowIndex = 0;
            }
            else if (dgvShiftPattern.FirstDisplayedScrollingRowIndex == 4)
            {
                dgvShiftPattern.FirstDisplayedScrollingRowIndex = 2;
            }
        }

        /// <summary>
        /// Scrolls forward by two rows, but only while p_countKijun exceeds 10 for the first step
        /// or 20 for the second. The list never scrolls past row 4.
        /// </summary>
        private void btnShiftPatternDown_Click(object sender, EventArgs e)
        {
            if (dgvShiftPattern.FirstDisplayedScrollingRowIndex == 0 && p_countKijun > 10)
            {
                dgvShiftPattern.FirstDisplayedScrollingRowIndex = 2;
            }
            else if (dgvShiftPattern.FirstDisplayedScrollingRowIndex == 2 && p_countKijun > 20)
            {
                dgvShiftPattern.FirstDisplayedScrollingRowIndex = 4;
            }
        }

        /// <summary>
        /// ヘルプ
        /// </summary>
        private void picHelp_Click(object sender, EventArgs e)
        {
            // The help form is opened modally with the key "勤怠シフト登録", and this control waits until
            // it closes.
            GarvaRo.Forms.fm_ヘルプ helpForm = new GarvaRo.Forms.fm_ヘルプ("勤怠シフト登録");
            helpForm.ShowDialog();
        }

        /// <summary>
        /// 戻る
        /// </summary>
        private void btnF6_Click(object sender, EventArgs e)
        {
            //登録
            if (DgvUpdateCheck())
            {
                // No is the default answer, so unregistered edits are kept unless the user
                // explicitly agrees to leave.
                DialogResult ret = MessageBox.Show("画面情報が変更されていますが未登録です。\r\n登録せずに終了してよろしいですか？", "シフト登録", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                if (ret != DialogResult.Yes) return;
            }

            //新勤務画面操作ログ
            Global.GamenLog(DateTime.Now, "勤怠登録", "シフト登録（.net）", "F6 パターン登録");

            //NET画面パターン設定モード（1:基本登録 2:パターン設定）
            Global.HaitaSet("シフト登録", "2");
            //ステータスモードを戻るに設定
            Global.ConfigReset();

            //INIファイルに予約NET従業員マスタ一括を記入し終了させる
            Utility.WritePrivateProfileString("INIT", "YoyakuNet", "従業者マスタ_一括", Global.g_IniFilePath + "Astaff2.ini");
            // Three keys are written to Astaff2.ini in the INIT section under g_IniFilePath. They
            // set YoyakuNet to "従業者マスタ_一括", and both YoyakuNetEnd and NetScreen to "1".
            Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");
            Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");

            //メインフォームを非表示
            Forms.fm_GarvaRo.pre_form = (Forms.fm_GarvaRo)this.Parent.Parent;
            // The cast requires this control to sit two parent levels below an fm_GarvaRo form.
            // Otherwise it throws InvalidCastException.
            Forms.fm_GarvaRo.pre_form.Hide();

            //プロセスを監視しメインフォームを再表示
            CancellationTokenSource ct = new CancellationTokenSource();
            // Utility.Monitor runs on a long-running background thread. The continuation is
            // scheduled on the UI synchronization context captured here, so the form calls below
            // run on the UI thread. Because ContinueWith has no continuation options, it runs
            // whether Monitor returns or throws.
            var task = Task.Factory.StartNew(() => { Utility.Monitor(ct); }, ct.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default).ContinueWith(x =>
            {
                Forms.fm_GarvaRo.pre_form = (Forms.fm_GarvaRo)this.Parent.Parent;        // 前画面取得
                Forms.fm_GarvaRo.pre_form.Show();
                // TopMost is set to true and then back to false. This brings the re-shown form to
                // the front without leaving it permanently above other windows.
                Forms.fm_GarvaRo.pre_form.TopMost = true;
                Forms.fm_GarvaRo.pre_form.BringToFront();
                Forms.fm_GarvaRo.pre_form.TopMost = false;

            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// 本部配下ネットワーク接続チェック
        /// </summary>
        /// <returns>true:接続可能 / false:接続不可</returns>
        private bool NetworkConnectCheck()
        {
            // Returns true only when "SELECT 1" against the web connection string returns at least
            // one row. Every failure path also shows lblNetworkError, except when g_NetworkStop is
            // set, in which case the label stays hidden.
            try
            {
                //接続不可ラベルを非表示
                lblNetworkError.Visible = false;
                // ネット接続非対応
                if (Global.g_NetworkStop) return false;

                DataTable table = new DataTable();
                StringBuilder cmdSQL = new StringBuilder();

                // A constant query is enough here. It only tests that the connection can be opened
                // and answered.
                cmdSQL.Append(" SELECT 1 ");

                table = Utility.SelectSQL_WEB(Utility.connStringWeb, cmdSQL);

                if (null != table && table.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    //ネットワーク接続不可のメッセージを表示
                    lblNetworkError.Visible = true;
                    return false;
                }
            }
            catch (Exception ex)
            {
                //エラーログ
                Utility.ErrLog(ex.ToString());
                //ネットワーク接続不可のメッセージを表示
                lblNetworkError.Visible = true;
                // Exceptions are logged and reported as "not connected" rather than passed to the
                // caller.
                return false;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Contained components are disposed only on an explicit Dispose call (disposing true),
            // never from the finalizer path. The base class always gets to release its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
