/*
 * Loads the appointment-board options from INI keys into radio buttons, check boxes, a numeric box
 * and two combo boxes, and writes them back as fixed code strings when saved. The constructor
 * reads every key once and picks a control state for each, falling back when the stored text is
 * unknown. It also shows, hides or shifts rows according to GetHensuData flags, g_TreatKind and
 * the count of bookable staff in 従業者マスタ. IniDataRegist, called only from btnYes_Click, rebuilds
 * each key from the controls; the default staff code is the one value it takes from a field,
 * p_ChariTanCd, which the select and clear buttons change. Saving also reaches beyond the file:
 * the slot length goes to 変数テーブル and SetHensuData, and the display kind goes to
 * Classes.Global.TableKind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace GarvaRo.Forms
{
    /// <summary>
    /// Settings screen for the appointment board. Every choice is a string in the INIT section of
    /// Astaff2.ini under g_IniFilePath. The INI is written only when 登録 is pressed; 閉じる discards
    /// the changes.
    /// </summary>
    public class fm_予約表設定 : fm_ベース用フォーム
    {
        /// <summary>
        /// pnl holds every setting row and both buttons. The constructor centres it inside the
        /// form, which is itself stretched over the screen's working area, so pnl's designer
        /// Location is replaced on every load.
        /// </summary>
        private System.Windows.Forms.Panel pnl;
        private System.Windows.Forms.RadioButton rdoWidthBig;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.RadioButton rdoWidthNormal;
        private System.Windows.Forms.Label lblStaffFrame;
        private System.Windows.Forms.Panel pnlSize;
        private System.Windows.Forms.Panel pnlStaffFrame;
        private System.Windows.Forms.RadioButton rdoStaffFrameAuto;
        private System.Windows.Forms.RadioButton rdoStaffFrameAll;
        private System.Windows.Forms.RadioButton rdoStaffFrameMin;
        private System.Windows.Forms.Panel pnlSplitMinute;
        private System.Windows.Forms.RadioButton rdoSplitMinute30;
        private System.Windows.Forms.RadioButton rdoSplitMinute15;
        private System.Windows.Forms.RadioButton rdoSplitMinute20;
        private System.Windows.Forms.Label lblSplitMinute;
        private System.Windows.Forms.RadioButton rdoMoveMsgOn;
        private System.Windows.Forms.RadioButton rdoMoveMsgOff;
        private System.Windows.Forms.RadioButton rdoMoveMsgNominate;
        private System.Windows.Forms.Label lblMoveMsg;
        private System.Windows.Forms.Panel pnlMoveMsg;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Panel pnlAutoAdjust;
        private System.Windows.Forms.RadioButton rdoAutoAdjustOn;
        private System.Windows.Forms.RadioButton rdoAutoAdjustOff;
        private System.Windows.Forms.Label lblAutoAdjust;
        private System.Windows.Forms.Panel pnlDispPosition;
        private System.Windows.Forms.Label lblDispPosition;
        private System.Windows.Forms.Panel pnlOverlap;
        private System.Windows.Forms.RadioButton rdoOverlapOff;
        private System.Windows.Forms.RadioButton rdoOverlapOn;
        private System.Windows.Forms.RadioButton rdoOverlapWarning;
        private System.Windows.Forms.Label lblOverlap;
        private System.Windows.Forms.Panel pnlStartTime;
        private System.Windows.Forms.RadioButton rdoStartTime3;
        private System.Windows.Forms.RadioButton rdoStartTime1;
        private System.Windows.Forms.RadioButton rdoStartTime2;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label lblDispPositionUnit;
        /// <summary>
        /// The designer gives this box no items. The constructor clears it and adds one numbered
        /// item per bookable staff row, so how many positions it offers follows the current
        /// contents of 従業者マスタ.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbDispPosition;
        private System.Windows.Forms.Panel pnlUseSub;
        private System.Windows.Forms.Label lblUseSubUnit;
        /// <summary>
        /// The designer adds the five items サブ1 to サブ5, so the indexes 0 to 4 that the constructor
        /// assigns always exist, and the save turns the selected index back into a digit from "1"
        /// to "5".
        /// </summary>
        private System.Windows.Forms.ComboBox cmbUseSub;
        private System.Windows.Forms.Label lblUseSub;
        private System.Windows.Forms.Panel pnlShiftDisp;
        private System.Windows.Forms.RadioButton rdoShiftDispOn;
        private System.Windows.Forms.RadioButton rdoShiftDispOff;
        private System.Windows.Forms.Label lblShiftDisp;
        private System.Windows.Forms.Panel pnlCommentDisp;
        private System.Windows.Forms.RadioButton rdoCommentDispOn;
        private System.Windows.Forms.RadioButton rdoCommentDispOff;
        private System.Windows.Forms.Label lblCommentDisp;
        private System.Windows.Forms.Panel pnlComingReason;
        private System.Windows.Forms.RadioButton rdoComingReasonOn;
        private System.Windows.Forms.RadioButton rdoComingReasonOff;
        private System.Windows.Forms.Label lblComingReason;
        private System.Windows.Forms.Panel pnlOverlapPermit;
        private System.Windows.Forms.RadioButton rdoOverlapPermitOn;
        private System.Windows.Forms.RadioButton rdoOverlapPermitOff;
        private System.Windows.Forms.Label lblOverlapPermit;
        private System.Windows.Forms.Panel pnlDispKind;
        private System.Windows.Forms.RadioButton rdoDispKindStaff;
        private System.Windows.Forms.Label lblDispKind;
        private System.Windows.Forms.Panel pnlNowAdjust;
        private System.Windows.Forms.Label lblNowAdjust;
        private System.Windows.Forms.Panel pnlMenWomenHope;
        private System.Windows.Forms.RadioButton rdoMenWomenHopeWarning;
        private System.Windows.Forms.RadioButton rdoMenWomenHopeOff;
        private System.Windows.Forms.Label lblMenWomenHope;
        private System.Windows.Forms.Panel pnlDefaultChairStaff;
        private System.Windows.Forms.Label lblDefaultChairStaff;
        private System.Windows.Forms.Panel pnlOrderWork;
        private System.Windows.Forms.RadioButton rdoOrderWorkOn;
        private System.Windows.Forms.RadioButton rdoOrderWorkOff;
        private System.Windows.Forms.Label lblOrderWork;
        /// <summary>
        /// Minutes saved as YoyakuTimeHosei. A blank box is set back to 0 in the Leave handler, in
        /// btnYes_Click and again in IniDataRegist, so the shown text and the saved number agree
        /// whichever path runs last.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudNowAdjust;
        private System.Windows.Forms.Label lblNowAdjustUnit;
        private System.Windows.Forms.Panel pnlReception;
        private System.Windows.Forms.RadioButton rdoReceptionOn;
        private System.Windows.Forms.RadioButton rdoReceptionOff;
        private System.Windows.Forms.Label lblReception;
        private System.Windows.Forms.Panel pnlDestination;
        private System.Windows.Forms.RadioButton btnDestinationOn;
        private System.Windows.Forms.RadioButton btnDestinationOff;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.Panel pnlCancelWait;
        private System.Windows.Forms.RadioButton CancelWaitOn;
        private System.Windows.Forms.RadioButton CancelWaitOff;
        private System.Windows.Forms.Label lblCancelWait;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Day-count choices saved in PersonDays as 7, 14, 21 or 31. On load any other stored text
        /// selects 7日間, and the next save writes "7".
        /// </summary>
        private System.Windows.Forms.RadioButton rdoPersonDays21;
        private System.Windows.Forms.RadioButton rdoPersonDays31;
        private System.Windows.Forms.RadioButton rdoPersonDays7;
        private System.Windows.Forms.RadioButton rdoPersonDays14;
        private System.Windows.Forms.Label lblPersonDays;
        private Panel panel3;
        private Label label3;
        private Panel panel2;
        private RadioButton rdoHeightSmall;
        private RadioButton rdoHeightNormal;
        private RadioButton rdoHeightBig;
        private Label label2;
        private Label label1;
        private RadioButton rdoDispKindChairYoko;
        private RadioButton rdoDispKindStaffKojin;
        private RadioButton rdoWidthSmall;
        /// <summary>
        /// Each icon setting is one check box plus one or two 13 px coloured sample labels in
        /// panel3. The constructor hides a check box together with its labels and shifts the pairs
        /// to its right as one unit, so they must move by the same amount.
        /// </summary>
        private Label lblIconWoman;
        private Label lblIconMan;
        private Label lblIconRsv;
        private Label lblIconAsmobi;
        private Label lblIconEarly;
        private Label lblIconComment;
        private Label lblIconBirth;
        private Label lblIconUnread;
        private Label lblIconRead;
        /// <summary>
        /// A checked box saves "1" and a cleared one saves "2" under its Icon key. A box hidden by
        /// a flag is still saved from its Checked state.
        /// </summary>
        private CheckBox chkIconGender;
        private CheckBox chkIconRsv;
        private CheckBox chkIconAsmobi;
        private CheckBox chkIconEarly;
        private CheckBox chkIconComment;
        private CheckBox chkIconRead;
        private CheckBox chkIconBirth;
        /// <summary>
        /// Created with the components container, so Dispose releases it along with the container.
        /// Its texts are set in the constructor, not in the designer, because the early icon's text
        /// depends on g_TreatKind.
        /// </summary>
        private ToolTip toolTip1;
        private Panel panel4;
        private RadioButton rdoRsvMenuOn;
        private RadioButton rdoRsvMenuOff;
        private Label label4;
        private Button btnDefaultChairStaffCancel;
        private Button btnDefaultChairStaff;
        private Label lblDefaultChairStaffName;
        private Panel panel5;
        private RadioButton rdoRsvDateCheckOn;
        private RadioButton rdoRsvDateCheckOff;
        private Label label5;
        private Panel panel6;
        private RadioButton rdoRsvScreenSizeNormal;
        private RadioButton rdoRsvScreenSizeWide;
        private Label label6;
        private Panel panel10;
        /// <summary>
        /// Plays the selected sound as a preview. It neither changes nor saves the selection; only
        /// 登録 writes WebRsvDLSound.
        /// </summary>
        private Button btnWebdlSoundPlay;
        private RadioButton rdoWebdlSoundOff;
        private RadioButton rdoWebdlSound3;
        private RadioButton rdoWebdlSound1;
        private RadioButton rdoWebdlSound2;
        private Label label9;
        private Panel panel9;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private Label label7;
        private Panel panel7;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private Label label8;
        private Panel panel8;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        /// <summary>
        /// These fields hold the raw INI text read for their keys, and a few reads share one field.
        /// Apart from p_ChariTanCd, IniDataRegist reads none of them and takes each value from the
        /// controls instead.
        /// </summary>
        private String p_YoyakuMinKind = "";
        private String p_RsvWidth = "";
        private String p_StaffFrame = "";
        private String p_MessageDisp = "";
        private String p_AutoMove = "";
        private String p_YoyakuStart = "";
        private String p_StaffW = "";
        private String p_StaffStart = "";
        private String p_SubUse = "";
        private String p_InStaffW = "";
        private String p_Raiten = "";
        private String p_Comment = "";
        private String p_Shift = "";
        private String p_YoyakuDisp = "";
        /// <summary>
        /// The default staff code. It is loaded from YoyakuTanCd, replaced by a pick in the
        /// master-selection dialog, emptied by the clear button, and written back as it stands on
        /// save. An empty string means no default staff.
        /// </summary>
        private String p_ChariTanCd = "";
        private String p_YoyakuNarabi = "";
        private String p_Seimust = "";
        private String p_TimeHosei = "";
        private String p_UketukeTan = "";
        private String p_Cancel = "";
        private String p_PersonDays = "";

        /// <summary>
        /// Raw text of the seven Icon keys. On load only the value "2" is acted on; every other
        /// value, including none, leaves the box checked.
        /// </summary>
        private String p_IconGender = "";
        private String p_IconRsv = "";
        private String p_IconAsmobi = "";
        private String p_IconEarly = "";
        private String p_IconComment = "";
        private String p_IconRead = "";
        private String p_IconBirth = "";

        /// <summary>
        /// Text of YoyakuMenu, RsvDateCheck, RsvScreenSize and WebRsvDLSound as last read. The save
        /// rebuilds each of these keys from its buttons rather than from these fields.
        /// </summary>
        private String p_RsvMenu = "";
        private String p_RsvDateCheck = "";
        private String p_RsvScreenSize = "";
        private String p_WebRsvDLSound = "";

        /// <summary>
        /// Null until the first preview. Each press of the preview button replaces it with a new
        /// player for the chosen file.
        /// </summary>
        private System.Media.SoundPlayer player = null;

        /// <summary>
        /// The container created first in InitializeComponent. It owns toolTip1 and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The constructor loads each INI key into its control. A value that is not recognised
        /// falls back to the option in that key's else branch.
        /// </summary>
        public fm_予約表設定()
        {
            // InitializeComponent has to come first. Everything below touches controls it creates,
            // and it wires the CheckedChanged handlers that react to the buttons this constructor
            // checks.
            InitializeComponent();
            // The form covers the primary screen's working area, and its translucent background
            // sits behind the settings panel.
            this.Top = 0;
            this.Left = 0;
            // WorkingArea leaves out the taskbar, so the form covers only the usable part of the
            // primary screen. The designer's 1024 x 768 client size is replaced here.
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;

            // This centres the panel in the form. For example, a 1920 x 1040 working area and a
            // 1004 x 530 panel give Left 458 and Top 255.
            pnl.Top = (this.Height - pnl.Height) / 2;
            pnl.Left = (this.Width - pnl.Width) / 2;

            // The three flag checks run in icon order from left to right, so each shift starts
            // from wherever the previous block left the controls. For example, with only the
            // asmobi flag off, chkIconEarly moves from 143 to 101, the place chkIconAsmobi held,
            // and chkIconComment moves from 185 to 143.
            if (Classes.Global.GetHensuData("90025") == "1")
            {
                // Visible is set explicitly in both branches, so the result follows the flag
                // alone.
                chkIconAsmobi.Visible = true;
                lblIconAsmobi.Visible = true;
            }
            else
            {
                chkIconAsmobi.Visible = false;
                lblIconAsmobi.Visible = false;

                // Each hidden icon slides the icons to its right 42 px left so no gap is left. The
                // three blocks add up. For example, with the first two flags off and read/unread
                // shown, chkIconComment moves from 185 to 101.
                chkIconEarly.Left = chkIconEarly.Left - 42;
                lblIconEarly.Left = lblIconEarly.Left - 42;
                chkIconComment.Left = chkIconComment.Left - 42;
                lblIconComment.Left = lblIconComment.Left - 42;
                chkIconRead.Left = chkIconRead.Left - 42;
                lblIconRead.Left = lblIconRead.Left - 42;
                lblIconUnread.Left = lblIconUnread.Left - 42;
                chkIconBirth.Left = chkIconBirth.Left - 42;
                lblIconBirth.Left = lblIconBirth.Left - 42;
            }
            // The early icon shows when g_TreatKind matches the value tested here or the 90097
            // value is "1". Otherwise it is hidden and the icons to its right are shifted.
            if (Classes.Global.g_TreatKind == "DORRIRIA" || Classes.Global.GetHensuData("90097") == "1")
            {
                // When this branch runs, the early icon keeps whatever position the asmobi block
                // gave it: 143 if asmobi is shown, 101 if it is hidden.
                chkIconEarly.Visible = true;
                lblIconEarly.Visible = true;
            }
            else
            {
                chkIconEarly.Visible = false;
                lblIconEarly.Visible = false;

                // This shift applies only to the icons right of the early icon, and it stacks on
                // any shift already made by the block above.
                chkIconComment.Left = chkIconComment.Left - 42;
                lblIconComment.Left = lblIconComment.Left - 42;
                chkIconRead.Left = chkIconRead.Left - 42;
                lblIconRead.Left = lblIconRead.Left - 42;
                lblIconUnread.Left = lblIconUnread.Left - 42;
                chkIconBirth.Left = chkIconBirth.Left - 42;
                lblIconBirth.Left = lblIconBirth.Left - 42;
            }
            // Read/unread is the last optional icon, so when it is hidden only the birthday pair
            // lies to its right and is moved. This shift is wider than the others because the
            // setting owns two sample labels.
            if (Classes.Global.GetHensuData("90015") == "1")
            {
                chkIconRead.Visible = true;
                lblIconRead.Visible = true;
                lblIconUnread.Visible = true;
            }
            else
            {
                chkIconRead.Visible = false;
                lblIconRead.Visible = false;
                lblIconUnread.Visible = false;

                // The read/unread setting owns two 13 px labels, so hiding it frees 42 + 13 = 55
                // px. With all three optional icons hidden, chkIconBirth lands at 281 - 42 - 42 -
                // 55 = 142, right after the comment icon at 101.
                chkIconBirth.Left = chkIconBirth.Left - (42 + 13);
                lblIconBirth.Left = lblIconBirth.Left - (42 + 13);
            }
            // Each tooltip is set on the check box and on its sample labels, so hovering any part
            // of one icon setting shows the same text. Both gender labels carry 性別 because one
            // check box drives them both.
            this.toolTip1.SetToolTip(this.chkIconGender, "性別");
            this.toolTip1.SetToolTip(this.lblIconWoman, "性別");
            this.toolTip1.SetToolTip(this.lblIconMan, "性別");
            this.toolTip1.SetToolTip(this.chkIconRsv, "予約あり");
            this.toolTip1.SetToolTip(this.lblIconRsv, "予約あり");
            this.toolTip1.SetToolTip(this.chkIconAsmobi, "asmobi会員");
            this.toolTip1.SetToolTip(this.lblIconAsmobi, "asmobi会員");
            // The same early icon takes a different tooltip depending on g_TreatKind. The same
            // condition appears in the visibility test above.
            if (Classes.Global.g_TreatKind == "DORRIRIA")
            {
                this.toolTip1.SetToolTip(this.chkIconEarly, "早割");
                this.toolTip1.SetToolTip(this.lblIconEarly, "早割");
            }
            else
            {
                this.toolTip1.SetToolTip(this.chkIconEarly, "次回予約");
                this.toolTip1.SetToolTip(this.lblIconEarly, "次回予約");
            }
            this.toolTip1.SetToolTip(this.chkIconComment, "コメントあり");
            this.toolTip1.SetToolTip(this.lblIconComment, "コメントあり");
            // Read/unread has two sample labels, 既 and 未, and both receive the same text as
            // chkIconRead.
            this.toolTip1.SetToolTip(this.chkIconRead, "WEB予約の既読/未読");
            this.toolTip1.SetToolTip(this.lblIconRead, "WEB予約の既読/未読");
            this.toolTip1.SetToolTip(this.lblIconUnread, "WEB予約の既読/未読");
            this.toolTip1.SetToolTip(this.chkIconBirth, "誕生月");
            this.toolTip1.SetToolTip(this.lblIconBirth, "誕生月");

            // result is reused by both TryParse calls further down, and each call overwrites it
            // before its check reads it.
            Boolean result = false;

            //予約時間間隔を15分に変更しない
            if (Classes.Global.GetHensuData("90109") == "1")
            {
                // This write must come before the YoyakuMinKind read below. It forces the stored
                // slot length to 30, so the read then checks the 30-minute button. The read does
                // not restrict anything by itself.
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuMinKind", "30", Classes.Global.g_IniFilePath + "Astaff2.ini");

                // With the 30-minute lock on, only 30 can be chosen, so saving always writes 30 to
                // the INI and to the database.
                rdoSplitMinute15.Enabled = false;
                rdoSplitMinute20.Enabled = false;
            }

            #region パラメータ取得、設定
            // The key is read into a 256-character buffer. The third argument is the value
            // returned when the key is absent.
            StringBuilder ret = new StringBuilder(256);
            // The default "20" matches the else branch below, so an absent key and unknown text
            // such as "25" both check the 20-minute button and leave p_YoyakuMinKind as "20". When
            // the 90109 write above has run, this read returns "30" instead.
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuMinKind", "20", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // When the read returns nothing, the field keeps its initial empty string, and the
            // else branch below applies.
            if (ret.Length > 0) p_YoyakuMinKind = ret.ToString();
            if (p_YoyakuMinKind == "15")
            {
                rdoSplitMinute15.Checked = true;
            }
            else if (p_YoyakuMinKind == "30")
            {
                rdoSplitMinute30.Checked = true;
            }
            else
            {
                // Any value other than 15 or 30 is treated as 20. The field is rewritten to match,
                // so it always holds one of the three lengths.
                rdoSplitMinute20.Checked = true;
                p_YoyakuMinKind = "20";
            }

            ret = new StringBuilder(256);
            // The default "100" is the 普通 code, so an absent key shows 普通 as well.
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuWidth", "100", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_RsvWidth = ret.ToString();
            // Column width is stored in the INI as 78, 100 or 150 (狭い, 普通, 広い). Any other value
            // shows 普通, and saving then writes 100.
            if (p_RsvWidth == "78")
            {
                // For example, a stored "150" fails the first test and checks 広い at the second,
                // while "120" reaches the else branch and shows 普通, which the next save writes as
                // "100".
                rdoWidthSmall.Checked = true;
            }
            else if (p_RsvWidth == "150")
            {
                rdoWidthBig.Checked = true;
            }
            else
            {
                rdoWidthNormal.Checked = true;
            }

            ret = new StringBuilder(256);
            // Row height is stored in the INI as 20, 40 or 80. Any other value shows 普通, and
            // saving writes 40.
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuHeight", "40", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // The height text is kept in p_RsvWidth and replaces the width text read just above.
            // The save does not read either field; it reads the buttons, so the width choice is
            // not disturbed.
            if (ret.Length > 0) p_RsvWidth = ret.ToString();
            if (p_RsvWidth == "20")
            {
                rdoHeightSmall.Checked = true;
            }
            else if (p_RsvWidth == "80")
            {
                rdoHeightBig.Checked = true;
            }
            else
            {
                rdoHeightNormal.Checked = true;
            }

            ret = new StringBuilder(256);
            // StaffFrame codes are 1 for rdoStaffFrameMin (caption 自動制御), 2 for rdoStaffFrameAuto
            // (自動制御+1) and 3 for rdoStaffFrameAll (全表示). Unknown text selects 自動制御. The text is
            // again held in p_RsvWidth.
            Classes.Utility.GetPrivateProfileString("INIT", "StaffFrame", "1", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_RsvWidth = ret.ToString();
            if (p_RsvWidth == "2")
            {
                rdoStaffFrameAuto.Checked = true;
            }
            else if (p_RsvWidth == "3")
            {
                rdoStaffFrameAll.Checked = true;
            }
            else
            {
                rdoStaffFrameMin.Checked = true;
            }

            ret = new StringBuilder(256);
            // MessageDisp codes are 1 表示, 2 非表示 and 3 指名ありのみ, and unknown text falls back to 表示.
            // The text is held in p_StaffFrame.
            Classes.Utility.GetPrivateProfileString("INIT", "MessageDisp", "1", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_StaffFrame = ret.ToString();
            if (p_StaffFrame == "2")
            {
                rdoMoveMsgOff.Checked = true;
            }
            else if (p_StaffFrame == "3")
            {
                rdoMoveMsgNominate.Checked = true;
            }
            else
            {
                rdoMoveMsgOn.Checked = true;
            }

            ret = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuAutoMove", "1", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_AutoMove = ret.ToString();
            // Only "0" turns auto-adjust off. Any other value, including an absent key, leaves it
            // on.
            if (p_AutoMove == "0")
            {
                rdoAutoAdjustOff.Checked = true;
            }
            else
            {
                rdoAutoAdjustOn.Checked = true;
            }

            ret = new StringBuilder(256);
            // YoyakuStart codes 1, 2 and 3 match the 1時間前, 2時間前 and 3時間前 buttons, and unknown text
            // selects 1時間前. These buttons sit in pnlStartTime, which the auto-adjust handlers
            // enable or disable.
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuStart", "1", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_YoyakuStart = ret.ToString();
            if (p_YoyakuStart == "2")
            {
                rdoStartTime2.Checked = true;
            }
            else if (p_YoyakuStart == "3")
            {
                rdoStartTime3.Checked = true;
            }
            else
            {
                rdoStartTime1.Checked = true;
            }

            ret = new StringBuilder(256);
            // YoyakuStaffW codes are 1 許可, 2 警告 and 3 禁止, and anything else selects 許可, the same
            // code as the default.
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuStaffW", "1", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_StaffW = ret.ToString();
            if (p_StaffW == "2")
            {
                rdoOverlapWarning.Checked = true;
            }
            else if (p_StaffW == "3")
            {
                rdoOverlapOff.Checked = true;
            }
            else
            {
                rdoOverlapOn.Checked = true;
            }

            ret = new StringBuilder(256);
            // The default "0" parses, but it is below 1, so an absent key fails the val2 > 0 test
            // further down and selects the first position.
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuStaffStart", "0", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_StaffStart = ret.ToString();
            int val2 = 0;
            // The text is parsed here, but the result is checked only after the list is filled,
            // because the valid range depends on how many staff rows the query returns.
            result = int.TryParse(p_StaffStart, out val2);
            // Clearing first means the items always reflect this load's query alone.
            cmbDispPosition.Items.Clear();
            // 予約担当者に設定されている最大人数をコンボボックスに設定する。
            {
                // Bookable staff only: staff codes ending in 990 or 999 are excluded, as are rows
                // with a 退店日 and rows whose 予約 is not '1'.
                List<SqlParameter> paramList = new List<SqlParameter>();
                DataTable dt = new DataTable();
                StringBuilder sbSql = new StringBuilder();
                sbSql.Append(@"
SELECT
    従業者コード
FROM
    従業者マスタ WITH(NOLOCK)
WHERE
    従業者コード NOT LIKE '%990' AND
    従業者コード NOT LIKE '%999' AND
    退店日 IS NULL AND
    予約 = '1'
");
                // paramList is passed empty because the query has no parameters. dt receives one
                // row per bookable staff member, and only the row count is used.
                Classes.Utility.SelectSQL(sbSql, dt, paramList);
                // The list holds one entry per matching staff row, "1" up to the row count. So the
                // start position can never be chosen beyond the current number of bookable staff.
                for (int iRow = 0; iRow < dt.Rows.Count; ++iRow)
                {
                    // The items are strings, so when an item is selected the saved
                    // cmbDispPosition.Text is one of them. For example, three staff rows give "1",
                    // "2" and "3".
                    cmbDispPosition.Items.Add((iRow + 1).ToString());
                }
            }
            // The stored value is a 1-based position, so it maps to SelectedIndex = value - 1. For
            // example, "3" with five staff gives index 2 and text "3". A value that does not
            // parse, or one past the staff count (say 7 with five staff), falls back to the first
            // entry.
            if (result && cmbDispPosition.Items.Count > val2 - 1 && val2 > 0)
            {
                cmbDispPosition.SelectedIndex = val2 - 1;
            }
            else if (cmbDispPosition.Items.Count > 0)
            {
                // When no staff row matches, the list stays empty and no index is set, so the save
                // writes whatever text the box still shows.
                cmbDispPosition.SelectedIndex = 0;
            }

            ret = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuSubUse", "2", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_SubUse = ret.ToString();
            // The INI holds 1 to 5, which maps to SelectedIndex 0 to 4 (サブ1 to サブ5). Any other
            // value, including the default "2", selects サブ2.
            if (p_SubUse == "1")
            {
                cmbUseSub.SelectedIndex = 0;
            }
            else if (p_SubUse == "3")
            {
                cmbUseSub.SelectedIndex = 2;
            }
            else if (p_SubUse == "4")
            {
                cmbUseSub.SelectedIndex = 3;
            }
            else if (p_SubUse == "5")
            {
                cmbUseSub.SelectedIndex = 4;
            }
            else
            {
                cmbUseSub.SelectedIndex = 1;
            }

            ret = new StringBuilder(256);
            // YoyakuInStaffW stores "1" for 許可. Like the next three two-way keys (ShinkiRaiten,
            // YoyakuComment and YoyakuShift), it treats "2", an absent key or any other text as
            // the second button.
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuInStaffW", "2", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_InStaffW = ret.ToString();
            if (p_InStaffW == "1")
            {
                rdoOverlapPermitOn.Checked = true;
            }
            else
            {
                rdoOverlapPermitOff.Checked = true;
            }

            ret = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "ShinkiRaiten", "2", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_Raiten = ret.ToString();
            if (p_Raiten == "1")
            {
                rdoComingReasonOn.Checked = true;
            }
            else
            {
                rdoComingReasonOff.Checked = true;
            }

            ret = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuComment", "2", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_Comment = ret.ToString();
            if (p_Comment == "1")
            {
                rdoCommentDispOn.Checked = true;
            }
            else
            {
                rdoCommentDispOff.Checked = true;
            }

            ret = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuShift", "2", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_Shift = ret.ToString();
            if (p_Shift == "1")
            {
                rdoShiftDispOn.Checked = true;
            }
            else
            {
                rdoShiftDispOff.Checked = true;
            }

            ret = new StringBuilder(256);
            // The value is compared against the Global kind constants. Anything else, including an
            // empty value, selects the staff view.
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuDisp", Classes.Global.RSV_TABLE_KIND_担当者, ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0 && ret.ToString() == Classes.Global.RSV_TABLE_KIND_担当者個人)
            {
                rdoDispKindStaffKojin.Checked = true;
            }
            else if (ret.Length > 0 && ret.ToString() == Classes.Global.RSV_TABLE_KIND_椅子横)
            {
                rdoDispKindChairYoko.Checked = true;
            }
            else
            {
                rdoDispKindStaff.Checked = true;
            }
            // The chair option takes its caption from g_ChairName, not the designer text.
            rdoDispKindChairYoko.Text = Classes.Global.g_ChairName;
            // The 61007 value is read once here and used only to decide whether the chair option
            // stays visible and selectable.
            String chairStaffUse = Classes.Global.GetHensuData("61007");

            // Chair use counts as off both when the 61007 value is empty and when it is "0".
            if (chairStaffUse == "" || chairStaffUse == "0")
            {
                // If the stored kind is the chair view but chair use is off, selection moves to
                // the staff view before the button is hidden. This keeps a hidden button from
                // staying checked and being saved.
                if (rdoDispKindChairYoko.Checked) rdoDispKindStaff.Checked = true;
                rdoDispKindChairYoko.Visible = false;
            }

            // The label is cleared first so the designer's placeholder dashes never show. A name
            // is looked up only when a staff code is stored.
            lblDefaultChairStaffName.Text = "";
            ret = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuTanCd", "", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_ChariTanCd = ret.ToString();
            // The label shows exactly what StaffSearch returns for the stored code. The code
            // itself stays in p_ChariTanCd until a pick or a clear replaces it.
            if (p_ChariTanCd != "") lblDefaultChairStaffName.Text = Classes.Global.StaffSearch(p_ChariTanCd, true);

            ret = new StringBuilder(256);
            // YoyakuNarabi follows the same rule: "1" selects する, and anything else selects しない,
            // with "2" as the absent-key default.
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuNarabi", "2", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_YoyakuNarabi = ret.ToString();
            if (p_YoyakuNarabi == "1")
            {
                rdoOrderWorkOn.Checked = true;
            }
            else
            {
                rdoOrderWorkOff.Checked = true;
            }

            ret = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "Seibetumust", "2", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_Seimust = ret.ToString();
            // This key uses the reverse of the usual coding: "1" means 禁止 (rdoMenWomenHopeOff),
            // and "2" or an absent key means 警告.
            if (p_Seimust == "1")
            {
                rdoMenWomenHopeOff.Checked = true;
            }
            else
            {
                rdoMenWomenHopeWarning.Checked = true;
            }

            ret = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuTimeHosei", "0", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_TimeHosei = ret.ToString();
            // nudNowAdjust takes only 0 to 480: the Maximum is set in the designer and the Minimum
            // stays at its default of 0. Text that does not parse as an integer falls back to 0.
            int val = 0;
            result = int.TryParse(p_TimeHosei, out val);
            if (result)
            {
                nudNowAdjust.Value = val;
            }
            else
            {
                nudNowAdjust.Value = 0;
            }

            ret = new StringBuilder(256);
            // UketukeTan uses the same two-way rule: only "1" turns 受付担当者登録 on.
            Classes.Utility.GetPrivateProfileString("INIT", "UketukeTan", "2", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_UketukeTan = ret.ToString();
            if (p_UketukeTan == "1")
            {
                rdoReceptionOn.Checked = true;
            }
            else
            {
                rdoReceptionOff.Checked = true;
            }

            ret = new StringBuilder(256);
            // The PersonDays default "7" matches the else branch, so an absent key and unknown
            // text such as "10" both select 7日間.
            Classes.Utility.GetPrivateProfileString("INIT", "PersonDays", "7", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_PersonDays = ret.ToString();
            if (p_PersonDays == "14")
            {
                rdoPersonDays14.Checked = true;
            }
            else if (p_PersonDays == "21")
            {
                rdoPersonDays21.Checked = true;
            }
            else if (p_PersonDays == "31")
            {
                rdoPersonDays31.Checked = true;
            }
            else
            {
                rdoPersonDays7.Checked = true;
            }

            // The 移動先表示 and キャンセル待ち rows are hidden on every load whatever the settings, and
            // IniDataRegist writes no key for either of them.
            lblDestination.Visible = false;
            pnlDestination.Visible = false;
            lblCancelWait.Visible = false;
            pnlCancelWait.Visible = false;

            // For every icon key the default is empty. Only "2" hides an icon; an absent key or
            // any other value shows it.
            ret = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconGender", "", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_IconGender = ret.ToString();
            if (p_IconGender == "2")
            {
                chkIconGender.Checked = false;
            }
            else
            {
                chkIconGender.Checked = true;
            }

            ret = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconRsv", "", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_IconRsv = ret.ToString();
            if (p_IconRsv == "2")
            {
                chkIconRsv.Checked = false;
            }
            else
            {
                chkIconRsv.Checked = true;
            }

            ret = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconAsmobi", "", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_IconAsmobi = ret.ToString();
            if (p_IconAsmobi == "2")
            {
                chkIconAsmobi.Checked = false;
            }
            else
            {
                chkIconAsmobi.Checked = true;
            }

            ret = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconEarly", "", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_IconEarly = ret.ToString();
            if (p_IconEarly == "2")
            {
                chkIconEarly.Checked = false;
            }
            else
            {
                chkIconEarly.Checked = true;
            }

            ret = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconComment", "", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_IconComment = ret.ToString();
            if (p_IconComment == "2")
            {
                chkIconComment.Checked = false;
            }
            else
            {
                chkIconComment.Checked = true;
            }

            ret = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconRead", "", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_IconRead = ret.ToString();
            if (p_IconRead == "2")
            {
                chkIconRead.Checked = false;
            }
            else
            {
                chkIconRead.Checked = true;
            }

            ret = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconBirth", "", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_IconBirth = ret.ToString();
            if (p_IconBirth == "2")
            {
                chkIconBirth.Checked = false;
            }
            else
            {
                chkIconBirth.Checked = true;
            }

            ret = new StringBuilder(256);
            // YoyakuMenu is the reverse of the other two-way keys: only "2" selects 非表示, so "1",
            // an absent key or unknown text shows the menu.
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuMenu", "1", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_RsvMenu = ret.ToString();
            if (p_RsvMenu == "2")
            {
                rdoRsvMenuOff.Checked = true;
            }
            else
            {
                rdoRsvMenuOn.Checked = true;
            }

            ret = new StringBuilder(256);
            // RsvDateCheck defaults to "2", so unless "1" is stored, the date confirmation starts
            // at 非表示.
            Classes.Utility.GetPrivateProfileString("INIT", "RsvDateCheck", "2", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_RsvDateCheck = ret.ToString();
            if (p_RsvDateCheck == "1")
            {
                rdoRsvDateCheckOn.Checked = true;
            }
            else
            {
                rdoRsvDateCheckOff.Checked = true;
            }

            ret = new StringBuilder(256);
            // RsvScreenSize: "2" selects 拡大 and anything else selects 標準, with "1" as the default.
            Classes.Utility.GetPrivateProfileString("INIT", "RsvScreenSize", "1", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_RsvScreenSize = ret.ToString();
            if (p_RsvScreenSize == "2")
            {
                rdoRsvScreenSizeWide.Checked = true;
            }
            else
            {
                rdoRsvScreenSizeNormal.Checked = true;
            }

            ret = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "WebRsvDLSound", "", ret, ret.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (ret.Length > 0) p_WebRsvDLSound = ret.ToString();
            // The INI holds "1" to "3" for the three sounds. Anything else, including an empty
            // value, means no sound.
            switch (p_WebRsvDLSound)
            {
                // Each case checks the panel10 button that IniDataRegist later turns back into the
                // same digit, so "2" loads as sound 2 and is saved again as "2".
                case "1":
                    rdoWebdlSound1.Checked = true;
                    break;
                case "2":
                    rdoWebdlSound2.Checked = true;
                    break;
                case "3":
                    rdoWebdlSound3.Checked = true;
                    break;
                default:
                    rdoWebdlSoundOff.Checked = true;
                    break;
            }
            #endregion
            this.Focus();
        }

        /// <summary>
        /// The settings are saved and then the form is disposed. The designer also sets
        /// DialogResult OK on this button.
        /// </summary>
        private void btnYes_Click(object sender, System.EventArgs e)
        {
            // The box is normalised before IniDataRegist runs, so an empty entry is stored as 0.
            if (nudNowAdjust.Text == "") nudNowAdjust.Value = 0;
            // Every key is written, and 変数テーブル and the Global values are updated, inside
            // IniDataRegist before the form is disposed on the next line.
            IniDataRegist();
            this.Dispose();
        }

        /// <summary>
        /// This closes without writing anything; the designer sets DialogResult Cancel on this
        /// button.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Nothing is written while the form is open, so disposing it here drops every
            // on-screen change, including a newly picked or cleared default staff. The only
            // exception is the YoyakuMinKind write that the 90109 lock makes in the constructor.
            this.Dispose();
        }

        /// <summary>
        /// 予約表設定iniファイル登録処理
        /// </summary>
        private void IniDataRegist()
        {
            // The 30 branch is also the fall-through, so it runs whenever neither 15 nor 20 is
            // checked, including when the 90109 lock has disabled them.
            if (rdoSplitMinute15.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuMinKind", "15", Classes.Global.g_IniFilePath + "Astaff2.ini");
                // The slot length is kept in three places: the INI key, row 20001 of 変数テーブル for
                // this shop, and the in-memory value set by SetHensuData. All three branches write
                // the same figure to each, so a new choice must be added to all three.
                Classes.Utility.UpdateTable(@" UPDATE 変数テーブル SET 変数 = '15' WHERE 会員番号 = '" + Classes.Global.g_ShopCode + @"' AND コード = '20001' ");
                Classes.Global.SetHensuData("20001", "15");
            }
            else if (rdoSplitMinute20.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuMinKind", "20", Classes.Global.g_IniFilePath + "Astaff2.ini");
                Classes.Utility.UpdateTable(@" UPDATE 変数テーブル SET 変数 = '20' WHERE 会員番号 = '" + Classes.Global.g_ShopCode + @"' AND コード = '20001' ");
                Classes.Global.SetHensuData("20001", "20");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuMinKind", "30", Classes.Global.g_IniFilePath + "Astaff2.ini");
                Classes.Utility.UpdateTable(@" UPDATE 変数テーブル SET 変数 = '30' WHERE 会員番号 = '" + Classes.Global.g_ShopCode + @"' AND コード = '20001' ");
                Classes.Global.SetHensuData("20001", "30");
            }
            // Each three-way group writes the codes that the constructor maps back to its buttons,
            // so saving and reopening shows the same choice. The final else also covers the case
            // where neither earlier button is checked.
            if (rdoWidthSmall.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuWidth", "78", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else if (rdoWidthNormal.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuWidth", "100", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuWidth", "150", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            // YoyakuHeight: 狭い writes 20, 普通 40 and 広い 80, the codes the constructor recognises.
            if (rdoHeightSmall.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuHeight", "20", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else if (rdoHeightNormal.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuHeight", "40", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuHeight", "80", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            // StaffFrame: rdoStaffFrameMin writes 1, rdoStaffFrameAuto writes 2, and
            // rdoStaffFrameAll, the fall-through, writes 3.
            if (rdoStaffFrameMin.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "StaffFrame", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else if (rdoStaffFrameAuto.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "StaffFrame", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "StaffFrame", "3", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            // MessageDisp: 表示 writes 1, 非表示 2 and 指名ありのみ 3, matching the load mapping.
            if (rdoMoveMsgOn.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "MessageDisp", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else if (rdoMoveMsgOff.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "MessageDisp", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "MessageDisp", "3", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            // YoyakuAutoMove is saved as "1" or "0", and the constructor tests only for "0".
            if (rdoAutoAdjustOn.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuAutoMove", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuAutoMove", "0", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            // YoyakuStart is written from the checked button even while pnlStartTime is disabled,
            // so turning auto-adjust off keeps the previous start time in the file.
            if (rdoStartTime1.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuStart", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else if (rdoStartTime2.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuStart", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuStart", "3", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            // YoyakuStaffW: 許可 writes 1, 警告 2 and 禁止 3.
            if (rdoOverlapOn.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuStaffW", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else if (rdoOverlapWarning.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuStaffW", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuStaffW", "3", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            // The position is saved as the visible item text ("1", "2", …), not the index. This
            // matches the value - 1 mapping on load.
            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuStaffStart", cmbDispPosition.Text, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // This saves SelectedIndex + 1, the reverse of the load mapping, so サブ3 is stored as
            // "3".
            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuSubUse", (cmbUseSub.SelectedIndex + 1).ToString(), Classes.Global.g_IniFilePath + "Astaff2.ini");
            // From here on, the two-way keys write "1" for the first button and "2" otherwise, the
            // pair that the constructor tests against "1".
            if (this.rdoOverlapPermitOn.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuInStaffW", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuInStaffW", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            if (this.rdoComingReasonOn.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "ShinkiRaiten", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "ShinkiRaiten", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            if (this.rdoCommentDispOn.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuComment", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuComment", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            if (this.rdoShiftDispOn.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuShift", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuShift", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            if (rdoDispKindStaffKojin.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Classes.Global.RSV_TABLE_KIND_担当者個人, Classes.Global.g_IniFilePath + "Astaff2.ini");
                // TableKind is updated in memory as well as in the INI, so the new display kind
                // takes effect without reading the file again.
                Classes.Global.TableKind = Classes.Global.RSV_TABLE_KIND_担当者個人;
                // ディスプレイ表示対象担当者コード取得
                {
                    // This query runs only when 担当者個人 is saved. Choosing either other kind leaves
                    // YoyakuDispStaffCode and TableKindStaffCode as they were.
                    StringBuilder sbSql = new StringBuilder();
                    DataTable dt = new DataTable();
                    // The sort key starts with '0' for staff with 出社 = '1' and '1' for the rest,
                    // so staff with 出社 = '1' come ahead of all others. After that, 出力順 and then
                    // 従業者コード decide the order.
                    sbSql.Append(@"
SELECT TOP 1
    従業者コード
FROM
    従業者マスタ WITH(NOLOCK)
WHERE
    従業者コード NOT LIKE '%990' AND
    従業者コード NOT LIKE '%999' AND
    退店日 IS NULL
ORDER BY
    CONVERT(VARCHAR(50), CASE WHEN 出社 = '1' THEN '0' ELSE '1' END) + CONVERT(VARCHAR(50), [出力順]) + CONVERT(VARCHAR(50), [従業者コード])
");
                    // Unlike the constructor's query, this one has no 予約 condition, so any row
                    // that passes the code and 退店日 filters can come first. For example, a row with
                    // 出社 '1' and 出力順 5 gets a key starting "05", ahead of a row with 出社 '0' and
                    // 出力順 1, whose key starts "11".
                    Classes.Utility.SelectSQL(sbSql, dt);
                    // With no staff row, the display staff code is cleared both in the INI and in
                    // Global, so no code from a previous choice is left behind.
                    if (dt.Rows.Count > 0)
                    {
                        Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", dt.Rows[0]["従業者コード"].ToString(), Classes.Global.g_IniFilePath + "Astaff2.ini");
                        Classes.Global.TableKindStaffCode = dt.Rows[0]["従業者コード"].ToString();
                    }
                    else
                    {
                        Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", "", Classes.Global.g_IniFilePath + "Astaff2.ini");
                        Classes.Global.TableKindStaffCode = "";
                    }
                }
            }
            else if (rdoDispKindChairYoko.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Classes.Global.RSV_TABLE_KIND_椅子横, Classes.Global.g_IniFilePath + "Astaff2.ini");
                // Choosing the chair kind changes only YoyakuDisp and TableKind; no staff code is
                // looked up or written.
                Classes.Global.TableKind = Classes.Global.RSV_TABLE_KIND_椅子横;
            }
            else
            {
                // The staff kind is the fall-through, matching the constructor, which also shows
                // it for unknown stored text.
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Classes.Global.RSV_TABLE_KIND_担当者, Classes.Global.g_IniFilePath + "Astaff2.ini");
                Classes.Global.TableKind = Classes.Global.RSV_TABLE_KIND_担当者;
            }
            // This writes the code picked or cleared with the buttons. An empty code clears the
            // default staff.
            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuTanCd", p_ChariTanCd, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (rdoOrderWorkOn.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuNarabi", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuNarabi", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            // This write keeps the reverse coding used on load: 警告 is "2" and 禁止 is "1".
            if (rdoMenWomenHopeWarning.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "Seibetumust", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "Seibetumust", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            // A blank box would otherwise leave Value and Text apart. Resetting it to 0 makes the
            // value saved below match what is shown.
            if (nudNowAdjust.Text == "")
            {
                nudNowAdjust.Value = 0;
            }
            // The saved text is Value's decimal form, so 15 minutes is written as "15", which the
            // constructor's int.TryParse reads back unchanged.
            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuTimeHosei", nudNowAdjust.Value.ToString(), Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (rdoReceptionOn.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "UketukeTan", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "UketukeTan", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            // PersonDays: 14, 21 and 31 come from their buttons, and 7 is the fall-through, as on
            // load.
            if (rdoPersonDays14.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "PersonDays", "14", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else if (rdoPersonDays21.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "PersonDays", "21", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else if (rdoPersonDays31.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "PersonDays", "31", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "PersonDays", "7", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }

            // The constructor treats every value except "2" as shown, so writing "1" here and
            // leaving the key absent behave alike.
            if (this.chkIconGender.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "IconGender", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "IconGender", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            if (this.chkIconRsv.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "IconRsv", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "IconRsv", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            // Icon boxes hidden by a flag (asmobi, early, read/unread) are saved from their
            // Checked state like the others, so the stored value stays as loaded while they are
            // hidden.
            if (this.chkIconAsmobi.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "IconAsmobi", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "IconAsmobi", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            if (this.chkIconEarly.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "IconEarly", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "IconEarly", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            if (this.chkIconComment.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "IconComment", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "IconComment", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }

            if (this.chkIconRead.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "IconRead", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "IconRead", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            if (this.chkIconBirth.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "IconBirth", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "IconBirth", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }

            // YoyakuMenu is written as "1" for 表示 and "2" for 非表示, the value that the constructor
            // tests.
            if (rdoRsvMenuOn.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuMenu", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuMenu", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            // RsvDateCheck: 表示 writes 1 and 非表示 writes 2.
            if (rdoRsvDateCheckOn.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "RsvDateCheck", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "RsvDateCheck", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            // RsvScreenSize: 標準 writes 1 and 拡大 writes 2.
            if (rdoRsvScreenSizeNormal.Checked)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "RsvScreenSize", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "RsvScreenSize", "2", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }

            // No sound is saved as an empty string, which the load switch reads back as no sound.
            var dlWebSound = "";
            // The three ifs are independent, but radio buttons that share panel10 exclude each
            // other, so at most one assignment runs.
            if (rdoWebdlSound1.Checked) { dlWebSound = "1"; }
            if (rdoWebdlSound2.Checked) { dlWebSound = "2"; }
            if (rdoWebdlSound3.Checked) { dlWebSound = "3"; }
            Classes.Utility.WritePrivateProfileString("INIT", "WebRsvDLSound", dlWebSound, Classes.Global.g_IniFilePath + "Astaff2.ini");
        }

        /// <summary>
        /// Turning auto-adjust on makes the start-time choice usable again.
        /// </summary>
        private void rdoAutoAdjustOn_CheckedChanged(object sender, System.EventArgs e)
        {
            // Enabling the panel re-enables all three start-time buttons at once. Their checked
            // state is kept while they are disabled.
            pnlStartTime.Enabled = true;
        }

        /// <summary>
        /// Turning auto-adjust off greys out the start-time choice. The handlers are wired in
        /// InitializeComponent, so loading this setting in the constructor runs them too.
        /// </summary>
        private void rdoAutoAdjustOff_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only Enabled changes here; the start-time choice itself stays checked.
            pnlStartTime.Enabled = false;
        }

        /// <summary>
        /// A blank box is reset to 0 so that Text and Value agree before the value is saved.
        /// </summary>
        private void nudNowAdjust_Leave(object sender, System.EventArgs e)
        {
            bool result = false;
            int val = 0;
            // The blank check comes first so that Value holds a defined number before it is
            // converted to text below.
            if (nudNowAdjust.Text == "")
            {
                nudNowAdjust.Value = 0;
            }
            // Passing Value through int.TryParse keeps whole numbers; for example, 15 stays 15. A
            // value with a fraction fails the parse and becomes 0.
            result = int.TryParse(nudNowAdjust.Value.ToString(), out val);
            if (result)
            {
                nudNowAdjust.Value = val;
            }
            else
            {
                nudNowAdjust.Value = 0;
            }
        }

        /// <summary>
        /// Only an OK result changes the selection: column 1 gives the staff code and column 2 the
        /// name shown. Nothing is written until 登録 is pressed.
        /// </summary>
        private void btnDefaultChairStaff_Click(object sender, EventArgs e)
        {
            // A new selection dialog is opened on each click and shown modally with ShowDialog.
            fm_マスタ選択 frm = new fm_マスタ選択(enumMasterSelect.予約担当者_未選択, "");
            DialogResult ret = frm.ShowDialog();
            // Any other result leaves both the stored code and the shown name unchanged.
            if (ret == DialogResult.OK)
            {
                this.p_ChariTanCd = frm.p_SelectedColumn1;
                this.lblDefaultChairStaffName.Text = frm.p_SelectedColumn2;
            }
        }

        /// <summary>
        /// This clears the default staff on screen only. The empty code is saved when 登録 is
        /// pressed.
        /// </summary>
        private void btnDefaultChairStaffCancel_Click(object sender, EventArgs e)
        {
            this.lblDefaultChairStaffName.Text = "";
            this.p_ChariTanCd = "";
        }

        /// <summary>
        /// No file is played when no sound is selected; a message is shown instead.
        /// </summary>
        private void btnWebdlSoundPlay_Click(object sender, EventArgs e)
        {
            if (rdoWebdlSoundOff.Checked)
            {
                // The message box takes the form's Text, 予約表設定, as its caption and shows the Stop
                // icon. No player is created in this branch.
                System.Windows.Forms.MessageBox.Show("無音が選択されています。", this.Text,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
            else
            {
                // Each sound button has its own wav file, resolved through
                // Classes.Utility.MapPath. Only the line whose button is checked creates a player.
                if (rdoWebdlSound1.Checked) { player = new System.Media.SoundPlayer(Classes.Utility.MapPath("C:\\Front\\astaff2\\GarvaRo\\rdoWebdlSound1.wav")); }
                if (rdoWebdlSound2.Checked) { player = new System.Media.SoundPlayer(Classes.Utility.MapPath("C:\\Front\\astaff2\\GarvaRo\\rdoWebdlSound2.wav")); }
                if (rdoWebdlSound3.Checked) { player = new System.Media.SoundPlayer(Classes.Utility.MapPath("C:\\Front\\astaff2\\GarvaRo\\rdoWebdlSound3.wav")); }
                // PlaySync blocks the UI thread until the sound ends. A new player is created on
                // every press.
                player.PlaySync();
            }
        }

        /// <summary>
        /// This disposes the designer-created components, including toolTip1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is assigned at the top of InitializeComponent, so it is non-null once
            // construction has reached that call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose is called on every path, whether or not components were disposed.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnl = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.btnWebdlSoundPlay = new System.Windows.Forms.Button();
            this.rdoWebdlSoundOff = new System.Windows.Forms.RadioButton();
            this.rdoWebdlSound3 = new System.Windows.Forms.RadioButton();
            this.rdoWebdlSound1 = new System.Windows.Forms.RadioButton();
            this.rdoWebdlSound2 = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.rdoRsvScreenSizeNormal = new System.Windows.Forms.RadioButton();
            this.rdoRsvScreenSizeWide = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.rdoRsvDateCheckOn = new System.Windows.Forms.RadioButton();
            this.rdoRsvDateCheckOff = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rdoRsvMenuOn = new System.Windows.Forms.RadioButton();
            this.rdoRsvMenuOff = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblIconBirth = new System.Windows.Forms.Label();
            this.lblIconUnread = new System.Windows.Forms.Label();
            this.lblIconRead = new System.Windows.Forms.Label();
            this.lblIconComment = new System.Windows.Forms.Label();
            this.lblIconEarly = new System.Windows.Forms.Label();
            this.lblIconAsmobi = new System.Windows.Forms.Label();
            this.lblIconRsv = new System.Windows.Forms.Label();
            this.lblIconMan = new System.Windows.Forms.Label();
            this.lblIconWoman = new System.Windows.Forms.Label();
            this.chkIconGender = new System.Windows.Forms.CheckBox();
            this.chkIconRsv = new System.Windows.Forms.CheckBox();
            this.chkIconAsmobi = new System.Windows.Forms.CheckBox();
            this.chkIconEarly = new System.Windows.Forms.CheckBox();
            this.chkIconComment = new System.Windows.Forms.CheckBox();
            this.chkIconRead = new System.Windows.Forms.CheckBox();
            this.chkIconBirth = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdoHeightSmall = new System.Windows.Forms.RadioButton();
            this.rdoHeightNormal = new System.Windows.Forms.RadioButton();
            this.rdoHeightBig = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoPersonDays21 = new System.Windows.Forms.RadioButton();
            this.rdoPersonDays31 = new System.Windows.Forms.RadioButton();
            this.rdoPersonDays7 = new System.Windows.Forms.RadioButton();
            this.rdoPersonDays14 = new System.Windows.Forms.RadioButton();
            this.lblPersonDays = new System.Windows.Forms.Label();
            this.pnlCancelWait = new System.Windows.Forms.Panel();
            this.CancelWaitOn = new System.Windows.Forms.RadioButton();
            this.CancelWaitOff = new System.Windows.Forms.RadioButton();
            this.lblCancelWait = new System.Windows.Forms.Label();
            this.pnlDestination = new System.Windows.Forms.Panel();
            this.btnDestinationOn = new System.Windows.Forms.RadioButton();
            this.btnDestinationOff = new System.Windows.Forms.RadioButton();
            this.lblDestination = new System.Windows.Forms.Label();
            this.pnlReception = new System.Windows.Forms.Panel();
            this.rdoReceptionOn = new System.Windows.Forms.RadioButton();
            this.rdoReceptionOff = new System.Windows.Forms.RadioButton();
            this.lblReception = new System.Windows.Forms.Label();
            this.pnlNowAdjust = new System.Windows.Forms.Panel();
            this.lblNowAdjustUnit = new System.Windows.Forms.Label();
            this.nudNowAdjust = new System.Windows.Forms.NumericUpDown();
            this.lblNowAdjust = new System.Windows.Forms.Label();
            this.pnlMenWomenHope = new System.Windows.Forms.Panel();
            this.rdoMenWomenHopeWarning = new System.Windows.Forms.RadioButton();
            this.rdoMenWomenHopeOff = new System.Windows.Forms.RadioButton();
            this.lblMenWomenHope = new System.Windows.Forms.Label();
            this.pnlDefaultChairStaff = new System.Windows.Forms.Panel();
            this.lblDefaultChairStaffName = new System.Windows.Forms.Label();
            this.btnDefaultChairStaffCancel = new System.Windows.Forms.Button();
            this.btnDefaultChairStaff = new System.Windows.Forms.Button();
            this.lblDefaultChairStaff = new System.Windows.Forms.Label();
            this.pnlOrderWork = new System.Windows.Forms.Panel();
            this.rdoOrderWorkOn = new System.Windows.Forms.RadioButton();
            this.rdoOrderWorkOff = new System.Windows.Forms.RadioButton();
            this.lblOrderWork = new System.Windows.Forms.Label();
            this.pnlDispKind = new System.Windows.Forms.Panel();
            this.rdoDispKindChairYoko = new System.Windows.Forms.RadioButton();
            this.rdoDispKindStaffKojin = new System.Windows.Forms.RadioButton();
            this.rdoDispKindStaff = new System.Windows.Forms.RadioButton();
            this.lblDispKind = new System.Windows.Forms.Label();
            this.pnlShiftDisp = new System.Windows.Forms.Panel();
            this.rdoShiftDispOn = new System.Windows.Forms.RadioButton();
            this.rdoShiftDispOff = new System.Windows.Forms.RadioButton();
            this.lblShiftDisp = new System.Windows.Forms.Label();
            this.pnlCommentDisp = new System.Windows.Forms.Panel();
            this.rdoCommentDispOn = new System.Windows.Forms.RadioButton();
            this.rdoCommentDispOff = new System.Windows.Forms.RadioButton();
            this.lblCommentDisp = new System.Windows.Forms.Label();
            this.pnlComingReason = new System.Windows.Forms.Panel();
            this.rdoComingReasonOn = new System.Windows.Forms.RadioButton();
            this.rdoComingReasonOff = new System.Windows.Forms.RadioButton();
            this.lblComingReason = new System.Windows.Forms.Label();
            this.pnlOverlapPermit = new System.Windows.Forms.Panel();
            this.rdoOverlapPermitOn = new System.Windows.Forms.RadioButton();
            this.rdoOverlapPermitOff = new System.Windows.Forms.RadioButton();
            this.lblOverlapPermit = new System.Windows.Forms.Label();
            this.pnlUseSub = new System.Windows.Forms.Panel();
            this.lblUseSubUnit = new System.Windows.Forms.Label();
            this.cmbUseSub = new System.Windows.Forms.ComboBox();
            this.lblUseSub = new System.Windows.Forms.Label();
            this.pnlDispPosition = new System.Windows.Forms.Panel();
            this.lblDispPositionUnit = new System.Windows.Forms.Label();
            this.cmbDispPosition = new System.Windows.Forms.ComboBox();
            this.lblDispPosition = new System.Windows.Forms.Label();
            this.pnlOverlap = new System.Windows.Forms.Panel();
            this.rdoOverlapOff = new System.Windows.Forms.RadioButton();
            this.rdoOverlapOn = new System.Windows.Forms.RadioButton();
            this.rdoOverlapWarning = new System.Windows.Forms.RadioButton();
            this.lblOverlap = new System.Windows.Forms.Label();
            this.pnlStartTime = new System.Windows.Forms.Panel();
            this.rdoStartTime3 = new System.Windows.Forms.RadioButton();
            this.rdoStartTime1 = new System.Windows.Forms.RadioButton();
            this.rdoStartTime2 = new System.Windows.Forms.RadioButton();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.pnlAutoAdjust = new System.Windows.Forms.Panel();
            this.rdoAutoAdjustOn = new System.Windows.Forms.RadioButton();
            this.rdoAutoAdjustOff = new System.Windows.Forms.RadioButton();
            this.lblAutoAdjust = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnYes = new System.Windows.Forms.Button();
            this.pnlMoveMsg = new System.Windows.Forms.Panel();
            this.rdoMoveMsgNominate = new System.Windows.Forms.RadioButton();
            this.rdoMoveMsgOn = new System.Windows.Forms.RadioButton();
            this.rdoMoveMsgOff = new System.Windows.Forms.RadioButton();
            this.lblMoveMsg = new System.Windows.Forms.Label();
            this.pnlSplitMinute = new System.Windows.Forms.Panel();
            this.rdoSplitMinute30 = new System.Windows.Forms.RadioButton();
            this.rdoSplitMinute15 = new System.Windows.Forms.RadioButton();
            this.rdoSplitMinute20 = new System.Windows.Forms.RadioButton();
            this.pnlStaffFrame = new System.Windows.Forms.Panel();
            this.rdoStaffFrameAll = new System.Windows.Forms.RadioButton();
            this.rdoStaffFrameMin = new System.Windows.Forms.RadioButton();
            this.rdoStaffFrameAuto = new System.Windows.Forms.RadioButton();
            this.lblSplitMinute = new System.Windows.Forms.Label();
            this.pnlSize = new System.Windows.Forms.Panel();
            this.rdoWidthSmall = new System.Windows.Forms.RadioButton();
            this.rdoWidthNormal = new System.Windows.Forms.RadioButton();
            this.rdoWidthBig = new System.Windows.Forms.RadioButton();
            this.lblStaffFrame = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnl.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlCancelWait.SuspendLayout();
            this.pnlDestination.SuspendLayout();
            this.pnlReception.SuspendLayout();
            this.pnlNowAdjust.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNowAdjust)).BeginInit();
            this.pnlMenWomenHope.SuspendLayout();
            this.pnlDefaultChairStaff.SuspendLayout();
            this.pnlOrderWork.SuspendLayout();
            this.pnlDispKind.SuspendLayout();
            this.pnlShiftDisp.SuspendLayout();
            this.pnlCommentDisp.SuspendLayout();
            this.pnlComingReason.SuspendLayout();
            this.pnlOverlapPermit.SuspendLayout();
            this.pnlUseSub.SuspendLayout();
            this.pnlDispPosition.SuspendLayout();
            this.pnlOverlap.SuspendLayout();
            this.pnlStartTime.SuspendLayout();
            this.pnlAutoAdjust.SuspendLayout();
            this.pnlMoveMsg.SuspendLayout();
            this.pnlSplitMinute.SuspendLayout();
            this.pnlStaffFrame.SuspendLayout();
            this.pnlSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.BackColor = System.Drawing.Color.Honeydew;
            this.pnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl.Controls.Add(this.panel10);
            this.pnl.Controls.Add(this.label9);
            this.pnl.Controls.Add(this.panel6);
            this.pnl.Controls.Add(this.label6);
            this.pnl.Controls.Add(this.panel5);
            this.pnl.Controls.Add(this.label5);
            this.pnl.Controls.Add(this.panel4);
            this.pnl.Controls.Add(this.label4);
            this.pnl.Controls.Add(this.panel3);
            this.pnl.Controls.Add(this.label3);
            this.pnl.Controls.Add(this.panel2);
            this.pnl.Controls.Add(this.label2);
            this.pnl.Controls.Add(this.label1);
            this.pnl.Controls.Add(this.panel1);
            this.pnl.Controls.Add(this.lblPersonDays);
            this.pnl.Controls.Add(this.pnlCancelWait);
            this.pnl.Controls.Add(this.lblCancelWait);
            this.pnl.Controls.Add(this.pnlDestination);
            this.pnl.Controls.Add(this.lblDestination);
            this.pnl.Controls.Add(this.pnlReception);
            this.pnl.Controls.Add(this.lblReception);
            this.pnl.Controls.Add(this.pnlNowAdjust);
            this.pnl.Controls.Add(this.lblNowAdjust);
            this.pnl.Controls.Add(this.pnlMenWomenHope);
            this.pnl.Controls.Add(this.lblMenWomenHope);
            this.pnl.Controls.Add(this.pnlDefaultChairStaff);
            this.pnl.Controls.Add(this.lblDefaultChairStaff);
            this.pnl.Controls.Add(this.pnlOrderWork);
            this.pnl.Controls.Add(this.lblOrderWork);
            this.pnl.Controls.Add(this.pnlDispKind);
            this.pnl.Controls.Add(this.lblDispKind);
            this.pnl.Controls.Add(this.pnlShiftDisp);
            this.pnl.Controls.Add(this.lblShiftDisp);
            this.pnl.Controls.Add(this.pnlCommentDisp);
            this.pnl.Controls.Add(this.lblCommentDisp);
            this.pnl.Controls.Add(this.pnlComingReason);
            this.pnl.Controls.Add(this.lblComingReason);
            this.pnl.Controls.Add(this.pnlOverlapPermit);
            this.pnl.Controls.Add(this.lblOverlapPermit);
            this.pnl.Controls.Add(this.pnlUseSub);
            this.pnl.Controls.Add(this.lblUseSub);
            this.pnl.Controls.Add(this.pnlDispPosition);
            this.pnl.Controls.Add(this.lblDispPosition);
            this.pnl.Controls.Add(this.pnlOverlap);
            this.pnl.Controls.Add(this.lblOverlap);
            this.pnl.Controls.Add(this.pnlStartTime);
            this.pnl.Controls.Add(this.lblStartTime);
            this.pnl.Controls.Add(this.pnlAutoAdjust);
            this.pnl.Controls.Add(this.lblAutoAdjust);
            this.pnl.Controls.Add(this.btnCancel);
            this.pnl.Controls.Add(this.btnYes);
            this.pnl.Controls.Add(this.pnlMoveMsg);
            this.pnl.Controls.Add(this.lblMoveMsg);
            this.pnl.Controls.Add(this.pnlSplitMinute);
            this.pnl.Controls.Add(this.pnlStaffFrame);
            this.pnl.Controls.Add(this.lblSplitMinute);
            this.pnl.Controls.Add(this.pnlSize);
            this.pnl.Controls.Add(this.lblStaffFrame);
            this.pnl.Controls.Add(this.lblSize);
            this.pnl.Location = new System.Drawing.Point(10, 23);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(1004, 530);
            this.pnl.TabIndex = 60;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.White;
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.btnWebdlSoundPlay);
            this.panel10.Controls.Add(this.rdoWebdlSoundOff);
            this.panel10.Controls.Add(this.rdoWebdlSound3);
            this.panel10.Controls.Add(this.rdoWebdlSound1);
            this.panel10.Controls.Add(this.rdoWebdlSound2);
            this.panel10.Location = new System.Drawing.Point(653, 222);
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(330, 27);
            this.panel10.TabIndex = 142;
            // 
            // btnWebdlSoundPlay
            // 
            this.btnWebdlSoundPlay.Location = new System.Drawing.Point(171, 1);
            this.btnWebdlSoundPlay.Name = "btnWebdlSoundPlay";
            this.btnWebdlSoundPlay.Size = new System.Drawing.Size(37, 23);
            this.btnWebdlSoundPlay.TabIndex = 141;
            this.btnWebdlSoundPlay.Text = "試聴";
            this.btnWebdlSoundPlay.UseVisualStyleBackColor = true;
            this.btnWebdlSoundPlay.Click += new System.EventHandler(this.btnWebdlSoundPlay_Click);
            // 
            // rdoWebdlSoundOff
            // 
            this.rdoWebdlSoundOff.AutoSize = true;
            this.rdoWebdlSoundOff.BackColor = System.Drawing.Color.White;
            this.rdoWebdlSoundOff.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoWebdlSoundOff.Location = new System.Drawing.Point(276, 3);
            this.rdoWebdlSoundOff.Name = "rdoWebdlSoundOff";
            this.rdoWebdlSoundOff.Size = new System.Drawing.Size(49, 19);
            this.rdoWebdlSoundOff.TabIndex = 60;
            this.rdoWebdlSoundOff.Text = "無音";
            this.rdoWebdlSoundOff.UseVisualStyleBackColor = false;
            // 
            // rdoWebdlSound3
            // 
            this.rdoWebdlSound3.AutoSize = true;
            this.rdoWebdlSound3.BackColor = System.Drawing.Color.White;
            this.rdoWebdlSound3.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoWebdlSound3.Location = new System.Drawing.Point(111, 3);
            this.rdoWebdlSound3.Name = "rdoWebdlSound3";
            this.rdoWebdlSound3.Size = new System.Drawing.Size(32, 19);
            this.rdoWebdlSound3.TabIndex = 59;
            this.rdoWebdlSound3.Text = "3";
            this.rdoWebdlSound3.UseVisualStyleBackColor = false;
            // 
            // rdoWebdlSound1
            // 
            this.rdoWebdlSound1.AutoSize = true;
            this.rdoWebdlSound1.BackColor = System.Drawing.Color.White;
            this.rdoWebdlSound1.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoWebdlSound1.Location = new System.Drawing.Point(5, 3);
            this.rdoWebdlSound1.Name = "rdoWebdlSound1";
            this.rdoWebdlSound1.Size = new System.Drawing.Size(32, 19);
            this.rdoWebdlSound1.TabIndex = 50;
            this.rdoWebdlSound1.Text = "1";
            this.rdoWebdlSound1.UseVisualStyleBackColor = false;
            // 
            // rdoWebdlSound2
            // 
            this.rdoWebdlSound2.AutoSize = true;
            this.rdoWebdlSound2.BackColor = System.Drawing.Color.White;
            this.rdoWebdlSound2.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoWebdlSound2.Location = new System.Drawing.Point(58, 3);
            this.rdoWebdlSound2.Name = "rdoWebdlSound2";
            this.rdoWebdlSound2.Size = new System.Drawing.Size(32, 19);
            this.rdoWebdlSound2.TabIndex = 58;
            this.rdoWebdlSound2.Text = "2";
            this.rdoWebdlSound2.UseVisualStyleBackColor = false;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(504, 222);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label9.Size = new System.Drawing.Size(150, 27);
            this.label9.TabIndex = 143;
            this.label9.Text = "WEB予約DL時の音";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.rdoRsvScreenSizeNormal);
            this.panel6.Controls.Add(this.rdoRsvScreenSizeWide);
            this.panel6.Location = new System.Drawing.Point(653, 196);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(330, 27);
            this.panel6.TabIndex = 141;
            // 
            // rdoRsvScreenSizeNormal
            // 
            this.rdoRsvScreenSizeNormal.AutoSize = true;
            this.rdoRsvScreenSizeNormal.BackColor = System.Drawing.Color.White;
            this.rdoRsvScreenSizeNormal.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoRsvScreenSizeNormal.Location = new System.Drawing.Point(5, 3);
            this.rdoRsvScreenSizeNormal.Name = "rdoRsvScreenSizeNormal";
            this.rdoRsvScreenSizeNormal.Size = new System.Drawing.Size(49, 19);
            this.rdoRsvScreenSizeNormal.TabIndex = 50;
            this.rdoRsvScreenSizeNormal.Text = "標準";
            this.rdoRsvScreenSizeNormal.UseVisualStyleBackColor = false;
            // 
            // rdoRsvScreenSizeWide
            // 
            this.rdoRsvScreenSizeWide.AutoSize = true;
            this.rdoRsvScreenSizeWide.BackColor = System.Drawing.Color.White;
            this.rdoRsvScreenSizeWide.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoRsvScreenSizeWide.Location = new System.Drawing.Point(111, 3);
            this.rdoRsvScreenSizeWide.Name = "rdoRsvScreenSizeWide";
            this.rdoRsvScreenSizeWide.Size = new System.Drawing.Size(49, 19);
            this.rdoRsvScreenSizeWide.TabIndex = 58;
            this.rdoRsvScreenSizeWide.Text = "拡大";
            this.rdoRsvScreenSizeWide.UseVisualStyleBackColor = false;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(504, 196);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label6.Size = new System.Drawing.Size(150, 27);
            this.label6.TabIndex = 140;
            this.label6.Text = "予約登録画面サイズ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.panel9);
            this.panel5.Controls.Add(this.rdoRsvDateCheckOn);
            this.panel5.Controls.Add(this.rdoRsvDateCheckOff);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Controls.Add(this.panel7);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.panel8);
            this.panel5.Location = new System.Drawing.Point(653, 170);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(330, 27);
            this.panel5.TabIndex = 139;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.White;
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.radioButton5);
            this.panel9.Controls.Add(this.radioButton6);
            this.panel9.Location = new System.Drawing.Point(-1, 25);
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(330, 27);
            this.panel9.TabIndex = 141;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.BackColor = System.Drawing.Color.White;
            this.radioButton5.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.radioButton5.Location = new System.Drawing.Point(5, 3);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(49, 19);
            this.radioButton5.TabIndex = 50;
            this.radioButton5.Text = "標準";
            this.radioButton5.UseVisualStyleBackColor = false;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.BackColor = System.Drawing.Color.White;
            this.radioButton6.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.radioButton6.Location = new System.Drawing.Point(111, 3);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(49, 19);
            this.radioButton6.TabIndex = 58;
            this.radioButton6.Text = "拡大";
            this.radioButton6.UseVisualStyleBackColor = false;
            // 
            // rdoRsvDateCheckOn
            // 
            this.rdoRsvDateCheckOn.AutoSize = true;
            this.rdoRsvDateCheckOn.BackColor = System.Drawing.Color.White;
            this.rdoRsvDateCheckOn.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoRsvDateCheckOn.Location = new System.Drawing.Point(5, 3);
            this.rdoRsvDateCheckOn.Name = "rdoRsvDateCheckOn";
            this.rdoRsvDateCheckOn.Size = new System.Drawing.Size(49, 19);
            this.rdoRsvDateCheckOn.TabIndex = 50;
            this.rdoRsvDateCheckOn.Text = "表示";
            this.rdoRsvDateCheckOn.UseVisualStyleBackColor = false;
            // 
            // rdoRsvDateCheckOff
            // 
            this.rdoRsvDateCheckOff.AutoSize = true;
            this.rdoRsvDateCheckOff.BackColor = System.Drawing.Color.White;
            this.rdoRsvDateCheckOff.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoRsvDateCheckOff.Location = new System.Drawing.Point(111, 3);
            this.rdoRsvDateCheckOff.Name = "rdoRsvDateCheckOff";
            this.rdoRsvDateCheckOff.Size = new System.Drawing.Size(61, 19);
            this.rdoRsvDateCheckOff.TabIndex = 58;
            this.rdoRsvDateCheckOff.Text = "非表示";
            this.rdoRsvDateCheckOff.UseVisualStyleBackColor = false;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(-150, 51);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label7.Size = new System.Drawing.Size(150, 27);
            this.label7.TabIndex = 109;
            this.label7.Text = "移動先表示";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.radioButton1);
            this.panel7.Controls.Add(this.radioButton2);
            this.panel7.Location = new System.Drawing.Point(-1, 51);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(330, 27);
            this.panel7.TabIndex = 110;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.BackColor = System.Drawing.Color.White;
            this.radioButton1.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.radioButton1.Location = new System.Drawing.Point(5, 3);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(44, 19);
            this.radioButton1.TabIndex = 50;
            this.radioButton1.Text = "する";
            this.radioButton1.UseVisualStyleBackColor = false;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.BackColor = System.Drawing.Color.White;
            this.radioButton2.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.radioButton2.Location = new System.Drawing.Point(111, 3);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(54, 19);
            this.radioButton2.TabIndex = 58;
            this.radioButton2.Text = "しない";
            this.radioButton2.UseVisualStyleBackColor = false;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(-150, 77);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label8.Size = new System.Drawing.Size(150, 27);
            this.label8.TabIndex = 111;
            this.label8.Text = "キャンセル待ち";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.White;
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.radioButton3);
            this.panel8.Controls.Add(this.radioButton4);
            this.panel8.Location = new System.Drawing.Point(-1, 77);
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(330, 27);
            this.panel8.TabIndex = 112;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.BackColor = System.Drawing.Color.White;
            this.radioButton3.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.radioButton3.Location = new System.Drawing.Point(5, 3);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(44, 19);
            this.radioButton3.TabIndex = 50;
            this.radioButton3.Text = "する";
            this.radioButton3.UseVisualStyleBackColor = false;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.BackColor = System.Drawing.Color.White;
            this.radioButton4.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.radioButton4.Location = new System.Drawing.Point(111, 3);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(54, 19);
            this.radioButton4.TabIndex = 58;
            this.radioButton4.Text = "しない";
            this.radioButton4.UseVisualStyleBackColor = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(504, 170);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label5.Size = new System.Drawing.Size(150, 27);
            this.label5.TabIndex = 138;
            this.label5.Text = "予約登録時の予約日確認";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.rdoRsvMenuOn);
            this.panel4.Controls.Add(this.rdoRsvMenuOff);
            this.panel4.Location = new System.Drawing.Point(653, 144);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(330, 27);
            this.panel4.TabIndex = 137;
            // 
            // rdoRsvMenuOn
            // 
            this.rdoRsvMenuOn.AutoSize = true;
            this.rdoRsvMenuOn.BackColor = System.Drawing.Color.White;
            this.rdoRsvMenuOn.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoRsvMenuOn.Location = new System.Drawing.Point(5, 3);
            this.rdoRsvMenuOn.Name = "rdoRsvMenuOn";
            this.rdoRsvMenuOn.Size = new System.Drawing.Size(49, 19);
            this.rdoRsvMenuOn.TabIndex = 50;
            this.rdoRsvMenuOn.Text = "表示";
            this.rdoRsvMenuOn.UseVisualStyleBackColor = false;
            // 
            // rdoRsvMenuOff
            // 
            this.rdoRsvMenuOff.AutoSize = true;
            this.rdoRsvMenuOff.BackColor = System.Drawing.Color.White;
            this.rdoRsvMenuOff.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoRsvMenuOff.Location = new System.Drawing.Point(111, 3);
            this.rdoRsvMenuOff.Name = "rdoRsvMenuOff";
            this.rdoRsvMenuOff.Size = new System.Drawing.Size(61, 19);
            this.rdoRsvMenuOff.TabIndex = 58;
            this.rdoRsvMenuOff.Text = "非表示";
            this.rdoRsvMenuOff.UseVisualStyleBackColor = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(504, 144);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label4.Size = new System.Drawing.Size(150, 27);
            this.label4.TabIndex = 136;
            this.label4.Text = "予約メニュー";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lblIconBirth);
            this.panel3.Controls.Add(this.lblIconUnread);
            this.panel3.Controls.Add(this.lblIconRead);
            this.panel3.Controls.Add(this.lblIconComment);
            this.panel3.Controls.Add(this.lblIconEarly);
            this.panel3.Controls.Add(this.lblIconAsmobi);
            this.panel3.Controls.Add(this.lblIconRsv);
            this.panel3.Controls.Add(this.lblIconMan);
            this.panel3.Controls.Add(this.lblIconWoman);
            this.panel3.Controls.Add(this.chkIconGender);
            this.panel3.Controls.Add(this.chkIconRsv);
            this.panel3.Controls.Add(this.chkIconAsmobi);
            this.panel3.Controls.Add(this.chkIconEarly);
            this.panel3.Controls.Add(this.chkIconComment);
            this.panel3.Controls.Add(this.chkIconRead);
            this.panel3.Controls.Add(this.chkIconBirth);
            this.panel3.Location = new System.Drawing.Point(653, 118);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(330, 27);
            this.panel3.TabIndex = 135;
            // 
            // lblIconBirth
            // 
            this.lblIconBirth.BackColor = System.Drawing.Color.Gold;
            this.lblIconBirth.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIconBirth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lblIconBirth.Location = new System.Drawing.Point(296, 6);
            this.lblIconBirth.Margin = new System.Windows.Forms.Padding(0);
            this.lblIconBirth.Name = "lblIconBirth";
            this.lblIconBirth.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.lblIconBirth.Size = new System.Drawing.Size(13, 13);
            this.lblIconBirth.TabIndex = 151;
            this.lblIconBirth.Text = "誕";
            this.lblIconBirth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIconUnread
            // 
            this.lblIconUnread.BackColor = System.Drawing.Color.Blue;
            this.lblIconUnread.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIconUnread.ForeColor = System.Drawing.Color.White;
            this.lblIconUnread.Location = new System.Drawing.Point(255, 6);
            this.lblIconUnread.Margin = new System.Windows.Forms.Padding(0);
            this.lblIconUnread.Name = "lblIconUnread";
            this.lblIconUnread.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.lblIconUnread.Size = new System.Drawing.Size(13, 13);
            this.lblIconUnread.TabIndex = 149;
            this.lblIconUnread.Text = "未";
            this.lblIconUnread.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIconRead
            // 
            this.lblIconRead.BackColor = System.Drawing.Color.LightSeaGreen;
            this.lblIconRead.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIconRead.ForeColor = System.Drawing.Color.White;
            this.lblIconRead.Location = new System.Drawing.Point(241, 6);
            this.lblIconRead.Margin = new System.Windows.Forms.Padding(0);
            this.lblIconRead.Name = "lblIconRead";
            this.lblIconRead.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.lblIconRead.Size = new System.Drawing.Size(13, 13);
            this.lblIconRead.TabIndex = 147;
            this.lblIconRead.Text = "既";
            this.lblIconRead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIconComment
            // 
            this.lblIconComment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(110)))), ((int)(((byte)(50)))));
            this.lblIconComment.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIconComment.ForeColor = System.Drawing.Color.White;
            this.lblIconComment.Location = new System.Drawing.Point(200, 6);
            this.lblIconComment.Margin = new System.Windows.Forms.Padding(0);
            this.lblIconComment.Name = "lblIconComment";
            this.lblIconComment.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.lblIconComment.Size = new System.Drawing.Size(13, 13);
            this.lblIconComment.TabIndex = 145;
            this.lblIconComment.Text = "コ";
            this.lblIconComment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIconEarly
            // 
            this.lblIconEarly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblIconEarly.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIconEarly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lblIconEarly.Location = new System.Drawing.Point(158, 6);
            this.lblIconEarly.Margin = new System.Windows.Forms.Padding(0);
            this.lblIconEarly.Name = "lblIconEarly";
            this.lblIconEarly.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.lblIconEarly.Size = new System.Drawing.Size(13, 13);
            this.lblIconEarly.TabIndex = 143;
            this.lblIconEarly.Text = "早";
            this.lblIconEarly.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIconAsmobi
            // 
            this.lblIconAsmobi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(132)))));
            this.lblIconAsmobi.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIconAsmobi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lblIconAsmobi.Location = new System.Drawing.Point(116, 6);
            this.lblIconAsmobi.Margin = new System.Windows.Forms.Padding(0);
            this.lblIconAsmobi.Name = "lblIconAsmobi";
            this.lblIconAsmobi.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.lblIconAsmobi.Size = new System.Drawing.Size(13, 13);
            this.lblIconAsmobi.TabIndex = 141;
            this.lblIconAsmobi.Text = "会";
            this.lblIconAsmobi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIconRsv
            // 
            this.lblIconRsv.BackColor = System.Drawing.Color.MediumOrchid;
            this.lblIconRsv.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIconRsv.ForeColor = System.Drawing.Color.White;
            this.lblIconRsv.Location = new System.Drawing.Point(75, 6);
            this.lblIconRsv.Margin = new System.Windows.Forms.Padding(0);
            this.lblIconRsv.Name = "lblIconRsv";
            this.lblIconRsv.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.lblIconRsv.Size = new System.Drawing.Size(13, 13);
            this.lblIconRsv.TabIndex = 139;
            this.lblIconRsv.Text = "予";
            this.lblIconRsv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIconMan
            // 
            this.lblIconMan.BackColor = System.Drawing.Color.DodgerBlue;
            this.lblIconMan.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIconMan.ForeColor = System.Drawing.Color.White;
            this.lblIconMan.Location = new System.Drawing.Point(34, 6);
            this.lblIconMan.Margin = new System.Windows.Forms.Padding(0);
            this.lblIconMan.Name = "lblIconMan";
            this.lblIconMan.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.lblIconMan.Size = new System.Drawing.Size(13, 13);
            this.lblIconMan.TabIndex = 137;
            this.lblIconMan.Text = "男";
            this.lblIconMan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIconWoman
            // 
            this.lblIconWoman.BackColor = System.Drawing.Color.HotPink;
            this.lblIconWoman.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIconWoman.ForeColor = System.Drawing.Color.White;
            this.lblIconWoman.Location = new System.Drawing.Point(20, 6);
            this.lblIconWoman.Margin = new System.Windows.Forms.Padding(0);
            this.lblIconWoman.Name = "lblIconWoman";
            this.lblIconWoman.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.lblIconWoman.Size = new System.Drawing.Size(13, 13);
            this.lblIconWoman.TabIndex = 136;
            this.lblIconWoman.Text = "女";
            this.lblIconWoman.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkIconGender
            // 
            this.chkIconGender.AutoSize = true;
            this.chkIconGender.Checked = true;
            this.chkIconGender.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIconGender.ForeColor = System.Drawing.Color.White;
            this.chkIconGender.Location = new System.Drawing.Point(5, 5);
            this.chkIconGender.Name = "chkIconGender";
            this.chkIconGender.Size = new System.Drawing.Size(26, 16);
            this.chkIconGender.TabIndex = 136;
            this.chkIconGender.Text = ".";
            this.chkIconGender.UseVisualStyleBackColor = true;
            // 
            // chkIconRsv
            // 
            this.chkIconRsv.AutoSize = true;
            this.chkIconRsv.Checked = true;
            this.chkIconRsv.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIconRsv.ForeColor = System.Drawing.Color.White;
            this.chkIconRsv.Location = new System.Drawing.Point(60, 5);
            this.chkIconRsv.Name = "chkIconRsv";
            this.chkIconRsv.Size = new System.Drawing.Size(26, 16);
            this.chkIconRsv.TabIndex = 152;
            this.chkIconRsv.Text = ".";
            this.chkIconRsv.UseVisualStyleBackColor = true;
            // 
            // chkIconAsmobi
            // 
            this.chkIconAsmobi.AutoSize = true;
            this.chkIconAsmobi.Checked = true;
            this.chkIconAsmobi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIconAsmobi.ForeColor = System.Drawing.Color.White;
            this.chkIconAsmobi.Location = new System.Drawing.Point(101, 5);
            this.chkIconAsmobi.Name = "chkIconAsmobi";
            this.chkIconAsmobi.Size = new System.Drawing.Size(26, 16);
            this.chkIconAsmobi.TabIndex = 153;
            this.chkIconAsmobi.Text = ".";
            this.chkIconAsmobi.UseVisualStyleBackColor = true;
            // 
            // chkIconEarly
            // 
            this.chkIconEarly.AutoSize = true;
            this.chkIconEarly.Checked = true;
            this.chkIconEarly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIconEarly.ForeColor = System.Drawing.Color.White;
            this.chkIconEarly.Location = new System.Drawing.Point(143, 5);
            this.chkIconEarly.Name = "chkIconEarly";
            this.chkIconEarly.Size = new System.Drawing.Size(26, 16);
            this.chkIconEarly.TabIndex = 154;
            this.chkIconEarly.Text = ".";
            this.chkIconEarly.UseVisualStyleBackColor = true;
            // 
            // chkIconComment
            // 
            this.chkIconComment.AutoSize = true;
            this.chkIconComment.Checked = true;
            this.chkIconComment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIconComment.ForeColor = System.Drawing.Color.White;
            this.chkIconComment.Location = new System.Drawing.Point(185, 5);
            this.chkIconComment.Name = "chkIconComment";
            this.chkIconComment.Size = new System.Drawing.Size(26, 16);
            this.chkIconComment.TabIndex = 155;
            this.chkIconComment.Text = ".";
            this.chkIconComment.UseVisualStyleBackColor = true;
            // 
            // chkIconRead
            // 
            this.chkIconRead.AutoSize = true;
            this.chkIconRead.Checked = true;
            this.chkIconRead.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIconRead.ForeColor = System.Drawing.Color.White;
            this.chkIconRead.Location = new System.Drawing.Point(226, 5);
            this.chkIconRead.Name = "chkIconRead";
            this.chkIconRead.Size = new System.Drawing.Size(26, 16);
            this.chkIconRead.TabIndex = 156;
            this.chkIconRead.Text = ".";
            this.chkIconRead.UseVisualStyleBackColor = true;
            // 
            // chkIconBirth
            // 
            this.chkIconBirth.AutoSize = true;
            this.chkIconBirth.Checked = true;
            this.chkIconBirth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIconBirth.ForeColor = System.Drawing.Color.White;
            this.chkIconBirth.Location = new System.Drawing.Point(281, 5);
            this.chkIconBirth.Name = "chkIconBirth";
            this.chkIconBirth.Size = new System.Drawing.Size(26, 16);
            this.chkIconBirth.TabIndex = 157;
            this.chkIconBirth.Text = ".";
            this.chkIconBirth.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(504, 118);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label3.Size = new System.Drawing.Size(150, 27);
            this.label3.TabIndex = 134;
            this.label3.Text = "アイコン表示";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.rdoHeightSmall);
            this.panel2.Controls.Add(this.rdoHeightNormal);
            this.panel2.Controls.Add(this.rdoHeightBig);
            this.panel2.Location = new System.Drawing.Point(179, 92);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(320, 27);
            this.panel2.TabIndex = 133;
            // 
            // rdoHeightSmall
            // 
            this.rdoHeightSmall.AutoSize = true;
            this.rdoHeightSmall.BackColor = System.Drawing.Color.White;
            this.rdoHeightSmall.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoHeightSmall.Location = new System.Drawing.Point(213, 3);
            this.rdoHeightSmall.Name = "rdoHeightSmall";
            this.rdoHeightSmall.Size = new System.Drawing.Size(47, 19);
            this.rdoHeightSmall.TabIndex = 59;
            this.rdoHeightSmall.Text = "狭い";
            this.rdoHeightSmall.UseVisualStyleBackColor = false;
            // 
            // rdoHeightNormal
            // 
            this.rdoHeightNormal.AutoSize = true;
            this.rdoHeightNormal.BackColor = System.Drawing.Color.White;
            this.rdoHeightNormal.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoHeightNormal.Location = new System.Drawing.Point(106, 3);
            this.rdoHeightNormal.Name = "rdoHeightNormal";
            this.rdoHeightNormal.Size = new System.Drawing.Size(49, 19);
            this.rdoHeightNormal.TabIndex = 58;
            this.rdoHeightNormal.Text = "普通";
            this.rdoHeightNormal.UseVisualStyleBackColor = false;
            // 
            // rdoHeightBig
            // 
            this.rdoHeightBig.AutoSize = true;
            this.rdoHeightBig.BackColor = System.Drawing.Color.White;
            this.rdoHeightBig.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoHeightBig.Location = new System.Drawing.Point(5, 3);
            this.rdoHeightBig.Name = "rdoHeightBig";
            this.rdoHeightBig.Size = new System.Drawing.Size(47, 19);
            this.rdoHeightBig.TabIndex = 50;
            this.rdoHeightBig.Text = "広い";
            this.rdoHeightBig.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(20, 92);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(160, 27);
            this.label2.TabIndex = 132;
            this.label2.Text = "縦幅";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.ForestGreen;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.label1.Size = new System.Drawing.Size(1002, 20);
            this.label1.TabIndex = 131;
            this.label1.Text = "予約表設定";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.rdoPersonDays21);
            this.panel1.Controls.Add(this.rdoPersonDays31);
            this.panel1.Controls.Add(this.rdoPersonDays7);
            this.panel1.Controls.Add(this.rdoPersonDays14);
            this.panel1.Location = new System.Drawing.Point(653, 92);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(330, 27);
            this.panel1.TabIndex = 114;
            // 
            // rdoPersonDays21
            // 
            this.rdoPersonDays21.AutoSize = true;
            this.rdoPersonDays21.BackColor = System.Drawing.Color.White;
            this.rdoPersonDays21.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoPersonDays21.Location = new System.Drawing.Point(165, 3);
            this.rdoPersonDays21.Name = "rdoPersonDays21";
            this.rdoPersonDays21.Size = new System.Drawing.Size(63, 19);
            this.rdoPersonDays21.TabIndex = 59;
            this.rdoPersonDays21.Text = "21日間";
            this.rdoPersonDays21.UseVisualStyleBackColor = false;
            // 
            // rdoPersonDays31
            // 
            this.rdoPersonDays31.AutoSize = true;
            this.rdoPersonDays31.BackColor = System.Drawing.Color.White;
            this.rdoPersonDays31.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoPersonDays31.Location = new System.Drawing.Point(249, 3);
            this.rdoPersonDays31.Name = "rdoPersonDays31";
            this.rdoPersonDays31.Size = new System.Drawing.Size(63, 19);
            this.rdoPersonDays31.TabIndex = 60;
            this.rdoPersonDays31.Text = "31日間";
            this.rdoPersonDays31.UseVisualStyleBackColor = false;
            // 
            // rdoPersonDays7
            // 
            this.rdoPersonDays7.AutoSize = true;
            this.rdoPersonDays7.BackColor = System.Drawing.Color.White;
            this.rdoPersonDays7.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoPersonDays7.Location = new System.Drawing.Point(5, 3);
            this.rdoPersonDays7.Name = "rdoPersonDays7";
            this.rdoPersonDays7.Size = new System.Drawing.Size(56, 19);
            this.rdoPersonDays7.TabIndex = 50;
            this.rdoPersonDays7.Text = "7日間";
            this.rdoPersonDays7.UseVisualStyleBackColor = false;
            // 
            // rdoPersonDays14
            // 
            this.rdoPersonDays14.AutoSize = true;
            this.rdoPersonDays14.BackColor = System.Drawing.Color.White;
            this.rdoPersonDays14.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoPersonDays14.Location = new System.Drawing.Point(81, 3);
            this.rdoPersonDays14.Name = "rdoPersonDays14";
            this.rdoPersonDays14.Size = new System.Drawing.Size(63, 19);
            this.rdoPersonDays14.TabIndex = 58;
            this.rdoPersonDays14.Text = "14日間";
            this.rdoPersonDays14.UseVisualStyleBackColor = false;
            // 
            // lblPersonDays
            // 
            this.lblPersonDays.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblPersonDays.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPersonDays.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPersonDays.ForeColor = System.Drawing.Color.Black;
            this.lblPersonDays.Location = new System.Drawing.Point(504, 92);
            this.lblPersonDays.Margin = new System.Windows.Forms.Padding(0);
            this.lblPersonDays.Name = "lblPersonDays";
            this.lblPersonDays.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblPersonDays.Size = new System.Drawing.Size(150, 27);
            this.lblPersonDays.TabIndex = 113;
            this.lblPersonDays.Text = "担当者個人の表示日数";
            this.lblPersonDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlCancelWait
            // 
            this.pnlCancelWait.BackColor = System.Drawing.Color.White;
            this.pnlCancelWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCancelWait.Controls.Add(this.CancelWaitOn);
            this.pnlCancelWait.Controls.Add(this.CancelWaitOff);
            this.pnlCancelWait.Location = new System.Drawing.Point(653, 274);
            this.pnlCancelWait.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCancelWait.Name = "pnlCancelWait";
            this.pnlCancelWait.Size = new System.Drawing.Size(330, 27);
            this.pnlCancelWait.TabIndex = 112;
            // 
            // CancelWaitOn
            // 
            this.CancelWaitOn.AutoSize = true;
            this.CancelWaitOn.BackColor = System.Drawing.Color.White;
            this.CancelWaitOn.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.CancelWaitOn.Location = new System.Drawing.Point(5, 3);
            this.CancelWaitOn.Name = "CancelWaitOn";
            this.CancelWaitOn.Size = new System.Drawing.Size(44, 19);
            this.CancelWaitOn.TabIndex = 50;
            this.CancelWaitOn.Text = "する";
            this.CancelWaitOn.UseVisualStyleBackColor = false;
            // 
            // CancelWaitOff
            // 
            this.CancelWaitOff.AutoSize = true;
            this.CancelWaitOff.BackColor = System.Drawing.Color.White;
            this.CancelWaitOff.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.CancelWaitOff.Location = new System.Drawing.Point(111, 3);
            this.CancelWaitOff.Name = "CancelWaitOff";
            this.CancelWaitOff.Size = new System.Drawing.Size(54, 19);
            this.CancelWaitOff.TabIndex = 58;
            this.CancelWaitOff.Text = "しない";
            this.CancelWaitOff.UseVisualStyleBackColor = false;
            // 
            // lblCancelWait
            // 
            this.lblCancelWait.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblCancelWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCancelWait.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCancelWait.ForeColor = System.Drawing.Color.Black;
            this.lblCancelWait.Location = new System.Drawing.Point(504, 274);
            this.lblCancelWait.Margin = new System.Windows.Forms.Padding(0);
            this.lblCancelWait.Name = "lblCancelWait";
            this.lblCancelWait.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblCancelWait.Size = new System.Drawing.Size(150, 27);
            this.lblCancelWait.TabIndex = 111;
            this.lblCancelWait.Text = "キャンセル待ち";
            this.lblCancelWait.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlDestination
            // 
            this.pnlDestination.BackColor = System.Drawing.Color.White;
            this.pnlDestination.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDestination.Controls.Add(this.btnDestinationOn);
            this.pnlDestination.Controls.Add(this.btnDestinationOff);
            this.pnlDestination.Location = new System.Drawing.Point(653, 248);
            this.pnlDestination.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDestination.Name = "pnlDestination";
            this.pnlDestination.Size = new System.Drawing.Size(330, 27);
            this.pnlDestination.TabIndex = 110;
            // 
            // btnDestinationOn
            // 
            this.btnDestinationOn.AutoSize = true;
            this.btnDestinationOn.BackColor = System.Drawing.Color.White;
            this.btnDestinationOn.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.btnDestinationOn.Location = new System.Drawing.Point(5, 3);
            this.btnDestinationOn.Name = "btnDestinationOn";
            this.btnDestinationOn.Size = new System.Drawing.Size(44, 19);
            this.btnDestinationOn.TabIndex = 50;
            this.btnDestinationOn.Text = "する";
            this.btnDestinationOn.UseVisualStyleBackColor = false;
            // 
            // btnDestinationOff
            // 
            this.btnDestinationOff.AutoSize = true;
            this.btnDestinationOff.BackColor = System.Drawing.Color.White;
            this.btnDestinationOff.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.btnDestinationOff.Location = new System.Drawing.Point(111, 3);
            this.btnDestinationOff.Name = "btnDestinationOff";
            this.btnDestinationOff.Size = new System.Drawing.Size(54, 19);
            this.btnDestinationOff.TabIndex = 58;
            this.btnDestinationOff.Text = "しない";
            this.btnDestinationOff.UseVisualStyleBackColor = false;
            // 
            // lblDestination
            // 
            this.lblDestination.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblDestination.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDestination.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDestination.ForeColor = System.Drawing.Color.Black;
            this.lblDestination.Location = new System.Drawing.Point(504, 248);
            this.lblDestination.Margin = new System.Windows.Forms.Padding(0);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblDestination.Size = new System.Drawing.Size(150, 27);
            this.lblDestination.TabIndex = 109;
            this.lblDestination.Text = "移動先表示";
            this.lblDestination.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlReception
            // 
            this.pnlReception.BackColor = System.Drawing.Color.White;
            this.pnlReception.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlReception.Controls.Add(this.rdoReceptionOn);
            this.pnlReception.Controls.Add(this.rdoReceptionOff);
            this.pnlReception.Location = new System.Drawing.Point(653, 66);
            this.pnlReception.Margin = new System.Windows.Forms.Padding(0);
            this.pnlReception.Name = "pnlReception";
            this.pnlReception.Size = new System.Drawing.Size(330, 27);
            this.pnlReception.TabIndex = 106;
            // 
            // rdoReceptionOn
            // 
            this.rdoReceptionOn.AutoSize = true;
            this.rdoReceptionOn.BackColor = System.Drawing.Color.White;
            this.rdoReceptionOn.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoReceptionOn.Location = new System.Drawing.Point(5, 3);
            this.rdoReceptionOn.Name = "rdoReceptionOn";
            this.rdoReceptionOn.Size = new System.Drawing.Size(44, 19);
            this.rdoReceptionOn.TabIndex = 50;
            this.rdoReceptionOn.Text = "する";
            this.rdoReceptionOn.UseVisualStyleBackColor = false;
            // 
            // rdoReceptionOff
            // 
            this.rdoReceptionOff.AutoSize = true;
            this.rdoReceptionOff.BackColor = System.Drawing.Color.White;
            this.rdoReceptionOff.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoReceptionOff.Location = new System.Drawing.Point(111, 3);
            this.rdoReceptionOff.Name = "rdoReceptionOff";
            this.rdoReceptionOff.Size = new System.Drawing.Size(54, 19);
            this.rdoReceptionOff.TabIndex = 58;
            this.rdoReceptionOff.Text = "しない";
            this.rdoReceptionOff.UseVisualStyleBackColor = false;
            // 
            // lblReception
            // 
            this.lblReception.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblReception.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblReception.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReception.ForeColor = System.Drawing.Color.Black;
            this.lblReception.Location = new System.Drawing.Point(504, 66);
            this.lblReception.Margin = new System.Windows.Forms.Padding(0);
            this.lblReception.Name = "lblReception";
            this.lblReception.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblReception.Size = new System.Drawing.Size(150, 27);
            this.lblReception.TabIndex = 105;
            this.lblReception.Text = "受付担当者登録";
            this.lblReception.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlNowAdjust
            // 
            this.pnlNowAdjust.BackColor = System.Drawing.Color.White;
            this.pnlNowAdjust.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNowAdjust.Controls.Add(this.lblNowAdjustUnit);
            this.pnlNowAdjust.Controls.Add(this.nudNowAdjust);
            this.pnlNowAdjust.Location = new System.Drawing.Point(653, 40);
            this.pnlNowAdjust.Margin = new System.Windows.Forms.Padding(0);
            this.pnlNowAdjust.Name = "pnlNowAdjust";
            this.pnlNowAdjust.Size = new System.Drawing.Size(330, 27);
            this.pnlNowAdjust.TabIndex = 104;
            // 
            // lblNowAdjustUnit
            // 
            this.lblNowAdjustUnit.AutoSize = true;
            this.lblNowAdjustUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblNowAdjustUnit.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNowAdjustUnit.ForeColor = System.Drawing.Color.Black;
            this.lblNowAdjustUnit.Location = new System.Drawing.Point(56, 5);
            this.lblNowAdjustUnit.Margin = new System.Windows.Forms.Padding(0);
            this.lblNowAdjustUnit.Name = "lblNowAdjustUnit";
            this.lblNowAdjustUnit.Size = new System.Drawing.Size(19, 15);
            this.lblNowAdjustUnit.TabIndex = 86;
            this.lblNowAdjustUnit.Text = "分";
            this.lblNowAdjustUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudNowAdjust
            // 
            this.nudNowAdjust.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudNowAdjust.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nudNowAdjust.Location = new System.Drawing.Point(5, 1);
            this.nudNowAdjust.Margin = new System.Windows.Forms.Padding(0);
            this.nudNowAdjust.Maximum = new decimal(new int[] {
            480,
            0,
            0,
            0});
            this.nudNowAdjust.Name = "nudNowAdjust";
            this.nudNowAdjust.Size = new System.Drawing.Size(47, 23);
            this.nudNowAdjust.TabIndex = 0;
            this.nudNowAdjust.TabStop = false;
            this.nudNowAdjust.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudNowAdjust.Leave += new System.EventHandler(this.nudNowAdjust_Leave);
            // 
            // lblNowAdjust
            // 
            this.lblNowAdjust.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblNowAdjust.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNowAdjust.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNowAdjust.ForeColor = System.Drawing.Color.Black;
            this.lblNowAdjust.Location = new System.Drawing.Point(504, 40);
            this.lblNowAdjust.Margin = new System.Windows.Forms.Padding(0);
            this.lblNowAdjust.Name = "lblNowAdjust";
            this.lblNowAdjust.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblNowAdjust.Size = new System.Drawing.Size(150, 27);
            this.lblNowAdjust.TabIndex = 103;
            this.lblNowAdjust.Text = "現在時刻補正";
            this.lblNowAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMenWomenHope
            // 
            this.pnlMenWomenHope.BackColor = System.Drawing.Color.White;
            this.pnlMenWomenHope.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMenWomenHope.Controls.Add(this.rdoMenWomenHopeWarning);
            this.pnlMenWomenHope.Controls.Add(this.rdoMenWomenHopeOff);
            this.pnlMenWomenHope.Location = new System.Drawing.Point(179, 482);
            this.pnlMenWomenHope.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMenWomenHope.Name = "pnlMenWomenHope";
            this.pnlMenWomenHope.Size = new System.Drawing.Size(320, 27);
            this.pnlMenWomenHope.TabIndex = 102;
            // 
            // rdoMenWomenHopeWarning
            // 
            this.rdoMenWomenHopeWarning.AutoSize = true;
            this.rdoMenWomenHopeWarning.BackColor = System.Drawing.Color.White;
            this.rdoMenWomenHopeWarning.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoMenWomenHopeWarning.Location = new System.Drawing.Point(5, 3);
            this.rdoMenWomenHopeWarning.Name = "rdoMenWomenHopeWarning";
            this.rdoMenWomenHopeWarning.Size = new System.Drawing.Size(49, 19);
            this.rdoMenWomenHopeWarning.TabIndex = 50;
            this.rdoMenWomenHopeWarning.Text = "警告";
            this.rdoMenWomenHopeWarning.UseVisualStyleBackColor = false;
            // 
            // rdoMenWomenHopeOff
            // 
            this.rdoMenWomenHopeOff.AutoSize = true;
            this.rdoMenWomenHopeOff.BackColor = System.Drawing.Color.White;
            this.rdoMenWomenHopeOff.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoMenWomenHopeOff.Location = new System.Drawing.Point(106, 3);
            this.rdoMenWomenHopeOff.Name = "rdoMenWomenHopeOff";
            this.rdoMenWomenHopeOff.Size = new System.Drawing.Size(49, 19);
            this.rdoMenWomenHopeOff.TabIndex = 58;
            this.rdoMenWomenHopeOff.Text = "禁止";
            this.rdoMenWomenHopeOff.UseVisualStyleBackColor = false;
            // 
            // lblMenWomenHope
            // 
            this.lblMenWomenHope.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblMenWomenHope.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMenWomenHope.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMenWomenHope.ForeColor = System.Drawing.Color.Black;
            this.lblMenWomenHope.Location = new System.Drawing.Point(20, 482);
            this.lblMenWomenHope.Margin = new System.Windows.Forms.Padding(0);
            this.lblMenWomenHope.Name = "lblMenWomenHope";
            this.lblMenWomenHope.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblMenWomenHope.Size = new System.Drawing.Size(160, 27);
            this.lblMenWomenHope.TabIndex = 101;
            this.lblMenWomenHope.Text = "担当者性別希望登録";
            this.lblMenWomenHope.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlDefaultChairStaff
            // 
            this.pnlDefaultChairStaff.BackColor = System.Drawing.Color.White;
            this.pnlDefaultChairStaff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDefaultChairStaff.Controls.Add(this.lblDefaultChairStaffName);
            this.pnlDefaultChairStaff.Controls.Add(this.btnDefaultChairStaffCancel);
            this.pnlDefaultChairStaff.Controls.Add(this.btnDefaultChairStaff);
            this.pnlDefaultChairStaff.Location = new System.Drawing.Point(179, 430);
            this.pnlDefaultChairStaff.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDefaultChairStaff.Name = "pnlDefaultChairStaff";
            this.pnlDefaultChairStaff.Size = new System.Drawing.Size(320, 27);
            this.pnlDefaultChairStaff.TabIndex = 100;
            // 
            // lblDefaultChairStaffName
            // 
            this.lblDefaultChairStaffName.AutoSize = true;
            this.lblDefaultChairStaffName.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDefaultChairStaffName.Location = new System.Drawing.Point(2, 5);
            this.lblDefaultChairStaffName.Name = "lblDefaultChairStaffName";
            this.lblDefaultChairStaffName.Size = new System.Drawing.Size(87, 15);
            this.lblDefaultChairStaffName.TabIndex = 138;
            this.lblDefaultChairStaffName.Text = "----------------";
            // 
            // btnDefaultChairStaffCancel
            // 
            this.btnDefaultChairStaffCancel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDefaultChairStaffCancel.Location = new System.Drawing.Point(159, 1);
            this.btnDefaultChairStaffCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnDefaultChairStaffCancel.Name = "btnDefaultChairStaffCancel";
            this.btnDefaultChairStaffCancel.Size = new System.Drawing.Size(45, 23);
            this.btnDefaultChairStaffCancel.TabIndex = 1004;
            this.btnDefaultChairStaffCancel.Text = "取消";
            this.btnDefaultChairStaffCancel.UseVisualStyleBackColor = true;
            this.btnDefaultChairStaffCancel.Click += new System.EventHandler(this.btnDefaultChairStaffCancel_Click);
            // 
            // btnDefaultChairStaff
            // 
            this.btnDefaultChairStaff.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDefaultChairStaff.Location = new System.Drawing.Point(114, 1);
            this.btnDefaultChairStaff.Margin = new System.Windows.Forms.Padding(0);
            this.btnDefaultChairStaff.Name = "btnDefaultChairStaff";
            this.btnDefaultChairStaff.Size = new System.Drawing.Size(45, 23);
            this.btnDefaultChairStaff.TabIndex = 1003;
            this.btnDefaultChairStaff.Text = "選択";
            this.btnDefaultChairStaff.UseVisualStyleBackColor = true;
            this.btnDefaultChairStaff.Click += new System.EventHandler(this.btnDefaultChairStaff_Click);
            // 
            // lblDefaultChairStaff
            // 
            this.lblDefaultChairStaff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblDefaultChairStaff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDefaultChairStaff.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDefaultChairStaff.ForeColor = System.Drawing.Color.Black;
            this.lblDefaultChairStaff.Location = new System.Drawing.Point(20, 430);
            this.lblDefaultChairStaff.Margin = new System.Windows.Forms.Padding(0);
            this.lblDefaultChairStaff.Name = "lblDefaultChairStaff";
            this.lblDefaultChairStaff.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblDefaultChairStaff.Size = new System.Drawing.Size(160, 27);
            this.lblDefaultChairStaff.TabIndex = 99;
            this.lblDefaultChairStaff.Text = "初期主担当者";
            this.lblDefaultChairStaff.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlOrderWork
            // 
            this.pnlOrderWork.BackColor = System.Drawing.Color.White;
            this.pnlOrderWork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOrderWork.Controls.Add(this.rdoOrderWorkOn);
            this.pnlOrderWork.Controls.Add(this.rdoOrderWorkOff);
            this.pnlOrderWork.Location = new System.Drawing.Point(179, 456);
            this.pnlOrderWork.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOrderWork.Name = "pnlOrderWork";
            this.pnlOrderWork.Size = new System.Drawing.Size(320, 27);
            this.pnlOrderWork.TabIndex = 98;
            // 
            // rdoOrderWorkOn
            // 
            this.rdoOrderWorkOn.AutoSize = true;
            this.rdoOrderWorkOn.BackColor = System.Drawing.Color.White;
            this.rdoOrderWorkOn.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoOrderWorkOn.Location = new System.Drawing.Point(5, 3);
            this.rdoOrderWorkOn.Name = "rdoOrderWorkOn";
            this.rdoOrderWorkOn.Size = new System.Drawing.Size(44, 19);
            this.rdoOrderWorkOn.TabIndex = 50;
            this.rdoOrderWorkOn.Text = "する";
            this.rdoOrderWorkOn.UseVisualStyleBackColor = false;
            // 
            // rdoOrderWorkOff
            // 
            this.rdoOrderWorkOff.AutoSize = true;
            this.rdoOrderWorkOff.BackColor = System.Drawing.Color.White;
            this.rdoOrderWorkOff.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoOrderWorkOff.Location = new System.Drawing.Point(106, 3);
            this.rdoOrderWorkOff.Name = "rdoOrderWorkOff";
            this.rdoOrderWorkOff.Size = new System.Drawing.Size(54, 19);
            this.rdoOrderWorkOff.TabIndex = 58;
            this.rdoOrderWorkOff.Text = "しない";
            this.rdoOrderWorkOff.UseVisualStyleBackColor = false;
            // 
            // lblOrderWork
            // 
            this.lblOrderWork.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblOrderWork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOrderWork.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOrderWork.ForeColor = System.Drawing.Color.Black;
            this.lblOrderWork.Location = new System.Drawing.Point(20, 456);
            this.lblOrderWork.Margin = new System.Windows.Forms.Padding(0);
            this.lblOrderWork.Name = "lblOrderWork";
            this.lblOrderWork.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblOrderWork.Size = new System.Drawing.Size(160, 27);
            this.lblOrderWork.TabIndex = 97;
            this.lblOrderWork.Text = "並び順勤怠考慮";
            this.lblOrderWork.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlDispKind
            // 
            this.pnlDispKind.BackColor = System.Drawing.Color.White;
            this.pnlDispKind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDispKind.Controls.Add(this.rdoDispKindChairYoko);
            this.pnlDispKind.Controls.Add(this.rdoDispKindStaffKojin);
            this.pnlDispKind.Controls.Add(this.rdoDispKindStaff);
            this.pnlDispKind.Location = new System.Drawing.Point(179, 404);
            this.pnlDispKind.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDispKind.Name = "pnlDispKind";
            this.pnlDispKind.Size = new System.Drawing.Size(320, 27);
            this.pnlDispKind.TabIndex = 96;
            // 
            // rdoDispKindChairYoko
            // 
            this.rdoDispKindChairYoko.AutoSize = true;
            this.rdoDispKindChairYoko.BackColor = System.Drawing.Color.White;
            this.rdoDispKindChairYoko.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoDispKindChairYoko.Location = new System.Drawing.Point(213, 3);
            this.rdoDispKindChairYoko.Name = "rdoDispKindChairYoko";
            this.rdoDispKindChairYoko.Size = new System.Drawing.Size(49, 19);
            this.rdoDispKindChairYoko.TabIndex = 52;
            this.rdoDispKindChairYoko.Text = "椅子";
            this.rdoDispKindChairYoko.UseVisualStyleBackColor = false;
            // 
            // rdoDispKindStaffKojin
            // 
            this.rdoDispKindStaffKojin.AutoSize = true;
            this.rdoDispKindStaffKojin.BackColor = System.Drawing.Color.White;
            this.rdoDispKindStaffKojin.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoDispKindStaffKojin.Location = new System.Drawing.Point(106, 3);
            this.rdoDispKindStaffKojin.Name = "rdoDispKindStaffKojin";
            this.rdoDispKindStaffKojin.Size = new System.Drawing.Size(85, 19);
            this.rdoDispKindStaffKojin.TabIndex = 51;
            this.rdoDispKindStaffKojin.Text = "担当者個人";
            this.rdoDispKindStaffKojin.UseVisualStyleBackColor = false;
            // 
            // rdoDispKindStaff
            // 
            this.rdoDispKindStaff.AutoSize = true;
            this.rdoDispKindStaff.BackColor = System.Drawing.Color.White;
            this.rdoDispKindStaff.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoDispKindStaff.Location = new System.Drawing.Point(5, 3);
            this.rdoDispKindStaff.Name = "rdoDispKindStaff";
            this.rdoDispKindStaff.Size = new System.Drawing.Size(61, 19);
            this.rdoDispKindStaff.TabIndex = 50;
            this.rdoDispKindStaff.Text = "担当者";
            this.rdoDispKindStaff.UseVisualStyleBackColor = false;
            // 
            // lblDispKind
            // 
            this.lblDispKind.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblDispKind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDispKind.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDispKind.ForeColor = System.Drawing.Color.Black;
            this.lblDispKind.Location = new System.Drawing.Point(20, 404);
            this.lblDispKind.Margin = new System.Windows.Forms.Padding(0);
            this.lblDispKind.Name = "lblDispKind";
            this.lblDispKind.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblDispKind.Size = new System.Drawing.Size(160, 27);
            this.lblDispKind.TabIndex = 95;
            this.lblDispKind.Text = "初期表示種別";
            this.lblDispKind.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlShiftDisp
            // 
            this.pnlShiftDisp.BackColor = System.Drawing.Color.White;
            this.pnlShiftDisp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlShiftDisp.Controls.Add(this.rdoShiftDispOn);
            this.pnlShiftDisp.Controls.Add(this.rdoShiftDispOff);
            this.pnlShiftDisp.Location = new System.Drawing.Point(179, 378);
            this.pnlShiftDisp.Margin = new System.Windows.Forms.Padding(0);
            this.pnlShiftDisp.Name = "pnlShiftDisp";
            this.pnlShiftDisp.Size = new System.Drawing.Size(320, 27);
            this.pnlShiftDisp.TabIndex = 94;
            // 
            // rdoShiftDispOn
            // 
            this.rdoShiftDispOn.AutoSize = true;
            this.rdoShiftDispOn.BackColor = System.Drawing.Color.White;
            this.rdoShiftDispOn.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoShiftDispOn.Location = new System.Drawing.Point(5, 3);
            this.rdoShiftDispOn.Name = "rdoShiftDispOn";
            this.rdoShiftDispOn.Size = new System.Drawing.Size(44, 19);
            this.rdoShiftDispOn.TabIndex = 50;
            this.rdoShiftDispOn.Text = "する";
            this.rdoShiftDispOn.UseVisualStyleBackColor = false;
            // 
            // rdoShiftDispOff
            // 
            this.rdoShiftDispOff.AutoSize = true;
            this.rdoShiftDispOff.BackColor = System.Drawing.Color.White;
            this.rdoShiftDispOff.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoShiftDispOff.Location = new System.Drawing.Point(106, 3);
            this.rdoShiftDispOff.Name = "rdoShiftDispOff";
            this.rdoShiftDispOff.Size = new System.Drawing.Size(54, 19);
            this.rdoShiftDispOff.TabIndex = 58;
            this.rdoShiftDispOff.Text = "しない";
            this.rdoShiftDispOff.UseVisualStyleBackColor = false;
            // 
            // lblShiftDisp
            // 
            this.lblShiftDisp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblShiftDisp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblShiftDisp.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblShiftDisp.ForeColor = System.Drawing.Color.Black;
            this.lblShiftDisp.Location = new System.Drawing.Point(20, 378);
            this.lblShiftDisp.Margin = new System.Windows.Forms.Padding(0);
            this.lblShiftDisp.Name = "lblShiftDisp";
            this.lblShiftDisp.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblShiftDisp.Size = new System.Drawing.Size(160, 27);
            this.lblShiftDisp.TabIndex = 93;
            this.lblShiftDisp.Text = "シフト表示";
            this.lblShiftDisp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlCommentDisp
            // 
            this.pnlCommentDisp.BackColor = System.Drawing.Color.White;
            this.pnlCommentDisp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCommentDisp.Controls.Add(this.rdoCommentDispOn);
            this.pnlCommentDisp.Controls.Add(this.rdoCommentDispOff);
            this.pnlCommentDisp.Location = new System.Drawing.Point(179, 352);
            this.pnlCommentDisp.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCommentDisp.Name = "pnlCommentDisp";
            this.pnlCommentDisp.Size = new System.Drawing.Size(320, 27);
            this.pnlCommentDisp.TabIndex = 92;
            // 
            // rdoCommentDispOn
            // 
            this.rdoCommentDispOn.AutoSize = true;
            this.rdoCommentDispOn.BackColor = System.Drawing.Color.White;
            this.rdoCommentDispOn.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoCommentDispOn.Location = new System.Drawing.Point(5, 3);
            this.rdoCommentDispOn.Name = "rdoCommentDispOn";
            this.rdoCommentDispOn.Size = new System.Drawing.Size(44, 19);
            this.rdoCommentDispOn.TabIndex = 50;
            this.rdoCommentDispOn.Text = "する";
            this.rdoCommentDispOn.UseVisualStyleBackColor = false;
            // 
            // rdoCommentDispOff
            // 
            this.rdoCommentDispOff.AutoSize = true;
            this.rdoCommentDispOff.BackColor = System.Drawing.Color.White;
            this.rdoCommentDispOff.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoCommentDispOff.Location = new System.Drawing.Point(106, 3);
            this.rdoCommentDispOff.Name = "rdoCommentDispOff";
            this.rdoCommentDispOff.Size = new System.Drawing.Size(54, 19);
            this.rdoCommentDispOff.TabIndex = 58;
            this.rdoCommentDispOff.Text = "しない";
            this.rdoCommentDispOff.UseVisualStyleBackColor = false;
            // 
            // lblCommentDisp
            // 
            this.lblCommentDisp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblCommentDisp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCommentDisp.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCommentDisp.ForeColor = System.Drawing.Color.Black;
            this.lblCommentDisp.Location = new System.Drawing.Point(20, 352);
            this.lblCommentDisp.Margin = new System.Windows.Forms.Padding(0);
            this.lblCommentDisp.Name = "lblCommentDisp";
            this.lblCommentDisp.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblCommentDisp.Size = new System.Drawing.Size(160, 27);
            this.lblCommentDisp.TabIndex = 91;
            this.lblCommentDisp.Text = "コメント表示";
            this.lblCommentDisp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlComingReason
            // 
            this.pnlComingReason.BackColor = System.Drawing.Color.White;
            this.pnlComingReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlComingReason.Controls.Add(this.rdoComingReasonOn);
            this.pnlComingReason.Controls.Add(this.rdoComingReasonOff);
            this.pnlComingReason.Location = new System.Drawing.Point(179, 326);
            this.pnlComingReason.Margin = new System.Windows.Forms.Padding(0);
            this.pnlComingReason.Name = "pnlComingReason";
            this.pnlComingReason.Size = new System.Drawing.Size(320, 27);
            this.pnlComingReason.TabIndex = 90;
            // 
            // rdoComingReasonOn
            // 
            this.rdoComingReasonOn.AutoSize = true;
            this.rdoComingReasonOn.BackColor = System.Drawing.Color.White;
            this.rdoComingReasonOn.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoComingReasonOn.Location = new System.Drawing.Point(5, 3);
            this.rdoComingReasonOn.Name = "rdoComingReasonOn";
            this.rdoComingReasonOn.Size = new System.Drawing.Size(44, 19);
            this.rdoComingReasonOn.TabIndex = 50;
            this.rdoComingReasonOn.Text = "する";
            this.rdoComingReasonOn.UseVisualStyleBackColor = false;
            // 
            // rdoComingReasonOff
            // 
            this.rdoComingReasonOff.AutoSize = true;
            this.rdoComingReasonOff.BackColor = System.Drawing.Color.White;
            this.rdoComingReasonOff.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoComingReasonOff.Location = new System.Drawing.Point(106, 3);
            this.rdoComingReasonOff.Name = "rdoComingReasonOff";
            this.rdoComingReasonOff.Size = new System.Drawing.Size(54, 19);
            this.rdoComingReasonOff.TabIndex = 58;
            this.rdoComingReasonOff.Text = "しない";
            this.rdoComingReasonOff.UseVisualStyleBackColor = false;
            // 
            // lblComingReason
            // 
            this.lblComingReason.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblComingReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComingReason.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblComingReason.ForeColor = System.Drawing.Color.Black;
            this.lblComingReason.Location = new System.Drawing.Point(20, 326);
            this.lblComingReason.Margin = new System.Windows.Forms.Padding(0);
            this.lblComingReason.Name = "lblComingReason";
            this.lblComingReason.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblComingReason.Size = new System.Drawing.Size(160, 27);
            this.lblComingReason.TabIndex = 89;
            this.lblComingReason.Text = "新規来店動機登録";
            this.lblComingReason.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlOverlapPermit
            // 
            this.pnlOverlapPermit.BackColor = System.Drawing.Color.White;
            this.pnlOverlapPermit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOverlapPermit.Controls.Add(this.rdoOverlapPermitOn);
            this.pnlOverlapPermit.Controls.Add(this.rdoOverlapPermitOff);
            this.pnlOverlapPermit.Location = new System.Drawing.Point(179, 300);
            this.pnlOverlapPermit.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOverlapPermit.Name = "pnlOverlapPermit";
            this.pnlOverlapPermit.Size = new System.Drawing.Size(320, 27);
            this.pnlOverlapPermit.TabIndex = 88;
            // 
            // rdoOverlapPermitOn
            // 
            this.rdoOverlapPermitOn.AutoSize = true;
            this.rdoOverlapPermitOn.BackColor = System.Drawing.Color.White;
            this.rdoOverlapPermitOn.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoOverlapPermitOn.Location = new System.Drawing.Point(5, 3);
            this.rdoOverlapPermitOn.Name = "rdoOverlapPermitOn";
            this.rdoOverlapPermitOn.Size = new System.Drawing.Size(49, 19);
            this.rdoOverlapPermitOn.TabIndex = 50;
            this.rdoOverlapPermitOn.Text = "許可";
            this.rdoOverlapPermitOn.UseVisualStyleBackColor = false;
            // 
            // rdoOverlapPermitOff
            // 
            this.rdoOverlapPermitOff.AutoSize = true;
            this.rdoOverlapPermitOff.BackColor = System.Drawing.Color.White;
            this.rdoOverlapPermitOff.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoOverlapPermitOff.Location = new System.Drawing.Point(106, 3);
            this.rdoOverlapPermitOff.Name = "rdoOverlapPermitOff";
            this.rdoOverlapPermitOff.Size = new System.Drawing.Size(49, 19);
            this.rdoOverlapPermitOff.TabIndex = 58;
            this.rdoOverlapPermitOff.Text = "禁止";
            this.rdoOverlapPermitOff.UseVisualStyleBackColor = false;
            // 
            // lblOverlapPermit
            // 
            this.lblOverlapPermit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblOverlapPermit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOverlapPermit.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOverlapPermit.ForeColor = System.Drawing.Color.Black;
            this.lblOverlapPermit.Location = new System.Drawing.Point(20, 300);
            this.lblOverlapPermit.Margin = new System.Windows.Forms.Padding(0);
            this.lblOverlapPermit.Name = "lblOverlapPermit";
            this.lblOverlapPermit.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblOverlapPermit.Size = new System.Drawing.Size(160, 27);
            this.lblOverlapPermit.TabIndex = 87;
            this.lblOverlapPermit.Text = "予約内担当者重複";
            this.lblOverlapPermit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlUseSub
            // 
            this.pnlUseSub.BackColor = System.Drawing.Color.White;
            this.pnlUseSub.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlUseSub.Controls.Add(this.lblUseSubUnit);
            this.pnlUseSub.Controls.Add(this.cmbUseSub);
            this.pnlUseSub.Location = new System.Drawing.Point(179, 274);
            this.pnlUseSub.Margin = new System.Windows.Forms.Padding(0);
            this.pnlUseSub.Name = "pnlUseSub";
            this.pnlUseSub.Size = new System.Drawing.Size(320, 27);
            this.pnlUseSub.TabIndex = 86;
            // 
            // lblUseSubUnit
            // 
            this.lblUseSubUnit.AutoSize = true;
            this.lblUseSubUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblUseSubUnit.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUseSubUnit.ForeColor = System.Drawing.Color.Black;
            this.lblUseSubUnit.Location = new System.Drawing.Point(64, 5);
            this.lblUseSubUnit.Margin = new System.Windows.Forms.Padding(0);
            this.lblUseSubUnit.Name = "lblUseSubUnit";
            this.lblUseSubUnit.Size = new System.Drawing.Size(50, 15);
            this.lblUseSubUnit.TabIndex = 85;
            this.lblUseSubUnit.Text = "まで使用";
            this.lblUseSubUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbUseSub
            // 
            this.cmbUseSub.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbUseSub.FormattingEnabled = true;
            this.cmbUseSub.ItemHeight = 15;
            this.cmbUseSub.Items.AddRange(new object[] {
            "サブ1",
            "サブ2",
            "サブ3",
            "サブ4",
            "サブ5"});
            this.cmbUseSub.Location = new System.Drawing.Point(5, 1);
            this.cmbUseSub.Margin = new System.Windows.Forms.Padding(0);
            this.cmbUseSub.Name = "cmbUseSub";
            this.cmbUseSub.Size = new System.Drawing.Size(55, 23);
            this.cmbUseSub.TabIndex = 85;
            this.cmbUseSub.TabStop = false;
            this.cmbUseSub.Text = "サブ1";
            // 
            // lblUseSub
            // 
            this.lblUseSub.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblUseSub.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblUseSub.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUseSub.ForeColor = System.Drawing.Color.Black;
            this.lblUseSub.Location = new System.Drawing.Point(20, 274);
            this.lblUseSub.Margin = new System.Windows.Forms.Padding(0);
            this.lblUseSub.Name = "lblUseSub";
            this.lblUseSub.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblUseSub.Size = new System.Drawing.Size(160, 27);
            this.lblUseSub.TabIndex = 85;
            this.lblUseSub.Text = "使用サブ数";
            this.lblUseSub.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlDispPosition
            // 
            this.pnlDispPosition.BackColor = System.Drawing.Color.White;
            this.pnlDispPosition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDispPosition.Controls.Add(this.lblDispPositionUnit);
            this.pnlDispPosition.Controls.Add(this.cmbDispPosition);
            this.pnlDispPosition.Location = new System.Drawing.Point(179, 248);
            this.pnlDispPosition.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDispPosition.Name = "pnlDispPosition";
            this.pnlDispPosition.Size = new System.Drawing.Size(320, 27);
            this.pnlDispPosition.TabIndex = 84;
            // 
            // lblDispPositionUnit
            // 
            this.lblDispPositionUnit.AutoSize = true;
            this.lblDispPositionUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblDispPositionUnit.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDispPositionUnit.ForeColor = System.Drawing.Color.Black;
            this.lblDispPositionUnit.Location = new System.Drawing.Point(64, 5);
            this.lblDispPositionUnit.Margin = new System.Windows.Forms.Padding(0);
            this.lblDispPositionUnit.Name = "lblDispPositionUnit";
            this.lblDispPositionUnit.Size = new System.Drawing.Size(19, 15);
            this.lblDispPositionUnit.TabIndex = 85;
            this.lblDispPositionUnit.Text = "人";
            this.lblDispPositionUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDispPosition
            // 
            this.cmbDispPosition.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbDispPosition.FormattingEnabled = true;
            this.cmbDispPosition.ItemHeight = 15;
            this.cmbDispPosition.Location = new System.Drawing.Point(5, 1);
            this.cmbDispPosition.Margin = new System.Windows.Forms.Padding(0);
            this.cmbDispPosition.Name = "cmbDispPosition";
            this.cmbDispPosition.Size = new System.Drawing.Size(55, 23);
            this.cmbDispPosition.TabIndex = 85;
            this.cmbDispPosition.TabStop = false;
            this.cmbDispPosition.Text = "1";
            // 
            // lblDispPosition
            // 
            this.lblDispPosition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblDispPosition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDispPosition.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDispPosition.ForeColor = System.Drawing.Color.Black;
            this.lblDispPosition.Location = new System.Drawing.Point(20, 248);
            this.lblDispPosition.Margin = new System.Windows.Forms.Padding(0);
            this.lblDispPosition.Name = "lblDispPosition";
            this.lblDispPosition.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblDispPosition.Size = new System.Drawing.Size(160, 27);
            this.lblDispPosition.TabIndex = 83;
            this.lblDispPosition.Text = "担当者表示開始位置";
            this.lblDispPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlOverlap
            // 
            this.pnlOverlap.BackColor = System.Drawing.Color.White;
            this.pnlOverlap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOverlap.Controls.Add(this.rdoOverlapOff);
            this.pnlOverlap.Controls.Add(this.rdoOverlapOn);
            this.pnlOverlap.Controls.Add(this.rdoOverlapWarning);
            this.pnlOverlap.Location = new System.Drawing.Point(179, 222);
            this.pnlOverlap.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOverlap.Name = "pnlOverlap";
            this.pnlOverlap.Size = new System.Drawing.Size(320, 27);
            this.pnlOverlap.TabIndex = 82;
            // 
            // rdoOverlapOff
            // 
            this.rdoOverlapOff.AutoSize = true;
            this.rdoOverlapOff.BackColor = System.Drawing.Color.White;
            this.rdoOverlapOff.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoOverlapOff.Location = new System.Drawing.Point(213, 3);
            this.rdoOverlapOff.Name = "rdoOverlapOff";
            this.rdoOverlapOff.Size = new System.Drawing.Size(49, 19);
            this.rdoOverlapOff.TabIndex = 59;
            this.rdoOverlapOff.Text = "禁止";
            this.rdoOverlapOff.UseVisualStyleBackColor = false;
            // 
            // rdoOverlapOn
            // 
            this.rdoOverlapOn.AutoSize = true;
            this.rdoOverlapOn.BackColor = System.Drawing.Color.White;
            this.rdoOverlapOn.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoOverlapOn.Location = new System.Drawing.Point(5, 3);
            this.rdoOverlapOn.Name = "rdoOverlapOn";
            this.rdoOverlapOn.Size = new System.Drawing.Size(49, 19);
            this.rdoOverlapOn.TabIndex = 50;
            this.rdoOverlapOn.Text = "許可";
            this.rdoOverlapOn.UseVisualStyleBackColor = false;
            // 
            // rdoOverlapWarning
            // 
            this.rdoOverlapWarning.AutoSize = true;
            this.rdoOverlapWarning.BackColor = System.Drawing.Color.White;
            this.rdoOverlapWarning.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoOverlapWarning.Location = new System.Drawing.Point(106, 3);
            this.rdoOverlapWarning.Name = "rdoOverlapWarning";
            this.rdoOverlapWarning.Size = new System.Drawing.Size(49, 19);
            this.rdoOverlapWarning.TabIndex = 58;
            this.rdoOverlapWarning.Text = "警告";
            this.rdoOverlapWarning.UseVisualStyleBackColor = false;
            // 
            // lblOverlap
            // 
            this.lblOverlap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblOverlap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOverlap.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOverlap.ForeColor = System.Drawing.Color.Black;
            this.lblOverlap.Location = new System.Drawing.Point(20, 222);
            this.lblOverlap.Margin = new System.Windows.Forms.Padding(0);
            this.lblOverlap.Name = "lblOverlap";
            this.lblOverlap.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblOverlap.Size = new System.Drawing.Size(160, 27);
            this.lblOverlap.TabIndex = 81;
            this.lblOverlap.Text = "担当者重複";
            this.lblOverlap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlStartTime
            // 
            this.pnlStartTime.BackColor = System.Drawing.Color.White;
            this.pnlStartTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStartTime.Controls.Add(this.rdoStartTime3);
            this.pnlStartTime.Controls.Add(this.rdoStartTime1);
            this.pnlStartTime.Controls.Add(this.rdoStartTime2);
            this.pnlStartTime.Location = new System.Drawing.Point(179, 196);
            this.pnlStartTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStartTime.Name = "pnlStartTime";
            this.pnlStartTime.Size = new System.Drawing.Size(320, 27);
            this.pnlStartTime.TabIndex = 80;
            // 
            // rdoStartTime3
            // 
            this.rdoStartTime3.AutoSize = true;
            this.rdoStartTime3.BackColor = System.Drawing.Color.White;
            this.rdoStartTime3.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoStartTime3.Location = new System.Drawing.Point(213, 3);
            this.rdoStartTime3.Name = "rdoStartTime3";
            this.rdoStartTime3.Size = new System.Drawing.Size(68, 19);
            this.rdoStartTime3.TabIndex = 59;
            this.rdoStartTime3.Text = "3時間前";
            this.rdoStartTime3.UseVisualStyleBackColor = false;
            // 
            // rdoStartTime1
            // 
            this.rdoStartTime1.AutoSize = true;
            this.rdoStartTime1.BackColor = System.Drawing.Color.White;
            this.rdoStartTime1.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoStartTime1.Location = new System.Drawing.Point(5, 3);
            this.rdoStartTime1.Name = "rdoStartTime1";
            this.rdoStartTime1.Size = new System.Drawing.Size(68, 19);
            this.rdoStartTime1.TabIndex = 50;
            this.rdoStartTime1.Text = "1時間前";
            this.rdoStartTime1.UseVisualStyleBackColor = false;
            // 
            // rdoStartTime2
            // 
            this.rdoStartTime2.AutoSize = true;
            this.rdoStartTime2.BackColor = System.Drawing.Color.White;
            this.rdoStartTime2.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoStartTime2.Location = new System.Drawing.Point(106, 3);
            this.rdoStartTime2.Name = "rdoStartTime2";
            this.rdoStartTime2.Size = new System.Drawing.Size(68, 19);
            this.rdoStartTime2.TabIndex = 58;
            this.rdoStartTime2.Text = "2時間前";
            this.rdoStartTime2.UseVisualStyleBackColor = false;
            // 
            // lblStartTime
            // 
            this.lblStartTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblStartTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStartTime.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStartTime.ForeColor = System.Drawing.Color.Black;
            this.lblStartTime.Location = new System.Drawing.Point(20, 196);
            this.lblStartTime.Margin = new System.Windows.Forms.Padding(0);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblStartTime.Size = new System.Drawing.Size(160, 27);
            this.lblStartTime.TabIndex = 79;
            this.lblStartTime.Text = "表示開始時間";
            this.lblStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlAutoAdjust
            // 
            this.pnlAutoAdjust.BackColor = System.Drawing.Color.White;
            this.pnlAutoAdjust.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAutoAdjust.Controls.Add(this.rdoAutoAdjustOn);
            this.pnlAutoAdjust.Controls.Add(this.rdoAutoAdjustOff);
            this.pnlAutoAdjust.Location = new System.Drawing.Point(179, 170);
            this.pnlAutoAdjust.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAutoAdjust.Name = "pnlAutoAdjust";
            this.pnlAutoAdjust.Size = new System.Drawing.Size(320, 27);
            this.pnlAutoAdjust.TabIndex = 78;
            // 
            // rdoAutoAdjustOn
            // 
            this.rdoAutoAdjustOn.AutoSize = true;
            this.rdoAutoAdjustOn.BackColor = System.Drawing.Color.White;
            this.rdoAutoAdjustOn.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoAutoAdjustOn.Location = new System.Drawing.Point(5, 3);
            this.rdoAutoAdjustOn.Name = "rdoAutoAdjustOn";
            this.rdoAutoAdjustOn.Size = new System.Drawing.Size(47, 19);
            this.rdoAutoAdjustOn.TabIndex = 50;
            this.rdoAutoAdjustOn.Text = "戻す";
            this.rdoAutoAdjustOn.UseVisualStyleBackColor = false;
            this.rdoAutoAdjustOn.CheckedChanged += new System.EventHandler(this.rdoAutoAdjustOn_CheckedChanged);
            // 
            // rdoAutoAdjustOff
            // 
            this.rdoAutoAdjustOff.AutoSize = true;
            this.rdoAutoAdjustOff.BackColor = System.Drawing.Color.White;
            this.rdoAutoAdjustOff.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoAutoAdjustOff.Location = new System.Drawing.Point(106, 3);
            this.rdoAutoAdjustOff.Name = "rdoAutoAdjustOff";
            this.rdoAutoAdjustOff.Size = new System.Drawing.Size(65, 19);
            this.rdoAutoAdjustOff.TabIndex = 58;
            this.rdoAutoAdjustOff.Text = "戻さない";
            this.rdoAutoAdjustOff.UseVisualStyleBackColor = false;
            this.rdoAutoAdjustOff.CheckedChanged += new System.EventHandler(this.rdoAutoAdjustOff_CheckedChanged);
            // 
            // lblAutoAdjust
            // 
            this.lblAutoAdjust.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblAutoAdjust.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAutoAdjust.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAutoAdjust.ForeColor = System.Drawing.Color.Black;
            this.lblAutoAdjust.Location = new System.Drawing.Point(20, 170);
            this.lblAutoAdjust.Margin = new System.Windows.Forms.Padding(0);
            this.lblAutoAdjust.Name = "lblAutoAdjust";
            this.lblAutoAdjust.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblAutoAdjust.Size = new System.Drawing.Size(160, 27);
            this.lblAutoAdjust.TabIndex = 77;
            this.lblAutoAdjust.Text = "自動位置補正";
            this.lblAutoAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(903, 473);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 36);
            this.btnCancel.TabIndex = 76;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnYes
            // 
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnYes.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnYes.Location = new System.Drawing.Point(818, 473);
            this.btnYes.Margin = new System.Windows.Forms.Padding(0);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(80, 36);
            this.btnYes.TabIndex = 75;
            this.btnYes.TabStop = false;
            this.btnYes.Text = "登録";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // pnlMoveMsg
            // 
            this.pnlMoveMsg.BackColor = System.Drawing.Color.White;
            this.pnlMoveMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMoveMsg.Controls.Add(this.rdoMoveMsgNominate);
            this.pnlMoveMsg.Controls.Add(this.rdoMoveMsgOn);
            this.pnlMoveMsg.Controls.Add(this.rdoMoveMsgOff);
            this.pnlMoveMsg.Location = new System.Drawing.Point(179, 144);
            this.pnlMoveMsg.Name = "pnlMoveMsg";
            this.pnlMoveMsg.Size = new System.Drawing.Size(320, 27);
            this.pnlMoveMsg.TabIndex = 74;
            // 
            // rdoMoveMsgNominate
            // 
            this.rdoMoveMsgNominate.AutoSize = true;
            this.rdoMoveMsgNominate.BackColor = System.Drawing.Color.White;
            this.rdoMoveMsgNominate.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoMoveMsgNominate.Location = new System.Drawing.Point(213, 3);
            this.rdoMoveMsgNominate.Name = "rdoMoveMsgNominate";
            this.rdoMoveMsgNominate.Size = new System.Drawing.Size(88, 19);
            this.rdoMoveMsgNominate.TabIndex = 62;
            this.rdoMoveMsgNominate.Text = "指名ありのみ";
            this.rdoMoveMsgNominate.UseVisualStyleBackColor = false;
            // 
            // rdoMoveMsgOn
            // 
            this.rdoMoveMsgOn.AutoSize = true;
            this.rdoMoveMsgOn.BackColor = System.Drawing.Color.White;
            this.rdoMoveMsgOn.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoMoveMsgOn.Location = new System.Drawing.Point(5, 3);
            this.rdoMoveMsgOn.Name = "rdoMoveMsgOn";
            this.rdoMoveMsgOn.Size = new System.Drawing.Size(49, 19);
            this.rdoMoveMsgOn.TabIndex = 63;
            this.rdoMoveMsgOn.Text = "表示";
            this.rdoMoveMsgOn.UseVisualStyleBackColor = false;
            // 
            // rdoMoveMsgOff
            // 
            this.rdoMoveMsgOff.AutoSize = true;
            this.rdoMoveMsgOff.BackColor = System.Drawing.Color.White;
            this.rdoMoveMsgOff.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoMoveMsgOff.Location = new System.Drawing.Point(106, 3);
            this.rdoMoveMsgOff.Name = "rdoMoveMsgOff";
            this.rdoMoveMsgOff.Size = new System.Drawing.Size(61, 19);
            this.rdoMoveMsgOff.TabIndex = 59;
            this.rdoMoveMsgOff.Text = "非表示";
            this.rdoMoveMsgOff.UseVisualStyleBackColor = false;
            // 
            // lblMoveMsg
            // 
            this.lblMoveMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblMoveMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMoveMsg.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMoveMsg.ForeColor = System.Drawing.Color.Black;
            this.lblMoveMsg.Location = new System.Drawing.Point(20, 144);
            this.lblMoveMsg.Margin = new System.Windows.Forms.Padding(0);
            this.lblMoveMsg.Name = "lblMoveMsg";
            this.lblMoveMsg.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblMoveMsg.Size = new System.Drawing.Size(160, 27);
            this.lblMoveMsg.TabIndex = 71;
            this.lblMoveMsg.Text = "予約移動時の確認メッセージ";
            this.lblMoveMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSplitMinute
            // 
            this.pnlSplitMinute.BackColor = System.Drawing.Color.White;
            this.pnlSplitMinute.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSplitMinute.Controls.Add(this.rdoSplitMinute30);
            this.pnlSplitMinute.Controls.Add(this.rdoSplitMinute15);
            this.pnlSplitMinute.Controls.Add(this.rdoSplitMinute20);
            this.pnlSplitMinute.Location = new System.Drawing.Point(179, 40);
            this.pnlSplitMinute.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSplitMinute.Name = "pnlSplitMinute";
            this.pnlSplitMinute.Size = new System.Drawing.Size(320, 27);
            this.pnlSplitMinute.TabIndex = 70;
            // 
            // rdoSplitMinute30
            // 
            this.rdoSplitMinute30.AutoSize = true;
            this.rdoSplitMinute30.BackColor = System.Drawing.Color.White;
            this.rdoSplitMinute30.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoSplitMinute30.Location = new System.Drawing.Point(213, 3);
            this.rdoSplitMinute30.Name = "rdoSplitMinute30";
            this.rdoSplitMinute30.Size = new System.Drawing.Size(75, 19);
            this.rdoSplitMinute30.TabIndex = 59;
            this.rdoSplitMinute30.Text = "30分間隔";
            this.rdoSplitMinute30.UseVisualStyleBackColor = false;
            // 
            // rdoSplitMinute15
            // 
            this.rdoSplitMinute15.AutoSize = true;
            this.rdoSplitMinute15.BackColor = System.Drawing.Color.White;
            this.rdoSplitMinute15.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoSplitMinute15.Location = new System.Drawing.Point(5, 3);
            this.rdoSplitMinute15.Name = "rdoSplitMinute15";
            this.rdoSplitMinute15.Size = new System.Drawing.Size(75, 19);
            this.rdoSplitMinute15.TabIndex = 50;
            this.rdoSplitMinute15.Text = "15分間隔";
            this.rdoSplitMinute15.UseVisualStyleBackColor = false;
            // 
            // rdoSplitMinute20
            // 
            this.rdoSplitMinute20.AutoSize = true;
            this.rdoSplitMinute20.BackColor = System.Drawing.Color.White;
            this.rdoSplitMinute20.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoSplitMinute20.Location = new System.Drawing.Point(106, 3);
            this.rdoSplitMinute20.Name = "rdoSplitMinute20";
            this.rdoSplitMinute20.Size = new System.Drawing.Size(75, 19);
            this.rdoSplitMinute20.TabIndex = 58;
            this.rdoSplitMinute20.Text = "20分間隔";
            this.rdoSplitMinute20.UseVisualStyleBackColor = false;
            // 
            // pnlStaffFrame
            // 
            this.pnlStaffFrame.BackColor = System.Drawing.Color.White;
            this.pnlStaffFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStaffFrame.Controls.Add(this.rdoStaffFrameAll);
            this.pnlStaffFrame.Controls.Add(this.rdoStaffFrameMin);
            this.pnlStaffFrame.Controls.Add(this.rdoStaffFrameAuto);
            this.pnlStaffFrame.Location = new System.Drawing.Point(179, 118);
            this.pnlStaffFrame.Name = "pnlStaffFrame";
            this.pnlStaffFrame.Size = new System.Drawing.Size(320, 27);
            this.pnlStaffFrame.TabIndex = 66;
            // 
            // rdoStaffFrameAll
            // 
            this.rdoStaffFrameAll.AutoSize = true;
            this.rdoStaffFrameAll.BackColor = System.Drawing.Color.White;
            this.rdoStaffFrameAll.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoStaffFrameAll.Location = new System.Drawing.Point(213, 3);
            this.rdoStaffFrameAll.Name = "rdoStaffFrameAll";
            this.rdoStaffFrameAll.Size = new System.Drawing.Size(61, 19);
            this.rdoStaffFrameAll.TabIndex = 62;
            this.rdoStaffFrameAll.Text = "全表示";
            this.rdoStaffFrameAll.UseVisualStyleBackColor = false;
            // 
            // rdoStaffFrameMin
            // 
            this.rdoStaffFrameMin.AutoSize = true;
            this.rdoStaffFrameMin.BackColor = System.Drawing.Color.White;
            this.rdoStaffFrameMin.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoStaffFrameMin.Location = new System.Drawing.Point(5, 3);
            this.rdoStaffFrameMin.Name = "rdoStaffFrameMin";
            this.rdoStaffFrameMin.Size = new System.Drawing.Size(73, 19);
            this.rdoStaffFrameMin.TabIndex = 63;
            this.rdoStaffFrameMin.Text = "自動制御";
            this.rdoStaffFrameMin.UseVisualStyleBackColor = false;
            // 
            // rdoStaffFrameAuto
            // 
            this.rdoStaffFrameAuto.AutoSize = true;
            this.rdoStaffFrameAuto.BackColor = System.Drawing.Color.White;
            this.rdoStaffFrameAuto.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoStaffFrameAuto.Location = new System.Drawing.Point(106, 3);
            this.rdoStaffFrameAuto.Name = "rdoStaffFrameAuto";
            this.rdoStaffFrameAuto.Size = new System.Drawing.Size(90, 19);
            this.rdoStaffFrameAuto.TabIndex = 59;
            this.rdoStaffFrameAuto.Text = "自動制御+1";
            this.rdoStaffFrameAuto.UseVisualStyleBackColor = false;
            // 
            // lblSplitMinute
            // 
            this.lblSplitMinute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblSplitMinute.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSplitMinute.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSplitMinute.ForeColor = System.Drawing.Color.Black;
            this.lblSplitMinute.Location = new System.Drawing.Point(20, 40);
            this.lblSplitMinute.Margin = new System.Windows.Forms.Padding(0);
            this.lblSplitMinute.Name = "lblSplitMinute";
            this.lblSplitMinute.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblSplitMinute.Size = new System.Drawing.Size(160, 27);
            this.lblSplitMinute.TabIndex = 67;
            this.lblSplitMinute.Text = "分数設定";
            this.lblSplitMinute.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSize
            // 
            this.pnlSize.BackColor = System.Drawing.Color.White;
            this.pnlSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSize.Controls.Add(this.rdoWidthSmall);
            this.pnlSize.Controls.Add(this.rdoWidthNormal);
            this.pnlSize.Controls.Add(this.rdoWidthBig);
            this.pnlSize.Location = new System.Drawing.Point(179, 66);
            this.pnlSize.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSize.Name = "pnlSize";
            this.pnlSize.Size = new System.Drawing.Size(320, 27);
            this.pnlSize.TabIndex = 65;
            // 
            // rdoWidthSmall
            // 
            this.rdoWidthSmall.AutoSize = true;
            this.rdoWidthSmall.BackColor = System.Drawing.Color.White;
            this.rdoWidthSmall.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoWidthSmall.Location = new System.Drawing.Point(213, 3);
            this.rdoWidthSmall.Name = "rdoWidthSmall";
            this.rdoWidthSmall.Size = new System.Drawing.Size(47, 19);
            this.rdoWidthSmall.TabIndex = 59;
            this.rdoWidthSmall.Text = "狭い";
            this.rdoWidthSmall.UseVisualStyleBackColor = false;
            // 
            // rdoWidthNormal
            // 
            this.rdoWidthNormal.AutoSize = true;
            this.rdoWidthNormal.BackColor = System.Drawing.Color.White;
            this.rdoWidthNormal.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoWidthNormal.Location = new System.Drawing.Point(106, 3);
            this.rdoWidthNormal.Name = "rdoWidthNormal";
            this.rdoWidthNormal.Size = new System.Drawing.Size(49, 19);
            this.rdoWidthNormal.TabIndex = 58;
            this.rdoWidthNormal.Text = "普通";
            this.rdoWidthNormal.UseVisualStyleBackColor = false;
            // 
            // rdoWidthBig
            // 
            this.rdoWidthBig.AutoSize = true;
            this.rdoWidthBig.BackColor = System.Drawing.Color.White;
            this.rdoWidthBig.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.rdoWidthBig.Location = new System.Drawing.Point(5, 3);
            this.rdoWidthBig.Name = "rdoWidthBig";
            this.rdoWidthBig.Size = new System.Drawing.Size(47, 19);
            this.rdoWidthBig.TabIndex = 50;
            this.rdoWidthBig.Text = "広い";
            this.rdoWidthBig.UseVisualStyleBackColor = false;
            // 
            // lblStaffFrame
            // 
            this.lblStaffFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblStaffFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStaffFrame.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStaffFrame.ForeColor = System.Drawing.Color.Black;
            this.lblStaffFrame.Location = new System.Drawing.Point(20, 118);
            this.lblStaffFrame.Margin = new System.Windows.Forms.Padding(0);
            this.lblStaffFrame.Name = "lblStaffFrame";
            this.lblStaffFrame.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblStaffFrame.Size = new System.Drawing.Size(160, 27);
            this.lblStaffFrame.TabIndex = 60;
            this.lblStaffFrame.Text = "担当者の枠表示";
            this.lblStaffFrame.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSize
            // 
            this.lblSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(243)))), ((int)(((byte)(148)))));
            this.lblSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSize.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSize.ForeColor = System.Drawing.Color.Black;
            this.lblSize.Location = new System.Drawing.Point(20, 66);
            this.lblSize.Margin = new System.Windows.Forms.Padding(0);
            this.lblSize.Name = "lblSize";
            this.lblSize.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblSize.Size = new System.Drawing.Size(160, 27);
            this.lblSize.TabIndex = 56;
            this.lblSize.Text = "横幅";
            this.lblSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fm_予約表設定
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BackgroundImage = global::GarvaRo.Properties.Resources.半透明;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fm_予約表設定";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "予約表設定";
            this.TransparencyKey = System.Drawing.Color.Green;
            this.pnl.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlCancelWait.ResumeLayout(false);
            this.pnlCancelWait.PerformLayout();
            this.pnlDestination.ResumeLayout(false);
            this.pnlDestination.PerformLayout();
            this.pnlReception.ResumeLayout(false);
            this.pnlReception.PerformLayout();
            this.pnlNowAdjust.ResumeLayout(false);
            this.pnlNowAdjust.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNowAdjust)).EndInit();
            this.pnlMenWomenHope.ResumeLayout(false);
            this.pnlMenWomenHope.PerformLayout();
            this.pnlDefaultChairStaff.ResumeLayout(false);
            this.pnlDefaultChairStaff.PerformLayout();
            this.pnlOrderWork.ResumeLayout(false);
            this.pnlOrderWork.PerformLayout();
            this.pnlDispKind.ResumeLayout(false);
            this.pnlDispKind.PerformLayout();
            this.pnlShiftDisp.ResumeLayout(false);
            this.pnlShiftDisp.PerformLayout();
            this.pnlCommentDisp.ResumeLayout(false);
            this.pnlCommentDisp.PerformLayout();
            this.pnlComingReason.ResumeLayout(false);
            this.pnlComingReason.PerformLayout();
            this.pnlOverlapPermit.ResumeLayout(false);
            this.pnlOverlapPermit.PerformLayout();
            this.pnlUseSub.ResumeLayout(false);
            this.pnlUseSub.PerformLayout();
            this.pnlDispPosition.ResumeLayout(false);
            this.pnlDispPosition.PerformLayout();
            this.pnlOverlap.ResumeLayout(false);
            this.pnlOverlap.PerformLayout();
            this.pnlStartTime.ResumeLayout(false);
            this.pnlStartTime.PerformLayout();
            this.pnlAutoAdjust.ResumeLayout(false);
            this.pnlAutoAdjust.PerformLayout();
            this.pnlMoveMsg.ResumeLayout(false);
            this.pnlMoveMsg.PerformLayout();
            this.pnlSplitMinute.ResumeLayout(false);
            this.pnlSplitMinute.PerformLayout();
            this.pnlStaffFrame.ResumeLayout(false);
            this.pnlStaffFrame.PerformLayout();
            this.pnlSize.ResumeLayout(false);
            this.pnlSize.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
