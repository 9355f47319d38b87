namespace GarvaRo.UserControls {
    partial class uc_予約一覧 {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_予約一覧));
            this.sc1 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.sc1Panel1 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.lblNetworkError = new System.Windows.Forms.Label();
            this.lblCldControl = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlFrontDate = new System.Windows.Forms.Panel();
            this.lblFrontDate = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rbtn = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.textMemberNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlComment = new System.Windows.Forms.Panel();
            this.btnComment = new C1.Win.C1Input.C1Button();
            this.pnlNotCom = new System.Windows.Forms.Panel();
            this.btnNotCom = new Classes.Custom();
            this.pnlNowCom = new System.Windows.Forms.Panel();
            this.btnNowCom = new Classes.Custom();
            this.pnlTemporary = new System.Windows.Forms.Panel();
            this.btnTemporary = new Classes.Custom();
            this.pnlEndCom = new System.Windows.Forms.Panel();
            this.btnEndCom = new Classes.Custom();
            this.pnlAllCom = new System.Windows.Forms.Panel();
            this.btnAllCom = new Classes.Custom();
            this.btnClear = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cmbKindWEB = new System.Windows.Forms.ComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblStaffName = new System.Windows.Forms.Label();
            this.btnSelectStaff = new System.Windows.Forms.Button();
            this.btnStaffClear = new System.Windows.Forms.Button();
            this.lblUnderLine = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblReservationEnd = new System.Windows.Forms.Label();
            this.btnTimeClear = new System.Windows.Forms.Button();
            this.lblReservationStart = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnFrontDate = new System.Windows.Forms.Button();
            this.btnPrevDate = new System.Windows.Forms.Button();
            this.btnNextDate = new System.Windows.Forms.Button();
            this.pnlCangeCancel = new System.Windows.Forms.Panel();
            this.rbtnCancel = new System.Windows.Forms.RadioButton();
            this.rbtnResevationChange = new System.Windows.Forms.RadioButton();
            this.dgv_ReservationList = new System.Windows.Forms.DataGridView();
            this.サブ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.予約日 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.予約時間 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WEB予約アイコン = new System.Windows.Forms.DataGridViewImageColumn();
            this.WEB予約 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.誕生月 = new System.Windows.Forms.DataGridViewImageColumn();
            this.電話番号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.顧客コード = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.顧客名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.当日メモ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.当日メモ表示 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.メニュー = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.担当者 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.指名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.予約 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.来店状況 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.受付日 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.詳細 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.登録 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.顧客 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.予約コード = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.主担当者コード = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.伝票コード = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.伝票コード_仮 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCusCode = new System.Windows.Forms.Label();
            this.lblKindWEB = new System.Windows.Forms.Label();
            this.lblChangeCancel = new System.Windows.Forms.Label();
            this.lblChangeFrame = new System.Windows.Forms.Label();
            this.lblWEB = new System.Windows.Forms.Label();
            this.lblRead = new System.Windows.Forms.Label();
            this.pic_help = new System.Windows.Forms.PictureBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.pnlReservationWEB = new System.Windows.Forms.Panel();
            this.rbtnAllReservation = new System.Windows.Forms.RadioButton();
            this.rbtnOnlyWEB = new System.Windows.Forms.RadioButton();
            this.rbtnUnreadWEB = new System.Windows.Forms.RadioButton();
            this.lblReservationWeb = new System.Windows.Forms.Label();
            this.lblReservationWebFrame = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblSerchCount = new System.Windows.Forms.Label();
            this.cldRsvDate = new CyroTix.Win.Control.MonthCalendarM();
            this.pnlDateEnd = new System.Windows.Forms.Panel();
            this.lblReservationDateEnd = new System.Windows.Forms.Label();
            this.btnDateEnd = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.lblReservationDate = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.btnDate = new System.Windows.Forms.Button();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.lblRegistration = new System.Windows.Forms.Label();
            this.lblReception = new System.Windows.Forms.Label();
            this.lblCom = new System.Windows.Forms.Label();
            this.lblReservation = new System.Windows.Forms.Label();
            this.lblSelect = new System.Windows.Forms.Label();
            this.lblStaff = new System.Windows.Forms.Label();
            this.lblMenu = new System.Windows.Forms.Label();
            this.lblCusName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbtnUndispSub = new System.Windows.Forms.RadioButton();
            this.rbtnDispSub = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlDayKind = new System.Windows.Forms.Panel();
            this.rbtnReservationDay = new System.Windows.Forms.RadioButton();
            this.rbtnReceptionDay = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.lblDay = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblDayFrame = new System.Windows.Forms.Label();
            this.lblMemo = new System.Windows.Forms.Label();
            this.lblRoomNo = new System.Windows.Forms.Label();
            this.sc1Panel3 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.pnlFunction = new System.Windows.Forms.TableLayoutPanel();
            this.btnF12 = new System.Windows.Forms.Button();
            this.btnF11 = new System.Windows.Forms.Button();
            this.btnF6 = new System.Windows.Forms.Button();
            this.btnF10 = new System.Windows.Forms.Button();
            this.btnF7 = new System.Windows.Forms.Button();
            this.btnF9 = new System.Windows.Forms.Button();
            this.btnF1 = new System.Windows.Forms.Button();
            this.btnF8 = new System.Windows.Forms.Button();
            this.btnF2 = new System.Windows.Forms.Button();
            this.btnF5 = new System.Windows.Forms.Button();
            this.btnF3 = new System.Windows.Forms.Button();
            this.btnF4 = new System.Windows.Forms.Button();
            this.tmRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.sc1)).BeginInit();
            this.sc1.SuspendLayout();
            this.sc1Panel1.SuspendLayout();
            this.pnlFrontDate.SuspendLayout();
            this.rbtn.SuspendLayout();
            this.pnlComment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnComment)).BeginInit();
            this.pnlNotCom.SuspendLayout();
            this.pnlNowCom.SuspendLayout();
            this.pnlTemporary.SuspendLayout();
            this.pnlEndCom.SuspendLayout();
            this.pnlAllCom.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlCangeCancel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ReservationList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_help)).BeginInit();
            this.pnlReservationWEB.SuspendLayout();
            this.pnlDateEnd.SuspendLayout();
            this.pnlDate.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlDayKind.SuspendLayout();
            this.sc1Panel3.SuspendLayout();
            this.pnlFunction.SuspendLayout();
            this.SuspendLayout();
            // 
            // sc1
            // 
            this.sc1.AutoSizeElement = C1.Framework.AutoSizeElement.Both;
            this.sc1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.sc1.CapturedElement = null;
            this.sc1.CollapsingAreaColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(237)))));
            this.sc1.CollapsingCueColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(133)))), ((int)(((byte)(150)))));
            this.sc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.sc1.HandleElementFocus = false;
            this.sc1.HeaderHeight = 20;
            this.sc1.LineBelowHeader = false;
            this.sc1.Location = new System.Drawing.Point(0, 0);
            this.sc1.Margin = new System.Windows.Forms.Padding(0);
            this.sc1.Name = "sc1";
            this.sc1.Panels.AddRange(new C1.Win.C1SplitContainer.C1SplitterPanel[] {
            this.sc1Panel1,
            this.rbtn,
            this.sc1Panel3});
            this.sc1.Size = new System.Drawing.Size(1039, 725);
            this.sc1.SplitterWidth = 0;
            this.sc1.TabIndex = 4;
            this.sc1.UseParentVisualStyle = false;
            this.sc1.UseSizingCursor = false;
            // 
            // sc1Panel1
            //
            this.sc1Panel1.BackColor = System.Drawing.Color.Transparent;
            this.sc1Panel1.Controls.Add(this.lblNetworkError);
            this.sc1Panel1.Controls.Add(this.lblCldControl);
            this.sc1Panel1.Controls.Add(this.lblTitle);
            this.sc1Panel1.Controls.Add(this.pnlFrontDate);
            this.sc1Panel1.Height = 35;
            this.sc1Panel1.KeepRelativeSize = false;
            this.sc1Panel1.Location = new System.Drawing.Point(0, 0);
            this.sc1Panel1.MinHeight = 35;
            this.sc1Panel1.MinWidth = 35;
            this.sc1Panel1.Name = "sc1Panel1";
            this.sc1Panel1.Resizable = false;
            this.sc1Panel1.Size = new System.Drawing.Size(1039, 35);
            this.sc1Panel1.SizeRatio = 4.563D;
            this.sc1Panel1.TabIndex = 0;
            // 
            // lblNetworkError
            // 
            this.lblNetworkError.AutoSize = true;
            this.lblNetworkError.ForeColor = System.Drawing.Color.Red;
            this.lblNetworkError.Location = new System.Drawing.Point(435, 11);
            this.lblNetworkError.Name = "lblNetworkError";
            this.lblNetworkError.Size = new System.Drawing.Size(169, 12);
            this.lblNetworkError.TabIndex = 184;
            this.lblNetworkError.Text = "<！> 回線を確認してください <！>";
            this.lblNetworkError.Visible = false;
            // 
            // lblCldControl
            // 
            this.lblCldControl.BackColor = System.Drawing.Color.White;
            this.lblCldControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCldControl.Location = new System.Drawing.Point(-300, -300);
            this.lblCldControl.Name = "lblCldControl";
            this.lblCldControl.Size = new System.Drawing.Size(238, 221);
            this.lblCldControl.TabIndex = 183;
            this.lblCldControl.Visible = false;
            this.lblCldControl.MouseLeave += new System.EventHandler(this.lblCldControl_MouseLeave);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitle.Font = new System.Drawing.Font("Meiryo UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.ForeColor = System.Drawing.Color.Green;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(104, 35);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "予約一覧";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlFrontDate
            // 
            this.pnlFrontDate.Controls.Add(this.lblFrontDate);
            this.pnlFrontDate.Controls.Add(this.label3);
            this.pnlFrontDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlFrontDate.Location = new System.Drawing.Point(810, 0);
            this.pnlFrontDate.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFrontDate.Name = "pnlFrontDate";
            this.pnlFrontDate.Padding = new System.Windows.Forms.Padding(2, 2, 5, 2);
            this.pnlFrontDate.Size = new System.Drawing.Size(229, 35);
            this.pnlFrontDate.TabIndex = 2;
            // 
            // lblFrontDate
            // 
            this.lblFrontDate.BackColor = System.Drawing.Color.White;
            this.lblFrontDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFrontDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblFrontDate.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFrontDate.ForeColor = System.Drawing.Color.Black;
            this.lblFrontDate.Location = new System.Drawing.Point(83, 2);
            this.lblFrontDate.Margin = new System.Windows.Forms.Padding(0);
            this.lblFrontDate.Name = "lblFrontDate";
            this.lblFrontDate.Size = new System.Drawing.Size(141, 31);
            this.lblFrontDate.TabIndex = 1;
            this.lblFrontDate.Text = "9999年99月99日 (月)";
            this.lblFrontDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(2, 2);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 31);
            this.label3.TabIndex = 0;
            this.label3.Text = "フロント日付";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbtn
            // 
            this.rbtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.rbtn.Controls.Add(this.btnRefresh);
            this.rbtn.Controls.Add(this.textMemberNo);
            this.rbtn.Controls.Add(this.label5);
            this.rbtn.Controls.Add(this.pnlComment);
            this.rbtn.Controls.Add(this.pnlNotCom);
            this.rbtn.Controls.Add(this.pnlNowCom);
            this.rbtn.Controls.Add(this.pnlTemporary);
            this.rbtn.Controls.Add(this.pnlEndCom);
            this.rbtn.Controls.Add(this.pnlAllCom);
            this.rbtn.Controls.Add(this.btnClear);
            this.rbtn.Controls.Add(this.panel5);
            this.rbtn.Controls.Add(this.panel4);
            this.rbtn.Controls.Add(this.panel2);
            this.rbtn.Controls.Add(this.panel1);
            this.rbtn.Controls.Add(this.pnlCangeCancel);
            this.rbtn.Controls.Add(this.dgv_ReservationList);
            this.rbtn.Controls.Add(this.lblCusCode);
            this.rbtn.Controls.Add(this.lblKindWEB);
            this.rbtn.Controls.Add(this.lblChangeCancel);
            this.rbtn.Controls.Add(this.lblChangeFrame);
            this.rbtn.Controls.Add(this.lblWEB);
            this.rbtn.Controls.Add(this.lblRead);
            this.rbtn.Controls.Add(this.pic_help);
            this.rbtn.Controls.Add(this.lblTime);
            this.rbtn.Controls.Add(this.lblBirthday);
            this.rbtn.Controls.Add(this.btnSearch);
            this.rbtn.Controls.Add(this.pnlReservationWEB);
            this.rbtn.Controls.Add(this.lblReservationWeb);
            this.rbtn.Controls.Add(this.lblReservationWebFrame);
            this.rbtn.Controls.Add(this.label7);
            this.rbtn.Controls.Add(this.label4);
            this.rbtn.Controls.Add(this.lblCount);
            this.rbtn.Controls.Add(this.lblSerchCount);
            this.rbtn.Controls.Add(this.cldRsvDate);
            this.rbtn.Controls.Add(this.pnlDateEnd);
            this.rbtn.Controls.Add(this.pnlDate);
            this.rbtn.Controls.Add(this.lblCustomer);
            this.rbtn.Controls.Add(this.lblRegistration);
            this.rbtn.Controls.Add(this.lblReception);
            this.rbtn.Controls.Add(this.lblCom);
            this.rbtn.Controls.Add(this.lblReservation);
            this.rbtn.Controls.Add(this.lblSelect);
            this.rbtn.Controls.Add(this.lblStaff);
            this.rbtn.Controls.Add(this.lblMenu);
            this.rbtn.Controls.Add(this.lblCusName);
            this.rbtn.Controls.Add(this.label1);
            this.rbtn.Controls.Add(this.panel3);
            this.rbtn.Controls.Add(this.label13);
            this.rbtn.Controls.Add(this.label11);
            this.rbtn.Controls.Add(this.label8);
            this.rbtn.Controls.Add(this.pnlDayKind);
            this.rbtn.Controls.Add(this.label6);
            this.rbtn.Controls.Add(this.lblDay);
            this.rbtn.Controls.Add(this.label12);
            this.rbtn.Controls.Add(this.label2);
            this.rbtn.Controls.Add(this.label14);
            this.rbtn.Controls.Add(this.lblDayFrame);
            this.rbtn.Controls.Add(this.lblMemo);
            this.rbtn.Controls.Add(this.lblRoomNo);
            this.rbtn.Height = 649;
            this.rbtn.Location = new System.Drawing.Point(0, 36);
            this.rbtn.Name = "rbtn";
            this.rbtn.Size = new System.Drawing.Size(1039, 649);
            this.rbtn.SizeRatio = 100D;
            this.rbtn.TabIndex = 1;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnRefresh.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRefresh.Image = global::GarvaRo.Properties.Resources.更新;
            this.btnRefresh.Location = new System.Drawing.Point(927, 17);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(26, 26);
            this.btnRefresh.TabIndex = 229;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // textMemberNo
            // 
            this.textMemberNo.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textMemberNo.Location = new System.Drawing.Point(534, 56);
            this.textMemberNo.MaxLength = 15;
            this.textMemberNo.Name = "textMemberNo";
            this.textMemberNo.Size = new System.Drawing.Size(358, 23);
            this.textMemberNo.TabIndex = 227;
            this.textMemberNo.Visible = false;
            this.textMemberNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textMemberNo_KeyPress);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(420, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 38);
            this.label5.TabIndex = 184;
            this.label5.Text = "顧客コード";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label5.Visible = false;
            // 
            // pnlComment
            // 
            this.pnlComment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.pnlComment.Controls.Add(this.btnComment);
            this.pnlComment.Location = new System.Drawing.Point(514, 186);
            this.pnlComment.Name = "pnlComment";
            this.pnlComment.Size = new System.Drawing.Size(32, 31);
            this.pnlComment.TabIndex = 225;
            // 
            // btnComment
            // 
            this.btnComment.BackColor = System.Drawing.Color.White;
            this.btnComment.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnComment.ForeColor = System.Drawing.Color.Black;
            this.btnComment.Image = global::GarvaRo.Properties.Resources.ペン;
            this.btnComment.Location = new System.Drawing.Point(2, 2);
            this.btnComment.Margin = new System.Windows.Forms.Padding(0);
            this.btnComment.Name = "btnComment";
            this.btnComment.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnComment.Size = new System.Drawing.Size(29, 27);
            this.btnComment.TabIndex = 48;
            this.btnComment.TabStop = false;
            this.btnComment.UseVisualStyleBackColor = false;
            this.btnComment.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Silver;
            this.btnComment.Click += new System.EventHandler(this.btnComment_Click);
            // 
            // pnlNotCom
            // 
            this.pnlNotCom.BackColor = System.Drawing.Color.White;
            this.pnlNotCom.Controls.Add(this.btnNotCom);
            this.pnlNotCom.Location = new System.Drawing.Point(89, 141);
            this.pnlNotCom.Name = "pnlNotCom";
            this.pnlNotCom.Size = new System.Drawing.Size(66, 35);
            this.pnlNotCom.TabIndex = 223;
            // 
            // btnNotCom
            // 
            this.btnNotCom.BackColor = System.Drawing.SystemColors.Control;
            this.btnNotCom.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnNotCom.Location = new System.Drawing.Point(3, 2);
            this.btnNotCom.Name = "btnNotCom";
            this.btnNotCom.Size = new System.Drawing.Size(60, 31);
            this.btnNotCom.TabIndex = 215;
            this.btnNotCom.Text = "未来店";
            this.btnNotCom.UseVisualStyleBackColor = false;
            this.btnNotCom.Click += new System.EventHandler(this.btnNotCom_Click);
            // 
            // pnlNowCom
            // 
            this.pnlNowCom.BackColor = System.Drawing.Color.White;
            this.pnlNowCom.Controls.Add(this.btnNowCom);
            this.pnlNowCom.Location = new System.Drawing.Point(155, 141);
            this.pnlNowCom.Name = "pnlNowCom";
            this.pnlNowCom.Size = new System.Drawing.Size(66, 35);
            this.pnlNowCom.TabIndex = 222;
            // 
            // btnNowCom
            // 
            this.btnNowCom.BackColor = System.Drawing.SystemColors.Control;
            this.btnNowCom.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnNowCom.Location = new System.Drawing.Point(3, 2);
            this.btnNowCom.Name = "btnNowCom";
            this.btnNowCom.Size = new System.Drawing.Size(60, 31);
            this.btnNowCom.TabIndex = 216;
            this.btnNowCom.Text = "来店中";
            this.btnNowCom.UseVisualStyleBackColor = false;
            this.btnNowCom.Click += new System.EventHandler(this.btnNowCom_Click);
            // 
            // pnlTemporary
            // 
            this.pnlTemporary.BackColor = System.Drawing.Color.White;
            this.pnlTemporary.Controls.Add(this.btnTemporary);
            this.pnlTemporary.Location = new System.Drawing.Point(221, 141);
            this.pnlTemporary.Name = "pnlTemporary";
            this.pnlTemporary.Size = new System.Drawing.Size(66, 35);
            this.pnlTemporary.TabIndex = 221;
            // 
            // btnTemporary
            // 
            this.btnTemporary.BackColor = System.Drawing.SystemColors.Control;
            this.btnTemporary.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTemporary.Location = new System.Drawing.Point(3, 2);
            this.btnTemporary.Name = "btnTemporary";
            this.btnTemporary.Size = new System.Drawing.Size(60, 31);
            this.btnTemporary.TabIndex = 217;
            this.btnTemporary.Text = "仮登録";
            this.btnTemporary.UseVisualStyleBackColor = false;
            this.btnTemporary.Click += new System.EventHandler(this.btnTemporary_Click);
            // 
            // pnlEndCom
            // 
            this.pnlEndCom.BackColor = System.Drawing.Color.White;
            this.pnlEndCom.Controls.Add(this.btnEndCom);
            this.pnlEndCom.Location = new System.Drawing.Point(287, 141);
            this.pnlEndCom.Name = "pnlEndCom";
            this.pnlEndCom.Size = new System.Drawing.Size(66, 35);
            this.pnlEndCom.TabIndex = 220;
            // 
            // btnEndCom
            // 
            this.btnEndCom.BackColor = System.Drawing.SystemColors.Control;
            this.btnEndCom.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEndCom.Location = new System.Drawing.Point(3, 2);
            this.btnEndCom.Name = "btnEndCom";
            this.btnEndCom.Size = new System.Drawing.Size(60, 31);
            this.btnEndCom.TabIndex = 218;
            this.btnEndCom.Text = "退店済";
            this.btnEndCom.UseVisualStyleBackColor = false;
            this.btnEndCom.Click += new System.EventHandler(this.btnEndCom_Click);
            // 
            // pnlAllCom
            // 
            this.pnlAllCom.BackColor = System.Drawing.Color.HotPink;
            this.pnlAllCom.Controls.Add(this.btnAllCom);
            this.pnlAllCom.Location = new System.Drawing.Point(353, 141);
            this.pnlAllCom.Name = "pnlAllCom";
            this.pnlAllCom.Size = new System.Drawing.Size(66, 35);
            this.pnlAllCom.TabIndex = 215;
            // 
            // btnAllCom
            // 
            this.btnAllCom.BackColor = System.Drawing.SystemColors.Control;
            this.btnAllCom.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAllCom.Location = new System.Drawing.Point(3, 2);
            this.btnAllCom.Name = "btnAllCom";
            this.btnAllCom.Size = new System.Drawing.Size(60, 31);
            this.btnAllCom.TabIndex = 219;
            this.btnAllCom.Text = "全表示";
            this.btnAllCom.UseVisualStyleBackColor = false;
            this.btnAllCom.Click += new System.EventHandler(this.btnAllCom_Click);
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear.Location = new System.Drawing.Point(898, 48);
            this.btnClear.Margin = new System.Windows.Forms.Padding(0);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(103, 34);
            this.btnClear.TabIndex = 221;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.cmbKindWEB);
            this.panel5.Location = new System.Drawing.Point(773, 85);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(117, 33);
            this.panel5.TabIndex = 220;
            // 
            // cmbKindWEB
            // 
            this.cmbKindWEB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKindWEB.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbKindWEB.FormattingEnabled = true;
            this.cmbKindWEB.Location = new System.Drawing.Point(4, 4);
            this.cmbKindWEB.Name = "cmbKindWEB";
            this.cmbKindWEB.Size = new System.Drawing.Size(108, 25);
            this.cmbKindWEB.TabIndex = 208;
            this.cmbKindWEB.SelectedIndexChanged += new System.EventHandler(this.cmbKindWEB_SelectedIndexChanged);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.lblStaffName);
            this.panel4.Controls.Add(this.btnSelectStaff);
            this.panel4.Controls.Add(this.btnStaffClear);
            this.panel4.Controls.Add(this.lblUnderLine);
            this.panel4.Location = new System.Drawing.Point(97, 85);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(323, 34);
            this.panel4.TabIndex = 184;
            // 
            // lblStaffName
            // 
            this.lblStaffName.BackColor = System.Drawing.Color.White;
            this.lblStaffName.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStaffName.Location = new System.Drawing.Point(3, 4);
            this.lblStaffName.Name = "lblStaffName";
            this.lblStaffName.Size = new System.Drawing.Size(118, 22);
            this.lblStaffName.TabIndex = 66;
            this.lblStaffName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSelectStaff
            // 
            this.btnSelectStaff.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSelectStaff.Location = new System.Drawing.Point(196, 1);
            this.btnSelectStaff.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectStaff.Name = "btnSelectStaff";
            this.btnSelectStaff.Size = new System.Drawing.Size(60, 31);
            this.btnSelectStaff.TabIndex = 63;
            this.btnSelectStaff.TabStop = false;
            this.btnSelectStaff.Text = "選択";
            this.btnSelectStaff.UseVisualStyleBackColor = true;
            this.btnSelectStaff.Click += new System.EventHandler(this.btnSelectStaff_Click);
            // 
            // btnStaffClear
            // 
            this.btnStaffClear.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnStaffClear.Location = new System.Drawing.Point(261, 1);
            this.btnStaffClear.Margin = new System.Windows.Forms.Padding(0);
            this.btnStaffClear.Name = "btnStaffClear";
            this.btnStaffClear.Size = new System.Drawing.Size(60, 31);
            this.btnStaffClear.TabIndex = 64;
            this.btnStaffClear.TabStop = false;
            this.btnStaffClear.Text = "取消";
            this.btnStaffClear.UseVisualStyleBackColor = true;
            this.btnStaffClear.Click += new System.EventHandler(this.btnStaffClear_Click);
            // 
            // lblUnderLine
            // 
            this.lblUnderLine.BackColor = System.Drawing.Color.White;
            this.lblUnderLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblUnderLine.Location = new System.Drawing.Point(1, 30);
            this.lblUnderLine.Name = "lblUnderLine";
            this.lblUnderLine.Size = new System.Drawing.Size(165, 1);
            this.lblUnderLine.TabIndex = 65;
            this.lblUnderLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lblReservationEnd);
            this.panel2.Controls.Add(this.btnTimeClear);
            this.panel2.Controls.Add(this.lblReservationStart);
            this.panel2.Controls.Add(this.lblFrom);
            this.panel2.Location = new System.Drawing.Point(89, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(330, 31);
            this.panel2.TabIndex = 74;
            // 
            // lblReservationEnd
            // 
            this.lblReservationEnd.BackColor = System.Drawing.Color.Transparent;
            this.lblReservationEnd.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReservationEnd.Location = new System.Drawing.Point(153, 4);
            this.lblReservationEnd.Name = "lblReservationEnd";
            this.lblReservationEnd.Size = new System.Drawing.Size(101, 24);
            this.lblReservationEnd.TabIndex = 222;
            this.lblReservationEnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReservationEnd.Click += new System.EventHandler(this.lblReservationTime_Click);
            // 
            // btnTimeClear
            // 
            this.btnTimeClear.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTimeClear.Location = new System.Drawing.Point(269, 0);
            this.btnTimeClear.Margin = new System.Windows.Forms.Padding(0);
            this.btnTimeClear.Name = "btnTimeClear";
            this.btnTimeClear.Size = new System.Drawing.Size(59, 31);
            this.btnTimeClear.TabIndex = 71;
            this.btnTimeClear.TabStop = false;
            this.btnTimeClear.Text = "取消";
            this.btnTimeClear.UseVisualStyleBackColor = true;
            this.btnTimeClear.Click += new System.EventHandler(this.btnTimeClear_Click);
            // 
            // lblReservationStart
            // 
            this.lblReservationStart.BackColor = System.Drawing.Color.Transparent;
            this.lblReservationStart.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReservationStart.Location = new System.Drawing.Point(15, 4);
            this.lblReservationStart.Name = "lblReservationStart";
            this.lblReservationStart.Size = new System.Drawing.Size(101, 24);
            this.lblReservationStart.TabIndex = 221;
            this.lblReservationStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReservationStart.Click += new System.EventHandler(this.lblReservationTime_Click);
            // 
            // lblFrom
            // 
            this.lblFrom.BackColor = System.Drawing.Color.White;
            this.lblFrom.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFrom.Location = new System.Drawing.Point(126, 2);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(29, 26);
            this.lblFrom.TabIndex = 147;
            this.lblFrom.Text = "～";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnFrontDate);
            this.panel1.Controls.Add(this.btnPrevDate);
            this.panel1.Controls.Add(this.btnNextDate);
            this.panel1.Location = new System.Drawing.Point(501, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(154, 34);
            this.panel1.TabIndex = 5;
            // 
            // btnFrontDate
            // 
            this.btnFrontDate.BackColor = System.Drawing.SystemColors.Control;
            this.btnFrontDate.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFrontDate.Location = new System.Drawing.Point(39, 2);
            this.btnFrontDate.Margin = new System.Windows.Forms.Padding(0);
            this.btnFrontDate.Name = "btnFrontDate";
            this.btnFrontDate.Size = new System.Drawing.Size(77, 31);
            this.btnFrontDate.TabIndex = 61;
            this.btnFrontDate.TabStop = false;
            this.btnFrontDate.Text = "フロント日付";
            this.btnFrontDate.UseVisualStyleBackColor = false;
            this.btnFrontDate.Click += new System.EventHandler(this.btnFrontDate_Click);
            // 
            // btnPrevDate
            // 
            this.btnPrevDate.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrevDate.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrevDate.Image = global::GarvaRo.Properties.Resources.矢印_左;
            this.btnPrevDate.Location = new System.Drawing.Point(3, 2);
            this.btnPrevDate.Name = "btnPrevDate";
            this.btnPrevDate.Size = new System.Drawing.Size(36, 31);
            this.btnPrevDate.TabIndex = 60;
            this.btnPrevDate.TabStop = false;
            this.btnPrevDate.UseVisualStyleBackColor = false;
            this.btnPrevDate.Click += new System.EventHandler(this.btnPrevDate_Click);
            // 
            // btnNextDate
            // 
            this.btnNextDate.BackColor = System.Drawing.SystemColors.Control;
            this.btnNextDate.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnNextDate.Image = global::GarvaRo.Properties.Resources.矢印_右;
            this.btnNextDate.Location = new System.Drawing.Point(116, 2);
            this.btnNextDate.Name = "btnNextDate";
            this.btnNextDate.Size = new System.Drawing.Size(36, 31);
            this.btnNextDate.TabIndex = 62;
            this.btnNextDate.TabStop = false;
            this.btnNextDate.UseVisualStyleBackColor = false;
            this.btnNextDate.Click += new System.EventHandler(this.btnNextDate_Click);
            // 
            // pnlCangeCancel
            // 
            this.pnlCangeCancel.BackColor = System.Drawing.Color.White;
            this.pnlCangeCancel.Controls.Add(this.rbtnCancel);
            this.pnlCangeCancel.Controls.Add(this.rbtnResevationChange);
            this.pnlCangeCancel.Location = new System.Drawing.Point(532, 85);
            this.pnlCangeCancel.Name = "pnlCangeCancel";
            this.pnlCangeCancel.Size = new System.Drawing.Size(149, 34);
            this.pnlCangeCancel.TabIndex = 73;
            // 
            // rbtnCancel
            // 
            this.rbtnCancel.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtnCancel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbtnCancel.Location = new System.Drawing.Point(74, 2);
            this.rbtnCancel.Name = "rbtnCancel";
            this.rbtnCancel.Size = new System.Drawing.Size(72, 31);
            this.rbtnCancel.TabIndex = 3;
            this.rbtnCancel.Text = "キャンセル";
            this.rbtnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnCancel.UseVisualStyleBackColor = true;
            this.rbtnCancel.CheckedChanged += new System.EventHandler(this.rbtnCancel_CheckedChanged);
            // 
            // rbtnResevationChange
            // 
            this.rbtnResevationChange.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtnResevationChange.Checked = true;
            this.rbtnResevationChange.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbtnResevationChange.Location = new System.Drawing.Point(1, 2);
            this.rbtnResevationChange.Name = "rbtnResevationChange";
            this.rbtnResevationChange.Size = new System.Drawing.Size(73, 31);
            this.rbtnResevationChange.TabIndex = 3;
            this.rbtnResevationChange.TabStop = true;
            this.rbtnResevationChange.Text = "予約";
            this.rbtnResevationChange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnResevationChange.UseVisualStyleBackColor = true;
            this.rbtnResevationChange.CheckedChanged += new System.EventHandler(this.rbtnResevationChange_CheckedChanged);
            // 
            // dgv_ReservationList
            // 
            this.dgv_ReservationList.AllowUserToAddRows = false;
            this.dgv_ReservationList.AllowUserToDeleteRows = false;
            this.dgv_ReservationList.AllowUserToResizeColumns = false;
            this.dgv_ReservationList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv_ReservationList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_ReservationList.BackgroundColor = System.Drawing.Color.White;
            this.dgv_ReservationList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_ReservationList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_ReservationList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_ReservationList.ColumnHeadersVisible = false;
            this.dgv_ReservationList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.サブ,
            this.予約日,
            this.予約時間,
            this.WEB予約アイコン,
            this.WEB予約,
            this.誕生月,
            this.電話番号,
            this.顧客コード,
            this.顧客名,
            this.当日メモ,
            this.当日メモ表示,
            this.メニュー,
            this.担当者,
            this.指名,
            this.予約,
            this.来店状況,
            this.受付日,
            this.詳細,
            this.登録,
            this.顧客,
            this.予約コード,
            this.主担当者コード,
            this.伝票コード,
            this.伝票コード_仮});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_ReservationList.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgv_ReservationList.Location = new System.Drawing.Point(17, 217);
            this.dgv_ReservationList.MultiSelect = false;
            this.dgv_ReservationList.Name = "dgv_ReservationList";
            this.dgv_ReservationList.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_ReservationList.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgv_ReservationList.RowHeadersVisible = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgv_ReservationList.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgv_ReservationList.RowTemplate.Height = 30;
            this.dgv_ReservationList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv_ReservationList.Size = new System.Drawing.Size(984, 423);
            this.dgv_ReservationList.TabIndex = 0;
            this.dgv_ReservationList.TabStop = false;
            this.dgv_ReservationList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_ReservationList_CellContentClick);
            this.dgv_ReservationList.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_ReservationList_CellMouseEnter);
            this.dgv_ReservationList.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_ReservationList_CellMouseLeave);
            // 
            // サブ
            // 
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            this.サブ.DefaultCellStyle = dataGridViewCellStyle11;
            this.サブ.FillWeight = 10F;
            this.サブ.HeaderText = "サブ";
            this.サブ.Name = "サブ";
            this.サブ.ReadOnly = true;
            this.サブ.Width = 10;
            // 
            // 予約日
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            this.予約日.DefaultCellStyle = dataGridViewCellStyle12;
            this.予約日.FillWeight = 76F;
            this.予約日.HeaderText = "予約日";
            this.予約日.Name = "予約日";
            this.予約日.ReadOnly = true;
            this.予約日.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.予約日.Width = 76;
            // 
            // 予約時間
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Black;
            this.予約時間.DefaultCellStyle = dataGridViewCellStyle13;
            this.予約時間.FillWeight = 44F;
            this.予約時間.HeaderText = "予約時間";
            this.予約時間.Name = "予約時間";
            this.予約時間.ReadOnly = true;
            this.予約時間.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.予約時間.Width = 44;
            // 
            // WEB予約アイコン
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle14.NullValue = null;
            this.WEB予約アイコン.DefaultCellStyle = dataGridViewCellStyle14;
            this.WEB予約アイコン.FillWeight = 58F;
            this.WEB予約アイコン.HeaderText = "WEB予約アイコン";
            this.WEB予約アイコン.Name = "WEB予約アイコン";
            this.WEB予約アイコン.ReadOnly = true;
            this.WEB予約アイコン.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.WEB予約アイコン.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.WEB予約アイコン.Width = 58;
            // 
            // WEB予約
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.White;
            this.WEB予約.DefaultCellStyle = dataGridViewCellStyle15;
            this.WEB予約.FillWeight = 65F;
            this.WEB予約.HeaderText = "WEB予約";
            this.WEB予約.Name = "WEB予約";
            this.WEB予約.ReadOnly = true;
            this.WEB予約.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.WEB予約.Width = 65;
            // 
            // 誕生月
            // 
            this.誕生月.FillWeight = 41F;
            this.誕生月.HeaderText = "誕生月";
            this.誕生月.Name = "誕生月";
            this.誕生月.ReadOnly = true;
            this.誕生月.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.誕生月.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.誕生月.Width = 41;
            // 
            // 電話番号
            // 
            this.電話番号.HeaderText = "部屋番号";
            this.電話番号.Name = "電話番号";
            this.電話番号.ReadOnly = true;
            this.電話番号.Visible = false;
            this.電話番号.Width = 72;
            // 
            // 顧客コード
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.Black;
            this.顧客コード.DefaultCellStyle = dataGridViewCellStyle16;
            this.顧客コード.FillWeight = 71F;
            this.顧客コード.HeaderText = "顧客コード";
            this.顧客コード.Name = "顧客コード";
            this.顧客コード.ReadOnly = true;
            this.顧客コード.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.顧客コード.Width = 71;
            // 
            // 顧客名
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.Black;
            this.顧客名.DefaultCellStyle = dataGridViewCellStyle17;
            this.顧客名.FillWeight = 130F;
            this.顧客名.HeaderText = "顧客名";
            this.顧客名.Name = "顧客名";
            this.顧客名.ReadOnly = true;
            this.顧客名.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.顧客名.Width = 130;
            // 
            // 当日メモ
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.Black;
            this.当日メモ.DefaultCellStyle = dataGridViewCellStyle18;
            this.当日メモ.FillWeight = 163F;
            this.当日メモ.HeaderText = "当日メモ";
            this.当日メモ.Name = "当日メモ";
            this.当日メモ.ReadOnly = true;
            this.当日メモ.Visible = false;
            this.当日メモ.Width = 163;
            // 
            // 当日メモ表示
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.Black;
            this.当日メモ表示.DefaultCellStyle = dataGridViewCellStyle19;
            this.当日メモ表示.FillWeight = 45F;
            this.当日メモ表示.HeaderText = "当日メモ表示";
            this.当日メモ表示.MinimumWidth = 45;
            this.当日メモ表示.Name = "当日メモ表示";
            this.当日メモ表示.ReadOnly = true;
            this.当日メモ表示.Text = "表示";
            this.当日メモ表示.UseColumnTextForButtonValue = true;
            this.当日メモ表示.Visible = false;
            this.当日メモ表示.Width = 45;
            // 
            // メニュー
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.Black;
            this.メニュー.DefaultCellStyle = dataGridViewCellStyle20;
            this.メニュー.FillWeight = 126F;
            this.メニュー.HeaderText = "メニュー";
            this.メニュー.Name = "メニュー";
            this.メニュー.ReadOnly = true;
            this.メニュー.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.メニュー.Width = 126;
            // 
            // 担当者
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.Black;
            this.担当者.DefaultCellStyle = dataGridViewCellStyle21;
            this.担当者.FillWeight = 82F;
            this.担当者.HeaderText = "担当者";
            this.担当者.Name = "担当者";
            this.担当者.ReadOnly = true;
            this.担当者.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.担当者.Width = 82;
            // 
            // 指名
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.Black;
            this.指名.DefaultCellStyle = dataGridViewCellStyle22;
            this.指名.FillWeight = 30F;
            this.指名.HeaderText = "指名";
            this.指名.Name = "指名";
            this.指名.ReadOnly = true;
            this.指名.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.指名.Width = 30;
            // 
            // 予約
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle23.ForeColor = System.Drawing.Color.Black;
            this.予約.DefaultCellStyle = dataGridViewCellStyle23;
            this.予約.FillWeight = 30F;
            this.予約.HeaderText = "予約";
            this.予約.Name = "予約";
            this.予約.ReadOnly = true;
            this.予約.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.予約.Width = 30;
            // 
            // 来店状況
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle24.ForeColor = System.Drawing.Color.Black;
            this.来店状況.DefaultCellStyle = dataGridViewCellStyle24;
            this.来店状況.FillWeight = 52F;
            this.来店状況.HeaderText = "来店状況";
            this.来店状況.Name = "来店状況";
            this.来店状況.ReadOnly = true;
            this.来店状況.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.来店状況.Width = 52;
            // 
            // 受付日
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle25.ForeColor = System.Drawing.Color.Black;
            this.受付日.DefaultCellStyle = dataGridViewCellStyle25;
            this.受付日.FillWeight = 77F;
            this.受付日.HeaderText = "受付日";
            this.受付日.Name = "受付日";
            this.受付日.ReadOnly = true;
            this.受付日.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.受付日.Width = 77;
            // 
            // 詳細
            // 
            this.詳細.FillWeight = 45F;
            this.詳細.HeaderText = "詳細";
            this.詳細.Name = "詳細";
            this.詳細.ReadOnly = true;
            this.詳細.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.詳細.Text = "詳細";
            this.詳細.UseColumnTextForButtonValue = true;
            this.詳細.Visible = false;
            this.詳細.Width = 45;
            // 
            // 登録
            // 
            this.登録.FillWeight = 45F;
            this.登録.HeaderText = "登録";
            this.登録.Name = "登録";
            this.登録.ReadOnly = true;
            this.登録.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.登録.Text = "登録";
            this.登録.UseColumnTextForButtonValue = true;
            this.登録.Width = 45;
            // 
            // 顧客
            // 
            this.顧客.FillWeight = 45F;
            this.顧客.HeaderText = "顧客";
            this.顧客.Name = "顧客";
            this.顧客.ReadOnly = true;
            this.顧客.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.顧客.Text = "顧客";
            this.顧客.UseColumnTextForButtonValue = true;
            this.顧客.Width = 45;
            // 
            // 予約コード
            // 
            this.予約コード.HeaderText = "予約コード";
            this.予約コード.Name = "予約コード";
            this.予約コード.ReadOnly = true;
            this.予約コード.Visible = false;
            // 
            // 主担当者コード
            // 
            this.主担当者コード.HeaderText = "主担当者コード";
            this.主担当者コード.Name = "主担当者コード";
            this.主担当者コード.ReadOnly = true;
            this.主担当者コード.Visible = false;
            // 
            // 伝票コード
            // 
            this.伝票コード.HeaderText = "伝票コード";
            this.伝票コード.Name = "伝票コード";
            this.伝票コード.ReadOnly = true;
            this.伝票コード.Visible = false;
            // 
            // 伝票コード_仮
            // 
            this.伝票コード_仮.HeaderText = "伝票コード_仮";
            this.伝票コード_仮.Name = "伝票コード_仮";
            this.伝票コード_仮.ReadOnly = true;
            this.伝票コード_仮.Visible = false;
            // 
            // lblCusCode
            // 
            this.lblCusCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblCusCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCusCode.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCusCode.Location = new System.Drawing.Point(312, 185);
            this.lblCusCode.Name = "lblCusCode";
            this.lblCusCode.Size = new System.Drawing.Size(72, 33);
            this.lblCusCode.TabIndex = 169;
            this.lblCusCode.Text = "顧客コード";
            this.lblCusCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKindWEB
            // 
            this.lblKindWEB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblKindWEB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKindWEB.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblKindWEB.Location = new System.Drawing.Point(684, 83);
            this.lblKindWEB.Name = "lblKindWEB";
            this.lblKindWEB.Size = new System.Drawing.Size(85, 38);
            this.lblKindWEB.TabIndex = 207;
            this.lblKindWEB.Text = "WEB予約種別";
            this.lblKindWEB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblChangeCancel
            // 
            this.lblChangeCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblChangeCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChangeCancel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblChangeCancel.Location = new System.Drawing.Point(420, 83);
            this.lblChangeCancel.Name = "lblChangeCancel";
            this.lblChangeCancel.Size = new System.Drawing.Size(110, 38);
            this.lblChangeCancel.TabIndex = 186;
            this.lblChangeCancel.Text = "予約・キャンセル切替";
            this.lblChangeCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblChangeFrame
            // 
            this.lblChangeFrame.BackColor = System.Drawing.Color.White;
            this.lblChangeFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChangeFrame.Location = new System.Drawing.Point(529, 83);
            this.lblChangeFrame.Name = "lblChangeFrame";
            this.lblChangeFrame.Size = new System.Drawing.Size(365, 38);
            this.lblChangeFrame.TabIndex = 189;
            // 
            // lblWEB
            // 
            this.lblWEB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblWEB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblWEB.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblWEB.Location = new System.Drawing.Point(206, 185);
            this.lblWEB.Name = "lblWEB";
            this.lblWEB.Size = new System.Drawing.Size(66, 33);
            this.lblWEB.TabIndex = 198;
            this.lblWEB.Text = "WEB\r\n予約種別";
            this.lblWEB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRead
            // 
            this.lblRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblRead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRead.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRead.Location = new System.Drawing.Point(148, 185);
            this.lblRead.Name = "lblRead";
            this.lblRead.Size = new System.Drawing.Size(59, 33);
            this.lblRead.TabIndex = 200;
            this.lblRead.Text = "未読・既読";
            this.lblRead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pic_help
            // 
            this.pic_help.BackColor = System.Drawing.Color.Transparent;
            this.pic_help.Image = ((System.Drawing.Image)(global::GarvaRo.Properties.Resources.拡大));
            this.pic_help.Location = new System.Drawing.Point(899, 18);
            this.pic_help.Name = "pic_help";
            this.pic_help.Size = new System.Drawing.Size(25, 22);
            this.pic_help.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_help.TabIndex = 20;
            this.pic_help.TabStop = false;
            this.pic_help.Click += new System.EventHandler(this.pic_help_Click);
            // 
            // lblTime
            // 
            this.lblTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTime.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTime.Location = new System.Drawing.Point(104, 185);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(45, 33);
            this.lblTime.TabIndex = 199;
            this.lblTime.Text = "時間";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBirthday
            // 
            this.lblBirthday.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblBirthday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBirthday.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBirthday.Location = new System.Drawing.Point(271, 185);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new System.Drawing.Size(42, 33);
            this.lblBirthday.TabIndex = 197;
            this.lblBirthday.Text = "誕生月";
            this.lblBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSearch.Location = new System.Drawing.Point(898, 86);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(103, 34);
            this.btnSearch.TabIndex = 196;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = "検索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // pnlReservationWEB
            // 
            this.pnlReservationWEB.BackColor = System.Drawing.Color.White;
            this.pnlReservationWEB.Controls.Add(this.rbtnAllReservation);
            this.pnlReservationWEB.Controls.Add(this.rbtnOnlyWEB);
            this.pnlReservationWEB.Controls.Add(this.rbtnUnreadWEB);
            this.pnlReservationWEB.Location = new System.Drawing.Point(532, 143);
            this.pnlReservationWEB.Name = "pnlReservationWEB";
            this.pnlReservationWEB.Size = new System.Drawing.Size(322, 32);
            this.pnlReservationWEB.TabIndex = 193;
            // 
            // rbtnAllReservation
            // 
            this.rbtnAllReservation.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtnAllReservation.Checked = true;
            this.rbtnAllReservation.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbtnAllReservation.Location = new System.Drawing.Point(214, 1);
            this.rbtnAllReservation.Name = "rbtnAllReservation";
            this.rbtnAllReservation.Size = new System.Drawing.Size(105, 31);
            this.rbtnAllReservation.TabIndex = 4;
            this.rbtnAllReservation.TabStop = true;
            this.rbtnAllReservation.Text = "全ての予約";
            this.rbtnAllReservation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnAllReservation.UseVisualStyleBackColor = true;
            this.rbtnAllReservation.CheckedChanged += new System.EventHandler(this.rbtnAllReservation_CheckedChanged);
            // 
            // rbtnOnlyWEB
            // 
            this.rbtnOnlyWEB.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtnOnlyWEB.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbtnOnlyWEB.Location = new System.Drawing.Point(108, 1);
            this.rbtnOnlyWEB.Name = "rbtnOnlyWEB";
            this.rbtnOnlyWEB.Size = new System.Drawing.Size(105, 31);
            this.rbtnOnlyWEB.TabIndex = 3;
            this.rbtnOnlyWEB.Text = "WEB予約のみ";
            this.rbtnOnlyWEB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnOnlyWEB.UseVisualStyleBackColor = true;
            this.rbtnOnlyWEB.CheckedChanged += new System.EventHandler(this.rbtnOnlyWEB_CheckedChanged);
            // 
            // rbtnUnreadWEB
            // 
            this.rbtnUnreadWEB.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtnUnreadWEB.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbtnUnreadWEB.Location = new System.Drawing.Point(2, 1);
            this.rbtnUnreadWEB.Name = "rbtnUnreadWEB";
            this.rbtnUnreadWEB.Size = new System.Drawing.Size(105, 31);
            this.rbtnUnreadWEB.TabIndex = 3;
            this.rbtnUnreadWEB.Text = "WEB予約(全未読)";
            this.rbtnUnreadWEB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnUnreadWEB.UseVisualStyleBackColor = true;
            this.rbtnUnreadWEB.CheckedChanged += new System.EventHandler(this.rbtnUnreadWEB_CheckedChanged);
            // 
            // lblReservationWeb
            // 
            this.lblReservationWeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblReservationWeb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblReservationWeb.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReservationWeb.Location = new System.Drawing.Point(420, 139);
            this.lblReservationWeb.Name = "lblReservationWeb";
            this.lblReservationWeb.Size = new System.Drawing.Size(110, 39);
            this.lblReservationWeb.TabIndex = 194;
            this.lblReservationWeb.Text = "WEB予約";
            this.lblReservationWeb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblReservationWebFrame
            // 
            this.lblReservationWebFrame.BackColor = System.Drawing.Color.White;
            this.lblReservationWebFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblReservationWebFrame.Location = new System.Drawing.Point(529, 139);
            this.lblReservationWebFrame.Name = "lblReservationWebFrame";
            this.lblReservationWebFrame.Size = new System.Drawing.Size(329, 39);
            this.lblReservationWebFrame.TabIndex = 195;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(17, 139);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 39);
            this.label7.TabIndex = 190;
            this.label7.Text = "来店状況";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(86, 139);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(335, 39);
            this.label4.TabIndex = 191;
            // 
            // lblCount
            // 
            this.lblCount.BackColor = System.Drawing.Color.White;
            this.lblCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCount.Font = new System.Drawing.Font("Meiryo UI", 13.5F);
            this.lblCount.Location = new System.Drawing.Point(898, 139);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(103, 39);
            this.lblCount.TabIndex = 74;
            this.lblCount.Text = "件";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSerchCount
            // 
            this.lblSerchCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblSerchCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSerchCount.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSerchCount.Location = new System.Drawing.Point(857, 139);
            this.lblSerchCount.Name = "lblSerchCount";
            this.lblSerchCount.Size = new System.Drawing.Size(42, 39);
            this.lblSerchCount.TabIndex = 73;
            this.lblSerchCount.Text = "件数";
            this.lblSerchCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cldRsvDate
            // 
            this.cldRsvDate.Location = new System.Drawing.Point(-500, -500);
            this.cldRsvDate.Margin = new System.Windows.Forms.Padding(0);
            this.cldRsvDate.MonthMoveActiveDate = false;
            this.cldRsvDate.Name = "cldRsvDate";
            this.cldRsvDate.SameDateRaiseEvent = true;
            this.cldRsvDate.SelectedDate = new System.DateTime(2020, 6, 1, 0, 0, 0, 0);
            this.cldRsvDate.Size = new System.Drawing.Size(219, 201);
            this.cldRsvDate.TabIndex = 183;
            this.cldRsvDate.TitleStyle.NextMonthImage = global::GarvaRo.Properties.Resources.矢印_右;
            this.cldRsvDate.TitleStyle.PreviousMonthImage = global::GarvaRo.Properties.Resources.矢印_左;
            this.cldRsvDate.Visible = false;
            this.cldRsvDate.ClickDate += new System.EventHandler<CyroTix.Win.Control.ClickDateEventArgs>(this.cldRsvDate_ClickDate);
            // 
            // pnlDateEnd
            // 
            this.pnlDateEnd.BackColor = System.Drawing.Color.White;
            this.pnlDateEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDateEnd.Controls.Add(this.lblReservationDateEnd);
            this.pnlDateEnd.Controls.Add(this.btnDateEnd);
            this.pnlDateEnd.Controls.Add(this.label27);
            this.pnlDateEnd.Controls.Add(this.label28);
            this.pnlDateEnd.Location = new System.Drawing.Point(307, 13);
            this.pnlDateEnd.Name = "pnlDateEnd";
            this.pnlDateEnd.Size = new System.Drawing.Size(191, 31);
            this.pnlDateEnd.TabIndex = 182;
            // 
            // lblReservationDateEnd
            // 
            this.lblReservationDateEnd.AutoSize = true;
            this.lblReservationDateEnd.BackColor = System.Drawing.Color.Transparent;
            this.lblReservationDateEnd.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReservationDateEnd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lblReservationDateEnd.Location = new System.Drawing.Point(5, 4);
            this.lblReservationDateEnd.Margin = new System.Windows.Forms.Padding(0);
            this.lblReservationDateEnd.Name = "lblReservationDateEnd";
            this.lblReservationDateEnd.Size = new System.Drawing.Size(155, 19);
            this.lblReservationDateEnd.TabIndex = 63;
            this.lblReservationDateEnd.Text = "2016年12月13日(火)";
            this.lblReservationDateEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDateEnd
            // 
            this.btnDateEnd.BackColor = System.Drawing.SystemColors.Control;
            this.btnDateEnd.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDateEnd.Image = ((System.Drawing.Image)(global::GarvaRo.Properties.Resources.矢印_右));
            this.btnDateEnd.Location = new System.Drawing.Point(160, 3);
            this.btnDateEnd.Margin = new System.Windows.Forms.Padding(0);
            this.btnDateEnd.Name = "btnDateEnd";
            this.btnDateEnd.Size = new System.Drawing.Size(24, 24);
            this.btnDateEnd.TabIndex = 64;
            this.btnDateEnd.TabStop = false;
            this.btnDateEnd.UseVisualStyleBackColor = false;
            this.btnDateEnd.Click += new System.EventHandler(this.btnDateEnd_Click);
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.White;
            this.label27.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label27.Location = new System.Drawing.Point(-3, 25);
            this.label27.Margin = new System.Windows.Forms.Padding(0);
            this.label27.Name = "label27";
            this.label27.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.label27.Size = new System.Drawing.Size(156, 10);
            this.label27.TabIndex = 56;
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.White;
            this.label28.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label28.Location = new System.Drawing.Point(-3, -6);
            this.label28.Margin = new System.Windows.Forms.Padding(0);
            this.label28.Name = "label28";
            this.label28.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.label28.Size = new System.Drawing.Size(156, 10);
            this.label28.TabIndex = 55;
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDate
            // 
            this.pnlDate.BackColor = System.Drawing.Color.White;
            this.pnlDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDate.Controls.Add(this.lblReservationDate);
            this.pnlDate.Controls.Add(this.label38);
            this.pnlDate.Controls.Add(this.label16);
            this.pnlDate.Controls.Add(this.btnDate);
            this.pnlDate.Location = new System.Drawing.Point(89, 13);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(191, 31);
            this.pnlDate.TabIndex = 181;
            // 
            // lblReservationDate
            // 
            this.lblReservationDate.AutoSize = true;
            this.lblReservationDate.BackColor = System.Drawing.Color.Transparent;
            this.lblReservationDate.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReservationDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lblReservationDate.Location = new System.Drawing.Point(5, 4);
            this.lblReservationDate.Margin = new System.Windows.Forms.Padding(0);
            this.lblReservationDate.Name = "lblReservationDate";
            this.lblReservationDate.Size = new System.Drawing.Size(155, 19);
            this.lblReservationDate.TabIndex = 63;
            this.lblReservationDate.Text = "2016年12月13日(火)";
            this.lblReservationDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label38
            // 
            this.label38.BackColor = System.Drawing.Color.White;
            this.label38.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label38.Location = new System.Drawing.Point(-3, 25);
            this.label38.Margin = new System.Windows.Forms.Padding(0);
            this.label38.Name = "label38";
            this.label38.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.label38.Size = new System.Drawing.Size(156, 10);
            this.label38.TabIndex = 56;
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.White;
            this.label16.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.label16.Location = new System.Drawing.Point(-3, -6);
            this.label16.Margin = new System.Windows.Forms.Padding(0);
            this.label16.Name = "label16";
            this.label16.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.label16.Size = new System.Drawing.Size(156, 10);
            this.label16.TabIndex = 55;
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDate
            // 
            this.btnDate.BackColor = System.Drawing.SystemColors.Control;
            this.btnDate.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate.Image = ((System.Drawing.Image)(global::GarvaRo.Properties.Resources.矢印_右));
            this.btnDate.Location = new System.Drawing.Point(160, 3);
            this.btnDate.Margin = new System.Windows.Forms.Padding(0);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(24, 24);
            this.btnDate.TabIndex = 64;
            this.btnDate.TabStop = false;
            this.btnDate.UseVisualStyleBackColor = false;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // lblCustomer
            // 
            this.lblCustomer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblCustomer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCustomer.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCustomer.Location = new System.Drawing.Point(955, 185);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(46, 33);
            this.lblCustomer.TabIndex = 179;
            this.lblCustomer.Text = "顧客";
            this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRegistration
            // 
            this.lblRegistration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblRegistration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRegistration.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRegistration.Location = new System.Drawing.Point(910, 185);
            this.lblRegistration.Name = "lblRegistration";
            this.lblRegistration.Size = new System.Drawing.Size(46, 33);
            this.lblRegistration.TabIndex = 178;
            this.lblRegistration.Text = "登録";
            this.lblRegistration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblReception
            // 
            this.lblReception.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblReception.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblReception.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReception.Location = new System.Drawing.Point(833, 185);
            this.lblReception.Name = "lblReception";
            this.lblReception.Size = new System.Drawing.Size(78, 33);
            this.lblReception.TabIndex = 176;
            this.lblReception.Text = "受付日";
            this.lblReception.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCom
            // 
            this.lblCom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblCom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCom.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCom.Location = new System.Drawing.Point(781, 185);
            this.lblCom.Name = "lblCom";
            this.lblCom.Size = new System.Drawing.Size(53, 33);
            this.lblCom.TabIndex = 175;
            this.lblCom.Text = "来店状況";
            this.lblCom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblReservation
            // 
            this.lblReservation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblReservation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblReservation.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReservation.Location = new System.Drawing.Point(751, 185);
            this.lblReservation.Name = "lblReservation";
            this.lblReservation.Size = new System.Drawing.Size(31, 33);
            this.lblReservation.TabIndex = 174;
            this.lblReservation.Text = "予約";
            this.lblReservation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSelect
            // 
            this.lblSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSelect.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSelect.Location = new System.Drawing.Point(721, 185);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(31, 33);
            this.lblSelect.TabIndex = 173;
            this.lblSelect.Text = "指名";
            this.lblSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStaff
            // 
            this.lblStaff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblStaff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStaff.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStaff.Location = new System.Drawing.Point(639, 185);
            this.lblStaff.Name = "lblStaff";
            this.lblStaff.Size = new System.Drawing.Size(83, 33);
            this.lblStaff.TabIndex = 172;
            this.lblStaff.Text = "担当者";
            this.lblStaff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMenu
            // 
            this.lblMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMenu.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMenu.Location = new System.Drawing.Point(513, 185);
            this.lblMenu.Name = "lblMenu";
            this.lblMenu.Size = new System.Drawing.Size(127, 33);
            this.lblMenu.TabIndex = 171;
            this.lblMenu.Text = "メニュー";
            this.lblMenu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCusName
            // 
            this.lblCusName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblCusName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCusName.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCusName.Location = new System.Drawing.Point(383, 185);
            this.lblCusName.Name = "lblCusName";
            this.lblCusName.Size = new System.Drawing.Size(131, 33);
            this.lblCusName.TabIndex = 170;
            this.lblCusName.Text = "顧客名";
            this.lblCusName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(17, 185);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 33);
            this.label1.TabIndex = 167;
            this.label1.Text = "予約日";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.rbtnUndispSub);
            this.panel3.Controls.Add(this.rbtnDispSub);
            this.panel3.Location = new System.Drawing.Point(532, 48);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(149, 34);
            this.panel3.TabIndex = 72;
            // 
            // rbtnUndispSub
            // 
            this.rbtnUndispSub.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtnUndispSub.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbtnUndispSub.Location = new System.Drawing.Point(74, 2);
            this.rbtnUndispSub.Name = "rbtnUndispSub";
            this.rbtnUndispSub.Size = new System.Drawing.Size(72, 31);
            this.rbtnUndispSub.TabIndex = 3;
            this.rbtnUndispSub.Text = "非表示";
            this.rbtnUndispSub.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnUndispSub.UseVisualStyleBackColor = true;
            this.rbtnUndispSub.CheckedChanged += new System.EventHandler(this.rbtnUndispSub_CheckedChanged);
            // 
            // rbtnDispSub
            // 
            this.rbtnDispSub.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtnDispSub.Checked = true;
            this.rbtnDispSub.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbtnDispSub.Location = new System.Drawing.Point(1, 2);
            this.rbtnDispSub.Name = "rbtnDispSub";
            this.rbtnDispSub.Size = new System.Drawing.Size(73, 31);
            this.rbtnDispSub.TabIndex = 3;
            this.rbtnDispSub.TabStop = true;
            this.rbtnDispSub.Text = "表示";
            this.rbtnDispSub.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnDispSub.UseVisualStyleBackColor = true;
            this.rbtnDispSub.CheckedChanged += new System.EventHandler(this.rbtnDispSub_CheckedChanged);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(17, 46);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 38);
            this.label13.TabIndex = 69;
            this.label13.Text = "予約時間";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(420, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 38);
            this.label11.TabIndex = 67;
            this.label11.Text = "サブ表示";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(286, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 26);
            this.label8.TabIndex = 12;
            this.label8.Text = "～";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDayKind
            // 
            this.pnlDayKind.BackColor = System.Drawing.Color.White;
            this.pnlDayKind.Controls.Add(this.rbtnReservationDay);
            this.pnlDayKind.Controls.Add(this.rbtnReceptionDay);
            this.pnlDayKind.Location = new System.Drawing.Point(658, 11);
            this.pnlDayKind.Name = "pnlDayKind";
            this.pnlDayKind.Size = new System.Drawing.Size(213, 34);
            this.pnlDayKind.TabIndex = 2;
            // 
            // rbtnReservationDay
            // 
            this.rbtnReservationDay.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtnReservationDay.Checked = true;
            this.rbtnReservationDay.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbtnReservationDay.Location = new System.Drawing.Point(3, 2);
            this.rbtnReservationDay.Name = "rbtnReservationDay";
            this.rbtnReservationDay.Size = new System.Drawing.Size(102, 31);
            this.rbtnReservationDay.TabIndex = 3;
            this.rbtnReservationDay.TabStop = true;
            this.rbtnReservationDay.Text = "予約日";
            this.rbtnReservationDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnReservationDay.UseVisualStyleBackColor = true;
            this.rbtnReservationDay.CheckedChanged += new System.EventHandler(this.rbtnReservationDay_CheckedChanged);
            // 
            // rbtnReceptionDay
            // 
            this.rbtnReceptionDay.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtnReceptionDay.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbtnReceptionDay.Location = new System.Drawing.Point(108, 2);
            this.rbtnReceptionDay.Name = "rbtnReceptionDay";
            this.rbtnReceptionDay.Size = new System.Drawing.Size(102, 31);
            this.rbtnReceptionDay.TabIndex = 4;
            this.rbtnReceptionDay.Text = "受付日";
            this.rbtnReceptionDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnReceptionDay.UseVisualStyleBackColor = true;
            this.rbtnReceptionDay.CheckedChanged += new System.EventHandler(this.rbtnReceptionDay_CheckedChanged);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(17, 83);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 38);
            this.label6.TabIndex = 1;
            this.label6.Text = "担当者";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDay
            // 
            this.lblDay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblDay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDay.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDay.Location = new System.Drawing.Point(17, 9);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(70, 38);
            this.lblDay.TabIndex = 1;
            this.lblDay.Text = "日付";
            this.lblDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Location = new System.Drawing.Point(529, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(365, 38);
            this.label12.TabIndex = 68;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(86, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(335, 38);
            this.label2.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Location = new System.Drawing.Point(86, 46);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(335, 38);
            this.label14.TabIndex = 70;
            // 
            // lblDayFrame
            // 
            this.lblDayFrame.BackColor = System.Drawing.Color.White;
            this.lblDayFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDayFrame.Location = new System.Drawing.Point(86, 9);
            this.lblDayFrame.Name = "lblDayFrame";
            this.lblDayFrame.Size = new System.Drawing.Size(808, 38);
            this.lblDayFrame.TabIndex = 1;
            // 
            // lblMemo
            // 
            this.lblMemo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblMemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMemo.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMemo.Location = new System.Drawing.Point(513, 185);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new System.Drawing.Size(210, 33);
            this.lblMemo.TabIndex = 226;
            this.lblMemo.Text = "当日メモ";
            this.lblMemo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRoomNo
            // 
            this.lblRoomNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblRoomNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRoomNo.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRoomNo.Location = new System.Drawing.Point(312, 185);
            this.lblRoomNo.Name = "lblRoomNo";
            this.lblRoomNo.Size = new System.Drawing.Size(73, 33);
            this.lblRoomNo.TabIndex = 228;
            this.lblRoomNo.Text = "部屋番号";
            this.lblRoomNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sc1Panel3
            // 
            this.sc1Panel3.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.sc1Panel3.Controls.Add(this.pnlFunction);
            this.sc1Panel3.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Bottom;
            this.sc1Panel3.Height = 40;
            this.sc1Panel3.KeepRelativeSize = false;
            this.sc1Panel3.Location = new System.Drawing.Point(0, 685);
            this.sc1Panel3.MinWidth = 30;
            this.sc1Panel3.Name = "sc1Panel3";
            this.sc1Panel3.Resizable = false;
            this.sc1Panel3.Size = new System.Drawing.Size(1039, 40);
            this.sc1Panel3.SizeRatio = 3D;
            this.sc1Panel3.TabIndex = 2;
            // 
            // pnlFunction
            // 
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
            this.pnlFunction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFunction.Location = new System.Drawing.Point(0, 0);
            this.pnlFunction.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFunction.Name = "pnlFunction";
            this.pnlFunction.Padding = new System.Windows.Forms.Padding(2);
            this.pnlFunction.RowCount = 1;
            this.pnlFunction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlFunction.Size = new System.Drawing.Size(1039, 40);
            this.pnlFunction.TabIndex = 0;
            // 
            // btnF12
            // 
            this.btnF12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF12.Enabled = false;
            this.btnF12.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF12.Location = new System.Drawing.Point(943, 2);
            this.btnF12.Margin = new System.Windows.Forms.Padding(0);
            this.btnF12.Name = "btnF12";
            this.btnF12.Size = new System.Drawing.Size(94, 36);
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
            this.btnF11.Location = new System.Drawing.Point(858, 2);
            this.btnF11.Margin = new System.Windows.Forms.Padding(0);
            this.btnF11.Name = "btnF11";
            this.btnF11.Size = new System.Drawing.Size(85, 36);
            this.btnF11.TabIndex = 0;
            this.btnF11.TabStop = false;
            this.btnF11.UseVisualStyleBackColor = true;
            // 
            // btnF6
            // 
            this.btnF6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF6.Enabled = false;
            this.btnF6.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF6.Location = new System.Drawing.Point(430, 2);
            this.btnF6.Margin = new System.Windows.Forms.Padding(0);
            this.btnF6.Name = "btnF6";
            this.btnF6.Size = new System.Drawing.Size(85, 36);
            this.btnF6.TabIndex = 0;
            this.btnF6.TabStop = false;
            this.btnF6.UseVisualStyleBackColor = true;
            // 
            // btnF10
            // 
            this.btnF10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF10.Enabled = false;
            this.btnF10.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF10.Location = new System.Drawing.Point(773, 2);
            this.btnF10.Margin = new System.Windows.Forms.Padding(0);
            this.btnF10.Name = "btnF10";
            this.btnF10.Size = new System.Drawing.Size(85, 36);
            this.btnF10.TabIndex = 0;
            this.btnF10.TabStop = false;
            this.btnF10.UseVisualStyleBackColor = true;
            // 
            // btnF7
            // 
            this.btnF7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF7.Enabled = false;
            this.btnF7.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF7.Location = new System.Drawing.Point(515, 2);
            this.btnF7.Margin = new System.Windows.Forms.Padding(0);
            this.btnF7.Name = "btnF7";
            this.btnF7.Size = new System.Drawing.Size(85, 36);
            this.btnF7.TabIndex = 0;
            this.btnF7.TabStop = false;
            this.btnF7.UseVisualStyleBackColor = true;
            // 
            // btnF9
            // 
            this.btnF9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF9.Enabled = false;
            this.btnF9.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF9.Location = new System.Drawing.Point(688, 2);
            this.btnF9.Margin = new System.Windows.Forms.Padding(0);
            this.btnF9.Name = "btnF9";
            this.btnF9.Size = new System.Drawing.Size(85, 36);
            this.btnF9.TabIndex = 0;
            this.btnF9.TabStop = false;
            this.btnF9.UseVisualStyleBackColor = true;
            // 
            // btnF1
            // 
            this.btnF1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF1.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF1.Location = new System.Drawing.Point(2, 2);
            this.btnF1.Margin = new System.Windows.Forms.Padding(0);
            this.btnF1.Name = "btnF1";
            this.btnF1.Size = new System.Drawing.Size(85, 36);
            this.btnF1.TabIndex = 0;
            this.btnF1.TabStop = false;
            this.btnF1.Text = "F1 印刷";
            this.btnF1.UseVisualStyleBackColor = true;
            this.btnF1.Click += new System.EventHandler(this.btnF1_Click);
            // 
            // btnF8
            // 
            this.btnF8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF8.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF8.ForeColor = System.Drawing.Color.Black;
            this.btnF8.Location = new System.Drawing.Point(600, 2);
            this.btnF8.Margin = new System.Windows.Forms.Padding(0);
            this.btnF8.Name = "btnF8";
            this.btnF8.Size = new System.Drawing.Size(85, 36);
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
            this.btnF2.Location = new System.Drawing.Point(87, 2);
            this.btnF2.Margin = new System.Windows.Forms.Padding(0);
            this.btnF2.Name = "btnF2";
            this.btnF2.Size = new System.Drawing.Size(85, 36);
            this.btnF2.TabIndex = 0;
            this.btnF2.TabStop = false;
            this.btnF2.UseVisualStyleBackColor = true;
            // 
            // btnF5
            // 
            this.btnF5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF5.Enabled = false;
            this.btnF5.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF5.Location = new System.Drawing.Point(345, 2);
            this.btnF5.Margin = new System.Windows.Forms.Padding(0);
            this.btnF5.Name = "btnF5";
            this.btnF5.Size = new System.Drawing.Size(85, 36);
            this.btnF5.TabIndex = 0;
            this.btnF5.TabStop = false;
            this.btnF5.UseVisualStyleBackColor = true;
            // 
            // btnF3
            // 
            this.btnF3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF3.Enabled = false;
            this.btnF3.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF3.Location = new System.Drawing.Point(172, 2);
            this.btnF3.Margin = new System.Windows.Forms.Padding(0);
            this.btnF3.Name = "btnF3";
            this.btnF3.Size = new System.Drawing.Size(85, 36);
            this.btnF3.TabIndex = 0;
            this.btnF3.TabStop = false;
            this.btnF3.UseVisualStyleBackColor = true;
            // 
            // btnF4
            // 
            this.btnF4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF4.Enabled = false;
            this.btnF4.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnF4.Location = new System.Drawing.Point(257, 2);
            this.btnF4.Margin = new System.Windows.Forms.Padding(0);
            this.btnF4.Name = "btnF4";
            this.btnF4.Size = new System.Drawing.Size(85, 36);
            this.btnF4.TabIndex = 0;
            this.btnF4.TabStop = false;
            this.btnF4.UseVisualStyleBackColor = true;
            // 
            // tmRefresh
            // 
            this.tmRefresh.Enabled = true;
            this.tmRefresh.Interval = 1000;
            this.tmRefresh.Tick += new System.EventHandler(this.tmRefresh_Tick);
            // 
            // uc_予約一覧
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.sc1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "uc_予約一覧";
            this.Size = new System.Drawing.Size(1039, 725);
            this.Load += new System.EventHandler(this.uc_予約一覧_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sc1)).EndInit();
            this.sc1.ResumeLayout(false);
            this.sc1Panel1.ResumeLayout(false);
            this.sc1Panel1.PerformLayout();
            this.pnlFrontDate.ResumeLayout(false);
            this.rbtn.ResumeLayout(false);
            this.rbtn.PerformLayout();
            this.pnlComment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnComment)).EndInit();
            this.pnlNotCom.ResumeLayout(false);
            this.pnlNowCom.ResumeLayout(false);
            this.pnlTemporary.ResumeLayout(false);
            this.pnlEndCom.ResumeLayout(false);
            this.pnlAllCom.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlCangeCancel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ReservationList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_help)).EndInit();
            this.pnlReservationWEB.ResumeLayout(false);
            this.pnlDateEnd.ResumeLayout(false);
            this.pnlDateEnd.PerformLayout();
            this.pnlDate.ResumeLayout(false);
            this.pnlDate.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.pnlDayKind.ResumeLayout(false);
            this.sc1Panel3.ResumeLayout(false);
            this.pnlFunction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public C1.Win.C1SplitContainer.C1SplitContainer sc1;
        public C1.Win.C1SplitContainer.C1SplitterPanel sc1Panel1;
        public System.Windows.Forms.Label lblNetworkError;
        public System.Windows.Forms.Label lblCldControl;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Panel pnlFrontDate;
        public System.Windows.Forms.Label lblFrontDate;
        public System.Windows.Forms.Label label3;
        public C1.Win.C1SplitContainer.C1SplitterPanel rbtn;
        public System.Windows.Forms.Button btnRefresh;
        public System.Windows.Forms.TextBox textMemberNo;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Panel pnlComment;
        public C1.Win.C1Input.C1Button btnComment;
        public System.Windows.Forms.Panel pnlNotCom;
        public Classes.Custom btnNotCom;
        public System.Windows.Forms.Panel pnlNowCom;
        public Classes.Custom btnNowCom;
        public System.Windows.Forms.Panel pnlTemporary;
        public Classes.Custom btnTemporary;
        public System.Windows.Forms.Panel pnlEndCom;
        public Classes.Custom btnEndCom;
        public System.Windows.Forms.Panel pnlAllCom;
        public Classes.Custom btnAllCom;
        public System.Windows.Forms.Button btnClear;
        public System.Windows.Forms.Panel panel5;
        public System.Windows.Forms.ComboBox cmbKindWEB;
        public System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.Label lblStaffName;
        public System.Windows.Forms.Button btnSelectStaff;
        public System.Windows.Forms.Button btnStaffClear;
        public System.Windows.Forms.Label lblUnderLine;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label lblReservationEnd;
        public System.Windows.Forms.Button btnTimeClear;
        public System.Windows.Forms.Label lblReservationStart;
        public System.Windows.Forms.Label lblFrom;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btnFrontDate;
        public System.Windows.Forms.Button btnPrevDate;
        public System.Windows.Forms.Button btnNextDate;
        public System.Windows.Forms.Panel pnlCangeCancel;
        public System.Windows.Forms.RadioButton rbtnCancel;
        public System.Windows.Forms.RadioButton rbtnResevationChange;
        public System.Windows.Forms.DataGridView dgv_ReservationList;
        public System.Windows.Forms.Label lblCusCode;
        public System.Windows.Forms.Label lblKindWEB;
        public System.Windows.Forms.Label lblChangeCancel;
        public System.Windows.Forms.Label lblChangeFrame;
        public System.Windows.Forms.Label lblWEB;
        public System.Windows.Forms.Label lblRead;
        public System.Windows.Forms.PictureBox pic_help;
        public System.Windows.Forms.Label lblTime;
        public System.Windows.Forms.Label lblBirthday;
        public System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.Panel pnlReservationWEB;
        public System.Windows.Forms.RadioButton rbtnAllReservation;
        public System.Windows.Forms.RadioButton rbtnOnlyWEB;
        public System.Windows.Forms.RadioButton rbtnUnreadWEB;
        public System.Windows.Forms.Label lblReservationWeb;
        public System.Windows.Forms.Label lblReservationWebFrame;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lblCount;
        public System.Windows.Forms.Label lblSerchCount;
        public CyroTix.Win.Control.MonthCalendarM cldRsvDate;
        public System.Windows.Forms.Panel pnlDateEnd;
        public System.Windows.Forms.Label lblReservationDateEnd;
        public System.Windows.Forms.Button btnDateEnd;
        public System.Windows.Forms.Label label27;
        public System.Windows.Forms.Label label28;
        public System.Windows.Forms.Panel pnlDate;
        public System.Windows.Forms.Label lblReservationDate;
        public System.Windows.Forms.Label label38;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.Button btnDate;
        public System.Windows.Forms.Label lblCustomer;
        public System.Windows.Forms.Label lblRegistration;
        public System.Windows.Forms.Label lblReception;
        public System.Windows.Forms.Label lblCom;
        public System.Windows.Forms.Label lblReservation;
        public System.Windows.Forms.Label lblSelect;
        public System.Windows.Forms.Label lblStaff;
        public System.Windows.Forms.Label lblMenu;
        public System.Windows.Forms.Label lblCusName;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.RadioButton rbtnUndispSub;
        public System.Windows.Forms.RadioButton rbtnDispSub;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.Panel pnlDayKind;
        public System.Windows.Forms.RadioButton rbtnReservationDay;
        public System.Windows.Forms.RadioButton rbtnReceptionDay;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label lblDay;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.Label lblDayFrame;
        public System.Windows.Forms.Label lblMemo;
        public System.Windows.Forms.Label lblRoomNo;
        public C1.Win.C1SplitContainer.C1SplitterPanel sc1Panel3;
        public System.Windows.Forms.TableLayoutPanel pnlFunction;
        public System.Windows.Forms.Button btnF12;
        public System.Windows.Forms.Button btnF11;
        public System.Windows.Forms.Button btnF6;
        public System.Windows.Forms.Button btnF10;
        public System.Windows.Forms.Button btnF7;
        public System.Windows.Forms.Button btnF9;
        public System.Windows.Forms.Button btnF1;
        public System.Windows.Forms.Button btnF8;
        public System.Windows.Forms.Button btnF2;
        public System.Windows.Forms.Button btnF5;
        public System.Windows.Forms.Button btnF3;
        public System.Windows.Forms.Button btnF4;
        private System.Windows.Forms.DataGridViewTextBoxColumn サブ;
        private System.Windows.Forms.DataGridViewTextBoxColumn 予約日;
        private System.Windows.Forms.DataGridViewTextBoxColumn 予約時間;
        private System.Windows.Forms.DataGridViewImageColumn WEB予約アイコン;
        private System.Windows.Forms.DataGridViewTextBoxColumn WEB予約;
        private System.Windows.Forms.DataGridViewImageColumn 誕生月;
        private System.Windows.Forms.DataGridViewTextBoxColumn 電話番号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顧客コード;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顧客名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 当日メモ;
        private System.Windows.Forms.DataGridViewButtonColumn 当日メモ表示;
        private System.Windows.Forms.DataGridViewTextBoxColumn メニュー;
        private System.Windows.Forms.DataGridViewTextBoxColumn 担当者;
        private System.Windows.Forms.DataGridViewTextBoxColumn 指名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 予約;
        private System.Windows.Forms.DataGridViewTextBoxColumn 来店状況;
        private System.Windows.Forms.DataGridViewTextBoxColumn 受付日;
        private System.Windows.Forms.DataGridViewButtonColumn 詳細;
        private System.Windows.Forms.DataGridViewButtonColumn 登録;
        private System.Windows.Forms.DataGridViewButtonColumn 顧客;
        private System.Windows.Forms.DataGridViewTextBoxColumn 予約コード;
        private System.Windows.Forms.DataGridViewTextBoxColumn 主担当者コード;
        private System.Windows.Forms.DataGridViewTextBoxColumn 伝票コード;
        private System.Windows.Forms.DataGridViewTextBoxColumn 伝票コード_仮;
        public System.Windows.Forms.Timer tmRefresh;
    }
}
