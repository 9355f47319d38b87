using System.Drawing;
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    partial class uc_検索履歴一覧
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1, label2, label3;
        private DateTimePicker dtp開始日, dtp終了日;
        private uc_TextBox txt画面名;
        private Button btnSearch;
        private uc_DataGridView dgv検索履歴;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.dtp開始日 = new DateTimePicker();
            this.label2 = new Label();
            this.dtp終了日 = new DateTimePicker();
            this.label3 = new Label();
            this.txt画面名 = new uc_TextBox();
            this.btnSearch = new Button();
            this.dgv検索履歴 = new uc_DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv検索履歴)).BeginInit();
            this.SuspendLayout();
            // 
            // 期間
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 16);
            this.label1.Text = "期間";
            this.dtp開始日.Format = DateTimePickerFormat.Short;
            this.dtp開始日.Location = new Point(60, 12);
            this.dtp開始日.Name = "dtp開始日";
            this.dtp開始日.Size = new Size(120, 24);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(186, 16);
            this.label2.Text = "～";
            this.dtp終了日.Format = DateTimePickerFormat.Short;
            this.dtp終了日.Location = new Point(210, 12);
            this.dtp終了日.Name = "dtp終了日";
            this.dtp終了日.Size = new Size(120, 24);
            // 
            // 画面名
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(350, 16);
            this.label3.Text = "画面名";
            this.txt画面名.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txt画面名.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txt画面名.Location = new Point(410, 12);
            this.txt画面名.Name = "txt画面名";
            this.txt画面名.Size = new Size(200, 24);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new Point(630, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(90, 28);
            this.btnSearch.Text = "検索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgv検索履歴
            // 
            this.dgv検索履歴.AllowUserToAddRows = false;
            this.dgv検索履歴.AllowUserToDeleteRows = false;
            this.dgv検索履歴.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv検索履歴.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv検索履歴.BackgroundColor = Color.White;
            this.dgv検索履歴.Location = new Point(12, 48);
            this.dgv検索履歴.Name = "dgv検索履歴";
            this.dgv検索履歴.ReadOnly = true;
            this.dgv検索履歴.RowHeadersDefaultCellStyle.ForeColor = Color.Transparent;
            this.dgv検索履歴.RowHeadersDefaultCellStyle.SelectionForeColor = Color.Transparent;
            this.dgv検索履歴.RowHeadersWidth = 50;
            this.dgv検索履歴.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv検索履歴.Size = new Size(716, 400);
            this.dgv検索履歴.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgv検索履歴_ColumnHeaderMouseClick);
            // 
            // uc_検索履歴一覧
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtp開始日);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtp終了日);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt画面名);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dgv検索履歴);
            this.Name = "uc_検索履歴一覧";
            this.Size = new Size(740, 460);
            this.Load += new System.EventHandler(this.uc_検索履歴一覧_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv検索履歴)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
