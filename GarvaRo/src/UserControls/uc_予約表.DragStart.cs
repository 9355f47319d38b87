/*
 * Lets the user drag a reservation label on the booking grid. Pressing a label either opens the
 * registration form as a copy of that reservation, when copy mode is on, or starts a move drag.
 * While the drag runs, the drag-over handlers show a floating clone panel that follows the cursor.
 * lblRsv_MouseDown waits inside DoDragDrop until the drag ends. It then reads the target fields
 * iMovedTop, iMovedLeft, iTimeCount and the strMoved* values, checks the move, updates the
 * reservation and reloads the grid. The handlers share the press point and pnlMove, and the auto
 * refresh timer stays stopped until the finally block.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Properties;
using GarvaRo;
using GarvaRo.Forms;
using Microsoft.PointOfService;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using GarvaRo.Classes;

namespace GarvaRo.UserControls
{
    public partial class uc_予約表 : uc_ベース用
    {
        /// <summary>
        /// The sender label's Tag is the reservation key, RsvCode followed by Sub. Every loop here
        /// finds the RsvInfoList entry by comparing RsvCode + Sub with that Tag, so the Tag must
        /// keep that form. Copy mode returns before any drag starts.
        /// </summary>
        private void lblRsv_MouseDown(object sender, MouseEventArgs e) //2024.08.15 ドラッグドロップ
        {
            // isRaiten starts true and is turned off after the drag, unless no registration form
            // is open and the INI switch reads フロント会計. It decides whether a drop with no target
            // hides this screen and waits on Utility.Monitor.
            isRaiten = true;

            try
            {
                // The auto refresh is stopped while the drag and its dialogs run, so the grid and
                // RsvInfoList are not rebuilt under them. The finally block turns it back on after
                // every return, including the early ones.
                bRefreshFlg = false;
                tmRefresh.Stop();

                SetRsvRegPoint(false);

                // Any comment popup and the memo panel are closed before the drag. The memo scroll
                // is reset to 0 and its text is emptied.
                tmComment.Enabled = false;
                tmCommentClose.Enabled = false;
                lblRsvCommentDisp = null;
                pnlMemo.Visible = false;
                pnlMemo.VerticalScroll.Value = 0;
                lblMemo.Text = "";

                bool bCheck = true;
                Label lblRsv = (Label)sender;

                //マウス移動判断処理（最初に開始位置を記録しておく）
                if (this.iMouseDownX == -1 && this.iMouseDownY == -1)
                {
                    // The press point is stored in dgv client coordinates only when none is stored
                    // yet (both -1), so a point already taken by DragOver is kept. lblRsv_DragOver
                    // measures its 3-pixel dead zone from this point.
                    this.iMouseDownX = dgv.PointToClient(Cursor.Position).X;
                    this.iMouseDownY = dgv.PointToClient(Cursor.Position).Y;
                    this.strMouseDownRsvCode = lblRsv.Tag.ToString();

                }

                strMoveRsvCode = lblRsv.Tag.ToString();

                // In copy mode the label is not dragged. The matching reservation is checked and
                // opened in a new registration form filled from it. The method then returns
                // whether or not a match was found.
                if (rdoCopy.Checked)
                {
                    // 配列から予約情報を取得してイベント実行
                    foreach (RsvInfo objRsvInfo in RsvInfoList)
                    {
                        if (objRsvInfo.RsvCode + objRsvInfo.Sub == strMoveRsvCode)
                        {
                            // 伝票正常チェック
                            if (objRsvInfo.SlipCode != "")
                            {
                                // MultiSelect gives the name of the machine holding the slip, or
                                // an empty string when the slip is free. A non-empty name blocks
                                // the copy. MultiSelect2 does the same check for the reservation
                                // code.
                                var strUserName = Global.MultiSelect(objRsvInfo.SlipCode);
                                if (strUserName != "")
                                {
                                    MessageBox.Show("この予約は他のパソコンで操作中のため開けません。\r\n" +
                                                    "パソコン名：" + strUserName + "\r\n" +
                                                    "他のパソコンの操作を終了させてから開いてください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }

                            // 予約正常チェック
                            if (objRsvInfo.RsvCode != "")
                            {
                                var strUserName2 = Global.MultiSelect2(objRsvInfo.RsvCode);
                                if (strUserName2 != "")
                                {
                                    MessageBox.Show("この予約は他のパソコンで操作中のため開けません。\r\n" +
                                                    "パソコン名：" + strUserName2 + "\r\n" +
                                                    "他のパソコンの操作を終了させてから開いてください。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }

                            // ワンボタン犬チェック
                            if(Global.GetHensuData("90274") == "1")
                            {
                                // When GetHensuData returns "1" for this key, the source code is
                                // stored in Global.p_RsvCode_Dog_Copy. The move branch below
                                // switches to UpdateRsv_Dog on the same key.
                                Global.p_RsvCode_Dog_Copy = objRsvInfo.RsvCode;
                            }

                            // 存在チェック
                            if (!RsvOverlapCheck(objRsvInfo.RsvCode))
                            {
                                DialogResult result1;
                                result1 = MessageBox.Show("予約情報が更新されているため変更できません。\r\n" + "画面を更新しますか？",
                                    "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);

                                if (result1 == DialogResult.Yes)
                                    DateChange();
                                return;
                            }

                            // 携帯予約チェック
                            if (!(int.Parse(objRsvInfo.RsvCode.Substring(8)) < 9000))
                            {
                                MessageBox.Show("携帯予約はコピーできません。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                            // 新規予約チェック
                            if (objRsvInfo.GuestCode == "新規")
                            {
                                MessageBox.Show("新規の予約はコピーできません。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            
                            // CTI通知情報初期化
                            CTICusCode = "";
                            CTITel = "";

                            // 予約登録画面が開いている場合
                            if (null != fm予約登録 && false == fm予約登録.IsDisposed)
                            {
                                // 予約登録画面が開いている場合、強制的に保存する。
                                if (fm予約登録.Visible)
                                    fm予約登録.btnF8_Click_Dummy(null, null);

                                // 予約登録画面を削除する。
                                if (!fm予約登録.Visible)
                                    fm予約登録.Dispose();
                            }

                            // 予約登録画を新規作成
                            if (null == fm予約登録 || fm予約登録.IsDisposed)
                            {
                                Global.ConfigReset();
                                // The copy form opens for the calendar's selected date, using the
                                // source's start time, guest, staff, chair and family number. Its
                                // FormClosing is routed to fm_予約登録_FormClosing.
                                this.fm予約登録 = new fm_予約登録(cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"),
                                    objRsvInfo.StartTime,"",objRsvInfo.GuestCode,objRsvInfo.StaffCode, objRsvInfo.ChairCode
                                    , "", objRsvInfo.FamilyNo, true, "");
                                fm予約登録.FormClosing += new FormClosingEventHandler(fm_予約登録_FormClosing);

                                // ウィンドウのサイズ調整
                                fm予約登録.Text = "予約登録（予約コピー）";
                                // If the cursor's x position in this control is less than the
                                // form's width, the form is moved to the right edge of the primary
                                // screen's working area. For example, a cursor at x 300 with a
                                // 600-pixel form sets Left to the working width minus 600.
                                if (this.PointToClient(Cursor.Position).X < fm予約登録.Width)
                                {
                                    fm予約登録.Left = Screen.PrimaryScreen.WorkingArea.Width - fm予約登録.Width;
                                }
                                // 画面を表示して、電話番号欄へフォーカスを設定する。
                                fm予約登録.Show(this);
                                fm予約登録.Activate();
                                fm予約登録.txtCusCode.Select();
                            }
                            // Only the first entry whose code and Sub match is handled.
                            break;
                        }
                    }
                    return;
                }

                // The flag is set before DoDragDrop and checked right after it. If it is false
                // when the drag ends, everything after the drag is skipped, and only the finally
                // block runs.
                this.bDragDropUpdateCheck = true;
                // DoDragDrop runs a modal drag loop and returns only after a drop or a cancel, so
                // all the code below runs once the drag is over. The Tag is the drag data that the
                // DragOver handlers test for.
                this.DoDragDrop(lblRsv.Tag, DragDropEffects.Move);

                #region ドラッグドロップ終了後

                if (false == bDragDropUpdateCheck)
                    return;

                // When no registration form is open, the YoyakuNet value in Astaff2.ini is read
                // into a 256-character buffer. Only the exact text フロント会計 keeps isRaiten true.
                // With a form open, isRaiten is always cleared.
                if (null == fm予約登録 || fm予約登録.IsDisposed)
                {
                    SetRsvRegPoint(false);

                    StringBuilder sb = new StringBuilder(256);
                    Utility.GetPrivateProfileString("INIT", "YoyakuNet", "", sb, sb.Capacity, Global.g_IniFilePath + "Astaff2.ini");

                    //２拠店スイッチが「フロント会計」となっているか
                    if (sb.ToString() == "フロント会計") { gotoKaikei = true; }
                    else { gotoKaikei = false; }

                    if (!gotoKaikei) isRaiten = false;
                }
                else
                    isRaiten = false;

                // ドラッグ先での動作
                if (iMovedTop >= 0 && iMovedLeft >= 0)
                {
                    // 配列から予約情報を取得してイベント実行
                    foreach (RsvInfo objRsvInfo in RsvInfoList)
                    {
                        if (objRsvInfo.RsvCode + objRsvInfo.Sub == lblRsv.Tag.ToString())
                        {
                            btnFrontDate.Focus();   // 予期しないフォーカス移動を防ぐ為
                            
                            // The new start is the text of the time row at iTimeCount, and the end
                            // is the start plus RsvMinute, formatted as H:mm. For example, 10:30
                            // plus 90 minutes gives 12:00. The calendar date is only used to parse
                            // the time.
                            string strStartTime = TimeList[iTimeCount].Text;
                            DateTime ter = DateTime.Parse(cldRsvDate.SelectedDate.ToString("yyyy/MM/dd " + strStartTime));
                            ter = ter.AddMinutes(objRsvInfo.RsvMinute);
                            string strEndTime = ter.ToString("H:mm");

                            // メッセージなしで移動していい条件
                            if (objRsvInfo.StartTime == strStartTime
                                && objRsvInfo.StaffCode == strMovedStaffCode
                                && objRsvInfo.RsvDate == strMovedDate)
                            {
                                bCheck = false;
                            }

                            // 重複チェック
                            if (bCheck)
                                bCheck = UpdateRsvCheck(objRsvInfo.RsvCode, strMovedStaffCode, strStartTime, strEndTime, objRsvInfo.Sub, strMovedDate);

                            // 移動してよろしいですか？
                            DialogResult result = DialogResult.Yes;
                            // シフト時間チェック
                            if (bCheck && bDispShift)
                                bCheck = ShiftTimeCheck(strMovedStaffShiftS, strMovedStaffShiftE, strStartTime, strEndTime);

                            // 性別指定チェック
                            bool bGenderHope = false;
                            if (bCheck)
                                bCheck = GenderHopeCheck(objRsvInfo.GenderSelect, strMovedStaffGender, ref bGenderHope);
                            
                            // 選択した時間に指名ありの予約情報がある場合
                            if (bCheck)
                            {
                                // かんざし予約更新中チェック
                                if (objRsvInfo.RsvCode != "" && Global.ColumnChkWeb("予約テーブル", "かんざし予約ID"))
                                {
                                    if (!Global.CheckKanzashi(objRsvInfo.RsvCode))
                                    {
                                        MessageBox.Show("ただいま予約更新中のため移動できません。\r\n" + "少々お待ち頂き、再度移動を行ってください。",
                                            "予約表", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }
                                }

                                // 指名判別
                                int isShimeiAruburName = (objRsvInfo.DispFontColor == Color.Red || objRsvInfo.DispFontColor == Color.DeepPink) ? 1 : 0;
                                bool isShimeiAri = (isShimeiAruburName != 0);

                                string strNomination = "";
                                if (isShimeiAri)
                                    strNomination = "【指名あり】";

                                // メッセージ出力
                                if (iMessageDisp == 1 || iMessageDisp == 3 & isShimeiAri)
                                {
                                    // 確認メッセージ
                                    string strKakunin = "";
                                    string status = "";
                                    // A prohibition block has no guest line, and 禁止 is added to
                                    // its text instead.
                                    if (objRsvInfo.RsvKind != RsvKind.予約禁止)
                                    {
                                        strKakunin = strKakunin + objRsvInfo.GuestName + " 様\r\n";
                                    }
                                    else
                                    {
                                        status = "禁止";
                                    }
                                    // There are three message layouts. The personal staff table
                                    // shows the old and new dates. The chair layout shows chair
                                    // names, with the target chair taken from strMovedStaffName.
                                    // Any other layout shows staff names. The default button is
                                    // No.
                                    if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_担当者個人)
                                    {
                                        strKakunin = strKakunin +
                                                     DateTime.Parse(objRsvInfo.RsvDate).ToString("M月d日(ddd)") + " " +
                                                     DateTime.Parse(objRsvInfo.StartTime).ToString("H:mm") + "～" +
                                                     DateTime.Parse(objRsvInfo.EndTime).ToString("H:mm") +
                                                     string.Format("　の予約{0}を\r\n", status);
                                        strKakunin = strKakunin +
                                                     DateTime.Parse(strMovedDate).ToString("M月d日(ddd)") + " " +
                                                     DateTime.Parse(strStartTime).ToString("H:mm") + "～" +
                                                     DateTime.Parse(strEndTime).ToString("H:mm") + "　に移動してもよろしいですか？";
                                    }
                                    else if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_椅子横)
                                    {
                                        strKakunin = strKakunin +
                                                     DateTime.Parse(objRsvInfo.StartTime).ToString("HH:mm") + "～" +
                                                     DateTime.Parse(objRsvInfo.EndTime).ToString("H:mm") + " " + Global.g_ChairName + ":" + Global.SelectChairYobina(objRsvInfo.ChairCode) + 
                                                     string.Format("　の予約{0}を\r\n", status);
                                        strKakunin = strKakunin +
                                            DateTime.Parse(strStartTime).ToString("HH:mm") + "～" +
                                                     DateTime.Parse(strEndTime).ToString("H:mm") + " " + Global.g_ChairName + ":" + strMovedStaffName + "　に移動してもよろしいですか？";
                                    }
                                    else
                                    {
                                        strKakunin = strKakunin +
                                                     DateTime.Parse(objRsvInfo.StartTime).ToString("HH:mm") + "～" +
                                                     DateTime.Parse(objRsvInfo.EndTime).ToString("H:mm") +
                                                     " 担当:" + objRsvInfo.StaffName + strNomination +
                                                     string.Format("　の予約{0}を\r\n", status);
                                        strKakunin = strKakunin +
                                                     DateTime.Parse(strStartTime).ToString("HH:mm") + "～" +
                                                     DateTime.Parse(strEndTime).ToString("H:mm") +
                                                     " 担当:" + strMovedStaffName + "　に移動してもよろしいですか？";
                                    }

                                    result = MessageBox.Show(strKakunin, "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                                }

                                if (result == DialogResult.No)
                                    bCheck = false;
                            }

                            // 予約移動
                            if (bCheck)
                            {
                                // UpdateRsv or UpdateRsv_Dog returns the reservation code after
                                // the update through unkID. That code replaces RsvCode below.
                                var unkID = "";
                                bool updRsv;

                                // 2024.06.13 ワンボタンドッグ対応（移動）
                                if(Global.GetHensuData("90274") != "1")
                                {
                                    //　　UpdateRSV でSLAVEにもinsert
                                    updRsv = UpdateRsv(objRsvInfo.RsvCode, strMovedStaffCode, strMovedStaffName
                                                        , strStartTime, strEndTime, objRsvInfo.Sub, bGenderHope, objRsvInfo.RsvDate, strMovedDate, ref unkID);
                                }
                                else
                                {
                                    updRsv = UpdateRsv_Dog(objRsvInfo.RsvCode, strMovedStaffCode, strMovedStaffName
                                                            , strStartTime, strEndTime, objRsvInfo.Sub, objRsvInfo.FamilyNo, objRsvInfo.DogName, objRsvInfo.DogBreed, objRsvInfo.RsvDate, strMovedDate, ref unkID);
                                }

                                // On success, the entry and its panel are moved before the reload.
                                // Non-chair layouts move Top and set StaffCode. The chair layout
                                // moves Left, stores the target code as ChairCode and sets the
                                // height to iRsvHeight.
                                if (updRsv)
                                {
                                    if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
                                    {
                                        objRsvInfo.Panel.Top = iMovedTop;
                                        objRsvInfo.StaffCode = strMovedStaffCode;
                                    }
                                    else
                                    {
                                        objRsvInfo.Panel.Left = iMovedLeft;
                                        objRsvInfo.ChairCode = strMovedStaffCode;
                                        objRsvInfo.Panel.Height = iRsvHeight;
                                    }
                                    objRsvInfo.RsvDate = strMovedDate;
                                    // The extend label's Tag and the dragged label's Tag are both
                                    // rewritten with the new code plus Sub. Every lookup matches a
                                    // Tag against RsvCode + Sub, so an old Tag would no longer
                                    // find this entry.
                                    objRsvInfo.RsvCode = unkID;
                                    objRsvInfo.ExtendLabel.Tag = unkID + objRsvInfo.Sub;
                                    ((Label)sender).Tag = unkID + objRsvInfo.Sub;
                                    
                                }

                                // When GenderHopeCheck set bGenderHope, GenderSelect is cleared on
                                // the entry, whether or not the update succeeded.
                                if (bGenderHope) objRsvInfo.GenderSelect = "";
                            }

                            // DateChange runs for the matched reservation whether it was moved or
                            // not.
                            DateChange();

                            break;
                        }
                    }

                    // ドラッグ先での動作情報をクリアする
                    strMoveRsvCode = "";
                    // The target fields and the press point are reset, so the next drag records a
                    // new point and does not see an old target.
                    iMovedTop = -1;
                    iMovedLeft = -1;
                    iTimeCount = -1;
                    strMovedStaffCode = "";
                    strMovedStaffName = "";
                    strMovedStaffGender = "";
                    strMovedStaffShiftS = "";
                    strMovedStaffShiftE = "";
                    strMovedDate = "";

                    // マウス位置情報もクリアする
                    this.iMouseDownX = -1;
                    this.iMouseDownY = -1;
                    this.strMouseDownRsvCode = "";

                    // リロード
                    if (bCheck)
                    {
                        // The full redraw runs only when the checks passed. On tab index 2 the
                        // list is reloaded too, and DispTime is also called when the key read here
                        // is "1".
                        InitializeRsv(false);

                        // スケジュールＩＮＳの場合、リストもリロードする
                        if (tc.SelectedIndex == 2)
                            DispRsvList(cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"));

                        if(Global.GetHensuData("90109") == "1")
                            DispTime(cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"));
                    }
                }
                else
                {
                    //ライテン場の設定ファイル
                    if (isRaiten) {
                        // For a drop with no target while isRaiten is true, NetScreen=1 is written
                        // to Astaff2.ini. The badge form is hidden, and so is the main window,
                        // which is this control's grandparent and is stored in
                        // fm_GarvaRo.pre_form.
                        Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");

                        if (nn != null)
                            nn.fmバッジ.Visible = false;

                        fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
                        fm_GarvaRo.pre_form.Hide();

                        //ライテン場の予約入力画面ありで
                        //フォーカスが当たった(処理が行われている状態)
                        //場合処理待ち

                         CancellationTokenSource cancel = new CancellationTokenSource();
                         // Utility.Monitor runs on a long-running background task. The
                         // continuation runs on the UI synchronization context once Monitor
                         // returns, so it can work with controls.
                         Task task = Task.Factory
                         .StartNew(() =>
                         {
                         Utility.Monitor(cancel);
                         }, cancel.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default)
                         .ContinueWith((x) =>
                         {
                         // The continuation writes the current table kind as YoyakuDisp. It shows
                         // the badge again only when the splitter distance is at least 250 and the
                         // badge text is not "0". It then shows the main window and redraws the
                         // grid.
                         Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Global.TableKind, Global.g_IniFilePath + "Astaff2.ini");

                         //ライテン場で当日以外の予約表に移動すると誕生日にフォーカスが当たるため
                         //専用処理追加(tcのchangeがきかない?ため普通に飛ばないので)

                         if (sc2.SplitterDistance >= 250)
                         {
                         if (nn != null && nn.lblバッジ.Text != "0")
                         nn.fmバッジ.Visible = true;
                         }

                         fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
                         fm_GarvaRo.pre_form.Show();
                         DateChange();

                        // Setting TopMost to true and then false brings the window above others
                        // without leaving it always on top.
                        fm_GarvaRo.pre_form.TopMost = true;
                        fm_GarvaRo.pre_form.BringToFront();
                        fm_GarvaRo.pre_form.TopMost = false;

                         }, TaskScheduler.FromCurrentSynchronizationContext());
                    }


                }

                #endregion
                #region ドラッグ終了後の共通処理

                // When a registration form is still open after the drag, the target and press
                // state are cleared and DispRsvRegPoint is called with that form's code plus Sub.
                PanelCloneDelete();
                if (null != fm予約登録 && fm予約登録.IsDisposed == false)
                {
                    // ドラッグ先での動作情報をクリアする
                    iMovedTop = -1;
                    iMovedLeft = -1;
                    iTimeCount = -1;
                    strMovedStaffCode = "";
                    strMovedStaffName = "";
                    strMovedStaffGender = "";
                    strMovedStaffShiftS = "";
                    strMovedStaffShiftE = "";
                    strMovedDate = "";

                    // マウス位置情報もクリアする
                    this.iMouseDownX = -1;
                    this.iMouseDownY = -1;
                    this.strMouseDownRsvCode = "";

                    // 予約登録枠を表示する。
                    DispRsvRegPoint(fm予約登録.p_RsvCode + fm予約登録.p_Sub);
                }

                #endregion
            }
            catch (System.Exception f)
            {
                // Exceptions, including parse failures from the code tail or the time strings, are
                // only logged. The user sees no message.
                Utility.ErrLog(f.ToString());
            }
            finally //2024.09.06 追加
            {
                bRefreshFlg = true;
                tmRefresh.Start();
            }

        }
        #region ドラッグ解除範囲

        /// <summary>
        /// Runs again and again while a drag passes over a label. It creates the clone once the
        /// cursor leaves the 3-pixel dead zone, then keeps moving it with the cursor.
        /// </summary>
        private void lblRsv_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            // The handler only acts when the drag data is available as text, which is the case for
            // a string Tag passed to DoDragDrop.
            if (!e.Data.GetDataPresent(DataFormats.Text))
                return;
            Label lblDrag = (Label)sender;

            //マウス移動判断処理（最初に開始位置を記録しておく）
            if (this.iMouseDownX == -1 && this.iMouseDownY == -1)
            {
                // The press point is recorded here when MouseDown has not stored one, so the dead
                // zone always has an origin.
                this.iMouseDownX = dgv.PointToClient(Cursor.Position).X;
                this.iMouseDownY = dgv.PointToClient(Cursor.Position).Y;
                this.strMouseDownRsvCode = lblDrag.Tag.ToString();

            }

            // The dead zone is inclusive at ±3 pixels on each axis. For a press at (100,50), a
            // cursor at (102,53) is ignored and a cursor at (104,50) creates the clone.
            if (this.iMouseDownX - 3 <= dgv.PointToClient(Cursor.Position).X && this.iMouseDownX + 3 >= dgv.PointToClient(Cursor.Position).X &&
                this.iMouseDownY - 3 <= dgv.PointToClient(Cursor.Position).Y && this.iMouseDownY + 3 >= dgv.PointToClient(Cursor.Position).Y)
            {
                return;
            }

            // On the first movement past the dead zone, the matching entry is found and its panel
            // is cloned. The clone is placed 10 pixels up and left of the cursor, shifted by the
            // position of sc4Panel2's DisplayRectangle, which moves with that panel's scrolling.
            if (null == pnlMove)
            {
                foreach (RsvInfo objRsvInfo in this.RsvInfoList)
                {
                    if (lblDrag.Tag.ToString() != objRsvInfo.RsvCode + objRsvInfo.Sub )
                        continue;

                    tmRefresh.Stop();

                    pnlMove = PanelClone(objRsvInfo);
                    pnlMove.Top = dgv.PointToClient(Cursor.Position).Y + sc4Panel2.DisplayRectangle.Y - 10;
                    pnlMove.Left = dgv.PointToClient(Cursor.Position).X + sc4Panel2.DisplayRectangle.X - 10;
                    pnlMove.BringToFront();

                    // このドラッグ中は、選択しているパネルの色を変更する。
                    Bitmap bitmap = new Bitmap(objRsvInfo.BackLabel.Width + 1, objRsvInfo.BackLabel.Height + 2);
                    Graphics graphics = Graphics.FromImage(bitmap);
                    using (LinearGradientBrush brush1 = new LinearGradientBrush(graphics.VisibleClipBounds, Color.LightSteelBlue, Color.LightSteelBlue, LinearGradientMode.Vertical))
                    {
                        graphics.FillRectangle(brush1, graphics.VisibleClipBounds);
                    }

                    objRsvInfo.BackLabel.Image = bitmap;
                    graphics.Dispose();
                    objRsvInfo.ExtendLabel.BackColor = System.Drawing.Color.LightSteelBlue;
                   
                    break;
                }
            }
            else
            {
                // パネルが作成済みなら、マウスの移動に合わせて移動させるだけの処理を行う。
                pnlMove.Top = dgv.PointToClient(Cursor.Position).Y + sc4Panel2.DisplayRectangle.Y - 10;
                pnlMove.Left = dgv.PointToClient(Cursor.Position).X + sc4Panel2.DisplayRectangle.X - 10;
            }
        }

        /// <summary>
        /// Moves the clone when the drag passes over the clone itself. It expects pnlMove to have
        /// been created already by lblRsv_DragOver.
        /// </summary>
        private void lblRsv_DragOver_Clone(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.Text))
                return;
            Label lblDrag = (Label)sender;

            pnlMove.Top = dgv.PointToClient(Cursor.Position).Y + sc4Panel2.DisplayRectangle.Y - 10;
            pnlMove.Left = dgv.PointToClient(Cursor.Position).X + sc4Panel2.DisplayRectangle.X - 10;
        }
        #endregion
    }
}
