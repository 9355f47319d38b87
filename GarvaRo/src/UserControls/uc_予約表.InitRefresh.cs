// 予約表

using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using CyroTix.Win.Control;
using System.Collections.Generic;
using GarvaRo.Forms;

namespace GarvaRo.UserControls
{
    public partial class uc_予約表 : uc_ベース用
    {
        #region メソッド

        // ---------------------------------------------------------------------
        // 予約一覧 初期表示
        // ---------------------------------------------------------------------
        public void InitRefresh()
        {
            // InitRefresh reloads every display setting from the INI files, rebuilds the active
            // staff list from the database, and then selects the start date on the calendar and
            // loads it. F5 and F7 call it again after their dialogs return OK, so each step here
            // runs more than once on the same control.
            StringBuilder sbIni = new StringBuilder(256);
            string wDate = "";

            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuDate", "", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "予約登録.ini");
            // When 予約登録.ini holds a YoyakuDate, it becomes the start date; otherwise the front
            // date is used. F2 and F3 write that key in yyyy/MM/dd form before handing over to
            // another screen. The string is later given to DateTime.Parse, so it must be a date
            // that Parse can read.
            wDate = (sbIni.Length > 0) ? sbIni.ToString() : Classes.Global.GetFrontDate();
            // The header label always shows the front date, not wDate. It is formatted with year,
            // month, day and abbreviated weekday under the current culture.
            lblFrontDate.Text = DateTime.Parse(Classes.Global.GetFrontDate()).ToString("yyyy年MM月dd日(ddd)");

            Color popcolor = new Color();
            // Every holiday added to the calendar below uses this pink background with red text.
            popcolor = Color.FromArgb(254, 208, 224);

            sbIni = new StringBuilder(256);

            int wYear = DateTime.Parse(Classes.Global.GetFrontDate()).Year;
            for (int i = -3; i <= 3; i++)
            {
                // Holiday.ini keeps one INIT key per year. The loop reads the front date's year
                // and the three years on either side, seven keys in all. Each value is a comma
                // list of month/day entries, and each entry is prefixed with the key's year and
                // parsed. So a key for year Y holding "1/1,5/3" marks Y/1/1 and Y/5/3. An entry
                // that DateTime.Parse cannot read throws out of InitRefresh.
                Classes.Utility.GetPrivateProfileString("INIT", (DateTime.Parse(Classes.Global.GetFrontDate()).Year + i).ToString(), "", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Holiday.ini");
                // A year with no key returns the empty default, so nothing is added for that year.
                if (sbIni.Length > 0)
                {
                    string[] wHoliday = sbIni.ToString().Split(new Char[] { ',' });
                    for (int j = 0; j < wHoliday.Length; j++)
                        cldRsvDate.CustomDateAdd(new CyroTix.Win.Control.CustomDate[] { new CyroTix.Win.Control.CustomDate(DateTime.Parse((DateTime.Parse(Classes.Global.GetFrontDate()).Year + i).ToString() + "/" + wHoliday[j]), popcolor, Color.Red, "") });
                }
            }
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuNarabi", "2", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // YoyakuNarabi is kept as the raw string. The INI default covers a missing key, and
            // this fallback to "2" covers a key that is present but blank.
            strYoyakuNarabi = (sbIni.Length > 0) ? sbIni.ToString() : "2";
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "Seibetumust", "2", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // bSeibetumust is false only when Seibetumust is exactly "1". Any other value,
            // including the default "2" or a blank entry, makes it true.
            if (sbIni.Length > 0)
            { bSeibetumust = !(sbIni.ToString() == "1"); }
            else       { bSeibetumust = true;  }

            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuComment", "2", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // bDispComment needs exactly "1", so the default "2" leaves comments hidden.
            bDispComment = (sbIni.Length > 0 && sbIni.ToString() == "1") ? true : false;
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuShift", "2", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // Shifts show only when YoyakuShift is "1" and the table kind is not the
            // chair-horizontal layout. That layout therefore never shows shifts, whatever the INI
            // says.
            bDispShift = (sbIni.Length > 0 && sbIni.ToString() == "1" && Classes.Global.TableKindSwitch != Classes.Global.RSV_TABLE_KIND_椅子横) ? true : false;
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuAutoMove", "1", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // Automatic moving stays on unless YoyakuAutoMove is exactly "0".
            bAutoMove = (sbIni.Length > 0 && sbIni.ToString() == "0") ? false : true;
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuStart", "1", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // iStartTime accepts only "2" or "3"; any other text falls back to 1. iStaffOverlap
            // below follows the same rule.
            if (sbIni.Length > 0 && sbIni.ToString() == "2")
            { iStartTime = 2; }
            else if (sbIni.Length > 0 && sbIni.ToString() == "3")
            { iStartTime = 3; }
            else
            { iStartTime = 1; }

            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuStaffW", "1", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (sbIni.Length > 0 && sbIni.ToString() == "2")
            { iStaffOverlap = 2; }
            else if (sbIni.Length > 0 && sbIni.ToString() == "3")
            { iStaffOverlap = 3; }
            else
            { iStaffOverlap = 1; }
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuInStaffW", "2", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // bRsvStaffOverlap is on only for "1"; the default "2" leaves it off.
            bRsvStaffOverlap = (sbIni.Length > 0 && sbIni.ToString() == "1") ? true : false;
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuStaffStart", "0", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // A YoyakuStaffStart value that does not parse as an integer resets iStaffDispStart to
            // 0. Because the INI default is "0", a missing key also ends as 0.
            if (sbIni.Length > 0)
            { if (!Int32.TryParse(sbIni.ToString(), out iStaffDispStart)) { iStaffDispStart = 0; }; }

            // Only 20 and 30 pass through as slot lengths. Anything else, for example "10", ends
            // as 15.
            iSplitMinute = 15;
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuMinKind", "15", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (sbIni.Length > 0)
            { iSplitMinute = (sbIni.ToString() == "20" || sbIni.ToString() == "30") ? Int32.Parse(sbIni.ToString()) : 15; }
            // When setting 90109 is "1", it overrides the INI and forces 30-minute slots. This
            // check must therefore stay after the INI read.
            if (Classes.Global.GetHensuData("90109") == "1") iSplitMinute = 30;
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuWidth", "100", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // Cell width accepts only 78 or 150 and otherwise uses 100.
            if (sbIni.Length > 0 && sbIni.ToString() == "78")
            { iRsvWidth = 78; }
            else if (sbIni.Length > 0 && sbIni.ToString() == "150")
            { iRsvWidth = 150; }
            else 
            { iRsvWidth = 100; }
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuHeight", "40", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // Cell height accepts only 20 or 80 and otherwise uses 40. The chosen height is copied
            // into the grid's row template, which DataGridView applies to rows added afterwards.
            // That is why it is set before the date is loaded at the end of this method.
            if (sbIni.Length > 0 && sbIni.ToString() == "20")
            { iRsvHeight = 20; }
            else if (sbIni.Length > 0 && sbIni.ToString() == "80")
            { iRsvHeight = 80; }
            else 
            { iRsvHeight = 40; }
            // 20180427
            dgv.RowTemplate.Height = iRsvHeight;

            // StaffFrame and MessageDisp both take 2 or 3 as given and otherwise use 1. Each field
            // is preset to 1, so a blank entry also keeps 1.
            iStaffFrame = 1;
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "StaffFrame", "1", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (sbIni.Length > 0)
            { iStaffFrame = (sbIni.ToString() == "2" || sbIni.ToString() == "3") ? Int32.Parse(sbIni.ToString()) : 1; }
            iMessageDisp = 1;
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "MessageDisp", "1", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (sbIni.Length > 0)
            { iMessageDisp = (sbIni.ToString() == "2" || sbIni.ToString() == "3") ? Int32.Parse(sbIni.ToString()) : 1; }
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuSubUse", "2", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // YoyakuSubUse goes straight into Int32.Parse, so the entry must hold an integer. A
            // non-numeric value throws here.
            iSubStaffCount = (sbIni.Length > 0) ? Int32.Parse(sbIni.ToString()) : 2;
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuCancel", "2", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // bCancelWait is on only for "1".
            bCancelWait = (sbIni.Length > 0 && sbIni.ToString() == "1") ? true : false;
            iPersonDispDay = 7;
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "PersonDays", "7", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // Only 14, 21 and 31 change the person-view day count. Any other value, including a
            // blank one, leaves the preset 7.
            if (sbIni.Length > 0)
            {
                if (sbIni.ToString() == "14")
                {
                    iPersonDispDay = 14;
                }
                else if (sbIni.ToString() == "21")
                {
                    iPersonDispDay = 21;
                }
                else if (sbIni.ToString() == "31")
                {
                    iPersonDispDay = 31;
                }
                else
                { 
                    iPersonDispDay = 7;
                }
            }

            // The machine name and setting 00004 are both lower-cased before comparing, so the
            // match ignores case.
            strPCKind = (Environment.MachineName.ToLower() == Classes.Global.GetHensuData("00004").ToLower()) ? "P" : "C";       //代表者がPでフロントはC
            // The display-clear button is visible only when setting 70003 is non-empty.
            cmd_表示装置クリア.Visible = (Classes.Global.GetHensuData("70003")=="")?false:true;
            // The F1 drawer button is enabled when setting 70005 is non-empty. Setting 90062 equal
            // to "1" is checked afterwards and blanks and disables the button, so that setting
            // wins. When neither applies, the button keeps whatever text and state it had before.
            if (Classes.Global.GetHensuData("70005") != ""){
                btnF1.Text = "F1 ﾄﾞﾛｱ";
                btnF1.Enabled = true;
            }
            if (Classes.Global.GetHensuData("90062") == "1")
            {
                btnF1.Text = "";
                btnF1.Enabled = false;
            }
            // F7 offers colour settings only when a chair name is configured and the table kind is
            // the chair-horizontal layout. Otherwise its text is cleared and it is disabled.
            if (Classes.Global.g_ChairName != "" && Classes.Global.TableKindSwitch == Classes.Global.RSV_TABLE_KIND_椅子横 )
            {
                btnF7.Text = "F7 色設定";
                btnF7.Enabled = true;
            }
            else
            {
                btnF7.Text = "";
                btnF7.Enabled = false;
            }

            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconGender", "", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            // Each icon flag, and p_RsvMenuDisp below, is true unless its key is exactly "2". The
            // default here is empty, so a missing key shows the icon.
            p_IconDisp_Gender = (sbIni.Length > 0 && sbIni.ToString() == "2") ? false : true;
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconRsv", "", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            p_IconDisp_Rsv = (sbIni.Length > 0 && sbIni.ToString() == "2") ? false : true;
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconAsmobi", "", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            p_IconDisp_Asmobi = (sbIni.Length > 0 && sbIni.ToString() == "2") ? false : true;
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconEarly", "", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            p_IconDisp_Early = (sbIni.Length > 0 && sbIni.ToString() == "2") ? false : true;
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconComment", "", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            p_IconDisp_Comment = (sbIni.Length > 0 && sbIni.ToString() == "2") ? false : true;
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconRead", "", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            p_IconDisp_Read = (sbIni.Length > 0 && sbIni.ToString() == "2") ? false : true;
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "IconBirth", "", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            p_IconDisp_Birth = (sbIni.Length > 0 && sbIni.ToString() == "2") ? false : true;
            sbIni = new StringBuilder(256);
            Classes.Utility.GetPrivateProfileString("INIT", "YoyakuMenu", "", sbIni, (int)sbIni.Capacity, Classes.Global.g_IniFilePath + "Astaff2.ini");
            p_RsvMenuDisp = (sbIni.Length > 0 && sbIni.ToString() == "2") ? false : true;

            // DispPersonStaffName runs only after all the display settings above are in place.
            DispPersonStaffName();

            // The staff list is replaced rather than appended to, so repeated calls from F5 or F7
            // do not duplicate entries.
            p_StaffList = new List<StaffData>();
            DataTable dt = new DataTable();
            StringBuilder Sql = new StringBuilder();
            // Only staff whose 退店日 is NULL are read. NOLOCK lets the read proceed without waiting
            // on locks held by other transactions.
            Sql.Append(" SELECT 従業者コード, 社員番号, 予約 FROM 従業者マスタ WITH(NOLOCK) WHERE 退店日 IS NULL ");
            Classes.Utility.SelectSQL(Sql, dt);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    StaffData d = new StaffData();
                    d.従業者コード = dt.Rows[i]["従業者コード"].ToString();
                    d.社員番号 = dt.Rows[i]["社員番号"].ToString();
                    // 予約 becomes true only when the column text is "1". A DBNull value converts to
                    // an empty string and so gives false.
                    d.予約 = (dt.Rows[i]["予約"].ToString() == "1") ? true : false;
                    p_StaffList.Add(d);
                }
            }

