/*
 * Refreshes the reservation list on demand: it resets the refresh countdown, runs the timer's
 * refresh routine with the manual flag raised, redisplays the list, and records the result as the
 * clean state for change tracking.
 */
using System;
using System.Windows.Forms;
using Classes;
using WinformsDirtyTracking;

namespace GarvaRo.UserControls
{
    public partial class uc_予約一覧 : uc_ベース用
    {
        public void btnRefresh_Click(object sender, EventArgs e)
        {
            iRefreshCnt = 180;  //230723 再更新時は3分でリフレッシュされる


            //候補一覧Refresh

            ManualFLG = true;       //230828 Refreshボタンの場合のおまじない．これがないと予定更新で上書き後，参照ボタンを押すと名前が消える．
            // Calls the timer handler directly with null sender and arguments, so that handler
            // must not depend on them.
            tmRefresh_Tick(null, null);

            ManualFLG = false;      //230828 Refreshボタンの場合のおまじない．

            //230731 タイムスタンプ更新
            RedisplayList();

            // Runs after the redisplay so the refreshed content becomes the unchanged baseline; it
            // is skipped when no tracker exists.
            if (_dirtyTracker != null)
                _dirtyTracker.MarkAsClean();       //230419 表示時点の状態を記憶


            //6275	一覧画面出勤確認後で最新情報表示

            if (Global.GetHensuData("90276") == "1")
            {
                this.ActiveControl = this.textMemberNo;
            }

        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The check skips disposal when the designer created no components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
