namespace GarvaRo.Forms
{
    partial class fm_売上ABC分析_ランク設定
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnYes = new System.Windows.Forms.Button();
            this.pnlRankC = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.lblRankCEnd = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblRankCStart = new System.Windows.Forms.Label();
            this.pnlRankB = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.txtRankBEnd = new C1.Win.C1Input.C1TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lblRankBStart = new System.Windows.Forms.Label();
            this.pnlRankA = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.txtRankAEnd = new C1.Win.C1Input.C1TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlRange = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.txtLimitNumber = new C1.Win.C1Input.C1TextBox();
            this.lblRankC = new System.Windows.Forms.Label();
            this.lblRankB = new System.Windows.Forms.Label();
            this.lblRankA = new System.Windows.Forms.Label();
            this.lblRange = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnl.SuspendLayout();
            this.pnlRankC.SuspendLayout();
            this.pnlRankB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRankBEnd)).BeginInit();
            this.pnlRankA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRankAEnd)).BeginInit();
            this.pnlRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLimitNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl.Controls.Add(this.btnCancel);
            this.pnl.Controls.Add(this.btnYes);
            this.pnl.Controls.Add(this.pnlRankC);
            this.pnl.Controls.Add(this.pnlRankB);
            this.pnl.Controls.Add(this.pnlRankA);
            this.pnl.Controls.Add(this.pnlRange);
            this.pnl.Controls.Add(this.lblRankC);
            this.pnl.Controls.Add(this.lblRankB);
            this.pnl.Controls.Add(this.lblRankA);
            this.pnl.Controls.Add(this.lblRange);
            this.pnl.Controls.Add(this.lblTitle);
            this.pnl.Location = new System.Drawing.Point(276, 178);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(439, 274);
            this.pnl.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(339, 219);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 36);
            this.btnCancel.TabIndex = 77;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnYes
            // 
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnYes.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnYes.Location = new System.Drawing.Point(254, 219);
            this.btnYes.Margin = new System.Windows.Forms.Padding(0);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(80, 36);
            this.btnYes.TabIndex = 76;
            this.btnYes.TabStop = false;
            this.btnYes.Text = "登録";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // pnlRankC
            // 
            this.pnlRankC.BackColor = System.Drawing.Color.White;
            this.pnlRankC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRankC.Controls.Add(this.label20);
            this.pnlRankC.Controls.Add(this.lblRankCEnd);
            this.pnlRankC.Controls.Add(this.label18);
            this.pnlRankC.Controls.Add(this.lblRankCStart);
            this.pnlRankC.Location = new System.Drawing.Point(99, 133);
            this.pnlRankC.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRankC.Name = "pnlRankC";
            this.pnlRankC.Size = new System.Drawing.Size(320, 32);
            this.pnlRankC.TabIndex = 75;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label20.Location = new System.Drawing.Point(110, 0);
            this.label20.Margin = new System.Windows.Forms.Padding(0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(25, 31);
            this.label20.TabIndex = 7;
            this.label20.Text = "%";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRankCEnd
            // 
            this.lblRankCEnd.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRankCEnd.Location = new System.Drawing.Point(70, 0);
            this.lblRankCEnd.Margin = new System.Windows.Forms.Padding(0);
            this.lblRankCEnd.Name = "lblRankCEnd";
            this.lblRankCEnd.Size = new System.Drawing.Size(40, 31);
            this.lblRankCEnd.TabIndex = 6;
            this.lblRankCEnd.Text = "100";
            this.lblRankCEnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(42, 0);
            this.label18.Margin = new System.Windows.Forms.Padding(0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(28, 31);
            this.label18.TabIndex = 5;
            this.label18.Text = "～";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRankCStart
            // 
            this.lblRankCStart.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRankCStart.Location = new System.Drawing.Point(14, 0);
            this.lblRankCStart.Margin = new System.Windows.Forms.Padding(0);
            this.lblRankCStart.Name = "lblRankCStart";
            this.lblRankCStart.Size = new System.Drawing.Size(28, 31);
            this.lblRankCStart.TabIndex = 4;
            this.lblRankCStart.Text = "0";
            this.lblRankCStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlRankB
            // 
            this.pnlRankB.BackColor = System.Drawing.Color.White;
            this.pnlRankB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRankB.Controls.Add(this.label15);
            this.pnlRankB.Controls.Add(this.txtRankBEnd);
            this.pnlRankB.Controls.Add(this.label14);
            this.pnlRankB.Controls.Add(this.lblRankBStart);
            this.pnlRankB.Location = new System.Drawing.Point(99, 101);
            this.pnlRankB.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRankB.Name = "pnlRankB";
            this.pnlRankB.Size = new System.Drawing.Size(320, 33);
            this.pnlRankB.TabIndex = 74;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label15.Location = new System.Drawing.Point(110, 1);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 28);
            this.label15.TabIndex = 7;
            this.label15.Text = "％未満";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtRankBEnd
            // 
            this.txtRankBEnd.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtRankBEnd.Location = new System.Drawing.Point(70, 1);
            this.txtRankBEnd.MaxLength = 2;
            this.txtRankBEnd.Multiline = true;
            this.txtRankBEnd.Name = "txtRankBEnd";
            this.txtRankBEnd.Size = new System.Drawing.Size(40, 28);
            this.txtRankBEnd.TabIndex = 7;
            this.txtRankBEnd.Tag = null;
            this.txtRankBEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRankBEnd.TextDetached = true;
            this.txtRankBEnd.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtRankBEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRankBEnd_KeyPress);
            this.txtRankBEnd.Leave += new System.EventHandler(this.txtRankBEnd_Leave);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(42, 1);
            this.label14.Margin = new System.Windows.Forms.Padding(0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(28, 28);
            this.label14.TabIndex = 5;
            this.label14.Text = "～";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRankBStart
            // 
            this.lblRankBStart.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRankBStart.Location = new System.Drawing.Point(14, 1);
            this.lblRankBStart.Margin = new System.Windows.Forms.Padding(0);
            this.lblRankBStart.Name = "lblRankBStart";
            this.lblRankBStart.Size = new System.Drawing.Size(28, 28);
            this.lblRankBStart.TabIndex = 4;
            this.lblRankBStart.Text = "0";
            this.lblRankBStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlRankA
            // 
            this.pnlRankA.BackColor = System.Drawing.Color.White;
            this.pnlRankA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRankA.Controls.Add(this.label11);
            this.pnlRankA.Controls.Add(this.txtRankAEnd);
            this.pnlRankA.Controls.Add(this.label10);
            this.pnlRankA.Controls.Add(this.label9);
            this.pnlRankA.Location = new System.Drawing.Point(99, 69);
            this.pnlRankA.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRankA.Name = "pnlRankA";
            this.pnlRankA.Size = new System.Drawing.Size(320, 33);
            this.pnlRankA.TabIndex = 73;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(110, 1);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(51, 28);
            this.label11.TabIndex = 7;
            this.label11.Text = "％未満";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtRankAEnd
            // 
            this.txtRankAEnd.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtRankAEnd.Location = new System.Drawing.Point(70, 1);
            this.txtRankAEnd.MaxLength = 2;
            this.txtRankAEnd.Multiline = true;
            this.txtRankAEnd.Name = "txtRankAEnd";
            this.txtRankAEnd.Size = new System.Drawing.Size(40, 28);
            this.txtRankAEnd.TabIndex = 6;
            this.txtRankAEnd.Tag = null;
            this.txtRankAEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRankAEnd.TextDetached = true;
            this.txtRankAEnd.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtRankAEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRankAEnd_KeyPress);
            this.txtRankAEnd.Leave += new System.EventHandler(this.txtRankAEnd_Leave);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(42, 1);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(28, 28);
            this.label10.TabIndex = 5;
            this.label10.Text = "～";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(14, 1);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 28);
            this.label9.TabIndex = 4;
            this.label9.Text = "0";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlRange
            // 
            this.pnlRange.BackColor = System.Drawing.Color.White;
            this.pnlRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRange.Controls.Add(this.label8);
            this.pnlRange.Controls.Add(this.txtLimitNumber);
            this.pnlRange.Location = new System.Drawing.Point(99, 38);
            this.pnlRange.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRange.Name = "pnlRange";
            this.pnlRange.Size = new System.Drawing.Size(320, 33);
            this.pnlRange.TabIndex = 72;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(73, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(114, 28);
            this.label8.TabIndex = 4;
            this.label8.Text = "位まで";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLimitNumber
            // 
            this.txtLimitNumber.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtLimitNumber.Location = new System.Drawing.Point(17, 1);
            this.txtLimitNumber.MaxLength = 3;
            this.txtLimitNumber.Multiline = true;
            this.txtLimitNumber.Name = "txtLimitNumber";
            this.txtLimitNumber.Size = new System.Drawing.Size(53, 28);
            this.txtLimitNumber.TabIndex = 3;
            this.txtLimitNumber.Tag = null;
            this.txtLimitNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLimitNumber.TextDetached = true;
            this.txtLimitNumber.Value = "";
            this.txtLimitNumber.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtLimitNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLimitNumber_KeyPress);
            this.txtLimitNumber.Leave += new System.EventHandler(this.txtLimitNumber_Leave);
            // 
            // lblRankC
            // 
            this.lblRankC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblRankC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRankC.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRankC.ForeColor = System.Drawing.Color.Black;
            this.lblRankC.Location = new System.Drawing.Point(19, 133);
            this.lblRankC.Margin = new System.Windows.Forms.Padding(0);
            this.lblRankC.Name = "lblRankC";
            this.lblRankC.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblRankC.Size = new System.Drawing.Size(81, 32);
            this.lblRankC.TabIndex = 71;
            this.lblRankC.Text = "ランクC";
            this.lblRankC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRankB
            // 
            this.lblRankB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblRankB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRankB.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRankB.ForeColor = System.Drawing.Color.Black;
            this.lblRankB.Location = new System.Drawing.Point(19, 101);
            this.lblRankB.Margin = new System.Windows.Forms.Padding(0);
            this.lblRankB.Name = "lblRankB";
            this.lblRankB.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblRankB.Size = new System.Drawing.Size(81, 33);
            this.lblRankB.TabIndex = 70;
            this.lblRankB.Text = "ランクB";
            this.lblRankB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRankA
            // 
            this.lblRankA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblRankA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRankA.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRankA.ForeColor = System.Drawing.Color.Black;
            this.lblRankA.Location = new System.Drawing.Point(19, 69);
            this.lblRankA.Margin = new System.Windows.Forms.Padding(0);
            this.lblRankA.Name = "lblRankA";
            this.lblRankA.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblRankA.Size = new System.Drawing.Size(81, 33);
            this.lblRankA.TabIndex = 69;
            this.lblRankA.Text = "ランクA";
            this.lblRankA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRange
            // 
            this.lblRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRange.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRange.ForeColor = System.Drawing.Color.Black;
            this.lblRange.Location = new System.Drawing.Point(19, 38);
            this.lblRange.Margin = new System.Windows.Forms.Padding(0);
            this.lblRange.Name = "lblRange";
            this.lblRange.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblRange.Size = new System.Drawing.Size(81, 32);
            this.lblRange.TabIndex = 68;
            this.lblRange.Text = "順位";
            this.lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.ForestGreen;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(437, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "売上ABC分析設定";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fm_売上ABC分析_ランク設定
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Honeydew;
            this.BackgroundImage = global::GarvaRo.Properties.Resources.半透明;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fm_売上ABC分析_ランク設定";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "fm_売上ABC分析_ランク設定";
            this.TransparencyKey = System.Drawing.Color.Green;
            this.pnl.ResumeLayout(false);
            this.pnlRankC.ResumeLayout(false);
            this.pnlRankB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtRankBEnd)).EndInit();
            this.pnlRankA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtRankAEnd)).EndInit();
            this.pnlRange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtLimitNumber)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.Label lblRankA;
        private System.Windows.Forms.Label lblRankB;
        private System.Windows.Forms.Label lblRankC;
        private System.Windows.Forms.Panel pnlRankC;
        private System.Windows.Forms.Panel pnlRankB;
        private System.Windows.Forms.Panel pnlRankA;
        private System.Windows.Forms.Panel pnlRange;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnCancel;
        private C1.Win.C1Input.C1TextBox txtLimitNumber;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private C1.Win.C1Input.C1TextBox txtRankAEnd;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label15;
        private C1.Win.C1Input.C1TextBox txtRankBEnd;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblRankBStart;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblRankCEnd;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblRankCStart;
    }
}
