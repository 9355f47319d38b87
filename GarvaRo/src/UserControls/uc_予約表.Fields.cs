/*
 * Holds the state of the uc_予約表 user control, which derives from uc_ベース用. The state covers
 * designer-created controls, lists of staff, reservation and label objects, drag-and-move values,
 * layout and display settings, color tables for statuses and icons, and the menu and staff choices
 * of a reservation being registered. Only two members run code here. The constructor calls
 * InitializeComponent, and ProcessCmdKey turns most function keys into clicks on the matching btnF
 * buttons. A SendMessage import and the WM_SETREDRAW constant let painting of a window be paused
 * and resumed through the Win32 API. Field initializers run before the constructor body, so the
 * lists, colors and flags below already hold their starting values when InitializeComponent runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1SplitContainer;
using PosSdkV2;
using GarvaRo.UserControls;
using GarvaRo.Forms;
using System.Drawing;
using CyroTix.Win.Control;
using StandardHelper;
using System.Net.Sockets;
using C1.Win.C1Chart;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Label = System.Windows.Forms.Label;

///<summary>
/// サロン予約表 
///</summary>
namespace GarvaRo.UserControls
{
    ///<summary>
    /// サロン予約表 
    ///</summary>
    public partial class uc_予約表 : uc_ベース用
    {
        /// <summary>
        /// Starts null and nothing here assigns it, so any code that draws or disposes this bitmap
        /// has to check for null first.
        /// </summary>
        private Bitmap p_BitmapPreview = null;

        /// <summary>
        /// Both properties are expression-bodied, so MapPath runs again on every read instead of
        /// once. The two paths differ only in the plain versus the (x86) Program Files folder.
        /// </summary>
        static string p_FileName1 => GarvaRo.Classes.Utility.MapPath("C:\\Program Files\\Microsoft Point Of Service");
        static string p_FileName2 => GarvaRo.Classes.Utility.MapPath("C:\\Program Files (x86)\\Microsoft Point Of Service");

        /// <summary>
        /// Both lists are created empty with the instance, so code that reads them before any data
        /// is loaded gets an empty list, not null.
        /// </summary>
        List<StaffInfo> StaffInfoList = new List<StaffInfo>();
        List<RsvInfo> RsvInfoList = new List<RsvInfo>();

        /// <summary>
        /// These four label lists also start empty and belong to the instance, so each uc_予約表 keeps
        /// its own set of label controls.
        /// </summary>
        List<Label> TimeList = new List<Label>();
        List<Label> TimeList_Yoyakusu = new List<Label>();
        List<LabelNoHit> StaffBorderList = new List<LabelNoHit>();
        List<LabelNoHit> ShiftList = new List<LabelNoHit>();

        //予約移動用
        PanelNoHit pnlMove;

        Task t = null;

        //カスタムコントロール
        /// <summary>
        /// Both forms start null and are created only when needed. Check for null before using
        /// either one.
        /// </summary>
        GarvaRo.Forms.fm_受信メッセージ fm受信メッセージ = null;

        //ドラッグポイント
        LabelNoHit lblRsvRegPoint_Head;
        /// <summary>
        /// Like lblRsvRegPoint_Head, the Foot, Left and Right labels have no initializer and stay
        /// null until assigned. That is unlike lblMemo and lblNowLine, which are built with the
        /// instance.
        /// </summary>
        LabelNoHit lblRsvRegPoint_Foot;
        LabelNoHit lblRsvRegPoint_Left;
        LabelNoHit lblRsvRegPoint_Right;

        //スレッドからデリゲートのインスタンスを渡すためのサンク関数
        public delegate void ControlLoadedHandler();

        /// <summary>
        /// A C# event field is null while it has no subscribers, so raise ControlLoadedEvent with
        /// ?.Invoke() or a null check. The handler takes no arguments, so subscribers receive no
        /// sender or data.
        /// </summary>
        public event ControlLoadedHandler ControlLoadedEvent;

        NoreadNotice nn = new NoreadNotice();

        /// <summary>
        /// Because this field is public static, a single value is shared by every instance of the
        /// control and by any code in the program. It is null until something assigns it.
        /// </summary>
        public static string YoyakuTourokuReturn;


        //各フォームのロード後にミスアライメントでスクロールバーが適切でない位置に
        //初期化されることを防ぐために、フォームのパーツを見えなくするためのメッセージ
        const int WM_SETREDRAW = 0xB;
        #region マネージドラッパー

        /// <summary>
        /// HandleRef keeps the owning wrapper alive for the length of the native call. Sending
        /// WM_SETREDRAW with wParam zero stops the window from repainting, and a nonzero wParam
        /// turns repainting back on. After that the window usually needs an Invalidate or Refresh
        /// to show its changes.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(HandleRef hWnd, int msg, IntPtr wParam, IntPtr lParam);

        #endregion

        /// <summary>
        /// ファンクションキー処理
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData includes any modifier keys, so Shift+F1 arrives as Keys.F1 | Keys.Shift,
            // matches no case and falls to default. Returning true marks the key as handled here,
            // so the focused child control does not get it.
            switch (keyData)
            {
                // Button.PerformClick raises Click only when the button can be selected, meaning
                // it is visible and enabled. A hidden or disabled F-key button turns its key into
                // a no-op, yet the key is still reported as handled.
                case Keys.F1:
                    btnF1.PerformClick();
                    return true;
                case Keys.F2:
                    btnF2.PerformClick();
                    return true;
                case Keys.F3:
                    btnF3.PerformClick();
                    return true;
                case Keys.F4:
                    btnF4.PerformClick();
                    return true;
                case Keys.F5:
                    btnF5.PerformClick();
                    return true;
                case Keys.F6:
                    btnF6.PerformClick();
                    return true;
                case Keys.F8:
                    btnF8.PerformClick();
                    return true;
                case Keys.F10:
                    btnF10.PerformClick();
                    return true;
                case Keys.F11:
                    btnF11.PerformClick();
                    return true;
                // F7, F9 and F12 are swallowed without a click, so btnF7, btnF9 and btnF12 cannot
                // be triggered from the keyboard through this method.
                case Keys.F7:
                case Keys.F9:
                case Keys.F12:
                    return true;
                // Every other key returns false, so this override does not treat it as handled.
                default:
                    return false;
            }
        }

        #region Designer

        /// <summary>
        /// Every designer field stays null until InitializeComponent assigns it, so none of them
        /// may be used before the constructor's call to it has finished. C1 split containers and
        /// the standard WinForms SplitContainer are both used here.
        /// </summary>
        private C1.Win.C1SplitContainer.C1SplitContainer sc1;
        private C1.Win.C1SplitContainer.C1SplitterPanel sc1Panel1;
        private C1.Win.C1SplitContainer.C1SplitterPanel sc1Panel2;
        private System.Windows.Forms.SplitContainer sc2;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel3;
        private System.Windows.Forms.TableLayoutPanel pnlFunction;
        private System.Windows.Forms.Button btnF12;
        private System.Windows.Forms.Button btnF11;
        private System.Windows.Forms.Button btnF6;
        private System.Windows.Forms.Button btnF10;
        private System.Windows.Forms.Button btnF7;
        private System.Windows.Forms.Button btnF9;
        private System.Windows.Forms.Button btnF8;
        private System.Windows.Forms.Button btnF2;
        private System.Windows.Forms.Button btnF5;
        private System.Windows.Forms.Button btnF3;
        private System.Windows.Forms.Button btnF4;
        private System.Windows.Forms.Panel pnlFrontDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblFrontDate;
        private System.Windows.Forms.Label lblTotalCount;
        private System.Windows.Forms.Label lblTotalCountTitle;
        private System.Windows.Forms.Label lblPreCount;
        private System.Windows.Forms.Label lblPreCountTitle;
        private System.Windows.Forms.Label lblComingCount;
        private System.Windows.Forms.Label lblComingCountTitle;
        private System.Windows.Forms.Label lblNoComingCount;
        private System.Windows.Forms.Panel pnlTime;
        private System.Windows.Forms.Panel pnlStaffName;
        private System.Windows.Forms.TabControl tc;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTechSale;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblTechDiscount;
        private System.Windows.Forms.Label lblTechNetSale;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlDailyReport;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label lblTotalNetSale;
        private System.Windows.Forms.Label lblTotalDiscount;
        private System.Windows.Forms.Label lblTotalSale;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblItemNetSale;
        private System.Windows.Forms.Label lblItemDiscount;
        private System.Windows.Forms.Label lblItemSale;
        private System.Windows.Forms.DataGridView dgvStaffSale;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblTechSaleTax;
        private System.Windows.Forms.Label lblTechTax;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblTotalSaleTax;
        private System.Windows.Forms.Label lblTotalTax;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblItemSaleTax;
        private System.Windows.Forms.Label lblItemTax;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label lblCountRepair;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label lblCountItem;
        private System.Windows.Forms.Label lblCountMen;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblCountWomen;
        private System.Windows.Forms.Label lblCountNew;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lblCountRsv;
        private System.Windows.Forms.Label lblCountTarget;
        private System.Windows.Forms.Label lblCountTotal;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblPrepaidTitle;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label lblPrepaid;
        private System.Windows.Forms.Label lblCard;
        private System.Windows.Forms.Label lblCash;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label lblCountItem1;
        private System.Windows.Forms.Label lblTechName5;
        private System.Windows.Forms.Label lblTechName4;
        private System.Windows.Forms.Label lblCountTech5;
        private System.Windows.Forms.Label lblCountTech4;
        private System.Windows.Forms.Label lblTechName3;
        private System.Windows.Forms.Label lblTechName2;
        private System.Windows.Forms.Label lblTechName1;
        private System.Windows.Forms.Label lblCountTech3;
        private System.Windows.Forms.Label lblCountTech2;
        private System.Windows.Forms.Label lblCountTech1;
        private System.Windows.Forms.DataGridView dgvRsvList;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.SplitContainer sc3;
        private C1SplitContainer sc4;
        private C1SplitterPanel sc4Panel1;
        private C1SplitterPanel sc4Panel2;
        private System.Windows.Forms.Label lblVisibleFalse2;
        /// <summary>
        /// tmComment, tmRefresh and tmCTI are System.Windows.Forms.Timer instances. They raise Tick
        /// on the UI thread, so their handlers can touch the controls of this class without Invoke.
        /// </summary>
        private System.Windows.Forms.Timer tmComment;
        private System.Windows.Forms.Panel pnlMemo;
        private System.Windows.Forms.Label lblClosedCountTitle;
        private System.Windows.Forms.Label lblClosedCount;
        private System.Windows.Forms.Button btnF1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// The reservation date appears in both a DateTimePicker and a MonthCalendarM (cldRsvDate),
        /// and the two are separate controls.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpReservationDate;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblCountCash;
        private System.Windows.Forms.Label lblCountCard;
        private System.Windows.Forms.Label lblCountPrepaid;
        private System.Windows.Forms.Timer tmRefresh;
        private C1.Win.C1Input.C1Button cmd_表示装置クリア;
        private System.Windows.Forms.Label lblNetworkError;
        private System.Windows.Forms.Timer tmCTI;
        private System.Windows.Forms.Label lblWaiting;
        /// <summary>
        /// The scroll bars are standalone HScrollBar and VScrollBar controls, not the built-in
        /// scrolling of a panel, so their Value has to be set and read explicitly.
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBar;
        private System.Windows.Forms.Panel pnlDgv;
        private System.Windows.Forms.Panel pnlName;
        private System.Windows.Forms.VScrollBar vScrollBar;
        private System.Windows.Forms.Button btnPrevDate;
        private System.Windows.Forms.Button btnNextDate;
        private System.Windows.Forms.Button btnFrontDate;
        private System.Windows.Forms.RadioButton rdoCopy;
        private System.Windows.Forms.RadioButton rdoRegist;
        private System.Windows.Forms.Button btnAllDisp;
        private System.Windows.Forms.DataGridView dgvStaffSaleTotal;
        private System.Windows.Forms.Label lblCancelUnreadCount;
        private System.Windows.Forms.Label lblCancelUnreadTitle;
        private System.Windows.Forms.Label lblTotalUnreadCount;
        private System.Windows.Forms.Label lblTotalUnreadTitle;
        private System.Windows.Forms.Label lblTodayUnreadCount;
        private System.Windows.Forms.Label lblTodayUnreadTitle;
        private System.Windows.Forms.Panel pnlStateSpace;
        private System.Windows.Forms.Label lblNoComingCountTitle;
        private System.Windows.Forms.Label lblNoComingCountFrame;
        private System.Windows.Forms.Label lblPreCountFrame;
        private System.Windows.Forms.Label lblComingCountFrame;
        private System.Windows.Forms.Label lblTotalCountFrame;
        private System.Windows.Forms.Label lblClosedCountFrame;
        private System.Windows.Forms.Label lblCancelUnreadFlame;
        private System.Windows.Forms.Label lblTotalUnreadFlame;
        private System.Windows.Forms.Label lblTodayUnreadFlame;
        private System.Windows.Forms.Button btnRefresh;
        private MonthCalendarM cldRsvDate;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Button btnDate;
        private System.Windows.Forms.Label lblCldControl;
        private System.Windows.Forms.Panel pnlPerson;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label lblPerson;
        private System.Windows.Forms.Panel pnlStateWeb;
        private System.Windows.Forms.Panel pnlState;
        private System.Windows.Forms.Panel pnlHeaderSale;
        private System.Windows.Forms.Label lblHeaderSaleTotal;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lblHeaderSaleUnit;
        #endregion

        #region 表示用_未使用領域

        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Timer tmCommentClose;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.Label lblTimeUnderLine;
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabPage tabPage4;
        private C1.Win.C1SplitContainer.C1SplitContainer c1SplitContainer1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel1;
        private System.Windows.Forms.DataGridView dgvNotice;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Each grid column is also a field, so code can refer to a column object directly instead
        /// of looking it up by name in the Columns collection.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 登録コード;
        private System.Windows.Forms.DataGridViewTextBoxColumn 行No;
        private System.Windows.Forms.DataGridViewTextBoxColumn 重要;
        private System.Windows.Forms.DataGridViewTextBoxColumn 受信日;
        private System.Windows.Forms.DataGridViewTextBoxColumn タイトル;
        private System.Windows.Forms.Label lblWait;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 表示順;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column50;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column51;
        private System.Windows.Forms.DataGridViewTextBoxColumn 予約コード;
        private System.Windows.Forms.DataGridViewTextBoxColumn 時間;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顧客名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 担当者;
        private System.Windows.Forms.DataGridViewTextBoxColumn コメント;
        #endregion

        /// <summary>
        /// gotoKaikei starts true. CTICusCode and CTITel start as empty strings rather than null,
        /// so string.IsNullOrEmpty and comparison with "" both treat them as unset.
        /// </summary>
        bool gotoKaikei = true;
        string CTICusCode = "";
        string CTITel = "";

        string strYoyakuNarabi = "";        //予約並び

        bool bSeibetumust    = false;

        /// <summary>
        /// Both comment and shift display flags start false.
        /// </summary>
        bool bDispComment = false;
        bool bDispShift = false;

        /// <summary>
        /// bAutoMove and bRsvStaffOverlap start false, and the three integer settings all start at
        /// 1. Under their own comments, 1 means the display starts at the current time, staff with
        /// a photo setting come first, and the staff member who booked first is shown first.
        /// Because these are public fields, any holder of the control can change them, and no range
        /// is checked on them here.
        /// </summary>
        public bool bAutoMove = false;
        public int iStartTime = 1;  //1:現在時刻より表示開始 2:営業開始時間より表示開始
        public int iStaffDispStart = 1; //1:写真設定があるスタッフから先に表示 2:セット順より表示
        public int iStaffOverlap = 1;   //0:重複表示しない 1:先に予約を入れたスタッフを先に表示
        public bool bRsvStaffOverlap = false;
        //移動情報
        public string strMoveRsvCode = ""; //予約コード
        /// <summary>
        /// The move values start at zero or an empty string. The strMoved* members hold shift times
        /// and the date as text, so they have to be parsed before any time arithmetic.
        /// </summary>
        public int iMovedTop = 0;
        public int iMovedLeft = 0;
        public int iTimeCount = 0;
        public string strMovedStaffCode = "";   //移動前のスタッフCD
        public string strMovedStaffName = "";   //移動前のスタッフ名
        public string strMovedStaffGender = ""; //移動前のスタッフ性別
        public string strMovedStaffShiftS = ""; //移動前の開始時刻
        public string strMovedStaffShiftE = ""; //移動前の終了時刻
        public string strMovedDate = ""; //移動前の開始日

        bool bAsmobiUse = false; //かんざし連携

        /// <summary>
        /// rInfoExtend is created with the instance, so it is never null even while bExtendFlg is
        /// false.
        /// </summary>
        bool bExtendFlg = false;
        RsvInfo rInfoExtend = new RsvInfo();

        /// <summary>
        /// iMouseDownX and iMouseDownY start at -1 rather than 0, which keeps the unset state apart
        /// from a press at coordinate 0. strMouseDownRsvCode starts as an empty string.
        /// </summary>
        int iPanelSize = 0;
        int iMouseDownX = -1;
        int iMouseDownY = -1;
        string strMouseDownRsvCode = "";

        bool overFlg = false;

        int iSubStaffCount = 2;
        /// <summary>
        /// bCancelWait, bScrollPoint and bDragDropUpdateCheck all start false.
        /// </summary>
        private bool bCancelWait = false;

        private bool bScrollPoint = false;



        bool bDragDropUpdateCheck = false;

        /// <summary>
        /// 予約表を左詰めで表示するための基準時刻
        /// </summary>
        string strMinTime = "";

        /// <summary>
        /// 予約表を左詰めで表示するための基準予約コード
        /// </summary>
        string strMinTimeRsvCode = "";

        /// <summary>
        /// 時間単位
        /// </summary>
        int iSplitMinute = 15;

        ///<summary>
        /// 予約表の描画設定
        /// </summary>
        int iRsvHeight = 40;
        /// <summary>
        /// iRsvWidth, iStaffFrame and iMessageDisp belong to the drawing settings listed under
        /// iRsvHeight, with defaults of 150, 1 and 1.
        /// </summary>
        int iRsvWidth = 150;
        int iStaffFrame = 1;
        int iMessageDisp = 1;



        ///<summary>
        /// PanelTimeの位置調整、OpenTimeが00:00以後の時に設定する
        /// </summary>
        int iOpenTime = 0;

        ///<summary>
        /// 開始時間
        /// </summary>
        int iStartHour = 0;

        ///<summary>
        /// メモ
        /// </summary>
        LabelNoHit lblMemo = new LabelNoHit();

        ///<summary>
        /// コメント表示
        /// </summary>
        Label lblRsvCommentDisp = null;

        ///<summary>
        /// 現在時刻ライン
        /// </summary>
        LabelNoHit lblNowLine = new LabelNoHit();
        /// <summary>
        /// lblNowLine and lblNowLine2 are built with the instance, so they exist before any code
        /// sizes them or adds them to a container.
        /// </summary>
        LabelNoHit lblNowLine2 = new LabelNoHit();

        /// <summary>
        /// bRefreshFlg is public and starts true.
        /// </summary>
        public bool bRefreshFlg = true;

        /// <summary>
        /// System.Drawing.Font takes its size as a float, so this value and ICON_FONT_SIZE can be
        /// passed straight to a Font constructor.
        /// </summary>
        private float GUEST_NAME_FONT_SIZE = 8;
        #region 表示色

        /// <summary>
        /// DateTime.Now is read once, when the control is constructed, not on each use. dtDispDate
        /// therefore holds that moment, including the time of day, until something reassigns it.
        /// </summary>
        DateTime dtDispDate = DateTime.Now;
        /// <summary>
        /// 欠勤, 特別休, 季節休, 休職 and 退職 all use DarkGray, so the color alone cannot tell those statuses
        /// apart on screen.
        /// </summary>
        System.Drawing.Color COLOR_定休日 = System.Drawing.Color.RosyBrown;
        System.Drawing.Color COLOR_欠勤 = System.Drawing.Color.DarkGray;
        System.Drawing.Color COLOR_有休 = System.Drawing.Color.SkyBlue;
        System.Drawing.Color COLOR_月1_2 = System.Drawing.Color.LightSkyBlue;
        System.Drawing.Color COLOR_出張 = System.Drawing.Color.FromArgb(255, 204, 102);
        System.Drawing.Color COLOR_公休 = System.Drawing.Color.MediumAquamarine;
        System.Drawing.Color COLOR_特別休 = System.Drawing.Color.DarkGray;
        System.Drawing.Color COLOR_季節休 = System.Drawing.Color.DarkGray;
        System.Drawing.Color COLOR_休職 = System.Drawing.Color.DarkGray;
        System.Drawing.Color COLOR_退職 = System.Drawing.Color.DarkGray;
        /// <summary>
        /// FromArgb with three arguments sets alpha to 255, so these custom colors are fully
        /// opaque, just like the named colors.
        /// </summary>
        System.Drawing.Color COLOR_シフト外 = System.Drawing.Color.FromArgb(220, 220, 200);
        System.Drawing.Color COLOR_サロンボード外 = System.Drawing.Color.FromArgb(204, 245, 255);

        /// <summary>
        /// The four reservation-list colors are separate fields, so changing one recolors only that
        /// status.
        /// </summary>
        System.Drawing.Color COLOR_予約一覧_未来店 = System.Drawing.Color.White;
        System.Drawing.Color COLOR_予約一覧_来店中 = System.Drawing.Color.LightSkyBlue;
        System.Drawing.Color COLOR_予約一覧_仮登録 = System.Drawing.Color.FromArgb(255, 192, 128);
        System.Drawing.Color COLOR_予約一覧_退店済 = System.Drawing.Color.Silver;
        #endregion


        #region アイコン
        /// <summary>
        /// ICON_FONT_SIZE is 9, one point larger than GUEST_NAME_FONT_SIZE.
        /// </summary>
        float ICON_FONT_SIZE = 9;

        /// <summary>
        /// Each icon has a background color paired with a text color. Dark backgrounds such as
        /// HotPink, DodgerBlue and Blue take White text, and light ones such as Gold or the pale
        /// yellow of 会 take the near-black (30,30,30). Any new icon should follow the same pairing
        /// to stay readable.
        /// </summary>
        System.Drawing.Color ICON_COLOR_女 = System.Drawing.Color.HotPink;
        System.Drawing.Color ICON_COLOR_FONT_女 = System.Drawing.Color.White;

        System.Drawing.Color ICON_COLOR_男 = System.Drawing.Color.DodgerBlue;
        System.Drawing.Color ICON_COLOR_FONT_男 = System.Drawing.Color.White;

        System.Drawing.Color ICON_COLOR_予 = System.Drawing.Color.MediumOrchid;
        System.Drawing.Color ICON_COLOR_FONT_予 = System.Drawing.Color.White;

        System.Drawing.Color ICON_COLOR_会 = System.Drawing.Color.FromArgb(255, 255, 132);
        System.Drawing.Color ICON_COLOR_FONT_会 = System.Drawing.Color.FromArgb(30, 30, 30);

        System.Drawing.Color ICON_COLOR_会_BEST入会 = System.Drawing.Color.FromArgb(170, 255, 170);
        System.Drawing.Color ICON_COLOR_FONT_会_BEST入会 = System.Drawing.Color.FromArgb(30, 30, 30);

        System.Drawing.Color ICON_COLOR_会_BEST更新 = System.Drawing.Color.FromArgb(255, 102, 129);
        System.Drawing.Color ICON_COLOR_FONT_会_BEST更新 = System.Drawing.Color.FromArgb(30, 30, 30);

        System.Drawing.Color ICON_COLOR_早 = System.Drawing.Color.FromArgb(30, 255, 255);
        System.Drawing.Color ICON_COLOR_FONT_早 = System.Drawing.Color.FromArgb(30, 30, 30);

        System.Drawing.Color ICON_COLOR_コ = System.Drawing.Color.FromArgb(0, 110, 50);
        System.Drawing.Color ICON_COLOR_FONT_コ = System.Drawing.Color.White;

        System.Drawing.Color ICON_COLOR_既 = System.Drawing.Color.LightSeaGreen;
        System.Drawing.Color ICON_COLOR_FONT_既 = System.Drawing.Color.White;

        System.Drawing.Color ICON_COLOR_未 = System.Drawing.Color.Blue;
        System.Drawing.Color ICON_COLOR_FONT_未 = System.Drawing.Color.White;

        System.Drawing.Color ICON_COLOR_誕 = System.Drawing.Color.Gold;
        System.Drawing.Color ICON_COLOR_FONT_誕 = System.Drawing.Color.FromArgb(30, 30, 30);

        /// <summary>
        /// Every icon display flag and p_RsvMenuDisp start true, so all icons and reservation menus
        /// show until something turns them off.
        /// </summary>
        bool p_IconDisp_Gender = true;
        bool p_IconDisp_Rsv = true; //画面のデフォ指名表示用予
        bool p_IconDisp_Asmobi = true;
        bool p_IconDisp_Early = true;
        bool p_IconDisp_Comment = true;
        bool p_IconDisp_Read = true;
        bool p_IconDisp_Birth = true;
        bool p_RsvMenuDisp = true;   //予約のメニュー表示/非表示切り替え
        #endregion


        #region 指名表示色
        /// <summary>
        /// Each DORRIRIA category has an _上 and a _下 color, and the _上 color is the lighter of the
        /// two. For example, 新規指名未来店 goes from (100,200,255) on top to (60,140,255) below.
        /// </summary>
        System.Drawing.Color DORRIRIA_COLOR_新規指名未来店_上 = System.Drawing.Color.FromArgb(100, 200, 255);
        System.Drawing.Color DORRIRIA_COLOR_新規指名未来店_下 = System.Drawing.Color.FromArgb(60, 140, 255);
        System.Drawing.Color DORRIRIA_COLOR_新規フリー未来店_上 = System.Drawing.Color.FromArgb(255, 110, 110);
        System.Drawing.Color DORRIRIA_COLOR_新規フリー未来店_下 = System.Drawing.Color.Red;
        System.Drawing.Color DORRIRIA_COLOR_準既存指名未来店_上 = System.Drawing.Color.FromArgb(240, 210, 255);
        System.Drawing.Color DORRIRIA_COLOR_準既存指名未来店_下 = System.Drawing.Color.FromArgb(170, 140, 255);
        System.Drawing.Color DORRIRIA_COLOR_準既存フリー未来店_上 = System.Drawing.Color.FromArgb(230, 80, 255);
        System.Drawing.Color DORRIRIA_COLOR_準既存フリー未来店_下 = System.Drawing.Color.FromArgb(160, 40, 200);
        System.Drawing.Color DORRIRIA_COLOR_既存指名未来店_上 = System.Drawing.Color.FromArgb(210, 255, 190);
        System.Drawing.Color DORRIRIA_COLOR_既存指名未来店_下 = System.Drawing.Color.FromArgb(90, 230, 90);
        System.Drawing.Color DORRIRIA_COLOR_既存フリー未来店_上 = System.Drawing.Color.FromArgb(0, 200, 80);
        System.Drawing.Color DORRIRIA_COLOR_既存フリー未来店_下 = System.Drawing.Color.FromArgb(0, 150, 80);
        System.Drawing.Color DORRIRIA_COLOR_指名来店_上 = System.Drawing.Color.FromArgb(255, 190, 190);
        System.Drawing.Color DORRIRIA_COLOR_指名来店_下 = System.Drawing.Color.FromArgb(255, 120, 120);
        System.Drawing.Color DORRIRIA_COLOR_フリー来店_上 = System.Drawing.Color.FromArgb(255, 250, 70);
        System.Drawing.Color DORRIRIA_COLOR_フリー来店_下 = System.Drawing.Color.FromArgb(255, 210, 10);
 
        #endregion

        //マルチ表示制御用
        DateTime dtRefreshMultiCtl = new DateTime();

        int iPersonDispDay = 7; //来店人数表示日数デフォ7日

        // スクロールバー　Scroll値の保存
        int iScrollBarTop = -1;
        /// <summary>
        /// Both saved scroll values start at -1, which is below a ScrollBar's default Minimum of 0.
        /// A -1 therefore cannot be mistaken for a saved position unless Minimum is changed.
        /// </summary>
        int iScrollBarLeft = -1;

        /// <summary>
        /// 予約登録のメニューエリア1
        /// </summary>
        private string RsvReg_ComingIncentiveCode = "";//来店インセンティブ
        /// <summary>
        /// RsvReg_ComingIncentiveCode and RsvReg_ReceptionCode start as empty strings, meaning
        /// nothing has been chosen yet.
        /// </summary>
        private string RsvReg_ReceptionCode = "";//受付方法
        /// <summary>
        /// The menu slots Main and Sub1 to Sub5 each have Code, Name, Time and Disp lists. The
        /// entries at one index describe the same item only if code adds to all four lists of a
        /// slot together, because nothing here keeps their lengths equal.
        /// </summary>
        private List<string> RsvReg_MenuMainCode = new List<string>();//コース
        private List<string> RsvReg_MenuSub1Code = new List<string>();//メインメニュー
        private List<string> RsvReg_MenuSub2Code = new List<string>();//追加メニュー
        private List<string> RsvReg_MenuSub3Code = new List<string>();//追加メニュー
        private List<string> RsvReg_MenuSub4Code = new List<string>();//追加メニュー
        private List<string> RsvReg_MenuSub5Code = new List<string>();//追加メニュー
        private List<string> RsvReg_MenuMainName = new List<string>();//コース
        private List<string> RsvReg_MenuSub1Name = new List<string>();//メインメニュー
        private List<string> RsvReg_MenuSub2Name = new List<string>();//追加メニュー
        private List<string> RsvReg_MenuSub3Name = new List<string>();//追加メニュー
        private List<string> RsvReg_MenuSub4Name = new List<string>();//追加メニュー
        private List<string> RsvReg_MenuSub5Name = new List<string>();//追加メニュー
        /// <summary>
        /// The Time lists hold integers, not strings, so they can be added up without parsing.
        /// </summary>
        private List<int> RsvReg_MenuMainTime = new List<int>();//コース
        private List<int> RsvReg_MenuSub1Time = new List<int>();//メインメニュー
        private List<int> RsvReg_MenuSub2Time = new List<int>();//追加メニュー
        private List<int> RsvReg_MenuSub3Time = new List<int>();//追加メニュー
        private List<int> RsvReg_MenuSub4Time = new List<int>();//追加メニュー
        private List<int> RsvReg_MenuSub5Time = new List<int>();//追加メニュー
        
        private List<string> RsvReg_MenuMainDisp = new List<string>();//コーステキスト表示
        private List<string> RsvReg_MenuSub1Disp = new List<string>();//メインテキスト表示
        private List<string> RsvReg_MenuSub2Disp = new List<string>();//追加テキスト表示
        private List<string> RsvReg_MenuSub3Disp = new List<string>();//追加テキスト表示
        private List<string> RsvReg_MenuSub4Disp = new List<string>();//追加テキスト表示
        private List<string> RsvReg_MenuSub5Disp = new List<string>();//追加テキスト表示

        /// <summary>
        /// RsvReg_MenuDetailCode is a single list that is separate from the per-slot lists, and it
        /// starts empty.
        /// </summary>
        private List<string> RsvReg_MenuDetailCode = new List<string>(); //詳細メニュー情報

        /// <summary>
        /// RsvReg_StaffMainCode and RsvReg_StaffSub1Code to RsvReg_StaffSub5Code give one staff
        /// code for each of the six menu slots. Each starts as an empty string.
        /// </summary>
        private string RsvReg_StaffMainCode = "";   //担当者
        private string RsvReg_StaffSub1Code = "";
        private string RsvReg_StaffSub2Code = "";
        private string RsvReg_StaffSub3Code = "";
        private string RsvReg_StaffSub4Code = "";
        private string RsvReg_StaffSub5Code = "";

        /// <summary>
        /// 予約登録 空きなし画面チェック項目：予約日
        /// </summary>
        string RsvRegCheckRsvDate = "";

        /// <summary>
        /// 予約登録 空きなし画面チェック項目：メインスタッフコード
        /// </summary>
        string RsvRegCheckStaffCodeMain = "";

        /// <summary>
        /// 予約登録 空きなし画面チェック項目：予約開始時
        /// </summary>
        string RsvRegCheckRsvHourMain = "";

        /// <summary>
        /// 予約登録 空きなし画面チェック項目：予約開始分
        /// </summary>
        string RsvRegCheckRsvMinuteMain = "";

        /// <summary>
        /// 予約登録 空きなし画面チェック項目：施術時間
        /// </summary>
        string RsvRegCheckTimeMain = "";


        #region DGV自動更新用
        /// <summary>
        /// isRaiten starts true.
        /// </summary>
        private bool isRaiten = true;

        #endregion

        /// <summary>
        /// The base uc_ベース用 constructor and every field initializer run before this body.
        /// InitializeComponent then creates the designer controls, so they are null until it
        /// returns.
        /// </summary>
        public uc_予約表()
        {
            InitializeComponent();
        }
    }
}
