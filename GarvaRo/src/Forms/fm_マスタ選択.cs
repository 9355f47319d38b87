/*
 * Presents a modal, full-screen list picker whose rows come from one of several database tables,
 * chosen by the enumMasterSelect kind given to the constructor along with an optional filter
 * string. On Load, the kind picks header texts, widths and alignments for SetControl. SetControl
 * hides unused header labels, removes unused grid columns and records the visible count in
 * p_ColumnCount. SetData then builds and runs the query for the same kind, and either binds the
 * result by column position or, for the pet list, adds rows itself. The OK button, a double-click
 * and Enter each copy up to six cells of the current row into the public p_SelectedColumn fields
 * and close with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using System.Data.SqlClient;


namespace GarvaRo.Forms
{
    /// <summary>
    /// A full-screen, borderless picker that shows one centred panel over a semi-transparent
    /// background. The caller passes the list kind (and an option for some kinds), shows the form
    /// modally, and on DialogResult.OK reads p_SelectedColumn1 to p_SelectedColumn6.
    /// </summary>
    public class fm_マスタ選択 : fm_ベース用フォーム
    {
        /// <summary>
        /// lbl1 to lbl8 act as the column headers, because the grid's own header row is hidden.
        /// SetControl sizes and places each one over the grid column with the same number.
        /// </summary>
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// The grid is read-only, selects whole rows one at a time, and starts with eight columns.
        /// SetControl removes the ones it does not use, so its column count ends up equal to
        /// p_ColumnCount.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv;
        /// <summary>
        /// The panel holds every visible control. SetControl sets its width, and SetData sets it
        /// again for the phone search. Its height stays at the 481 set in InitializeComponent, and
        /// Load centres it.
        /// </summary>
        private System.Windows.Forms.Panel pnl;
        private System.Windows.Forms.Label lbl4;
        /// <summary>
        /// The title is docked to the top of the panel. Only the prepaid kind changes its text.
        /// </summary>
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label lbl8;
        private System.Windows.Forms.Label lbl7;
        /// <summary>
        /// SetControl passes the names 列1 to 列8 to Columns.Remove, so renaming a column in
        /// InitializeComponent must be matched there.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 列1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 列2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 列3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 列4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 列5;
        private System.Windows.Forms.DataGridViewTextBoxColumn 列6;
        private System.Windows.Forms.DataGridViewTextBoxColumn 列7;
        private System.Windows.Forms.DataGridViewTextBoxColumn 列8;

        /// <summary>
        /// These hold the text of cells 0 to 5 of the chosen row. Only the first p_ColumnCount of
        /// them are written, and never more than six, even when the grid shows seven or eight
        /// columns. The rest stay "".
        /// </summary>
        public string p_SelectedColumn1 = "";
        public string p_SelectedColumn2 = "";
        public string p_SelectedColumn3 = "";
        public string p_SelectedColumn4 = "";
        public string p_SelectedColumn5 = "";
        public string p_SelectedColumn6 = "";
        /// <summary>
        /// The constructor always replaces this default.
        /// </summary>
        private enumMasterSelect p_MasterSelect = enumMasterSelect.担当者_出勤;
        /// <summary>
        /// For 重複顧客 this is a comma-separated list of customer codes, which may be quoted. For
        /// 犬名_犬種 it is a single customer code. Other kinds do not read it.
        /// </summary>
        private string p_Option = "";
        /// <summary>
        /// Extra width added to the grid so the vertical scroll bar does not cover the last column.
        /// It is added even for 犬名_犬種, where the scroll bars are turned off.
        /// </summary>
        private int p_ScrollBarWidth = 18;
        /// <summary>
        /// The number of visible columns SetControl has set up. The same count decides how many
        /// result columns SetData binds and how many values OK, double-click and Enter copy out.
        /// </summary>
        private int p_ColumnCount = 0;

        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="selected">マスタ対象</param>
        /// <param name="option">検索条件</param>
        public fm_マスタ選択(enumMasterSelect selected , String option = "")
        {
            // 画面サイズをディスプレイサイズにする
            InitializeComponent();
            // The form covers the primary screen's working area so the background image dims
            // everything behind the panel.
            this.Top = 0;
            this.Left = 0;
            // These run after InitializeComponent, so the working-area size replaces the 1143 by
            // 785 client size set there.
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;

            // Load and SetData read these two fields once, when the form is first shown.
            this.p_MasterSelect = selected;
            this.p_Option = option;
            this.ShowInTaskbar = false; // Alt＋Tabにはこのフォームは表示しない
        }

        /// <summary>
        /// The order of steps matters here. SetControl removes unused columns and sets
        /// p_ColumnCount and the panel width. SetData then binds using that count and may narrow
        /// the panel. Only after both can the panel be centred.
        /// </summary>
        private void fm_マスタ選択_Load(object sender, EventArgs e)
        {
            StringBuilder sbSql = new StringBuilder();

            // A kind with no case here never calls SetControl, so p_ColumnCount stays 0 and the
            // selection handlers copy nothing out.
            switch (this.p_MasterSelect)
            {
                // The four staff kinds share one three-column layout. The third column receives
                // whatever presence text SetData's query produces for that kind.
                case enumMasterSelect.予約担当者_女性:
                case enumMasterSelect.予約担当者_男性:
                case enumMasterSelect.予約担当者_未選択:
                case enumMasterSelect.担当者_出勤:
                    // The third header uses the same word SetData writes into the attendance
                    // column: 入場 for MUGEI or shops whose code begins 0000212, otherwise 出勤.
                    string select = "出勤";
                    // This test must match the one SetData repeats for each kind that uses it, so
                    // that the header word and the cell word agree.
                    if (Global.g_TreatKind == "MUGEI" || Global.g_ShopCode.Substring(0, 7) == "0000212")
                        select = "入場";
                    // Widths 120, 150 and 50 place the labels at Left 20, 139 and 288. iWidth =
                    // 120 + 149 + 49 = 318, so the grid is 336 wide and the panel 376, with OK at
                    // 193 and Cancel at 276.
                    this.SetControl("コード", 120, enumAlign.中央, "担当者", 150, enumAlign.左, select, 50, enumAlign.中央);
                    break;
                case enumMasterSelect.他店舗マスタ:
                    this.SetControl("コード", 100, enumAlign.中央 , "名称", 120);
                    break;
                case enumMasterSelect.会員区分:
                case enumMasterSelect.来店動機:
                case enumMasterSelect.予約技術商品:
                case enumMasterSelect.技術商品:
                    // A code width of 42 and a name width of 170 give iWidth 42 + 169 = 211, a
                    // 229-pixel grid and a 269-pixel panel. The 椅子 case below uses the same
                    // widths.
                    this.SetControl("コード", 42, enumAlign.中央, "名称", 170);
                    break;
                case enumMasterSelect.担当者_出勤のみ:
                case enumMasterSelect.担当者_出勤なし:
                    // The first two columns match the attendance layout, but there is no third, so
                    // p_ColumnCount is 2 and only p_SelectedColumn1 and p_SelectedColumn2 are
                    // filled.
                    this.SetControl("コード", 120, enumAlign.中央, "担当者", 150);
                    break;
                // Only the OK button is hidden. Double-click and Enter on the grid still return a
                // row.
                case enumMasterSelect.プリペイド残:
                    // プリペイドの残項目取得
                    this.btnOK.Visible = false;
                    // Only this kind changes the title. The other kinds keep the text 選択画面 from
                    // InitializeComponent.
                    this.lblTitle.Text = "プリペイド残一覧";
                    // There are five columns: iWidth = 50 + 129 + 199 + 129 + 84 = 591, giving a
                    // 609-pixel grid and a 649-pixel panel. p_ColumnCount is 5, so
                    // p_SelectedColumn6 stays empty. Only 残金 is right-aligned, to suit the
                    // formatted money text from SetData.
                    this.SetControl("コード", 50, enumAlign.中央, "購入日", 130, enumAlign.左, "プリペイド名", 200, enumAlign.左, "有効期限", 130, enumAlign.左, "残金", 85, enumAlign.右);
                    break;

                // Six columns, so all six values are returned.
                case enumMasterSelect.重複顧客:
                    // iWidth = 70 + 119 + 119 + 79 + 129 + 64 = 580, so the grid is 598 wide and
                    // the panel 638.
                    this.SetControl("コード", 70, enumAlign.中央, "顧客名", 120, enumAlign.左, "カナ名", 120, enumAlign.左, "生年月日", 80, enumAlign.左, "最終来店日", 130, enumAlign.左, "顧客表示", 65, enumAlign.中央);
                    break;
                case enumMasterSelect.椅子:
                    this.SetControl("コード", 42, enumAlign.中央, "名称", 170);
                    break;

                // This list has seven columns, but only the first six (up to 住所2) are copied back
                // to the caller.
                case enumMasterSelect.KENJE電話番号検索:
                    // The seventh triple gives no alignment, so 住所3 defaults to left. iWidth = 70
                    // + 3 × 119 + 3 × 129 = 814, giving an 832-pixel grid and an 872-pixel panel,
                    // and p_ColumnCount becomes 7. SetData then narrows the grid according to the
                    // display setting.
                    this.SetControl("コード", 70, enumAlign.中央, "顧客名", 120, enumAlign.左, "カナ名", 120, enumAlign.左, "電話番号", 120, enumAlign.左, "住所1", 130, enumAlign.左, "住所2", 130, enumAlign.左, "住所3", 130);
                    break;
                case enumMasterSelect.犬名_犬種:
                    // The pet list has at most eight rows, so it shows no scroll bars.
                    this.dgv.ScrollBars = ScrollBars.None;
                    // iWidth = 30 + 99 + 169 = 298, so the grid is 316 wide. Eight rows of height
                    // 25 take 200 pixels, well inside the grid's 353-pixel height.
                    this.SetControl("No", 30, enumAlign.左, "犬名", 100 , enumAlign.左, "犬種", 170);
                    break;
            }
            // SetData must follow SetControl. It reads p_ColumnCount for binding and, for the
            // phone search, shrinks the grid width that SetControl set.
            SetData(p_MasterSelect);
            // The panel is centred using the form size set in the constructor and the panel width
            // just computed.
            pnl.Top = (this.Height - pnl.Height) / 2;
            // These use integer division. For example, a 1040-pixel-high form and the 481-pixel
            // panel give Top = 559 / 2 = 279.
            pnl.Left = (this.Width - pnl.Width) / 2;
            // Giving the grid focus lets Enter reach dgv_KeyDown at once, without a click first.
            dgv.Focus();
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form, so an empty list ends the dialog as Cancel
            // after the warning.
            if (dgv.RowCount == 0)
            {
                // Only the attendance-only list gets its own message, which asks for attendance to
                // be registered. Every other kind gets the generic no-data message.
                switch (this.p_MasterSelect)
                {
                    case enumMasterSelect.担当者_出勤のみ:
                        MessageBox.Show("出社している担当者がいません。\r\n勤怠登録してください。", "選択画面", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    default:
                        MessageBox.Show("該当するデータが存在しません。", "選択画面", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                // With FullRowSelect and MultiSelect off, at most one row can be selected, and it
                // is the current row read below.
                if (dgv.SelectedRows.Count == 0)
                {
                    // As in the empty case, a missing selection ends the dialog as Cancel instead
                    // of letting the user pick again.
                    MessageBox.Show("選択してください。", "選択画面", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    // A NULL database value is bound as DBNull, whose ToString gives "". A row
                    // with an empty date or an empty name therefore returns "" rather than
                    // failing.
                    if (this.p_ColumnCount >= 1) this.p_SelectedColumn1 = dgv.Rows[dgv.CurrentRow.Index].Cells[0].Value.ToString();
                    if (this.p_ColumnCount >= 2) this.p_SelectedColumn2 = dgv.Rows[dgv.CurrentRow.Index].Cells[1].Value.ToString();
                    if (this.p_ColumnCount >= 3) this.p_SelectedColumn3 = dgv.Rows[dgv.CurrentRow.Index].Cells[2].Value.ToString();
                    if (this.p_ColumnCount >= 4) this.p_SelectedColumn4 = dgv.Rows[dgv.CurrentRow.Index].Cells[3].Value.ToString();
                    if (this.p_ColumnCount >= 5) this.p_SelectedColumn5 = dgv.Rows[dgv.CurrentRow.Index].Cells[4].Value.ToString();
                    if (this.p_ColumnCount >= 6) this.p_SelectedColumn6 = dgv.Rows[dgv.CurrentRow.Index].Cells[5].Value.ToString();
                    // With DialogResult already OK, Close ends ShowDialog and the caller sees OK.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }
        /// <summary>
        /// Double-click returns the current row in the same way as OK, but without the empty-list
        /// or no-selection messages.
        /// </summary>
        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // e.RowIndex is not read. The first click of the double-click makes the clicked row
            // current, so CurrentRow is the row that was clicked.
            if (this.p_ColumnCount >= 1) this.p_SelectedColumn1 = dgv.Rows[dgv.CurrentRow.Index].Cells[0].Value.ToString();
            if (this.p_ColumnCount >= 2) this.p_SelectedColumn2 = dgv.Rows[dgv.CurrentRow.Index].Cells[1].Value.ToString();
            if (this.p_ColumnCount >= 3) this.p_SelectedColumn3 = dgv.Rows[dgv.CurrentRow.Index].Cells[2].Value.ToString();
            if (this.p_ColumnCount >= 4) this.p_SelectedColumn4 = dgv.Rows[dgv.CurrentRow.Index].Cells[3].Value.ToString();
            if (this.p_ColumnCount >= 5) this.p_SelectedColumn5 = dgv.Rows[dgv.CurrentRow.Index].Cells[4].Value.ToString();
            if (this.p_ColumnCount >= 6) this.p_SelectedColumn6 = dgv.Rows[dgv.CurrentRow.Index].Cells[5].Value.ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// This overload is reached only from dgv_KeyDown. Its Keys parameter keeps it apart from
        /// the Click handler of the same name.
        /// </summary>
        private void btnOK_Click(Keys e)
        {
            //キー判定
            if (e == Keys.Enter && dgv.CurrentRow != null)
            {
                // Because of the CurrentRow check above, Enter on an empty grid does nothing
                // instead of closing.
                if (this.p_ColumnCount >= 1) this.p_SelectedColumn1 = dgv.Rows[dgv.CurrentRow.Index].Cells[0].Value.ToString();
                if (this.p_ColumnCount >= 2) this.p_SelectedColumn2 = dgv.Rows[dgv.CurrentRow.Index].Cells[1].Value.ToString();
                if (this.p_ColumnCount >= 3) this.p_SelectedColumn3 = dgv.Rows[dgv.CurrentRow.Index].Cells[2].Value.ToString();
                if (this.p_ColumnCount >= 4) this.p_SelectedColumn4 = dgv.Rows[dgv.CurrentRow.Index].Cells[3].Value.ToString();
                if (this.p_ColumnCount >= 5) this.p_SelectedColumn5 = dgv.Rows[dgv.CurrentRow.Index].Cells[4].Value.ToString();
                if (this.p_ColumnCount >= 6) this.p_SelectedColumn6 = dgv.Rows[dgv.CurrentRow.Index].Cells[5].Value.ToString();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Only Enter is forwarded. Other keys keep the grid's default handling, such as moving
        /// between rows with the arrow keys.
        /// </summary>
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            //キー判定
            if (e.KeyCode == Keys.Enter)
            {
                btnOK_Click(e.KeyCode);
            }
        }
        /// <summary>
        /// Lays out the header labels and grid columns from up to eight (name, width, alignment)
        /// triples. A width of 0 removes that grid column by name, which shifts the indexes of the
        /// columns after it, so the non-zero widths must come first. Because p_ColumnCount only
        /// ever grows, this is meant to run once per form.
        /// </summary>
        public void SetControl(
            String strName1 = "", int iSize1 = 0, enumAlign eAlign1 = enumAlign.左,
            String strName2 = "", int iSize2 = 0, enumAlign eAlign2 = enumAlign.左,
            String strName3 = "", int iSize3 = 0, enumAlign eAlign3 = enumAlign.左,
            String strName4 = "", int iSize4 = 0, enumAlign eAlign4 = enumAlign.左,
            String strName5 = "", int iSize5 = 0, enumAlign eAlign5 = enumAlign.左,
            String strName6 = "", int iSize6 = 0, enumAlign eAlign6 = enumAlign.左,
            String strName7 = "", int iSize7 = 0, enumAlign eAlign7 = enumAlign.左,
            String strName8 = "", int iSize8 = 0, enumAlign eAlign8 = enumAlign.左)
        {
            // This is the running total of visible label widths, used at the end to size the grid,
            // the panel and the buttons.
            int iWidth = 0;
            // A width of 0 is the only test for a skipped column. That column's name and alignment
            // are then ignored.
            if (iSize1 == 0)
            {
                lbl1.Visible = false;
                // The zero width matters because the next label's Left is computed from this one's
                // Left + Width - 1, so a hidden label adds no space before the next.
                lbl1.Width = 0;
                dgv.Columns.Remove("列1");
            }
            else
            {
                lbl1.Text = strName1;
                lbl1.Width = iSize1;
                // Every later label's position is chained from this fixed 20, which is also the
                // grid's Left inside the panel, so the headers line up with the grid cells.
                lbl1.Left = 20;
                // The first grid column is two pixels narrower than its label, and later columns
                // are one pixel narrower than theirs.
                dgv.Columns[0].Width = lbl1.Width - 2;
                // Any value other than 左 or 中央 gives right alignment.
                if (eAlign1 == enumAlign.左)
                {
                    dgv.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else if (eAlign1 == enumAlign.中央)
                {
                    dgv.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    dgv.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                // The first label counts at its full width. Every later one counts one pixel less
                // because it overlaps its left neighbour by one pixel.
                iWidth += lbl1.Width;
                // The count rises once per non-zero width. When all zero widths come last, it
                // equals the number of grid columns left after the removals.
                this.p_ColumnCount += 1;
            }
            if (iSize2 == 0)
            {
                lbl2.Visible = false;
                lbl2.Width = 0;
                dgv.Columns.Remove("列2");
            }
            else
            {
                lbl2.Text = strName2;
                lbl2.Width = iSize2;
                lbl2.Left = lbl1.Left + lbl1.Width - 1;
                dgv.Columns[1].Width = lbl2.Width - 1;
                if (eAlign2 == enumAlign.左)
                {
                    dgv.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else if (eAlign2 == enumAlign.中央)
                {
                    dgv.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    dgv.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                iWidth += lbl2.Width - 1;
                this.p_ColumnCount += 1;
            }
            if (iSize3 == 0)
            {
                lbl3.Visible = false;
                lbl3.Width = 0;
                dgv.Columns.Remove("列3");
            }
            else
            {
                lbl3.Text = strName3;
                lbl3.Width = iSize3;
                lbl3.Left = lbl2.Left + lbl2.Width - 1;
                dgv.Columns[2].Width = lbl3.Width - 1;
                if (eAlign3 == enumAlign.左)
                {
                    dgv.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else if (eAlign3 == enumAlign.中央)
                {
                    dgv.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    dgv.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                iWidth += lbl3.Width - 1;
                this.p_ColumnCount += 1;
            }
            if (iSize4 == 0)
            {
                lbl4.Visible = false;
                lbl4.Width = 0;
                dgv.Columns.Remove("列4");
            }
            else
            {
                lbl4.Text = strName4;
                lbl4.Width = iSize4;
                lbl4.Left = lbl3.Left + lbl3.Width - 1;
                dgv.Columns[3].Width = lbl4.Width - 1;
                if (eAlign4 == enumAlign.左)
                {
                    dgv.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else if (eAlign4 == enumAlign.中央)
                {
                    dgv.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    dgv.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                iWidth += lbl4.Width - 1;
                this.p_ColumnCount += 1;
            }
            if (iSize5 == 0)
            {
                lbl5.Visible = false;
                lbl5.Width = 0;
                dgv.Columns.Remove("列5");
            }
            else
            {
                lbl5.Text = strName5;
                lbl5.Width = iSize5;
                lbl5.Left = lbl4.Left + lbl4.Width - 1;
                dgv.Columns[4].Width = lbl5.Width - 1;
                if (eAlign5 == enumAlign.左)
                {
                    dgv.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else if (eAlign5 == enumAlign.中央)
                {
                    dgv.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    dgv.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                iWidth += lbl5.Width - 1;
                this.p_ColumnCount += 1;
            }
            if (iSize6 == 0)
            {
                lbl6.Visible = false;
                lbl6.Width = 0;
                dgv.Columns.Remove("列6");
            }
            else
            {
                lbl6.Text = strName6;
                lbl6.Width = iSize6;
                lbl6.Left = lbl5.Left + lbl5.Width - 1;
                dgv.Columns[5].Width = lbl6.Width - 1;
                if (eAlign6 == enumAlign.左)
                {
                    dgv.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else if (eAlign6 == enumAlign.中央)
                {
                    dgv.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    dgv.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                iWidth += lbl6.Width - 1;
                this.p_ColumnCount += 1;
            }                    
            // Of the kinds in Load, only the phone-search layout reaches the else branch here.
            if (iSize7 == 0)
            {
                lbl7.Visible = false;
                lbl7.Width = 0;
                dgv.Columns.Remove("列7");
            }
            else
            {
                lbl7.Text = strName7;
                lbl7.Width = iSize7;
                lbl7.Left = lbl6.Left + lbl6.Width - 1;
                dgv.Columns[6].Width = lbl7.Width - 1;
                if (eAlign7 == enumAlign.左)
                {
                    dgv.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else if (eAlign7 == enumAlign.中央)
                {
                    dgv.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    dgv.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                iWidth += lbl7.Width - 1;
                this.p_ColumnCount += 1;
            }      
            // No kind in Load sets an eighth width, so 列8 is removed for each of them.
            if (iSize8 == 0)
            {
                lbl8.Visible = false;
                lbl8.Width = 0;
                dgv.Columns.Remove("列8");
            }
            else
            {
                lbl8.Text = strName8;
                lbl8.Width = iSize8;
                lbl8.Left = lbl7.Left + lbl7.Width - 1;
                dgv.Columns[7].Width = lbl8.Width - 1;
                if (eAlign8 == enumAlign.左)
                {
                    dgv.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else if (eAlign8 == enumAlign.中央)
                {
                    dgv.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    dgv.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                iWidth += lbl8.Width - 1;
                this.p_ColumnCount += 1;
            }
            // Worked layout for 他店舗マスタ (widths 100 and 120). lbl1 sits at Left 20 with width 100,
            // and lbl2 at 20+100-1 = 119, so neighbouring borders share one pixel. iWidth = 100 +
            // (120-1) = 219, giving a grid width of 219+18 = 237 and a panel width of 277.
            // btnOK.Left = 277-80-80-20-3 = 94, and btnCancel.Left = 94+80+3 = 177.
            dgv.Width = iWidth + this.p_ScrollBarWidth;
            // The extra 40 is the grid's 20-pixel left margin plus an equal margin on the right.
            this.pnl.Width = dgv.Width + 40;
            // The buttons are placed from the right: Cancel's right edge lands at pnl.Width - 20,
            // the same x as the grid's right edge (20 + pnl.Width - 40).
            this.btnOK.Left = this.pnl.Width - this.btnOK.Width - this.btnCancel.Width - 20 - 3;
            this.btnCancel.Left = this.btnOK.Left + this.btnOK.Width + 3;
        }
        /// <summary>
        /// Builds the query for the given kind, runs it, and fills the grid. SetControl must
        /// already have run for p_ColumnCount to be right.
        /// </summary>
        public void SetData(enumMasterSelect eMasterSelect)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            // This stays null for kinds whose query has no parameters, and is passed as it is to
            // the shared query call.
            List<SqlParameter> selectParam = null;
            // This holds the presence word that the staff queries put into their SQL text.
            string sbSelect = "";
            Boolean IsWeb = false;
            switch (eMasterSelect)
            {
                case enumMasterSelect.担当者_出勤:
                    // Only the fixed words 出勤 and 入場 are ever placed into the SQL here.
                    sbSelect = "出勤";
                    if (Global.g_TreatKind == "MUGEI" || Global.g_ShopCode.Substring(0, 7) == "0000212")
                        sbSelect = "入場";

                    sbSql.Append("\r\n");
                    sbSql.Append("SELECT\r\n");
                    sbSql.Append("    従業者コード AS コード,\r\n");
                    sbSql.Append("    呼名 AS 担当者,\r\n");
                    // Present staff get the word in a column always named 出勤. Everyone else gets
                    // an empty string.
                    sbSql.Append("    CASE WHEN 出社 = '1' THEN '" + sbSelect + "' ELSE '' END AS 出勤\r\n");
                    sbSql.Append("FROM\r\n");
                    sbSql.Append("    従業者マスタ WITH(NOLOCK)\r\n");
                    sbSql.Append("WHERE\r\n");
                    // Staff codes ending in 990 or 999 are left out of these lists. The 予約担当者
                    // lists do not apply this filter.
                    sbSql.Append("    従業者コード NOT LIKE '%990' AND\r\n");
                    sbSql.Append("    従業者コード NOT LIKE '%999' AND\r\n");
                    // Only staff with no 退店日 are listed.
                    sbSql.Append("    退店日 IS NULL\r\n");
                    sbSql.Append("ORDER BY\r\n");
                    // The sort runs on the concatenated text. Staff present today ('0') come
                    // before absent staff ('1'). Within each group 出力順 compares as text, so '10'
                    // sorts before '2'.
                    sbSql.Append("    CONVERT(VARCHAR(50), CASE WHEN 出社 = '1' THEN '0' ELSE '1' END) + CONVERT(VARCHAR(50), [出力順]) + CONVERT(VARCHAR(50), [従業者コード])\r\n");
                    break;

                // If no one has 出社 = '1', the grid opens empty and the OK button shows the
                // attendance message from btnOK_Click.
                case enumMasterSelect.担当者_出勤のみ:
                    sbSql.Append("\r\n");
                    sbSql.Append("SELECT\r\n");
                    sbSql.Append("    従業者コード AS コード,\r\n");
                    sbSql.Append("    呼名 AS 担当者\r\n");
                    sbSql.Append("FROM\r\n");
                    sbSql.Append("    従業者マスタ WITH(NOLOCK)\r\n");
                    sbSql.Append("WHERE\r\n");
                    sbSql.Append("    従業者コード NOT LIKE '%990' AND\r\n");
                    sbSql.Append("    従業者コード NOT LIKE '%999' AND\r\n");
                    sbSql.Append("    退店日 IS NULL AND\r\n");
                    sbSql.Append("    出社 = '1'\r\n");
                    sbSql.Append("ORDER BY\r\n");
                    // No presence prefix is needed, because every row here is present.
                    sbSql.Append("    CONVERT(VARCHAR(50), [出力順]) + CONVERT(VARCHAR(50), [従業者コード])\r\n");
                    break;

                case enumMasterSelect.他店舗マスタ:
                    sbSql.Append(" \r\n");
                    sbSql.Append("SELECT\r\n");
                    sbSql.Append("    会員番号 AS コード,\r\n");
                    sbSql.Append("    会員名 AS 名称\r\n");
                    sbSql.Append("FROM\r\n");
                    sbSql.Append("    他店舗マスタ WITH(NOLOCK)\r\n");
                    sbSql.Append("WHERE\r\n");
                    // The current shop's own code is left out, so only other shops are listed.
                    sbSql.Append("    会員番号 <> '" + Global.g_ShopCode + "'\r\n");
                    sbSql.Append("ORDER BY\r\n");
                    sbSql.Append("    会員番号\r\n");
                    break;

                // Unlike the 担当者 lists, the three reservation lists filter on 予約 = '1' and read
                // 従業者マスタ without NOLOCK.
                case enumMasterSelect.予約担当者_未選択:
                    sbSelect = "出勤";
                    if (Global.g_TreatKind == "MUGEI" || Global.g_ShopCode.Substring(0, 7) == "0000212")
                        sbSelect = "入場";

                    sbSql.Append("\r\n");
                    sbSql.Append("SELECT\r\n");
                    sbSql.Append("        従業者コード as コード,\r\n");
                    // This alias differs from the other staff queries, but binding uses only the
                    // column's position.
                    sbSql.Append("        呼名 as 従業者名,\r\n");
                    // The THEN value here carries a trailing space ('出勤 ' or '入場 '), and that
                    // space reaches p_SelectedColumn3.
                    sbSql.Append("        case when 出社 ='1' then '" + sbSelect + " ' else '' end as 活動\r\n");
                    sbSql.Append("    from\r\n");
                    sbSql.Append("        従業者マスタ\r\n");
                    sbSql.Append("    where\r\n");
                    sbSql.Append("        予約 ='1' AND\r\n");
                    sbSql.Append("        退店日 Is Null\r\n");
                    sbSql.Append("    ORDER BY\r\n");
                    sbSql.Append("        convert(varchar(50), case when 出社='1' then '0' else '1' end) + convert(varchar(50), [出力順]) + convert(varchar(50), [従業者コード])\r\n");
                    break;

                case enumMasterSelect.予約担当者_女性:
                    sbSql.Append("\r\n");
                    sbSql.Append("SELECT\r\n");
                    sbSql.Append("        従業者コード as コード,\r\n");
                    sbSql.Append("        呼名 as 従業者,\r\n");
                    // The presence text here is the fixed word 出社, not the shop-dependent word.
                    sbSql.Append("        case when 出社 = '1' then '出社' else '' end as 出勤\r\n");
                    sbSql.Append("    from\r\n");
                    sbSql.Append("        従業者マスタ\r\n");
                    sbSql.Append("    where\r\n");
                    sbSql.Append("        予約 = '1' and\r\n");
                    sbSql.Append("        退店日 is null and\r\n");
                    // The 女性 kind keeps 性別 = 1 and the 男性 kind below keeps 性別 = 2. Otherwise the
                    // two queries are the same.
                    sbSql.Append("        性別 = 1\r\n");
                    sbSql.Append("    order by\r\n");
                    sbSql.Append("        convert(varchar(50),case when 出社 = '1' then '0' else '1' end) + convert(varchar(50),[出力順]) + convert(varchar(50),[従業者コード])\r\n");
                    break;

                case enumMasterSelect.予約担当者_男性:
                    sbSql.Append("\r\n");
                    sbSql.Append("SELECT\r\n");
                    sbSql.Append("        従業者コード as コード,\r\n");
                    sbSql.Append("        呼名 as 従業者名,\r\n");
                    sbSql.Append("        case when 出社 = '1' then '出社' else '' end as 出勤\r\n");
                    sbSql.Append("    from\r\n");
                    sbSql.Append("        従業者マスタ\r\n");
                    sbSql.Append("    where\r\n");
                    sbSql.Append("        予約 = '1' and\r\n");
                    sbSql.Append("        退店日 is null and\r\n");
                    sbSql.Append("        性別 = 2\r\n");
                    sbSql.Append("    order by\r\n");
                    sbSql.Append("        convert(varchar(50),case when 出社 = '1' then '0' else '1' end) + convert(varchar(50),[出力順]) + convert(varchar(50),[従業者コード])\r\n");
                    break;

                case enumMasterSelect.来店動機:
                    // This holds either an empty string or the extra leading sort key.
                    string sbTimeSort = "";

                    // The 表示順 sort is used only when that column exists. Its trailing ", " makes
                    // it a prefix to 来店動機コード.
                    if (Global.ColumnChk("来店動機マスタ", "表示順"))
                        sbTimeSort = "表示順, ";

                    // AppendFormat treats braces as placeholders, so any literal brace added to
                    // these lines would have to be doubled.
                    sbSql.AppendFormat("\r\n");
                    sbSql.AppendFormat("SELECT\r\n");
                    sbSql.AppendFormat("    来店動機コード as コード,\r\n");
                    sbSql.AppendFormat("    来店動機 as 名称\r\n");
                    sbSql.AppendFormat("from\r\n");
                    sbSql.AppendFormat("    来店動機マスタ\r\n");
                    sbSql.AppendFormat("where\r\n");
                    // Only reasons with FLG = '1' are listed.
                    sbSql.AppendFormat("    FLG = '1'\r\n");
                    sbSql.AppendFormat("order by\r\n");
                    // When sbTimeSort is empty, this line is blank and the ORDER BY is just
                    // 来店動機コード. Otherwise it reads 表示順, 来店動機コード.
                    sbSql.AppendFormat("    {0}\r\n", sbTimeSort);
                    sbSql.AppendFormat("    来店動機コード        \r\n");
                    break;

                // This uses the same filter as the attendance list, but with no presence column
                // and no presence-first sort.
                case enumMasterSelect.担当者_出勤なし:
                    sbSql.Append("\r\n");
                    sbSql.Append("SELECT\r\n");
                    sbSql.Append("    従業者コード AS コード,\r\n");
                    sbSql.Append("    呼名 AS 担当者\r\n");
                    sbSql.Append("FROM\r\n");
                    sbSql.Append("    従業者マスタ WITH(NOLOCK)\r\n");
                    sbSql.Append("WHERE\r\n");
                    sbSql.Append("    従業者コード NOT LIKE '%990' AND\r\n");
                    sbSql.Append("    従業者コード NOT LIKE '%999' AND\r\n");
                    sbSql.Append("    退店日 IS NULL\r\n");
                    sbSql.Append("ORDER BY\r\n");
                    sbSql.Append("    CONVERT(VARCHAR(50), [出力順]) + CONVERT(VARCHAR(50), [従業者コード])\r\n");
                    break;
                case enumMasterSelect.プリペイド残:
                    sbSql.Append("\r\n");
                    // Only the first result column is aliased. The purchase date, name, expiry and
                    // amount come back as positional columns two to five, in the order of the Load
                    // layout.
                    sbSql.Append("SELECT\r\n");
                    sbSql.Append("    プリペイドコード as コード,\r\n");
                    sbSql.Append("    CASE WHEN 購入日 IS NOT NULL\r\n");
                    sbSql.Append("        THEN\r\n");
                    // The STR width equals the digit count, so month 3 gives '3' and month 12
                    // gives '12', with no padding or leading space. The weekday names rely on
                    // DATEPART(WEEKDAY), which follows SET DATEFIRST; with the default of 7, 1 is
                    // Sunday.
                    sbSql.Append("            STR(YEAR(購入日), 4) + '年' + STR(MONTH(購入日), LEN(MONTH(購入日))) + '月' + STR(DAY(購入日), LEN(DAY(購入日))) + '日' +\r\n");
                    sbSql.Append("                CASE DATEPART(WEEKDAY, 購入日) WHEN 1 THEN '(日)' WHEN 2 THEN '(月)' WHEN 3 THEN '(火)' WHEN 4 THEN '(水)' WHEN 5 THEN '(木)' WHEN 6 THEN '(金)' WHEN 7 THEN '(土)' END\r\n");
                    sbSql.Append("        ELSE\r\n");
                    // A NULL date stays NULL, so its cell shows blank.
                    sbSql.Append("            NULL\r\n");
                    sbSql.Append("    END,\r\n");
                    sbSql.Append("    プリペイド名,\r\n");
                    sbSql.Append("    CASE WHEN 有効期限 IS NOT NULL\r\n");
                    sbSql.Append("        THEN\r\n");
                    sbSql.Append("            STR(YEAR(有効期限), 4) + '年' + STR(MONTH(有効期限), LEN(MONTH(有効期限))) + '月' + STR(DAY(有効期限), LEN(DAY(有効期限))) + '日' +\r\n");
                    sbSql.Append("                CASE DATEPART(WEEKDAY, 有効期限) WHEN 1 THEN '(日)' WHEN 2 THEN '(月)' WHEN 3 THEN '(火)' WHEN 4 THEN '(水)' WHEN 5 THEN '(木)' WHEN 6 THEN '(金)' WHEN 7 THEN '(土)' END\r\n");
                    sbSql.Append("        ELSE\r\n");
                    sbSql.Append("            NULL\r\n");
                    sbSql.Append("    END,\r\n");
                    // Money style 1 adds thousands separators, and the '.00' is then stripped.
                    // 12345 becomes '\ 12,345', but 12.50 keeps its '.50'. The C# "\\" puts a
                    // single backslash into the SQL text.
                    sbSql.Append("    '\\ ' + REPLACE(CONVERT(nvarchar,CONVERT(money, 現プリペイド残金), 1), '.00', '')\r\n");
                    sbSql.Append("FROM\r\n");
                    // This reads a per-terminal table named after the machine. The brackets let
                    // the machine name, hyphens included, be part of the identifier.
                    sbSql.Append("    [プリ残_" + Environment.MachineName + "]\r\n");
                    sbSql.Append("ORDER BY\r\n");
                    // Rows are sorted ascending by purchase date, so rows with a NULL 購入日 come
                    // first.
                    sbSql.Append("    購入日\r\n");
                    break;
                case enumMasterSelect.重複顧客:
                    // Each entry is trimmed of spaces and single quotes and becomes its own
                    // parameter. "'001', '002'" and "001,002" both give @顧客コード0 and @顧客コード1. An
                    // empty option still yields one parameter holding "".
                    string duplicateCode = "";
                    selectParam = new List<SqlParameter>();
                    // An option such as "001,,002" makes three entries, the middle one an
                    // empty-string parameter.
                    string[] optionCodes = p_Option.Split(',');
                    for (int index = 0; index < optionCodes.Length; index++)
                    {
                        string optionCode = optionCodes[index].Trim().Trim('\'').Trim();
                        // A comma goes before every name except the first. After two entries,
                        // duplicateCode is "@顧客コード0,@顧客コード1".
                        if (duplicateCode != "")
                            duplicateCode += ",";
                        duplicateCode = duplicateCode + "@顧客コード" + index;
                        // Each value is passed as a parameter rather than written into the SQL
                        // text.
                        selectParam.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード" + index, SqlDbType.VarChar), optionCode));
                    }

                    sbSql.Append("\r\n");
                    sbSql.Append("SELECT\r\n");
                    // The six result columns are unaliased and follow the Load layout: code, name,
                    // kana, birth text, last visit, and the する/しない text.
                    sbSql.Append("    顧客コード,\r\n");
                    sbSql.Append("    顧客名,\r\n");
                    sbSql.Append("    カナ名,\r\n");
                    // Missing birth parts show as underscores, for example '____/__/__' when all
                    // three are NULL.
                    sbSql.Append("    ISNULL(誕生年, '____') + '/' + ISNULL(誕生月, '__') + '/' + ISNULL(誕生日, '__'),\r\n");
                    sbSql.Append("    CASE WHEN 来店履歴1 IS NOT NULL\r\n");
                    sbSql.Append("        THEN\r\n");
                    sbSql.Append("            STR(YEAR(来店履歴1), 4) + '年' + STR(MONTH(来店履歴1), LEN(MONTH(来店履歴1))) + '月' + STR(DAY(来店履歴1), LEN(DAY(来店履歴1))) + '日' +\r\n");
                    sbSql.Append("                CASE DATEPART(WEEKDAY, 来店履歴1) WHEN 1 THEN '(日)' WHEN 2 THEN '(月)' WHEN 3 THEN '(火)' WHEN 4 THEN '(水)' WHEN 5 THEN '(木)' WHEN 6 THEN '(金)' WHEN 7 THEN '(土)' END\r\n");
                    sbSql.Append("        ELSE\r\n");
                    sbSql.Append("            NULL\r\n");
                    sbSql.Append("    END,\r\n");
                    // 未使用_FLG '1' shows as しない; any other value, NULL included, shows as する.
                    sbSql.Append("    CASE WHEN 未使用_FLG = '1' THEN 'しない' ELSE 'する' END\r\n");
                    sbSql.Append("FROM\r\n");
                    sbSql.Append("    顧客マスタ WITH(NOLOCK)\r\n");
                    sbSql.Append("WHERE\r\n");
                    sbSql.Append("    顧客コード IN (" + duplicateCode + ")\r\n");
                    sbSql.Append("ORDER BY\r\n");
                    // Latest visit first. Customers with no visit (NULL 来店履歴1) fall to the end,
                    // since SQL Server sorts NULL lowest.
                    sbSql.Append("    来店履歴1 DESC,\r\n");
                    sbSql.Append("    顧客コード DESC\r\n");
                    break;

                case enumMasterSelect.椅子:
                    sbSql.Append("\r\n");
                    sbSql.Append("SELECT\r\n");
                    sbSql.Append("        椅子コード as コード,\r\n");
                    sbSql.Append("        椅子コード名 as 名称\r\n");
                    sbSql.Append("    from\r\n");
                    sbSql.Append("        椅子マスタ\r\n");
                    sbSql.Append("    where\r\n");
                    // Only chairs with 表示FLG = '1' are listed, sorted by 並び順 and then by code.
                    sbSql.Append("        表示FLG = '1'\r\n");
                    sbSql.Append("    order by\r\n");
                    sbSql.Append("        並び順,\r\n");
                    sbSql.Append("        椅子コード\r\n");
                    break;

                // This branch runs in three steps. It reads the customer codes from the
                // per-terminal table, fetches those customers through SelectSQL_WEB, and then
                // writes the decrypted phone and address values back into the per-terminal table
                // one row at a time. The grid is then filled from that table.
                case enumMasterSelect.KENJE電話番号検索:

                    // 顧客一時マスタは端末IDごとの別テーブルなのでホストに接続して情報取得
                    sbSql.AppendFormat(" SELECT 顧客コード FROM [顧客マスタ_{0}] WITH(NOLOCK) ", Environment.MachineName);
                    // This first query runs on the normal connection without parameters.
                    Utility.SelectSQL(sbSql, dt, null);

                    // userCode collects the parameter names for the second query's IN list, in the
                    // order the first query returned the codes.
                    string userCode = "";
                    List<SqlParameter> userCodeParam = new List<SqlParameter>();
                    for (int count = 0; count < dt.Rows.Count; count++)
                    {
                        if (userCode != "")
                            userCode += ",";
                        // There is one parameter per code, named @顧客コード0, @顧客コード1 and so on, to
                        // match the IN list.
                        userCode = userCode + "@顧客コード" + count;
                        // Each code is read with ToString, so a NULL code becomes an empty-string
                        // parameter.
                        userCodeParam.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード" + count, SqlDbType.VarChar), dt.Rows[count]["顧客コード"].ToString()));
                    }

                    // Both the builder and the table are replaced because dt still holds the code
                    // list from the first query.
                    sbSql = new StringBuilder();
                    dt = new DataTable();

                    sbSql.AppendFormat("\r\n");
                    sbSql.AppendFormat("SELECT\r\n");
                    sbSql.AppendFormat("    cus.顧客コード,\r\n");
                    sbSql.AppendFormat("    cus.顧客名,\r\n");
                    sbSql.AppendFormat("    cus.カナ名,\r\n");
                    sbSql.AppendFormat("    cus.電話番号,\r\n");
                    sbSql.AppendFormat("    cus.住所1,\r\n");
                    sbSql.AppendFormat("    cus.住所2,\r\n");
                    sbSql.AppendFormat("    cus.住所3,\r\n");
                    // 暗号コード is fetched only to decrypt this row's phone and address fields, and it
                    // is not written back.
                    sbSql.AppendFormat("    cus.暗号コード\r\n");
                    sbSql.AppendFormat("FROM\r\n");
                    sbSql.AppendFormat("    顧客マスタ cus WITH(NOLOCK)\r\n");
                    sbSql.AppendFormat("WHERE\r\n");
                    sbSql.AppendFormat("    cus.顧客コード IN ({0})\r\n", userCode);
                    sbSql.AppendFormat("ORDER BY\r\n");
                    sbSql.AppendFormat("    cus.顧客コード\r\n");

                    // Unlike the final listing query, these fetch and update steps sit outside the
                    // try block below, so SetData does not catch their exceptions.
                    Utility.SelectSQL_WEB(sbSql, dt, userCodeParam);

                    // When no rows come back, nothing is rewritten and the final listing shows the
                    // per-machine table as it already is.
                    if (dt.Rows.Count > 0)
                    {
                        // One Cryptlight instance serves every row, and each call is given that
                        // row's own 暗号コード.
                        Cryptlight cryptLight = new Cryptlight();
                        List<SqlParameter> sqlParam = new List<SqlParameter>();

                        string customerCode;    // 顧客コード
                        string customerName;    // 顧客名
                        string kanaName;        // カナ名
                        string secureCode;      // 暗号コード

                        // One UPDATE runs per customer, keyed by 顧客コード, with each row decrypted
                        // using its own 暗号コード.
                        for (int count = 0; count < dt.Rows.Count; count++)
                        {
                            customerCode = dt.Rows[count]["顧客コード"].ToString();
                            customerName = dt.Rows[count]["顧客名"].ToString();
                            // Name and kana are written back unchanged. Only the phone number and
                            // the three address fields go through DeCrypt.
                            kanaName = dt.Rows[count]["カナ名"].ToString();
                            secureCode = dt.Rows[count]["暗号コード"].ToString();

                            string phoneNumber  = cryptLight.DeCrypt(secureCode, dt.Rows[count]["電話番号"].ToString());
                            string address1     = cryptLight.DeCrypt(secureCode, dt.Rows[count]["住所1"].ToString());
                            string address2     = cryptLight.DeCrypt(secureCode, dt.Rows[count]["住所2"].ToString());
                            string address3     = cryptLight.DeCrypt(secureCode, dt.Rows[count]["住所3"].ToString());

                            // Every customer gets a fresh parameter list.
                            sqlParam = new List<SqlParameter>();
                            sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), customerCode));
                            sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("顧客名", SqlDbType.VarChar), customerName));
                            sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("カナ名", SqlDbType.VarChar), kanaName));
                            sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.VarChar), phoneNumber));
                            sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("住所1", SqlDbType.VarChar), address1));
                            sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("住所2", SqlDbType.VarChar), address2));
                            sqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("住所3", SqlDbType.VarChar), address3));

                            sbSql = new StringBuilder();
                            sbSql.AppendFormat("\r\n");
                            sbSql.AppendFormat("UPDATE\r\n");
                            // The UPDATE targets the same per-machine table the codes were read
                            // from, named through AppendFormat.
                            sbSql.AppendFormat("    [顧客マスタ_{0}]\r\n", Environment.MachineName);
                            sbSql.AppendFormat("SET\r\n");
                            sbSql.AppendFormat("    顧客名   = @顧客名,\r\n");
                            sbSql.AppendFormat("    カナ名   = @カナ名,\r\n");
                            sbSql.AppendFormat("    電話番号 = @電話番号,\r\n");
                            sbSql.AppendFormat("    住所1    = @住所1,\r\n");
                            sbSql.AppendFormat("    住所2    = @住所2,\r\n");
                            sbSql.AppendFormat("    住所3    = @住所3\r\n");
                            sbSql.AppendFormat("WHERE\r\n");
                            sbSql.AppendFormat("    顧客コード = @顧客コード\r\n");

                            Utility.UpdateSQL(sbSql, sqlParam);
                        }
                    }

                    // The final list is read back from the per-terminal table, so it shows the
                    // decrypted values. It runs in the shared query block below.
                    sbSql = new StringBuilder();
                    sbSql.AppendFormat("\r\n");
                    sbSql.AppendFormat("SELECT\r\n");
                    sbSql.AppendFormat("    顧客コード AS コード,\r\n");
                    sbSql.AppendFormat("    顧客名,\r\n");
                    sbSql.AppendFormat("    カナ名,\r\n");
                    sbSql.AppendFormat("    電話番号,\r\n");
                    sbSql.AppendFormat("    住所1,\r\n");
                    sbSql.AppendFormat("    住所2,\r\n");
                    sbSql.AppendFormat("    住所3\r\n");
                    sbSql.AppendFormat("FROM\r\n");
                    sbSql.AppendFormat("    [顧客マスタ_{0}]\r\n", Environment.MachineName);
                    sbSql.AppendFormat("ORDER BY\r\n");
                    sbSql.AppendFormat("    顧客コード\r\n");

                    // The shared query below gets an empty table, so the listing starts with no
                    // leftover rows.
                    dt = new DataTable();

                    break;

                // The columns コード and コード名 keep their own names. Binding uses their positions.
                case enumMasterSelect.会員区分:
                    sbSql.Append("\r\n");
                    sbSql.Append("SELECT\r\n");
                    sbSql.Append("    コード,\r\n");
                    sbSql.Append("    コード名\r\n");
                    sbSql.Append("FROM\r\n");
                    sbSql.Append("    会員区分マスタ WITH(NOLOCK)\r\n");
                    sbSql.Append("ORDER BY\r\n");
                    sbSql.Append("    コード ASC\r\n");
                    break;
                case enumMasterSelect.予約技術商品:
                    sbSql.Append("\r\n");
                    sbSql.Append("SELECT\r\n");
                    sbSql.Append("    技術商品コード AS コード,\r\n");
                    sbSql.Append("    技術商品名 AS 名称\r\n");
                    sbSql.Append("FROM\r\n");
                    sbSql.Append("    予約技術商品マスタ WITH(NOLOCK)\r\n");
                    sbSql.Append("WHERE\r\n");
                    // Only products with 表示FLG = '1' are listed, sorted by 表示順 and then by code.
                    sbSql.Append("    表示FLG = '1'\r\n");
                    sbSql.Append("ORDER BY\r\n");
                    sbSql.Append("    表示順,\r\n");
                    sbSql.Append("    技術商品コード\r\n");
                    break;
                // Every product in 技術商品マスタ is listed, sorted by code.
                case enumMasterSelect.技術商品:
                    sbSql.Append("\r\n");
                    sbSql.Append("SELECT\r\n");
                    sbSql.Append("    技術商品コード AS コード,\r\n");
                    sbSql.Append("    技術商品名 AS 名称\r\n");
                    sbSql.Append("FROM\r\n");
                    sbSql.Append("    技術商品マスタ WITH(NOLOCK)\r\n");
                    sbSql.Append("ORDER BY\r\n");
                    sbSql.Append("    技術商品コード\r\n");
                    break;
                case enumMasterSelect.犬名_犬種:
                    sbSql.Append("\r\n");
                    sbSql.Append("SELECT\r\n");
                    // One customer row is expected, and the code after the query reads only
                    // dt.Rows[0].
                    sbSql.Append("    顧客コード,    \r\n");
                    sbSql.Append("    家族1_氏名,\r\n");
                    sbSql.Append("    家族1_趣味嗜好コード,\r\n");
                    sbSql.Append("    家族2_氏名,\r\n");
                    sbSql.Append("    家族2_趣味嗜好コード,\r\n");
                    sbSql.Append("    家族3_氏名,\r\n");
                    sbSql.Append("    家族3_趣味嗜好コード,\r\n");
                    sbSql.Append("    家族4_氏名,\r\n");
                    sbSql.Append("    家族4_趣味嗜好コード,\r\n");
                    sbSql.Append("    家族5_氏名,\r\n");
                    sbSql.Append("    家族5_趣味嗜好コード,\r\n");
                    sbSql.Append("    家族6_氏名,\r\n");
                    sbSql.Append("    家族6_趣味嗜好コード,\r\n");
                    sbSql.Append("    家族7_氏名,\r\n");
                    sbSql.Append("    家族7_趣味嗜好コード,\r\n");
                    sbSql.Append("    家族8_氏名,\r\n");
                    sbSql.Append("    家族8_趣味嗜好コード\r\n");
                    sbSql.Append("FROM\r\n");
                    sbSql.Append("    顧客マスタ WITH(NOLOCK)\r\n");
                    sbSql.Append("WHERE \r\n");
                    sbSql.Append("    顧客コード = @顧客コード\r\n");
                    // The customer code comes from the option and is passed as a parameter.
                    selectParam = new List<SqlParameter>();
                    // A single customer's family slots are read.
                    selectParam.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), this.p_Option));
                    // The shared query starts with an empty table.
                    dt = new DataTable();
                    break;

            }
            // A failed query is logged together with its SQL text and then swallowed. dt keeps
            // whatever it held before, so the bound lists open empty.
            try
            {
                if (!IsWeb)
                {
                    // Every kind reaches this point with its final SQL in sbSql and its
                    // parameters, if any, in selectParam.
                    Utility.SelectSQL(sbSql, dt, selectParam);
                }
                else
                {
                    Utility.SelectSQL_WEB(sbSql, dt, selectParam);
                }

            }
            catch (Exception ex)
            {
                Utility.ErrLog(ex.ToString());
                Utility.Log(sbSql.ToString(), "SQL", null);
            }

            // Each of the eight family slots shows only when both its name and its code are
            // non-empty. The No column keeps the slot number, so gaps remain: filled slots 1 and 3
            // show as No 1 and No 3. These rows are added directly, not bound.
            if (eMasterSelect == enumMasterSelect.犬名_犬種)
            {
                // This counts how many family slots were added as rows.
                int Customer = 0;
                // With no customer row, nothing is added and FamilyFLG is left as it was.
                if (dt.Rows.Count == 0)
                    return;
                // A NULL name or code becomes "" through ToString, so a NULL in either field hides
                // that slot.
                if (dt.Rows[0]["家族1_氏名"].ToString() != "" 
                    && dt.Rows[0]["家族1_趣味嗜好コード"].ToString() != "")
                {
                    // Row values go in grid order: the slot number, the name, and the text
                    // Global.SelectDogBreed returns for the code.
                    dgv.Rows.Add(new object[] { 1
                                                        , dt.Rows[0]["家族1_氏名"].ToString()
                                                        , Global.SelectDogBreed(dt.Rows[0]["家族1_趣味嗜好コード"].ToString()) 
                    });
                    Customer++;
                }
                if (dt.Rows[0]["家族2_氏名"].ToString() != "" 
                    && dt.Rows[0]["家族2_趣味嗜好コード"].ToString() != ""
                    )
                {
                    dgv.Rows.Add(new object[] { 2
                                                        , dt.Rows[0]["家族2_氏名"].ToString()
                                                        , Global.SelectDogBreed(dt.Rows[0]["家族2_趣味嗜好コード"].ToString()) 
                    });
                    Customer++;
                }
                if (dt.Rows[0]["家族3_氏名"].ToString() != ""
                                        && dt.Rows[0]["家族3_趣味嗜好コード"].ToString() != ""
                    )
                {
                    dgv.Rows.Add(new object[] { 3
                                                        , dt.Rows[0]["家族3_氏名"].ToString()
                                                        , Global.SelectDogBreed(dt.Rows[0]["家族3_趣味嗜好コード"].ToString()) 
                    });
                    Customer++;
                }
                if (dt.Rows[0]["家族4_氏名"].ToString() != ""
                                        && dt.Rows[0]["家族4_趣味嗜好コード"].ToString() != ""
                    )
                {
                    dgv.Rows.Add(new object[] { 4
                                                           , dt.Rows[0]["家族4_氏名"].ToString() 
                                                        , Global.SelectDogBreed(dt.Rows[0]["家族4_趣味嗜好コード"].ToString()) 
                    });
                    Customer++;
                }
                if (dt.Rows[0]["家族5_氏名"].ToString() != ""
                                        && dt.Rows[0]["家族5_趣味嗜好コード"].ToString() != ""
                    )
                {
                    dgv.Rows.Add(new object[] { 5
                                                        , dt.Rows[0]["家族5_氏名"].ToString()
                                                        , Global.SelectDogBreed(dt.Rows[0]["家族5_趣味嗜好コード"].ToString()) 
                    });
                    Customer++;
                }
                if (dt.Rows[0]["家族6_氏名"].ToString() != ""
                                        && dt.Rows[0]["家族6_趣味嗜好コード"].ToString() != ""
                    )
                {
                    dgv.Rows.Add(new object[] { 6
                                                        , dt.Rows[0]["家族6_氏名"].ToString()
                                                        , Global.SelectDogBreed(dt.Rows[0]["家族6_趣味嗜好コード"].ToString()) 
                    });
                    Customer++;
                }
                if (dt.Rows[0]["家族7_氏名"].ToString() != ""
                                        && dt.Rows[0]["家族7_趣味嗜好コード"].ToString() != ""
                    )
                {
                    dgv.Rows.Add(new object[] { 7
                                                        , dt.Rows[0]["家族7_氏名"].ToString()
                                                        , Global.SelectDogBreed(dt.Rows[0]["家族7_趣味嗜好コード"].ToString()) 
                    });
                    Customer++;
                }
                if (dt.Rows[0]["家族8_氏名"].ToString() != ""
                                        && dt.Rows[0]["家族8_趣味嗜好コード"].ToString() != ""
                    )
                {
                    // Here the count is raised before the row is added. The result is the same as
                    // in the other slots.
                    Customer++;
                    dgv.Rows.Add(new object[] { 8
                                                        , dt.Rows[0]["家族8_氏名"].ToString()
                                                        , Global.SelectDogBreed(dt.Rows[0]["家族8_趣味嗜好コード"].ToString()) 
                    });
                }
                // This method only ever sets FamilyFLG to true; it never clears it.
                if (Customer != 0)
                {
                    Global.FamilyFLG = true;
                }
            }
            else
            {
                // Grid columns are bound by position, so the i-th column of the SELECT fills the
                // i-th visible column. The SELECT column order must match the SetControl order,
                // and it needs at least p_ColumnCount columns. Unnamed SQL expressions get
                // DataTable's default names (Column1, Column2, …), which works here because only
                // the position matters.
                for (int iCount = 0; iCount < this.p_ColumnCount && iCount < dt.Columns.Count; iCount++)
                {
                    // DataPropertyName must be set before DataSource so each grid column picks up
                    // its matching result column.
                    dgv.Columns[iCount].DataPropertyName = dt.Columns[iCount].ToString();
                }
                // The pet list never reaches this branch, so its grid is filled through Rows.Add
                // and never bound. Here each grid column already carries its DataPropertyName when
                // the table is attached.
                this.dgv.DataSource = dt;

                // 顧客データ取得処理
                if(eMasterSelect == enumMasterSelect.KENJE電話番号検索)
                {
                    // Setting 61010 decides which of grid columns 3 to 6 (電話番号, 住所1, 住所2, 住所3)
                    // stay visible. "1" keeps only 電話番号, "2" keeps 電話番号 and 住所1, "3" keeps only
                    // 住所1, and "4" keeps all four. Any other value, including an empty one, shows
                    // just code, name and kana. Hidden columns are still bound, so
                    // p_SelectedColumn4 to p_SelectedColumn6 are still filled from them.
                    switch(Global.GetHensuData("61010"))
                    {
                        case "1": // 住所1のみ
                            // Columns 4 to 6 (住所1, 住所2, 住所3) are hidden with their labels, leaving
                            // 電話番号. With the Load widths, the grid shrinks by 3 × 129 = 387, from
                            // 832 to 445.
                            dgv.Columns[4].Visible = false;
                            dgv.Columns[5].Visible = false;
                            dgv.Columns[6].Visible = false;
                            lbl5.Visible = false;
                            lbl6.Visible = false;
                            lbl7.Visible = false;
                            // The grid shrinks by exactly the widths of the columns just hidden.
                            // The panel and buttons are then recomputed below.
                            dgv.Width = dgv.Width - dgv.Columns[4].Width - dgv.Columns[5].Width - dgv.Columns[6].Width;
                            break;
                        case "2": // 住所1+2
                            // 住所2 and 住所3 are hidden, so the grid becomes 832 - 2 × 129 = 574
                            // wide.
                            dgv.Columns[5].Visible = false;
                            dgv.Columns[6].Visible = false;
                            lbl6.Visible = false;
                            lbl7.Visible = false;
                            dgv.Width = dgv.Width - dgv.Columns[5].Width - dgv.Columns[6].Width;
                            break;
                        case "3":
                            // 電話番号, 住所2 and 住所3 are hidden, so the grid becomes 832 - 119 - 258 =
                            // 455 wide.
                            dgv.Columns[3].Visible = false;
                            dgv.Columns[5].Visible = false;
                            dgv.Columns[6].Visible = false;
                            lbl4.Visible = false;
                            lbl6.Visible = false;
                            lbl7.Visible = false;
                            // lbl4 is hidden in this case, so lbl5 moves up to sit right after
                            // lbl3, matching the grid where column 3 has collapsed. In the other
                            // cases the hidden labels are all trailing, so no label moves.
                            lbl5.Left = lbl3.Left + lbl3.Width - 1;
                            dgv.Width = dgv.Width - dgv.Columns[3].Width - dgv.Columns[5].Width - dgv.Columns[6].Width;
                            break;
                        // Nothing is hidden in this case.
                        case "4": // 4 = 電話番号+住所1+2+3
                            // The grid keeps its full 832 width and all seven columns.
                            break;
                        // Unknown setting values hide all four contact columns.
                        default:
                            // Only code, name and kana remain, so the grid becomes 832 - 119 - 387
                            // = 326 wide.
                            dgv.Columns[3].Visible = false;
                            dgv.Columns[4].Visible = false;
                            dgv.Columns[5].Visible = false;
                            dgv.Columns[6].Visible = false;
                            lbl4.Visible = false;
                            lbl5.Visible = false;
                            lbl6.Visible = false;
                            lbl7.Visible = false;
                            dgv.Width = dgv.Width - dgv.Columns[3].Width - dgv.Columns[4].Width - dgv.Columns[5].Width - dgv.Columns[6].Width;
                            break;
                    }
                    // This uses the same panel and button formula as SetControl. Load centres the
                    // panel after this runs.
                    this.pnl.Width = dgv.Width + 40;
                    // In the default case the panel is 366 wide, OK sits at 366 - 183 = 183 and
                    // Cancel at 266.
                    this.btnOK.Left = this.pnl.Width - this.btnOK.Width - this.btnCancel.Width - 20 - 3;
                    this.btnCancel.Left = this.btnOK.Left + this.btnOK.Width + 3;
                }
            }
        }
        /// <summary>
        /// A modal form closed with Close reports DialogResult.Cancel, and the selected-column
        /// fields stay "".
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The container is released first, then the base form's own disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel, the title and header labels, the two buttons and the eight-column
        /// grid. The grid's column and row headers are hidden, so lbl1 to lbl8 serve as headers.
        /// The first five columns are frozen, and selection is single and full-row. The Click,
        /// CellDoubleClick, KeyDown and Load handlers are wired here. The form is borderless, uses
        /// a background image, and has TransparencyKey set to Color.Green. SetControl later
        /// replaces the label positions, texts and widths set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.列1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.列2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.列3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.列4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.列5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.列6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.列7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.列8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnl = new System.Windows.Forms.Panel();
            this.lbl8 = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl3
            // 
            this.lbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.lbl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl3.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl3.ForeColor = System.Drawing.Color.Black;
            this.lbl3.Location = new System.Drawing.Point(118, 40);
            this.lbl3.Margin = new System.Windows.Forms.Padding(0);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(50, 25);
            this.lbl3.TabIndex = 5;
            this.lbl3.Text = "列3";
            this.lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl2
            // 
            this.lbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.lbl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl2.ForeColor = System.Drawing.Color.Black;
            this.lbl2.Location = new System.Drawing.Point(69, 40);
            this.lbl2.Margin = new System.Windows.Forms.Padding(0);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(50, 25);
            this.lbl2.TabIndex = 4;
            this.lbl2.Text = "列2";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl1
            // 
            this.lbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.lbl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl1.ForeColor = System.Drawing.Color.Black;
            this.lbl1.Location = new System.Drawing.Point(20, 40);
            this.lbl1.Margin = new System.Windows.Forms.Padding(0);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(50, 25);
            this.lbl1.TabIndex = 3;
            this.lbl1.Text = "列1";
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(337, 423);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 36);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOK.Location = new System.Drawing.Point(252, 423);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 36);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "決定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dgv
            // 
            this.dgv.AllowDrop = true;
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToResizeColumns = false;
            this.dgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.ColumnHeadersVisible = false;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.列1,
            this.列2,
            this.列3,
            this.列4,
            this.列5,
            this.列6,
            this.列7,
            this.列8});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.dgv.Location = new System.Drawing.Point(20, 64);
            this.dgv.Margin = new System.Windows.Forms.Padding(0);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            this.dgv.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv.RowTemplate.Height = 25;
            this.dgv.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(397, 353);
            this.dgv.TabIndex = 0;
            this.dgv.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellDoubleClick);
            this.dgv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // 列1
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.列1.DefaultCellStyle = dataGridViewCellStyle6;
            this.列1.Frozen = true;
            this.列1.HeaderText = "列1";
            this.列1.Name = "列1";
            this.列1.ReadOnly = true;
            // 
            // 列2
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.列2.DefaultCellStyle = dataGridViewCellStyle7;
            this.列2.Frozen = true;
            this.列2.HeaderText = "列2";
            this.列2.Name = "列2";
            this.列2.ReadOnly = true;
            // 
            // 列3
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.列3.DefaultCellStyle = dataGridViewCellStyle8;
            this.列3.Frozen = true;
            this.列3.HeaderText = "列3";
            this.列3.Name = "列3";
            this.列3.ReadOnly = true;
            // 
            // 列4
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.列4.DefaultCellStyle = dataGridViewCellStyle9;
            this.列4.Frozen = true;
            this.列4.HeaderText = "列4";
            this.列4.Name = "列4";
            this.列4.ReadOnly = true;
            // 
            // 列5
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.列5.DefaultCellStyle = dataGridViewCellStyle10;
            this.列5.Frozen = true;
            this.列5.HeaderText = "列5";
            this.列5.Name = "列5";
            this.列5.ReadOnly = true;
            // 
            // 列6
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.列6.DefaultCellStyle = dataGridViewCellStyle11;
            this.列6.HeaderText = "列6";
            this.列6.Name = "列6";
            this.列6.ReadOnly = true;
            // 
            // 列7
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.列7.DefaultCellStyle = dataGridViewCellStyle12;
            this.列7.HeaderText = "列7";
            this.列7.Name = "列7";
            this.列7.ReadOnly = true;
            // 
            // 列8
            // 
            this.列8.HeaderText = "列8";
            this.列8.Name = "列8";
            this.列8.ReadOnly = true;
            // 
            // pnl
            // 
            this.pnl.BackColor = System.Drawing.Color.Honeydew;
            this.pnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl.Controls.Add(this.lbl8);
            this.pnl.Controls.Add(this.lbl7);
            this.pnl.Controls.Add(this.lbl6);
            this.pnl.Controls.Add(this.lbl5);
            this.pnl.Controls.Add(this.lblTitle);
            this.pnl.Controls.Add(this.lbl4);
            this.pnl.Controls.Add(this.lbl1);
            this.pnl.Controls.Add(this.lbl3);
            this.pnl.Controls.Add(this.btnCancel);
            this.pnl.Controls.Add(this.lbl2);
            this.pnl.Controls.Add(this.btnOK);
            this.pnl.Controls.Add(this.dgv);
            this.pnl.Location = new System.Drawing.Point(24, 22);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(441, 481);
            this.pnl.TabIndex = 4;
            // 
            // lbl8
            // 
            this.lbl8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.lbl8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl8.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl8.ForeColor = System.Drawing.Color.Black;
            this.lbl8.Location = new System.Drawing.Point(363, 40);
            this.lbl8.Margin = new System.Windows.Forms.Padding(0);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(50, 25);
            this.lbl8.TabIndex = 131;
            this.lbl8.Text = "列8";
            this.lbl8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl7
            // 
            this.lbl7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.lbl7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl7.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl7.ForeColor = System.Drawing.Color.Black;
            this.lbl7.Location = new System.Drawing.Point(314, 40);
            this.lbl7.Margin = new System.Windows.Forms.Padding(0);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(50, 25);
            this.lbl7.TabIndex = 130;
            this.lbl7.Text = "列7";
            this.lbl7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl6
            // 
            this.lbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.lbl6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl6.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl6.ForeColor = System.Drawing.Color.Black;
            this.lbl6.Location = new System.Drawing.Point(265, 40);
            this.lbl6.Margin = new System.Windows.Forms.Padding(0);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(50, 25);
            this.lbl6.TabIndex = 129;
            this.lbl6.Text = "列6";
            this.lbl6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl5
            // 
            this.lbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.lbl5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl5.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl5.ForeColor = System.Drawing.Color.Black;
            this.lbl5.Location = new System.Drawing.Point(216, 40);
            this.lbl5.Margin = new System.Windows.Forms.Padding(0);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(50, 25);
            this.lbl5.TabIndex = 128;
            this.lbl5.Text = "列5";
            this.lbl5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.ForestGreen;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblTitle.Size = new System.Drawing.Size(439, 20);
            this.lblTitle.TabIndex = 127;
            this.lblTitle.Text = "選択画面";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl4
            // 
            this.lbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.lbl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl4.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl4.ForeColor = System.Drawing.Color.Black;
            this.lbl4.Location = new System.Drawing.Point(167, 40);
            this.lbl4.Margin = new System.Windows.Forms.Padding(0);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(50, 25);
            this.lbl4.TabIndex = 6;
            this.lbl4.Text = "列4";
            this.lbl4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fm_マスタ選択
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = global::GarvaRo.Properties.Resources.半透明;
            this.ClientSize = new System.Drawing.Size(1143, 785);
            this.Controls.Add(this.pnl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fm_マスタ選択";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "従業者画面";
            this.TransparencyKey = System.Drawing.Color.Green;
            this.Load += new System.EventHandler(this.fm_マスタ選択_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pnl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