            // The radio handler is called directly, with null sender and args, so the current
            // radio state is applied before the date is loaded.
            rdoRegist_CheckedChanged(null, null);

            // wDate is parsed here, and the calendar click handler is then called directly so the
            // view for that date loads without a user click.
            cldRsvDate.SelectedDate = DateTime.Parse(wDate);
            cldRsvDate_ClickDate(null, null);

            // After loading, the move and mouse-down fields are reset to -1 and empty strings.
            // This stops any drag or move begun before the refresh from carrying over.
            iMovedTop = -1;
            iMovedLeft = -1;
            iTimeCount = -1;
            strMovedStaffCode = "";
            strMovedStaffName = "";
            strMovedStaffGender = "";
            strMovedStaffShiftS = "";
            strMovedStaffShiftE = "";
            strMovedDate = "";
            iMouseDownX = -1;
            iMouseDownY = -1;
            strMouseDownRsvCode = "";
        }


        // ---------------------------------------------------------------------
        // ドロア F1
        // ---------------------------------------------------------------------
        public void btnF1_Click(object sender, EventArgs e)
        {
            // g_BarMode is reread from setting 90005 on every click, so a change to that setting
            // takes effect on the next press.
            Classes.Global.g_BarMode = Classes.Global.GetHensuData("90005");

            List<SqlParameter> spc = new List<SqlParameter>();
            DataTable dt = new DataTable();
            StringBuilder sbSQL = new StringBuilder();
            string	strStaff = "";

            // The click is refused when neither p_FileName1 nor p_FileName2 exists as a directory.
            // This check comes before the refresh timer is stopped, so the early return leaves the
            // timer as it was.
            if (!System.IO.Directory.Exists(p_FileName1) && !System.IO.Directory.Exists(p_FileName2))
            {
                MessageBox.Show("必要ファイルがインストールされていません。" +"\r\n" + "A'staff2を再起動してください。", "予約表", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            Classes.Global.GamenLog(DateTime.Now, "フロント処理", "予約表（.net）", "F1 ドロア");
            // tmRefresh is paused while dialogs and the drawer run. It is re-enabled on every path
            // out after this point, including the not-clocked-in return and a cancelled staff
            // dialog.
            tmRefresh.Enabled = false;

            // When the bar mode contains "D", no drawer is opened here; only Title=D is written to
            // the barcode INI.
            if (Classes.Global.g_BarMode.Contains("D"))
            {              
                Classes.Utility.WritePrivateProfileString("タイトル", "Title", "D", Classes.Global.g_IniFilePath+"\\バーコード.ini"); 
            }
            else    // 全体レシート
            {
                // Otherwise a staff member is picked from the clocked-in list. A result other than
                // OK skips the drawer entirely.
                fm_マスタ選択    f1 = new fm_マスタ選択(enumMasterSelect.担当者_出勤, "");
                DialogResult    f1res = f1.ShowDialog();
                if (f1res == DialogResult.OK)
                {
                    strStaff = f1.p_SelectedColumn1;
                    // A staff code that CheckStaff rejects stops the click with a message, and the
                    // timer is restarted before returning.
                    if (!CheckStaff(strStaff))
                    {
                        MessageBox.Show("出社されていません。" + "\r\n" + "出社登録を行ってください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tmRefresh.Enabled = true;  
                        return;
                    }

                    List<string> alAnalyze = new List<string>();
                    spc = new List<SqlParameter>();
                    String strData = "予約受付";
                    // The history lines tagged 予約受付 for the chosen staff are built and passed to
                    // OpenWrite, and only then is DrawerOpen called.
                    alAnalyze=CreateRirekiData(strData, strStaff);
                    OpenWrite(alAnalyze);
                    DrawerOpen();
                }
            }
            tmRefresh.Enabled = true;  
        }

        // ---------------------------------------------------------------------
        // サロン予約画面 F2
        // ---------------------------------------------------------------------
        public void btnF2_Click(object sender, EventArgs e)
        {
            // 予約登録は閉じておく
            if (fm予約登録 != null && !fm予約登録.IsDisposed)
            {
                // An open reservation entry form is first asked to close through
                // btnF8_Click_Dummy. If it is still visible afterwards, the switch is abandoned;
                // otherwise the form is disposed.
                if (fm予約登録.Visible) fm予約登録.btnF8_Click_Dummy(null, null);
                if (!fm予約登録.Visible) fm予約登録.Dispose(); else return;
            }

            // 受信メッセージは閉じておく
            if (fm受信メッセージ != null && !fm受信メッセージ.IsDisposed) fm受信メッセージ.Dispose();

            // 会計確定はタイマを止めておく
            tmRefresh.Enabled = false;
            // Both timers stop here, and nothing in this method turns them back on.
            tmCTI.Enabled = false;

            // 複数起動してる可能性があるので、念のため複数起動終了
            Classes.Global.MultiDelete();
            Classes.Global.MultiDelete2();
            // コンフィグをリセットする
            Classes.Global.ConfigReset();

            // 予約登録で表示していたメニュー分類・予約IDをクリアする
            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuTourokuDispCode", "", Classes.Global.g_IniFilePath + "Astaff2.ini");
            
            // The tab index, splitter position, table kind and scroll positions are saved so the
            // table can be restored later. YoyakuDatePerson is cleared first and rewritten only
            // for the person view.
            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuTabIndex", tc.SelectedIndex.ToString(), Classes.Global.g_IniFilePath + "Astaff2.ini");
            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuAllDisp", sc2.SplitterDistance.ToString(), Classes.Global.g_IniFilePath + "Astaff2.ini");

            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDisp2", Classes.Global.TableKindSwitch, Classes.Global.g_IniFilePath + "Astaff2.ini");
            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", "", Classes.Global.g_IniFilePath + "予約登録.ini");
            if (Classes.Global.TableKindSwitch == Classes.Global.RSV_TABLE_KIND_担当者個人)
            {
                // In the person view, YoyakuDate receives strMovedDate, which InitRefresh resets
                // to empty. The calendar date goes to YoyakuDatePerson, together with the viewed
                // staff code. Other views save the calendar date and clear both person keys.
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDate", strMovedDate, Classes.Global.g_IniFilePath + "予約登録.ini");
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), Classes.Global.g_IniFilePath + "予約登録.ini");
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", Classes.Global.TableKindStaffCode, Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDate", cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), Classes.Global.g_IniFilePath + "予約登録.ini");
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", "", Classes.Global.g_IniFilePath + "予約登録.ini");
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", "", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }

            Classes.Utility.WritePrivateProfileString("INIT", "ScrollBarTop", vScrollBar.Value.ToString(), Classes.Global.g_IniFilePath + "Astaff2.ini");
            Classes.Utility.WritePrivateProfileString("INIT", "ScrollBarLeft", hScrollBar.Value.ToString(), Classes.Global.g_IniFilePath + "Astaff2.ini");

            // YoyakuNet names the screen to open, 日報照会 for this button. YoyakuNetEnd and NetScreen
            // are set to "1" alongside it.
            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuNet", "日報照会", Classes.Global.g_IniFilePath + "Astaff2.ini");
            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
            Classes.Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");

            // The badge form is hidden while the main form is away and may be restored in the
            // continuation.
            if (nn != null) nn.fmバッジ.Visible = false;

            // This assumes the control sits two levels inside an fm_GarvaRo; the cast throws
            // otherwise.
            fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
            // The hosting form is hidden and kept in the static pre_form so the continuation can
            // show it again.
            fm_GarvaRo.pre_form.Hide();

            System.Threading.CancellationTokenSource ct = new System.Threading.CancellationTokenSource();
            // Monitor runs on a long-running pool task. The continuation is scheduled on the
            // synchronization context captured while this handler runs on the UI thread, so its
            // control access happens there. With default ContinueWith options, it runs however the
            // Monitor task ends, including by exception.
            var task = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // 0.3秒ごとに起動済み確認
                Classes.Utility.Monitor(ct);

            }, ct.Token, System.Threading.Tasks.TaskCreationOptions.LongRunning, System.Threading.Tasks.TaskScheduler.Default).
            ContinueWith((x) =>
            {
                // 0.3秒ごとに起動済み確認が終われば、ここに来る
                // メインフォームを開く
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Classes.Global.TableKind, Classes.Global.g_IniFilePath + "Astaff2.ini");
                // The badge comes back only when the splitter is at least 250 and the badge label
                // is not "0".
                if (sc2.SplitterDistance >= 250)
                {
                    if (nn != null && nn.lblバッジ.Text != "0") nn.fmバッジ.Visible = true;
                }
                fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
                fm_GarvaRo.pre_form.Show();

                // DateChange is called only after the host form is visible again.
                DateChange();

                //---- ここから
                fm_GarvaRo.pre_form.TopMost = true;
                // Switching TopMost on around BringToFront and then off raises the window above
                // others without leaving it always on top.
                fm_GarvaRo.pre_form.BringToFront();
                fm_GarvaRo.pre_form.TopMost = false;
                //---- ここまで

            }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
        }

        // ---------------------------------------------------------------------
        //  スピード登録 F3
        // ---------------------------------------------------------------------
        public void btnF3_Click(object sender, EventArgs e)
        {
            // 予約登録は閉じておく
            if (fm予約登録 != null && !fm予約登録.IsDisposed)
            {
                // The same close-or-abandon rule for the reservation entry form applies as in F2.
                if (fm予約登録.Visible) fm予約登録.btnF8_Click_Dummy(null, null);
                if (!fm予約登録.Visible) fm予約登録.Dispose(); else return;
            }

            // 受信メッセージは閉じておく
            if (fm受信メッセージ != null && !fm受信メッセージ.IsDisposed) fm受信メッセージ.Dispose();

            System.Threading.Tasks.Task task;

            // When KenGenGet2 returns true for 勤怠登録, an ID and password dialog is shown. Cancel
            // ends the click before anything is hidden or saved.
            if (KenGenGet2("勤怠登録"))
            {
                fm_ID_PSW f = new fm_ID_PSW("勤怠登録");
                DialogResult res2 = new DialogResult();
                res2 = f.ShowDialog();
                if (res2 == DialogResult.Cancel) return;
            }
            Classes.Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");

            if (nn != null) nn.fmバッジ.Visible = false;

            // Unlike F2, the timers are not stopped here, and the monitoring task is started
            // before the INI writes below.
            fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
            fm_GarvaRo.pre_form.Hide();

            System.Threading.CancellationTokenSource ct = new System.Threading.CancellationTokenSource();
            // The continuation is posted to the UI synchronization context, so it cannot run until
            // this handler has returned. The INI writes that follow the task start therefore still
            // complete before the form is shown again.
            task = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // 0.3秒ごとに起動済み確認
                Classes.Utility.Monitor(ct);

            }, ct.Token, System.Threading.Tasks.TaskCreationOptions.LongRunning, System.Threading.Tasks.TaskScheduler.Default).
            ContinueWith((x) =>
            {
                // 0.3秒ごとに起動済み確認が終われば、ここに来る
                // メインフォームを開く
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Classes.Global.TableKind, Classes.Global.g_IniFilePath + "Astaff2.ini");
                if (sc2.SplitterDistance >= 250)
                {
                    if (nn != null && nn.lblバッジ.Text != "0") nn.fmバッジ.Visible = true;
                }
                fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
                fm_GarvaRo.pre_form.Show();

                DateChange();

                //---- ここから
                fm_GarvaRo.pre_form.TopMost = true;
                fm_GarvaRo.pre_form.BringToFront();
                fm_GarvaRo.pre_form.TopMost = false;
                //---- ここまで
            }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());

            // Instance cleanup, config reset and the saved table state are identical to F2, just
            // performed after the task has been started.
            Classes.Global.MultiDelete();
            Classes.Global.MultiDelete2();
            // コンフィグをリセットする
            Classes.Global.ConfigReset();

            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuTourokuDispCode", "", Classes.Global.g_IniFilePath + "Astaff2.ini");
            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuTabIndex", tc.SelectedIndex.ToString(), Classes.Global.g_IniFilePath + "Astaff2.ini");
            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuAllDisp", sc2.SplitterDistance.ToString(), Classes.Global.g_IniFilePath + "Astaff2.ini");

            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDisp2", Classes.Global.TableKindSwitch, Classes.Global.g_IniFilePath + "Astaff2.ini");
            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", "", Classes.Global.g_IniFilePath + "予約登録.ini");
            if (Classes.Global.TableKindSwitch == Classes.Global.RSV_TABLE_KIND_担当者個人)
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDate", strMovedDate, Classes.Global.g_IniFilePath + "予約登録.ini");
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), Classes.Global.g_IniFilePath + "予約登録.ini");
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", Classes.Global.TableKindStaffCode, Classes.Global.g_IniFilePath + "Astaff2.ini");
            }
            else
            {
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDate", cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), Classes.Global.g_IniFilePath + "予約登録.ini");
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", "", Classes.Global.g_IniFilePath + "予約登録.ini");
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", "", Classes.Global.g_IniFilePath + "Astaff2.ini");
            }

            Classes.Utility.WritePrivateProfileString("INIT", "ScrollBarTop", vScrollBar.Value.ToString(), Classes.Global.g_IniFilePath + "Astaff2.ini");
            Classes.Utility.WritePrivateProfileString("INIT", "ScrollBarLeft", hScrollBar.Value.ToString(), Classes.Global.g_IniFilePath + "Astaff2.ini");

            // YoyakuNet is set to 勤怠 for this screen. NetScreen was already written before the
            // form was hidden.
            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuNet", "勤怠", Classes.Global.g_IniFilePath + "Astaff2.ini");
            Classes.Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");
        }

        // ---------------------------------------------------------------------
        //  予約一覧 F4
        // ---------------------------------------------------------------------
        public void btnF4_Click(object sender, EventArgs e)
        {
            // 複数起動してる可能性があるので、念のため複数起動終了
            Classes.Global.MultiDelete();
            // Here the multiple-instance cleanup and config reset run before the reservation entry
            // form is checked. They therefore take effect even when an open entry form makes the
            // click stop early.
            Classes.Global.MultiDelete2();
            // コンフィグをリセットする
            Classes.Global.ConfigReset();

            // 予約登録は閉じておく
            if (fm予約登録 != null && !fm予約登録.IsDisposed)
            {
                if (fm予約登録.Visible) fm予約登録.btnF8_Click_Dummy(null, null);
                if (!fm予約登録.Visible) fm予約登録.Dispose(); else return;
            }

            // 受信メッセージは閉じておく
            if (fm受信メッセージ != null && !fm受信メッセージ.IsDisposed) fm受信メッセージ.Dispose();

            tmRefresh.Enabled = false;
            // Both timers stop, as in F2, and this method does not restart them.
            tmCTI.Enabled = false;

            // The date label text is passed to the list screen through
            // Classes.Global.ReservationDate. Apart from NetScreen, no table state is written to
            // the INI here, unlike F2 and F3.
            Classes.Global.ReservationDate = lblDate.Text;
            Classes.Global.GamenLog(DateTime.Now, "フロント処理", "予約表（.net）", "F4 予約一覧");
            Classes.Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Classes.Global.g_IniFilePath + "Astaff2.ini");

            if (nn != null) nn.fmバッジ.Visible = false;

            // A local pre_form is used instead of the static one. The continuation's lambda
            // captures this local and reassigns it from the parent chain before showing it.
            fm_GarvaRo pre_form = (fm_GarvaRo)this.Parent.Parent;
            System.Threading.CancellationTokenSource ct = new System.Threading.CancellationTokenSource();
            var task = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // 0.3秒ごとに起動済み確認
                Classes.Utility.Monitor(ct);

            }, ct.Token, System.Threading.Tasks.TaskCreationOptions.LongRunning, System.Threading.Tasks.TaskScheduler.Default).
            ContinueWith((x) =>
            {
                // 0.3秒ごとに起動済み確認が終われば、ここに来る
                // メインフォームを開く
                Classes.Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Classes.Global.TableKind, Classes.Global.g_IniFilePath + "Astaff2.ini");
                if (sc2.SplitterDistance >= 250)
                {
                    if (nn != null && nn.lblバッジ.Text != "0") nn.fmバッジ.Visible = true;
                }
                pre_form = (fm_GarvaRo)this.Parent.Parent;
                pre_form.Show();

                DateChange();

                //---- ここから
                pre_form.TopMost = true;
                pre_form.BringToFront();
                pre_form.TopMost = false;
                //---- ここまで
            }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());

            // 予約一覧を開く
            fm_GarvaRo fm_a2n = new fm_GarvaRo(Classes.Global.enumUc.予約一覧_サロン別);
            // The list opens in a new fm_GarvaRo set to 予約一覧_サロン別. The current host is hidden only
            // after the new one is shown, and it reappears when monitoring ends.
            fm_a2n.Show();
            // 現在の予約画面を閉じる
            pre_form.Hide();
        }

        // ---------------------------------------------------------------------
        //  予約表切替 F5
        // ---------------------------------------------------------------------
        public void btnF5_Click(object sender, EventArgs e)
        {
            // The refresh timer is paused while the modal switch dialog is open and restarted
            // whatever the dialog returns.
            tmRefresh.Enabled = false;

            // 予約表切替
            fm_予約表切替 f = new fm_予約表切替();
            DialogResult res = f.ShowDialog();

            if (res == DialogResult.OK)
            {
                // On OK, InitRefresh runs again, rereading all settings and reloading the staff
                // list and the selected date.
                InitRefresh();
            }

            tmRefresh.Enabled = true;
        }

        // ---------------------------------------------------------------------
        // セット予約レシート F6
        // ---------------------------------------------------------------------
        private void btnF6_Click(object sender, EventArgs e)
        {
            // The same directory check as F1 applies, and it also comes before the timer is
            // paused.
            if (!System.IO.Directory.Exists(p_FileName1) && !System.IO.Directory.Exists(p_FileName2))
            {
                MessageBox.Show("必要ファイルがインストールされていません。" +"\r\n" + "A'staff2を再起動してください。", "予約表", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            tmRefresh.Enabled = false;

            Classes.Global.GamenLog(DateTime.Now, "フロント処理", "予約表（.net）", "F6 予約レシート");
            // The receipt form receives the value of dtpReservationDate. The refresh timer stays
            // off until this modal form closes.
            fm_従業者予約レシート f1 = new fm_従業者予約レシート(dtpReservationDate.Value);
            f1.ShowDialog();

            tmRefresh.Enabled = true;

        }

        /// <summary>
        /// Pauses the refresh timer around the modal 担当者色設定 dialog and reruns InitRefresh on OK.
        /// InitRefresh enables this button only in the chair-horizontal layout with a chair name
        /// set.
        /// </summary>
        private void btnF7_Click(object sender, EventArgs e)
        {
            tmRefresh.Enabled = false;

            fm_担当者色設定 f = new fm_担当者色設定();
            DialogResult res = f.ShowDialog();

            if (res == DialogResult.OK)
            {
                InitRefresh();
            }

            tmRefresh.Enabled = true;

        }
        #endregion
    }
}
