namespace GarvaRo.Forms
{
    public partial class fm_予約表退店済メニュー
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            pnl = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            btnCancel = new System.Windows.Forms.Button();
            btnSaleSlip = new System.Windows.Forms.Button();
            btnComingHistory = new System.Windows.Forms.Button();
            btnGuestManage = new System.Windows.Forms.Button();
            lblGuestName = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            lblGuestCode = new System.Windows.Forms.Label();
            label38 = new System.Windows.Forms.Label();
            pnl.SuspendLayout();
            SuspendLayout();
            // 
            // pnl
            // 
            pnl.BackColor = System.Drawing.Color.Honeydew;
            pnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnl.Controls.Add(label1);
            pnl.Controls.Add(btnCancel);
            pnl.Controls.Add(btnSaleSlip);
            pnl.Controls.Add(btnComingHistory);
            pnl.Controls.Add(btnGuestManage);
            pnl.Controls.Add(lblGuestName);
            pnl.Controls.Add(label3);
            pnl.Controls.Add(lblGuestCode);
            pnl.Controls.Add(label38);
            pnl.Location = new System.Drawing.Point(21, 21);
            pnl.Name = "pnl";
            pnl.Size = new System.Drawing.Size(389, 227);
            pnl.TabIndex = 60;
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.ForestGreen;
            label1.Dock = System.Windows.Forms.DockStyle.Top;
            label1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(0, 0);
            label1.Margin = new System.Windows.Forms.Padding(0);
            label1.Name = "label1";
            label1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            label1.Size = new System.Drawing.Size(387, 20);
            label1.TabIndex = 131;
            label1.Text = "退店者メニュー";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            btnCancel.Location = new System.Drawing.Point(289, 173);
            btnCancel.Margin = new System.Windows.Forms.Padding(0);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(80, 36);
            btnCancel.TabIndex = 80;
            btnCancel.TabStop = false;
            btnCancel.Text = "閉じる";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnSaleSlip
            // 
            btnSaleSlip.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnSaleSlip.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            btnSaleSlip.Location = new System.Drawing.Point(252, 110);
            btnSaleSlip.Margin = new System.Windows.Forms.Padding(0);
            btnSaleSlip.Name = "btnSaleSlip";
            btnSaleSlip.Size = new System.Drawing.Size(100, 45);
            btnSaleSlip.TabIndex = 79;
            btnSaleSlip.TabStop = false;
            btnSaleSlip.Text = "売上伝票";
            btnSaleSlip.UseVisualStyleBackColor = true;
            btnSaleSlip.Click += btnSaleSlip_Click;
            // 
            // btnComingHistory
            // 
            btnComingHistory.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnComingHistory.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            btnComingHistory.Location = new System.Drawing.Point(145, 110);
            btnComingHistory.Margin = new System.Windows.Forms.Padding(0);
            btnComingHistory.Name = "btnComingHistory";
            btnComingHistory.Size = new System.Drawing.Size(100, 45);
            btnComingHistory.TabIndex = 78;
            btnComingHistory.TabStop = false;
            btnComingHistory.Text = "来店履歴";
            btnComingHistory.UseVisualStyleBackColor = true;
            btnComingHistory.Click += btnComingHistory_Click;
            // 
            // btnGuestManage
            // 
            btnGuestManage.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnGuestManage.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            btnGuestManage.Location = new System.Drawing.Point(38, 110);
            btnGuestManage.Margin = new System.Windows.Forms.Padding(0);
            btnGuestManage.Name = "btnGuestManage";
            btnGuestManage.Size = new System.Drawing.Size(100, 45);
            btnGuestManage.TabIndex = 77;
            btnGuestManage.TabStop = false;
            btnGuestManage.Text = "顧客管理";
            btnGuestManage.UseVisualStyleBackColor = true;
            btnGuestManage.Click += btnGuestManage_Click;
            // 
            // lblGuestName
            // 
            lblGuestName.BackColor = System.Drawing.Color.White;
            lblGuestName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblGuestName.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            lblGuestName.ForeColor = System.Drawing.Color.Black;
            lblGuestName.Location = new System.Drawing.Point(110, 66);
            lblGuestName.Margin = new System.Windows.Forms.Padding(0);
            lblGuestName.Name = "lblGuestName";
            lblGuestName.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            lblGuestName.Size = new System.Drawing.Size(259, 25);
            lblGuestName.TabIndex = 61;
            lblGuestName.Text = "＊＊＊＊＊＊＊＊ 様";
            lblGuestName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.FromArgb(99, 243, 148);
            label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label3.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label3.ForeColor = System.Drawing.Color.Black;
            label3.Location = new System.Drawing.Point(20, 66);
            label3.Margin = new System.Windows.Forms.Padding(0);
            label3.Name = "label3";
            label3.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label3.Size = new System.Drawing.Size(91, 25);
            label3.TabIndex = 60;
            label3.Text = "顧客名";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGuestCode
            // 
            lblGuestCode.BackColor = System.Drawing.Color.White;
            lblGuestCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblGuestCode.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            lblGuestCode.ForeColor = System.Drawing.Color.Black;
            lblGuestCode.Location = new System.Drawing.Point(110, 42);
            lblGuestCode.Margin = new System.Windows.Forms.Padding(0);
            lblGuestCode.Name = "lblGuestCode";
            lblGuestCode.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            lblGuestCode.Size = new System.Drawing.Size(259, 25);
            lblGuestCode.TabIndex = 57;
            lblGuestCode.Text = "--------";
            lblGuestCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label38
            // 
            label38.BackColor = System.Drawing.Color.FromArgb(99, 243, 148);
            label38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label38.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label38.ForeColor = System.Drawing.Color.Black;
            label38.Location = new System.Drawing.Point(20, 42);
            label38.Margin = new System.Windows.Forms.Padding(0);
            label38.Name = "label38";
            label38.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label38.Size = new System.Drawing.Size(91, 25);
            label38.TabIndex = 56;
            label38.Text = "顧客コード";
            label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fm_予約表退店済メニュー
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.LightSteelBlue;
            BackgroundImage = global::GarvaRo.Properties.Resources.半透明;
            ClientSize = new System.Drawing.Size(438, 299);
            Controls.Add(pnl);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fm_予約表退店済メニュー";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "予約表退店済メニュー";
            TransparencyKey = System.Drawing.Color.Green;
            pnl.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnl;
        private System.Windows.Forms.Label lblGuestCode;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label lblGuestName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnComingHistory;
        private System.Windows.Forms.Button btnGuestManage;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSaleSlip;
        private System.Windows.Forms.Label label1;
        #endregion
    }
}
