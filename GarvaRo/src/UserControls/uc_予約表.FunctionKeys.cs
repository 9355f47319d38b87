/*
 * Handles the reservation table's function keys and some shared front-desk helpers. F8 saves
 * screen state to INI files and then kills this program's processes. F10 opens a settings dialog.
 * F11 saves state, hides the host window, and reshows it from a background task's continuation.
 * F12 captures part of the screen into p_BitmapPreview, which pd_PrintPage later scales onto the
 * page. The rest clears a POS line display, opens a cash drawer through a POS device or a serial
 * port, logs drawer openings with CreateRirekiData then OpenWrite, runs permission and attendance
 * lookups, and marks incoming-call rows as shown on this machine.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1Input;
using C1.Win.C1SplitContainer;

using Microsoft.PointOfService;
using CrystalDecisions.Shared;
using GarvaRo.Forms;
using GarvaRo.Classes;

namespace GarvaRo.UserControls
{
    public partial class uc_予約表 : uc_ベース用
    {
        #region ファンクションキー押下時
        /// <summary>
        /// 終了ボタンクリック
        /// </summary>
        public void btnF8_Click(object sender, EventArgs e)
        {
            // If the registration form is alive, its own F8 path runs first. If that leaves it
            // visible, the form declined to close, so the whole exit is abandoned before any INI
            // value is written.
            if (fm予約登録 != null && !fm予約登録.IsDisposed)
            {
                if (fm予約登録.Visible) fm予約登録.btnF8_Click_Dummy(null, null);

                if (!fm予約登録.Visible)
                {
                    fm予約登録.Dispose();
                }
                else
                {
                    return;
                }
            }
            if (fm受信メッセージ != null && !fm受信メッセージ.IsDisposed) fm受信メッセージ.Dispose();

            Global.MultiDelete();
            Global.MultiDelete2();

            //INIファイルの内容をクリア
            Utility.WritePrivateProfileString("INIT", "YoyakuTourokuDispCode", "", Global.g_IniFilePath + @"Astaff2.ini");

            // The selected tab index and the splitter position are written to Astaff2.ini as they
            // are now, so the next start can restore the layout. Most of the other keys below are
            // cleared.
            Utility.WritePrivateProfileString("INIT", "YoyakuTabIndex", tc.SelectedIndex.ToString(), Global.g_IniFilePath + @"Astaff2.ini");
            Utility.WritePrivateProfileString("INIT", "YoyakuAllDisp", sc2.SplitterDistance.ToString(), Global.g_IniFilePath + @"Astaff2.ini");
            Utility.WritePrivateProfileString("INIT", "YoyakuDisp2", "", Global.g_IniFilePath + @"Astaff2.ini");
            // YoyakuDatePerson is cleared first and written again only in the individual-staff
            // branch, so no earlier value survives for the other table kinds.
            Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", "", Global.g_IniFilePath + @"予約登録.ini");

            // In the individual-staff view, YoyakuDate takes strMovedDate and the calendar date
            // goes to YoyakuDatePerson. Otherwise the calendar date goes to YoyakuDate and both
            // the person date and the staff code are blanked.
            if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_担当者個人)
            {
                Utility.WritePrivateProfileString("INIT", "YoyakuDate", this.strMovedDate, Global.g_IniFilePath + @"予約登録.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", this.cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), Global.g_IniFilePath + @"予約登録.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", Global.TableKindStaffCode, Global.g_IniFilePath + @"Astaff2.ini");

            }
            else
            {
                Utility.WritePrivateProfileString("INIT", "YoyakuDate", this.cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), Global.g_IniFilePath + @"予約登録.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", "", Global.g_IniFilePath + @"予約登録.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", "", Global.g_IniFilePath + @"Astaff2.ini");

            }

            Utility.WritePrivateProfileString("INIT", "ScrollBarTop", "", Global.g_IniFilePath + @"Astaff2.ini");
            Utility.WritePrivateProfileString("INIT", "ScrollBarLeft", "", Global.g_IniFilePath + @"Astaff2.ini");
            Utility.WritePrivateProfileString("INIT", "YoyakuNet", "", Global.g_IniFilePath + @"Astaff2.ini");
            // This YoyakuDate lives in Astaff2.ini and is separate from the YoyakuDate in 予約登録.ini
            // written above, which keeps its value.
            Utility.WritePrivateProfileString("INIT", "YoyakuDate", "", Global.g_IniFilePath + @"Astaff2.ini");
            Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + @"Astaff2.ini");

            //指定したプロセス名のプロセスを配列で取得し、
            //取得したプロセス分ループ 
            //プロセスを強制的に終了させる 
            foreach (Process p in Process.GetProcessesByName("GarvaRo"))
            {
                // Every process named GarvaRo is killed, this one included, so nothing after
                // this loop runs. Every INI write above has to finish before it, and nothing may
                // be added below it.
                p.Kill();
            }
        }

        /// <summary>
        /// 設定ボタンクリック
        /// </summary>
        public void btnF10_Click(object sender, EventArgs e)
        {
            // The refresh timer is paused while the modal settings dialog is open, so no refresh
            // fires behind it. It is re-enabled whatever the dialog returns.
            tmRefresh.Enabled = false;

            Global.GamenLog(DateTime.Now, "フロント処理", "予約表（.net）", "F10 設定");

            fm_予約表設定 fm設定 = new fm_予約表設定();
            fm設定.Activate();
            // ShowDialog blocks until the settings form closes, so InitRefresh runs only after the
            // new settings have been accepted.
            DialogResult result = fm設定.ShowDialog();

            //OKで抜けたときのみ最新化する
            if (result == DialogResult.OK)
            {
                this.InitRefresh();
            }
            tmRefresh.Enabled = true;
        }

        /// <summary>
        /// お断りボタンクリック
        /// </summary>
        private void btnF11_Click(object sender, EventArgs e)
        {
            // Same close guard as F8: if the registration form stays visible after its F8 path,
            // the decline operation stops here.
            if (fm予約登録 != null && !fm予約登録.IsDisposed)
            {
                if (fm予約登録.Visible) fm予約登録.btnF8_Click_Dummy(null, null);

                if (!fm予約登録.Visible)
                {
                    fm予約登録.Dispose();
                }
                else
                {
                    return;
                }
            }
            if (fm受信メッセージ != null && !fm受信メッセージ.IsDisposed) fm受信メッセージ.Dispose();


            Global.GamenLog(DateTime.Now, "フロント処理", "予約表（.net）", "F11 お断り");

            Global.MultiDelete();
            Global.MultiDelete2();

            Global.ConfigReset();

            //INIファイルの内容をクリア
            Utility.WritePrivateProfileString("INIT", "YoyakuTourokuDispCode", "", Global.g_IniFilePath + @"Astaff2.ini");

            Utility.WritePrivateProfileString("INIT", "YoyakuTabIndex", tc.SelectedIndex.ToString(), Global.g_IniFilePath + @"Astaff2.ini");
            Utility.WritePrivateProfileString("INIT", "YoyakuAllDisp", sc2.SplitterDistance.ToString(), Global.g_IniFilePath + @"Astaff2.ini");
            // Unlike F8, YoyakuDisp2 keeps the current table kind rather than an empty value, and
            // the scroll positions below are saved instead of cleared, so the view can be restored
            // when this screen is shown again.
            Utility.WritePrivateProfileString("INIT", "YoyakuDisp2", Global.TableKindSwitch, Global.g_IniFilePath + @"Astaff2.ini");
            Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", "", Global.g_IniFilePath + @"予約登録.ini");

            if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_担当者個人)
            {
                Utility.WritePrivateProfileString("INIT", "YoyakuDate", this.strMovedDate, Global.g_IniFilePath + @"予約登録.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", this.cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), Global.g_IniFilePath + @"予約登録.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", Global.TableKindStaffCode, Global.g_IniFilePath + @"Astaff2.ini");

            }
            else
            {
                Utility.WritePrivateProfileString("INIT", "YoyakuDate", this.cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), Global.g_IniFilePath + @"予約登録.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", "", Global.g_IniFilePath + @"予約登録.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", "", Global.g_IniFilePath + @"Astaff2.ini");

            }

            Utility.WritePrivateProfileString("INIT", "ScrollBarTop", this.vScrollBar.Value.ToString(), Global.g_IniFilePath + @"Astaff2.ini");
            Utility.WritePrivateProfileString("INIT", "ScrollBarLeft", this.hScrollBar.Value.ToString(), Global.g_IniFilePath + @"Astaff2.ini");
            // YoyakuNet is set to the decline marker, DateSorry gets the calendar date and
            // CodeSorry is blanked. YoyakuNetEnd and NetScreen are both set to "1".
            Utility.WritePrivateProfileString("INIT", "YoyakuNet", "お断り", Global.g_IniFilePath + @"Astaff2.ini");
            Utility.WritePrivateProfileString("INIT", "DateSorry", this.cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), Global.g_IniFilePath + @"予約登録.ini");
            Utility.WritePrivateProfileString("INIT", "CodeSorry", "", Global.g_IniFilePath + @"予約登録.ini");
            Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + @"Astaff2.ini");
            Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + @"Astaff2.ini");


            // The badge window is hidden along with the host. The continuation below decides
            // whether to show it again.
            if (nn != null) nn.fmバッジ.Visible = false;

            //自画面を非表示
            fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
            // this.Parent.Parent has to be the fm_GarvaRo host, otherwise the cast throws.
            fm_GarvaRo.pre_form.Hide();

            //0.2秒後に実行
            CancellationTokenSource ct = new CancellationTokenSource();
            // Utility.Monitor runs on a long-running pool thread and gets the token source. The
            // token is never cancelled in this method, so the continuation waits for Monitor to
            // return. ContinueWith without options also runs if Monitor throws.
            var task = Task.Factory.StartNew(() => { Utility.Monitor(ct); }, ct.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default)
                .ContinueWith((x) =>
                {
                    // The continuation is scheduled on the captured UI synchronization context
                    // because it shows forms and touches controls. Running it on the pool thread
                    // would access WinForms controls off the UI thread.
                    Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Global.TableKind, Global.g_IniFilePath + @"Astaff2.ini");
                    // The badge comes back only when the splitter is at 250 or more and the badge
                    // label is not "0".
                    if (sc2.SplitterDistance >= 250)
                    {
                        if (nn != null && nn.lblバッジ.Text != "0") nn.fmバッジ.Visible = true;
                    }

                    //自画面を表示
                    fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
                    fm_GarvaRo.pre_form.Show();
                    this.DateChange();
                    // Setting TopMost to true and then back to false, with BringToFront in
                    // between, raises the reshown host above other windows without leaving it
                    // pinned on top.
                    fm_GarvaRo.pre_form.TopMost = true;
                    fm_GarvaRo.pre_form.BringToFront();
                    fm_GarvaRo.pre_form.TopMost = false;

                }, TaskScheduler.FromCurrentSynchronizationContext());



        }

        /// <summary>
        /// 印刷ボタンクリック
        /// </summary>
        private void btnF12_Click(object sender, EventArgs e)
        {
            // The refresh timer is off while the capture is taken and while the modal preview is
            // open. It is turned back on after the preview closes.
            tmRefresh.Enabled = false;

            // The bitmap is as wide as the primary screen, and as tall as the working area minus
            // the top panel and the function-key panel. For example, a working area 1040 high with
            // panels 100 and 60 high gives a bitmap 880 high.
            p_BitmapPreview = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.WorkingArea.Height - sc1Panel1.Height - pnlFunction.Height);

            using (Graphics GraphicImg = Graphics.FromImage(p_BitmapPreview))
            {
                // Copying starts at screen y equal to the top panel's height, so the top panel is
                // skipped and the bitmap starts at the region below it.
                GraphicImg.CopyFromScreen(new Point(0, sc1Panel1.Height), new Point(0, 0), p_BitmapPreview.Size);
                GraphicImg.Dispose();
                //印刷ドキュメントの作成
                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                //プリントページの設定

                //用紙を横向きに設定
                pd.DefaultPageSettings.Landscape = true;
                // pd_PrintPage draws from the p_BitmapPreview field, so the capture above has to
                // be taken before the preview dialog asks for pages.
                pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                //プレビュー表示
                PrintPreviewDialog print = new PrintPreviewDialog();
                print.Document = pd;
                //プレビュー表示フォームの作成
                print.WindowState = FormWindowState.Maximized;
                // The preview dialog raises PrintPage to render its pages, and again if the user
                // prints from it. Each time, pd_PrintPage redraws the same bitmap.
                print.ShowDialog();
            }

            tmRefresh.Enabled = true;
        }

        /// <summary>
        /// 印刷処理定義
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            //コントロールを印刷する
            int PrintX;
            int PrintY;
            int width = p_BitmapPreview.Width;
            int heigth = p_BitmapPreview.Height;
            int ImgWidth;
            int ImgWigth;
            ImgWidth = e.PageBounds.Width;
            ImgWigth = e.PageBounds.Height;
            PrintX = ImgWidth;
            // The image fills the page width and keeps its aspect ratio with integer math. For a
            // 1920×880 bitmap on a page 1100 wide, PrintY is 880*1100/1920 = 504 (504.17
            // truncated).
            PrintY = heigth * ImgWidth / width;

            //PrintDocumentでPrint実行時にeを引数に渡してsenderで暗黙の型変換
            PrintDocument pd = (PrintDocument)sender;

            //プレビューダイアログから呼ばれた
            if (pd.PrintController.IsPreview)
            {
                // IsPreview tells whether this call renders the on-screen preview or real output,
                // so each case writes its own log entry.
                Global.GamenLog(DateTime.Now, "フロント処理", "予約表（.net）", "F12 印刷（プレビュー表示）");

                e.Graphics.DrawImage(p_BitmapPreview, 0, 0, PrintX, PrintY);
            }
            else
            {
                Global.GamenLog(DateTime.Now, "フロント処理", "予約表（.net）", "F12 印刷（印刷実行）");

                // Real output is drawn at 97% of the preview size. In the example above, that is
                // 1067 by 488.88.
                e.Graphics.DrawImage(p_BitmapPreview, 0, 0, (float)(PrintX * 0.97), (float)(PrintY * 0.97));
            }

        }
        #endregion

        #region 予約表モニター呼出消去
        /// <summary>
        /// 表示装置クリアクリック
        /// </summary>
        private void cmd_表示装置クリア_Click(object sender, EventArgs e)
        {
            //実体フォルダの存在チェック
            if (System.IO.Directory.Exists(p_FileName1) == false)
            {
                // The error appears only when neither p_FileName1 nor p_FileName2 exists as a
                // directory. Either one is enough to go on.
                if (System.IO.Directory.Exists(p_FileName2) == false)
                {
                    MessageBox.Show("必要ファイルがインストールされていません。\r\nA'staff2を再起動してください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            LineDisplay device = null;


            // When the display port setting is "0", no device is opened and nothing is cleared.
            if (Global.g_DPortName != "0")
            {
                // The display name chooses one of two device groups. Each group has its own clear
                // routine, because the text and its position differ between them. A name in
                // neither group does nothing.
                if (Global.p_Disp_name == "DM-D101" || Global.p_Disp_name == "DM-D110U" || Global.p_Disp_name.Contains("DM-D30"))
                {
                    // The U-suffixed name is rewritten to its short form in the global itself,
                    // before the device lookup, so every later reader of p_Disp_name sees the
                    // short name.
                    if (Global.p_Disp_name == "DM-D110U") Global.p_Disp_name = "DM-D110";
                    this.DeviceOpen_Disp(Global.p_Disp_name, ref device);
                    this.plu_Clear(ref device);
                }
                else if (Global.p_Disp_name == "DM-D500" || Global.p_Disp_name == "DM-D500U" || Global.p_Disp_name == "LIUST53" || Global.p_Disp_name == "LIUST700")
                {
                    this.DeviceOpen_Disp(Global.p_Disp_name, ref device);
                    // This group clears only when DeviceOpen_Disp produced an instance.
                    if (device != null) this.plu_500_Clear(ref device);
                }
            }
        }

        /// <summary>
        /// 表示装置オープン
        /// </summary>
        private void DeviceOpen_Disp(string deviceName, ref LineDisplay m_Display)
        {
            try
            {

                // Device lookup uses POS for .NET: it lists OPOS and compatible devices and picks
                // a LineDisplay whose service object name equals deviceName.
                PosExplorer explorer = new PosExplorer(); // Explorerを取得
                DeviceCollection col = null;

                // デバイスを検索・問い合わせ
                col = explorer.GetDevices(DeviceCompatibilities.OposAndCompatibilityLevel1);

                // ループ中でCreateInstanceするとReadOnlyCollection<T>の参照が変わる可能性を防ぐ為、一度ローカル変数に保持してループする
                foreach (DeviceInfo di in col)
                {
                    if (di.Type == "LineDisplay" && di.ServiceObjectName == deviceName)
                    {
                        m_Display = (LineDisplay)explorer.CreateInstance(di);
                        // The first matching entry is kept and the search stops.
                        break;
                    }
                }

                if (m_Display == null)
                {
                    MessageBox.Show("金額表示装置の接続に失敗しました。\r\nクリアできません。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Utility.ErrLog("m_Display == null");
                    return;
                }

                m_Display.Open();
                // Claim waits up to 1000 ms for exclusive access. The caller gets an opened,
                // claimed and enabled device through the ref parameter, and it must disable,
                // release and close it. Both clear routines below do that.
                m_Display.Claim(1000);
                m_Display.DeviceEnabled = true;

            }
            catch (Exception exception)
            {
                MessageBox.Show("金額表示装置の接続に失敗しました。\r\nクリアできません。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Utility.ErrLog(exception.ToString());
            }
        }

        /// <summary>
        /// PLUモニタークリア
        /// </summary>
        private void plu_500_Clear(ref LineDisplay m_Display)
        {
            try
            {
                // ClearText empties the screen, then the greeting is written at row 1, column 4.
                // The device is disabled, released and closed right after, in that order, so other
                // code can claim it later.
                m_Display.ClearText();
                m_Display.DisplayTextAt(1, 4, "い ら っ し ゃ い ま せ", DisplayTextMode.Normal);

                m_Display.DeviceEnabled = false;
                m_Display.Release();
                m_Display.Close();
            }
            catch (Exception c)
            {
                Utility.ErrLog(c.ToString());
                MessageBox.Show("金額表示装置のクリアに失敗しました。A'staff2を再起動してください。", "予約表", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// PLUモニタークリア
        /// </summary>
        private void plu_Clear(ref LineDisplay m_Display)
        {
            try
            {
                // Names containing the third group's prefix get the full-width greeting at row 0,
                // column 2. Every other name gets the half-width kana form at row 0, column 0.
                if (Global.p_Disp_name.Contains("DM-D30"))
                {
                    m_Display.DisplayTextAt(0, 2, "いらっしゃいませ", DisplayTextMode.Normal);
                }
                else
                {
                    m_Display.DisplayTextAt(0, 0, "ｲ ﾗ ｯ ｼ ｬ ｲ ﾏ ｾ", DisplayTextMode.Normal);
                }

                m_Display.DeviceEnabled = false;
                m_Display.Release();
                m_Display.Close();
            }
            catch (Exception c)
            {
                Utility.ErrLog(c.ToString());
                MessageBox.Show("金額表示装置のクリアに失敗しました。A'staff2を再起動してください。", "予約表", MessageBoxButtons.OK);
            }
        }
        #endregion

        #region 権限取得メソッド

        /// <summary>
        /// Returns true when ID項目名権限名称テーブル has at least one row whose 名称 equals sStr and whose
        /// 有効FLG is '1'. The try covers only the row count check, so an exception thrown by
        /// SelectSQL is not caught here.
        /// </summary>
        public static Boolean KenGenGet2(string sStr)
        {
            StringBuilder strSQL = new StringBuilder();
            List<SqlParameter> sqlParamList = new List<SqlParameter>();
            DataTable PTable = new DataTable();
            strSQL.Append(" SELECT * FROM ID項目名権限名称テーブル WHERE 名称 = @呼び出し場所 AND 有効FLG = '1' ");

            sqlParamList.Add(Utility.SqlParameterCreate(new SqlParameter("呼び出し場所", SqlDbType.VarChar), sStr, 0));

            Utility.SelectSQL(strSQL, PTable, sqlParamList);

            try
            {
                if (PTable.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region スタッフ出社確認

        /// <summary>
        /// Returns true when 勤怠テーブル has a row for this staff code on today's date with 出社 = 1. The
        /// date is today at midnight, so the match depends on 年月日 being stored without a time part.
        /// </summary>
        public bool CheckStaff(string code)
        {
            StringBuilder strSQL = new StringBuilder();
            List<SqlParameter> sqlParamList = new List<SqlParameter>();
            DataTable dt = new DataTable();

            strSQL.Append(" SELECT 出社 FROM 勤怠テーブル WITH(NOLOCK) WHERE スタッフコード = @スタッフコード AND 年月日 = @年月日 AND 出社 = 1 ");

            //SQLに使用するパラメータ追加
            sqlParamList.Add(Utility.SqlParameterCreate(new SqlParameter("スタッフコード", SqlDbType.NVarChar), code, 0));
            sqlParamList.Add(Utility.SqlParameterCreate(new SqlParameter("年月日", SqlDbType.DateTime), DateTime.Now.ToString("yyyy-MM-dd 00:00:00.000"), 0));

            Utility.SelectSQL(strSQL, dt, sqlParamList);

            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        #endregion

        #region 履歴作成メソッド
        /// <summary>
        /// Builds a drawer-open history record for today as six strings, in the order that
        /// OpenWrite reads by index: code, time, staff code, history label, amount and deposit.
        /// Both amounts are always "0".
        /// </summary>
        public static List<String> CreateRirekiData(string FormName, string gMstObjectCode)
        {

            string 年月日 = DateTime.Now.ToString("yyyyMMdd");
            string 年月日様 = 年月日 + "%";

            string 履歴コード = "";
            string 処理時間 = "";
            string 履歴従業者 = "";
            string オープン履歴 = "";
            Int32 履歴金額;
            Int32 履歴預り金額;

            //SQLに使用するパラメータ
            StringBuilder strSQL = new StringBuilder();
            DataTable dtOpen = new DataTable();
            List<SqlParameter> sqlParamList = new List<SqlParameter>();

            List<String> RirekiData = new List<String>();

            // SQL文
            strSQL.Append(" SELECT * FROM ドロアオープン履歴テーブル WITH(NOLOCK) WHERE ドロアオープン履歴コード LIKE @日付 ");

            //SQLに使用するパラメータ追加
            sqlParamList.Add(Utility.SqlParameterCreate(new SqlParameter("日付", SqlDbType.NVarChar), 年月日様, 0));

            //SQL実行
            Utility.SelectSQL(strSQL, dtOpen, sqlParamList);

            // 履歴コードの作成
            if (dtOpen.Rows.Count == 0)
            {
                履歴コード = 年月日 + "0001";
            }
            else
            {
                // The code is today's yyyyMMdd followed by a four-digit sequence of today's row
                // count plus one. With 12 rows already logged, it becomes yyyyMMdd0013. With none,
                // the formula would also give 0001.
                履歴コード = 年月日 + (dtOpen.Rows.Count + 1).ToString().PadLeft(4, '0');
            }

            // 処理時間
            処理時間 = DateTime.Now.ToString("HH:mm");

            // 履歴従業者
            履歴従業者 = gMstObjectCode;

            // オープン履歴
            switch (FormName)
            {
                case "日報紹介":
                    オープン履歴 = "日報一覧";
                    break;
                case "予約受付":
                    オープン履歴 = "予約表";
                    break;
                case "フロント会計":
                    オープン履歴 = "フロント会計ドロア";
                    break;
                case "入金":
                    オープン履歴 = "入金　修正";
                    break;
                case "現金計算":
                    オープン履歴 = "現金計算";
                    break;
                case "掛売登録":
                    オープン履歴 = "掛売登録";
                    break;
                // An empty FormName is logged as 現金計算. Any name not listed is logged as given.
                case "":
                    オープン履歴 = "現金計算";
                    break;
                default:
                    オープン履歴 = FormName;
                    break;
            }

            // 履歴金額
            履歴金額 = 0;

            // 履歴預り金額
            履歴預り金額 = 0;


            RirekiData.Add(履歴コード);
            RirekiData.Add(処理時間);
            RirekiData.Add(履歴従業者);
            RirekiData.Add(オープン履歴);
            RirekiData.Add(履歴金額.ToString());
            RirekiData.Add(履歴預り金額.ToString());

            return RirekiData;
        }


        #endregion

        #region DB書込みメソッド
        /// <summary>
        /// DB書込み
        /// </summary>
        /// <param name="RirekiData"></param>
        public static void OpenWrite(List<String> RirekiData)
        {

            //SQLに使用するパラメータ
            StringBuilder strSQL = new StringBuilder();
            List<SqlParameter> sqlParamList = new List<SqlParameter>();
            List<OleDbParameter> ParamList = new List<OleDbParameter>();

            DataTable dtUpdate = new DataTable();

            // SQL作成
            strSQL.Clear();
            strSQL.Append(Environment.NewLine);
            strSQL.Append("INSERT INTO" + Environment.NewLine);
            strSQL.Append("ドロアオープン履歴テーブル" + Environment.NewLine);
            strSQL.Append("(" + Environment.NewLine);
            strSQL.Append("    ドロアオープン履歴コード, 処理時間,  従業者コード, 履歴,          金額,      預り金" + Environment.NewLine);
            strSQL.Append(")" + Environment.NewLine);
            strSQL.Append("VALUES" + Environment.NewLine);
            strSQL.Append("(" + Environment.NewLine);
            strSQL.Append("    @履歴コード,              @処理時間, @履歴従業者,  @オープン履歴, @履歴金額, @履歴預り金額" + Environment.NewLine);
            strSQL.Append(")" + Environment.NewLine);

            DataTable PTable = new DataTable();

            sqlParamList.Clear();
            // RirekiData has to hold at least six entries in CreateRirekiData's order, or the
            // indexing throws. Each entry is bound as a typed parameter of the single INSERT.
            sqlParamList.Add(Utility.SqlParameterCreate(new SqlParameter("履歴コード", SqlDbType.NVarChar), RirekiData[0], 0));
            sqlParamList.Add(Utility.SqlParameterCreate(new SqlParameter("処理時間", SqlDbType.DateTime), RirekiData[1], 0));
            sqlParamList.Add(Utility.SqlParameterCreate(new SqlParameter("履歴従業者", SqlDbType.NVarChar), RirekiData[2], 0));
            sqlParamList.Add(Utility.SqlParameterCreate(new SqlParameter("オープン履歴", SqlDbType.NVarChar), RirekiData[3], 0));
            sqlParamList.Add(Utility.SqlParameterCreate(new SqlParameter("履歴金額", SqlDbType.Money), RirekiData[4].ToString(), 0));
            sqlParamList.Add(Utility.SqlParameterCreate(new SqlParameter("履歴預り金額", SqlDbType.Money), RirekiData[5].ToString(), 0));
            Utility.UpdateSQL(strSQL, sqlParamList);

        }

        #endregion

        #region ドロアを開くメソッド
        /// <summary>
        /// ドロアを開く
        /// </summary>
        public void DrawerOpen()
        {
            // With no drawer port configured, or a port of "0", nothing is opened.
            if (string.IsNullOrEmpty(Global.g_DPortName) || Global.g_DPortName == "0") return;

            String DrawerNum = "";

            DrawerNum = Global.GetHensuData("70005");

            // An empty value for setting 70005 sends the open command over the serial port. Any
            // other value is used as the POS CashDrawer's service object name.
            if (DrawerNum == "")
            {
                //裏ドロア
                CashOpen232C_F9(Global.g_DPortName);
            }
            else
            {
                //POSドロア
                DeviceOpen(DrawerNum);
            }
        }

        /// <summary>
        /// デバイスオープン
        /// </summary>
        /// <param name="deviceName"></param>
        public static void DeviceOpen(String deviceName)
        {
            // Opening takes these steps in order: enumerate, create the instance, Open, Claim
            // (1000 ms), enable, OpenDrawer, then disable, Release and Close. A failure at any
            // step shows the same message and returns. The inner catches do not log.
            CashDrawer cash = null;

            try
            {
                PosExplorer explorer = new PosExplorer(); // Explorerを取得
                DeviceCollection col = null;

                // デバイスを検索・問い合わせ

                //まだサポートされていないので、try~catchをかます

                try
                {
                    col = explorer.GetDevices(DeviceCompatibilities.OposAndCompatibilityLevel1);
                }
                catch (Exception f)
                {
                    MessageBox.Show("ドロアの接続が確認できませんでした。接続を確認してA'staff2を再起動してください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    // The loop does not break, so when several entries match, the last one becomes
                    // the instance.
                    foreach (DeviceInfo di in col)
                    {
                        // 必要なドロアの型と名前がマッチした場合
                        if (di.Type == "CashDrawer" && di.ServiceObjectName == deviceName)
                        {
                            cash = (CashDrawer)explorer.CreateInstance(di);
                        }
                    }
                }
                catch (Exception f)
                {
                    MessageBox.Show("ドロアの接続が確認できませんでした。接続を確認してA'staff2を再起動してください。。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    // If no entry matched, cash is still null here. The resulting exception is not
                    // a PosControlException, so it reaches the outer catch, which shows the
                    // message and writes the error log.
                    cash.Open();
                }
                catch (PosControlException pce)
                {
                    MessageBox.Show("ドロアの接続が確認できませんでした。接続を確認してA'staff2を再起動してください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    cash.Claim(1000);

                }
                catch (PosControlException pce)
                {
                    MessageBox.Show("ドロアの接続が確認できませんでした。接続を確認してA'staff2を再起動してください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    cash.DeviceEnabled = true;
                }
                catch (PosControlException pce)
                {
                    MessageBox.Show("ドロアの接続が確認できませんでした。接続を確認してA'staff2を再起動してください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    cash.OpenDrawer();
                    cash.DeviceEnabled = false;
                    cash.Release();
                    cash.Close();
                }
                catch 
                {
                    MessageBox.Show("ドロアの接続が確認できませんでした。接続を確認してA'staff2を再起動してください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }



            }
            catch (Exception exception)
            {
                MessageBox.Show("ドロアの接続が確認できませんでした。接続を確認してA'staff2を再起動してください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Utility.ErrLog(exception.ToString());
            }
        }

        /// <summary>
        /// シリアルドロア開く
        /// </summary>
        /// <param name="PortName"></param>
        /// <returns></returns>
        public static bool CashOpen232C_F9(string PortName)
        {
            // An empty port name returns false without touching any port. The method returns true
            // once the write has been sent and the port closed.
            if (string.IsNullOrEmpty(PortName))
            {
                return false;
            }

            try
            {
                // The port name is "COM" plus the configured number, at 9600 baud with the default
                // framing.
                SerialPort sp = new SerialPort("COM" + PortName, 9600);
                if (sp.IsOpen)
                {
                    sp.Close();
                }
                sp.Open();

                // Port "1" is sent a shorter payload than every other port. In both paths, the
                // buffers are discarded before and after the write, and the port is closed and
                // disposed.
                if(PortName == "1")
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    sp.Write("U" + '\n' + "U" + '\n');
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    sp.Close();
                    sp.Dispose();

                    return true;

                }

                sp.DiscardOutBuffer();
                sp.DiscardInBuffer();
                sp.Write("UUUUUUUUUUUUUUUUUUUUUUUU" + '\n');
                sp.DiscardOutBuffer();
                sp.DiscardInBuffer();
                sp.Close();
                sp.Dispose();

                return true;


            }
            catch (Exception e)
            {
                MessageBox.Show("ドロアの接続が確認できませんでした。接続を確認してA'staff2を再起動してください。。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Utility.ErrLog(e.ToString());
                return false;
            }


        }

        #endregion

        #region CTIテーブル更新

        private void CtiTableUpdate()
        {

            // Only setting values "1" and "2" enable the call-history sync. Any other value stops
            // tmCTI and returns without querying.
            if (Global.GetHensuData("90014") != "1" && Global.GetHensuData("90014") != "2")
            {
                // 設定が1・2以外の場合は無効
                this.tmCTI.Enabled = false;
            }
            else
            {
                DataTable dtCti = new DataTable();

                // Each machine marks a row by appending "MachineName:" to 表示済PC名. The LIKE pattern
                // "%name:%" finds rows that do not yet carry this machine's marker, and NULL rows
                // are selected as well.
                List<SqlParameter> sqlParamList = new List<SqlParameter>();

                // SQL実行
                //表示済PC名が""か表示PC名が自分自身以外を選択する
                sqlParamList.Add(Utility.SqlParameterCreate(new SqlParameter("PC名", SqlDbType.VarChar), "%" + System.Environment.MachineName + ":%", 0));

                StringBuilder strSQL = new StringBuilder();

                strSQL.Append(@"
SELECT
    表示済PC名,
    着信伝票コード
FROM
    着信履歴テーブル WITH(NOLOCK)
WHERE
    表示済PC名 NOT LIKE @PC名 OR
    表示済PC名 IS NULL
");
                Utility.SelectSQL(strSQL, dtCti, sqlParamList);

                for (int i = 0; i < dtCti.Rows.Count; i++)
                {
                    //パラメータの初期化
                    sqlParamList = new List<SqlParameter>();

                    //自分の処理している分を自分が処理したと登録
                    sqlParamList.Add(Utility.SqlParameterCreate(new SqlParameter("表示済PC名", SqlDbType.VarChar), dtCti.Rows[i]["表示済PC名"].ToString() + System.Environment.MachineName + ":", 0));
                    // The new marker is added after any existing ones. For example, "PC1:" becomes
                    // "PC1:PC2:" on PC2. A NULL column reads as an empty string, so it becomes
                    // just "PC2:".
                    sqlParamList.Add(Utility.SqlParameterCreate(new SqlParameter("着信伝票コード", SqlDbType.Char), dtCti.Rows[i]["着信伝票コード"].ToString(), 0));

                    strSQL = new StringBuilder();

                    strSQL.Append(@"
UPDATE
    着信履歴テーブル
SET
    表示済PC名 = @表示済PC名
WHERE
    着信伝票コード = @着信伝票コード
");
                    Utility.UpdateSQL(strSQL, sqlParamList);
                }

                //10秒に本来は１回ほどでよいのだが、
                //ほか画面も同じタイマーを使っていると時間も不明になるので確認する為、
                //タイマーインターバルは短めで設定していく予定
                this.tmCTI.Interval = 1000;
                // The timer is restarted at a 1000 ms interval each time this runs with the
                // setting enabled.
                this.tmCTI.Start();
            }
        }

        #endregion
    }
}
