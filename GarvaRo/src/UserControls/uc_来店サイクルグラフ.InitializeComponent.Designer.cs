using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    partial class uc_来店サイクルグラフ
    {
        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。コードエディタでこのメソッドの内容を変更しないでください。
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_来店サイクルグラフ));
            this.lbl_全体_全体0.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_全体0.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_全体0.Location = new System.Drawing.Point(66, -1);
            this.lbl_全体_全体0.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_全体0.Name = "lbl_全体_全体0";
            this.lbl_全体_全体0.Size = new System.Drawing.Size(70, 18);
            this.lbl_全体_全体0.TabIndex = 121;
            this.lbl_全体_全体0.Text = "189";
            this.lbl_全体_全体0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label27.Font = new System.Drawing.Font("Meiryo UI", 8F);
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(-1, 50);
            this.label27.Margin = new System.Windows.Forms.Padding(0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(68, 30);
            this.label27.TabIndex = 120;
            this.label27.Text = "期間";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.c1Chart全体.BackColor = System.Drawing.Color.White;
            this.c1Chart全体.ForeColor = System.Drawing.Color.Black;
            this.c1Chart全体.Location = new System.Drawing.Point(65, 5);
            this.c1Chart全体.Margin = new System.Windows.Forms.Padding(0);
            this.c1Chart全体.Name = "c1Chart全体";
            this.c1Chart全体.PropBag = resources.GetString("c1Chart全体.PropBag");
            this.c1Chart全体.Size = new System.Drawing.Size(834, 149);
            this.c1Chart全体.TabIndex = 144;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.cmb来店回数);
            this.panel2.Location = new System.Drawing.Point(100, 40);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(456, 30);
            this.panel2.TabIndex = 94;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(47, 5);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(132, 17);
            this.label10.TabIndex = 117;
            this.label10.Text = "回以上のお客様が対象";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitleCusCode
            // 
            this.lblTitleCusCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.lblTitleCusCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitleCusCode.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitleCusCode.ForeColor = System.Drawing.Color.Black;
            this.lblTitleCusCode.Location = new System.Drawing.Point(11, 11);
            this.lblTitleCusCode.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitleCusCode.Name = "lblTitleCusCode";
            this.lblTitleCusCode.Size = new System.Drawing.Size(90, 30);
            this.lblTitleCusCode.TabIndex = 91;
            this.lblTitleCusCode.Text = "来店期間";
            this.lblTitleCusCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(11, 40);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 30);
            this.label2.TabIndex = 92;
            this.label2.Text = "来店回数";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cmb月);
            this.panel1.Controls.Add(this.cmb年);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lbl_来店期間開始);
            this.panel1.Location = new System.Drawing.Point(100, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(248, 30);
            this.panel1.TabIndex = 93;
            // 
            // cmb月
            // 
            this.cmb月.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb月.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb月.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmb月.FormattingEnabled = true;
            this.cmb月.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cmb月.Location = new System.Drawing.Point(185, 2);
            this.cmb月.Name = "cmb月";
            this.cmb月.Size = new System.Drawing.Size(40, 25);
            this.cmb月.TabIndex = 263;
            this.cmb月.SelectedValueChanged += new System.EventHandler(this.cmb月_SelectedItemChanged);
            // 
            // cmb年
            // 
            this.cmb年.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb年.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb年.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmb年.FormattingEnabled = true;
            this.cmb年.Location = new System.Drawing.Point(106, 2);
            this.cmb年.Name = "cmb年";
            this.cmb年.Size = new System.Drawing.Size(57, 25);
            this.cmb年.TabIndex = 262;
            this.cmb年.SelectedValueChanged += new System.EventHandler(this.cmb年_SelectedItemChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(224, 5);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(21, 17);
            this.label8.TabIndex = 123;
            this.label8.Text = "月";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(163, 6);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(21, 17);
            this.label9.TabIndex = 121;
            this.label9.Text = "年";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(82, 5);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 17);
            this.label4.TabIndex = 119;
            this.label4.Text = "～";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_来店期間開始
            // 
            this.lbl_来店期間開始.AutoSize = true;
            this.lbl_来店期間開始.BackColor = System.Drawing.Color.Transparent;
            this.lbl_来店期間開始.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_来店期間開始.ForeColor = System.Drawing.Color.Black;
            this.lbl_来店期間開始.Location = new System.Drawing.Point(0, 6);
            this.lbl_来店期間開始.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_来店期間開始.Name = "lbl_来店期間開始";
            this.lbl_来店期間開始.Size = new System.Drawing.Size(82, 17);
            this.lbl_来店期間開始.TabIndex = 116;
            this.lbl_来店期間開始.Text = "2016年01月";
            this.lbl_来店期間開始.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sc1Panel3
            // 
            this.sc1Panel3.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.sc1Panel3.Controls.Add(this.pnlFunction);
            this.sc1Panel3.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Bottom;
            this.sc1Panel3.Height = 40;
            this.sc1Panel3.KeepRelativeSize = false;
            this.sc1Panel3.Location = new System.Drawing.Point(0, 728);
            this.sc1Panel3.MinWidth = 30;
            this.sc1Panel3.Name = "sc1Panel3";
            this.sc1Panel3.Resizable = false;
            this.sc1Panel3.Size = new System.Drawing.Size(1024, 40);
            this.sc1Panel3.SizeRatio = 3D;
            this.sc1Panel3.TabIndex = 2;
            // 
            // pnlFunction
            // 
            this.pnlFunction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFunction.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlFunction.ColumnCount = 14;
            this.pnlFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.pnlFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.pnlFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.pnlFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.pnlFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.pnlFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.pnlFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.pnlFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.pnlFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.pnlFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.pnlFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.pnlFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.pnlFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.pnlFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.pnlFunction.Controls.Add(this.btnF12, 13, 0);
            this.pnlFunction.Controls.Add(this.btnF11, 12, 0);
            this.pnlFunction.Controls.Add(this.btnF6, 6, 0);
            this.pnlFunction.Controls.Add(this.btnF10, 11, 0);
            this.pnlFunction.Controls.Add(this.btnF7, 7, 0);
            this.pnlFunction.Controls.Add(this.btnF9, 10, 0);
            this.pnlFunction.Controls.Add(this.btnF1, 0, 0);
            this.pnlFunction.Controls.Add(this.btnF8, 8, 0);
            this.pnlFunction.Controls.Add(this.btnF2, 1, 0);
            this.pnlFunction.Controls.Add(this.btnF5, 5, 0);
            this.pnlFunction.Controls.Add(this.btnF3, 2, 0);
            this.pnlFunction.Controls.Add(this.btnF4, 3, 0);
            this.pnlFunction.Location = new System.Drawing.Point(0, 0);
            this.pnlFunction.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFunction.Name = "pnlFunction";
            this.pnlFunction.Padding = new System.Windows.Forms.Padding(2);
            this.pnlFunction.RowCount = 1;
            this.pnlFunction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlFunction.Size = new System.Drawing.Size(1024, 40);
            this.pnlFunction.TabIndex = 0;
            // 
            // btnF12
            // 
            this.btnF12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF12.Enabled = false;
            this.btnF12.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF12.Location = new System.Drawing.Point(932, 2);
            this.btnF12.Margin = new System.Windows.Forms.Padding(0);
            this.btnF12.Name = "btnF12";
            this.btnF12.Size = new System.Drawing.Size(90, 36);
            this.btnF12.TabIndex = 0;
            this.btnF12.TabStop = false;
            this.btnF12.UseVisualStyleBackColor = true;
            this.btnF12.Click += new System.EventHandler(this.btnF12_Click);
            // 
            // btnF11
            // 
            this.btnF11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF11.Enabled = false;
            this.btnF11.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF11.Location = new System.Drawing.Point(848, 2);
            this.btnF11.Margin = new System.Windows.Forms.Padding(0);
            this.btnF11.Name = "btnF11";
            this.btnF11.Size = new System.Drawing.Size(84, 36);
            this.btnF11.TabIndex = 0;
            this.btnF11.TabStop = false;
            this.btnF11.UseVisualStyleBackColor = true;
            this.btnF11.Click += new System.EventHandler(this.btnF11_Click);
            // 
            // btnF6
            // 
            this.btnF6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF6.Enabled = false;
            this.btnF6.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF6.Location = new System.Drawing.Point(425, 2);
            this.btnF6.Margin = new System.Windows.Forms.Padding(0);
            this.btnF6.Name = "btnF6";
            this.btnF6.Size = new System.Drawing.Size(84, 36);
            this.btnF6.TabIndex = 0;
            this.btnF6.TabStop = false;
            this.btnF6.UseVisualStyleBackColor = true;
            this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
            // 
            // btnF10
            // 
            this.btnF10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF10.Enabled = false;
            this.btnF10.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF10.Location = new System.Drawing.Point(764, 2);
            this.btnF10.Margin = new System.Windows.Forms.Padding(0);
            this.btnF10.Name = "btnF10";
            this.btnF10.Size = new System.Drawing.Size(84, 36);
            this.btnF10.TabIndex = 0;
            this.btnF10.TabStop = false;
            this.btnF10.UseVisualStyleBackColor = true;
            this.btnF10.Click += new System.EventHandler(this.btnF10_Click);
            // 
            // btnF7
            // 
            this.btnF7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF7.Enabled = false;
            this.btnF7.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF7.Location = new System.Drawing.Point(509, 2);
            this.btnF7.Margin = new System.Windows.Forms.Padding(0);
            this.btnF7.Name = "btnF7";
            this.btnF7.Size = new System.Drawing.Size(84, 36);
            this.btnF7.TabIndex = 0;
            this.btnF7.TabStop = false;
            this.btnF7.UseVisualStyleBackColor = true;
            this.btnF7.Click += new System.EventHandler(this.btnF7_Click);
            // 
            // btnF9
            // 
            this.btnF9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF9.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF9.Location = new System.Drawing.Point(680, 2);
            this.btnF9.Margin = new System.Windows.Forms.Padding(0);
            this.btnF9.Name = "btnF9";
            this.btnF9.Size = new System.Drawing.Size(84, 36);
            this.btnF9.TabIndex = 0;
            this.btnF9.TabStop = false;
            this.btnF9.Text = "F9 マニュアル";
            this.btnF9.UseVisualStyleBackColor = true;
            this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
            // 
            // btnF1
            // 
            this.btnF1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF1.Enabled = false;
            this.btnF1.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF1.Location = new System.Drawing.Point(2, 2);
            this.btnF1.Margin = new System.Windows.Forms.Padding(0);
            this.btnF1.Name = "btnF1";
            this.btnF1.Size = new System.Drawing.Size(84, 36);
            this.btnF1.TabIndex = 0;
            this.btnF1.TabStop = false;
            this.btnF1.UseVisualStyleBackColor = true;
            this.btnF1.Click += new System.EventHandler(this.btnF1_Click);
            // 
            // btnF8
            // 
            this.btnF8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF8.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF8.ForeColor = System.Drawing.Color.Black;
            this.btnF8.Location = new System.Drawing.Point(593, 2);
            this.btnF8.Margin = new System.Windows.Forms.Padding(0);
            this.btnF8.Name = "btnF8";
            this.btnF8.Size = new System.Drawing.Size(84, 36);
            this.btnF8.TabIndex = 0;
            this.btnF8.TabStop = false;
            this.btnF8.Text = "F8 戻る";
            this.btnF8.UseVisualStyleBackColor = true;
            this.btnF8.Click += new System.EventHandler(this.btnF8_Click);
            // 
            // btnF2
            // 
            this.btnF2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF2.Enabled = false;
            this.btnF2.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF2.Location = new System.Drawing.Point(86, 2);
            this.btnF2.Margin = new System.Windows.Forms.Padding(0);
            this.btnF2.Name = "btnF2";
            this.btnF2.Size = new System.Drawing.Size(84, 36);
            this.btnF2.TabIndex = 0;
            this.btnF2.TabStop = false;
            this.btnF2.UseVisualStyleBackColor = true;
            this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
            // 
            // btnF5
            // 
            this.btnF5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF5.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF5.Location = new System.Drawing.Point(341, 2);
            this.btnF5.Margin = new System.Windows.Forms.Padding(0);
            this.btnF5.Name = "btnF5";
            this.btnF5.Size = new System.Drawing.Size(84, 36);
            this.btnF5.TabIndex = 0;
            this.btnF5.TabStop = false;
            this.btnF5.Text = "F5 クリア";
            this.btnF5.UseVisualStyleBackColor = true;
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // btnF3
            // 
            this.btnF3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF3.Enabled = false;
            this.btnF3.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF3.Location = new System.Drawing.Point(170, 2);
            this.btnF3.Margin = new System.Windows.Forms.Padding(0);
            this.btnF3.Name = "btnF3";
            this.btnF3.Size = new System.Drawing.Size(84, 36);
            this.btnF3.TabIndex = 0;
            this.btnF3.TabStop = false;
            this.btnF3.UseVisualStyleBackColor = true;
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // btnF4
            // 
            this.btnF4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF4.Enabled = false;
            this.btnF4.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF4.Location = new System.Drawing.Point(254, 2);
            this.btnF4.Margin = new System.Windows.Forms.Padding(0);
            this.btnF4.Name = "btnF4";
            this.btnF4.Size = new System.Drawing.Size(84, 36);
            this.btnF4.TabIndex = 0;
            this.btnF4.TabStop = false;
            this.btnF4.UseVisualStyleBackColor = true;
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // cmb来店回数
            // 
            this.cmb来店回数.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb来店回数.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb来店回数.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmb来店回数.FormattingEnabled = true;
            this.cmb来店回数.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cmb来店回数.Location = new System.Drawing.Point(3, 2);
            this.cmb来店回数.Name = "cmb来店回数";
            this.cmb来店回数.Size = new System.Drawing.Size(43, 25);
            this.cmb来店回数.TabIndex = 264;
            // 
            // uc_来店サイクルグラフ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.sc1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "uc_来店サイクルグラフ";
            this.Size = new System.Drawing.Size(1024, 768);
            ((System.ComponentModel.ISupportInitialize)(this.sc1)).EndInit();
            this.sc1.ResumeLayout(false);
            this.sc1Panel1.ResumeLayout(false);
            this.sc1Panel2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnl.ResumeLayout(false);
            this.pnl_非会員.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart男性)).EndInit();
            this.pnl_会員.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart女性)).EndInit();
            this.pnl_全体.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart全体)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.sc1Panel3.ResumeLayout(false);
            this.pnlFunction.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
