using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1Input;
using CyroTix.Win.Control;

namespace GarvaRo.Forms
{
    partial class fm_予約登録
    {
        /// <summary>項目名ラベルの背景色</summary>
        private static readonly Color CapColor = Color.FromArgb(198, 217, 241);

        private Panel pnlDate, panel2, pnlIntroducerCode, pnlIntroducerName, pnlEarlyDiscount, panel5, panel6;
        private Panel pnlGender, pnlSub1, pnlGender1, pnlSub2, pnlGender2, pnlSub3, pnlGender3, pnlSub4, pnlGender4;
        private Panel pnlSub5, pnlGender5, panel1, panel13, pnlFunction, pnlKupon;
        private MonthCalendarM cldRsvDate;
        private Label label58, label50, lblNew, lblNewCode, lblLevel, label145, label144, label3, label143, label142;
        private Label lblAsmobi, label140, label136, label110, lblIntroducerName, lblIntroducerSama;
        private Label lblIntroducerName2, label120, label116, label61, label60, label59, lblBirthdayMark, label130;
        private Label label126, label2, lblFirstComingIncentiveName, label99, lblComingIncentiveName, label88;
        private Label lblMemberKbnName, label71, lblReceptionName, lblEarlyDiscountTitle, lblEarlyDiscountBack;
        private Label lblAddress1, lblAddress2, lblAddress3, lblPost, lblMemo1, lblCusHankyo, label166, lblRsvDate;
        private Label label164, label163, label45, label43, label160, label159, lblMenuMainName, label162, label161;
        private Label label62, label158, label157, lblMenuDetailName, label156, label155, label151, label154, label149;
        private Label label153, label152, lblStaffMainName, lblStaffMainNameR, lblChairMainTitle, lblChairMainName;
        private Label label87, label86, label47, label46, label89, label42, lblMenuSub1Name, label91, label90, label63;
        private Label label98, label97, label93, lblStaffSub1Name, lblStaffSub1NameR, lblChairSub1Title;
        private Label lblChairSub1Name, label11, label10, label49, label48, label9, label8, lblMenuSub2Name, label7;
        private Label label6, label65, label1, label5, label4, lblStaffSub2Name, lblStaffSub2NameR, lblChairSub2Title;
        private Label lblChairSub2Name, label21, label20, label52, label51, label19, label18, lblMenuSub3Name, label17;
        private Label label16, label66, label12, label44, label14, lblStaffSub3Name, lblStaffSub3NameR;
        private Label lblChairSub3Title, lblChairSub3Name, label31, label30, label54, label53, label29, label28;
        private Label lblMenuSub4Name, label27, label26, label67, label22, label25, label24, lblStaffSub4Name;
        private Label lblStaffSub4NameR, lblChairSub4Title, lblChairSub4Name, label41, label40, label56, label55;
        private Label label39, label38, lblMenuSub5Name, label37, label36, label68, label32, label35, label34;
        private Label lblStaffSub5Name, lblStaffSub5NameR, lblChairSub5Title, lblChairSub5Name, label224;
        private Label lblLastComing, label222, lblLastMainStaff, lblNominateMark, label228, label227, lblComingHour;
        private Label lblComingMinute, label218, label217, label226, label13, label33, label15, label57, label229;
        private Label label230, label231, label232, lblTitleMessage, label23;
        private Button btnNew, btnSearch, btnTelHistory, btnIntroducerSearch, btnEra, btnWoman, btnMan, btnReception;
        private Button btnDate, btnCurrentTime, btnMenuMain, btnMenuDetail, btnDogMain, btnStaffMain, btnChairMain;
        private Button btnChairMainCancel, btnNextSub1, btnMenuSub1, btnMenuSub1Cancel, btnDogSub1, btnStaffSub1;
        private Button btnStaffSub1Cancel, btnChairSub1, btnChairSub1Cancel, btnNextSub2, btnMenuSub2;
        private Button btnMenuSub2Cancel, btnDogSub2, btnStaffSub2, btnStaffSub2Cancel, btnChairSub2;
        private Button btnChairSub2Cancel, btnNextSub3, btnMenuSub3, btnMenuSub3Cancel, btnDogSub3, btnStaffSub3;
        private Button btnStaffSub3Cancel, btnChairSub3, btnChairSub3Cancel, btnNextSub4, btnMenuSub4;
        private Button btnMenuSub4Cancel, btnDogSub4, btnStaffSub4, btnStaffSub4Cancel, btnChairSub4;
        private Button btnChairSub4Cancel, btnNextSub5, btnMenuSub5, btnMenuSub5Cancel, btnDogSub5, btnStaffSub5;
        private Button btnStaffSub5Cancel, btnChairSub5, btnChairSub5Cancel, btnComing, btnCustomerInfo, btnPayment;
        private Button btnRsvReg, btnIntroducer, btnRsvCancel, btnKarte, btnComingHistory, btnClose, btn_F9, btn_F10;
        private Button btn_F11, btn_F12, btnWebYInfo, btnPrepaidZan, btnTodayComingList, btnRsvBan, btnRepair;
        private Button btnUsedCheck, btnAppCode, button4, btnComingHistoryPrint;
        public C1TextBox txtCusName;
        private PictureBox picBall, picPostit, picAsmobiHope, picKupon;
        public TextBox txtTel;
        private TextBox txtKana, txtIntroducerCodeW, txtIntroducerCode, txtIntroducerName, txtIntroducerNameW;
        private TextBox txtTimeMain, txtTimeSub1, txtTimeSub2, txtTimeSub3, txtTimeSub4, txtTimeSub5, txtMessage;
        private TextBox txtKupon;
        private ComboBox cmbComingIncentive, cmbRsvHourMain, cmbRsvMinuteMain, cmbRsvHourSub1, cmbRsvMinuteSub1;
        private ComboBox cmbRsvHourSub2, cmbRsvMinuteSub2, cmbRsvHourSub3, cmbRsvMinuteSub3, cmbRsvHourSub4;
        private ComboBox cmbRsvMinuteSub4, cmbRsvHourSub5, cmbRsvMinuteSub5, cmbComingHour, cmbComingMinute;
        private ComboBox cmbFirstComingYear, cmbFirstComingMonth, cmbFirstComingDay;
        private RadioButton rdoEarlyDiscountYes, rdoEarlyDiscountNo, rdoReservationYes, rdoReservationNo;
        private RadioButton rdoDesignationYes, rdoDesignationNo, rdoGenderAllMain, rdoGenderWomanMain;
        private RadioButton rdoGenderManMain, rdoGenderAllSub1, rdoGenderWomanSub1, rdoGenderManSub1, rdoGenderAllSub2;
        private RadioButton rdoGenderWomanSub2, rdoGenderManSub2, rdoGenderAllSub3, rdoGenderWomanSub3;
        private RadioButton rdoGenderManSub3, rdoGenderAllSub4, rdoGenderWomanSub4, rdoGenderManSub4, rdoGenderAllSub5;
        private RadioButton rdoGenderWomanSub5, rdoGenderManSub5, rdoNew, rdoExisting;
        private TabControl tcStaff, tcOther;
        private TabPage tabMain, tabSub1, tabSub2, tabSub3, tabSub4, tabSub5, tabPage11, tabPage12, tabPage13;
        private DataGridView dgvLastMenu, dgvRsvSituation, dgvItemHistory;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4, 予約状況_予約日, 予約状況_時間, 予約状況_主担当, 予約状況_メニュー, 予約状況_キャンセル日;
        private DataGridViewTextBoxColumn 店販履歴_売上日, 店販履歴_商品名, 店販履歴_数量, 店販履歴_金額, 店販履歴_消化;
        private Timer tmKupon;
        private ImeComposition.YomiConv YomiConv;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面の項目を作る。位置と大きさはコンストラクタが画面サイズ（RsvScreenSize）に合わせて決める
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmKupon = new Timer(this.components) { Interval = 5000 };   // 開いたときのクーポン表示を読める間（5秒）残す
            this.YomiConv = new ImeComposition.YomiConv();
            this.SuspendLayout();
            // 予約日カレンダー（日付ボタンで表示）
            this.pnlDate = Add(this, new Panel()); this.pnlDate.Size = new Size(230, 170); this.pnlDate.Visible = false;
            this.cldRsvDate = Add(this.pnlDate, new MonthCalendarM { SameDateRaiseEvent = true }); this.cldRsvDate.Dock = DockStyle.Fill;
            // 顧客
            this.label58 = Cap(this, "顧客No"); this.label58.Location = new Point(10, 10);
            this.label50 = Box(this);
            this.btnNew = Add(this, new Button(), "追加");
            this.lblNew = Lbl(this, "新規"); this.lblNew.Visible = false;
            this.txtCusCode = Add(this, new TextBox());
            this.lblNewCode = Lbl(this);
            this.lblLevel = Lbl(this);
            this.btnSearch = Add(this, new Button(), "検索");
            this.label145 = Cap(this, "顧客名");
            this.label144 = Box(this);
            this.txtCusName = Add(this, new C1TextBox());
            this.label3 = Lbl(this, "様");
            this.picBall = Add(this, new PictureBox()); this.picBall.Size = new Size(15, 14);
            this.picPostit = Add(this, new PictureBox()); this.picPostit.Size = new Size(24, 20);
            this.btnTelHistory = Add(this, new Button(), "履歴");
            this.label143 = Cap(this, "カナ");
            this.label142 = Box(this);
            this.txtKana = Add(this, new TextBox());
            this.lblAsmobi = Lbl(this);
            this.label140 = Cap(this, "TEL");
            this.label136 = Box(this);
            this.txtTel = Add(this, new TextBox());
            this.panel2 = Add(this, new Panel()); this.panel2.BackColor = Color.White; this.panel2.Size = new Size(75, 21);
            this.picAsmobiHope = Add(this.panel2, new PictureBox());
            this.label110 = Cap(this, "紹介者");
            this.lblIntroducerName = Box(this);
            this.pnlIntroducerCode = Add(this, new Panel()); this.pnlIntroducerCode.Visible = false;
            this.txtIntroducerCodeW = Add(this.pnlIntroducerCode, new TextBox());
            this.txtIntroducerCode = Add(this, new TextBox());
            this.btnIntroducerSearch = Add(this, new Button(), "検索");
            this.txtIntroducerName = Add(this, new TextBox()); this.txtIntroducerName.Visible = false;
            this.pnlIntroducerName = Add(this, new Panel()); this.pnlIntroducerName.Visible = false;
            this.txtIntroducerNameW = Add(this.pnlIntroducerName, new TextBox());
            this.lblIntroducerSama = Lbl(this, "様");
            this.lblIntroducerName2 = Lbl(this); this.lblIntroducerName2.Visible = false;
            this.label120 = Cap(this, "生年月日");
            this.label116 = Box(this);
            this.btnEra = Add(this, new Button(), "西暦");
            this.cmbBirthYear = List(this, true);
            this.label61 = Lbl(this, "/");
            this.cmbBirthMonth = List(this, true);
            this.label60 = Lbl(this, "/");
            this.cmbBirthDay = List(this, true);
            this.label59 = Lbl(this);
            this.lblAge = Lbl(this);
            this.lblBirthdayMark = Lbl(this); this.lblBirthdayMark.Visible = false;
            this.label130 = Cap(this, "性別");
            this.label126 = Box(this);
            this.btnWoman = Add(this, new Button(), "女");
            this.btnMan = Add(this, new Button(), "男");
            this.label2 = Cap(this, "来店誘引");
            this.lblFirstComingIncentiveName = Box(this);
            this.label99 = Cap(this, "来店動機");
            this.lblComingIncentiveName = Box(this);
            this.cmbComingIncentive = List(this, false);
            this.label88 = Cap(this, "顧客会員");
            this.lblMemberKbnName = Box(this);
            this.label71 = Cap(this, "受付");
            this.lblReceptionName = Box(this);
            this.btnReception = Add(this, new Button(), "検索");
            this.lblEarlyDiscountTitle = Cap(this, "次回予約");
            this.lblEarlyDiscountBack = Box(this);
            this.pnlEarlyDiscount = Add(this, new Panel()); this.pnlEarlyDiscount.BackColor = Color.White;
            this.rdoEarlyDiscountYes = Add(this.pnlEarlyDiscount, new RadioButton(), "有");
            this.rdoEarlyDiscountNo = Add(this.pnlEarlyDiscount, new RadioButton(), "無");
            this.lblAddress1 = Lbl(this); this.lblAddress1.Visible = false;
            this.lblAddress2 = Lbl(this); this.lblAddress2.Visible = false;
            this.lblAddress3 = Lbl(this); this.lblAddress3.Visible = false;
            this.lblPost = Lbl(this); this.lblPost.Visible = false;
            this.lblMemo1 = Lbl(this); this.lblMemo1.Visible = false;
            this.lblCusHankyo = Lbl(this); this.lblCusHankyo.Visible = false;
            // 担当者タブ
            this.tcStaff = Add(this, new TabControl());
            this.tabMain = Add(this.tcStaff, new TabPage(), "主担当者");
            this.label166 = Cap(this.tabMain, "予約日"); this.label166.Location = new Point(2, 3);
            this.lblRsvDate = Box(this.tabMain);
            this.btnDate = Add(this.tabMain, new Button(), "日付");
            this.label164 = Cap(this.tabMain, "予約時間");
            this.label163 = Box(this.tabMain);
            this.cmbRsvHourMain = List(this.tabMain, false);
            this.label45 = Lbl(this.tabMain, "時");
            this.cmbRsvMinuteMain = List(this.tabMain, false);
            this.label43 = Lbl(this.tabMain, "分");
            this.btnCurrentTime = Add(this.tabMain, new Button(), "現在時刻");
            this.label160 = Cap(this.tabMain, "メニュー");
            this.label159 = Box(this.tabMain);
            this.lblMenuMainName = Lbl(this.tabMain);
            this.btnMenuMain = Add(this.tabMain, new Button(), "選択");
            this.label162 = Cap(this.tabMain, "施術時間");
            this.label161 = Box(this.tabMain);
            this.txtTimeMain = Add(this.tabMain, new TextBox());
            this.label62 = Lbl(this.tabMain, "分");
            this.label158 = Cap(this.tabMain, "詳細");
            this.label157 = Box(this.tabMain);
            this.lblMenuDetailName = Lbl(this.tabMain);
            this.btnMenuDetail = Add(this.tabMain, new Button(), "選択");
            this.label156 = Cap(this.tabMain, "予約");
            this.label155 = Box(this.tabMain);
            this.panel5 = Add(this.tabMain, new Panel()); this.panel5.BackColor = Color.White;
            this.rdoReservationYes = Add(this.panel5, new RadioButton(), "有");
            this.rdoReservationNo = Add(this.panel5, new RadioButton(), "無");
            this.label151 = Cap(this.tabMain, "指名");
            this.label154 = Box(this.tabMain);
            this.panel6 = Add(this.tabMain, new Panel()); this.panel6.BackColor = Color.White;
            this.rdoDesignationYes = Add(this.panel6, new RadioButton(), "有");
            this.rdoDesignationNo = Add(this.panel6, new RadioButton(), "無");
            this.label149 = Cap(this.tabMain, "男女希望");
            this.label153 = Box(this.tabMain);
            this.pnlGender = Add(this.tabMain, new Panel()); this.pnlGender.BackColor = Color.White;
            this.rdoGenderAllMain = Add(this.pnlGender, new RadioButton(), "指定無");
            this.rdoGenderWomanMain = Add(this.pnlGender, new RadioButton(), "女");
            this.rdoGenderManMain = Add(this.pnlGender, new RadioButton(), "男");
            this.btnDogMain = Add(this.tabMain, new Button(), "選択");
            this.label152 = Cap(this.tabMain, "スタッフ");
            this.lblStaffMainName = Box(this.tabMain);
            this.lblStaffMainNameR = Lbl(this.tabMain);
            this.btnStaffMain = Add(this.tabMain, new Button(), "選択");
            this.lblChairMainTitle = Cap(this.tabMain, "椅子");
            this.lblChairMainName = Box(this.tabMain);
            this.btnChairMain = Add(this.tabMain, new Button(), "選択");
            this.btnChairMainCancel = Add(this.tabMain, new Button(), "解除");
            this.tabSub1 = Add(this.tcStaff, new TabPage(), "サブ1");
            this.pnlSub1 = Add(this.tabSub1, new Panel()); this.pnlSub1.Size = new Size(537, 126);
            this.label87 = Cap(this.pnlSub1, "予約時間"); this.label87.Location = new Point(2, 3);
            this.label86 = Box(this.pnlSub1);
            this.cmbRsvHourSub1 = List(this.pnlSub1, false);
            this.label47 = Lbl(this.pnlSub1, "時");
            this.cmbRsvMinuteSub1 = List(this.pnlSub1, false);
            this.label46 = Lbl(this.pnlSub1, "分");
            this.btnNextSub1 = Add(this.pnlSub1, new Button(), "前の終了から");
            this.label89 = Cap(this.pnlSub1, "メニュー");
            this.label42 = Box(this.pnlSub1);
            this.lblMenuSub1Name = Lbl(this.pnlSub1);
            this.btnMenuSub1 = Add(this.pnlSub1, new Button(), "選択");
            this.btnMenuSub1Cancel = Add(this.pnlSub1, new Button(), "解除");
            this.label91 = Cap(this.pnlSub1, "施術時間");
            this.label90 = Box(this.pnlSub1);
            this.txtTimeSub1 = Add(this.pnlSub1, new TextBox());
            this.label63 = Lbl(this.pnlSub1, "分");
            this.label98 = Cap(this.pnlSub1, "男女希望");
            this.label97 = Box(this.pnlSub1);
            this.pnlGender1 = Add(this.pnlSub1, new Panel()); this.pnlGender1.BackColor = Color.White;
            this.rdoGenderAllSub1 = Add(this.pnlGender1, new RadioButton(), "指定無");
            this.rdoGenderWomanSub1 = Add(this.pnlGender1, new RadioButton(), "女");
            this.rdoGenderManSub1 = Add(this.pnlGender1, new RadioButton(), "男");
            this.btnDogSub1 = Add(this.pnlSub1, new Button(), "選択");
            this.label93 = Cap(this.pnlSub1, "スタッフ");
            this.lblStaffSub1Name = Box(this.pnlSub1);
            this.lblStaffSub1NameR = Lbl(this.pnlSub1);
            this.btnStaffSub1 = Add(this.pnlSub1, new Button(), "選択");
            this.btnStaffSub1Cancel = Add(this.pnlSub1, new Button(), "解除");
            this.lblChairSub1Title = Cap(this.pnlSub1, "椅子");
            this.lblChairSub1Name = Box(this.pnlSub1);
            this.btnChairSub1 = Add(this.pnlSub1, new Button(), "選択");
            this.btnChairSub1Cancel = Add(this.pnlSub1, new Button(), "解除");
            this.tabSub2 = Add(this.tcStaff, new TabPage(), "サブ2");
            this.pnlSub2 = Add(this.tabSub2, new Panel()); this.pnlSub2.Size = new Size(537, 126);
            this.label11 = Cap(this.pnlSub2, "予約時間"); this.label11.Location = new Point(2, 3);
            this.label10 = Box(this.pnlSub2);
            this.cmbRsvHourSub2 = List(this.pnlSub2, false);
            this.label49 = Lbl(this.pnlSub2, "時");
            this.cmbRsvMinuteSub2 = List(this.pnlSub2, false);
            this.label48 = Lbl(this.pnlSub2, "分");
            this.btnNextSub2 = Add(this.pnlSub2, new Button(), "前の終了から");
            this.label9 = Cap(this.pnlSub2, "メニュー");
            this.label8 = Box(this.pnlSub2);
            this.lblMenuSub2Name = Lbl(this.pnlSub2);
            this.btnMenuSub2 = Add(this.pnlSub2, new Button(), "選択");
            this.btnMenuSub2Cancel = Add(this.pnlSub2, new Button(), "解除");
            this.label7 = Cap(this.pnlSub2, "施術時間");
            this.label6 = Box(this.pnlSub2);
            this.txtTimeSub2 = Add(this.pnlSub2, new TextBox());
            this.label65 = Lbl(this.pnlSub2, "分");
            this.label1 = Cap(this.pnlSub2, "男女希望");
            this.label5 = Box(this.pnlSub2);
            this.pnlGender2 = Add(this.pnlSub2, new Panel()); this.pnlGender2.BackColor = Color.White;
            this.rdoGenderAllSub2 = Add(this.pnlGender2, new RadioButton(), "指定無");
            this.rdoGenderWomanSub2 = Add(this.pnlGender2, new RadioButton(), "女");
            this.rdoGenderManSub2 = Add(this.pnlGender2, new RadioButton(), "男");
            this.btnDogSub2 = Add(this.pnlSub2, new Button(), "選択");
            this.label4 = Cap(this.pnlSub2, "スタッフ");
            this.lblStaffSub2Name = Box(this.pnlSub2);
            this.lblStaffSub2NameR = Lbl(this.pnlSub2);
            this.btnStaffSub2 = Add(this.pnlSub2, new Button(), "選択");
            this.btnStaffSub2Cancel = Add(this.pnlSub2, new Button(), "解除");
            this.lblChairSub2Title = Cap(this.pnlSub2, "椅子");
            this.lblChairSub2Name = Box(this.pnlSub2);
            this.btnChairSub2 = Add(this.pnlSub2, new Button(), "選択");
            this.btnChairSub2Cancel = Add(this.pnlSub2, new Button(), "解除");
            this.tabSub3 = Add(this.tcStaff, new TabPage(), "サブ3");
            this.pnlSub3 = Add(this.tabSub3, new Panel()); this.pnlSub3.Size = new Size(537, 126);
            this.label21 = Cap(this.pnlSub3, "予約時間"); this.label21.Location = new Point(2, 3);
            this.label20 = Box(this.pnlSub3);
            this.cmbRsvHourSub3 = List(this.pnlSub3, false);
            this.label52 = Lbl(this.pnlSub3, "時");
            this.cmbRsvMinuteSub3 = List(this.pnlSub3, false);
            this.label51 = Lbl(this.pnlSub3, "分");
            this.btnNextSub3 = Add(this.pnlSub3, new Button(), "前の終了から");
            this.label19 = Cap(this.pnlSub3, "メニュー");
            this.label18 = Box(this.pnlSub3);
            this.lblMenuSub3Name = Lbl(this.pnlSub3);
            this.btnMenuSub3 = Add(this.pnlSub3, new Button(), "選択");
            this.btnMenuSub3Cancel = Add(this.pnlSub3, new Button(), "解除");
            this.label17 = Cap(this.pnlSub3, "施術時間");
            this.label16 = Box(this.pnlSub3);
            this.txtTimeSub3 = Add(this.pnlSub3, new TextBox());
            this.label66 = Lbl(this.pnlSub3, "分");
            this.label12 = Cap(this.pnlSub3, "男女希望");
            this.label44 = Box(this.pnlSub3);
            this.pnlGender3 = Add(this.pnlSub3, new Panel()); this.pnlGender3.BackColor = Color.White;
            this.rdoGenderAllSub3 = Add(this.pnlGender3, new RadioButton(), "指定無");
            this.rdoGenderWomanSub3 = Add(this.pnlGender3, new RadioButton(), "女");
            this.rdoGenderManSub3 = Add(this.pnlGender3, new RadioButton(), "男");
            this.btnDogSub3 = Add(this.pnlSub3, new Button(), "選択");
            this.label14 = Cap(this.pnlSub3, "スタッフ");
            this.lblStaffSub3Name = Box(this.pnlSub3);
            this.lblStaffSub3NameR = Lbl(this.pnlSub3);
            this.btnStaffSub3 = Add(this.pnlSub3, new Button(), "選択");
            this.btnStaffSub3Cancel = Add(this.pnlSub3, new Button(), "解除");
            this.lblChairSub3Title = Cap(this.pnlSub3, "椅子");
            this.lblChairSub3Name = Box(this.pnlSub3);
            this.btnChairSub3 = Add(this.pnlSub3, new Button(), "選択");
            this.btnChairSub3Cancel = Add(this.pnlSub3, new Button(), "解除");
            this.tabSub4 = Add(this.tcStaff, new TabPage(), "サブ4");
            this.pnlSub4 = Add(this.tabSub4, new Panel()); this.pnlSub4.Size = new Size(537, 126);
            this.label31 = Cap(this.pnlSub4, "予約時間"); this.label31.Location = new Point(2, 3);
            this.label30 = Box(this.pnlSub4);
            this.cmbRsvHourSub4 = List(this.pnlSub4, false);
            this.label54 = Lbl(this.pnlSub4, "時");
            this.cmbRsvMinuteSub4 = List(this.pnlSub4, false);
            this.label53 = Lbl(this.pnlSub4, "分");
            this.btnNextSub4 = Add(this.pnlSub4, new Button(), "前の終了から");
            this.label29 = Cap(this.pnlSub4, "メニュー");
            this.label28 = Box(this.pnlSub4);
            this.lblMenuSub4Name = Lbl(this.pnlSub4);
            this.btnMenuSub4 = Add(this.pnlSub4, new Button(), "選択");
            this.btnMenuSub4Cancel = Add(this.pnlSub4, new Button(), "解除");
            this.label27 = Cap(this.pnlSub4, "施術時間");
            this.label26 = Box(this.pnlSub4);
            this.txtTimeSub4 = Add(this.pnlSub4, new TextBox());
            this.label67 = Lbl(this.pnlSub4, "分");
            this.label22 = Cap(this.pnlSub4, "男女希望");
            this.label25 = Box(this.pnlSub4);
            this.pnlGender4 = Add(this.pnlSub4, new Panel()); this.pnlGender4.BackColor = Color.White;
            this.rdoGenderAllSub4 = Add(this.pnlGender4, new RadioButton(), "指定無");
            this.rdoGenderWomanSub4 = Add(this.pnlGender4, new RadioButton(), "女");
            this.rdoGenderManSub4 = Add(this.pnlGender4, new RadioButton(), "男");
            this.btnDogSub4 = Add(this.pnlSub4, new Button(), "選択");
            this.label24 = Cap(this.pnlSub4, "スタッフ");
            this.lblStaffSub4Name = Box(this.pnlSub4);
            this.lblStaffSub4NameR = Lbl(this.pnlSub4);
            this.btnStaffSub4 = Add(this.pnlSub4, new Button(), "選択");
            this.btnStaffSub4Cancel = Add(this.pnlSub4, new Button(), "解除");
            this.lblChairSub4Title = Cap(this.pnlSub4, "椅子");
            this.lblChairSub4Name = Box(this.pnlSub4);
            this.btnChairSub4 = Add(this.pnlSub4, new Button(), "選択");
            this.btnChairSub4Cancel = Add(this.pnlSub4, new Button(), "解除");
            this.tabSub5 = Add(this.tcStaff, new TabPage(), "サブ5");
            this.pnlSub5 = Add(this.tabSub5, new Panel()); this.pnlSub5.Size = new Size(537, 126);
            this.label41 = Cap(this.pnlSub5, "予約時間"); this.label41.Location = new Point(2, 3);
            this.label40 = Box(this.pnlSub5);
            this.cmbRsvHourSub5 = List(this.pnlSub5, false);
            this.label56 = Lbl(this.pnlSub5, "時");
            this.cmbRsvMinuteSub5 = List(this.pnlSub5, false);
            this.label55 = Lbl(this.pnlSub5, "分");
            this.btnNextSub5 = Add(this.pnlSub5, new Button(), "前の終了から");
            this.label39 = Cap(this.pnlSub5, "メニュー");
            this.label38 = Box(this.pnlSub5);
            this.lblMenuSub5Name = Lbl(this.pnlSub5);
            this.btnMenuSub5 = Add(this.pnlSub5, new Button(), "選択");
            this.btnMenuSub5Cancel = Add(this.pnlSub5, new Button(), "解除");
            this.label37 = Cap(this.pnlSub5, "施術時間");
            this.label36 = Box(this.pnlSub5);
            this.txtTimeSub5 = Add(this.pnlSub5, new TextBox());
            this.label68 = Lbl(this.pnlSub5, "分");
            this.label32 = Cap(this.pnlSub5, "男女希望");
            this.label35 = Box(this.pnlSub5);
            this.pnlGender5 = Add(this.pnlSub5, new Panel()); this.pnlGender5.BackColor = Color.White;
            this.rdoGenderAllSub5 = Add(this.pnlGender5, new RadioButton(), "指定無");
            this.rdoGenderWomanSub5 = Add(this.pnlGender5, new RadioButton(), "女");
            this.rdoGenderManSub5 = Add(this.pnlGender5, new RadioButton(), "男");
            this.btnDogSub5 = Add(this.pnlSub5, new Button(), "選択");
            this.label34 = Cap(this.pnlSub5, "スタッフ");
            this.lblStaffSub5Name = Box(this.pnlSub5);
            this.lblStaffSub5NameR = Lbl(this.pnlSub5);
            this.btnStaffSub5 = Add(this.pnlSub5, new Button(), "選択");
            this.btnStaffSub5Cancel = Add(this.pnlSub5, new Button(), "解除");
            this.lblChairSub5Title = Cap(this.pnlSub5, "椅子");
            this.lblChairSub5Name = Box(this.pnlSub5);
            this.btnChairSub5 = Add(this.pnlSub5, new Button(), "選択");
            this.btnChairSub5Cancel = Add(this.pnlSub5, new Button(), "解除");
            // その他タブ
            this.tcOther = Add(this, new TabControl());
            this.tabPage11 = Add(this.tcOther, new TabPage(), "前回来店");
            this.label224 = Cap(this.tabPage11, "前回来店");
            this.lblLastComing = Box(this.tabPage11);
            this.label222 = Cap(this.tabPage11, "主担当");
            this.lblLastMainStaff = Box(this.tabPage11);
            this.lblNominateMark = Lbl(this.tabPage11, "指名"); this.lblNominateMark.Visible = false;
            this.dgvLastMenu = Grid(this.tabPage11);
            this.tabPage12 = Add(this.tcOther, new TabPage(), "予約状況");
            this.dgvRsvSituation = Grid(this.tabPage12);
            this.tabPage13 = Add(this.tcOther, new TabPage(), "店販履歴");
            this.dgvItemHistory = Grid(this.tabPage13);
            // 来店・新規・初回来店日・メモ
            this.label228 = Cap(this, "来店");
            this.label227 = Box(this);
            this.panel1 = Add(this, new Panel()); this.panel1.BackColor = Color.White;
            this.btnComing = Add(this.panel1, new Button(), "来店");
            this.cmbComingHour = List(this, false);
            this.lblComingHour = Lbl(this, "時");
            this.cmbComingMinute = List(this, false);
            this.lblComingMinute = Lbl(this, "分");
            this.label218 = Cap(this, "新規既存");
            this.label217 = Box(this);
            this.panel13 = Add(this, new Panel()); this.panel13.BackColor = Color.White;
            this.rdoNew = Add(this.panel13, new RadioButton(), "新規");
            this.rdoExisting = Add(this.panel13, new RadioButton(), "既存");
            this.label226 = Cap(this, "初回来店日");
            this.label13 = Box(this);
            this.cmbFirstComingYear = List(this, true);
            this.label33 = Lbl(this, "/");
            this.cmbFirstComingMonth = List(this, true);
            this.label15 = Lbl(this, "/");
            this.cmbFirstComingDay = List(this, true);
            this.label57 = Lbl(this);
            this.label229 = Cap(this, "メモ");
            this.label230 = Box(this);
            this.txtMemo = Memo(this, new C1TextBox());
            this.label231 = Cap(this, "会話リスト");
            this.label232 = Box(this);
            this.txtComment = Memo(this, new C1TextBox());
            this.lblTitleMessage = Cap(this, "伝言");
            this.label23 = Box(this);
            this.txtMessage = Memo(this, new TextBox());
            // ボタン
            this.pnlFunction = Add(this, new Panel());
            this.btnCustomerInfo = Add(this.pnlFunction, new Button()); this.btnCustomerInfo.Location = new Point(1, 1);
            this.btnPayment = Add(this.pnlFunction, new Button());
            this.btnRsvReg = Add(this.pnlFunction, new Button());
            this.btnIntroducer = Add(this.pnlFunction, new Button());
            this.btnRsvCancel = Add(this.pnlFunction, new Button());
            this.btnKarte = Add(this.pnlFunction, new Button());
            this.btnComingHistory = Add(this.pnlFunction, new Button());
            this.btnClose = Add(this.pnlFunction, new Button());
            this.btn_F9 = Add(this.pnlFunction, new Button());
            this.btn_F10 = Add(this.pnlFunction, new Button());
            this.btn_F11 = Add(this.pnlFunction, new Button());
            this.btn_F12 = Add(this.pnlFunction, new Button());
            this.picKupon = Add(this, new PictureBox()); this.picKupon.Size = new Size(40, 20); this.picKupon.Visible = false; this.picKupon.BackColor = Color.Orange;
            this.pnlKupon = Add(this, new Panel()); this.pnlKupon.Visible = false;
            this.txtKupon = Memo(this.pnlKupon, new TextBox()); this.txtKupon.Location = new Point(8, 8);
            this.btnWebYInfo = Add(this, new Button(), "WEB情報");
            this.btnPrepaidZan = Add(this, new Button(), "プリペ残"); this.btnPrepaidZan.Visible = false;
            this.btnTodayComingList = Add(this, new Button(), "本日来店者");
            this.btnRsvBan = Add(this, new Button(), "予約禁止");
            this.btnRepair = Add(this, new Button(), "お直し");
            this.btnUsedCheck = Add(this, new Button(), "消化確認"); this.btnUsedCheck.Visible = false;
            this.btnAppCode = Add(this, new Button(), "APP");
            this.button4 = Add(this, new Button(), "カード"); this.button4.Location = new Point(374, 561); this.button4.Size = new Size(58, 40);
            this.btnComingHistoryPrint = Add(this, new Button(), "履歴印刷");
            this.pnlKupon.BringToFront(); // クーポンの表示は他の項目の上に
            // 一覧の列（並びは表示する問合せの列の順）
            this.dgvLastMenu.Columns.AddRange(this.dataGridViewTextBoxColumn4 = Col("メニュー"), Col("金額"), Col("値引"), Col("値引理由"),
                Col("値引2"), Col("値引理由2"), Col("担当"), Col("指名"));
            this.dgvRsvSituation.Columns.AddRange(this.予約状況_予約日 = Col("予約日"), this.予約状況_時間 = Col("時間"),
                this.予約状況_主担当 = Col("主担当"), this.予約状況_メニュー = Col("メニュー"), this.予約状況_キャンセル日 = Col("キャンセル日"));
            this.dgvItemHistory.Columns.AddRange(this.店販履歴_売上日 = Col("売上日"), this.店販履歴_商品名 = Col("商品名"),
                this.店販履歴_数量 = Col("数量"), this.店販履歴_金額 = Col("金額"), this.店販履歴_消化 = Col("消化"));
            // 
            // fm_予約登録
            // 
            this.ClientSize = new Size(564, 648);
            this.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "fm_予約登録";
            this.Text = "予約登録";
            // 名前で区別するハンドラ（担当者・椅子の解除、男女希望）のために、各項目の Name はフィールド名
            foreach (FieldInfo f in typeof(fm_予約登録).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                Control c = f.GetValue(this) as Control;
                if (c != null) c.Name = f.Name;
            }
            // イベント
            this.Load += this.fm_予約登録_Load;
            this.Shown += this.fm_予約登録_Shown;
            this.txtCusCode.KeyUp += this.txtCusCode_KeyUp;
            this.txtCusCode.KeyPress += this.txtCusCode_KeyPress;
            this.txtCusCode.Leave += this.txtCusCode_Leave;
            this.txtCusCode.TextChanged += this.txtCusCode_TextChanged;
            this.btnNew.Click += this.btnNew_Click;
            this.lblNewCode.Click += this.lblNewCode_Click;
            this.btnSearch.Click += this.btnSearch_Click;
            this.txtCusName.KeyPress += this.txtCusName_KeyPress;
            this.txtCusName.Enter += this.txtCusName_Enter;
            this.txtCusName.Leave += this.txtCusName_Leave;
            this.picPostit.Click += this.picPostit_Click;
            this.btnTelHistory.Click += this.btnTelHistory_Click;
            this.txtKana.TextChanged += this.txtKana_TextChanged;
            this.txtKana.KeyPress += this.txtKana_KeyPress;
            this.txtTel.KeyPress += this.txtTel_KeyPress;
            this.txtTel.KeyUp += this.txtTel_KeyUp;
            this.txtTel.Leave += this.txtTel_Leave;
            this.txtIntroducerCode.KeyUp += this.txtIntroducerCode_KeyUp;
            this.txtIntroducerCodeW.KeyUp += this.txtIntroducerCodeW_KeyUp;
            this.txtIntroducerName.Leave += this.txtIntroducerName_Leave;
            this.txtIntroducerNameW.Leave += this.txtIntroducerNameW_Leave;
            this.btnEra.Click += this.btnEra_Click;
            this.cmbBirthYear.SelectedIndexChanged += this.cmbBirth_SelectedIndexChanged;
            this.cmbBirthMonth.SelectedIndexChanged += this.cmbBirth_SelectedIndexChanged;
            this.cmbBirthDay.SelectedIndexChanged += this.cmbBirth_SelectedIndexChanged;
            this.btnWoman.Click += this.btnWoman_Click;
            this.btnMan.Click += this.btnMan_Click;
            this.cmbComingIncentive.SelectedIndexChanged += this.cmbComingIncentive_SelectedIndexChanged;
            this.btnReception.Click += this.btnReception_Click;
            this.btnCurrentTime.Click += this.btnCurrentTime_Click;
            this.btnStaffMain.Click += this.btnStaffMain_Click;
            this.btnChairMain.Click += this.btnChairMain_Click;
            this.btnChairMainCancel.Click += this.btnChairCancel_Click;
            this.btnDogMain.Click += this.btnDogMain_Click;
            this.btnDogSub1.Click += this.btnDogSub1_Click;
            this.btnDogSub2.Click += this.btnDogSub2_Click;
            this.picKupon.MouseEnter += this.picKupon_MouseEnter;
            this.picKupon.MouseLeave += this.picKupon_MouseLeave;
            this.pnlKupon.MouseLeave += this.pnlKupon_MouseLeave;
            this.tmKupon.Tick += this.tmKupon_Tick;
            this.btnComing.Click += this.btnComing_Click;
            this.cmbComingHour.SelectedIndexChanged += this.cmbComingHour_SelectedIndexChanged;
            this.cmbComingMinute.SelectedIndexChanged += this.cmbComingMinute_SelectedIndexChanged;
            this.rdoNew.Click += this.rdoNew_Click;
            this.rdoExisting.CheckedChanged += this.rdoExisting_CheckedChanged;
            this.btnCustomerInfo.Click += this.btnF1_Click;
            this.btnPayment.Click += this.btnF2_Click;
            this.btnRsvReg.Click += this.btnF3_Click;
            this.btnIntroducer.Click += this.btnF4_Click;
            this.btnRsvCancel.Click += this.btnF5_Click;
            this.btnKarte.Click += this.btnKarte_Click;
            this.btnComingHistory.Click += this.btnF7_Click;
            this.btnClose.Click += this.btnF8_Click;
            this.btnWebYInfo.Click += this.btnWebYInfo_Click;
            this.btnPrepaidZan.Click += this.btnPrepaidZan_Click;
            this.btnTodayComingList.Click += this.btnTodayComingList_Click;
            this.btnRsvBan.Click += this.btnRsvBan_Click;
            this.btnUsedCheck.Click += this.btnUsedCheck_Click;
            this.btnAppCode.Click += this.btnAppCode_Click;
            this.button4.Click += this.button4_Click;
            this.btnComingHistoryPrint.Click += this.btnComingHistoryPrint_Click;
            foreach (Button b in new[] { btnStaffSub1Cancel, btnStaffSub2Cancel, btnStaffSub3Cancel, btnStaffSub4Cancel, btnStaffSub5Cancel }) b.Click += this.btnStaffSubCancel_Click;
            foreach (Button b in new[] { btnChairSub1Cancel, btnChairSub2Cancel, btnChairSub3Cancel, btnChairSub4Cancel, btnChairSub5Cancel }) b.Click += this.btnChairCancel_Click;
            this.btnStaffSub1.Click += this.btnStaffSub1_Click; this.btnStaffSub2.Click += this.btnStaffSub2_Click; this.btnStaffSub3.Click += this.btnStaffSub3_Click;
            this.btnStaffSub4.Click += this.btnStaffSub4_Click; this.btnStaffSub5.Click += this.btnStaffSub5_Click;
            this.btnChairSub1.Click += this.btnChairSub1_Click; this.btnChairSub2.Click += this.btnChairSub2_Click; this.btnChairSub3.Click += this.btnChairSub3_Click;
            this.btnChairSub4.Click += this.btnChairSub4_Click; this.btnChairSub5.Click += this.btnChairSub5_Click;
            this.btnNextSub1.Click += this.btnNextSub1_Click; this.btnNextSub2.Click += this.btnNextSub2_Click; this.btnNextSub3.Click += this.btnNextSub3_Click;
            this.btnNextSub4.Click += this.btnNextSub4_Click; this.btnNextSub5.Click += this.btnNextSub5_Click;
            this.btnDate.Click += this.btnDate_Click;
            this.cldRsvDate.ClickDate += this.cldRsvDate_ClickDate;
            foreach (Button b in new[] { btnMenuMain, btnMenuSub1, btnMenuSub2, btnMenuSub3, btnMenuSub4, btnMenuSub5 }) b.Click += this.btnMenu_Click;
            foreach (Button b in new[] { btnMenuSub1Cancel, btnMenuSub2Cancel, btnMenuSub3Cancel, btnMenuSub4Cancel, btnMenuSub5Cancel }) b.Click += this.btnMenuSubCancel_Click;
            this.btnMenuDetail.Click += this.btnMenuDetail_Click;
            this.btnRepair.Click += this.btnRepair_Click;
            this.btnIntroducerSearch.Click += this.btnIntroducerSearch_Click;
            foreach (Button b in new[] { btnDogSub3, btnDogSub4, btnDogSub5 }) b.Click += this.btnDogSub_Click;
            foreach (RadioButton r in new[] { rdoGenderAllMain, rdoGenderWomanMain, rdoGenderManMain, rdoGenderAllSub1, rdoGenderWomanSub1, rdoGenderManSub1,
                rdoGenderAllSub2, rdoGenderWomanSub2, rdoGenderManSub2, rdoGenderAllSub3, rdoGenderWomanSub3, rdoGenderManSub3,
                rdoGenderAllSub4, rdoGenderWomanSub4, rdoGenderManSub4, rdoGenderAllSub5, rdoGenderWomanSub5, rdoGenderManSub5 }) r.CheckedChanged += this.rdoGender_CheckedChanged;
            foreach (TextBox t in new[] { txtTimeMain, txtTimeSub1, txtTimeSub2, txtTimeSub3, txtTimeSub4, txtTimeSub5 })
            {
                t.Click += this.txtTime_Click; t.Enter += this.txtTime_Enter; t.Leave += this.txtTime_Leave; t.KeyPress += this.txtTime_KeyPress;
            }
            this.ResumeLayout(false);
        }

