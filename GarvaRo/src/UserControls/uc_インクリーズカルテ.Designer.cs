using System.Drawing;
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    partial class uc_インクリーズカルテ
    {
        private System.ComponentModel.IContainer components = null;
        private Label lbl_店舗, actionlbl縦, actionlbl横;
        private DataGridView actiondgv;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード
        private void InitializeComponent()
        {
            this.lbl_店舗 = new Label();
            this.actiondgv = new DataGridView();
            this.actionlbl縦 = new Label();
            this.actionlbl横 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.actiondgv)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_店舗
            // 
            this.lbl_店舗.AutoSize = true;
            this.lbl_店舗.Font = new Font("Meiryo UI", 12F, FontStyle.Bold);
            this.lbl_店舗.Location = new Point(10, 10);
            this.lbl_店舗.Name = "lbl_店舗";
            // 
            // actiondgv（列 0～10 が表示、4 と 11～15 は編集用のキー）
            // 
            string[] names = { "店舗", "日付", "内容", "メモ", "管理番号", "担当", "契約金", "入金", "売上", "解約金", "チケット売上伝票コード",
                "掛売登録コード", "伝票コード", "行No", "カルテコード", "社員番号" };
            int[] widths = { 110, 90, 150, 230, 0, 70, 80, 80, 80, 80, 90 };
            for (int i = 0; i < names.Length; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn { Name = names[i], HeaderText = names[i], SortMode = DataGridViewColumnSortMode.NotSortable };
                if (i < widths.Length && widths[i] > 0) column.Width = widths[i]; else column.Visible = false;
                if (i == 1) column.DefaultCellStyle.Format = "yyyy/MM/dd";
                if (i >= 6 && i <= 9)
                {
                    column.DefaultCellStyle.Format = "#,0";
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                this.actiondgv.Columns.Add(column);
            }
            this.actiondgv.AllowUserToAddRows = false;
            this.actiondgv.AllowUserToDeleteRows = false;
            this.actiondgv.BackgroundColor = Color.White;
            this.actiondgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.actiondgv.ColumnHeadersHeight = 24;
            this.actiondgv.Location = new Point(10, 44);
            this.actiondgv.Name = "actiondgv";
            this.actiondgv.RowHeadersVisible = false;
            this.actiondgv.RowTemplate.Height = 22;
            this.actiondgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.actiondgv.Size = new Size(1080, 272);
            // 
            // actionlbl縦・actionlbl横（11行を超えると続きがあることを示す）
            // 
            this.actionlbl縦.AutoSize = true;
            this.actionlbl縦.Location = new Point(990, 322);
            this.actionlbl縦.Name = "actionlbl縦";
            this.actionlbl縦.Text = "▼ 下へスクロール";
            this.actionlbl横.AutoSize = true;
            this.actionlbl横.Location = new Point(10, 322);
            this.actionlbl横.Name = "actionlbl横";
            this.actionlbl横.Text = "▶ 右へスクロール";
            // 
            // uc_インクリーズカルテ
            // 
            this.Controls.Add(this.lbl_店舗);
            this.Controls.Add(this.actiondgv);
            this.Controls.Add(this.actionlbl縦);
            this.Controls.Add(this.actionlbl横);
            this.Name = "uc_インクリーズカルテ";
            this.Size = new Size(1100, 346);
            this.Load += new System.EventHandler(this.uc_インクリーズカルテ_Load);
            ((System.ComponentModel.ISupportInitialize)(this.actiondgv)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
