/*
 * Runs the setup for the reservation table control when it loads, from shared settings, the login
 * state, local ini files and the database. The load handler runs Init first, which applies layout,
 * writes a default slot count into 従業者マスタ and builds the gradient counter frames. The handler then
 * reads the start date, scroll positions, tab, view mode and icon flags from 予約登録.ini and
 * Astaff2.ini. The startup table kind lives in static Global fields, so it is chosen only while
 * Global.TableKind is still empty, and a saved staff code is used only if 従業者マスタ has it. The
 * handler ends by calling the refresh, notice-tab and scroll handlers directly so the first screen
 * is drawn without waiting for user input or the timer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
    using C1.Win.C1SplitContainer;
    using C1.Win.C1Input;
using C1.Win.C1Chart;
using Microsoft.PointOfService;
using CyroTix.Win.Control;
using GarvaRo.Classes;
using GarvaRo.Classes.Dialog;

namespace GarvaRo.UserControls
{
    /// <summary>
    ///  予約表 ユーザーコントロール
    /// </summary>
    public partial class uc_予約表 : uc_ベース用
    {
        #region ロードイベント
        /// <summary>
        /// ロードイベント
        /// </summary>
        private void uc_予約表_Load(object sender, EventArgs e)
        {

            // --------------------------------------------
            // グローバル変数取得
            // --------------------------------------------
            Classes.Global.GetHensuList();

            // --------------------------------------------
            // ログイン情報のチェック
            // --------------------------------------------
            Classes.Utility.login = Classes.Utility.LoginCheck();
            // Runs right after the login check and before the network check, so whatever it sets
            // up already exists when the view is built.
            Classes.Utility.SetCSWeb();

            // The result is kept in the connected field for the rest of the control to read;
            // nothing in this handler reads it again.
            connected = this.NetworkConnectCheck();


            // --------------------------------------------
            // 初期設定
            // --------------------------------------------
            Init();
            // Runs after Init so that Init's label texts and layout are already in place.
            ClmChk_All();
            lblWait.Visible = false;
            // Centres the wait label using the primary screen's working area, not the control's
            // size. For example, a 1040-pixel working area and a 40-pixel label give Top = 500.
            lblWait.Top = (Screen.PrimaryScreen.WorkingArea.Height - lblWait.Height) / 2; //VBの設定で、指定するとウィンドウのサイズが画面解像度によって、合わない
            lblWait.Left = (Screen.PrimaryScreen.WorkingArea.Width - lblWait.Width) / 2;  //VBの設定で、指定するとウィンドウのサイズが画面解像度によって、合わない

            // 画面開く時の予約日
            List<SqlParameter> sqlParamList = new List<SqlParameter>();
            // These locals are reused by the staff-code lookups further down and are replaced with
            // new instances before each query.
            DataTable dt = new DataTable();
            StringBuilder sSql = new StringBuilder();
            StringBuilder sParam = new StringBuilder(256);
            string strCallbackDate = "";

            // A new buffer is made for each read so that every call gets an empty builder with the
            // full 256-character capacity.
            sParam = new StringBuilder(256);
            // An empty default means a missing key leaves sParam empty. In that case the front
            // date from Global becomes the opening date.
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuDate", "", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "予約登録.ini");
            if (sParam.Length > 0)
            {
                strCallbackDate = sParam.ToString();
            }
            else
            {
                strCallbackDate = Classes.Global.GetFrontDate();
            }

            // 最終選択日取得
            sParam = new StringBuilder(256);
            // A non-empty YoyakuDatePerson overrides the date just read. If both keys are set,
            // this last selected date wins.
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuDatePerson", "", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "予約登録.ini");
            if (sParam.Length > 0)
                if (sParam.ToString() != "") strCallbackDate = sParam.ToString();

            // DateTime.Parse throws on text it can't read, so both ini keys must hold dates in a
            // format the current culture parses.
            cldRsvDate.SelectedDate = DateTime.Parse(strCallbackDate);

            // Set before the direct tick call below, so that call runs its manual-update path.
            bManualUpdateFlg = true;   // 手動更新フラグ False:処理を行わない、True:行う
            // Sets the refresh counter before the tick handler is called by hand with null
            // arguments. This fills in the slot and vacancy counts at once instead of on the first
            // timer tick.
            this.iRefreshCnt = 180;

            //表示日の枠数、空き数を表示
            tmRefresh_Tick(null, null);

            // スクロールバー初期表示位置(Top)を取得
            sParam = new StringBuilder(256);
            // The default "-1" means a missing key still produces text. The else branch is reached
            // only when the key is present with an empty value.
            Classes.Utility.GetPrivateProfileString("INIT", "ScrollBarTop", "-1", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (sParam.Length > 0)
            {

                // Values outside -1..100 fall back to -1, so "150" is stored as -1. Text that
                // isn't a number, such as "abc", fails TryParse and leaves iScrollBarTop
                // unchanged.
                int iValue = -1;
                if (int.TryParse(sParam.ToString(), out iValue))
                {
                    if (iValue < -1 || iValue > 100)
                        iValue = -1;
                    this.iScrollBarTop = iValue;
                }
            }
            else
            {
                this.iScrollBarTop = -1;
            }

            // スクロールバー初期表示位置(Left)を取得
            sParam = new StringBuilder(256);
            // Same rules as the top position: -1 is the fallback, 0..100 is kept, and unparsable
            // text leaves iScrollBarLeft unchanged.
            Classes.Utility.GetPrivateProfileString("INIT", "ScrollBarLeft", "-1", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (sParam.Length > 0)
            {

                int iValue = -1;
                if (int.TryParse(sParam.ToString(), out iValue))
                {
                    if (iValue < -1 || iValue > 100)
                        iValue = -1;
                    this.iScrollBarLeft = iValue;
                }
            }
            else
            {
                this.iScrollBarLeft = -1;
            }


            // 表示タブが存在するかチェック
            int tnt = 0;
            sParam = new StringBuilder(256);
            // A saved index is applied only if it parses and is below the tab count. With 3 tabs,
            // "5" falls back to tab 0.
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuTabIndex", "0", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (sParam.Length > 0 && Int32.TryParse(sParam.ToString(), out tnt) && tnt < this.tc.TabPages.Count)
            {
                // Parses the text a second time. This gives the same number already in tnt.
                tc.SelectedIndex = Int32.Parse(sParam.ToString());
            }
            else
            {
                tc.SelectedIndex = 0;
            }

            // 表示状態
            sParam = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuAllDisp", "", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // Only the exact value "0" triggers the all-display button handler, called with null
            // sender and args as if the button had been clicked. Any other value keeps the initial
            // display.
            if (sParam.Length > 0 && sParam.ToString() == "0") btnAllDisp_Click(null, null);

            // 起動時の表示担当
            bool chkced = false;
            // Global.TableKind is static, so this block runs only on the first load in the
            // process. Later loads keep whatever kind is already set. chkced records that this
            // first-time setup happened.
            if (Classes.Global.TableKind == "")
            {
                chkced = true;
                // Starts from the staff view with no staff code. It moves to the personal or chair
                // view only if the ini and database checks below pass.
                Classes.Global.TableKind = Global.RSV_TABLE_KIND_担当者;
                Classes.Global.TableKindStaffCode = "";
                sParam = new StringBuilder(256);
                Classes.Utility.GetPrivateProfileString("INIT", "YoyakuDisp", "", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
                // For the personal view, the saved staff code must still exist in 従業者マスタ. If the
                // query returns no row, the plain staff view stays selected.
                if (sParam.Length > 0 && sParam.ToString() == Global.RSV_TABLE_KIND_担当者個人)
                {
                    sParam = new StringBuilder(256);
                    Classes.Utility.GetPrivateProfileString("INIT", "YoyakuDispStaffCode", "", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
                    if (sParam.Length > 0 && sParam.ToString()!="")
                    {
                        sqlParamList = new List<SqlParameter>();
                        dt = new DataTable();
                        sSql = new StringBuilder();
                        sSql.Append(" SELECT 従業者コード FROM 従業者マスタ WITH(NOLOCK) WHERE 従業者コード = @従業者コード ");
                        // The staff code is passed as a Char parameter instead of being
                        // concatenated into the SQL text.
                        sqlParamList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.Char), sParam.ToString(), 0, 0));
                        Classes.Utility.SelectSQL(sSql, dt, sqlParamList);
                        if (dt.Rows.Count > 0)
                        {
                            Global.TableKind = Global.RSV_TABLE_KIND_担当者個人;
                            Global.TableKindStaffCode = sParam.ToString();
                        }
                    }
                }
                else if (sParam.Length > 0 && sParam.ToString() == Global.RSV_TABLE_KIND_椅子横 && Global.GetHensuData("61007") != "" && Global.GetHensuData("61007") != "0")
                {
                    Global.TableKind = Global.RSV_TABLE_KIND_椅子横;
                }
            }

            // 起動時の表示状態
            if (chkced)
            { 
                // TableKindSwitch starts equal to the chosen TableKind and is then overridden from
                // the YoyakuDisp2 key, using the same staff-code check.
                Global.TableKindSwitch = Global.TableKind;
                sParam = new StringBuilder(256);
                Classes.Utility.GetPrivateProfileString("INIT", "YoyakuDisp2", "", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
                if (sParam.Length > 0 && sParam.ToString() == Global.RSV_TABLE_KIND_担当者個人)
                {
                    sParam = new StringBuilder(256);
                    // Reads the same YoyakuDispStaffCode key as above, so a staff code that passes
                    // this check is the same one stored earlier.
                    Classes.Utility.GetPrivateProfileString("INIT", "YoyakuDispStaffCode", "", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
                    if (sParam.Length > 0 && sParam.ToString() != "")
                    {
                        sqlParamList = new List<SqlParameter>();
                        dt = new DataTable();
                        sSql = new StringBuilder();
                        sSql.Append(" SELECT 従業者コード FROM 従業者マスタ WITH(NOLOCK) WHERE 従業者コード = @従業者コード ");
                        sqlParamList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.Char), sParam.ToString(), 0, 0));
                        Classes.Utility.SelectSQL(sSql, dt, sqlParamList);
                        if (dt.Rows.Count > 0)
                        {
                            Global.TableKindSwitch = Global.RSV_TABLE_KIND_担当者個人;
                            Global.TableKindStaffCode = sParam.ToString();
                        }
                    }
                }
                else if (sParam.Length > 0 && sParam.ToString() == Global.RSV_TABLE_KIND_椅子横)
                {
                    // This branch accepts the chair view from YoyakuDisp2 without checking setting
                    // 61007.
                    Global.TableKindSwitch = Global.RSV_TABLE_KIND_椅子横;
                }
            }

            // Runs after both table kinds and the staff code are settled, so the staff name shown
            // matches the final choice.
            DispPersonStaffName();

            // Clears the CTI customer code and phone number so nothing is left over from an
            // earlier use of the control.
            CTICusCode = "";
            CTITel = "";

            // 回数券種別表示
            if (Global.GetHensuData("90001") == "2")
            {
                if (Global.GetHensuData("90004") == "1")
                {
                    if (Global.g_ShopCode.Substring(0, 7) == "0000127")
                    {
                        lblPrepaidTitle.Text = "コース";
                    }
                    else
                    {
                        lblPrepaidTitle.Text = "チケット";
                    }
                }
                else
                {
                    if(Global.GetHensuData("90064") == "1")
                    {
                        lblPrepaidTitle.Text = "コース";
                    }
                    else
                    {
                        lblPrepaidTitle.Text = "チケット";
                    }

                }
            }
            else if (Global.GetHensuData("90001") == "1")
            {
                // 掛売の場合
                if (Global.GetHensuData("90004") == "1")
                {
                    lblPrepaidTitle.Text = "コース";
                }
                else
                {
                    // A non-empty custom label h3 replaces the default title.
                    if (GetLabelName("h3") != "")
                    {
                        lblPrepaidTitle.Text = GetLabelName("h3");
                    }
                    else
                    {
                        lblPrepaidTitle.Text = "チケット";
                    }
                }
            }
            else
            {
                // Any other 90001 value gives "プリペイド", unless label h3 is exactly "掛売".
                if (GetLabelName("h3") == "掛売")
                {
                    lblPrepaidTitle.Text = "掛売";
                }
                else
                {
                    lblPrepaidTitle.Text = "プリペイド";
                }
            }

            sParam = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconGender", "", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // Each icon and menu flag is turned off only when its key is exactly "2". A missing
            // key or any other value leaves the flag as it was.
            if (sParam.Length > 0 && sParam.ToString() == "2") p_IconDisp_Gender = false;

            sParam = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconRsv", "", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (sParam.Length > 0 && sParam.ToString() == "2") p_IconDisp_Rsv = false;

            sParam = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconAsmobi", "", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (sParam.Length > 0 && sParam.ToString() == "2") p_IconDisp_Asmobi = false;

            sParam = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconEarly", "", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (sParam.Length > 0 && sParam.ToString() == "2") p_IconDisp_Early = false;

            sParam = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconComment", "", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (sParam.Length > 0 && sParam.ToString() == "2") p_IconDisp_Comment = false;

            sParam = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconRead", "", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (sParam.Length > 0 && sParam.ToString() == "2") p_IconDisp_Read = false;

            sParam = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconBirth", "", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (sParam.Length > 0 && sParam.ToString() == "2") p_IconDisp_Birth = false;

            sParam = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuMenu", "", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (sParam.Length > 0 && sParam.ToString() == "2") p_RsvMenuDisp = false;

            // The F3 caption changes only for treat kind "MUGEI". Otherwise it keeps its existing
            // text.
            if (Classes.Global.g_TreatKind == "MUGEI")
            {
                btnF3.Text = "F3 活動";
            }

            // Called after every flag above is set, so the first refresh already uses the saved
            // icon and menu settings.
            this.InitRefresh();

            this.UpdateNoticeTab(true);


            // If Global.StartFLG is set at this point, the application is asked to exit once setup
            // has finished.
            if ((Global.StartFLG))
            {
                Application.Exit();
            }

            //スクロールバーの表示ぶん背景色をクリアするのを防ぐために、ここで初期化しておく
            hScrollBar_ValueChanged(null, null);

        }
        #endregion

        #region 標準クラスメソッド


        #endregion

        #region 標準クラスプロシージャ

        #endregion

        #region ユーザ独自クラスメソッド
        /// <summary>
        /// サーバ上の予約登録_画面情報テーブルにある情報を取得
        /// </summary>
        /// <returns>DataRow【行情報】</returns>
        private DataRow GetConfigData()
        {
            // Returns the first row of 予約登録_画面情報 whose PC名 matches this machine's name, or null if
            // there is none. Any further matching rows are ignored.
            DataTable dt = new DataTable();
            StringBuilder sSql = new StringBuilder();
            List<SqlParameter> sqlParamList = new List<SqlParameter>();

            sSql.Append(" SELECT * FROM [予約登録_画面情報] WITH(NOLOCK) WHERE PC名 = @PC名 ");
            // Environment.MachineName is the key, so each PC gets its own screen settings row.
            sqlParamList.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("PC名", SqlDbType.NVarChar), Environment.MachineName, 0, 0));
            Classes.Utility.SelectSQL(sSql, dt, sqlParamList);

            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 初期化設定
        /// </summary>
        private void Init()
        {
            // A major OS version below 6 marks the systems the XP comment refers to. There, every
            // date, mode and function-key button gets a WhiteSmoke background.
            OperatingSystem osinfo = Environment.OSVersion;
            if (osinfo.Version.Major < 6)
            {
                //===================================
                // XP
                //===================================
                btnPrevDate.BackColor = Color.WhiteSmoke;
                btnFrontDate.BackColor = Color.WhiteSmoke;
                btnNextDate.BackColor = Color.WhiteSmoke;
                rdoRegist.BackColor = Color.WhiteSmoke;
                rdoCopy.BackColor = Color.WhiteSmoke;
                btnAllDisp.BackColor = Color.WhiteSmoke;
                btnRefresh.BackColor = Color.WhiteSmoke;
                btnF1.BackColor = Color.WhiteSmoke;
                btnF2.BackColor = Color.WhiteSmoke;
                btnF3.BackColor = Color.WhiteSmoke;
                btnF4.BackColor = Color.WhiteSmoke;
                btnF5.BackColor = Color.WhiteSmoke;
                btnF6.BackColor = Color.WhiteSmoke;
                btnF7.BackColor = Color.WhiteSmoke;
                btnF8.BackColor = Color.WhiteSmoke;
                btnF9.BackColor = Color.WhiteSmoke;
                btnF10.BackColor = Color.WhiteSmoke;
                btnF11.BackColor = Color.WhiteSmoke;
                btnF12.BackColor = Color.WhiteSmoke;
            }

            // The shared parameter list stays empty, because the update below needs no parameters.
            List<SqlParameter> sqlParamList = new List<SqlParameter>();
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            StringBuilder sSql = new StringBuilder();
            StringBuilder sParam = new StringBuilder(256);

            // 枠数が未設定の従業者に既定の枠数を設定する。

            sSql.Append("UPDATE 従業者マスタ SET 枠数 = 5 WHERE 枠数 IS NULL OR 枠数 = 0");
            // Runs on every load: any employee whose 枠数 is NULL or 0 gets 5. Rows that already
            // have a value are left alone, so running it again changes nothing.
            Classes.Utility.UpdateSQL(sSql, sqlParamList);


            // bAsmobiUse is true only when setting 90025 is exactly "1". Any other value,
            // including empty, gives false.
            if (Global.GetHensuData("90025") == "1")
            {
                bAsmobiUse = true;
            }
            else
            {
                bAsmobiUse = false;
            }

            // 接続状況表示
            if (Global.GetHensuData("90015") == "1")
            {
                // The web connection status panel is shown only when setting 90015 is "1".
                pnlStateWeb.Visible = true;
            }
            else
            {
                pnlStateWeb.Visible = false;
            }

            // フリーの回数券ではない時、利用設定を表示しない
            if (Global.GetHensuData("70004") == "" || Global.GetHensuData("70004") == "0")
            {
                // An empty or "0" setting 70004 blanks the F6 caption and disables the button, so
                // the key can't trigger it.
                btnF6.Text = "";
                btnF6.Enabled = false;
            }

            /// <summary>配置・表示設定系[ここから]</summary>
            // 日次実績表示領域の設定
            pnlDailyReport.Height = Screen.PrimaryScreen.WorkingArea.Height - 244; //VBの設定で、指定するとウィンドウのサイズが画面解像度によって、合わない


            // メモ欄を生成
            pnlMemo.Controls.Add(this.lblMemo);
            // lblMemo is added to pnlMemo and sizes itself to its text with 2 pixels of padding,
            // top-left aligned.
            lblMemo.AutoSize = true;
            lblMemo.Padding = new System.Windows.Forms.Padding(2);
            lblMemo.Font = new Font("Meiryo UI", 8, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(128));
            lblMemo.ForeColor = Color.Black;
            lblMemo.TextAlign = ContentAlignment.TopLeft;

            // Each technique count label uses custom label names g1 to g5 followed by "数". An
            // empty label name leaves just "数".
            lblTechName1.Text = GetLabelName("g1") + "数";
            lblTechName2.Text = GetLabelName("g2") + "数";
            lblTechName3.Text = GetLabelName("g3") + "数";
            lblTechName4.Text = GetLabelName("g4") + "数";
            lblTechName5.Text = GetLabelName("g5") + "数";

            // 表示装置クリアボタンの表示
            if (string.IsNullOrEmpty(Global.g_DPortName) || Global.g_DPortName.Length == 0 || Global.g_DPortName == "0")
            {
                // With no display port name, or a port name of "0", the display-clear button is
                // hidden.
                cmd_表示装置クリア.Visible = false;
            }
            else
            {
                // Stores setting 70003 in Global.p_Disp_name as a side effect for other code to
                // read. The button is shown only for the listed model names or names containing
                // "DM-D30". Any other name leaves the button's visibility as it was.
                Global.p_Disp_name = Global.GetHensuData("70003");

                if (Global.p_Disp_name == "DM-D101" || Global.p_Disp_name == "DM-D110U" || Global.p_Disp_name == "DM-D500" || Global.p_Disp_name == "DM-S500U" || Global.p_Disp_name == "LIUST53" || Global.p_Disp_name == "LIUST700" || Global.p_Disp_name.Contains("DM-D30"))
                {
                    cmd_表示装置クリア.Visible = true;
                }
            }

            // 新着で更新の部分
            Bitmap bmp = new Bitmap(lblNoComingCountFrame.Width + 1, lblNoComingCountFrame.Height + 2);
            // The frame bitmap is one pixel wider and two taller than the label, filled with a
            // vertical gradient and set as the label's Image. The brush and Graphics are disposed
            // here, but the bitmap stays in use as the label image.
            Graphics g = Graphics.FromImage(bmp);
            System.Drawing.Drawing2D.LinearGradientBrush lineBrush;
            lineBrush = new System.Drawing.Drawing2D.LinearGradientBrush(g.VisibleClipBounds, Color.White, Color.Gainsboro, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            g.FillRectangle(lineBrush, g.VisibleClipBounds);
            lblNoComingCountFrame.Image = bmp;
            lineBrush.Dispose();
            g.Dispose();
            lblNoComingCountFrame.Controls.Add(lblNoComingCountTitle);
            // The title and count labels become children of the frame, so their positions are
            // relative to the frame. The title sits at (0,3) and the count at (38,0).
            lblNoComingCountFrame.Controls.Add(lblNoComingCount);
            lblNoComingCountTitle.Top = 3;
            lblNoComingCountTitle.Left = 0;
            lblNoComingCount.Top = 0;
            lblNoComingCount.Left = 38;

            // 新着の部分
            bmp = new Bitmap(lblComingCountFrame.Width + 1, lblComingCountFrame.Height + 2);
            // The same gradient-frame steps are repeated for the new arrivals counter in Azure to
            // LightSkyBlue.
            g = Graphics.FromImage(bmp);
            lineBrush = new System.Drawing.Drawing2D.LinearGradientBrush(g.VisibleClipBounds, Color.Azure, Color.LightSkyBlue, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            g.FillRectangle(lineBrush, g.VisibleClipBounds);
            lblComingCountFrame.Image = bmp;
            lineBrush.Dispose();
            g.Dispose();
            lblComingCountFrame.Controls.Add(lblComingCountTitle);
            lblComingCountFrame.Controls.Add(lblComingCount);
            lblComingCountTitle.Top = 3;
            lblComingCountTitle.Left = 0;
            lblComingCount.Top = 0;
            lblComingCount.Left = 38;

            // 待機の部分
            bmp = new Bitmap(lblPreCountFrame.Width + 1, lblPreCountFrame.Height + 2);
            // Waiting counter: NavajoWhite to SandyBrown gradient, with the same child-label
            // layout.
            g = Graphics.FromImage(bmp);
            lineBrush = new System.Drawing.Drawing2D.LinearGradientBrush(g.VisibleClipBounds, Color.NavajoWhite, Color.SandyBrown, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            g.FillRectangle(lineBrush, g.VisibleClipBounds);
            lblPreCountFrame.Image = bmp;
            lineBrush.Dispose();
            g.Dispose();
            lblPreCountFrame.Controls.Add(lblPreCountTitle);
            lblPreCountFrame.Controls.Add(lblPreCount);
            lblPreCountTitle.Top = 3;
            lblPreCountTitle.Left = 0;
            lblPreCount.Top = 0;
            lblPreCount.Left = 38;

            // 会計の部分
            bmp = new Bitmap(lblClosedCountFrame.Width + 1, lblClosedCountFrame.Height + 2);
            // Closed (会計) counter: Silver to DarkGray gradient, with the same child-label layout.
            g = Graphics.FromImage(bmp);
            lineBrush = new System.Drawing.Drawing2D.LinearGradientBrush(g.VisibleClipBounds, Color.Silver, Color.DarkGray, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            g.FillRectangle(lineBrush, g.VisibleClipBounds);
            lblClosedCountFrame.Image = bmp;
            lineBrush.Dispose();
            g.Dispose();
            lblClosedCountFrame.Controls.Add(lblClosedCountTitle);
            lblClosedCountFrame.Controls.Add(lblClosedCount);
            lblClosedCountTitle.Top = 3;
            lblClosedCountTitle.Left = 0;
            lblClosedCount.Top = 0;
            lblClosedCount.Left = 38;

            // The total frame gets no generated gradient image. Only its child labels are moved
            // into it and positioned like the other counters.
            lblTotalCountFrame.Controls.Add(lblTotalCountTitle);
            lblTotalCountFrame.Controls.Add(lblTotalCount);
            lblTotalCountTitle.Top = 3;
            lblTotalCountTitle.Left = 0;
            lblTotalCount.Top = 0;
            lblTotalCount.Left = 38;

            // CTI用予約テーブルの要領ふせん紙分データの存在チェック
            CtiTableUpdate();

            // 画面再表示時の指定日
            sParam = new StringBuilder(256);
            string chkDate = "";
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuDate", "", sParam, sParam.Capacity, Classes.Global.g_IniFilePath + "予約登録.ini");
            if (sParam.Length > 0)
            {
                chkDate = sParam.ToString();
            }
            else
            {
                chkDate = Classes.Global.GetFrontDate();
            }

        }
        #endregion
    }
}
