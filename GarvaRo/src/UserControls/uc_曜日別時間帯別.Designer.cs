namespace GarvaRo.UserControls
{
    partial class uc_曜日別時間帯別
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.sc1 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.c1SplitterPanel1 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnFree = new System.Windows.Forms.Button();
            this.c1SplitterPanel2 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.lblReservationDate = new System.Windows.Forms.Label();
            this.btnDate = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblReservationDateEnd = new System.Windows.Forms.Label();
            this.btnDateEnd = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlKind = new System.Windows.Forms.Panel();
            this.rbtnWeek = new System.Windows.Forms.RadioButton();
            this.rbtnTime = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlStaff = new System.Windows.Forms.Panel();
            this.rbtnShop = new System.Windows.Forms.RadioButton();
            this.rbtnParson = new System.Windows.Forms.RadioButton();
            this.lblStaffName = new System.Windows.Forms.Label();
            this.pnlStaffKind = new System.Windows.Forms.Panel();
            this.rbtnMain = new System.Windows.Forms.RadioButton();
            this.rbtnDetail = new System.Windows.Forms.RadioButton();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.CheckTime1 = new System.Windows.Forms.CheckBox();
            this.CheckTime2 = new System.Windows.Forms.CheckBox();
            this.CheckTime3 = new System.Windows.Forms.CheckBox();
            this.CheckTime4 = new System.Windows.Forms.CheckBox();
            this.CheckTime5 = new System.Windows.Forms.CheckBox();
            this.CheckTime6 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CheckMon = new System.Windows.Forms.CheckBox();
            this.CheckTue = new System.Windows.Forms.CheckBox();
            this.CheckWed = new System.Windows.Forms.CheckBox();
            this.CheckThu = new System.Windows.Forms.CheckBox();
            this.CheckFri = new System.Windows.Forms.CheckBox();
            this.CheckSat = new System.Windows.Forms.CheckBox();
            this.CheckSun = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.pnlDisp2 = new System.Windows.Forms.Panel();
            this.lblSalesDate2 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.c1SplitterPanel3 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.tlpChart = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.lblCategory1 = new System.Windows.Forms.Label();
            this.lblCategory2 = new System.Windows.Forms.Label();
            this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
            this.c1Chart2 = new C1.Win.C1Chart.C1Chart();
            this.c1Chart3 = new C1.Win.C1Chart.C1Chart();
            this.pnlDisp = new System.Windows.Forms.Panel();
            this.lblSalesDate = new System.Windows.Forms.Label();
            this.DispButton = new System.Windows.Forms.Button();
            this.btnCus = new System.Windows.Forms.Button();
            this.ClearButton = new System.Windows.Forms.Button();
            this.c1SplitterPanel4 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.buttonF2 = new System.Windows.Forms.Button();
            this.buttonF8 = new System.Windows.Forms.Button();
            this.buttonF9 = new System.Windows.Forms.Button();
            this.lblCldControl = new System.Windows.Forms.Label();
            this.cldRsvDate = new CyroTix.Win.Control.MonthCalendarM();
            ((System.ComponentModel.ISupportInitialize)(this.sc1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart3)).BeginInit();
            this.sc1.SuspendLayout();
            this.c1SplitterPanel2.SuspendLayout();
            this.c1SplitterPanel3.SuspendLayout();
            this.tlpChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // sc1
            // 
            this.sc1.AutoSizeElement = C1.Framework.AutoSizeElement.Both;
            this.sc1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.sc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc1.HeaderHeight = 20;
            this.sc1.Name = "sc1";
            this.sc1.Panels.AddRange(new C1.Win.C1SplitContainer.C1SplitterPanel[] {
            this.c1SplitterPanel1,
            this.c1SplitterPanel2,
            this.c1SplitterPanel3,
            this.c1SplitterPanel4});
            this.sc1.SplitterWidth = 0;
            this.sc1.TabIndex = 0;
            // 
            // c1SplitterPanel1
            // 
            this.c1SplitterPanel1.Controls.Add(this.lblTitle);
            this.c1SplitterPanel1.Controls.Add(this.btnFree);
            this.c1SplitterPanel1.Height = 35;
            this.c1SplitterPanel1.Name = "c1SplitterPanel1";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(10, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(300, 25);
            this.lblTitle.Text = "曜日別時間帯別グラフ";
            // 
            // btnFree
            // 
            this.btnFree.Location = new System.Drawing.Point(880, 2);
            this.btnFree.Name = "btnFree";
            this.btnFree.Size = new System.Drawing.Size(120, 31);
            this.btnFree.TabIndex = 1;
            this.btnFree.Text = "フリー分析";
            this.btnFree.UseVisualStyleBackColor = true;
            this.btnFree.Click += new System.EventHandler(this.btnFree_Click);
            // 
            // c1SplitterPanel2
            // 
            this.c1SplitterPanel2.BackColor = System.Drawing.Color.White;
            this.c1SplitterPanel2.Controls.Add(this.label1);
            this.c1SplitterPanel2.Controls.Add(this.pnlDate);
            this.c1SplitterPanel2.Controls.Add(this.label3);
            this.c1SplitterPanel2.Controls.Add(this.pnlKind);
            this.c1SplitterPanel2.Controls.Add(this.label4);
            this.c1SplitterPanel2.Controls.Add(this.cmbCategory);
            this.c1SplitterPanel2.Controls.Add(this.label5);
            this.c1SplitterPanel2.Controls.Add(this.pnlStaff);
            this.c1SplitterPanel2.Controls.Add(this.pnlTime);
            this.c1SplitterPanel2.Controls.Add(this.btnSearch);
            this.c1SplitterPanel2.Controls.Add(this.btnClear);
            this.c1SplitterPanel2.Controls.Add(this.pnlDisp2);
            this.c1SplitterPanel2.Height = 166;
            this.c1SplitterPanel2.Name = "c1SplitterPanel2";
            this.c1SplitterPanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.c1SplitterPanel2_Paint);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(10, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 28);
            this.label1.Text = "期間";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDate
            // 
            this.pnlDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDate.Controls.Add(this.lblReservationDate);
            this.pnlDate.Controls.Add(this.btnDate);
            this.pnlDate.Controls.Add(this.label2);
            this.pnlDate.Controls.Add(this.lblReservationDateEnd);
            this.pnlDate.Controls.Add(this.btnDateEnd);
            this.pnlDate.Location = new System.Drawing.Point(89, 8);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(470, 28);
            this.pnlDate.TabIndex = 1;
            // 
            // lblReservationDate
            // 
            this.lblReservationDate.Location = new System.Drawing.Point(2, 2);
            this.lblReservationDate.Name = "lblReservationDate";
            this.lblReservationDate.Size = new System.Drawing.Size(180, 22);
            this.lblReservationDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDate
            // 
            this.btnDate.Font = new System.Drawing.Font("Meiryo UI", 8F);
            this.btnDate.Location = new System.Drawing.Point(184, 0);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(28, 26);
            this.btnDate.TabIndex = 0;
            this.btnDate.Text = "▼";
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(214, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 22);
            this.label2.Text = "～";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblReservationDateEnd
            // 
            this.lblReservationDateEnd.Location = new System.Drawing.Point(236, 2);
            this.lblReservationDateEnd.Name = "lblReservationDateEnd";
            this.lblReservationDateEnd.Size = new System.Drawing.Size(180, 22);
            this.lblReservationDateEnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDateEnd
            // 
            this.btnDateEnd.Font = new System.Drawing.Font("Meiryo UI", 8F);
            this.btnDateEnd.Location = new System.Drawing.Point(418, 0);
            this.btnDateEnd.Name = "btnDateEnd";
            this.btnDateEnd.Size = new System.Drawing.Size(28, 26);
            this.btnDateEnd.TabIndex = 1;
            this.btnDateEnd.Text = "▼";
            this.btnDateEnd.UseVisualStyleBackColor = true;
            this.btnDateEnd.Click += new System.EventHandler(this.btnDateEnd_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(10, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 28);
            this.label3.Text = "グラフ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlKind
            // 
            this.pnlKind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKind.Controls.Add(this.rbtnWeek);
            this.pnlKind.Controls.Add(this.rbtnTime);
            this.pnlKind.Location = new System.Drawing.Point(89, 40);
            this.pnlKind.Name = "pnlKind";
            this.pnlKind.Size = new System.Drawing.Size(200, 28);
            this.pnlKind.TabIndex = 2;
            // 
            // rbtnWeek
            // 
            this.rbtnWeek.Location = new System.Drawing.Point(8, 2);
            this.rbtnWeek.Name = "rbtnWeek";
            this.rbtnWeek.Size = new System.Drawing.Size(85, 22);
            this.rbtnWeek.TabIndex = 0;
            this.rbtnWeek.Text = "曜日別";
            this.rbtnWeek.CheckedChanged += new System.EventHandler(this.rbtnWeek_CheckedChanged);
            // 
            // rbtnTime
            // 
            this.rbtnTime.Location = new System.Drawing.Point(98, 2);
            this.rbtnTime.Name = "rbtnTime";
            this.rbtnTime.Size = new System.Drawing.Size(95, 22);
            this.rbtnTime.TabIndex = 1;
            this.rbtnTime.Text = "時間帯別";
            this.rbtnTime.CheckedChanged += new System.EventHandler(this.rbtnTime_CheckedChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(300, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 28);
            this.label4.Text = "分類";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbCategory
            // 
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.Items.AddRange(new object[] {
            "指名有・指名無",
            "既存・新規",
            "女性・男性"});
            this.cmbCategory.Location = new System.Drawing.Point(379, 41);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(180, 25);
            this.cmbCategory.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(10, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 28);
            this.label5.Text = "集計区分";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlStaff
            // 
            this.pnlStaff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStaff.Controls.Add(this.rbtnShop);
            this.pnlStaff.Controls.Add(this.rbtnParson);
            this.pnlStaff.Controls.Add(this.lblStaffName);
            this.pnlStaff.Controls.Add(this.pnlStaffKind);
            this.pnlStaff.Location = new System.Drawing.Point(89, 72);
            this.pnlStaff.Name = "pnlStaff";
            this.pnlStaff.Size = new System.Drawing.Size(470, 28);
            this.pnlStaff.TabIndex = 4;
            // 
            // rbtnShop
            // 
            this.rbtnShop.Location = new System.Drawing.Point(8, 2);
            this.rbtnShop.Name = "rbtnShop";
            this.rbtnShop.Size = new System.Drawing.Size(60, 22);
            this.rbtnShop.TabIndex = 0;
            this.rbtnShop.Text = "店舗";
            // 
            // rbtnParson
            // 
            this.rbtnParson.Location = new System.Drawing.Point(70, 2);
            this.rbtnParson.Name = "rbtnParson";
            this.rbtnParson.Size = new System.Drawing.Size(75, 22);
            this.rbtnParson.TabIndex = 1;
            this.rbtnParson.Text = "担当者";
            // 
            // lblStaffName
            // 
            this.lblStaffName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStaffName.Location = new System.Drawing.Point(148, 2);
            this.lblStaffName.Name = "lblStaffName";
            this.lblStaffName.Size = new System.Drawing.Size(130, 22);
            this.lblStaffName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStaffName.Click += new System.EventHandler(this.lblStaffName_Click);
            // 
            // pnlStaffKind
            // 
            this.pnlStaffKind.Controls.Add(this.rbtnMain);
            this.pnlStaffKind.Controls.Add(this.rbtnDetail);
            this.pnlStaffKind.Location = new System.Drawing.Point(284, 0);
            this.pnlStaffKind.Name = "pnlStaffKind";
            this.pnlStaffKind.Size = new System.Drawing.Size(180, 26);
            this.pnlStaffKind.TabIndex = 2;
            // 
            // rbtnMain
            // 
            this.rbtnMain.Checked = true;
            this.rbtnMain.Location = new System.Drawing.Point(4, 2);
            this.rbtnMain.Name = "rbtnMain";
            this.rbtnMain.Size = new System.Drawing.Size(75, 22);
            this.rbtnMain.TabIndex = 0;
            this.rbtnMain.TabStop = true;
            this.rbtnMain.Text = "主担当";
            // 
            // rbtnDetail
            // 
            this.rbtnDetail.Location = new System.Drawing.Point(82, 2);
            this.rbtnDetail.Name = "rbtnDetail";
            this.rbtnDetail.Size = new System.Drawing.Size(95, 22);
            this.rbtnDetail.TabIndex = 1;
            this.rbtnDetail.Text = "明細担当";
            // 
            // pnlTime
            // 
            this.pnlTime.Controls.Add(this.label6);
            this.pnlTime.Controls.Add(this.CheckTime1);
            this.pnlTime.Controls.Add(this.CheckTime2);
            this.pnlTime.Controls.Add(this.CheckTime3);
            this.pnlTime.Controls.Add(this.CheckTime4);
            this.pnlTime.Controls.Add(this.CheckTime5);
            this.pnlTime.Controls.Add(this.CheckTime6);
            this.pnlTime.Controls.Add(this.label7);
            this.pnlTime.Controls.Add(this.CheckMon);
            this.pnlTime.Controls.Add(this.CheckTue);
            this.pnlTime.Controls.Add(this.CheckWed);
            this.pnlTime.Controls.Add(this.CheckThu);
            this.pnlTime.Controls.Add(this.CheckFri);
            this.pnlTime.Controls.Add(this.CheckSat);
            this.pnlTime.Controls.Add(this.CheckSun);
            this.pnlTime.Location = new System.Drawing.Point(10, 104);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(640, 58);
            this.pnlTime.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 28);
            this.label6.Text = "時間帯";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CheckTime1
            // 
            this.CheckTime1.Location = new System.Drawing.Point(86, 3);
            this.CheckTime1.Name = "CheckTime1";
            this.CheckTime1.Size = new System.Drawing.Size(90, 22);
            this.CheckTime1.TabIndex = 0;
            // 
            // CheckTime2
            // 
            this.CheckTime2.Location = new System.Drawing.Point(178, 3);
            this.CheckTime2.Name = "CheckTime2";
            this.CheckTime2.Size = new System.Drawing.Size(90, 22);
            this.CheckTime2.TabIndex = 1;
            // 
            // CheckTime3
            // 
            this.CheckTime3.Location = new System.Drawing.Point(270, 3);
            this.CheckTime3.Name = "CheckTime3";
            this.CheckTime3.Size = new System.Drawing.Size(90, 22);
            this.CheckTime3.TabIndex = 2;
            // 
            // CheckTime4
            // 
            this.CheckTime4.Location = new System.Drawing.Point(362, 3);
            this.CheckTime4.Name = "CheckTime4";
            this.CheckTime4.Size = new System.Drawing.Size(90, 22);
            this.CheckTime4.TabIndex = 3;
            // 
            // CheckTime5
            // 
            this.CheckTime5.Location = new System.Drawing.Point(454, 3);
            this.CheckTime5.Name = "CheckTime5";
            this.CheckTime5.Size = new System.Drawing.Size(90, 22);
            this.CheckTime5.TabIndex = 4;
            // 
            // CheckTime6
            // 
            this.CheckTime6.Location = new System.Drawing.Point(546, 3);
            this.CheckTime6.Name = "CheckTime6";
            this.CheckTime6.Size = new System.Drawing.Size(94, 22);
            this.CheckTime6.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Location = new System.Drawing.Point(0, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 28);
            this.label7.Text = "曜日";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CheckMon
            // 
            this.CheckMon.Location = new System.Drawing.Point(86, 33);
            this.CheckMon.Name = "CheckMon";
            this.CheckMon.Size = new System.Drawing.Size(40, 22);
            this.CheckMon.TabIndex = 6;
            this.CheckMon.Text = "月";
            // 
            // CheckTue
            // 
            this.CheckTue.Location = new System.Drawing.Point(130, 33);
            this.CheckTue.Name = "CheckTue";
            this.CheckTue.Size = new System.Drawing.Size(40, 22);
            this.CheckTue.TabIndex = 7;
            this.CheckTue.Text = "火";
            // 
            // CheckWed
            // 
            this.CheckWed.Location = new System.Drawing.Point(174, 33);
            this.CheckWed.Name = "CheckWed";
            this.CheckWed.Size = new System.Drawing.Size(40, 22);
            this.CheckWed.TabIndex = 8;
            this.CheckWed.Text = "水";
            // 
            // CheckThu
            // 
            this.CheckThu.Location = new System.Drawing.Point(218, 33);
            this.CheckThu.Name = "CheckThu";
            this.CheckThu.Size = new System.Drawing.Size(40, 22);
            this.CheckThu.TabIndex = 9;
            this.CheckThu.Text = "木";
            // 
            // CheckFri
            // 
            this.CheckFri.Location = new System.Drawing.Point(262, 33);
            this.CheckFri.Name = "CheckFri";
            this.CheckFri.Size = new System.Drawing.Size(40, 22);
            this.CheckFri.TabIndex = 10;
            this.CheckFri.Text = "金";
            // 
            // CheckSat
            // 
            this.CheckSat.Location = new System.Drawing.Point(306, 33);
            this.CheckSat.Name = "CheckSat";
            this.CheckSat.Size = new System.Drawing.Size(40, 22);
            this.CheckSat.TabIndex = 11;
            this.CheckSat.Text = "土";
            // 
            // CheckSun
            // 
            this.CheckSun.Location = new System.Drawing.Point(350, 33);
            this.CheckSun.Name = "CheckSun";
            this.CheckSun.Size = new System.Drawing.Size(40, 22);
            this.CheckSun.TabIndex = 12;
            this.CheckSun.Text = "日";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(880, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(120, 40);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.Text = "集計";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(880, 52);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(120, 30);
            this.btnClear.TabIndex = 7;
            this.btnClear.Text = "条件クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // pnlDisp2
            // 
            this.pnlDisp2.Controls.Add(this.lblSalesDate2);
            this.pnlDisp2.Controls.Add(this.DispButton);
            this.pnlDisp2.Controls.Add(this.btnCus);
            this.pnlDisp2.Controls.Add(this.ClearButton);
            this.pnlDisp2.Location = new System.Drawing.Point(660, 104);
            this.pnlDisp2.Name = "pnlDisp2";
            this.pnlDisp2.Size = new System.Drawing.Size(340, 58);
            this.pnlDisp2.TabIndex = 8;
            // 
            // lblSalesDate2
            // 
            this.lblSalesDate2.Location = new System.Drawing.Point(0, 0);
            this.lblSalesDate2.Name = "lblSalesDate2";
            this.lblSalesDate2.Size = new System.Drawing.Size(200, 22);
            this.lblSalesDate2.Text = "営業日数：";
            // 
            // DispButton
            // 
            this.DispButton.Location = new System.Drawing.Point(0, 26);
            this.DispButton.Name = "DispButton";
            this.DispButton.Size = new System.Drawing.Size(110, 30);
            this.DispButton.TabIndex = 0;
            this.DispButton.Text = "売上額表示";
            this.DispButton.UseVisualStyleBackColor = true;
            this.DispButton.Click += new System.EventHandler(this.DispButton_Click);
            // 
            // btnCus
            // 
            this.btnCus.Location = new System.Drawing.Point(114, 26);
            this.btnCus.Name = "btnCus";
            this.btnCus.Size = new System.Drawing.Size(110, 30);
            this.btnCus.TabIndex = 1;
            this.btnCus.Text = "客単価表示";
            this.btnCus.UseVisualStyleBackColor = true;
            this.btnCus.Click += new System.EventHandler(this.btnCus_Click);
            // 
            // ClearButton
            // 
            this.ClearButton.Location = new System.Drawing.Point(228, 26);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(110, 30);
            this.ClearButton.TabIndex = 2;
            this.ClearButton.Text = "表示クリア";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // c1SplitterPanel3
            // 
            this.c1SplitterPanel3.Controls.Add(this.tlpChart);
            this.c1SplitterPanel3.Controls.Add(this.pnlDisp);
            this.c1SplitterPanel3.Name = "c1SplitterPanel3";
            // 
            // tlpChart
            // 
            this.tlpChart.BackColor = System.Drawing.Color.White;
            this.tlpChart.ColumnCount = 2;
            this.tlpChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpChart.Controls.Add(this.label8, 0, 0);
            this.tlpChart.Controls.Add(this.c1Chart1, 1, 0);
            this.tlpChart.Controls.Add(this.lblCategory1, 0, 1);
            this.tlpChart.Controls.Add(this.c1Chart2, 1, 1);
            this.tlpChart.Controls.Add(this.lblCategory2, 0, 2);
            this.tlpChart.Controls.Add(this.c1Chart3, 1, 2);
            this.tlpChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpChart.Name = "tlpChart";
            this.tlpChart.RowCount = 3;
            this.tlpChart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tlpChart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tlpChart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tlpChart.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Name = "label8";
            this.label8.Text = "全体";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCategory1
            // 
            this.lblCategory1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCategory1.Name = "lblCategory1";
            this.lblCategory1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCategory2
            // 
            this.lblCategory2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCategory2.Name = "lblCategory2";
            this.lblCategory2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // c1Chart1
            // 
            this.c1Chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1Chart1.Name = "c1Chart1";
            this.c1Chart1.TabIndex = 0;
            // 
            // c1Chart2
            // 
            this.c1Chart2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1Chart2.Name = "c1Chart2";
            this.c1Chart2.TabIndex = 1;
            // 
            // c1Chart3
            // 
            this.c1Chart3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1Chart3.Name = "c1Chart3";
            this.c1Chart3.TabIndex = 2;
            // 
            // pnlDisp
            // 
            this.pnlDisp.Controls.Add(this.lblSalesDate);
            this.pnlDisp.Controls.Add(this.button6);
            this.pnlDisp.Controls.Add(this.button9);
            this.pnlDisp.Controls.Add(this.button8);
            this.pnlDisp.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDisp.Name = "pnlDisp";
            this.pnlDisp.Size = new System.Drawing.Size(1024, 34);
            this.pnlDisp.TabIndex = 0;
            // 
            // lblSalesDate
            // 
            this.lblSalesDate.Location = new System.Drawing.Point(10, 6);
            this.lblSalesDate.Name = "lblSalesDate";
            this.lblSalesDate.Size = new System.Drawing.Size(200, 22);
            this.lblSalesDate.Text = "営業日数：";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(660, 2);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(110, 30);
            this.button6.TabIndex = 0;
            this.button6.Text = "売上額表示";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(774, 2);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(110, 30);
            this.button9.TabIndex = 1;
            this.button9.Text = "客単価表示";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(888, 2);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(110, 30);
            this.button8.TabIndex = 2;
            this.button8.Text = "表示クリア";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click_1);
            // 
            // c1SplitterPanel4
            // 
            this.c1SplitterPanel4.Controls.Add(this.buttonF2);
            this.c1SplitterPanel4.Controls.Add(this.buttonF8);
            this.c1SplitterPanel4.Controls.Add(this.buttonF9);
            this.c1SplitterPanel4.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Bottom;
            this.c1SplitterPanel4.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.c1SplitterPanel4.Height = 40;
            this.c1SplitterPanel4.Name = "c1SplitterPanel4";
            // 
            // buttonF2
            // 
            this.buttonF2.Enabled = false;
            this.buttonF2.Location = new System.Drawing.Point(86, 2);
            this.buttonF2.Name = "buttonF2";
            this.buttonF2.Size = new System.Drawing.Size(84, 36);
            this.buttonF2.TabStop = false;
            this.buttonF2.UseVisualStyleBackColor = true;
            this.buttonF2.Click += new System.EventHandler(this.buttonF2_Click);
            // 
            // buttonF8
            // 
            this.buttonF8.Location = new System.Drawing.Point(593, 2);
            this.buttonF8.Name = "buttonF8";
            this.buttonF8.Size = new System.Drawing.Size(84, 36);
            this.buttonF8.TabStop = false;
            this.buttonF8.Text = "F8 戻る";
            this.buttonF8.UseVisualStyleBackColor = true;
            this.buttonF8.Click += new System.EventHandler(this.buttonF8_Click);
            // 
            // buttonF9
            // 
            this.buttonF9.Location = new System.Drawing.Point(680, 2);
            this.buttonF9.Name = "buttonF9";
            this.buttonF9.Size = new System.Drawing.Size(84, 36);
            this.buttonF9.TabStop = false;
            this.buttonF9.Text = "F9 マニュアル";
            this.buttonF9.UseVisualStyleBackColor = true;
            this.buttonF9.Click += new System.EventHandler(this.buttonF9_Click);
            // 
            // lblCldControl
            // 
            this.lblCldControl.BackColor = System.Drawing.Color.White;
            this.lblCldControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCldControl.Location = new System.Drawing.Point(-300, -300);
            this.lblCldControl.Name = "lblCldControl";
            this.lblCldControl.Size = new System.Drawing.Size(238, 221);
            this.lblCldControl.Visible = false;
            this.lblCldControl.MouseLeave += new System.EventHandler(this.lblCldControl_MouseLeave);
            // 
            // cldRsvDate
            // 
            this.cldRsvDate.Location = new System.Drawing.Point(-500, -500);
            this.cldRsvDate.MonthMoveActiveDate = false;
            this.cldRsvDate.Name = "cldRsvDate";
            this.cldRsvDate.SameDateRaiseEvent = true;
            this.cldRsvDate.Size = new System.Drawing.Size(219, 201);
            this.cldRsvDate.Visible = false;
            this.cldRsvDate.ClickDate += new System.EventHandler<CyroTix.Win.Control.ClickDateEventArgs>(this.cldRsvDate_ClickDate);
            // 
            // uc_曜日別時間帯別
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.cldRsvDate);
            this.Controls.Add(this.lblCldControl);
            this.Controls.Add(this.sc1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "uc_曜日別時間帯別";
            this.Size = new System.Drawing.Size(1024, 720);
            this.Load += new System.EventHandler(this.uc_曜日別時間帯別_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sc1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart3)).EndInit();
            this.sc1.ResumeLayout(false);
            this.c1SplitterPanel2.ResumeLayout(false);
            this.c1SplitterPanel3.ResumeLayout(false);
            this.tlpChart.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private C1.Win.C1SplitContainer.C1SplitContainer sc1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel2;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel3;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel4;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnFree;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.Label lblReservationDate;
        private System.Windows.Forms.Label lblReservationDateEnd;
        private System.Windows.Forms.Button btnDate;
        private System.Windows.Forms.Button btnDateEnd;
        private System.Windows.Forms.Panel pnlKind;
        private System.Windows.Forms.RadioButton rbtnWeek;
        private System.Windows.Forms.RadioButton rbtnTime;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Panel pnlStaff;
        private System.Windows.Forms.RadioButton rbtnShop;
        private System.Windows.Forms.RadioButton rbtnParson;
        private System.Windows.Forms.Label lblStaffName;
        private System.Windows.Forms.Panel pnlStaffKind;
        private System.Windows.Forms.RadioButton rbtnMain;
        private System.Windows.Forms.RadioButton rbtnDetail;
        private System.Windows.Forms.Panel pnlTime;
        private System.Windows.Forms.CheckBox CheckTime1;
        private System.Windows.Forms.CheckBox CheckTime2;
        private System.Windows.Forms.CheckBox CheckTime3;
        private System.Windows.Forms.CheckBox CheckTime4;
        private System.Windows.Forms.CheckBox CheckTime5;
        private System.Windows.Forms.CheckBox CheckTime6;
        private System.Windows.Forms.CheckBox CheckMon;
        private System.Windows.Forms.CheckBox CheckTue;
        private System.Windows.Forms.CheckBox CheckWed;
        private System.Windows.Forms.CheckBox CheckThu;
        private System.Windows.Forms.CheckBox CheckFri;
        private System.Windows.Forms.CheckBox CheckSat;
        private System.Windows.Forms.CheckBox CheckSun;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel pnlDisp2;
        private System.Windows.Forms.Label lblSalesDate2;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.TableLayoutPanel tlpChart;
        private System.Windows.Forms.Label lblCategory1;
        private System.Windows.Forms.Label lblCategory2;
        private C1.Win.C1Chart.C1Chart c1Chart1;
        private C1.Win.C1Chart.C1Chart c1Chart2;
        private C1.Win.C1Chart.C1Chart c1Chart3;
        private System.Windows.Forms.Panel pnlDisp;
        private System.Windows.Forms.Label lblSalesDate;
        private System.Windows.Forms.Button DispButton;
        private System.Windows.Forms.Button btnCus;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.Button buttonF2;
        private System.Windows.Forms.Button buttonF8;
        private System.Windows.Forms.Button buttonF9;
        private System.Windows.Forms.Label lblCldControl;
        private CyroTix.Win.Control.MonthCalendarM cldRsvDate;
    }
}
