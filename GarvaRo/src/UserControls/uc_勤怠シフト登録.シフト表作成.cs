/*
 * Builds and edits a monthly shift grid for one shop. SetShift runs first. It works out the period
 * for the chosen year and month and adds one row per day. Column 0 gets the count of people at
 * work on the same day a year earlier. Column 1 gets the count of staff with a shift pattern that
 * day. Each staff column from index 2 on is filled from the shift table, empty cells get regular
 * holidays, and the grid is locked or unlocked before a value snapshot is taken for
 * DgvUpdateCheck. The two header-click handlers then apply the selected KintaKbn or pattern
 * ShiftSelect to a whole staff column or day row. The AddKin_* arrays are indexed by grid column
 * and day row and hold what is stored behind each cell, and RefreshMonthCompare recounts column 1
 * from AddKin_Kbn.
 */
#region    using句

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GarvaRo.Classes;

#endregion

namespace GarvaRo.UserControls
{
    public partial class uc_勤怠シフト登録 : uc_ベース用
    {
        #region    シフト表作成処理

        // シフト登録表作成
        private void SetShift()
        {

            // 年・月が未指定の場合はシフト取得期間を設定しない。
            if (cmbYear.Text == "" || cmbMonth.Text == "") { return; }

            // ｽﾀｯﾌが登録されていない場合、ｼﾌﾄは作らない
            if (dgv.Columns.Count < 3) return;

            #region 事前チェック


            //
            // 対象年月の設定
            //
            if (cmbYear.Text != "" && cmbMonth.Text != "")
            {
                // 取得期間(開始)
                sDate_Start = Kintai_FirstDay_Get(cmbYear.Text + "/" + cmbMonth.Text);
                // 取得期間(終了)
                sDate_End = Kintai_EndDay_Get(cmbYear.Text + "/" + cmbMonth.Text);
                // 取得期間 画面表示
                lblRange.Text = sDate_Start + " ～ " + sDate_End;
                // 取得期間内のカウントを取得
                iDate_Cnt = (int)(DateTime.Parse(sDate_End) - DateTime.Parse(sDate_Start)).TotalDays + 1;
            }


            //
            // 設定用変数定義
            //
            DataTable dt = new DataTable();
            // These three holders are created again before every query below, so each SelectSQL
            // call gets an empty table and its own parameter list.
            List<SqlParameter> param_list = new List<SqlParameter>();
            StringBuilder StrSql = new StringBuilder();


            #endregion

            #region 初期化処理

            //
            // データグリッドビュー初期化
            //
            dgv.Rows.Clear();


            //
            // 日付表示
            //
            for (int m = 0; m < iDate_Cnt; m++)
            {
                // 行追加
                dgv.Rows.Add();

                // The row header shows the date of day m in the period, as month/day with the
                // short weekday name of the current culture. The click handlers refuse a row whose
                // header text is empty.
                DataGridViewRowHeaderCell cell = dgv.Rows[m].HeaderCell;
                cell.Value = DateTime.Parse(sDate_Start).AddDays((double)m).ToString("MM/dd(ddd)");

                // Columns 0 and 1 are the two count columns. They get a fixed background, right
                // alignment and a larger font, which sets them apart from the staff columns from
                // index 2 on.
                dgv[0, m].Style.BackColor = Color.FromArgb(99, 243, 148);
                dgv[0, m].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgv[0, m].Style.Font = new System.Drawing.Font("Meiryo UI", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));

                dgv[1, m].Style.BackColor = Color.FromArgb(99, 243, 148);
                dgv[1, m].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgv[1, m].Style.Font = new System.Drawing.Font("Meiryo UI", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));

                // Every cell starts as an empty string, not null. The regular-holiday pass later
                // treats an empty cell as free, and only free cells get 定休日.
                for (int n = 0; n < dgv.Columns.Count; n++)
                {
                    dgv[n, m].Value = "";
                }
            }


            //
            // 配列初期化
            //
            for (int i = 0; i < MaxStaff; i++)
            {
                // The clear covers MaxStaff by MaxDay slots. The rest of the file indexes the
                // arrays as [grid column, day row], so staff columns take indexes from 2 on and
                // the two count columns leave slots 0 and 1 unused.
                for (int j = 0; j < MaxDay; j++)
                {
                    AddKin_Kbn[i, j] = "";
                    AddKin_StartTime[i, j] = "";
                    AddKin_EndTime[i, j] = "";
                    AddKin_HelpCd[i, j] = "";
                    AddKin_HelpNm[i, j] = "";
                }
            }


            //
            // 前年のシフトをデータベースから取得する
            //
            for (int j = 0; j < dgv.Rows.Count; j++)
            {
                // Fresh holders are needed for each day, because SelectSQL fills the table it is
                // given, and each query must start from an empty table and its own parameter list.
                dt = new DataTable();
                param_list = new List<SqlParameter>();
                StrSql = new StringBuilder();

                // This is the same day of the period one year back. AddYears moves a 29 February
                // to 28 February, so that row counts the prior year's 28th.
                DateTime wDate = DateTime.Parse(sDate_Start).AddDays((double)j).AddYears(-1);

                StrSql.Append(@"
SELECT
    COUNT(*) AS 人数
FROM
    勤怠テーブル WITH(NOLOCK) 
WHERE
    年月日 = @年月日 AND 
    TENCD = @店舗コード AND
    出社 = '1'
");

                param_list.Add(Utility.SqlParameterCreate(new SqlParameter("年月日", SqlDbType.VarChar), wDate));
                param_list.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode));

