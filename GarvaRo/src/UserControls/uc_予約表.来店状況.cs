/*
 * Counts reservations by status for the date picked in cldRsvDate and shows the counts in labels.
 * A click on an unread-count label saves the screen state to ini files and switches to a new
 * fm_GarvaRo hosting uc_予約一覧. Changing the tab reloads that tab's data for the selected date.
 * DispComingSituation calls GetComingSituation once per RsvKind, and each call builds and runs its
 * own COUNT query. In lblUnread_Click the ini writes and config flags come first, then a
 * background Utility.Monitor task starts, and its continuation restores the hidden parent form on
 * the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using GarvaRo.Classes.CustomControl;
using GarvaRo.Forms;
using GarvaRo.UserControls;
using CyroTix.Win.Control;

namespace GarvaRo.UserControls
{
    public partial class uc_予約表 : uc_ベース用
    {
        #region 来店状況

        /// <summary>
        /// 来店状況を算出して画面に表示する
        /// </summary>
        private void DispComingSituation()
        {
            int iCount = 0;
            // iTotal sums only 未来店, 来店中, 仮登録 and 退店済; the three unread counts below are shown on
            // their own and left out of the total.
            int iTotal = 0;

            // 来店なしを集計
            iCount = this.GetComingSituation(RsvKind.未来店);
            // The "#,0" format adds thousands separators and still shows a zero, so 1234 displays
            // as "1,234" and 0 as "0".
            this.lblNoComingCount.Text = string.Format("{0:#,0}", iCount);
            iTotal = iTotal + iCount;

            // 来店中を集計
            iCount = this.GetComingSituation(RsvKind.来店中);
            this.lblComingCount.Text = string.Format("{0:#,0}", iCount);
            iTotal = iTotal + iCount;

            // 仮登録を集計
            iCount = this.GetComingSituation(RsvKind.仮登録);
            this.lblPreCount.Text = string.Format("{0:#,0}", iCount);
            iTotal = iTotal + iCount;

            // 退店済を集計
            iCount = this.GetComingSituation(RsvKind.退店済);
            this.lblClosedCount.Text = string.Format("{0:#,0}", iCount);
            // With counts of 3, 2, 1 and 4, lblTotalCount shows 10.
            iTotal = iTotal + iCount;

            // 合計を表示
            this.lblTotalCount.Text = string.Format("{0:#,0}", iTotal);

            // 来店未読数と、キャンセル未読数も算出。
            iCount = this.GetComingSituation(RsvKind.当日未読);
            this.lblTodayUnreadCount.Text = string.Format("{0:#,0}", iCount);

            // Unlike 当日未読, this count has no date condition, so it covers every date.
            iCount = this.GetComingSituation(RsvKind.全未読);
            this.lblTotalUnreadCount.Text = string.Format("{0:#,0}", iCount);

            // This count reads the cancellation table instead, with no date condition.
            iCount = this.GetComingSituation(RsvKind.キャンセル未読);
            this.lblCancelUnreadCount.Text = string.Format("{0:#,0}", iCount);
        }

        /// <summary>
        /// 指定したステータスの件数を取得する
        /// </summary>
        /// <returns>指定したステータスの件数</returns>
        private int GetComingSituation(RsvKind rKind)
        {
            int iCount = 0;

            // リスト作成
            List<SqlParameter> sqlParamList = new List<SqlParameter>();

            // パラメータ
            string param = cldRsvDate.SelectedDate.ToString("yyyyMMdd") + "%";
            // The parameter is added for every kind, but only queries whose text contains LIKE
            // @予約コード refer to it.
            sqlParamList.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), param, 0, 0));

            // 取得結果を格納するDataTable作成
            DataTable dt = new DataTable();

            StringBuilder sbComingSit = new StringBuilder();
            // Only キャンセル未読 counts 予約キャンセルテーブル; every other kind counts 予約テーブル with the shared
            // customer-code filter.
            if (rKind != RsvKind.キャンセル未読)
            {
                sbComingSit.Append("\r\n");
                sbComingSit.Append("SELECT\r\n");
                sbComingSit.Append("    ISNULL(COUNT(予約コード), 0) AS 人数\r\n");
                sbComingSit.Append("FROM\r\n");
                sbComingSit.Append("    予約テーブル WITH(NOLOCK)\r\n");
                sbComingSit.Append("WHERE\r\n");
                sbComingSit.Append("    顧客コード <> '00000000' AND\r\n");
                sbComingSit.Append("    顧客コード <> '0000000000'\r\n"); // 顧客コードが'00000000'以外のものを対象とする

                // 集計する予約状態によりwhere句を変更
                switch (rKind)
                {
                    case RsvKind.未来店: // 未来店
                        sbComingSit.Append("\r\n");
                        sbComingSit.Append("AND 予約コード LIKE @予約コード\r\n");
                        sbComingSit.Append("AND 来店時間 IS NULL\r\n");
                        break;
                    // 仮登録 and 来店中 both mean visited but not ended, and they are split only by
                    // 仮売上_FLG.
                    case RsvKind.仮登録: //仮登録
                        sbComingSit.Append("\r\n");
                        sbComingSit.Append("AND 予約コード LIKE @予約コード\r\n");
                        sbComingSit.Append("AND 来店時間 IS NOT NULL \r\n");
                        sbComingSit.Append("AND 終了時間 IS NULL \r\n");
                        sbComingSit.Append("AND 仮売上_FLG = '1'\r\n");
                        break;
                    case RsvKind.来店中: // 来店中
                        sbComingSit.Append("\r\n");
                        sbComingSit.Append("AND 予約コード LIKE @予約コード\r\n");
                        sbComingSit.Append("AND 来店時間 IS NOT NULL \r\n");
                        sbComingSit.Append("AND 終了時間 IS NULL \r\n");
                        // ISNULL makes a NULL flag count as 来店中, so a row falls in exactly one of
                        // the two groups.
                        sbComingSit.Append("AND ISNULL(仮売上_FLG, '') <> '1' ");
                        break;
                    case RsvKind.退店済: // 退店済
                        sbComingSit.Append("\r\n");
                        sbComingSit.Append("AND 予約コード LIKE @予約コード\r\n");
                        // 退店済 checks only the end time, so a row with an end time counts here even
                        // when 来店時間 is NULL.
                        sbComingSit.Append("AND 終了時間 IS NOT NULL\r\n");
                        break;
                    case RsvKind.当日未読: // 来店未読数
                        sbComingSit.Append("\r\n");
                        sbComingSit.Append("AND 予約コード LIKE @予約コード\r\n");
                        // Only codes whose last four characters are 9000 or greater count, so a
                        // suffix of 9001 counts and 0123 does not, and only while WEB予約表示日時 is
                        // still NULL.
                        sbComingSit.Append("AND RIGHT(予約コード, 4) >= 9000\r\n");
                        sbComingSit.Append("AND WEB予約表示日時 IS NULL\r\n");
                        break;
                    case RsvKind.全未読: // 全未読数
                        sbComingSit.Append("\r\n");
                        sbComingSit.Append("AND RIGHT(予約コード, 4) >= 9000\r\n");
                        sbComingSit.Append("AND WEB予約表示日時 IS NULL\r\n");
                        break;
                }
            }
            else
            {
                sbComingSit.Append("\r\n");
                sbComingSit.Append("SELECT\r\n");
                sbComingSit.Append("    ISNULL(COUNT(予約コード), 0) AS 人数\r\n");
                sbComingSit.Append("FROM\r\n");
                sbComingSit.Append("    予約キャンセルテーブル WITH(NOLOCK)\r\n");
                sbComingSit.Append("WHERE\r\n");
                // Counts cancelled rows with WEB削除FLG = '1' whose display time has not been set.
                sbComingSit.Append("    WEB予約表示日時 IS NULL AND\r\n");
                sbComingSit.Append("    WEB削除FLG = '1' AND\r\n");
                sbComingSit.Append("    顧客コード <> '00000000' AND\r\n");
                sbComingSit.Append("    顧客コード <> '0000000000'\r\n");
            }

            // 件数取得
            Utility.SelectSQL(sbComingSit, dt, sqlParamList);

            // 結果セットに値があれば、件数を格納
            if (dt.Rows.Count > 0)
            {
                // Reads the 人数 column through its string form.
                iCount = int.Parse(dt.Rows[0]["人数"].ToString());
            }

            // 戻り値
            return iCount;
        }
        #endregion

        #region 画面遷移
        private void lblUnread_Click(object sender, EventArgs e)
        {
            // The handler serves the three unread labels, and the branch at the later name check
            // depends on which one raised the event.
            Label send = (Label)sender;
            this.iRefreshCnt = 180;
            // The timer handler runs synchronously here, with null arguments, before any state is
            // saved.
            tmRefresh_Tick(null, null);
            // The wait label appears only when Global.StartFLG is false, and the finally block
            // hides it on every exit path.
            if (!Global.StartFLG)
            {
                lblWait.Visible = true;
                lblWait.BringToFront();
            }
            try
            {
                // Saves the tab index, splitter position and table kind so the reservation screen
                // can be restored.
                Utility.WritePrivateProfileString("INIT", "YoyakuTabIndex", tc.SelectedIndex.ToString(), Global.g_IniFilePath + "Astaff2.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuAllDisp", sc2.SplitterDistance.ToString(), Global.g_IniFilePath + "Astaff2.ini");
                Utility.WritePrivateProfileString("INIT", "YoyakuDisp2", Global.TableKindSwitch, Global.g_IniFilePath + "Astaff2.ini");
                // YoyakuDatePerson is cleared first, and both branches below then write it again.
                Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", "", Global.g_IniFilePath + "予約登録.ini");

                // In personal-staff mode YoyakuDate gets strMovedDate, while the selected date and
                // the staff code go into the person fields. Otherwise the selected date goes into
                // YoyakuDate and the person fields are emptied.
                if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_担当者個人)
                {
                    Utility.WritePrivateProfileString("INIT", "YoyakuDate", strMovedDate, Global.g_IniFilePath + "予約登録.ini");
                    Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), Global.g_IniFilePath + "予約登録.ini");
                    Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", Global.TableKindStaffCode, Global.g_IniFilePath + "Astaff2.ini");

                }
                else
                {
                    Utility.WritePrivateProfileString("INIT", "YoyakuDate", cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"), Global.g_IniFilePath + "予約登録.ini");
                    Utility.WritePrivateProfileString("INIT", "YoyakuDatePerson", "", Global.g_IniFilePath + "予約登録.ini");
                    Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", "", Global.g_IniFilePath + "Astaff2.ini");
                }
                Utility.WritePrivateProfileString("INIT", "ScrollBarTop", this.vScrollBar.Value.ToString(), Global.g_IniFilePath + "Astaff2.ini");
                Utility.WritePrivateProfileString("INIT", "ScrollBarLeft", this.hScrollBar.Value.ToString(), Global.g_IniFilePath + "Astaff2.ini");

                Utility.WritePrivateProfileString("INIT", "YoyakuNet", "予約一覧", Global.g_IniFilePath + "Astaff2.ini");

                //クリックタイム初期化
                Utility.WritePrivateProfileString("INIT", "ClickTime", "NO", Global.g_IniFilePath + "予約一覧.ini");

                // 予約登録のシート名をクリア
                Utility.WritePrivateProfileString("INIT", "SheetType", "", Global.g_IniFilePath + "予約登録.ini");
                // An open registration form is first asked to close through its F8 handler.
                if (fm予約登録 != null && !fm予約登録.IsDisposed)
                {
                    if (fm予約登録.Visible)
                    {
                        fm予約登録.btnF8_Click_Dummy(null, null); // 画面クローズ

                    }

                    if (!fm予約登録.Visible)
                    {
                        fm予約登録.Dispose();
                    }
                    else
                    {
                        // If the form stays visible after that, the handler returns without
                        // switching screens. The ini values written above stay in place, and the
                        // wait label is still hidden.
                        return;
                    }
                }
                // The config is reset before the flags below are written, so flags from an earlier
                // switch do not carry over.
                Global.ConfigReset();
                // The three branches set the same date and the same log entry. Total unread sets
                // ReservationWEB to 1, today's unread sets it to 2, and any other label sets
                // CancelFLG plus ReservationWEB to 1.
                if (send.Name.Contains("lblTotalUnread"))
                {

                    Global.RewriteConfig("ReservationWEB", "1");
                    Global.ReservationDate = this.lblDate.Text;
                    Global.GamenLog(System.DateTime.Now, "フロント処理", "予約表（.net）", "F4 予約一覧");
                }
                else if (send.Name.Contains("lblTodayUnread"))
                {
                    Global.RewriteConfig("ReservationWEB", "2");
                    Global.ReservationDate = this.lblDate.Text;
                    Global.GamenLog(System.DateTime.Now, "フロント処理", "予約表（.net）", "F4 予約一覧");
                }
                else
                {
                    Global.RewriteConfig("CancelFLG", "1");
                    Global.RewriteConfig("ReservationWEB", "1");
                    Global.ReservationDate = this.lblDate.Text;
                    Global.GamenLog(System.DateTime.Now, "フロント処理", "予約表（.net）", "F4 予約一覧");
                }

                Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");

                // 他システム表示
                if (nn != null)
                    nn.fmバッジ.Visible = false;

                // The form hosting this control sits two parents up and is hidden once the list
                // form is shown.
                Forms.fm_GarvaRo pre_form = (GarvaRo.Forms.fm_GarvaRo)this.Parent.Parent;

                System.Threading.CancellationTokenSource ct = new System.Threading.CancellationTokenSource();

                // LongRunning asks the scheduler for a dedicated thread, since Monitor runs on it
                // until it returns.
                System.Threading.Tasks.Task task = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    Classes.Utility.Monitor(ct);

                }, ct.Token, System.Threading.Tasks.TaskCreationOptions.LongRunning, System.Threading.Tasks.TaskScheduler.Default)
                  .ContinueWith(x =>
                  {
                      // This continuation runs only after Utility.Monitor returns.
                      // FromCurrentSynchronizationContext makes it run on the UI thread, which it
                      // needs in order to touch controls and forms.
                      Utility.WritePrivateProfileString("INIT", "YoyakuDisp", Global.TableKind, Global.g_IniFilePath + "Astaff2.ini");

                      // The badge is shown again only when the splitter is at 250 or more and the
                      // badge text is not "0".
                      if (sc2.SplitterDistance >= 250)
                      {
                          // バッジ表示
                          if (nn != null && nn.lblバッジ.Text != "0")
                              nn.fmバッジ.Visible = true;
                      }

                      pre_form = (GarvaRo.Forms.fm_GarvaRo)this.Parent.Parent;
                      pre_form.Show();
                      // DateChange runs after the parent is shown, so the reservation screen
                      // reloads its data.
                      this.DateChange();

                      // Turning TopMost on and then off raises the restored form above the list
                      // form without leaving it pinned on top.
                      pre_form.TopMost = true;
                      pre_form.BringToFront();
                      pre_form.TopMost = false;
                  }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());


                // The monitor task is started before the list form opens, so the continuation is
                // already registered when the parent form is hidden.
                GarvaRo.Forms.fm_GarvaRo form = new GarvaRo.Forms.fm_GarvaRo(Classes.Global.enumUc.uc_予約一覧);
                form.Show();

                pre_form.Hide();
            }
            finally
            {
                lblWait.Visible = false;
            }
        }
        #endregion

        #region TabPage選択時

        /// <summary>
        /// Each tab index calls its own display method with the selected date as yyyy/MM/dd, and
        /// any index outside 0 to 2 does nothing.
        /// </summary>
        private void tc_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabControl send = (TabControl)sender;
            switch (send.SelectedIndex)
            {
                case 0:
                    this.DispStaffSale(this.cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"));
                    break;
                case 1:
                    this.DispSalesDaily(this.cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"));
                    break;
                case 2:
                    this.DispRsvList(this.cldRsvDate.SelectedDate.ToString("yyyy/MM/dd"));
                    break;
            }
        }
        #endregion
    }
}
