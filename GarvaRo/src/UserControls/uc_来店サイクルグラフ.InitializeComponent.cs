namespace GarvaRo.UserControls
{
    public partial class uc_来店サイクルグラフ : uc_ベース用
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmComment = new System.Windows.Forms.Timer(this.components);
            this.tmRefresh = new System.Windows.Forms.Timer(this.components);
            this.tmCTI = new System.Windows.Forms.Timer(this.components);
            this.sc1 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.sc1Panel1 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.sc1Panel2 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.button2 = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.cmb_非会員 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.cmb_全体 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmb_会員 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.pnl = new System.Windows.Forms.Panel();
            this.pnl_非会員 = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.label162 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.lbl_非会員_男性平均 = new System.Windows.Forms.Label();
            this.lbl_会員_男性平均 = new System.Windows.Forms.Label();
            this.lbl_全体_男性平均 = new System.Windows.Forms.Label();
            this.lbl_非会員_終了11 = new System.Windows.Forms.Label();
            this.lbl_非会員_開始11 = new System.Windows.Forms.Label();
            this.label165 = new System.Windows.Forms.Label();
            this.lbl_非会員_男性11 = new System.Windows.Forms.Label();
            this.lbl_会員_男性11 = new System.Windows.Forms.Label();
            this.lbl_全体_男性11 = new System.Windows.Forms.Label();
            this.lbl_非会員_終了10 = new System.Windows.Forms.Label();
            this.lbl_非会員_開始10 = new System.Windows.Forms.Label();
            this.label171 = new System.Windows.Forms.Label();
            this.lbl_非会員_男性10 = new System.Windows.Forms.Label();
            this.lbl_会員_男性10 = new System.Windows.Forms.Label();
            this.lbl_全体_男性10 = new System.Windows.Forms.Label();
            this.lbl_非会員_終了9 = new System.Windows.Forms.Label();
            this.lbl_非会員_開始9 = new System.Windows.Forms.Label();
            this.label177 = new System.Windows.Forms.Label();
            this.lbl_非会員_男性9 = new System.Windows.Forms.Label();
            this.lbl_会員_男性9 = new System.Windows.Forms.Label();
            this.lbl_全体_男性9 = new System.Windows.Forms.Label();
            this.lbl_非会員_終了8 = new System.Windows.Forms.Label();
            this.lbl_非会員_開始8 = new System.Windows.Forms.Label();
            this.label183 = new System.Windows.Forms.Label();
            this.lbl_非会員_男性8 = new System.Windows.Forms.Label();
            this.lbl_会員_男性8 = new System.Windows.Forms.Label();
            this.lbl_全体_男性8 = new System.Windows.Forms.Label();
            this.lbl_非会員_終了7 = new System.Windows.Forms.Label();
            this.lbl_非会員_開始7 = new System.Windows.Forms.Label();
            this.label189 = new System.Windows.Forms.Label();
            this.lbl_非会員_男性7 = new System.Windows.Forms.Label();
            this.lbl_会員_男性7 = new System.Windows.Forms.Label();
            this.lbl_全体_男性7 = new System.Windows.Forms.Label();
            this.lbl_非会員_終了6 = new System.Windows.Forms.Label();
            this.lbl_非会員_開始6 = new System.Windows.Forms.Label();
            this.label195 = new System.Windows.Forms.Label();
            this.lbl_非会員_男性6 = new System.Windows.Forms.Label();
            this.lbl_会員_男性6 = new System.Windows.Forms.Label();
            this.lbl_全体_男性6 = new System.Windows.Forms.Label();
            this.lbl_非会員_終了5 = new System.Windows.Forms.Label();
            this.lbl_非会員_開始5 = new System.Windows.Forms.Label();
            this.label201 = new System.Windows.Forms.Label();
            this.lbl_非会員_男性5 = new System.Windows.Forms.Label();
            this.lbl_会員_男性5 = new System.Windows.Forms.Label();
            this.lbl_全体_男性5 = new System.Windows.Forms.Label();
            this.lbl_非会員_終了4 = new System.Windows.Forms.Label();
            this.lbl_非会員_開始4 = new System.Windows.Forms.Label();
            this.label207 = new System.Windows.Forms.Label();
            this.lbl_非会員_男性4 = new System.Windows.Forms.Label();
            this.lbl_会員_男性4 = new System.Windows.Forms.Label();
            this.lbl_全体_男性4 = new System.Windows.Forms.Label();
            this.lbl_非会員_終了3 = new System.Windows.Forms.Label();
            this.lbl_非会員_開始3 = new System.Windows.Forms.Label();
            this.label213 = new System.Windows.Forms.Label();
            this.lbl_非会員_男性3 = new System.Windows.Forms.Label();
            this.lbl_会員_男性3 = new System.Windows.Forms.Label();
            this.lbl_全体_男性3 = new System.Windows.Forms.Label();
            this.lbl_非会員_終了2 = new System.Windows.Forms.Label();
            this.lbl_非会員_開始2 = new System.Windows.Forms.Label();
            this.label219 = new System.Windows.Forms.Label();
            this.lbl_非会員_男性2 = new System.Windows.Forms.Label();
            this.lbl_会員_男性2 = new System.Windows.Forms.Label();
            this.lbl_全体_男性2 = new System.Windows.Forms.Label();
            this.lbl_非会員_終了1 = new System.Windows.Forms.Label();
            this.lbl_非会員_開始1 = new System.Windows.Forms.Label();
            this.label225 = new System.Windows.Forms.Label();
            this.lbl_非会員_男性1 = new System.Windows.Forms.Label();
            this.lbl_会員_男性1 = new System.Windows.Forms.Label();
            this.lbl_全体_男性1 = new System.Windows.Forms.Label();
            this.lbl_非会員_終了0 = new System.Windows.Forms.Label();
            this.lbl_非会員_開始0 = new System.Windows.Forms.Label();
            this.label231 = new System.Windows.Forms.Label();
            this.label232 = new System.Windows.Forms.Label();
            this.label233 = new System.Windows.Forms.Label();
            this.label234 = new System.Windows.Forms.Label();
            this.lbl_非会員_男性0 = new System.Windows.Forms.Label();
            this.lbl_会員_男性0 = new System.Windows.Forms.Label();
            this.lbl_全体_男性0 = new System.Windows.Forms.Label();
            this.label238 = new System.Windows.Forms.Label();
            this.c1Chart男性 = new C1.Win.C1Chart.C1Chart();
            this.pnl_会員 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.lbl_非会員_女性平均 = new System.Windows.Forms.Label();
            this.lbl_会員_女性平均 = new System.Windows.Forms.Label();
            this.lbl_全体_女性平均 = new System.Windows.Forms.Label();
            this.lbl_会員_終了11 = new System.Windows.Forms.Label();
            this.lbl_会員_開始11 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbl_非会員_女性11 = new System.Windows.Forms.Label();
            this.lbl_会員_女性11 = new System.Windows.Forms.Label();
            this.lbl_全体_女性11 = new System.Windows.Forms.Label();
            this.lbl_会員_終了10 = new System.Windows.Forms.Label();
            this.lbl_会員_開始10 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbl_非会員_女性10 = new System.Windows.Forms.Label();
            this.lbl_会員_女性10 = new System.Windows.Forms.Label();
            this.lbl_全体_女性10 = new System.Windows.Forms.Label();
            this.lbl_会員_終了9 = new System.Windows.Forms.Label();
            this.lbl_会員_開始9 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.lbl_非会員_女性9 = new System.Windows.Forms.Label();
            this.lbl_会員_女性9 = new System.Windows.Forms.Label();
            this.lbl_全体_女性9 = new System.Windows.Forms.Label();
            this.lbl_会員_終了8 = new System.Windows.Forms.Label();
            this.lbl_会員_開始8 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.lbl_非会員_女性8 = new System.Windows.Forms.Label();
            this.lbl_会員_女性8 = new System.Windows.Forms.Label();
            this.lbl_全体_女性8 = new System.Windows.Forms.Label();
            this.lbl_会員_終了7 = new System.Windows.Forms.Label();
            this.lbl_会員_開始7 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.lbl_非会員_女性7 = new System.Windows.Forms.Label();
            this.lbl_会員_女性7 = new System.Windows.Forms.Label();
            this.lbl_全体_女性7 = new System.Windows.Forms.Label();
            this.lbl_会員_終了6 = new System.Windows.Forms.Label();
            this.lbl_会員_開始6 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.lbl_非会員_女性6 = new System.Windows.Forms.Label();
            this.lbl_会員_女性6 = new System.Windows.Forms.Label();
            this.lbl_全体_女性6 = new System.Windows.Forms.Label();
            this.lbl_会員_終了5 = new System.Windows.Forms.Label();
            this.lbl_会員_開始5 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.lbl_非会員_女性5 = new System.Windows.Forms.Label();
            this.lbl_会員_女性5 = new System.Windows.Forms.Label();
            this.lbl_全体_女性5 = new System.Windows.Forms.Label();
            this.lbl_会員_終了4 = new System.Windows.Forms.Label();
            this.lbl_会員_開始4 = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.lbl_非会員_女性4 = new System.Windows.Forms.Label();
            this.lbl_会員_女性4 = new System.Windows.Forms.Label();
            this.lbl_全体_女性4 = new System.Windows.Forms.Label();
            this.lbl_会員_終了3 = new System.Windows.Forms.Label();
            this.lbl_会員_開始3 = new System.Windows.Forms.Label();
            this.label136 = new System.Windows.Forms.Label();
            this.lbl_非会員_女性3 = new System.Windows.Forms.Label();
            this.lbl_会員_女性3 = new System.Windows.Forms.Label();
            this.lbl_全体_女性3 = new System.Windows.Forms.Label();
            this.lbl_会員_終了2 = new System.Windows.Forms.Label();
            this.lbl_会員_開始2 = new System.Windows.Forms.Label();
            this.label142 = new System.Windows.Forms.Label();
            this.lbl_非会員_女性2 = new System.Windows.Forms.Label();
            this.lbl_会員_女性2 = new System.Windows.Forms.Label();
            this.lbl_全体_女性2 = new System.Windows.Forms.Label();
            this.lbl_会員_終了1 = new System.Windows.Forms.Label();
            this.lbl_会員_開始1 = new System.Windows.Forms.Label();
            this.label148 = new System.Windows.Forms.Label();
            this.lbl_非会員_女性1 = new System.Windows.Forms.Label();
            this.lbl_会員_女性1 = new System.Windows.Forms.Label();
            this.lbl_全体_女性1 = new System.Windows.Forms.Label();
            this.lbl_会員_終了0 = new System.Windows.Forms.Label();
            this.lbl_会員_開始0 = new System.Windows.Forms.Label();
            this.label154 = new System.Windows.Forms.Label();
            this.label155 = new System.Windows.Forms.Label();
            this.label156 = new System.Windows.Forms.Label();
            this.label157 = new System.Windows.Forms.Label();
            this.lbl_非会員_女性0 = new System.Windows.Forms.Label();
            this.lbl_会員_女性0 = new System.Windows.Forms.Label();
            this.lbl_全体_女性0 = new System.Windows.Forms.Label();
            this.label161 = new System.Windows.Forms.Label();
            this.c1Chart女性 = new C1.Win.C1Chart.C1Chart();
            this.pnl_全体 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.lbl_非会員_全体平均 = new System.Windows.Forms.Label();
            this.lbl_会員_全体平均 = new System.Windows.Forms.Label();
            this.lbl_全体_全体平均 = new System.Windows.Forms.Label();
            this.lbl_全体_終了11 = new System.Windows.Forms.Label();
            this.lbl_全体_開始11 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.lbl_非会員_全体11 = new System.Windows.Forms.Label();
            this.lbl_会員_全体11 = new System.Windows.Forms.Label();
            this.lbl_全体_全体11 = new System.Windows.Forms.Label();
            this.lbl_全体_終了10 = new System.Windows.Forms.Label();
            this.lbl_全体_開始10 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.lbl_非会員_全体10 = new System.Windows.Forms.Label();
            this.lbl_会員_全体10 = new System.Windows.Forms.Label();
            this.lbl_全体_全体10 = new System.Windows.Forms.Label();
            this.lbl_全体_終了9 = new System.Windows.Forms.Label();
            this.lbl_全体_開始9 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.lbl_非会員_全体9 = new System.Windows.Forms.Label();
            this.lbl_会員_全体9 = new System.Windows.Forms.Label();
            this.lbl_全体_全体9 = new System.Windows.Forms.Label();
            this.lbl_全体_終了8 = new System.Windows.Forms.Label();
            this.lbl_全体_開始8 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.lbl_非会員_全体8 = new System.Windows.Forms.Label();
            this.lbl_会員_全体8 = new System.Windows.Forms.Label();
            this.lbl_全体_全体8 = new System.Windows.Forms.Label();
            this.lbl_全体_終了7 = new System.Windows.Forms.Label();
            this.lbl_全体_開始7 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.lbl_非会員_全体7 = new System.Windows.Forms.Label();
            this.lbl_会員_全体7 = new System.Windows.Forms.Label();
            this.lbl_全体_全体7 = new System.Windows.Forms.Label();
            this.lbl_全体_終了6 = new System.Windows.Forms.Label();
            this.lbl_全体_開始6 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.lbl_非会員_全体6 = new System.Windows.Forms.Label();
            this.lbl_会員_全体6 = new System.Windows.Forms.Label();
            this.lbl_全体_全体6 = new System.Windows.Forms.Label();
            this.lbl_全体_終了5 = new System.Windows.Forms.Label();
            this.lbl_全体_開始5 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.lbl_非会員_全体5 = new System.Windows.Forms.Label();
            this.lbl_会員_全体5 = new System.Windows.Forms.Label();
            this.lbl_全体_全体5 = new System.Windows.Forms.Label();
            this.lbl_全体_終了4 = new System.Windows.Forms.Label();
            this.lbl_全体_開始4 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.lbl_非会員_全体4 = new System.Windows.Forms.Label();
            this.lbl_会員_全体4 = new System.Windows.Forms.Label();
            this.lbl_全体_全体4 = new System.Windows.Forms.Label();
            this.lbl_全体_終了3 = new System.Windows.Forms.Label();
            this.lbl_全体_開始3 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.lbl_非会員_全体3 = new System.Windows.Forms.Label();
            this.lbl_会員_全体3 = new System.Windows.Forms.Label();
            this.lbl_全体_全体3 = new System.Windows.Forms.Label();
            this.lbl_全体_終了2 = new System.Windows.Forms.Label();
            this.lbl_全体_開始2 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.lbl_非会員_全体2 = new System.Windows.Forms.Label();
            this.lbl_会員_全体2 = new System.Windows.Forms.Label();
            this.lbl_全体_全体2 = new System.Windows.Forms.Label();
            this.lbl_全体_終了1 = new System.Windows.Forms.Label();
            this.lbl_全体_開始1 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lbl_非会員_全体1 = new System.Windows.Forms.Label();
            this.lbl_会員_全体1 = new System.Windows.Forms.Label();
            this.lbl_全体_全体1 = new System.Windows.Forms.Label();
            this.lbl_全体_終了0 = new System.Windows.Forms.Label();
            this.lbl_全体_開始0 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lbl_非会員_全体0 = new System.Windows.Forms.Label();
            this.lbl_会員_全体0 = new System.Windows.Forms.Label();
            this.lbl_全体_全体0 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.c1Chart全体 = new C1.Win.C1Chart.C1Chart();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.lblTitleCusCode = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmb月 = new System.Windows.Forms.ComboBox();
            this.cmb年 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_来店期間開始 = new System.Windows.Forms.Label();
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
            this.cmb来店回数 = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.sc1)).BeginInit();
            this.sc1.SuspendLayout();
            this.sc1Panel1.SuspendLayout();
            this.sc1Panel2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnl.SuspendLayout();
            this.pnl_非会員.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart男性)).BeginInit();
            this.pnl_会員.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart女性)).BeginInit();
            this.pnl_全体.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart全体)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.sc1Panel3.SuspendLayout();
            this.pnlFunction.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmComment
            // 
            this.tmComment.Interval = 500;
            // 
            // tmRefresh
            // 
            this.tmRefresh.Enabled = true;
            this.tmRefresh.Interval = 1000;
            // 
            // tmCTI
            // 
            this.tmCTI.Interval = 1000;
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
            this.sc1.Panels.Add(this.sc1Panel1);
            this.sc1.Panels.Add(this.sc1Panel2);
            this.sc1.Panels.Add(this.sc1Panel3);
            this.sc1.Size = new System.Drawing.Size(1024, 768);
            this.sc1.SplitterWidth = 0;
            this.sc1.TabIndex = 4;
            this.sc1.UseParentVisualStyle = false;
            this.sc1.UseSizingCursor = false;
            // 
            // sc1Panel1
            // 
            this.sc1Panel1.BackColor = System.Drawing.Color.Transparent;
            this.sc1Panel1.Controls.Add(this.lblTitle);
            this.sc1Panel1.Height = 35;
            this.sc1Panel1.KeepRelativeSize = false;
            this.sc1Panel1.Location = new System.Drawing.Point(0, 0);
            this.sc1Panel1.MinHeight = 35;
            this.sc1Panel1.MinWidth = 35;
            this.sc1Panel1.Name = "sc1Panel1";
            this.sc1Panel1.Resizable = false;
            this.sc1Panel1.Size = new System.Drawing.Size(1024, 35);
            this.sc1Panel1.SizeRatio = 4.563D;
            this.sc1Panel1.TabIndex = 0;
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
            this.lblTitle.Size = new System.Drawing.Size(224, 35);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "来店サイクルグラフ";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sc1Panel2
            // 
            this.sc1Panel2.Controls.Add(this.button2);
            this.sc1Panel2.Controls.Add(this.panel9);
            this.sc1Panel2.Controls.Add(this.label12);
            this.sc1Panel2.Controls.Add(this.panel7);
            this.sc1Panel2.Controls.Add(this.label7);
            this.sc1Panel2.Controls.Add(this.panel4);
            this.sc1Panel2.Controls.Add(this.label6);
            this.sc1Panel2.Controls.Add(this.button1);
            this.sc1Panel2.Controls.Add(this.pnl);
            this.sc1Panel2.Controls.Add(this.panel2);
            this.sc1Panel2.Controls.Add(this.lblTitleCusCode);
            this.sc1Panel2.Controls.Add(this.label2);
            this.sc1Panel2.Controls.Add(this.panel1);
            this.sc1Panel2.Height = 692;
            this.sc1Panel2.Location = new System.Drawing.Point(0, 36);
            this.sc1Panel2.Name = "sc1Panel2";
            this.sc1Panel2.Size = new System.Drawing.Size(1024, 692);
            this.sc1Panel2.SizeRatio = 100D;
            this.sc1Panel2.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.CornflowerBlue;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(888, 5);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(131, 27);
            this.button2.TabIndex = 133;
            this.button2.Text = "来店サイクルの考え方";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.White;
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.cmb_非会員);
            this.panel9.Location = new System.Drawing.Point(644, 40);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(121, 30);
            this.panel9.TabIndex = 132;
            // 
            // cmb_非会員
            // 
            this.cmb_非会員.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_非会員.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_非会員.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmb_非会員.FormattingEnabled = true;
            this.cmb_非会員.Items.AddRange(new object[] {
                "表示する",
                "表示しない"});
            this.cmb_非会員.Location = new System.Drawing.Point(3, 2);
            this.cmb_非会員.Name = "cmb_非会員";
            this.cmb_非会員.Size = new System.Drawing.Size(113, 25);
            this.cmb_非会員.TabIndex = 265;
            this.cmb_非会員.SelectedValueChanged += new System.EventHandler(this.cmb_非会員_SelectedItemChanged);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Orchid;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(555, 40);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 30);
            this.label12.TabIndex = 131;
            this.label12.Text = "asmobi非会員";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.cmb_全体);
            this.panel7.Location = new System.Drawing.Point(435, 11);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(121, 30);
            this.panel7.TabIndex = 130;
            // 
            // cmb_全体
            // 
            this.cmb_全体.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_全体.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_全体.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmb_全体.FormattingEnabled = true;
            this.cmb_全体.Items.AddRange(new object[] {
                "表示する",
                "表示しない"});
            this.cmb_全体.Location = new System.Drawing.Point(2, 2);
            this.cmb_全体.Name = "cmb_全体";
            this.cmb_全体.Size = new System.Drawing.Size(113, 25);
            this.cmb_全体.TabIndex = 263;
            this.cmb_全体.SelectedValueChanged += new System.EventHandler(this.cmb_全体_SelectedItemChanged);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Silver;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(346, 11);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 30);
            this.label7.TabIndex = 129;
            this.label7.Text = "全体";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.cmb_会員);
            this.panel4.Location = new System.Drawing.Point(644, 11);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(121, 30);
            this.panel4.TabIndex = 128;
            // 
            // cmb_会員
            // 
            this.cmb_会員.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_会員.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_会員.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmb_会員.FormattingEnabled = true;
            this.cmb_会員.Items.AddRange(new object[] {
                "表示する",
                "表示しない"});
            this.cmb_会員.Location = new System.Drawing.Point(3, 2);
            this.cmb_会員.Name = "cmb_会員";
            this.cmb_会員.Size = new System.Drawing.Size(113, 25);
            this.cmb_会員.TabIndex = 264;
            this.cmb_会員.SelectedValueChanged += new System.EventHandler(this.cmb_会員_SelectedItemChanged);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Orange;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(555, 11);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 30);
            this.label6.TabIndex = 127;
            this.label6.Text = "asmobi会員";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(776, 18);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(93, 43);
            this.button1.TabIndex = 96;
            this.button1.Text = "検索";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pnl
            // 
            this.pnl.AutoScroll = true;
            this.pnl.Controls.Add(this.pnl_非会員);
            this.pnl.Controls.Add(this.pnl_会員);
            this.pnl.Controls.Add(this.pnl_全体);
            this.pnl.Location = new System.Drawing.Point(5, 76);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(1014, 586);
            this.pnl.TabIndex = 95;
            // 
            // pnl_非会員
            // 
            this.pnl_非会員.Controls.Add(this.label30);
            this.pnl_非会員.Controls.Add(this.label162);
            this.pnl_非会員.Controls.Add(this.panel8);
            this.pnl_非会員.Controls.Add(this.c1Chart男性);
            this.pnl_非会員.Location = new System.Drawing.Point(3, 495);
            this.pnl_非会員.Name = "pnl_非会員";
            this.pnl_非会員.Size = new System.Drawing.Size(987, 240);
            this.pnl_非会員.TabIndex = 2;
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.White;
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label30.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(898, 5);
            this.label30.Margin = new System.Windows.Forms.Padding(0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(70, 149);
            this.label30.TabIndex = 156;
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label162
            // 
            this.label162.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(246)))), ((int)(((byte)(148)))));
            this.label162.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label162.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label162.ForeColor = System.Drawing.Color.Black;
            this.label162.Location = new System.Drawing.Point(3, 5);
            this.label162.Margin = new System.Windows.Forms.Padding(0);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(68, 149);
            this.label162.TabIndex = 146;
            this.label162.Text = "男性";
            this.label162.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.White;
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.label15);
            this.panel8.Controls.Add(this.lbl_非会員_男性平均);
            this.panel8.Controls.Add(this.lbl_会員_男性平均);
            this.panel8.Controls.Add(this.lbl_全体_男性平均);
            this.panel8.Controls.Add(this.lbl_非会員_終了11);
            this.panel8.Controls.Add(this.lbl_非会員_開始11);
            this.panel8.Controls.Add(this.label165);
            this.panel8.Controls.Add(this.lbl_非会員_男性11);
            this.panel8.Controls.Add(this.lbl_会員_男性11);
            this.panel8.Controls.Add(this.lbl_全体_男性11);
            this.panel8.Controls.Add(this.lbl_非会員_終了10);
            this.panel8.Controls.Add(this.lbl_非会員_開始10);
            this.panel8.Controls.Add(this.label171);
            this.panel8.Controls.Add(this.lbl_非会員_男性10);
            this.panel8.Controls.Add(this.lbl_会員_男性10);
            this.panel8.Controls.Add(this.lbl_全体_男性10);
            this.panel8.Controls.Add(this.lbl_非会員_終了9);
            this.panel8.Controls.Add(this.lbl_非会員_開始9);
            this.panel8.Controls.Add(this.label177);
            this.panel8.Controls.Add(this.lbl_非会員_男性9);
            this.panel8.Controls.Add(this.lbl_会員_男性9);
            this.panel8.Controls.Add(this.lbl_全体_男性9);
            this.panel8.Controls.Add(this.lbl_非会員_終了8);
            this.panel8.Controls.Add(this.lbl_非会員_開始8);
            this.panel8.Controls.Add(this.label183);
            this.panel8.Controls.Add(this.lbl_非会員_男性8);
            this.panel8.Controls.Add(this.lbl_会員_男性8);
            this.panel8.Controls.Add(this.lbl_全体_男性8);
            this.panel8.Controls.Add(this.lbl_非会員_終了7);
            this.panel8.Controls.Add(this.lbl_非会員_開始7);
            this.panel8.Controls.Add(this.label189);
            this.panel8.Controls.Add(this.lbl_非会員_男性7);
            this.panel8.Controls.Add(this.lbl_会員_男性7);
            this.panel8.Controls.Add(this.lbl_全体_男性7);
            this.panel8.Controls.Add(this.lbl_非会員_終了6);
            this.panel8.Controls.Add(this.lbl_非会員_開始6);
            this.panel8.Controls.Add(this.label195);
            this.panel8.Controls.Add(this.lbl_非会員_男性6);
            this.panel8.Controls.Add(this.lbl_会員_男性6);
            this.panel8.Controls.Add(this.lbl_全体_男性6);
            this.panel8.Controls.Add(this.lbl_非会員_終了5);
            this.panel8.Controls.Add(this.lbl_非会員_開始5);
            this.panel8.Controls.Add(this.label201);
            this.panel8.Controls.Add(this.lbl_非会員_男性5);
            this.panel8.Controls.Add(this.lbl_会員_男性5);
            this.panel8.Controls.Add(this.lbl_全体_男性5);
            this.panel8.Controls.Add(this.lbl_非会員_終了4);
            this.panel8.Controls.Add(this.lbl_非会員_開始4);
            this.panel8.Controls.Add(this.label207);
            this.panel8.Controls.Add(this.lbl_非会員_男性4);
            this.panel8.Controls.Add(this.lbl_会員_男性4);
            this.panel8.Controls.Add(this.lbl_全体_男性4);
            this.panel8.Controls.Add(this.lbl_非会員_終了3);
            this.panel8.Controls.Add(this.lbl_非会員_開始3);
            this.panel8.Controls.Add(this.label213);
            this.panel8.Controls.Add(this.lbl_非会員_男性3);
            this.panel8.Controls.Add(this.lbl_会員_男性3);
            this.panel8.Controls.Add(this.lbl_全体_男性3);
            this.panel8.Controls.Add(this.lbl_非会員_終了2);
            this.panel8.Controls.Add(this.lbl_非会員_開始2);
            this.panel8.Controls.Add(this.label219);
            this.panel8.Controls.Add(this.lbl_非会員_男性2);
            this.panel8.Controls.Add(this.lbl_会員_男性2);
            this.panel8.Controls.Add(this.lbl_全体_男性2);
            this.panel8.Controls.Add(this.lbl_非会員_終了1);
            this.panel8.Controls.Add(this.lbl_非会員_開始1);
            this.panel8.Controls.Add(this.label225);
            this.panel8.Controls.Add(this.lbl_非会員_男性1);
            this.panel8.Controls.Add(this.lbl_会員_男性1);
            this.panel8.Controls.Add(this.lbl_全体_男性1);
            this.panel8.Controls.Add(this.lbl_非会員_終了0);
            this.panel8.Controls.Add(this.lbl_非会員_開始0);
            this.panel8.Controls.Add(this.label231);
            this.panel8.Controls.Add(this.label232);
            this.panel8.Controls.Add(this.label233);
            this.panel8.Controls.Add(this.label234);
            this.panel8.Controls.Add(this.lbl_非会員_男性0);
            this.panel8.Controls.Add(this.lbl_会員_男性0);
            this.panel8.Controls.Add(this.lbl_全体_男性0);
            this.panel8.Controls.Add(this.label238);
            this.panel8.Location = new System.Drawing.Point(3, 153);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(965, 81);
            this.panel8.TabIndex = 145;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(896, 55);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 20);
            this.label15.TabIndex = 157;
            this.label15.Text = "平均";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_男性平均
            // 
            this.lbl_非会員_男性平均.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_男性平均.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_男性平均.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_男性平均.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_男性平均.Location = new System.Drawing.Point(894, 33);
            this.lbl_非会員_男性平均.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_男性平均.Name = "lbl_非会員_男性平均";
            this.lbl_非会員_男性平均.Size = new System.Drawing.Size(70, 18);
            this.lbl_非会員_男性平均.TabIndex = 211;
            this.lbl_非会員_男性平均.Text = "189";
            this.lbl_非会員_男性平均.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_男性平均
            // 
            this.lbl_会員_男性平均.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(150)))));
            this.lbl_会員_男性平均.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_男性平均.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_会員_男性平均.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_男性平均.Location = new System.Drawing.Point(894, 16);
            this.lbl_会員_男性平均.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_会員_男性平均.Name = "lbl_会員_男性平均";
            this.lbl_会員_男性平均.Size = new System.Drawing.Size(70, 18);
            this.lbl_会員_男性平均.TabIndex = 210;
            this.lbl_会員_男性平均.Text = "189";
            this.lbl_会員_男性平均.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_男性平均
            // 
            this.lbl_全体_男性平均.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_男性平均.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_男性平均.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_男性平均.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_男性平均.Location = new System.Drawing.Point(894, -1);
            this.lbl_全体_男性平均.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_男性平均.Name = "lbl_全体_男性平均";
            this.lbl_全体_男性平均.Size = new System.Drawing.Size(70, 18);
            this.lbl_全体_男性平均.TabIndex = 209;
            this.lbl_全体_男性平均.Text = "189";
            this.lbl_全体_男性平均.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_終了11
            // 
            this.lbl_非会員_終了11.AutoSize = true;
            this.lbl_非会員_終了11.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_終了11.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_終了11.Location = new System.Drawing.Point(837, 67);
            this.lbl_非会員_終了11.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_終了11.Name = "lbl_非会員_終了11";
            this.lbl_非会員_終了11.Size = new System.Drawing.Size(45, 12);
            this.lbl_非会員_終了11.TabIndex = 204;
            this.lbl_非会員_終了11.Text = "2015/01";
            this.lbl_非会員_終了11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_開始11
            // 
            this.lbl_非会員_開始11.AutoSize = true;
            this.lbl_非会員_開始11.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_開始11.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_開始11.Location = new System.Drawing.Point(829, 53);
            this.lbl_非会員_開始11.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_開始11.Name = "lbl_非会員_開始11";
            this.lbl_非会員_開始11.Size = new System.Drawing.Size(45, 12);
            this.lbl_非会員_開始11.TabIndex = 203;
            this.lbl_非会員_開始11.Text = "2015/01";
            this.lbl_非会員_開始11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label165
            // 
            this.label165.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label165.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label165.ForeColor = System.Drawing.Color.Black;
            this.label165.Location = new System.Drawing.Point(825, 50);
            this.label165.Margin = new System.Windows.Forms.Padding(0);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(70, 30);
            this.label165.TabIndex = 202;
            this.label165.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_男性11
            // 
            this.lbl_非会員_男性11.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_男性11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_男性11.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_男性11.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_男性11.Location = new System.Drawing.Point(825, 33);
            this.lbl_非会員_男性11.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_男性11.Name = "lbl_非会員_男性11";
            this.lbl_非会員_男性11.Size = new System.Drawing.Size(70, 18);
            this.lbl_非会員_男性11.TabIndex = 200;
            this.lbl_非会員_男性11.Text = "189";
            this.lbl_非会員_男性11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_男性11
            // 
            this.lbl_会員_男性11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(150)))));
            this.lbl_会員_男性11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_男性11.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_会員_男性11.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_男性11.Location = new System.Drawing.Point(825, 16);
            this.lbl_会員_男性11.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_会員_男性11.Name = "lbl_会員_男性11";
            this.lbl_会員_男性11.Size = new System.Drawing.Size(70, 18);
            this.lbl_会員_男性11.TabIndex = 199;
            this.lbl_会員_男性11.Text = "189";
            this.lbl_会員_男性11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_男性11
            // 
            this.lbl_全体_男性11.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_男性11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_男性11.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_男性11.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_男性11.Location = new System.Drawing.Point(825, -1);
            this.lbl_全体_男性11.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_男性11.Name = "lbl_全体_男性11";
            this.lbl_全体_男性11.Size = new System.Drawing.Size(70, 18);
            this.lbl_全体_男性11.TabIndex = 198;
            this.lbl_全体_男性11.Text = "189";
            this.lbl_全体_男性11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_終了10
            // 
            this.lbl_非会員_終了10.AutoSize = true;
            this.lbl_非会員_終了10.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_終了10.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_終了10.Location = new System.Drawing.Point(768, 67);
            this.lbl_非会員_終了10.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_終了10.Name = "lbl_非会員_終了10";
            this.lbl_非会員_終了10.Size = new System.Drawing.Size(45, 12);
            this.lbl_非会員_終了10.TabIndex = 197;
            this.lbl_非会員_終了10.Text = "2015/01";
            this.lbl_非会員_終了10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_開始10
            // 
            this.lbl_非会員_開始10.AutoSize = true;
            this.lbl_非会員_開始10.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_開始10.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_開始10.Location = new System.Drawing.Point(760, 53);
            this.lbl_非会員_開始10.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_開始10.Name = "lbl_非会員_開始10";
            this.lbl_非会員_開始10.Size = new System.Drawing.Size(45, 12);
            this.lbl_非会員_開始10.TabIndex = 196;
            this.lbl_非会員_開始10.Text = "2015/01";
            this.lbl_非会員_開始10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label171
            // 
            this.label171.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label171.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label171.ForeColor = System.Drawing.Color.Black;
            this.label171.Location = new System.Drawing.Point(756, 50);
            this.label171.Margin = new System.Windows.Forms.Padding(0);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(70, 30);
            this.label171.TabIndex = 195;
            this.label171.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_男性10
            // 
            this.lbl_非会員_男性10.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_男性10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_男性10.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_男性10.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_男性10.Location = new System.Drawing.Point(756, 33);
            this.lbl_非会員_男性10.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_男性10.Name = "lbl_非会員_男性10";
            this.lbl_非会員_男性10.Size = new System.Drawing.Size(70, 18);
            this.lbl_非会員_男性10.TabIndex = 193;
            this.lbl_非会員_男性10.Text = "189";
            this.lbl_非会員_男性10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_男性10
            // 
            this.lbl_会員_男性10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(150)))));
            this.lbl_会員_男性10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_男性10.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_会員_男性10.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_男性10.Location = new System.Drawing.Point(756, 16);
            this.lbl_会員_男性10.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_会員_男性10.Name = "lbl_会員_男性10";
            this.lbl_会員_男性10.Size = new System.Drawing.Size(70, 18);
            this.lbl_会員_男性10.TabIndex = 192;
            this.lbl_会員_男性10.Text = "189";
            this.lbl_会員_男性10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_男性10
            // 
            this.lbl_全体_男性10.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_男性10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_男性10.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_男性10.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_男性10.Location = new System.Drawing.Point(756, -1);
            this.lbl_全体_男性10.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_男性10.Name = "lbl_全体_男性10";
            this.lbl_全体_男性10.Size = new System.Drawing.Size(70, 18);
            this.lbl_全体_男性10.TabIndex = 191;
            this.lbl_全体_男性10.Text = "189";
            this.lbl_全体_男性10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_終了9
            // 
            this.lbl_非会員_終了9.AutoSize = true;
            this.lbl_非会員_終了9.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_終了9.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_終了9.Location = new System.Drawing.Point(699, 67);
            this.lbl_非会員_終了9.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_終了9.Name = "lbl_非会員_終了9";
            this.lbl_非会員_終了9.Size = new System.Drawing.Size(45, 12);
            this.lbl_非会員_終了9.TabIndex = 190;
            this.lbl_非会員_終了9.Text = "2015/01";
            this.lbl_非会員_終了9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_開始9
            // 
            this.lbl_非会員_開始9.AutoSize = true;
            this.lbl_非会員_開始9.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_開始9.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_開始9.Location = new System.Drawing.Point(691, 53);
            this.lbl_非会員_開始9.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_開始9.Name = "lbl_非会員_開始9";
            this.lbl_非会員_開始9.Size = new System.Drawing.Size(45, 12);
            this.lbl_非会員_開始9.TabIndex = 189;
            this.lbl_非会員_開始9.Text = "2015/01";
            this.lbl_非会員_開始9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label177
            // 
            this.label177.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label177.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label177.ForeColor = System.Drawing.Color.Black;
            this.label177.Location = new System.Drawing.Point(687, 50);
            this.label177.Margin = new System.Windows.Forms.Padding(0);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(70, 30);
            this.label177.TabIndex = 188;
            this.label177.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_男性9
            // 
            this.lbl_非会員_男性9.BackColor = System.Drawing.Color.Plum;
            this.lbl_非会員_男性9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_非会員_男性9.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_男性9.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_男性9.Location = new System.Drawing.Point(687, 33);
            this.lbl_非会員_男性9.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_男性9.Name = "lbl_非会員_男性9";
            this.lbl_非会員_男性9.Size = new System.Drawing.Size(70, 18);
            this.lbl_非会員_男性9.TabIndex = 186;
            this.lbl_非会員_男性9.Text = "189";
            this.lbl_非会員_男性9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_会員_男性9
            // 
            this.lbl_会員_男性9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(150)))));
            this.lbl_会員_男性9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_会員_男性9.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_会員_男性9.ForeColor = System.Drawing.Color.Black;
            this.lbl_会員_男性9.Location = new System.Drawing.Point(687, 16);
            this.lbl_会員_男性9.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_会員_男性9.Name = "lbl_会員_男性9";
            this.lbl_会員_男性9.Size = new System.Drawing.Size(70, 18);
            this.lbl_会員_男性9.TabIndex = 185;
            this.lbl_会員_男性9.Text = "189";
            this.lbl_会員_男性9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_全体_男性9
            // 
            this.lbl_全体_男性9.BackColor = System.Drawing.Color.LightGray;
            this.lbl_全体_男性9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_全体_男性9.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_全体_男性9.ForeColor = System.Drawing.Color.Black;
            this.lbl_全体_男性9.Location = new System.Drawing.Point(687, -1);
            this.lbl_全体_男性9.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_全体_男性9.Name = "lbl_全体_男性9";
            this.lbl_全体_男性9.Size = new System.Drawing.Size(70, 18);
            this.lbl_全体_男性9.TabIndex = 184;
            this.lbl_全体_男性9.Text = "189";
            this.lbl_全体_男性9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_終了8
            // 
            this.lbl_非会員_終了8.AutoSize = true;
            this.lbl_非会員_終了8.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_終了8.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_終了8.Location = new System.Drawing.Point(630, 67);
            this.lbl_非会員_終了8.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_終了8.Name = "lbl_非会員_終了8";
            this.lbl_非会員_終了8.Size = new System.Drawing.Size(45, 12);
            this.lbl_非会員_終了8.TabIndex = 183;
            this.lbl_非会員_終了8.Text = "2015/01";
            this.lbl_非会員_終了8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_開始8
            // 
            this.lbl_非会員_開始8.AutoSize = true;
            this.lbl_非会員_開始8.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_非会員_開始8.ForeColor = System.Drawing.Color.Black;
            this.lbl_非会員_開始8.Location = new System.Drawing.Point(622, 53);
            this.lbl_非会員_開始8.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_非会員_開始8.Name = "lbl_非会員_開始8";
            this.lbl_非会員_開始8.Size = new System.Drawing.Size(45, 12);
            this.lbl_非会員_開始8.TabIndex = 182;
            this.lbl_非会員_開始8.Text = "2015/01";
            this.lbl_非会員_開始8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label183
            // 
            this.label183.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label183.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label183.ForeColor = System.Drawing.Color.Black;
            this.label183.Location = new System.Drawing.Point(618, 50);
            this.label183.Margin = new System.Windows.Forms.Padding(0);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(70, 30);
            this.label183.TabIndex = 181;
            this.label183.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_非会員_男性8
            // 
            this.lbl_非会員_男性8.BackColor = System.Drawing.Color.Plum;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