                Utility.SelectSQL(StrSql,               // SQL文
                                  dt,                   // 格納先データテーブル
                                  param_list);          // パラメータリスト
                // COUNT(*) always returns exactly one row, so Rows[0] is present even when nobody
                // came in. Column 0 becomes the number of rows with 出社 = '1' for this shop on that
                // prior-year day.
                dgv[0, j].Value = dt.Rows[0]["人数"].ToString();
            }

            // At this point every AddKin_Kbn slot was just cleared, so this call sets column 1 to
            // 0 on every day row until the shifts are loaded.
            RefreshMonthCompare();

            #endregion

            #region シフトの初期表示

            // 取得用テーブルとパラメータリストの初期化
            dt = new System.Data.DataTable();
            // Each staff iteration below creates these holders again, so the values set here are
            // replaced before their first use.
            param_list = new List<SqlParameter>();
            StrSql = new StringBuilder();


            //
            // スタッフをもとに1名づつシフトを取得する
            //
            for (int j = 2; j < dgv.Columns.Count; j++)
            {

                // 初期化
                StrSql = new StringBuilder();   // SQL文（テキストだから注意）
                dt = new DataTable();           // 取得用テーブル
                param_list = new List<SqlParameter>();

                //--
                //-- シフトの取得
                //--
                StrSql.Append(@"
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
"
                );

                // 変数初期化
                dt = new DataTable();           // 取得用テーブルの初期化
                param_list = new List<SqlParameter>();

                // The period bounds go in as text, and both ends are inclusive. Rows come back in
                // date order, one staff member at a time.
                param_list.Add(Utility.SqlParameterCreate(new SqlParameter("年月日開始", SqlDbType.VarChar), sDate_Start));
                param_list.Add(Utility.SqlParameterCreate(new SqlParameter("年月日終了", SqlDbType.VarChar), sDate_End));
                param_list.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode));
                // The column Tag holds the staff code that the column stands for. Columns 0 and 1
                // are skipped because the loop starts at 2.
                param_list.Add(Utility.SqlParameterCreate(new SqlParameter("スタッフコード", SqlDbType.VarChar), dgv.Columns[j].Tag.ToString()));

                Utility.SelectSQL(StrSql,               // SQL文
                                  dt,                   // 格納先データテーブル
                                  param_list);          // パラメータリスト

                // 取得したデータをシフトデータグリッドビューへセットする

                for (int k = 0; k < dt.Rows.Count; k++)
                {
                    // 取得日
                    DateTime wDate1 = DateTime.Parse(dt.Rows[k]["年月日"].ToString());  //現年シフトを取得


                    // The row index is found by walking the period day by day and comparing it
                    // with the row's date. The AddKin_* arrays and the cell use that index c.
                    for (int c = 0; c < iDate_Cnt; c++)
                    {

                        // 日付判断
                        DateTime wDate2 = DateTime.Parse(sDate_Start).AddDays((double)c);

                        // A match fills cell [j, c]. The text is built in layers: a pattern name
                        // or a trip label first, then a holiday label that may overwrite it, then
                        // the time range appended after a line break.
                        if (wDate2 == wDate1)
                        {
                            // A non-empty pattern code wins over the trip flag. Only the code goes
                            // into AddKin_Kbn, so only pattern days count in column 1. A trip day
                            // leaves AddKin_Kbn empty.
                            if (dt.Rows[k]["基準時間コード"].ToString() != "")
                            {

                                // コード
                                AddKin_Kbn[j, c] = dt.Rows[k]["基準時間コード"].ToString();

                                // 文字
                                dgv[j, c].Value = GetShiftPatternName(dt.Rows[k]["基準時間コード"].ToString());
                            }
                            else if (dt.Rows[k]["出張"].ToString() == "1")
                            {
                                // 文字
                                dgv[j, c].Value = "出張/ヘルプ";
                                // 背景色を赤に
                                dgv[j, c].Style.BackColor = COLOR_TRIP;
                            }

                            // In p_Tiptop mode 出社 = 1 with 公休 = 1 shows 公休出社, 出社 = 0 with 公休 = 1
                            // shows 公休, and otherwise 有休 is checked. These labels replace any
                            // pattern name set above, but AddKin_Kbn keeps the code.
                            if (p_Tiptop)
                            {
                                if (dt.Rows[k]["出社"].ToString() == "1" && dt.Rows[k]["公休"].ToString() == "1")
                                {
                                    // 文字
                                    dgv[j, c].Value = "公休出社";
                                    // 背景色を赤に
                                    dgv[j, c].Style.BackColor = this.COLOR_PAID_HOLIDAY_WORK;
                                }
                                else if (dt.Rows[k]["出社"].ToString() == "0" && dt.Rows[k]["公休"].ToString() == "1")
                                {
                                    // 文字
                                    dgv[j, c].Value = "公休";
                                    // 背景色を赤に
                                    dgv[j, c].Style.BackColor = this.COLOR_PUBLIC_HOLIDAY;
                                }
                                else if (dt.Rows[k]["有休"].ToString() == "1")
                                {
                                    // 文字
                                    dgv[j, c].Value = "有休";
                                    // 背景色を赤に
                                    dgv[j, c].Style.BackColor = this.COLOR_PAID_HOLIDAY;
                                }
                            }
                            else
                            {
                                // Outside p_Tiptop mode 公休 is checked before 有休, and 出社 is
                                // ignored.
                                if (dt.Rows[k]["公休"].ToString() == "1")
                                {
                                    // 文字
                                    dgv[j, c].Value = "公休";
                                    // 背景色を赤に
                                    dgv[j, c].Style.BackColor = this.COLOR_PUBLIC_HOLIDAY;
                                }
                                else if (dt.Rows[k]["有休"].ToString() == "1")
                                {
                                    // 文字
                                    dgv[j, c].Value = "有休";
                                    // 背景色を赤に
                                    dgv[j, c].Style.BackColor = this.COLOR_PAID_HOLIDAY;
                                }
                            }


                            // 出社時間
                            if (dt.Rows[k]["出社時間"].ToString() != "")
                            {
                                // The time is appended after a line break. For example, pattern
                                // name "A" with a start at 9:00 and an end at 18:00 ends up as
                                // "A", a new line, then "09:00～18:00". When 退社時間 is empty the text
                                // ends with "～".
                                dgv[j, c].Value = dgv[j, c].Value + Environment.NewLine + DateTime.Parse(dt.Rows[k]["出社時間"].ToString()).ToString("HH:mm") + "～";
                                AddKin_StartTime[j, c] = DateTime.Parse(dt.Rows[k]["出社時間"].ToString()).ToString("HH:mm");

                                // 退社時間
                                if (dt.Rows[k]["退社時間"].ToString() != "")
                                {
                                    dgv[j, c].Value = dgv[j, c].Value + DateTime.Parse(dt.Rows[k]["退社時間"].ToString()).ToString("HH:mm");
                                    // An end time is only read when a start time exists, so
                                    // AddKin_EndTime stays empty for a row that has only an end
                                    // time.
                                    AddKin_EndTime[j, c] = DateTime.Parse(dt.Rows[k]["退社時間"].ToString()).ToString("HH:mm");
                                }
                            }

                            // ヘルプ
                            if (dt.Rows[k]["TENCD_HELP"].ToString() != "")
                            {
                                // The help shop code and its name are kept for the day. The name
                                // comes from a separate lookup query for each row that has a help
                                // code.
                                AddKin_HelpCd[j, c] = dt.Rows[k]["TENCD_HELP"].ToString();
                                AddKin_HelpNm[j, c] = GetAnotherShopName(dt.Rows[k]["TENCD_HELP"].ToString());
                            }

                            // The scan of days stops at the first match, so each result row fills
                            // at most one cell.
                            break;
                        }
                    }
                }
            }

            #endregion

            #region 前年のシフトをデータベースから再取得する

            // The prior-year count runs again over every day row after the shift load. It writes
            // column 0 with the same query and parameters as the first pass.
            for (int j = 0; j < dgv.Rows.Count; j++)
            {
                dt = new DataTable();
                param_list = new List<SqlParameter>();
                StrSql = new StringBuilder();

                DateTime wDate = DateTime.Parse(sDate_Start).AddDays((double)j).AddYears(-1);

                StrSql.Append(@"
SELECT
    COUNT(*) AS 人数
FROM
    勤怠テーブル WITH(NOLOCK) 
WHERE
    年月日 = @年月日 AND 
    TENCD = @店舗コード AND
    出社 = '1'
");

                param_list.Add(Utility.SqlParameterCreate(new SqlParameter("年月日", SqlDbType.VarChar), wDate));
                param_list.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode));

                Utility.SelectSQL(StrSql,               // SQL文
                                  dt,                   // 格納先データテーブル
                                  param_list);          // パラメータリスト
                dgv[0, j].Value = dt.Rows[0]["人数"].ToString();
            }


            // AddKin_Kbn now holds the loaded pattern codes, so column 1 shows the real number of
            // pattern shifts per day.
            RefreshMonthCompare();
            #endregion


            #region 定休日表示

            // 初期化
            StrSql = new StringBuilder();   // SQL文（テキストだから注意）
            // Regular holidays are applied last among the data passes. This order lets them fill
            // only the cells that the shift load left empty.
            dt = new DataTable();           // 取得用テーブル
            param_list = new List<SqlParameter>();

            //--
            //-- 定休日取得
            //--
            StrSql.Append(@"
SELECT
    *
FROM
    定休日登録テーブル WITH(NOLOCK)
WHERE
    CONVERT(CHAR(10), 定休日, 111) >= @定休日開始 AND
    CONVERT(CHAR(10), 定休日, 111) <= @定休日終了
"
                );

            // The query compares the holiday date as yyyy/mm/dd text (CONVERT style 111), so the
            // bounds must be in the same text form for the range to match. The query filters by
            // date only, with no shop condition.
            param_list.Add(Utility.SqlParameterCreate(new SqlParameter("定休日開始", SqlDbType.VarChar), sDate_Start));
            param_list.Add(Utility.SqlParameterCreate(new SqlParameter("定休日終了", SqlDbType.VarChar), sDate_End));

            Utility.SelectSQL(StrSql,               // SQL文
                              dt,                   // 格納先データテーブル
                              param_list);          // パラメータリスト

            // 取得した定休日情報をシフトデータグリッドビューへセットする
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                // 取得日
                DateTime wDate1 = DateTime.Parse(dt.Rows[j]["定休日"].ToString());

                // Each holiday date is matched to its day row the same way shifts were, by walking
                // the period from sDate_Start.
                for (int c = 0; c < iDate_Cnt; c++)
                {
                    // 日付判断
                    DateTime wDate2 = DateTime.Parse(sDate_Start).AddDays((double)c);
                    if (wDate2 == wDate1)
                    {
                        // 日付が一致したので設定
                        for (int k = 2; k < dgv.Columns.Count; k++)
                        {
                            // Only cells with no text get 定休日. A cell that already shows a shift,
                            // a holiday or a time keeps it. The clears drop anything stored behind
                            // an empty cell, such as a help code loaded without any label.
                            if (dgv[k, c].Value == null || dgv[k, c].Value.ToString() == "")
                            {
                                // 既存のシフト情報を消去
                                AddKin_Kbn[k, c] = "";
                                AddKin_StartTime[k, c] = "";
                                AddKin_EndTime[k, c] = "";
                                AddKin_HelpCd[k, c] = "";
                                AddKin_HelpNm[k, c] = "";

                                // 文字
                                dgv[k, c].Value = "定休日";
                                // 定休日とわかるように背景色も変更しておく
                                dgv[k, c].Style.BackColor = this.COLOR_REGULAR_HOLIDAY;
                            }
                        }
                    }
                }
            }

            #endregion

            #region ＴＩＰＴＯＰ
            // In p_Tiptop mode a period counts as confirmed when any shift row for this shop in
            // the period has FLG = '1'.
            if (p_Tiptop)
            {

                //
                // データベースから登録データを取得する
                //
                StrSql = new StringBuilder();   // SQL文（テキストだから注意）
                dt = new DataTable();           // 取得用テーブル
                param_list = new List<SqlParameter>();

                // Any row for this shop in the period with FLG='1' shows the period as
                // confirmed.
                StrSql.Append(@"
SELECT
    *
FROM
    勤怠テーブル_シフト WITH(NOLOCK)
WHERE
    年月日 >= @年月日開始 AND
    年月日 <= @年月日終了 AND
    TENCD = @店舗コード AND
    FLG = '1'
");

                param_list.Add(Utility.SqlParameterCreate(new SqlParameter("年月日開始", SqlDbType.VarChar), sDate_Start));
                param_list.Add(Utility.SqlParameterCreate(new SqlParameter("年月日終了", SqlDbType.VarChar), sDate_End));
                param_list.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode));

                Utility.SelectSQL(StrSql,               // SQL文
                                  dt,                   // 格納先データテーブル
                                  param_list);          // パラメータリスト

                // In the confirmed state the confirm button is hidden, the grid is read-only and
                // both panels are disabled. F1 becomes the 修正 key while F3 and F5 are off. Both
                // header-click handlers return early when btnF3 is disabled, which blocks bulk
                // edits.
                if (dt.Rows.Count > 0)
                {
                    //
                    //　確定済みを表示
                    //
                    btnConfirm.Visible = false;
                    lblConfirmed.Visible = true;
                    dgv.ReadOnly = true;
                    pnlContent.Enabled = false;
                    pnlSelected.Enabled = false;

                    btnF1.Enabled = true;
                    btnF1.Text = "F1 修正";
                    btnF3.Enabled = false;
                    btnF5.Enabled = false;
                }
                else
                {
                    //
                    //　確定ボタンを表示
                    //
                    btnConfirm.Visible = true;
                    lblConfirmed.Visible = false;
                    dgv.ReadOnly = false;
                    pnlContent.Enabled = true;
                    pnlSelected.Enabled = true;

                    btnF1.Enabled = false;
                    btnF1.Text = "";
                    btnF3.Enabled = true;
                    btnF5.Enabled = true;
                }


                //
                // パターン記号の色
                //
                // 確定済みのシフトであれば文字色を灰色にする
                int iRow = 0;
                int iCol = 0;
                // The 20 pattern cells are walked as rows of five columns. i = 0 to 4 is row 0,
                // and i = 5 moves to row 1 column 0, and so on up to row 3 column 4.
                for (int i = 0; i < 20; i++) 
                {
                    // The colour follows pnlContent.Enabled as set just above: gray when
                    // confirmed, black when open.
                    if (!pnlContent.Enabled) 
                    {
                        // 確定済みのとき、文字色を灰色にする
                        dgvShiftPattern[iCol, iRow].Style.ForeColor = Color.Gray;
                    }
                    else
                    {
                        // 未確定のとき、文字色を元に戻す
                        dgvShiftPattern[iCol, iRow].Style.ForeColor = Color.Black;
                    }

                    iCol = iCol + 1;
                    if (iCol > 4)
                    {
                        iRow = iRow + 1;
                        iCol = 0;
                    }
                }

            }
            #endregion

            #region 過去シフトの加工

            // This step runs only when lblConfirmed is hidden. Outside p_Tiptop mode the label is
            // not set in this method, so whatever state it already has decides.
            if (!lblConfirmed.Visible)
            {

                // Today is turned into midnight by formatting and parsing it again, so only a
                // period whose last day is before today gets locked. A period ending today stays
                // editable.
                if (DateTime.Parse(sDate_End) < DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd")))
                {
                    // 当日より過去のシフトについては、編集不能とする。

                    // 前月シフトの場合
                    dgv.ReadOnly = true;
                    pnlContent.Enabled = false;
                    pnlSelected.Enabled = false;
                    btnF1.Enabled = false;
                    btnF3.Enabled = false;
                    btnF5.Enabled = false;

                    // パターン記号の色
                    int iRow = 0;
                    int iCol = 0;
                    for (int i = 0; i < 20; i++)
                    {
                        dgvShiftPattern[iCol, iRow].Style.ForeColor = Color.Gray;

                        iCol = iCol + 1;
                        if (iCol > 4)
                        {
                            iRow = iRow + 1;
                            iCol = 0;
                        }
                    }

                }
                else
                {
                    // 当日以降のシフトについては、編集可能
                    dgv.ReadOnly = false;
                    // An open period re-enables F3 and F5, which turns the header-click bulk edits
                    // back on.
                    pnlContent.Enabled = true;
                    pnlSelected.Enabled = true;
                    // btnF1 is left as set above.
                    btnF3.Enabled = true;
                    btnF5.Enabled = true;

                    // パターン記号の色
                    int iRow = 0;
                    int iCol = 0;
                    for (int i = 0; i < 20; i++)
                    {
                        dgvShiftPattern[iCol, iRow].Style.ForeColor = Color.Black;

                        iCol = iCol + 1;
                        if (iCol > 4)
                        {
                            iRow = iRow + 1;
                            iCol = 0;
                        }
                    }
                }

            }

            #endregion

            // シフト表作成のあと、カレントセルを取り消しておく。
            dgv.CurrentCell = null;

            // The snapshot is taken after every pass, so DgvUpdateCheck compares later edits
            // against the grid exactly as loaded.
            SetDgvCopy();
        }

        private void SetDgvCopy()
        {
            // Each call creates a new hidden grid of the same size. Only cell values are copied,
            // not styles and not the AddKin_* arrays. Turning off the new-row line keeps the row
            // count equal to the number of rows added.
            dgvCopy = new DataGridView { AllowUserToAddRows = false };
            dgvCopy.Rows.Clear();
            dgvCopy.Columns.Clear();

            for (int i = 0; i < dgv.Columns.Count; i++)
                dgvCopy.Columns.Add("clm" + i.ToString(), "");
            for (int i = 0; i < dgv.Rows.Count; i++)
                dgvCopy.Rows.Add();

            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    dgvCopy[j, i].Value = dgv[j, i].Value;
                }
            }
        }

        /// <summary>
        /// Returns true when a change is found: no snapshot yet, a different row or column count,
        /// or any cell whose text differs. A null value counts as "", so null against "" is no
        /// change. Colours and the AddKin_* arrays are not compared.
        /// </summary>
        private bool DgvUpdateCheck()
        {
            if (dgvCopy == null || dgv == null) return true;
            if (dgvCopy.Rows.Count != dgv.Rows.Count) return true;
            if (dgvCopy.Columns.Count != dgv.Columns.Count) return true;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    string strBefore = "";
                    string strAfter = "";
                    if (dgvCopy[j, i].Value != null) strBefore = dgvCopy[j, i].Value.ToString();
                    if (dgv[j, i].Value != null) strAfter = dgv[j, i].Value.ToString();
                    if (strBefore != strAfter) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For each day row, column 1 is set to the number of staff columns whose AddKin_Kbn is
        /// non-empty. For example, with three staff on a day where two have a pattern and one has
        /// 公休, the count is 2, because holiday and trip days store an empty code.
        /// </summary>
        private void RefreshMonthCompare()
        {
            for (int j = 0; j < dgv.Rows.Count; j++)
            {
                dgv[1, j].Value = 0;
                int wCnt = 0;

                for (int k = 2; k < dgv.Columns.Count; k++)
                {
                    if (AddKin_Kbn[k, j] != null && AddKin_Kbn[k, j] != "") wCnt++;  
                }

                dgv[1, j].Value = wCnt;
            }
        }

        // シフト記号名
        private string GetShiftPatternName(string code)
        {
            // Looks through the 20 pattern slots, and the first matching code wins. It returns ""
            // when no slot matches, and the loaded cell then shows only the time part.
            for (int i = 0; i < 20; i++)
                if (ShiftCode[i] == code) return ShiftName[i];

            return "";
        }

        // シフト開始時間
        private string GetShiftPatternStart(string code)
        {
            // Same search as GetShiftPatternName, returning the start time of the first matching
            // slot, or "" when none matches.
            for (int i = 0; i < 20; i++)
                if (ShiftCode[i] == code) return ShiftStart[i];

            return "";
        }

        // シフト終了時間
        private string GetShiftPatternEnd(string code)
        {
            // Same search again, returning the end time of the first matching slot, or "" when
            // none matches.
            for (int i = 0; i < 20; i++)
                if (ShiftCode[i] == code) return ShiftEnd[i];

            return "";
        }

        /// <summary>
        /// Looks up the name in 他店舗マスタ by 会員番号 and returns "" when there is no row. The first row
        /// wins if several match.
        /// </summary>
        private string GetAnotherShopName(string code)
        {
            string result = "";

            // 初期化
            StringBuilder StrSql = new StringBuilder();   // SQL文（テキストだから注意）
            DataTable dt = new DataTable();           // 取得用テーブル
            List<SqlParameter> param_list = new List<SqlParameter>();

            //--
            //-- 他店舗名取得
            //--
            StrSql.Append(@" SELECT 会員名 FROM 他店舗マスタ WITH(NOLOCK) WHERE 会員番号 = @会員番号 ");

            param_list.Add(Utility.SqlParameterCreate(new SqlParameter("会員番号", SqlDbType.VarChar), code));

            Utility.SelectSQL(StrSql,               // SQL文
                              dt,                   // 格納先データテーブル
                              param_list);          // パラメータリスト

            if (dt.Rows.Count > 0)
                result = dt.Rows[0]["会員名"].ToString();
            return result;
        }

        // スタッフのｷﾘﾙｸ
        private void dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Bulk edits are only allowed while F3 is enabled. SetShift turns F3 off for confirmed
            // periods and for periods before today.
            if (!(btnF3.Enabled)) return;

            int i = 0;

            // スタッフは100名以上を予定
            // dgv.Columns[i].HeaderText = Tag(スタッフコード) +スタッフ名
            i = e.ColumnIndex;
            // A header outside any column gives a negative index. A column with empty header text
            // is not treated as a staff column.
            if (i < 0) return;
            if (dgv.Columns[i].HeaderText == "") return;

            // 未選択・定休日・時間変更は一括登録しない
            if (KintaKbn == Global.enumKintaKbn.なし
                || KintaKbn == Global.enumKintaKbn.定休日
                || KintaKbn == Global.enumKintaKbn.時間変更) return;

            // 他店舗従業者かどうかチェック
            // 自店従業者のみ有休・公休の登録ができる
            if (dgv.Columns[i].Tag.ToString().Substring(0, 10) != Global.g_ShopCode)
            {
                // The first ten characters of the column Tag are compared with the shop code, so
                // the Tag must be at least ten characters long. A mismatch marks staff from
                // another shop.
                string wMsg = "";
                switch (KintaKbn)
                {
                    case Global.enumKintaKbn.公休:
                        wMsg = "他店舗従業者の公休登録はできません。"; break;
                    case Global.enumKintaKbn.有休:
                        wMsg = "他店舗従業者の有休登録はできません。"; break;
                    case Global.enumKintaKbn.出張:
                        wMsg = "他店舗従業者の出張/ヘルプ登録はできません。"; break;
                    case Global.enumKintaKbn.TIPTOP有休:
                        wMsg = "他店舗従業者の有休登録はできません。"; break;
                }
                // 取消 and plain shift patterns produce no message and go on for other-shop staff.
                if (wMsg != "")
                {
                    // For another shop's staff, 公休, 有休, TIPTOP有休 and 出張 stop the whole column with
                    // a warning, and nothing is changed.
                    MessageBox.Show(wMsg, "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            //
            // 当日以前は、削除のみ可能
            //
            for (int j = 0; j < dgv.Rows.Count; j++)
            {
                // 未来日ならコードを設定OK。過度日でも条件によればコードを設定OK

                if (Global.g_TreatKind == "DORRIRIA" || p_KintaiShifuto_Today)
                {
                    // 変更 【過去日でも変更できるように】 2018/04/05

                    if (DateTime.Parse(sDate_Start).AddDays(j) < DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd"))) continue;
                }
                else
                {
                    // Without DORRIRIA or p_KintaiShifuto_Today, today is also skipped. With
                    // either one, today is editable and only earlier days are skipped.
                    if (DateTime.Parse(sDate_Start).AddDays(j) <= DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd"))) continue;
                }
                // Cells on skipped days keep their old fore colour. Every cell that is written
                // gets black text here.
                dgv[i, j].Style.ForeColor = Color.Black;


                // 取消は一括で
                if (KintaKbn == Global.enumKintaKbn.取消)
                {
                    // 取消 clears the label, the colour and all five stored values. That includes
                    // the help code, which the other kinds may keep.
                    dgv[i, j].Value = "";
                    dgv[i, j].Style.BackColor = COLOR_NORMAL;
                    AddKin_Kbn[i, j] = "";               // 勤怠診断区分を空白にする。
                    AddKin_StartTime[i, j] = ""; // 出社時間を空白にする。
                    AddKin_EndTime[i, j] = ""; // 退社時間を空白にする。
                    AddKin_HelpCd[i, j] = "";
                    AddKin_HelpNm[i, j] = "";
                }
                else
                {
                    // 出張/ヘルプは無条件に解除する。
                    if (KintaKbn != Global.enumKintaKbn.出張)
                    {
                        // Any kind other than 出張 clears the help shop and the selected-trip label.
                        // Choosing 出張 keeps an existing help code on the cell.
                        lblSelectedTrip.Text = "";
                        AddKin_HelpCd[i, j] = "";
                        AddKin_HelpNm[i, j] = "";
                    }


                    // 公休･有休は現在の表示に関係なく登録する
                    if (KintaKbn == Global.enumKintaKbn.公休
                        || KintaKbn == Global.enumKintaKbn.有休
                        || KintaKbn == Global.enumKintaKbn.出張
                        || KintaKbn == Global.enumKintaKbn.定休日
                        || KintaKbn == Global.enumKintaKbn.TIPTOP有休)
                    {
                        // Holiday and trip kinds first clear the cell and its code and times.
                        // AddKin_Kbn stays empty afterwards, so these days do not count in column
                        // 1.
                        dgv[i, j].Value = "";
                        dgv[i, j].Style.BackColor = COLOR_NORMAL;
                        AddKin_Kbn[i, j] = "";               // 勤怠診断区分を空白にする。
                        AddKin_StartTime[i, j] = ""; // 出社時間を空白にする。
                        AddKin_EndTime[i, j] = ""; // 退社時間を空白にする。
                        switch (KintaKbn)
                        {
                            case Global.enumKintaKbn.公休:
                                dgv[i, j].Value = "公休";
                                dgv[i, j].Style.BackColor = COLOR_PUBLIC_HOLIDAY;
                                break;

                            case Global.enumKintaKbn.有休:

                                // When the treat kind is "PROGRESS", choosing 有休 writes 公休出社 with
                                // its colour. Otherwise it writes 有休.
                                if(Global.g_TreatKind == "PROGRESS")
                                {
                                    dgv[i, j].Value = "公休出社";
                                    dgv[i, j].Style.BackColor = COLOR_PAID_HOLIDAY_WORK;
                                }
                                else
                                { 
                                    dgv[i, j].Value = "有休";
                                    dgv[i, j].Style.BackColor = COLOR_PAID_HOLIDAY;
                                }
                                break;

                            case Global.enumKintaKbn.出張:
                                dgv[i, j].Value = "出張/ヘルプ";
                                dgv[i, j].Style.BackColor = COLOR_TRIP;
                                break;

                            case Global.enumKintaKbn.定休日:
                                dgv[i, j].Value = "定休日";
                                dgv[i, j].Style.BackColor = COLOR_REGULAR_HOLIDAY;
                                break;
                            // TIPTOP有休 is displayed as 有休.
                            case Global.enumKintaKbn.TIPTOP有休:
                                dgv[i, j].Value = "有休";
                                dgv[i, j].Style.BackColor = COLOR_PAID_HOLIDAY;
                                break;
                        }
                    }

                    // シフトの場合
                    else
                    {
                        // A shift pattern writes the name, a line break and the start～end times
                        // from slot ShiftSelect. It also stores the code and times, so the day
                        // counts in column 1.
                        dgv[i, j].Style.BackColor = COLOR_NORMAL;
                        dgv[i, j].Value = ShiftName[ShiftSelect] + Environment.NewLine + ShiftStart[ShiftSelect] + "～" + ShiftEnd[ShiftSelect];
                        // The stored code is the raw pattern code, as the load pass keeps it.
                        AddKin_Kbn[i, j] = ShiftCode[ShiftSelect];               // 勤怠診断区分
                        AddKin_StartTime[i, j] = ShiftStart[ShiftSelect]; // 出社時間
                        AddKin_EndTime[i, j] = ShiftEnd[ShiftSelect]; // 退社時間
                    }
                }
            }
            // Recounts column 1 for every row after the column edit.
            RefreshMonthCompare();
        }

        // 日付のｷﾘﾙｸ
        private void dgv_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Uses the same F3 gate as the column handler, so confirmed or past periods ignore
            // row-header clicks.
            if (!(btnF3.Enabled)) return;

            int i = 0;

            i = e.RowIndex;
            if (i < 0) return;
            // Row headers hold the date text set in SetShift. A row whose header text is empty is
            // ignored.
            if (dgv.Rows[i].HeaderCell.Value.ToString() == "") return;

            // 未選択・定休日・時間変更は一括登録しない
            if (KintaKbn == Global.enumKintaKbn.なし
                || KintaKbn == Global.enumKintaKbn.定休日
                || KintaKbn == Global.enumKintaKbn.時間変更) return;

            // 当日以前は、削除のみ可能
            if (Global.g_TreatKind == "DORRIRIA" || p_KintaiShifuto_Today)
            {
                // 変更 【過去日でも変更できるように】 2018/04/05

                if (DateTime.Parse(sDate_Start).AddDays(i) < DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd"))) return;
            }
            else
            {
                // The same date rule as the column click, applied once to the clicked row: past
                // days are refused, and today is refused too unless the treat kind is "DORRIRIA"
                // or p_KintaiShifuto_Today is set.
                if (DateTime.Parse(sDate_Start).AddDays(i) <= DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd"))) return;
            }

            for (int k = 2; k < dgv.Columns.Count; k++)
            {
                // Unlike the column click, other-shop staff are skipped silently here for 公休, 有休,
                // TIPTOP有休 and 出張. Their cells stay as they are while the rest of the row is
                // written.
                dgv[k, i].Style.ForeColor = Color.Black;

                // 取消は一括で
                if (KintaKbn == Global.enumKintaKbn.取消)
                {
                    dgv[k, i].Value = "";
                    dgv[k, i].Style.BackColor = COLOR_NORMAL;
                    AddKin_Kbn[k, i] = "";               // 勤怠診断区分を空白にする。
                    AddKin_StartTime[k, i] = ""; // 出社時間を空白にする。
                    AddKin_EndTime[k, i] = ""; // 退社時間を空白にする。
                    AddKin_HelpCd[k, i] = "";
                    AddKin_HelpNm[k, i] = "";
                }
                else
                {
                    // 他店舗従業者かどうかチェック
                    // 自店従業者のみ有休・公休の登録ができる
                    if ((KintaKbn == Global.enumKintaKbn.公休
                        || KintaKbn == Global.enumKintaKbn.有休
                        || KintaKbn == Global.enumKintaKbn.TIPTOP有休
                        || KintaKbn == Global.enumKintaKbn.出張)
                        && dgv.Columns[k].Tag.ToString().Substring(0, 10) != Global.g_ShopCode) continue;

                    // 出張/ヘルプは無条件に解除する。
                    if (KintaKbn != Global.enumKintaKbn.出張)
                    {
                        lblSelectedTrip.Text = "";
                        AddKin_HelpCd[k, i] = "";
                        AddKin_HelpNm[k, i] = "";
                    }


                    // 公休･有休は現在の表示に関係なく登録する
                    if (KintaKbn == Global.enumKintaKbn.公休
                        || KintaKbn == Global.enumKintaKbn.有休
                        || KintaKbn == Global.enumKintaKbn.TIPTOP有休
                        || KintaKbn == Global.enumKintaKbn.出張
                        || KintaKbn == Global.enumKintaKbn.定休日)
                    {
                        // Same reset and labelling as the column handler. The stored code stays
                        // empty, so a holiday or trip day adds nothing to column 1.
                        dgv[k, i].Value = "";
                        dgv[k, i].Style.BackColor = COLOR_NORMAL;
                        AddKin_Kbn[k, i] = "";               // 勤怠診断区分を空白にする。
                        AddKin_StartTime[k, i] = ""; // 出社時間を空白にする。
                        AddKin_EndTime[k, i] = ""; // 退社時間を空白にする。
                        switch (KintaKbn)
                        {
                            case Global.enumKintaKbn.公休:
                                dgv[k, i].Value = "公休";
                                dgv[k, i].Style.BackColor = COLOR_PUBLIC_HOLIDAY;
                                break;

                            case Global.enumKintaKbn.有休:

                                // The "PROGRESS" treat kind again turns the 有休 choice into 公休出社.
                                if (Global.g_TreatKind == "PROGRESS")
                                {
                                    dgv[k, i].Value = "公休出社";
                                    dgv[k, i].Style.BackColor = COLOR_PAID_HOLIDAY_WORK;
                                }
                                else
                                {
                                    dgv[k, i].Value = "有休";
                                    dgv[k, i].Style.BackColor = COLOR_PAID_HOLIDAY;
                                }
                                break;

                            case Global.enumKintaKbn.出張:
                                dgv[k, i].Value = "出張/ヘルプ";

                                dgv[k, i].Style.BackColor = COLOR_TRIP;
                                break;

                            case Global.enumKintaKbn.定休日:
                                dgv[k, i].Value = "定休日";
                                dgv[k, i].Style.BackColor = COLOR_REGULAR_HOLIDAY;
                                break;

                            case Global.enumKintaKbn.TIPTOP有休:
                                dgv[k, i].Value = "有休";
                                dgv[k, i].Style.BackColor = COLOR_PAID_HOLIDAY;
                                break;
                        }
                    }

                    // シフトの場合
                    else
                    {
                        // Writes the selected pattern's text, code and times into this staff cell,
                        // the same way the column handler does.
                        dgv[k, i].Style.BackColor = COLOR_NORMAL;
                        dgv[k, i].Value = ShiftName[ShiftSelect] + Environment.NewLine + ShiftStart[ShiftSelect] + "～" + ShiftEnd[ShiftSelect];
                        AddKin_Kbn[k, i] = ShiftCode[ShiftSelect];               // 勤怠診断区分
                        AddKin_StartTime[k, i] = ShiftStart[ShiftSelect]; // 出社時間
                        AddKin_EndTime[k, i] = ShiftEnd[ShiftSelect]; // 退社時間
                    }
                }
            }
            // Recounts column 1 after the row edit. Only this row changed, but the whole grid is
            // recounted.
            RefreshMonthCompare();

        }

        #endregion

    }
}
