/*
 * Holds the shared shift-registration state of uc_ベース用: the per-cell attendance arrays, the
 * shift-pattern palette with its parallel arrays, the staff columns and the target period.
 * CreateShiftControls has to run first, because SetShiftPattern, SetStaff, ClearSelectedShift and
 * SetDate all dereference the grids, labels and combo boxes it creates. SetShiftPattern fills a
 * 5-by-6 palette from 勤怠基準時間マスタ and fills the Shift* arrays by slot, and SetStaff appends one grid
 * column per staff member after the two fixed columns. SetDate stores the closing day in
 * sKintai_ShimeDay and picks the year and month, and Kintai_FirstDay_Get and Kintai_EndDay_Get
 * read that field to turn a yyyy/MM month into period bounds. UpdateHistory_Shift_SQL only builds
 * INSERT text for the caller to run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 勤怠シフト登録（uc_勤怠シフト登録・uc_勤怠シフト登録_DORRIRIA）の共通部分：勤怠の表の値、シフトパターン、
    /// スタッフ、対象期間、選択中のセルの欄、変更前の履歴
    /// </summary>
    public partial class uc_ベース用
    {
        #region 勤怠シフト登録の変数
        /// <summary>勤怠の表の列（スタッフ＋2）と行（日）の上限</summary>
        protected const int MaxStaff = 200, MaxDay = 31;
        /// <summary>セルごとの勤怠区分（基準時間コード）・出社時間・退社時間・ヘルプ先コード・ヘルプ先名・休憩時間 [列, 行]（CreateShiftControls で作る）</summary>
        protected string[,] AddKin_Kbn, AddKin_StartTime, AddKin_EndTime, AddKin_HelpCd, AddKin_HelpNm, AddKin_RestTime;
        /// <summary>シフトパターン（枠の順）のコード・略称・開始・終了・休憩・色（1:公休日数あり 2:有休日数あり）</summary>
        protected string[] ShiftCode = new string[30], ShiftName = new string[30], ShiftStart = new string[30], ShiftEnd = new string[30],
            ShiftRest = new string[30], ShiftColor = new string[30];
        /// <summary>選んでいる区分とシフトパターンの枠</summary>
        protected Global.enumKintaKbn KintaKbn;
        protected int ShiftSelect;
        /// <summary>選択中のセル（列・行。-1は未選択）</summary>
        protected int p_Clm = -1, p_Row = -1;
        /// <summary>対象期間（yyyy/MM/dd）と日数、勤怠締日（99:月末）</summary>
        protected string sDate_Start = "", sDate_End = "", sKintai_ShimeDay = "99";
        protected int iDate_Cnt;
        /// <summary>使用中のシフトパターンの数、公休日数・有休日数のあるパターンの枠</summary>
        protected int p_countKijun, p_Clm_PUBLIC_AM, p_Row_PUBLIC_AM;
        /// <summary>
        /// countFlg is set by SetShiftPattern: it is true only when the loaded rows contain a
        /// 基準時間コード of "0".
        /// </summary>
        protected bool countFlg, p_DateChange;
        /// <summary>TIPTOP、退社時間を必須にする、勤怠テーブル_シフト更新履歴テーブルがある</summary>
        protected bool p_Tiptop, p_TaisyaFlg, p_Check_勤怠テーブル_シフト更新履歴テーブル;
        /// <summary>勤怠の表の色</summary>
        protected readonly Color COLOR_NORMAL = Color.White, COLOR_SELECTED = Color.Orange, COLOR_PUBLIC_HOLIDAY = Color.FromArgb(255, 170, 170),
            COLOR_PAID_HOLIDAY = Color.FromArgb(150, 220, 255), COLOR_PAID_HOLIDAY_WORK = Color.FromArgb(255, 210, 120), COLOR_REGULAR_HOLIDAY = Color.Silver,
            COLOR_SPECIAL_HOLIDAY = Color.FromArgb(210, 180, 255), COLOR_TRIP = Color.FromArgb(170, 240, 170),
            COLOR_PUBLIC_AM = Color.FromArgb(255, 220, 220), COLOR_PAID_AM = Color.FromArgb(210, 240, 255);
        #endregion

        #region 勤怠シフト登録の共通部品（置き場所とイベントは各画面のデザイナー）
        /// <summary>勤怠の表、シフトパターン、比較用の写し</summary>
        protected DataGridView dgv, dgvShiftPattern, dgvCopy;
        /// <summary>確定済、選択中のスタッフ・日付・パターン・ヘルプ先</summary>
        protected Label lblConfirmed, lblSelectedStaff, lblSelectedDate, lblSelectedPattern, lblSelectedTrip;
        /// <summary>年・月、選択中のセルの出社・退社（時・分）と休憩時間</summary>
        protected ComboBox cmbYear, cmbMonth, cmbSelectedHourS, cmbSelectedMinuteS, cmbSelectedHourE, cmbSelectedMinuteE, cmbSelectedRestTime;

        /// <summary>
        /// 勤怠の表の値と共通部品を作る（年は今年の前後1年、時は00～23、分は5分ごと、休憩は15分ごとの分数。どれも先頭は空欄）
        /// </summary>
        protected void CreateShiftControls()
        {
            // Each array is indexed [column, row]. MaxStaff bounds the grid column index, which
            // includes the two fixed columns, so at most 198 staff fit. MaxDay bounds the day
            // rows, so a period longer than 31 days does not fit.
            AddKin_Kbn = new string[MaxStaff, MaxDay];
            AddKin_StartTime = new string[MaxStaff, MaxDay];
            AddKin_EndTime = new string[MaxStaff, MaxDay];
            AddKin_HelpCd = new string[MaxStaff, MaxDay];
            AddKin_HelpNm = new string[MaxStaff, MaxDay];
            AddKin_RestTime = new string[MaxStaff, MaxDay];
            // One font instance is shared by the main grid and the four selection labels.
            Font font = new Font("Meiryo UI", 9.75F);
            dgv = new DataGridView
            {
                Name = "dgv", AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false, MultiSelect = false,
                EditMode = DataGridViewEditMode.EditProgrammatically, RowHeadersWidth = 110, ColumnHeadersHeight = 30, BackgroundColor = Color.White, Font = font,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing, RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing,
            };
            // Rows are 42 pixels high and cells wrap, so a cell can show text on more than one
            // line.
            dgv.RowTemplate.Height = 42;
            dgv.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // These are the two fixed leading columns. SetStaff depends on them and writes staff
            // columns starting at index 2.
            foreach (string title in new[] { "前年", "人数" })
                dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = title, HeaderText = title, Width = 50, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvShiftPattern = new DataGridView
            {
                Name = "dgvShiftPattern", AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false, AllowUserToResizeColumns = false,
                MultiSelect = false, RowHeadersVisible = false, ColumnHeadersVisible = false, ScrollBars = ScrollBars.None, BackgroundColor = SystemColors.Control,
                EditMode = DataGridViewEditMode.EditProgrammatically, Font = new Font("Meiryo UI", 9F),
            };
            // Each palette cell shows two lines, the short name and the time range that
            // SetShiftPattern writes.
            dgvShiftPattern.RowTemplate.Height = 44;
            dgvShiftPattern.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // The palette has five columns. SetShiftPattern adds six rows, which gives the 30
            // slots that match the 30-element Shift* arrays.
            for (int i = 0; i < 5; i++)
                dgvShiftPattern.Columns.Add(new DataGridViewTextBoxColumn { Name = "clmPattern" + i, Width = 74, SortMode = DataGridViewColumnSortMode.NotSortable });
            // The label is hidden by default. SetShiftPattern greys the palette text while this
            // label is visible.
            lblConfirmed = new Label { Name = "lblConfirmed", Text = "確定済", Visible = false, ForeColor = Color.Red, Font = new Font("Meiryo UI", 12F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
            Label[] labels = { lblSelectedStaff = new Label { Name = "lblSelectedStaff" }, lblSelectedDate = new Label { Name = "lblSelectedDate" },
                lblSelectedPattern = new Label { Name = "lblSelectedPattern" }, lblSelectedTrip = new Label { Name = "lblSelectedTrip" } };
            foreach (Label label in labels)
            {
                // The four selection labels share the same bordered, white, left-aligned look.
                label.BorderStyle = BorderStyle.FixedSingle;
                label.BackColor = Color.White;
                label.Font = font;
                label.TextAlign = ContentAlignment.MiddleLeft;
            }
            // The year list spans the previous, current and next year and has no blank item. If
            // SetDate's target year is outside this range, the year selection stays as it was.
            cmbYear = ShiftCombo("cmbYear", Enumerable.Range(DateTime.Now.Year - 1, 3).Select(y => y.ToString()), false);
            // Months 1 to 12 have no blank item, so month m sits at index m − 1, which SetDate
            // uses directly.
            cmbMonth = ShiftCombo("cmbMonth", Enumerable.Range(1, 12).Select(m => m.ToString()), false);
            // The selection combos start with a blank item at index 0. ClearSelectedShift selects
            // that item to show an empty value.
            cmbSelectedHourS = ShiftCombo("cmbSelectedHourS", Enumerable.Range(0, 24).Select(h => h.ToString("00")), true);
            cmbSelectedHourE = ShiftCombo("cmbSelectedHourE", Enumerable.Range(0, 24).Select(h => h.ToString("00")), true);
            // Minutes run in 5-minute steps from 00 to 55, zero-padded.
            cmbSelectedMinuteS = ShiftCombo("cmbSelectedMinuteS", Enumerable.Range(0, 12).Select(m => (m * 5).ToString("00")), true);
            cmbSelectedMinuteE = ShiftCombo("cmbSelectedMinuteE", Enumerable.Range(0, 12).Select(m => (m * 5).ToString("00")), true);
            // Rest times are 13 values from 0 to 180 in 15-minute steps, not padded.
            cmbSelectedRestTime = ShiftCombo("cmbSelectedRestTime", Enumerable.Range(0, 13).Select(m => (m * 15).ToString()), true);
        }

        /// <summary>
        /// 勤怠の表の行見出し（日付）のクリックを handler に渡す。Mono は RowHeaderMouseClick を起こさないので、そこでは MouseClick の当たり判定から渡す
        /// </summary>
        protected void WireRowHeaderClick(DataGridViewCellMouseEventHandler handler)
        {
            // Type.GetType finds Mono.Runtime only under Mono. Elsewhere the built-in
            // RowHeaderMouseClick event is used directly.
            if (Type.GetType("Mono.Runtime") == null)
            {
                dgv.RowHeaderMouseClick += handler;
                // Returning here keeps the hit-test handler below from also being attached.
                return;
            }
            // Under Mono every click on the grid is hit-tested, and only hits on a row header are
            // forwarded.
            dgv.MouseClick += (sender, e) =>
            {
                DataGridView.HitTestInfo hit = dgv.HitTest(e.X, e.Y);
                // Column index -1 marks a header cell, as in the standard event. The row index
                // comes from the hit test, and the original mouse arguments are passed along.
                if (hit.Type == DataGridViewHitTestType.RowHeader) handler(dgv, new DataGridViewCellMouseEventArgs(-1, hit.RowIndex, e.X, e.Y, e));
            };
        }

        /// <summary>
        /// Builds a DropDownList combo, so the user can only pick listed items. When blank is true,
        /// an empty string is added first so it sits at index 0.
        /// </summary>
        private static ComboBox ShiftCombo(string name, IEnumerable<string> items, bool blank)
        {
            ComboBox combo = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Font = new Font("Meiryo UI", 9.75F) };
            if (blank) combo.Items.Add("");
            combo.Items.AddRange(items.ToArray());
            return combo;
        }

        /// <summary>
        /// デザイナー用：部品に名前・文字・位置を付けて親に載せる
        /// </summary>
        protected static T Put<T>(T control, Control parent, string name, string text, int x, int y, int width, int height) where T : Control
        {
            control.Name = name;
            // A null text leaves the control's existing text untouched, while an empty string
            // clears it.
            if (text != null) control.Text = text;
            control.SetBounds(x, y, width, height);
            parent.Controls.Add(control);
            // The same control is returned so the caller can keep a typed reference in one
            // expression.
            return control;
        }
        #endregion

        /// <summary>
        /// シフトパターン設定
        /// </summary>
        protected void SetShiftPattern()
        {
            // 既に行が存在する場合
            if (dgvShiftPattern.Rows.Count > 0)
            {
                // 古いデータを削除
                dgvShiftPattern.Rows.RemoveAt(5);
                // Rows are removed from the last index down so each remaining index stays valid.
                // This expects exactly the six rows that the previous call added.
                dgvShiftPattern.Rows.RemoveAt(4);
                dgvShiftPattern.Rows.RemoveAt(3);
                dgvShiftPattern.Rows.RemoveAt(2);
                dgvShiftPattern.Rows.RemoveAt(1);
                dgvShiftPattern.Rows.RemoveAt(0);
            }
            // 領域確保
            dgvShiftPattern.Rows.Add();
            // Six rows of five columns give 30 slots in reading order.
            dgvShiftPattern.Rows.Add();
            dgvShiftPattern.Rows.Add();
            dgvShiftPattern.Rows.Add();
            dgvShiftPattern.Rows.Add();
            dgvShiftPattern.Rows.Add();

            // 個別処理用
            Int32 iClm = 0;
            Int32 iRow = 0;
            // Clears all 30 slots and the Shift* arrays before loading. iClm wraps to 0 after
            // column 4, so i = 7 lands on column 2, row 1.
            for (Int32 i = 0; i < 30; i++)
            {
                dgvShiftPattern[iClm, iRow].Value = "";
                dgvShiftPattern[iClm, iRow].Tag = "";
                // Every slot starts read-only. Only slots that receive a pattern are made editable
                // below.
                dgvShiftPattern[iClm, iRow].ReadOnly = true;
                dgvShiftPattern[iClm, iRow].Style.BackColor = System.Windows.Forms.Control.DefaultBackColor;

                // 色も灰色にして修正できないようにします
                if (lblConfirmed.Visible)
                {
                    // When the period is confirmed the slot text is grey; otherwise it is black.
                    dgvShiftPattern[iClm, iRow].Style.ForeColor = System.Drawing.Color.Gray;
                }
                else
                {
                    dgvShiftPattern[iClm, iRow].Style.ForeColor = System.Drawing.Color.Black;
                }
                // ShiftColor is not cleared here. It is overwritten below only for query rows that
                // get placed.
                ShiftName[i] = "";
                ShiftCode[i] = "";
                ShiftStart[i] = "";
                ShiftEnd[i] = "";
                ShiftRest[i] = "";
                iClm++;
                if (iClm > 4)
                {
                    iRow++;
                    iClm = 0;
                }
            }
            // Clearing the current cell keeps any slot from looking selected after the reload.
            dgvShiftPattern.CurrentCell = null;

            DataTable dt = new DataTable();
            List<SqlParameter> pList = new List<SqlParameter>();
            StringBuilder sbSql = new StringBuilder();
            // Only active patterns are loaded, and code "0" is excluded. Ordering by length and
            // then by code gives a numeric-like order, so "2" comes before "10".
            sbSql.Append(@"
SELECT
		*
	FROM
		勤怠基準時間マスタ WITH(NOLOCK) 
	WHERE
		使用_flg = 1 AND 基準時間コード <> '0'
	ORDER BY 
		LEN(基準時間コード),基準時間コード ");
            Utility.SelectSQL(sbSql, dt, pList);
            DateTime dtTryDt = new DateTime();
            Boolean bTryDt = false;
            int p_Count = 0;
            int p_Lin = 0;
            // This local p_Clm hides the field of the same name, so the selected-cell position is
            // not touched. Here it holds the slot number, 0 to 29.
            int p_Clm = 0;
            int p_iClm = 0;
            // p_countKijun counts every returned row, including rows skipped later for an empty
            // 略称.
            p_countKijun = dt.Rows.Count;
            // countFlg ends true only when some row has 基準時間コード "0". CopyToDataTable throws
            // InvalidOperationException on an empty sequence, and the catch turns that into false.
            if (dt.Rows.Count > 0)
            {

                // 基準時間コードが0のデータを抽出したテーブルを作成
                var query = from x in dt.AsEnumerable()
                            where x["基準時間コード"].ToString() == "0"
                            select x;

                DataTable private1 = new DataTable();
                countFlg = false;
                try
                {
                    // リストをデータテーブルに変換
                    private1 = query.CopyToDataTable();
                    countFlg = true;
                }
                catch (System.InvalidOperationException) { countFlg = false; }
            }
            // Rows are placed in query order into consecutive slots.
            for (int x = 0; x < dt.Rows.Count; x++)
            {
                string Kikan_Start = "";
                string Kikan_End = "";
                // A pattern with no short name is skipped without advancing p_Count, so the next
                // pattern takes its slot.
                if (dt.Rows[x]["略称"].ToString() == "")
                {
                    continue;
                }
                // Maps the running count to a slot: column = p_Count % 5, row = p_Count / 5, slot
                // = p_Count. For example, 12 goes to column 2, row 2. There is no default case, so
                // from the 31st placed pattern on, the previous slot's position is kept and
                // overwritten.
                switch (p_Count)
                {
                    // 1段目(0-4)
                    case 0: p_iClm = 0; p_Lin = 0; p_Clm = 0; break;
                    case 1: p_iClm = 1; p_Lin = 0; p_Clm = 1; break;
                    case 2: p_iClm = 2; p_Lin = 0; p_Clm = 2; break;
                    case 3: p_iClm = 3; p_Lin = 0; p_Clm = 3; break;
                    case 4: p_iClm = 4; p_Lin = 0; p_Clm = 4; break;
                    // 2段目(5-9)
                    case 5: p_iClm = 0; p_Lin = 1; p_Clm = 5; break;
                    case 6: p_iClm = 1; p_Lin = 1; p_Clm = 6; break;
                    case 7: p_iClm = 2; p_Lin = 1; p_Clm = 7; break;
                    case 8: p_iClm = 3; p_Lin = 1; p_Clm = 8; break;
                    case 9: p_iClm = 4; p_Lin = 1; p_Clm = 9; break;
                    // 3段目(10-14)
                    case 10: p_iClm = 0; p_Lin = 2; p_Clm = 10; break;
                    case 11: p_iClm = 1; p_Lin = 2; p_Clm = 11; break;
                    case 12: p_iClm = 2; p_Lin = 2; p_Clm = 12; break;
                    case 13: p_iClm = 3; p_Lin = 2; p_Clm = 13; break;
                    case 14: p_iClm = 4; p_Lin = 2; p_Clm = 14; break;
                    // 4段目(15-19)
                    case 15: p_iClm = 0; p_Lin = 3; p_Clm = 15; break;
                    case 16: p_iClm = 1; p_Lin = 3; p_Clm = 16; break;
                    case 17: p_iClm = 2; p_Lin = 3; p_Clm = 17; break;
                    case 18: p_iClm = 3; p_Lin = 3; p_Clm = 18; break;
                    case 19: p_iClm = 4; p_Lin = 3; p_Clm = 19; break;
                    // 5段目(20-24)
                    case 20: p_iClm = 0; p_Lin = 4; p_Clm = 20; break;
                    case 21: p_iClm = 1; p_Lin = 4; p_Clm = 21; break;
                    case 22: p_iClm = 2; p_Lin = 4; p_Clm = 22; break;
                    case 23: p_iClm = 3; p_Lin = 4; p_Clm = 23; break;
                    case 24: p_iClm = 4; p_Lin = 4; p_Clm = 24; break;
                    // 6段目(25-29)
                    case 25: p_iClm = 0; p_Lin = 5; p_Clm = 25; break;
                    case 26: p_iClm = 1; p_Lin = 5; p_Clm = 26; break;
                    case 27: p_iClm = 2; p_Lin = 5; p_Clm = 27; break;
                    case 28: p_iClm = 3; p_Lin = 5; p_Clm = 28; break;
                    case 29: p_iClm = 4; p_Lin = 5; p_Clm = 29; break;
                }
                // Start and end are shown as HH:mm. A value that does not parse stays empty,
                // leaving that side of the ～ blank.
                bTryDt = DateTime.TryParse(dt.Rows[x]["基準時間_開始"].ToString(), out dtTryDt);
                if (bTryDt) Kikan_Start = dtTryDt.ToString("HH:mm");
                bTryDt = DateTime.TryParse(dt.Rows[x]["基準時間_終了"].ToString(), out dtTryDt);
                if (bTryDt) Kikan_End = dtTryDt.ToString("HH:mm");
                dgvShiftPattern[p_iClm, p_Lin].Value = dt.Rows[x]["略称"].ToString() + Environment.NewLine + Kikan_Start + "～" + Kikan_End;
                // The Tag carries the pattern code, so a clicked slot can be mapped back to its
                // 基準時間コード.
                dgvShiftPattern[p_iClm, p_Lin].Tag = dt.Rows[x]["基準時間コード"].ToString();
                dgvShiftPattern[p_iClm, p_Lin].ReadOnly = false;

                // Day counts are compared as text, so only a value that renders exactly as "0.0"
                // counts as none. 公休日数 is checked first and wins when both are set.
                if (dt.Rows[x]["公休日数"].ToString() != "0.0")
                {
                    dgvShiftPattern[p_iClm, p_Lin].Style.BackColor = COLOR_PUBLIC_AM;
                    // Only one position is kept. Each later pattern with a day count overwrites
                    // it, so the last such pattern wins.
                    p_Clm_PUBLIC_AM = p_iClm;
                    p_Row_PUBLIC_AM = p_Lin;
                    // ShiftColor is indexed by the query row x, while the other Shift* arrays use
                    // the slot p_Clm. The two indexes are equal only while no earlier row has been
                    // skipped.
                    ShiftColor[x] = "1";
                }
                else if (dt.Rows[x]["有休日数"].ToString() != "0.0")
                {
                    dgvShiftPattern[p_iClm, p_Lin].Style.BackColor = COLOR_PAID_AM;
                    p_Clm_PUBLIC_AM = p_iClm;
                    p_Row_PUBLIC_AM = p_Lin;
                    ShiftColor[x] = "2";
                }
                else
                {
                    ShiftColor[x] = "0";
                }

                // These slot-indexed arrays mirror the palette cell text and Tag, so the code,
                // times and rest can be looked up by slot number.
                ShiftName[p_Clm] = dt.Rows[x]["略称"].ToString();
                ShiftCode[p_Clm] = dt.Rows[x]["基準時間コード"].ToString();
                ShiftStart[p_Clm] = Kikan_Start;
                ShiftEnd[p_Clm] = Kikan_End;
                ShiftRest[p_Clm] = dt.Rows[x]["休憩時間"].ToString();
                // p_Count advances only for placed rows.
                p_Count++;
            }
        }

        /// <summary>
        /// スタッフ一覧セット
        /// </summary>
        /// <remarks>
        /// 基本的に画面を起動したとき１回のみ処理を行うので、単純に列・行を追加しながら表示する
        /// 他画面は DataTable に格納したあと列・行生成して表示しているが、１行第１列目のセルを交互に描画する必要があるので
        /// それを DataTable に格納するのは無駄が多すぎるので、上記のようなやりかたにしている
        /// また、同じやり方の画面は uc_その他日数カレンダー にて使用している
        /// </remarks>
        protected void SetStaff()
        {
            DataTable dt = new DataTable();
            List<SqlParameter> pList = new List<SqlParameter>();
            StringBuilder sbSql = new StringBuilder();

            // タイトル行のスタッフ名を取得する
            // TIPTOP の場合、表示するスタッフを自店のみ
            if (Global.g_TreatKind == "TIPTOP")
            {
                // For TIPTOP only the own shop's staff are listed, matched on the first 10
                // characters of the staff code, and codes ending in 990 are excluded.
                sbSql.Append(@"
SELECT
    従業者コード AS コード,
    呼名 AS 名称
FROM
    従業者マスタ WITH(NOLOCK)
WHERE
    従業者コード NOT LIKE '%990' AND
    退店日 IS NULL AND
    LEFT(従業者コード,10) = @店舗コード
ORDER BY
    出力順 ASC,
    従業者コード ASC
");
                pList.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode, 0, 0));
            }
            else
            {
                // それ以外は他店も表示
                sbSql.Append(@"
SELECT
    従業者コード AS コード,
    呼名 AS 名称
FROM
    従業者マスタ WITH(NOLOCK)
WHERE
    従業者コード NOT LIKE '%990' AND
    従業者コード NOT LIKE '%999' AND
    退店日 IS NULL
ORDER BY
    出力順 ASC,
    従業者コード ASC
");
            }
            // Both branches order by 出力順 and then by code, and this becomes the left-to-right
            // column order.
            Utility.SelectSQL(sbSql, dt, pList);

            // スタッフ数分列を追加していき、ヘッダに表示する（列数変化させられないので、名称で格納）            
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Columns are appended after the two fixed ones, which is why index i + 2 is used.
                // This assumes no staff columns exist yet; a second call would append another full
                // set.
                dgv.Columns.Add(new DataGridViewTextBoxColumn());
                dgv.Columns[i + 2].HeaderText = dt.Rows[i]["名称"].ToString();
                dgv.Columns[i + 2].Tag = dt.Rows[i]["コード"].ToString();            // コードは各セルで利用する為、Tagへ格納（DataTable は途中でリセットするので）
                dgv.Columns[i + 2].Width = 89;
                // The first 10 characters of the staff code are compared with the shop code, and a
                // code shorter than 10 characters makes Substring throw. Under TIPTOP the query
                // already filters on this prefix, so no header turns yellow.
                if (dgv.Columns[i + 2].Tag.ToString().Substring(0, 10) != Global.g_ShopCode)
                {
                    dgv.Columns[i + 2].HeaderCell.Style.BackColor = System.Drawing.Color.Yellow;     // 自店コードでない場合は背景を黄色くする
                }
                dgv.Columns[i + 2].SortMode = DataGridViewColumnSortMode.NotSortable;       // 列の並び替えは禁止
            }
        }

        /// <summary>
        /// Reads every 勤怠テーブル_シフト row for one staff member and shop between dateS and dateE. For
        /// each row it writes one INSERT into 勤怠テーブル_シフト更新履歴テーブル into strSQL, copying the row's
        /// values with 更新日時 and 最終更新年月日 set by GETDATE(). Nothing is executed here. With no
        /// matching rows, strSQL comes back empty.
        /// </summary>
        protected void UpdateHistory_Shift_SQL(string dateS, string dateE, string shopCd, string staffCd, ref StringBuilder strSQL)
        {
            // The caller's builder is replaced, so whatever it held before is discarded.
            strSQL = new StringBuilder();
            List<SqlParameter> prmMin = new List<SqlParameter>();
            DataTable dtS = new DataTable();
            DataTable dtH = new DataTable();

            // Dataset作成
            strSQL.Append("\r\n" +
            "SELECT\r\n" +
            "    *\r\n" +
            "FROM\r\n" +
            "    勤怠テーブル_シフト WITH(NOLOCK)\r\n" +
            "WHERE\r\n" +
            "    年月日 >= @年月日開始 AND\r\n" +
            "    年月日 <= @年月日終了 AND\r\n" +
            "    スタッフコード = @スタッフコード AND\r\n" +
            "    TENCD = @TENCD\r\n");

            //Parameterセット
            prmMin.Add(Utility.SqlParameterCreate(new SqlParameter("年月日開始", SqlDbType.VarChar), dateS, 0, 0));
            prmMin.Add(Utility.SqlParameterCreate(new SqlParameter("年月日終了", SqlDbType.VarChar), dateE, 0, 0));
            prmMin.Add(Utility.SqlParameterCreate(new SqlParameter("TENCD", SqlDbType.VarChar), shopCd, 0, 0));
            prmMin.Add(Utility.SqlParameterCreate(new SqlParameter("スタッフコード", SqlDbType.VarChar), staffCd, 0, 0));

            
            //データ取得
            Utility.SelectSQL(strSQL, dtS, prmMin);

            // The SELECT text has been used, so the builder is reset to collect only the INSERT
            // statements.
            strSQL = new StringBuilder();

            for (int i = 0; i < dtS.Rows.Count; i++)
            {
                strSQL.Append("\r\n" +
                    "INSERT INTO \r\n" +
                    "    勤怠テーブル_シフト更新履歴テーブル\r\n" +
                    "( \r\n" +
                    "    更新日時, 最終更新年月日, 年月日, スタッフコード, TENCD, 出社, 公休, 有休, 欠勤, 出張, 月1_2,\r\n" +
                    "    残業時間, 残業単価, 遅刻数, 早退数, 遅刻時間, 早退時間, 勤怠１, 勤怠２, 勤怠３, 勤怠４, 勤怠５,\r\n" +
                    "    外出, 出社時間, 退社時間, 外出時間, 再入時間, FLG, 出社予定, TENCD_HELP, 基準時間コード, 休憩時間, ローカル取得日時, WEB送信日\r\n" +
                    ") \r\n" +
                    "VALUES\r\n" +
                    "(\r\n" +
                    "    GETDATE(), \r\n" +
                    "    GETDATE(), \r\n");
                // Text values are wrapped in single quotes, with any embedded quote doubled.
                strSQL.Append("'" + dtS.Rows[i]["年月日"].ToString().Replace("'", "''") + "', ");                                    // 年月日
                strSQL.Append("'" + dtS.Rows[i]["スタッフコード"].ToString().Replace("'", "''") + "', ");                            // スタッフコード
                strSQL.Append("'" + dtS.Rows[i]["TENCD"].ToString().Replace("'", "''") + "', ");                                     // TENCD
                // The six flag columns, 出社 through 月1_2, fall back to 0 when empty. From 残業時間 on,
                // empty values become NULL instead.
                if (dtS.Rows[i]["出社"].ToString() == "")
                {
                    strSQL.Append("0, ");                                                                                             // 出社
                }
                else
                {
                    // Numeric values are appended unquoted, exactly as their ToString text.
                    strSQL.Append(dtS.Rows[i]["出社"].ToString() + ", ");                                                             // 出社
                }
                if (dtS.Rows[i]["公休"].ToString() == "")
                {
                    strSQL.Append("0, ");                                                                                             // 公休
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["公休"].ToString() + ", ");                                                             // 公休
                }
                if (dtS.Rows[i]["有休"].ToString() == "")
                {
                    strSQL.Append("0, ");                                                                                             // 有休
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["有休"].ToString() + ", ");                                                             // 有休
                }
                if (dtS.Rows[i]["欠勤"].ToString() == "")
                {
                    strSQL.Append("0, ");                                                                                             // 欠勤
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["欠勤"].ToString() + ", ");                                                             // 欠勤
                }
                if (dtS.Rows[i]["出張"].ToString() == "")
                {
                    strSQL.Append("0, ");                                                                                             // 出張
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["出張"].ToString() + ", ");                                                             // 出張
                }
                if (dtS.Rows[i]["月1_2"].ToString() == "")
                {
                    strSQL.Append("0, ");                                                                                             // 月1_2
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["月1_2"].ToString() + ", ");                                                            // 月1_2
                }

                if (dtS.Rows[i]["残業時間"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 残業時間
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["残業時間"].ToString() + ", ");                                                         // 残業時間
                }
                if (dtS.Rows[i]["残業単価"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 残業単価
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["残業単価"].ToString() + ", ");                                                         // 残業単価
                }
                if (dtS.Rows[i]["遅刻数"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 遅刻数
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["遅刻数"].ToString() + ", ");                                                           // 遅刻数
                }
                if (dtS.Rows[i]["早退数"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 早退数
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["早退数"].ToString() + ", ");                                                           // 早退数
                }
                if (dtS.Rows[i]["遅刻時間"].ToString() == "")
                {
                    strSQL.Append(" NULL, ");                                                                                         // 遅刻時間
                }
                else
                {
                    // Time, flag and code columns are written quoted, while count and amount
                    // columns are written unquoted.
                    strSQL.Append("'" + dtS.Rows[i]["遅刻時間"].ToString().Replace("'", "''") + "', ");                                    // 遅刻時間
                }
                if (dtS.Rows[i]["早退時間"].ToString() == "")
                {
                    strSQL.Append(" NULL, ");                                                                                         // 早退時間
                }
                else
                {
                    strSQL.Append("'" + dtS.Rows[i]["早退時間"].ToString().Replace("'", "''") + "', ");                                    // 早退時間
                }
                if (dtS.Rows[i]["勤怠１"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 勤怠１
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["勤怠１"].ToString() + ", ");                                                           // 勤怠１
                }
                if (dtS.Rows[i]["勤怠２"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 勤怠２
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["勤怠２"].ToString() + ", ");                                                           // 勤怠２
                }
                if (dtS.Rows[i]["勤怠３"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 勤怠３
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["勤怠３"].ToString() + ", ");                                                           // 勤怠３
                }
                if (dtS.Rows[i]["勤怠４"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 勤怠４
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["勤怠４"].ToString() + ", ");                                                           // 勤怠４
                }
                if (dtS.Rows[i]["勤怠５"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 勤怠５
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["勤怠５"].ToString() + ", ");                                                           // 勤怠５
                }
                if (dtS.Rows[i]["外出"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 外出
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["外出"].ToString() + ", ");                                                             // 外出
                }
                if (dtS.Rows[i]["出社時間"].ToString() == "")
                {
                    strSQL.Append(" NULL, ");                                                                                         // 出社時間
                }
                else
                {
                    strSQL.Append("'" + dtS.Rows[i]["出社時間"].ToString().Replace("'", "''") + "', ");                                    // 出社時間
                }
                if (dtS.Rows[i]["退社時間"].ToString() == "")
                {
                    strSQL.Append(" NULL, ");                                                                                         // 退社時間
                }
                else
                {
                    strSQL.Append("'" + dtS.Rows[i]["退社時間"].ToString().Replace("'", "''") + "', ");                                    // 退社時間
                }
                if (dtS.Rows[i]["外出時間"].ToString() == "")
                {
                    strSQL.Append(" NULL, ");                                                                                         // 外出時間
                }
                else
                {
                    strSQL.Append("'" + dtS.Rows[i]["外出時間"].ToString().Replace("'", "''") + "', ");                                    // 外出時間
                }
                if (dtS.Rows[i]["再入時間"].ToString() == "")
                {
                    strSQL.Append(" NULL, ");                                                                                         // 再入時間
                }
                else
                {
                    strSQL.Append("'" + dtS.Rows[i]["再入時間"].ToString().Replace("'", "''") + "', ");                                    // 再入時間
                }
                if (dtS.Rows[i]["FLG"].ToString() == "")
                {
                    strSQL.Append(" NULL, ");                                                                                         // FLG
                }
                else
                {
                    strSQL.Append("'" + dtS.Rows[i]["FLG"].ToString().Replace("'", "''") + "', ");                                        // FLG
                }
                if (dtS.Rows[i]["出社予定"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 出社予定
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["出社予定"].ToString() + ", ");                                                         // 出社予定
                }
                if (dtS.Rows[i]["TENCD_HELP"].ToString() == "")
                {
                    strSQL.Append(" NULL, ");                                                                                         // TENCD_HELP
                }
                else
                {
                    strSQL.Append("'" + dtS.Rows[i]["TENCD_HELP"].ToString().Replace("'", "''") + "', ");                                 // TENCD_HELP
                }
                if (dtS.Rows[i]["基準時間コード"].ToString() == "")
                {
                    strSQL.Append(" NULL, ");                                                                                         // 基準時間コード
                }
                else
                {
                    strSQL.Append("'" + dtS.Rows[i]["基準時間コード"].ToString().Replace("'", "''") + "', ");                             // 基準時間コード
                }
                if (dtS.Rows[i]["休憩時間"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // 休憩時間
                }
                else
                {
                    strSQL.Append(dtS.Rows[i]["休憩時間"].ToString() + ", ");                                                         // 休憩時間
                }
                if (dtS.Rows[i]["ローカル取得日時"].ToString() == "")
                {
                    strSQL.Append("NULL, ");                                                                                          // ローカル取得日時
                }
                else
                {
                    // ローカル取得日時 is appended without quotes, like the numeric columns.
                    strSQL.Append(dtS.Rows[i]["ローカル取得日時"].ToString() + ", ");                                                 // ローカル取得日時
                }

                // WEB送信日 is always NULL. Each statement ends with a semicolon, so the concatenated
                // INSERTs stay separate statements.
                strSQL.Append(" NULL " +                                                                                              // WEB送信日
                              "); ");                                                                                                 // 登録
            }
        }

        /// <summary>
        /// Resets the selection panel: the labels are emptied and each time and rest combo is set
        /// to index 0, its blank item. The AddKin_* arrays are not touched.
        /// </summary>
        protected void ClearSelectedShift()
        {
            lblSelectedStaff.Text = "";
            lblSelectedDate.Text = "";
            lblSelectedPattern.Text = "";
            cmbSelectedHourS.SelectedIndex = 0;
            cmbSelectedMinuteS.SelectedIndex = 0;
            cmbSelectedHourE.SelectedIndex = 0;
            cmbSelectedMinuteE.SelectedIndex = 0;
            cmbSelectedRestTime.SelectedIndex = 0;
            lblSelectedTrip.Text = "";
        }

        //-----------------------------
        //   対象期間を設定                
        //-----------------------------
        protected void SetDate()
        {
            string sDate = "";

            // 勤怠締日 comes from the management table. A null or empty value means month-end closing,
            // stored as "99".
            sDate = Global.getdata_managementTable("勤怠締日");
            if (sDate == null || sDate == "") // 2015/5/14
            {
                sKintai_ShimeDay = "99";    // 当月末締
            }
            else
            {
                sKintai_ShimeDay = sDate;
            }
            // With month-end closing the next calendar month is selected. A run in month 5 selects
            // month 6, and a run in month 12 selects January of the next year.
            if (sKintai_ShimeDay == "99")
            {
                DateTime dt = DateTime.Now.AddMonths(1);

                // If the target year is not among cmbYear's three items, the year selection is
                // left as it was.
                for (int i = 0; i < cmbYear.Items.Count; i++)
                {
                    if (cmbYear.Items[i].ToString() == dt.Year.ToString())
                    {
                        cmbYear.SelectedIndex = i;
                        break;
                    }
                }
                // cmbMonth has no blank item, so month m is index m − 1.
                cmbMonth.SelectedIndex = dt.Month - 1;
            }
            else
            {
                DateTime dt = System.DateTime.Now;
                // For other closing days, the end of the current period is computed from the
                // selected year and month when SelectedText holds text, and otherwise from the
                // current yyyy/MM.
                if (cmbYear.SelectedText.ToString() != "" && cmbMonth.SelectedText.ToString() != "")
                {
                    sDate = Kintai_EndDay_Get(cmbYear.SelectedText.ToString() + "/" + cmbMonth.SelectedText.ToString());
                }
                else
                {
                    sDate = Kintai_EndDay_Get(dt.ToString("yyyy/MM"));
                }
                // dt2 is this month's closing day. The closing day has to be a valid day of the
                // current month for Parse to succeed.
                DateTime dt2 = DateTime.Parse(DateTime.Now.ToString("yyyy/MM/") + sKintai_ShimeDay);

                // If the period end reaches this month's closing day, the next month is selected;
                // otherwise the month after that. Example with closing day 20 and no 歩合給算出月_勤怠
                // shift: the end is this month's 20th, equal to dt2, so +1 month. With a shift of
                // 1, the end is last month's 20th, which is before dt2, so +2 months.
                if (DateTime.Parse(sDate) >= dt2)
                {
                    dt2 = dt2.AddMonths(1);
                }
                else
                {
                    dt2 = dt2.AddMonths(2); // 2019.01.24
                }

                for (int i = 0; i < cmbYear.Items.Count; i++)
                {
                    if (cmbYear.Items[i].ToString() == dt2.Year.ToString())
                    {
                        cmbYear.SelectedIndex = i;
                        break;
                    }
                }
                cmbMonth.SelectedIndex = dt2.Month - 1;
            }

        }


        /// <summary>
        /// Returns the first day of the attendance period for a yyyy/MM month as yyyy/MM/dd. It
        /// reads sKintai_ShimeDay, which is "99" until SetDate runs, and the 歩合給算出月_勤怠 setting.
        /// </summary>
        protected string Kintai_FirstDay_Get(string sDate)
        {

            string strDate2 = "";

            int lngkeishi = 0;  // 歩合給算出月

            string strMonth;

            DateTime dt;

            // A non-zero value shifts the month back by that many months. A non-numeric value
            // makes int.Parse throw.
            strMonth = Global.getdata_managementTable("歩合給算出月_勤怠");


            if (strMonth == null || strMonth == "" || strMonth == "0")
            {

                strDate2 = sDate + "/01";

            }

            else
            {

                lngkeishi = int.Parse(strMonth);

                strDate2 = sDate + "/01";

                dt = DateTime.Parse(strDate2);
                // For example, month 06 with a value of 1 becomes 05/01.
                dt = dt.AddMonths(lngkeishi * -1);

                strDate2 = dt.ToString("yyyy/MM/dd");       // 歩合給算出月を繰り下げた年月日

            }

            if (sKintai_ShimeDay == "99")
            {
                // 月1日
                sDate = strDate2;
            }
            else
            {
                // 前月締日の翌日
                dt = DateTime.Parse(strDate2);
                // For other closing days, take the closing day in the shifted month, go back one
                // month and add one day. Month 06 with closing day 20 gives 06/20 → 05/20 → 05/21.
                dt = DateTime.Parse(dt.ToString("yyyy/MM/") + int.Parse(sKintai_ShimeDay).ToString("00"));
                dt = dt.AddMonths(-1);
                dt = dt.AddDays(1);
                sDate = dt.ToString("yyyy/MM/dd");
            }
            
            // Parsing and formatting again brings both branches to the same yyyy/MM/dd form.
            dt = System.DateTime.Parse(sDate);
            sDate = dt.ToString("yyyy/MM/dd");

            return sDate;

        }



        /// <summary>
        /// Returns the last day of the attendance period for a yyyy/MM month. It uses the same
        /// month shift and closing day as Kintai_FirstDay_Get, so the two methods bound one period.
        /// </summary>
        protected string Kintai_EndDay_Get(string sDate)
        {
            string strDate2 = "";

            int lngkeishi = 0;  // 歩合給算出月

            string strMonth;

            DateTime dt;

            strMonth = Global.getdata_managementTable("歩合給算出月_勤怠");


            if (strMonth == null || strMonth == "" || strMonth == "0")
            {

                strDate2 = sDate + "/01";

            }

            else
            {

                // A non-numeric 歩合給算出月_勤怠 makes int.Parse throw here as well.
                lngkeishi = int.Parse(strMonth);

                dt = DateTime.Parse(sDate + "/01");
                dt = dt.AddMonths(lngkeishi * -1);

                strDate2 = dt.ToString("yyyy/MM/dd");       // 歩合給算出月を繰り下げた年月日

            }

            if (sKintai_ShimeDay == "99")
            {
                // 月の終わり
                dt = DateTime.Parse(strDate2);
                // For month-end closing, take the first of the shifted month, add one month and
                // subtract one day. For example, 02/01 → 03/01 → the last day of February.
                dt = dt.AddMonths(1);
                dt = dt.AddDays(-1);
                sDate = dt.ToString("yyyy/MM/dd");
            }
            else
            {
                dt = DateTime.Parse(strDate2);
                // For other closing days, the zero-padded closing day is appended to the shifted
                // month without parsing, so closing day 5 gives yyyy/MM/05. The string is not
                // checked against the month's length.
                sDate = dt.ToString("yyyy/MM/") + int.Parse(sKintai_ShimeDay).ToString("00");
            }

            return sDate;
        }
    }
}