        private static T Add<T>(Control parent, T c, string text = "") where T : Control
        {
            c.Text = text;
            parent.Controls.Add(c);
            // 後から置く項目を手前に（タブページは並び順のまま）
            if (!(c is TabPage)) c.BringToFront();
            return c;
        }

        /// <summary>項目名</summary>
        private static Label Cap(Control parent, string text)
        {
            Label l = Add(parent, new Label(), text);
            l.BackColor = CapColor;
            l.BorderStyle = BorderStyle.FixedSingle;
            l.TextAlign = ContentAlignment.MiddleCenter;
            return l;
        }

        /// <summary>入力欄の枠（後から置く項目より後ろ）</summary>
        private static Label Box(Control parent, string text = "")
        {
            Label l = Add(parent, new Label(), text);
            l.BackColor = Color.White;
            l.BorderStyle = BorderStyle.FixedSingle;
            l.TextAlign = ContentAlignment.MiddleLeft;
            l.SendToBack();
            return l;
        }

        /// <summary>枠の中の表示</summary>
        private static Label Lbl(Control parent, string text = "")
        {
            Label l = Add(parent, new Label(), text);
            l.BackColor = Color.White;
            l.TextAlign = ContentAlignment.MiddleLeft;
            return l;
        }

        private static ComboBox List(Control parent, bool editable)
        {
            ComboBox c = Add(parent, new ComboBox());
            c.DropDownStyle = editable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            return c;
        }

        private static T Memo<T>(Control parent, T t) where T : TextBox
        {
            Add(parent, t).Multiline = true;
            return t;
        }

        private static DataGridView Grid(Control parent)
        {
            DataGridView g = Add(parent, new DataGridView());
            g.AutoGenerateColumns = false;
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.ReadOnly = true;
            g.RowHeadersVisible = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.BackgroundColor = Color.White;
            return g;
        }

        private static DataGridViewTextBoxColumn Col(string header)
        {
            return new DataGridViewTextBoxColumn { HeaderText = header, Width = 60 };
        }
    }
}
