/*
 * Keeps the web database's reservation flags and rows in step for the current shop
 * (Global.g_ShopCode) and manages the scrollbars that move the reservation grid's panels.
 * Update_WEB予約更新確認テーブル_Web looks for rows flagged '2' in the WEB confirmation table and, when
 * setting 90110 is "1" and the Cloud table has a 店舗コード column, in the Cloud confirmation table as
 * well, then resets the shop's rows to '0' in whichever table had a hit. The other SQL methods
 * stamp the processing-start time, mark a deleted reservation as fetched by this PC, or delete one
 * reservation row. sc1Panel2_Resize places and shows the scrollbars, the ValueChanged handlers
 * shift the panels in proportion to the bar values, and the mouse wheel drives vScrollBar.
 * btnRefresh_Click runs tmRefresh_Tick with ManualFLG set, which makes Update_WEB予約更新確認テーブル_Web
 * return without touching any flags.
 */
using C1.Win.C1Input;
using CrystalDecisions.Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using C1.Win.C1SplitContainer;

namespace GarvaRo.UserControls {
    public partial class uc_予約表 : uc_ベース用 {
        #region SQL処理

        /// <summary>
        /// Cloud予約更新確認テーブル総 更新処理 （Web）
        /// </summary>
        private void Update_WEB予約更新確認テーブル_Web()
        {
            //---------------------------------------------
            // 手動更新時はreturn
            //---------------------------------------------
            if (ManualFLG == true)
            {
                // During a manual refresh the '2' flags are left untouched, so a later call with
                // ManualFLG false still finds and resets them.
                return;

            }

            // dt and dt2 start as empty tables, so the Rows.Count checks further down still work
            // when the Cloud query is skipped; dt2 then keeps zero rows and the Cloud reset does
            // not run.
            List<SqlParameter> spc = new List<SqlParameter>();
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            StringBuilder strSQL = new StringBuilder();


            //---------------------------------------------
            // Cloud予約更新確認テーブルを更新する
            // 各アプリにカラムがあるかチェック
            //---------------------------------------------
            if (Global.GetHensuData("90110") == "1")
            {
                // The Cloud table is only queried when setting 90110 is "1" and ColumnChkWeb
                // reports that the Cloud table has a 店舗コード column.
                if (Global.ColumnChkWeb("Cloud予約更新確認テーブル", "店舗コード"))
                {
                    spc = new List<SqlParameter>();
                    dt2 = new DataTable();

                    //---------------------------------------------
                    // bind
                    //---------------------------------------------
                    spc.Add(
                        Utility.SqlParameterCreate(
                            new SqlParameter("店舗コード", SqlDbType.Char)
                            , Global.g_ShopCode
                        )
                    );

                    //---------------------------------------------
                    // SQL
                    //---------------------------------------------
                    strSQL = new StringBuilder();
                    // Only this shop's rows with 更新FLG '2' are returned; the rows are only
                    // counted, never read.
                    strSQL.Append(" SELECT 更新FLG FROM Cloud予約更新確認テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 更新FLG = '2' ");

                    //---------------------------------------------
                    // 取得
                    //---------------------------------------------
                    dt2 = Utility.SelectSQL_WEB(Utility.connStringWeb, strSQL, spc);
                }
            }
            //---------------------------------------------
            // bind
            //---------------------------------------------
            spc = new List<SqlParameter>();
            dt = new DataTable();
            strSQL = new StringBuilder();
            spc.Add(
                Utility.SqlParameterCreate(
                    new SqlParameter("店舗コード", SqlDbType.Char)
                    , Global.g_ShopCode
                )
            );

            //---------------------------------------------
            // SQL
            //---------------------------------------------
            strSQL.Append(" SELECT 更新FLG FROM WEB予約更新確認テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 更新FLG = '2' ");

            //---------------------------------------------
            // 取得
            //---------------------------------------------
            dt = Utility.SelectSQL_WEB(Utility.connStringWeb, strSQL, spc);


            // With no pending row in either table there is nothing to reset, so no UPDATE is sent.
            if (dt.Rows.Count == 0 && dt2.Rows.Count == 0) return;

            if (dt.Rows.Count > 0)
            {
                //---------------------------------------------
                // bind
                //---------------------------------------------
                spc = new List<SqlParameter>();
                // dt is replaced by an empty table here and is not read again in this method.
                dt = new DataTable();
                spc.Add(
                    Utility.SqlParameterCreate(
                        new SqlParameter("店舗コード", SqlDbType.Char)
                        , Global.g_ShopCode
                    )
                );

                //---------------------------------------------
                // SQL
                //---------------------------------------------
                strSQL = new StringBuilder();
                // This sets every row of the shop to '0', not only the rows that were '2', and
                // records the database server's current time in 更新日.
                strSQL.Append(@"
UPDATE
    WEB予約更新確認テーブル
SET
    更新FLG = '0',
    更新日 = GETDATE()
WHERE
    店舗コード = @店舗コード
");

                //---------------------------------------------
                // 実行
                //---------------------------------------------
                Utility.UpdateSQL_WEB(strSQL, spc);
            }

            // Runs independently of the WEB reset above; dt2 can only have rows if the Cloud query
            // ran, so the feature setting and the column check also gate this update.
            if (dt2.Rows.Count > 0)
            {
                //---------------------------------------------
                // bind
                //---------------------------------------------
                spc = new List<SqlParameter>();
                dt2 = new DataTable();
                spc.Add(
                    Utility.SqlParameterCreate(
                        new SqlParameter("店舗コード", SqlDbType.Char)
                        , Global.g_ShopCode
                    )
                );

                //---------------------------------------------
                // SQL
                //---------------------------------------------
                strSQL = new StringBuilder();
                strSQL.Append(@"
UPDATE
    Cloud予約更新確認テーブル
SET
    更新FLG = '0',
    更新日 = GETDATE()
WHERE
    店舗コード = @店舗コード
");

                //---------------------------------------------
                // 実行
                //---------------------------------------------
                Utility.UpdateSQL_WEB(strSQL, spc);
            }
        }

        /// <summary>
        /// 処理中テーブル 更新処理 （Web）
        /// </summary>        
        private void Update_処理中テーブル_Web()
        {
            //---------------------------------------------
            // bind
            //---------------------------------------------
            List<SqlParameter> spc = new List<SqlParameter>();
            DataTable dt = new DataTable();
            spc.Add(
                Utility.SqlParameterCreate(
                    new SqlParameter("店舗コード", SqlDbType.Char)
                    , Global.g_ShopCode
                )
            );

            //---------------------------------------------
            // SQL
            //---------------------------------------------
            StringBuilder strSQL = new StringBuilder();
            // The WHERE compares the [ID] column with the shop code, so the row whose ID equals
            // the shop code gets a new 開始日時.
            strSQL.Append(@"
                     
UPDATE
    処理中テーブル
SET
    開始日時 = GETDATE()
WHERE
    [ID] = @店舗コード
");

            //---------------------------------------------
            // 実行
            //---------------------------------------------
            Utility.UpdateSQL_WEB(strSQL, spc);
        }

        /// <summary>
        /// WEB予約削除テーブル 更新
        /// </summary>
        /// <param name="strRsvCode">予約コード</param>
        private void Update_WEB予約削除テーブル_Web(string strRsvCode)
        {
            //---------------------------------------------
            // bind
            //---------------------------------------------
            List<SqlParameter> spc = new List<SqlParameter>();
            DataTable dt = new DataTable();
            // The machine name goes into ホスト名, which records which PC fetched the deletion.
            spc.Add(
                Utility.SqlParameterCreate(
                    new SqlParameter("ホスト名", SqlDbType.Char)
                    , System.Environment.MachineName
                )
            );
            spc.Add(
                Utility.SqlParameterCreate(
                    new SqlParameter("店舗コード", SqlDbType.Char)
                    , Global.g_ShopCode
                )
            );
            spc.Add(
                Utility.SqlParameterCreate(
                    new SqlParameter("予約コード", SqlDbType.Char)
                    , strRsvCode
                )
            );

            //---------------------------------------------
            // SQL
            //---------------------------------------------
            StringBuilder strSQL = new StringBuilder();
            // The deletion record is only marked as fetched, with the time and this host; the row
            // stays in the table. The match uses both the shop and the reservation code.
            strSQL.Append(@"
UPDATE
    WEB予約削除テーブル
SET
    予約取得日時 = GETDATE(),
    ホスト名 = @ホスト名
WHERE
    店舗コード = @店舗コード AND
    予約コード = @予約コード
");

            //---------------------------------------------
            // 実行
            //---------------------------------------------
            Utility.UpdateSQL_WEB(strSQL, spc);

            //---------------------------------------------
            // Cloud予約削除テーブル
            //---------------------------------------------
            if (this.p_ClmChk_Cloud予約削除テーブル_Web_Cloud予約区分)
            {
                //---------------------------------------------
                // bind
                //---------------------------------------------
                spc = new List<SqlParameter>();
                // This block runs only when p_ClmChk_Cloud予約削除テーブル_Web_Cloud予約区分 is true, and it
                // then applies the same marking to the Cloud deletion table.
                dt = new DataTable();
                spc.Add(
                    Utility.SqlParameterCreate(
                        new SqlParameter("ホスト名", SqlDbType.Char)
                        , System.Environment.MachineName
                    )
                );
                spc.Add(
                    Utility.SqlParameterCreate(
                        new SqlParameter("店舗コード", SqlDbType.Char)
                        , Global.g_ShopCode
                    )
                );
                spc.Add(
                    Utility.SqlParameterCreate(
                        new SqlParameter("予約コード", SqlDbType.Char)
                        , strRsvCode
                    )
                );

                //---------------------------------------------
                // SQL
                //---------------------------------------------
                strSQL = new StringBuilder();
                strSQL.Append(@"
UPDATE
    Cloud予約削除テーブル
SET
    予約取得日時 = GETDATE(),
    ホスト名 = @ホスト名
WHERE
    店舗コード = @店舗コード AND
    予約コード = @予約コード
");

                //---------------------------------------------
                // 実行
                //---------------------------------------------
                Utility.UpdateSQL_WEB(strSQL, spc);
            }
        }

        /// <summary>
        /// 予約テーブル 削除処理（Web）
        /// </summary>
        /// <param name="strRsvCode">予約コード</param>
        private void Delete予約テーブル_Web(string strRsvCode)
        {
            //---------------------------------------------
            // bind
            //---------------------------------------------
            List<SqlParameter> spc = new List<SqlParameter>();
            DataTable dt = new DataTable();
            // Parameters are matched by name in the SQL, so the order in which they are added does
            // not matter.
            spc.Add(
                Utility.SqlParameterCreate(
                    new SqlParameter("予約コード", SqlDbType.Char)
                    , strRsvCode
                )
            );
            spc.Add(
                Utility.SqlParameterCreate(
                    new SqlParameter("店舗コード", SqlDbType.Char)
                    , Global.g_ShopCode
                )
            );

            //---------------------------------------------
            // SQL
            //---------------------------------------------
            StringBuilder strSQL = new StringBuilder();
            // The DELETE is sent through UpdateSQL_WEB, the same helper that runs the UPDATE
            // statements. Filtering on the shop code as well as the reservation code leaves any
            // row with the same reservation code in another shop untouched.
            strSQL.Append(@"
DELETE 
FROM 
    予約テーブル 
WHERE 
    店舗コード = @店舗コード AND
    予約コード = @予約コード 
");

            //---------------------------------------------
            // UPDATE
            //---------------------------------------------
            Utility.UpdateSQL_WEB(strSQL, spc);
        }

        #endregion SQL処理


        /// <summary>
        /// Positions both scrollbars inside sc1Panel2. When the table kind is not 椅子横, the
        /// horizontal bar appears only if the grid is wider than sc3.Panel2, and the vertical bar
        /// is always shown. In 椅子横 mode the grid height is compared instead, and the horizontal bar
        /// is always shown.
        /// </summary>
        private void sc1Panel2_Resize(object sender, EventArgs e)
        {
            // 椅子自由変更の場合
            if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
            {
                // Example: if sc3.Panel2 is 800 wide and dgv is 1200, the grid overflows and both
                // bars are shown.
                if (this.sc3.Panel2.Width < dgv.Width)
                {
                    this.sc1Panel2.Controls.Add(this.hScrollBar);
                    this.hScrollBar.Top = this.sc1Panel2.Height - hScrollBar.Height;
                    // Left is the combined width of the two left-hand panels plus 8, so the bar
                    // starts under the grid area.
                    this.hScrollBar.Left = sc2.Panel1.Width + sc3.Panel1.Width + 8;
                    // Subtracting the vertical bar's width stops the two bars from overlapping in
                    // the corner.
                    this.hScrollBar.Width = this.sc3.Panel2.Width - this.vScrollBar.Width;
                    this.hScrollBar.BringToFront();
                    this.hScrollBar.Visible = true;

                    this.sc1Panel2.Controls.Add(this.vScrollBar);
                    this.vScrollBar.Top = sc4Panel1.Height + 1;
                    // In the overflow case the vertical bar is pinned to the right edge of the
                    // whole control.
                    this.vScrollBar.Left = this.Width - vScrollBar.Width;
                    this.vScrollBar.Height = this.sc4Panel2.Height;
                    this.vScrollBar.BringToFront();
                    this.vScrollBar.Visible = true;
                }
                else
                {
                    // Setting Value to 0 raises ValueChanged when it was nonzero, and that handler
                    // moves pnlName and pnlDgv back to Left 0 before the bar is hidden.
                    this.hScrollBar.Value = 0;
                    this.hScrollBar.Visible = false;

                    this.sc1Panel2.Controls.Add(this.vScrollBar);
                    this.vScrollBar.Top = sc4Panel1.Height + 1;
                    // With no horizontal overflow, the vertical bar sits directly to the right of
                    // the grid instead of at the control's edge.
                    this.vScrollBar.Left = sc2.Panel1.Width + sc3.Panel1.Width + this.dgv.Width + 8;
                    this.vScrollBar.BringToFront();
                    this.vScrollBar.Height = this.sc4Panel2.Height;
                    this.vScrollBar.Visible = true;
                }
            }
            // 椅子横の場合
            else
            {
                // In 椅子横 mode, overflow is judged by height: the grid is taller than the visible
                // panel sc4Panel2.
                if (this.sc4Panel2.Height < dgv.Height)
                {
                    this.sc1Panel2.Controls.Add(this.hScrollBar);
                    this.hScrollBar.Top = this.sc1Panel2.Height - hScrollBar.Height;
                    this.hScrollBar.Left = sc2.Panel1.Width + sc3.Panel1.Width + 8;
                    this.hScrollBar.Width = this.sc3.Panel2.Width - this.vScrollBar.Width;
                    this.hScrollBar.BringToFront();
                    this.hScrollBar.Visible = true;

                    this.sc1Panel2.Controls.Add(this.vScrollBar);
                    this.vScrollBar.Top = sc4Panel1.Height + 1;
                    this.vScrollBar.Left = this.Width - vScrollBar.Width;
                    this.vScrollBar.Height = this.sc4Panel2.Height;
                    this.vScrollBar.BringToFront();
                    this.vScrollBar.Visible = true;
                }
                else
                {
                    this.sc1Panel2.Controls.Add(this.hScrollBar);
                    // When the grid fits vertically, the horizontal bar sits right below the grid
                    // rather than at the bottom of sc1Panel2.
                    this.hScrollBar.Top = this.dgv.Height + this.sc4Panel1.Height;
                    this.hScrollBar.Left = sc2.Panel1.Width + sc3.Panel1.Width + 8;
                    this.hScrollBar.Width = this.sc3.Panel2.Width - this.vScrollBar.Width;
                    this.hScrollBar.BringToFront();
                    this.hScrollBar.Visible = true;

                    // Resetting to 0 before hiding returns the vertical offset to its start, and
                    // vScrollBar_ValueChanged also pins the panels when the grid fits.
                    this.vScrollBar.Value = 0;
                    this.vScrollBar.Visible = false;
                }
            }
        }

        private void hScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Near the end of the range the value snaps: at 96 or more it jumps to 100 when the
            // mouse is right of X 20 in the bar's client coordinates, and drops to 95 when it is
            // left of X 20; exactly 20 leaves it as it is. Setting Value here raises this handler
            // again, but 100 or 95 does not snap any further.
            if (this.hScrollBar.Value >= 96
                && this.hScrollBar.PointToClient(Control.MousePosition).X > 20)
            {
                this.hScrollBar.Value = 100;
            }
            else if (this.hScrollBar.Value >= 96
                && this.hScrollBar.PointToClient(Control.MousePosition).X < 20) {

                this.hScrollBar.Value = 95;
            }

            // Each panel is shifted by its overflow times Value/Maximum in integer arithmetic.
            // Example: pnlName 1500 wide, sc4Panel1 1000 wide, Value 50, Maximum 100 gives
            // -(500)*50/100 = -250.
            this.pnlName.Left = -(this.pnlName.Width - this.sc4Panel1.Width) * this.hScrollBar.Value / this.hScrollBar.Maximum;
            this.pnlDgv.Left = -(this.pnlDgv.Width - this.sc4Panel2.Width) * this.hScrollBar.Value / this.hScrollBar.Maximum;
        }

        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // 椅子自由変更の場合
            if (Global.TableKindSwitch != Global.RSV_TABLE_KIND_椅子横)
            {
                // pnlTime's offset adds sc4Panel1.Height because it sits below the header panel;
                // pnlDgv is shifted one extra pixel up by the -1.
                this.pnlTime.Top = -(this.pnlTime.Height - this.sc4Panel2.Height) * this.vScrollBar.Value / this.vScrollBar.Maximum + this.sc4Panel1.Height;
                this.pnlDgv.Top = -(this.pnlDgv.Height - this.sc4Panel2.Height) * this.vScrollBar.Value / this.vScrollBar.Maximum - 1;
            }
            // 椅子横の場合
            else
            {
                if (this.sc4Panel2.Height < dgv.Height)
                {
                    // Same proportional formula as the horizontal case, applied to the staff-name
                    // column and the grid so the two scroll together.
                    this.pnlStaffName.Top = -(this.pnlStaffName.Height - this.sc4Panel2.Height) * this.vScrollBar.Value / this.vScrollBar.Maximum + this.sc4Panel1.Height - 1;
                    this.pnlDgv.Top = -(this.pnlDgv.Height - this.sc4Panel2.Height) * this.vScrollBar.Value / this.vScrollBar.Maximum - 1;
                }
                else
                {
                    // When the grid fits, both panels are held at their top position whatever the
                    // bar value is.
                    this.pnlStaffName.Top = sc4Panel1.Height - 1;
                    this.pnlDgv.Top = -1;
                }
            }
        }

        #region ★★スクロールバー制御★★

        // マウスホイールで縦スクロールバー制御
        private void dgv_MouseWheel(object sender, MouseEventArgs e)
        {
            // Delta is 120 per wheel notch, so with 3 system scroll lines one notch gives
            // 120*3/120 = 3; wheel up (positive) lowers Value.
            int scrollVal;
            //スクロールする行数をシステム設定値から取得し、移動量を計算
            scrollVal = e.Delta * SystemInformation.MouseWheelScrollLines / 120;

            // The step is applied only if the result stays within 0 to 100; otherwise Value is
            // left unchanged here.
            if (this.vScrollBar.Value - scrollVal >= 0 && this.vScrollBar.Value - scrollVal <= 100)
            {
                this.vScrollBar.Value -= scrollVal;
            }

            // These checks catch steps the range check refused. Example: at Value 2, wheel up by 3
            // gives -1, which is refused, and Value is then snapped to 0; likewise 98 scrolled
            // down snaps to 100.
            if (scrollVal > 0 && this.vScrollBar.Value < 3)
            {
                this.vScrollBar.Value = 0;
            }
            else if (scrollVal < 0 && this.vScrollBar.Value > 97)
            {
                this.vScrollBar.Value = 100;
            }
        }

        #endregion

        /// <summary>
        /// 最新情報に更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // CTIチェック用クリア
            this.CTICusCode = "";
            // Both CTI check fields are cleared before the refresh.
            this.CTITel = "";

            // The current bar positions are stored in iScrollBarTop and iScrollBarLeft before the
            // refresh runs.
            iScrollBarTop = vScrollBar.Value;
            iScrollBarLeft = hScrollBar.Value;

            // bManualUpdateFlg is set to true before the tick call and is not cleared in this
            // method.
            bManualUpdateFlg = true; //手動書き込みモードをオンにする

            iRefreshCnt = 180;

            // ManualFLG is true only around this direct tick call, which is passed null for both
            // sender and e, so Update_WEB予約更新確認テーブル_Web returns at once during it; timer-driven
            // calls after it see ManualFLG false.
            ManualFLG = true;
            this.tmRefresh_Tick(null, null);
            ManualFLG = false;

            // DateChange runs after ManualFLG has been set back to false.
            DateChange();
        }
    }
}
