/*
 * Fills the shift grid dgv with one row per day of the attendance period for the chosen year and
 * month, and one column per staff member from column 2 on. It reads each staff member's shift
 * records and the regular-holiday table, and keeps each cell's pattern code, times, help shop and
 * rest time in the AddKin_ arrays, indexed by grid column and day row. HeadOffice_ApprovalCheck
 * and HeadOffice_ApprovalCheck2 set p_ScreenLock from head-office tables; SetShift only reads that
 * flag, so its lock state is whatever the last check left. SetShift ends by snapshotting the grid
 * with SetDgvCopy, and DgvUpdateCheck later compares the grid to that snapshot to report user
 * edits. The GetShiftPattern lookups search the 30-slot pattern arrays by code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using GarvaRo.Classes;
using C1.Win.C1Chart;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// シフト登録画面UC
    /// </summary>
    public partial class uc_勤怠シフト登録_DORRIRIA : UserControls.uc_ベース用
    {
        /// <summary>
        /// シフト表示
        /// </summary>
        private void SetShift()
        {
            // 既に設定されている場合は、処理を行わない（selectedIndexChanged でもロードするので無駄なロードを抑止する）
            if (cmbYear.Text == "" | cmbMonth.Text == "" | dgv.Columns.Count < 3) return;

            // 画面右上に表示する集計期間
            if (cmbYear.Text != "" && cmbMonth.Text != "")
            {
                // sDate_Start and sDate_End are strings that later code parses with
                // DateTime.Parse, sends as varchar query bounds, and slices with Substring(0,4)
                // and Substring(5,2), so they must be date text with a four-digit year first.
                sDate_Start = Kintai_FirstDay_Get(cmbYear.Text + "/" + cmbMonth.Text);                          // 開始日
                sDate_End = Kintai_EndDay_Get(cmbYear.Text + "/" + cmbMonth.Text);                              // 終了日
                lblRange.Text = sDate_Start + " ～ " + sDate_End;                                               // 画面描画
                // Inclusive day count: the difference in days plus one. A period whose end is 30
                // days after its start gives 31 rows.
                iDate_Cnt = (Int32)(DateTime.Parse(sDate_End) - DateTime.Parse(sDate_Start)).TotalDays + 1;    // 日数
            }
            DataTable dt = new DataTable();
            List<SqlParameter> pList = new List<SqlParameter>();
            StringBuilder sbSql = new StringBuilder();

            // 入力領域を初期化
            dgv.Rows.Clear();
            Int32 i;
            // 日付を登録
            for (i = 0; i < iDate_Cnt; i++)
            {
                // Row index i is the day offset from sDate_Start. The same offset is the second
                // index of the AddKin_ arrays and the row l used when placing shift records.
                dgv.Rows.Add();     // 行を領域確保
                DataGridViewRowHeaderCell HeaderCell = dgv.Rows[i].HeaderCell;
                HeaderCell.Value = DateTime.Parse(sDate_Start).AddDays(i).ToString("MM/dd(ddd)");           // 日付を設定する
                // Columns 0 and 1 get a fixed green background, right alignment and a 13 pt font
                // on every row. Staff columns begin at index 2.
                dgv[0, i].Style.BackColor = System.Drawing.Color.FromArgb(99, 243, 148);                    // 背景色
                dgv[0, i].Style.Alignment = DataGridViewContentAlignment.MiddleRight;                       // 横位置
                dgv[0, i].Style.Font = new System.Drawing.Font("Meiryo UI", 13, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));    // フォント変更
                dgv[1, i].Style.BackColor = System.Drawing.Color.FromArgb(99, 243, 148);                    // 背景色
                dgv[1, i].Style.Alignment = DataGridViewContentAlignment.MiddleRight;                       // 横位置
                dgv[1, i].Style.Font = new System.Drawing.Font("Meiryo UI", 13, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));    // フォント変更

                // Every cell starts as "" so that the regular-holiday pass below can tell a day
                // with nothing recorded from one that got a label.
                for (int x = 0; x < dgv.Columns.Count; x++) dgv[x, i].Value = "";
            }

            // 区分などの値を一時的に格納するための領域確保（スタッフ１行の場合でも、他のスタッフが出力される場合の指定が必須）
            for (int k = 0; k < MaxStaff; k++)
            {
                // Clears the whole MaxStaff by MaxDay area, not just the visible part, so values
                // from an earlier load can't survive. The first index is the grid column j (staff
                // start at 2), so MaxStaff must exceed the highest column index and MaxDay must be
                // at least iDate_Cnt, or the writes below throw IndexOutOfRangeException.
                for (int j = 0; j < MaxDay; j++)
                {
                    AddKin_Kbn[k, j] = "";
                    AddKin_StartTime[k, j] = "";
                    AddKin_EndTime[k, j] = "";
                    AddKin_HelpCd[k, j] = "";
                    AddKin_HelpNm[k, j] = "";
                    AddKin_RestTime[k, j] = "";
                }
            }

            // スタッフごとのシフトを取得
            dt = new DataTable();
            pList = new List<SqlParameter>();
            sbSql = new StringBuilder();
            // 列ごとにシフトを登録
            for (int j = 2; j < dgv.Columns.Count; j++)
            {
                // One query per staff column, limited to the current shop, that staff code and the
                // period bounds, ordered by date.
                sbSql.Append(@"
SELECT
    *
FROM
    勤怠テーブル_シフト WITH(NOLOCK) 
WHERE
    年月日 >= @年月日開始 AND 
    年月日 <= @年月日終了 AND
    TENCD = @店舗コード AND
    スタッフコード = @スタッフコード
ORDER BY
    年月日
");
                dt = new DataTable();
                pList = new List<SqlParameter>();
                pList.Add(Utility.SqlParameterCreate(new SqlParameter("年月日開始", SqlDbType.VarChar), sDate_Start, 0, 0));
                pList.Add(Utility.SqlParameterCreate(new SqlParameter("年月日終了", SqlDbType.VarChar), sDate_End, 0, 0));
                pList.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode, 0, 0));
                // The staff code is read from the column's Tag, so every column from index 2 on
                // needs a Tag set, or ToString throws.
                pList.Add(Utility.SqlParameterCreate(new SqlParameter("スタッフコード", SqlDbType.VarChar), dgv.Columns[j].Tag.ToString(), 0, 0));
                Utility.SelectSQL(sbSql, dt, pList);

                // 行ごとに随時追加
                for (int k = 0; k < dt.Rows.Count; k++)
                {
                    // Each record's date is matched against the period by walking day offsets.
                    // Records with a date outside the period find no row and are dropped. The
                    // comparison is on full DateTime values, so only a stored date without a time
                    // part equals a row's date.
                    DateTime DetDt = DateTime.Parse(dt.Rows[k]["年月日"].ToString());
                    for (int l = 0; l < iDate_Cnt; l++)
                    {
                        DateTime ShiftDt = DateTime.Parse(sDate_Start).AddDays(l);
                        // Priority: a non-empty pattern code wins and skips every flag. Otherwise
                        // the first flag equal to "1", in the order trip, public holiday, paid
                        // leave, absence, special, seasonal, leave of absence, retirement, sets
                        // label and colour. A record with none of these leaves the label "".
                        if (ShiftDt == DetDt)
                        {
                            // 通常、出張・ヘルプ、公休
                            if (dt.Rows[k]["基準時間コード"].ToString() != "")
                            {
                                // The cell keeps the pattern's own code and shows its name, which is "" if
                                // that code is not in the current picker.
                                AddKin_Kbn[j, l] = dt.Rows[k]["基準時間コード"].ToString();
                                // Pattern cells get no background colour here, unlike every flag
                                // label below.
                                dgv[j, l].Value = GetShiftPatternName(dt.Rows[k]["基準時間コード"].ToString());
                            }
                            // 出張
                            else if (dt.Rows[k]["出張"].ToString() == "1")
                            {
                                dgv[j, l].Value = "出張/ヘルプ";
                                dgv[j, l].Style.BackColor = COLOR_TRIP;
                            }
                            // 公休
                            else if (dt.Rows[k]["公休"].ToString() == "1")
                            {
                                dgv[j, l].Value = "公休";
                                dgv[j, l].Style.BackColor = COLOR_PUBLIC_HOLIDAY;
                            }
                            // 有休
                            else if (dt.Rows[k]["有休"].ToString() == "1")
                            {
                                dgv[j, l].Value = "有休";
                                dgv[j, l].Style.BackColor = COLOR_PAID_HOLIDAY;
                            }
                            // 欠勤
                            else if (dt.Rows[k]["欠勤"].ToString() == "1")
                            {
                                // Absence and the four labels after it all share
                                // COLOR_SPECIAL_HOLIDAY and differ only in text.
                                dgv[j, l].Value = "欠勤";
                                dgv[j, l].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                            }
                            // 特別休
                            else if (dt.Rows[k]["特別休"].ToString() == "1")
                            {
                                dgv[j, l].Value = "特別休";
                                dgv[j, l].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                            }
                            // 季節休
                            else if (dt.Rows[k]["季節休"].ToString() == "1")
                            {
                                dgv[j, l].Value = "季節休";
                                dgv[j, l].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                            }
                            // 休職
                            else if (dt.Rows[k]["休職"].ToString() == "1")
                            {
                                dgv[j, l].Value = "休職";
                                dgv[j, l].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                            }
                            // 退職
                            else if (dt.Rows[k]["退職"].ToString() == "1")
                            {
                                dgv[j, l].Value = "退職";
                                dgv[j, l].Style.BackColor = COLOR_SPECIAL_HOLIDAY;
                            }

                            // 出退社時間登録
                            if (dt.Rows[k]["出社時間"].ToString() != "")
                            {
                                // The time goes on a second line after whatever label is already
                                // set. A label plus start 09:00 and end 18:00 reads as the label,
                                // a newline, then "09:00～18:00".
                                dgv[j, l].Value = dgv[j, l].Value + Environment.NewLine + DateTime.Parse(dt.Rows[k]["出社時間"].ToString()).ToString("HH:mm") + "～";
                                AddKin_StartTime[j, l] = DateTime.Parse(dt.Rows[k]["出社時間"].ToString()).ToString("HH:mm");
                                // The end time is only looked at inside the start-time branch, so
                                // an end time without a start time is neither shown nor stored.
                                if (dt.Rows[k]["退社時間"].ToString() != "")
                                {
                                    dgv[j, l].Value = dgv[j, l].Value + DateTime.Parse(dt.Rows[k]["退社時間"].ToString()).ToString("HH:mm");
                                    AddKin_EndTime[j, l] = DateTime.Parse(dt.Rows[k]["退社時間"].ToString()).ToString("HH:mm");
                                }
                            }
                            // ヘルプ
                            if (dt.Rows[k]["TENCD_HELP"].ToString() != "")
                            {
                                AddKin_HelpCd[j, l] = dt.Rows[k]["TENCD_HELP"].ToString();
                                // Each record carrying a help shop code costs one extra query to
                                // fetch the shop name.
                                AddKin_HelpNm[j, l] = GetAnotherShopName(dt.Rows[k]["TENCD_HELP"].ToString());
                            }
                            // 休憩
                            if (dt.Rows[k]["休憩時間"].ToString() != "")
                            {
                                AddKin_RestTime[j, l] = dt.Rows[k]["休憩時間"].ToString();
                            }
                            // Stops at the first matching day, so one record fills at most one
                            // cell.
                            break;
                        }
                    }
                }
            }
            // 定休日を表示（出退社時間表示後にすること）
            sbSql = new StringBuilder();
            dt = new DataTable();
            pList = new List<SqlParameter>();
            // The stored holiday is formatted with style 111 (yyyy/mm/dd) and compared as text
            // with the period bounds. This only orders correctly when sDate_Start and sDate_End
            // use the same zero-padded form. The query has no shop condition, so every row in the
            // period applies.
            sbSql.Append(@"
SELECT
    *
FROM
    定休日登録テーブル WITH(NOLOCK)
WHERE
    CONVERT(CHAR(10), 定休日, 111) >= @定休日開始 AND
    CONVERT(CHAR(10), 定休日, 111) <= @定休日終了
");
            pList.Add(Utility.SqlParameterCreate(new SqlParameter("定休日開始", SqlDbType.VarChar), sDate_Start, 0, 0));
            pList.Add(Utility.SqlParameterCreate(new SqlParameter("定休日終了", SqlDbType.VarChar), sDate_End, 0, 0));
            Utility.SelectSQL(sbSql, dt, pList);

            for (int j = 0; j < dt.Rows.Count; j++)
            {
                DateTime RegularHoliday = DateTime.Parse(dt.Rows[j]["定休日"].ToString());
                for (int k = 0; k < iDate_Cnt; k++)
                {
                    DateTime DetDt = DateTime.Parse(sDate_Start).AddDays(k);
                    if (DetDt == RegularHoliday)
                    {
                        // A matching holiday is applied to every staff column on that day's row.
                        for (int l = 2; l < dgv.Columns.Count; l++)
                        {
                            // Only empty cells take the regular-holiday label, so any recorded
                            // pattern, leave or time stays visible. A record whose pattern code is
                            // missing from the picker and has no start time still leaves the cell
                            // "". That cell is overwritten here, and the values stored for it in
                            // the AddKin_ arrays are cleared.
                            if (dgv[l, k].Value == null || dgv[l, k].Value.ToString() == "")
                            {
                                AddKin_Kbn[l, k] = "";
                                AddKin_StartTime[l, k] = "";
                                AddKin_EndTime[l, k] = "";
                                AddKin_HelpCd[l, k] = "";
                                AddKin_HelpNm[l, k] = "";
                                AddKin_RestTime[l, k] = "";
                                dgv[l, k].Value = "定休日";
                                dgv[l, k].Style.BackColor = COLOR_REGULAR_HOLIDAY;
                            }
                        }
                    }
                }
            }

            string kMonth = sDate_Start.Substring(0, 4) + sDate_Start.Substring(5, 2);

            //*************************************************************************
            // 画面ロックの状態により編集可否を切り替える
            //*************************************************************************
            if (p_ScreenLock)
            {
                // When locked, the grid becomes read-only, the content and selection panels are
                // disabled, and buttons F1, F3 and F5 are disabled.
                dgv.ReadOnly = true;
                pnlContent.Enabled = false;
                pnlSelected.Enabled = false;
                btnF1.Enabled = false;
                btnF3.Enabled = false;
                btnF5.Enabled = false;

                // 個別処理用
                Int32 iClm = 0;
                Int32 iRow = 0;

                // 灰色に変更
                for (int x = 0; x < 30; x++)
                {
                    // Walks 30 pattern cells five per row: iClm runs 0 to 4, then wraps to 0 while
                    // iRow advances. So x = 5 lands on column 0 of row 1, and x = 29 on column 4
                    // of row 5. dgvShiftPattern therefore needs at least 5 columns and 6 rows.
                    dgvShiftPattern[iClm, iRow].Style.ForeColor = System.Drawing.Color.Gray;
                    iClm++;
                    if (iClm > 4)
                    {
                        iRow++;
                        iClm = 0;
                    }
                }

            }
            else
            {
                // The unlocked branch re-enables the grid, both panels, F3 and F5; F1's state is
                // not changed here.
                dgv.ReadOnly = false;
                pnlContent.Enabled = true;
                pnlSelected.Enabled = true;
                btnF3.Enabled = true;
                btnF5.Enabled = true;

                // 個別処理用
                Int32 iClm = 0;
                Int32 iRow = 0;

                // 黒色に変更
                for (int x = 0; x < 30; x++)
                {
                    // Same five-per-row walk as the locked branch, restoring black text on the 30
                    // pattern cells.
                    dgvShiftPattern[iClm, iRow].Style.ForeColor = System.Drawing.Color.Black;
                    iClm++;
                    if (iClm > 4)
                    {
                        iRow++;
                        iClm = 0;
                    }
                }
            }

            // 選択セルを解除
            dgv.CurrentCell = null;

            // 更新前に存在した行数を保持しておく（このタイミングで更新前は保持される）
            SetDgvCopy();
        }


        /// <summary>
        /// Locks when the approval table has a row with a non-null approval ID for the current shop
        /// and month strDate, or the lock table has a row with a non-null lock ID for that month in
        /// any shop. strDate is compared as-is to the 年月 columns, so it must match their stored
        /// form.
        /// </summary>
        private void HeadOffice_ApprovalCheck(string strDate)
        {
            DataTable dtbl = new DataTable();
            List<SqlParameter> pList = new List<SqlParameter>();
            StringBuilder sbSql = new StringBuilder();

            //↓↓↓  本部の「勤怠承認テーブル」を検索  ↓↓↓
            sbSql = new StringBuilder();
            dtbl = new DataTable();
            pList = new List<SqlParameter>();
            sbSql.Append(@" SELECT * FROM 勤怠承認テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 年月 = @年月 AND 承認ID IS NOT NULL ");
            pList.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode, 0, 0));
            pList.Add(Utility.SqlParameterCreate(new SqlParameter("年月", SqlDbType.VarChar), strDate, 0, 0));
            // Both checks use Utility.SelectSQL_WEB, not the Utility.SelectSQL used for the shift
            // data.
            Utility.SelectSQL_WEB(sbSql, dtbl, pList);


            //↓↓↓  「勤怠ロックテーブル」を検索  ↓↓↓
            DataTable dtbl2 = new DataTable();
            List<SqlParameter> pList2 = new List<SqlParameter>();
            StringBuilder sbSql2 = new StringBuilder();

            sbSql2 = new StringBuilder();
            dtbl2 = new DataTable();
            pList2 = new List<SqlParameter>();
            sbSql2.Append(@" SELECT * FROM 勤怠ロックテーブル WITH(NOLOCK) WHERE 年月 = @年月 AND ロックID IS NOT NULL ");
            pList2.Add(Utility.SqlParameterCreate(new SqlParameter("年月", SqlDbType.NVarChar), strDate, 0, 0));
            Utility.SelectSQL_WEB(sbSql2, dtbl2, pList2);


            // Either table alone is enough to lock. The flag is assigned outright on both paths,
            // never combined with an earlier value.
            if (dtbl.Rows.Count > 0 || dtbl2.Rows.Count > 0)
            {
                p_ScreenLock = true;
            }
            else
            {
                p_ScreenLock = false;
            }
        }


        /// <summary>
        /// 画面ロック２
        /// </summary>
        /// <param name="strDate"></param>
        private void HeadOffice_ApprovalCheck2(string strDate)
        {
            DataTable dtbl = new DataTable();
            List<SqlParameter> pList = new List<SqlParameter>();
            StringBuilder sbSql = new StringBuilder();

            //↓↓↓  「勤怠テーブル_修正」を検索  ↓↓↓
            sbSql = new StringBuilder();
            dtbl = new DataTable();
            pList = new List<SqlParameter>();
            // The month is matched by CONVERT style 112 cut to six characters (yyyymm), so strDate
            // must be yyyyMM here. Only rows with 更新FLG '1' count, and rows before the fixed
            // cutoff day written in the query are ignored.
            sbSql.Append(@" SELECT * FROM 勤怠テーブル_修正 WITH(NOLOCK)  WHERE 店舗コード = @店舗コード and 更新FLG = '1' and CONVERT(VARCHAR(6), 年月日, 112) = @年月 and CONVERT(VARCHAR(8), 年月日, 112) >= '20231101' ");
            pList.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode, 0, 0));
            pList.Add(Utility.SqlParameterCreate(new SqlParameter("年月", SqlDbType.VarChar), strDate, 0, 0));
            Utility.SelectSQL_WEB(sbSql, dtbl, pList);

            // This overwrites p_ScreenLock outright, so calling it after HeadOffice_ApprovalCheck
            // replaces that method's result instead of adding to it.
            if (dtbl.Rows.Count > 0)
            {
                p_ScreenLock = true;
            }
            else
            {
                p_ScreenLock = false;
            }
        }


        // 比較用に現在の表（DataGridView）を DataGridView にコピーする関数
        private void SetDgvCopy()
        {
            // A new off-screen grid is built on each call, so the snapshot holds the values as
            // they were when SetShift finished. Later assignments to dgv cells don't change the
            // copy's Value references.
            dgvCopy = new DataGridView { AllowUserToAddRows = false };       // 領域確保
            dgvCopy.Rows.Clear();
            dgvCopy.Columns.Clear();
            // Column names only satisfy Columns.Add; DgvUpdateCheck compares cells by index.
            for (int i = 0; i < dgv.Columns.Count; i++) dgvCopy.Columns.Add("clm" + i.ToString(), "");
            // Without the placeholder new-row (Mono keeps no value in it), one row is added per row of dgv.
            for (int i = 0; i < dgv.Rows.Count; i++) dgvCopy.Rows.Add();
            for (int row = 0; row < dgv.Rows.Count; row++)
            {
                for (int clm = 0; clm < dgv.Columns.Count; clm++)
                {
                    dgvCopy[clm, row].Value = dgv[clm, row].Value;
                }
            }
        }
        /// <summary>
        /// 更新されたかを返す（変更していたら True／変更していなかったら False）
        /// </summary>
        /// <returns></returns>
        private bool DgvUpdateCheck()
        {
            // Order of checks: an empty snapshot reports no change. A differing row or column
            // count reports a change without comparing cells. Only equal shapes reach the
            // cell-by-cell loop.
            if (dgvCopy.Rows.Count == 0) return false;      // コピー先が０行なのはあり得ないので
            else if (dgvCopy == null || dgv == null) return true;
            else if (!(dgvCopy.Rows.Count == dgv.Rows.Count)) return true;      // 行数が違う場合は比較する必要がない
            else if (!(dgvCopy.Columns.Count == dgv.Columns.Count)) return true;// 列数が違う場合は比較する必要がない
            else
            {
                for (int row = 0; row < dgv.Rows.Count; row++)
                {
                    for (int clm = 0; clm < dgv.Columns.Count; clm++)
                    {
                        string strOriginal = "";    // 更新前
                        string strAfter = "";       // 更新後

                        // Null counts as "" on both sides, so a null snapshot cell and an empty
                        // grid cell are equal. A snapshot "" against a grid "公休" returns true at
                        // that first differing cell.
                        if (dgvCopy[clm, row].Value != null) strOriginal = dgvCopy[clm, row].Value.ToString();
                        if (dgv[clm, row].Value != null) strAfter = dgv[clm, row].Value.ToString();
                        if (!(strOriginal == strAfter)) return true;
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// 基準時間コードから基準時間名を（シフトパターンから）取得
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string GetShiftPatternName(string code)
        {
            // Linear search over the 30 slots of the parallel ShiftCode and ShiftName arrays. The
            // first matching slot wins, and "" is returned when none matches. The three lookups
            // below share this shape and differ only in the array read.
            for (int i = 0; i < 30; i++) if (ShiftCode[i] == code) return ShiftName[i];
            return "";
        }

        /// <summary>
        /// 基準時間コードから基準時間開始時刻を（シフトパターンから）取得
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string GetShiftPatternStart(string code)
        {
            // Same search as GetShiftPatternName, returning the matching slot's ShiftStart value.
            for (int i = 0; i < 30; i++) if (ShiftCode[i] == code) return ShiftStart[i];
            return "";
        }

        /// <summary>
        /// 基準時間コードから基準時間終了時刻を（シフトパターンから）取得
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string GetShiftPatternEnd(string code)
        {
            // Same search, returning the matching slot's ShiftEnd value.
            for (int i = 0; i < 30; i++) if (ShiftCode[i] == code) return ShiftEnd[i];
            return "";
        }
        /// <summary>
        /// 基準時間コードから休憩時間を（シフトパターンから）取得
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string GetShiftPatternRest(string code)
        {
            // Same search, returning the matching slot's ShiftRest value.
            for (int i = 0; i < 30; i++) if (ShiftCode[i] == code) return ShiftRest[i];
            return "";
        }


        /// <summary>
        /// ヘルプ店の略称を取得
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string GetAnotherShopName(string code)
        {
            // Stays "" when no master row matches the code.
            string strResult = "";

            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            List<SqlParameter> pList = new List<SqlParameter>();
            sbSql.Append(@" SELECT 会員名 FROM 他店舗マスタ WITH(NOLOCK) WHERE 会員番号 = @会員番号 ");
            pList.Add(Utility.SqlParameterCreate(new SqlParameter("会員番号", SqlDbType.VarChar), code, 0, 0));
            Utility.SelectSQL(sbSql, dt, pList);
            // If several rows share the member number, the first returned is used.
            if (dt.Rows.Count > 0) strResult = dt.Rows[0]["会員名"].ToString();

            return strResult;
        }

    }
}
