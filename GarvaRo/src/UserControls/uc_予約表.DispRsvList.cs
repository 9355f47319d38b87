/*
 * Shows one day's reservations in the dgvRsvList grid and acts on a clicked row. DispRsvList
 * queries the reservations for a date, fills one grid row per result and colours each row by the
 * reservation's state. The header-click handler only toggles ▲/▼ markers in the header texts. The
 * cell-click handler re-reads the clicked reservation and sorts it into the same four states. For
 * a state that can change, it checks locks held by other PCs and whether the screen is stale. It
 * then opens the registration form, or hands off to another screen through INI values and hides
 * the parent form until a monitor task finishes.
 */
using CrystalDecisions.CrystalReports.Engine;
using C1.Win.C1Chart;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using GarvaRo.Classes;
using GarvaRo.Forms;
using Microsoft.PointOfService;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GarvaRo.UserControls
{
    public partial class uc_予約表 : uc_ベース用
    {
        /// <summary>
        /// 予約一覧を更新する
        /// </summary>
        /// <param name="strDate">対象日付</param>
        private void DispRsvList(String strDate)
        {
            // The header font is set again on every refresh, before the rows are rebuilt.
            dgvRsvList.ColumnHeadersDefaultCellStyle.Font = new Font("Meiryo UI", 9, FontStyle.Regular, GraphicsUnit.Point, 128);
            dgvRsvList.Rows.Clear();

            // Clears any sort glyph on the four visible columns, because the rows are refilled
            // below in the query's own order.
            dgvRsvList.Columns[1].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
            dgvRsvList.Columns[2].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
            dgvRsvList.Columns[3].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
            dgvRsvList.Columns[4].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;

            List<SqlParameter> prm = new List<SqlParameter>();
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();

            // Slashes are stripped from the date and a % wildcard is appended. A yyyy/MM/dd date
            // becomes its eight digits plus %, so the LIKE below matches every 予約コード that starts
            // with that day.
            var _rtnToString = strDate.Replace("/", "") + "%";
            prm = new List<SqlParameter>();
            // The same @予約コード parameter is used in both halves of the UNION.
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), _rtnToString));
            dt = new DataTable();

            // Both halves share the same joins and filters: staff rows with 退店日 NULL and 予約 = '1',
            // and neither of the two zero-filled 顧客コード literals. The halves differ only in 終了時間 IS
            // NULL (優先度 0) versus IS NOT NULL (優先度 1), so every row falls into exactly one half.
            // Sorting by 優先度 first puts every unfinished reservation above every finished one,
            // each group ordered by 予約時間 and then 予約コード. The INNER JOIN drops reservations whose
            // 技術者コード has no staff row.
            sb.Append("\r\nSELECT\r\n" +
"    tmp.優先度,\r\n" +
"    tmp.予約コード,\r\n" +
"    tmp.顧客名,\r\n" +
"    tmp.予約時間,\r\n" +
"    tmp.予約分数,\r\n" +
"    tmp.来店時間,\r\n" +
"    tmp.終了時間,\r\n" +
"    tmp.仮売上_FLG,\r\n" +
"    tmp.コメント,\r\n" +
"    tmp.呼名\r\n" +
"FROM\r\n" +
"(\r\n" +
"SELECT\r\n" +
"    0 AS 優先度,\r\n" +
"    yo.予約コード,\r\n" +
"    yo.顧客名,\r\n" +
"    yo.予約時間,\r\n" +
"    yo.予約分数,\r\n" +
"    yo.来店時間,\r\n" +
"    yo.終了時間,\r\n" +
"    yo.仮売上_FLG,\r\n" +
"    yo.コメント,\r\n" +
"    ju.呼名\r\n" +
"FROM\r\n" +
"    予約テーブル yo WITH(NOLOCK)\r\n" +
"    INNER JOIN 従業者マスタ ju ON\r\n" +
"        yo.技術者コード = ju.従業者コード\r\n" +
"WHERE\r\n" +
"    yo.予約コード LIKE @予約コード AND\r\n" +
"    yo.顧客コード <> '00000000' AND\r\n" +
"    yo.顧客コード <> '0000000000' AND\r\n" +
"    yo.終了時間 IS NULL AND\r\n" +
"    ju.退店日 IS NULL AND\r\n" +
"    ju.予約 = '1'\r\n" +
"\r\n" +
"UNION\r\n" +
"\r\n" +
"SELECT\r\n" +
"    1 AS 優先度,\r\n" +
"    yo.予約コード,\r\n" +
"    yo.顧客名,\r\n" +
"    yo.予約時間,\r\n" +
"    yo.予約分数,\r\n" +
"    yo.来店時間,\r\n" +
"    yo.終了時間,\r\n" +
"    yo.仮売上_FLG,\r\n" +
"    yo.コメント,\r\n" +
"    ju.呼名\r\n" +
"FROM\r\n" +
"    予約テーブル yo WITH(NOLOCK)\r\n" +
"    INNER JOIN 従業者マスタ ju ON\r\n" +
"        yo.技術者コード = ju.従業者コード\r\n" +
"WHERE\r\n" +
"    yo.予約コード LIKE @予約コード AND\r\n" +
"    yo.顧客コード <> '00000000' AND\r\n" +
"    yo.顧客コード <> '0000000000' AND\r\n" +
"    yo.終了時間 IS NOT NULL AND\r\n" +
"    ju.退店日 IS NULL AND\r\n" +
"    ju.予約 = '1'\r\n" +
  " \r\n" +
") AS tmp\r\n" +
"\r\n" +
"ORDER BY\r\n" +
"    tmp.優先度,\r\n" +
"    tmp.予約時間,\r\n" +
"    tmp.予約コード\r\n");

            // Utility.SelectSQL fills dt with the result. The grid row index i then matches dt row
            // i, because the grid was cleared above.
            Utility.SelectSQL(sb, dt, prm);
            // With no rows the method returns here, leaving the grid empty and the header texts as
            // they were.
            if (dt.Rows.Count == 0)
                return;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Adds one empty grid row per result row before its cells are set by index.
                dgvRsvList.Rows.Add();

                dgvRsvList[0, i].Value = dt.Rows[i]["予約コード"].ToString();               // 予約コード
                // The time cell holds a DateTime, not text. DateTime.Parse throws on an empty or
                // unparseable 予約時間.
                dgvRsvList[1, i].Value = DateTime.Parse(dt.Rows[i]["予約時間"].ToString());    // 時間
                // Appends " 様" to the name. The state test after this is checked in a fixed order:
                // an empty 来店時間 means 未来店, whatever the flag. Otherwise 仮売上_FLG "1" with an empty
                // 終了時間 means 仮登録. Otherwise an empty 終了時間 means 来店中, and anything else is 退店済. A
                // database NULL turns into "" through ToString, so NULL counts as empty.
                dgvRsvList[2, i].Value = dt.Rows[i]["顧客名"].ToString() + " 様"; // 顧客名

                // 状態
                if (dt.Rows[i]["来店時間"].ToString() == "")
                {
                    //未来店
                    dgvRsvList.Rows[i].DefaultCellStyle.BackColor = COLOR_予約一覧_未来店;
                    // Selection colour is set equal to the background, so a selected row keeps its
                    // state colour.
                    dgvRsvList.Rows[i].DefaultCellStyle.SelectionBackColor = COLOR_予約一覧_未来店;
                    //未来店が遅刻している場合は文字色を赤色に変更
                    var yoyakuDateime = long.Parse(cldRsvDate.SelectedDate.ToString("yyyyMMdd") + DateTime.Parse(dt.Rows[i]["予約時間"].ToString()).ToString("HHmm"));
                    // Both sides are yyyyMMddHHmm numbers. The left side combines the calendar's
                    // selected date with the reservation's hour and minute; any date part of 予約時間
                    // is not used. A 10:30 reservation on the shown day, checked at 10:45 that
                    // day, gives a left number ending 1030 and a right number ending 1045, so the
                    // row counts as late.
                    if (yoyakuDateime < long.Parse(DateTime.Now.ToString("yyyyMMddHHmm")))
                    {
                        // Only columns 1 to 4 turn red; the 予約コード in column 0 keeps its colour.
                        // The selection fore colour is set too, so the text stays red while the
                        // row is selected.
                        dgvRsvList[1, i].Style.ForeColor = Color.Red;
                        dgvRsvList[2, i].Style.ForeColor = Color.Red;
                        dgvRsvList[3, i].Style.ForeColor = Color.Red;
                        dgvRsvList[4, i].Style.ForeColor = Color.Red;
                        dgvRsvList[1, i].Style.SelectionForeColor = Color.Red;
                        dgvRsvList[2, i].Style.SelectionForeColor = Color.Red;
                        dgvRsvList[3, i].Style.SelectionForeColor = Color.Red;
                        dgvRsvList[4, i].Style.SelectionForeColor = Color.Red;
                    }
                }
                else if (dt.Rows[i]["仮売上_FLG"].ToString() == "1" && dt.Rows[i]["終了時間"].ToString() == "")
                {
                    //仮登録中
                    dgvRsvList.Rows[i].DefaultCellStyle.BackColor = COLOR_予約一覧_仮登録;
                    // Reached only when 来店時間 is set, 仮売上_FLG is exactly "1" and 終了時間 is empty.
                    dgvRsvList.Rows[i].DefaultCellStyle.SelectionBackColor = COLOR_予約一覧_仮登録;
                }
                else if (dt.Rows[i]["終了時間"].ToString() == "")
                {
                    //来店中
                    dgvRsvList.Rows[i].DefaultCellStyle.BackColor = COLOR_予約一覧_来店中;
                    dgvRsvList.Rows[i].DefaultCellStyle.SelectionBackColor = COLOR_予約一覧_来店中;
                }
                else
                {
                    //退店済
                    dgvRsvList.Rows[i].DefaultCellStyle.BackColor = COLOR_予約一覧_退店済;
                    // Reached only when both 来店時間 and 終了時間 are set, so these rows come from the
                    // 優先度 1 half of the query.
                    dgvRsvList.Rows[i].DefaultCellStyle.SelectionBackColor = COLOR_予約一覧_退店済;
                }

                // 呼名 comes from the joined staff row, not from the reservation table.
                dgvRsvList[3, i].Value = dt.Rows[i]["呼名"].ToString();   // 担当
                dgvRsvList[4, i].Value = dt.Rows[i]["コメント"].ToString(); // コメント
            }
            // Resets the four headers to their plain texts, removing any ▲/▼ left by the
            // header-click handler. The handler compares these exact strings, full-width and
            // half-width spaces included, so the literals must stay identical in both places.
            dgvRsvList.Columns[1].HeaderText = "時間";
            dgvRsvList.Columns[2].HeaderText = "　　顧客名";
            dgvRsvList.Columns[3].HeaderText = " 担当";
            dgvRsvList.Columns[4].HeaderText = "コメント";
        }

        /// <summary>
        /// Changes header text only: no rows are reordered in this method, and a click on column 0
        /// does nothing. A clicked column shows ▲ on the first click and then alternates between ▲
        /// and ▼. Every other column goes back to its plain text, so at most one header carries a
        /// marker.
        /// </summary>
        private void dgvRsvList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                // The plain text and the ▼ text both lead to ▲. Any other text, which means ▲,
                // leads to ▼.
                if (dgvRsvList.Columns[1].HeaderText == "時間" || dgvRsvList.Columns[1].HeaderText == "▼時間")
                    dgvRsvList.Columns[1].HeaderText = "▲時間";
                else
                    dgvRsvList.Columns[1].HeaderText = "▼時間";

                dgvRsvList.Columns[2].HeaderText = "　　顧客名";
                dgvRsvList.Columns[3].HeaderText = " 担当";
                dgvRsvList.Columns[4].HeaderText = "コメント";
            }
            else if (e.ColumnIndex == 2)
            {
                // This column's marked texts use different space padding from its plain text, and
                // the equality tests depend on that exact padding.
                if (dgvRsvList.Columns[2].HeaderText == "　　顧客名" || dgvRsvList.Columns[2].HeaderText == "　 ▼顧客名　　")
                    dgvRsvList.Columns[2].HeaderText = "　 ▲顧客名　　";
                else
                    dgvRsvList.Columns[2].HeaderText = "　 ▼顧客名　　";

                dgvRsvList.Columns[1].HeaderText = "時間";
                dgvRsvList.Columns[3].HeaderText = " 担当";
                dgvRsvList.Columns[4].HeaderText = "コメント";
            }
            else if (e.ColumnIndex == 3)
            {
                if (dgvRsvList.Columns[3].HeaderText == " 担当" || dgvRsvList.Columns[3].HeaderText == "▼担当")
                    dgvRsvList.Columns[3].HeaderText = "▲担当";
                else
                    dgvRsvList.Columns[3].HeaderText = "▼担当";

                dgvRsvList.Columns[1].HeaderText = "時間";
                dgvRsvList.Columns[2].HeaderText = "　　顧客名";
                dgvRsvList.Columns[4].HeaderText = "コメント";
            }
            else if (e.ColumnIndex == 4)
            {
                if (dgvRsvList.Columns[4].HeaderText == "コメント" || dgvRsvList.Columns[4].HeaderText == "▼コメント")
                    dgvRsvList.Columns[4].HeaderText = "▲コメント";
                else
                    dgvRsvList.Columns[4].HeaderText = "▼コメント";

                dgvRsvList.Columns[1].HeaderText = "時間";
                dgvRsvList.Columns[2].HeaderText = "　　顧客名";
                dgvRsvList.Columns[3].HeaderText = " 担当";
            }
        }

        /// <summary>
        /// Opens the clicked reservation. The action depends on its state, read fresh from the
        /// database rather than from the grid colour.
        /// </summary>
        private void dgvRsvList_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A RowIndex below zero is the header row, which has no reservation.
            if (e.RowIndex < 0)
                return;

            // Column 0 holds the 予約コード written by DispRsvList. It is the only grid value used;
            // everything else is re-queried.
            var strYoyakuCode = dgvRsvList.Rows[e.RowIndex].Cells[0].Value.ToString();
            var strAstaffDenCode = "";
            var strCusCode = "";
            var strCusName = "";
            var strTime = "";
            var strEtaff = "";
            var strRsvChair = "";
            var strNotice = "";
            var rsvkind = RsvKind.未来店;

            //選択した予約情報取得
            DataTable dt = new DataTable();
            List<SqlParameter> prm = new List<SqlParameter>();
            StringBuilder sb = new StringBuilder();
            // The parameter is the full code, so the query below is an exact match rather than the
            // LIKE used by DispRsvList.
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), strYoyakuCode));
            // The LEFT JOIN keeps the reservation even without a 売上テーブル row; 伝票コード then reads as
            // "". If several sales rows match, only the first returned row is used.
            sb.Append("\r\n" +
"SELECT\r\n" +
"    yo.顧客コード,\r\n" +
"    yo.顧客名,\r\n" +
"    yo.予約時間,\r\n" +
"    yo.来店時間,\r\n" +
"    yo.終了時間,\r\n" +
"    yo.技術者コード,\r\n" +
"    yo.仮売上_FLG,\r\n" +
"    yo.椅子コード,\r\n" +
"    uri.伝票コード\r\n" +
"FROM\r\n" +
"    予約テーブル AS yo WITH(NOLOCK)\r\n" +
"    LEFT JOIN 売上テーブル AS uri WITH(NOLOCK) ON\r\n" +
"        yo.予約コード = uri.予約コード\r\n" +
"WHERE\r\n" +
"    yo.予約コード = @予約コード\r\n");
            Utility.SelectSQL(sb, dt, prm);
            // If the reservation no longer exists, the click is ignored.
            if (dt.Rows.Count == 0)
                return;

            strAstaffDenCode = dt.Rows[0]["伝票コード"].ToString();
            strCusCode = dt.Rows[0]["顧客コード"].ToString();
            strCusName = dt.Rows[0]["顧客名"].ToString();
            // "H:mm" has no leading zero on the hour, so 9:05 is passed as "9:05".
            strTime = DateTime.Parse(dt.Rows[0]["予約時間"].ToString()).ToString("H:mm");
            strEtaff = dt.Rows[0]["技術者コード"].ToString();
            strRsvChair = dt.Rows[0]["椅子コード"].ToString();

            //予約種別判定
            if (dt.Rows[0]["来店時間"].ToString() == "")
            {
                //未来店
                rsvkind = RsvKind.未来店;
            }
            else if (dt.Rows[0]["仮売上_FLG"].ToString() == "1" && dt.Rows[0]["終了時間"].ToString() == "")
            {
                //仮売上
                rsvkind = RsvKind.仮登録;
            }
            else if (dt.Rows[0]["終了時間"].ToString() == "")
            {
                //来店中
                rsvkind = RsvKind.来店中;
            }
            else
            {
                //退店済
                rsvkind = RsvKind.退店済;
            }

            // The state below is decided by the same four-way rule DispRsvList uses for colours.
            // The two must stay in the same order, or a row's colour and its click action will
            // disagree. Every state except 退店済 must pass four checks, in order, before any action:
            // the 伝票コード lock (only when a sales row exists), the reservation lock, the INI refresh
            // time, and RsvOverlapCheck. Any failure returns without opening anything.
            if (rsvkind != RsvKind.退店済)
            {
                //起動済みパソコンチェック(伝票)
                if (strAstaffDenCode != "")
                {
                    //起動済みパソコンチェック(伝票)
                    String strConfirm = Global.MultiSelect(strAstaffDenCode);
                    //判定
                    if (strConfirm != "")
                    {
                        // A non-empty result from Global.MultiSelect is shown as the other PC's
                        // name, and the click is refused.
                        MessageBox.Show("この予約は他のパソコンで操作中のため開けません。\r\nパソコン名：" + strConfirm + "\r\n他のパソコンの操作を終了させてから開いてください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                // The same kind of check, keyed on the reservation code through
                // Global.MultiSelect2.
                if (strYoyakuCode != "")
                {
                    //起動済みパソコンチェック(予約表)
                    String strConfirm = Global.MultiSelect2(strYoyakuCode);
                    //判定
                    if (strConfirm != "")
                    {
                        MessageBox.Show("この予約は他のパソコンで操作中のため開けません。\r\nパソコン名：" + strConfirm + "\r\n他のパソコンの操作を終了させてから開いてください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                // Reads YoyakuRefreshTime from Astaff2.ini in Global.g_IniFilePath into a
                // 256-character buffer; the empty default means the key is absent.
                StringBuilder sRetValue4 = new StringBuilder(256);
                sRetValue4 = new StringBuilder(256);
                Utility.GetPrivateProfileString("INIT", "YoyakuRefreshTime", "", sRetValue4, sRetValue4.Capacity, Global.g_IniFilePath + "Astaff2.ini");

                // 最終更新時間チェック(予約表の更新時間＜マルチ時間)
                if (sRetValue4.Length > 0)
                {
                    DateTime DatRefreshTime = default(DateTime);
                    // The screen counts as stale when the stored time parses and is later than
                    // dtRefreshMultiCtl. An empty or unparseable value skips this check.
                    if (DateTime.TryParse(sRetValue4.ToString(), out DatRefreshTime) && dtRefreshMultiCtl < DatRefreshTime)
                    {
                        // Either answer ends the click. Yes only reloads the screen through
                        // DateChange first.
                        DialogResult result = MessageBox.Show("予約情報が更新されているため変更できません。\r\n画面を更新しますか？", "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        if (result == DialogResult.Yes)
                            DateChange(); ; // 対象時間を再表示
                        return;
                    }
                }

                // A false result from RsvOverlapCheck is treated the same way as a stale screen.
                if (RsvOverlapCheck(strYoyakuCode) == false)
                {
                    DialogResult result = MessageBox.Show("予約情報が更新されているため変更できません。\r\n画面を更新しますか？", "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.Yes)
                        DateChange(); ; // 対象時間を再表示
                    return;
                }
            }

            if (rsvkind == RsvKind.未来店)
            {
                //予約登録画面表示
                if (fm予約登録 != null && !fm予約登録.IsDisposed)
                {
                    // An open registration form is first sent btnF8_Click_Dummy. If it becomes
                    // hidden, it is disposed and replaced. If it stays visible, the click ends
                    // here and the new reservation is not opened.
                    if (fm予約登録.Visible == true)
                        fm予約登録.btnF8_Click_Dummy(null, null);
                    if (fm予約登録.Visible == false)
                    {
                        fm予約登録.Dispose();
                    }
                    else
                    {
                        return;
                    }
                }

                // CTICusCode and CTITel are cleared and Global.ConfigReset is called before the
                // new form is built.
                CTICusCode = "";
                CTITel = "";
                Global.ConfigReset();
                // The form gets the calendar date as yyyy/MM/dd, the H:mm time, and the
                // reservation, customer, staff and chair codes, with strNotice still empty.
                fm予約登録 = new fm_予約登録(cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), strTime, strYoyakuCode, strCusCode, strEtaff, strRsvChair, "0", strNotice, false, "");
                // fm_予約登録_FormClosing is attached to every new instance, because each click
                // creates a new form.
                fm予約登録.FormClosing += new FormClosingEventHandler(fm_予約登録_FormClosing);
                // When the cursor is nearer this control's left edge than the form's width, the
                // form is placed against the right edge of the primary screen's working area.
                if (this.PointToClient(Cursor.Position).X < fm予約登録.Width) fm予約登録.Left = Screen.PrimaryScreen.WorkingArea.Width - fm予約登録.Width;
                fm予約登録.Show(this);
                fm予約登録.Activate();
                // Turns the registration marker on and draws it for the form's p_RsvCode joined
                // with p_Sub.
                SetRsvRegPoint(true);
                DispRsvRegPoint(fm予約登録.p_RsvCode + fm予約登録.p_Sub);
                return;
            }
            else if (rsvkind == RsvKind.来店中)
            {
                //予約登録画面非表示
                if (fm予約登録 != null && !fm予約登録.IsDisposed)
                {
                    // The same close-or-abort rule as the 未来店 branch, so no registration form
                    // stays open during the hand-off.
                    if (fm予約登録.Visible == true)
                        fm予約登録.btnF8_Click_Dummy(null, null);
                    if (fm予約登録.Visible == false)
                    {
                        fm予約登録.Dispose();
                    }
                    else
                    {
                        return;
                    }
                }
                 
                SetRsvRegPoint(false);
                // フロント会計に遷移
                Utility.WritePrivateProfileString("INIT", "YoyakuNet", "フロント会計", Global.g_IniFilePath + "Astaff2.ini");
                // フロント会計.ini gets an empty DenCode and this YoyakuCode, so the hand-off is keyed
                // on the reservation. The third 退店済 option does the opposite.
                Utility.WritePrivateProfileString("INIT", "DenCode", "", Global.g_IniFilePath + "フロント会計.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuCode", strYoyakuCode, Global.g_IniFilePath + "フロント会計.ini");
                Utility.WritePrivateProfileString("INIT", "WakeKind", "0", Global.g_IniFilePath + "フロント会計.ini");
                // NetScreen is written as "1" to Astaff2.ini before the parent form is hidden.
                Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");

                // バルーンを非表示
                if (nn != null) nn.fmバッジ.Visible = false;

                // This cast assumes the control sits two levels below an fm_GarvaRo, which is
                // hidden while the other screen runs.
                Forms.fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
                // The parent stays hidden until the continuation below calls Show.
                Forms.fm_GarvaRo.pre_form.Hide();

                // The token source is local to this branch and is passed to Utility.Monitor.
                CancellationTokenSource ct = new CancellationTokenSource();
                // Utility.Monitor runs on a long-running task. The continuation runs when that
                // task ends in any way, on the UI thread through
                // FromCurrentSynchronizationContext, so it can touch controls. This method returns
                // at once, and the INI writes at the end of the method run before the
                // continuation.
                Task sampleTask = Task.Factory
                              .StartNew(() => Utility.Monitor(ct), ct.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default)
                              .ContinueWith(x =>
                              {
                                  // Writes Global.TableKind back as YoyakuDisp once the other
                                  // screen has finished.
                                  Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Global.TableKind, Global.g_IniFilePath + "Astaff2.ini");

                                  // バルーンを表示
                                  if (sc2.SplitterDistance >= 250)
                                  {
                                      // The badge reappears only when the splitter is at least 250
                                      // and the badge label is not "0".
                                      if (nn != null && nn.lblバッジ.Text != "0") nn.fmバッジ.Visible = true;
                                  }

                                  // The parent is read again from the control tree instead of
                                  // being reused from before the task.
                                  Forms.fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
                                  Forms.fm_GarvaRo.pre_form.Show();

                                  // DateChange reloads the view so that changes made on the other
                                  // screen show up.
                                  DateChange();
                                  // TopMost is switched on and off around BringToFront, which
                                  // raises the form without leaving it always on top.
                                  Forms.fm_GarvaRo.pre_form.TopMost = true;
                                  Forms.fm_GarvaRo.pre_form.BringToFront();
                                  Forms.fm_GarvaRo.pre_form.TopMost = false;

                              }, TaskScheduler.FromCurrentSynchronizationContext());
            }
            else if (rsvkind == RsvKind.仮登録)
            {
                //予約登録画面非表示
                if (fm予約登録 != null && !fm予約登録.IsDisposed)
                {
                    // This branch repeats the 来店中 branch step for step, with the same INI keys and
                    // values.
                    if (fm予約登録.Visible == true)
                        fm予約登録.btnF8_Click_Dummy(null, null);
                    if (fm予約登録.Visible == false)
                        fm予約登録.Dispose();
                    else
                        return;
                }

                SetRsvRegPoint(false);

                // フロント会計に遷移
                Utility.WritePrivateProfileString("INIT", "YoyakuNet", "フロント会計", Global.g_IniFilePath + "Astaff2.ini");
                Utility.WritePrivateProfileString("INIT", "DenCode", "", Global.g_IniFilePath + "フロント会計.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuCode", strYoyakuCode, Global.g_IniFilePath + "フロント会計.ini");
                Utility.WritePrivateProfileString("INIT", "WakeKind", "0", Global.g_IniFilePath + "フロント会計.ini");
                Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");

                // バルーンを非表示
                if (nn != null) nn.fmバッジ.Visible = false;

                // Uses the same parent lookup and hide as the 来店中 branch.
                Forms.fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
                Forms.fm_GarvaRo.pre_form.Hide();

                // Uses the same monitor-and-restore sequence as the 来店中 branch.
                CancellationTokenSource ct = new CancellationTokenSource();
                Task sampleTask = Task.Factory
                              .StartNew(() => Utility.Monitor(ct), ct.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default)
                              .ContinueWith(x =>
                              {
                                  Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Global.TableKind, Global.g_IniFilePath + "Astaff2.ini");

                                  // バルーンを表示
                                  if (sc2.SplitterDistance >= 250)
                                  {
                                      if (nn != null && nn.lblバッジ.Text != "0") nn.fmバッジ.Visible = true;
                                  }

                                  Forms.fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
                                  Forms.fm_GarvaRo.pre_form.Show();

                                  DateChange();
                                  Forms.fm_GarvaRo.pre_form.TopMost = true;
                                  Forms.fm_GarvaRo.pre_form.BringToFront();
                                  Forms.fm_GarvaRo.pre_form.TopMost = false;

                              }, TaskScheduler.FromCurrentSynchronizationContext());
            }
            else if (rsvkind == RsvKind.退店済)
            {
                //予約表退店済メニュー
                fm_予約表退店済メニュー fm = new fm_予約表退店済メニュー(strCusCode, strCusName);
                // Anything but OK from the menu ends the click with nothing written.
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    // A finished reservation is lock-checked and staleness-checked only after the
                    // menu is confirmed, and only when p_Ret is not 1. Choice 1 therefore skips
                    // all four checks.
                    if (fm.p_Ret != 1)
                    {
                        //起動済みパソコンチェック(伝票)
                        if (strAstaffDenCode != "")
                        {
                            //起動済みパソコンチェック(伝票)
                            String strConfirm = Global.MultiSelect(strAstaffDenCode);
                            //判定
                            if (strConfirm != "")
                            {
                                // Same refusal as in the earlier lock check, and the menu choice
                                // is dropped.
                                MessageBox.Show("この予約は他のパソコンで操作中のため開けません。\r\nパソコン名：" + strConfirm + "\r\n他のパソコンの操作を終了させてから開いてください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                        if (strYoyakuCode != "")
                        {
                            //起動済みパソコンチェック(予約表)
                            String strConfirm = Global.MultiSelect2(strYoyakuCode);
                            //判定
                            if (strConfirm != "")
                            {
                                MessageBox.Show("この予約は他のパソコンで操作中のため開けません。\r\nパソコン名：" + strConfirm + "\r\n他のパソコンの操作を終了させてから開いてください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }

                        // Same refresh-time test as for the other states.
                        StringBuilder sRetValue4 = new StringBuilder(256);
                        sRetValue4 = new StringBuilder(256);
                        Utility.GetPrivateProfileString("INIT", "YoyakuRefreshTime", "", sRetValue4, sRetValue4.Capacity, Global.g_IniFilePath + "Astaff2.ini");

                        // 最終更新時間チェック(予約表の更新時間＜マルチ時間)
                        if (sRetValue4.Length > 0)
                        {
                            DateTime DatRefreshTime = default(DateTime);
                            if (DateTime.TryParse(sRetValue4.ToString(), out DatRefreshTime) && dtRefreshMultiCtl < DatRefreshTime)
                            {
                                DialogResult result = MessageBox.Show("予約情報が更新されているため変更できません。\r\n画面を更新しますか？", "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                if (result == DialogResult.Yes)
                                    DateChange(); ; // 対象時間を再表示
                                return;
                            }
                        }

                        if (RsvOverlapCheck(strYoyakuCode) == false)
                        {
                            DialogResult result = MessageBox.Show("予約情報が更新されているため変更できません。\r\n画面を更新しますか？", "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            if (result == DialogResult.Yes)
                                DateChange(); ; // 対象時間を再表示
                            return;
                        }
                    }

                    // Choice 0 gives 顧客管理, choice 1 gives 来店履歴, and any other value gives フロント会計.
                    // Each first closes an open registration form or aborts if it stays visible.
                    if (fm.p_Ret == 0)
                    {
                        //予約登録画面非表示
                        if (fm予約登録 != null && !fm予約登録.IsDisposed)
                        {
                            if (fm予約登録.Visible == true)
                                fm予約登録.btnF8_Click_Dummy(null, null);
                            if (fm予約登録.Visible == false)
                                fm予約登録.Dispose();
                            else
                                return;
                        }

                        // 顧客管理に遷移
                        Utility.WritePrivateProfileString("INIT", "YoyakuNet", "顧客管理", Global.g_IniFilePath + "Astaff2.ini");
                        // 顧客管理.ini gets the customer code, and 予約登録.ini gets the calendar date as
                        // YoyakuDate.
                        Utility.WritePrivateProfileString("INIT", "KokyakuCode", strCusCode, Global.g_IniFilePath + "顧客管理.ini");
                        // YoyakuDate is overwritten again by the common writes at the end of the
                        // method.
                        Utility.WritePrivateProfileString("INIT", "YoyakuDate", cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), Global.g_IniFilePath + "予約登録.ini");
                    }
                    else if (fm.p_Ret == 1)
                    {
                        //予約登録画面非表示
                        if (fm予約登録 != null && !fm予約登録.IsDisposed)
                        {
                            if (fm予約登録.Visible == true)
                                fm予約登録.btnF8_Click_Dummy(null, null);
                            if (fm予約登録.Visible == false)
                                fm予約登録.Dispose();
                            else
                                return;
                        }

                        // 来店履歴に遷移
                        Utility.WritePrivateProfileString("INIT", "YoyakuNet", "来店履歴", Global.g_IniFilePath + "Astaff2.ini");
                        // Only the customer code is passed to 来店履歴.ini.
                        Utility.WritePrivateProfileString("INIT", "KokyakuCode", strCusCode, Global.g_IniFilePath + "来店履歴.ini");
                    }
                    else
                    {
                        //予約登録画面非表示
                        if (fm予約登録 != null && !fm予約登録.IsDisposed)
                        {
                            if (fm予約登録.Visible == true)
                                fm予約登録.btnF8_Click_Dummy(null, null);
                            if (fm予約登録.Visible == false)
                                fm予約登録.Dispose();
                            else
                                return;
                        }

                        // フロント仮登録に遷移
                        Utility.WritePrivateProfileString("INIT", "YoyakuNet", "フロント会計", Global.g_IniFilePath + "Astaff2.ini");
                        // Here the hand-off is keyed on the 伝票コード with YoyakuCode left empty, the
                        // reverse of the 来店中 and 仮登録 branches. The code is "" when no sales row
                        // was found.
                        Utility.WritePrivateProfileString("INIT", "DenCode", strAstaffDenCode, Global.g_IniFilePath + "フロント会計.ini");
                        Utility.WritePrivateProfileString("INIT", "YoyakuCode", "", Global.g_IniFilePath + "フロント会計.ini");
                        Utility.WritePrivateProfileString("INIT", "WakeKind", "0", Global.g_IniFilePath + "フロント会計.ini");
                    }

                    // NetScreen is written once here for all three menu choices.
                    Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");

                    // バルーンを非表示
                    if (nn != null) nn.fmバッジ.Visible = false;

                    // The hide and restore that follow match the 来店中 branch.
                    Forms.fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
                    Forms.fm_GarvaRo.pre_form.Hide();

                    // Uses the same monitor task as the 来店中 branch, with its own token source.
                    CancellationTokenSource ct = new CancellationTokenSource();
                    Task sampleTask = Task.Factory
                    .StartNew(() => Utility.Monitor(ct), ct.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default)
                    .ContinueWith(x =>
                    {

                        // The continuation below matches the 来店中 branch: it restores YoyakuDisp,
                        // the badge and the parent form, then reloads with DateChange.
                        Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Global.TableKind, Global.g_IniFilePath + "Astaff2.ini");

                        // バルーンを表示
                        if (sc2.SplitterDistance >= 250)
                        {
                            if (nn != null && nn.lblバッジ.Text != "0") nn.fmバッジ.Visible = true;
                        }

                        Forms.fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
                        Forms.fm_GarvaRo.pre_form.Show();

                        DateChange();
                        Forms.fm_GarvaRo.pre_form.TopMost = true;
                        Forms.fm_GarvaRo.pre_form.BringToFront();
                        Forms.fm_GarvaRo.pre_form.TopMost = false;

                    }, TaskScheduler.FromCurrentSynchronizationContext());
                }
                else
                {
                    // The menu was cancelled, so none of the state writes below run.
                    return;
                }
            }
            // Reached only on the hand-off paths: 来店中, 仮登録 and a confirmed 退店済 menu. The 未来店
            // branch has already returned. Saves the tab, splitter position, table kind and scroll
            // positions to the INI files.
            Utility.WritePrivateProfileString("INIT", "YoyakuTabIndex", tc.SelectedIndex.ToString(), Global.g_IniFilePath + "Astaff2.ini");
            Utility.WritePrivateProfileString("INIT", "YoyakuAllDisp", sc2.SplitterDistance.ToString(), Global.g_IniFilePath + "Astaff2.ini");
            // YoyakuDisp2 stores Global.TableKindSwitch, which also selects the branch below.
            Utility.WritePrivateProfileString("INIT", "YoyakuDisp2", Global.TableKindSwitch, Global.g_IniFilePath + "Astaff2.ini");
            Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", "", Global.g_IniFilePath + "予約登録.ini");
            // In the 担当者個人 view, YoyakuDate takes strMovedDate, and the calendar date goes to
            // YoyakuDatePerson with the staff code. In every other view, YoyakuDate is the
            // calendar date and both person keys are emptied.
            if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_担当者個人)
            {
                Utility.WritePrivateProfileString("INIT", "YoyakuDate", strMovedDate, Global.g_IniFilePath + "予約登録.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), Global.g_IniFilePath + "予約登録.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", Global.TableKindStaffCode, Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Utility.WritePrivateProfileString("INIT", "YoyakuDate", cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), Global.g_IniFilePath + "予約登録.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", "", Global.g_IniFilePath + "予約登録.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", "", Global.g_IniFilePath + "Astaff2.ini");
            }
            // The scroll-bar values are stored as plain integers.
            Utility.WritePrivateProfileString("INIT", "ScrollBarTop", vScrollBar.Value.ToString(), Global.g_IniFilePath + "Astaff2.ini");
            Utility.WritePrivateProfileString("INIT", "ScrollBarLeft", hScrollBar.Value.ToString(), Global.g_IniFilePath + "Astaff2.ini");
            // YoyakuNetEnd is written as "1" last, after every other INI value from this click.
            Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");
        }
    }
}
