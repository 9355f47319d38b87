/*
 * Adds to the uc_予約表 control a pop-out date calendar, the layout of the status-count labels and
 * staff name, a pink frame around one reservation panel, and a handler for the notice grid. It
 * also adds database column checks, reopening of the reservation entry form from an INI key, and a
 * two-way sync of provisional sales rows between the local database and the Web database.
 * btnDate_Click and lblCldControl_MouseLeave move cldRsvDate between sc1 and tabPage1, treating a
 * Top of 33 as the open state. ClmChk_All stores column-existence flags in p_ClmChk_ members that
 * KariGet and Redisplay_YoyakuToroku read, so it has to run before them. DispRsvRegPoint calls
 * SetRsvRegPoint to rebuild four labels and then places them around the matching RsvInfo panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using GarvaRo.Classes;

namespace GarvaRo.UserControls
{
    public partial class uc_予約表 : uc_ベース用
    {
        #region ■カレンダ関連

        /// <summary>
        /// カレンダボタン押下処理
        /// </summary>
        private void btnDate_Click(object sender, EventArgs e)
        {
            //-------------------------------------------------
            // 日付カレンダボタンをクリック
            //-------------------------------------------------
            // カレンダ非表示
            if (cldRsvDate.Top != 33)
            {
                // カレンダ用のラベルを表示
                sc1.Controls.Add(lblCldControl);
                // The backing label sits 10 pixels left of and above the calendar's spot at (82,
                // 33). This matches the -10 bounds that lblCldControl_MouseLeave tests when it
                // decides whether the cursor has left the pop-out area.
                lblCldControl.Location = new Point(72, 23);
                lblCldControl.BringToFront();
                lblCldControl.Visible = true;

                // カレンダの表示を変更
                sc1.Controls.Add(cldRsvDate);
                // A Top of exactly 33 is what btnDate_Click tests to tell that the calendar is
                // popped out. If this position changes, the test at the top of the method must
                // change with it, or every click will take the same branch.
                cldRsvDate.Location = new Point(82, 33);
                cldRsvDate.BringToFront();
                
            }
            // カレンダ表示
            else
            {
                // カレンダの表示を変更
                tabPage1.Controls.Add(cldRsvDate);
                // Docks the calendar back on tabPage1 at (5, 7). Its Top is then 7 rather than 33,
                // so the next click pops it out again. Keep this in step with the identical
                // docking in lblCldControl_MouseLeave.
                cldRsvDate.Location = new Point(5,7);

                // カレンダ用のラベルを非表示
                lblCldControl.Visible = false;
            }
        }

        /// <summary>
        /// カレンダ表示エリアマウスリーブ処理
        /// </summary>
        private void lblCldControl_MouseLeave(object sender, EventArgs e)
        {
            //-------------------------------------------------
            // カレンダ表示エリアからマウスが外れた
            //-------------------------------------------------
            // カレンダ表示エリアを下記の状態で判定
            // ・上、左：-10
            // ・右：228
            // ・下：カレンダの高さ（211）
            if ((cldRsvDate.PointToClient(Cursor.Position).X <= -10) ||
                (cldRsvDate.PointToClient(Cursor.Position).X >= 228) ||
                (cldRsvDate.PointToClient(Cursor.Position).Y <= -10) ||
                (cldRsvDate.PointToClient(Cursor.Position).Y >= 211))
            {
                // カレンダの表示を変更
                tabPage1.Controls.Add(cldRsvDate);
                // The label lies behind the calendar, so moving the cursor from the label onto the
                // calendar also raises MouseLeave. The cursor position relative to the calendar
                // therefore decides. The calendar is docked back only when X is at most -10 or at
                // least 228, or Y is at most -10 or at least 211. For example, a cursor at
                // calendar-relative (100, 50) leaves the calendar open.
                cldRsvDate.Location = new Point(5, 7);

                // カレンダ用のラベルを非表示
                lblCldControl.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// 予約状況画面の担当者検索値更新
        /// </summary>
        private void DispPersonStaffName()
        {
            // pnlStateSpace is widened to the panel first because the width test below reads it to
            // choose between full and short count titles.
            pnlStateSpace.Width = sc4Panel1.Width;
            // In individual-staff mode, the staff member's name and frame count are shown in
            // pnlPerson and the count labels are fitted into the space that is left. In every
            // other mode, the full layout is used and pnlPerson is hidden.
            if (Classes.Global.TableKindSwitch == Classes.Global.RSV_TABLE_KIND_担当者個人)
            {
                List<SqlParameter> lstSqlParam = new List<SqlParameter>();
                DataTable dt = new DataTable();
                StringBuilder sb = new StringBuilder();
                lstSqlParam = new List<SqlParameter>();
                // The staff code comes from Global.TableKindStaffCode and is passed as a Char
                // parameter to the 従業者マスタ lookup.
                lstSqlParam.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.Char), Classes.Global.TableKindStaffCode));
                dt = new DataTable();
                sb.Append(" SELECT 呼名, 枠数 FROM 従業者マスタ WITH(NOLOCK) WHERE 従業者コード = @従業者コード ");
                Classes.Utility.SelectSQL(sb, dt, lstSqlParam);
                // If no staff row is found, lblPerson keeps whatever text it had. A row with 呼名
                // "A" and 枠数 3 shows as "A (3)".
                if (dt.Rows.Count > 0) lblPerson.Text = dt.Rows[0]["呼名"].ToString() + " (" + dt.Rows[0]["枠数"].ToString() + ")";
                int iWidth = 0;
                // The web-status panel and its 5-pixel gap count toward the required width only
                // while that panel is visible.
                if (pnlStateWeb.Visible) iWidth = pnlStateWeb.Width + 5;
                // Full titles need 361 plus the web width, plus pnlPerson's width, plus 5. For
                // example, with pnlPerson 100 wide and the web panel hidden, 466 is needed. A
                // space 500 wide gets full titles, and a space 400 wide gets the short
                // single-character titles. A SplitterDistance of 0 on sc2 always forces the full
                // layout.
                if (pnlStateSpace.Width >= 361 + iWidth + pnlPerson.Width + 5 || sc2.SplitterDistance == 0)
                {
                    lblNoComingCountTitle.Text = "未来店";
                    lblComingCountTitle.Text = "来店中";
                    lblPreCountTitle.Text = "仮登録";
                    lblClosedCountTitle.Text = "退店済";
                    lblTotalCountTitle.Text = "合計";
                    lblNoComingCount.Left = 38;
                    lblComingCount.Left = 38;
                    lblPreCount.Left = 38;
                    lblClosedCount.Left = 38;
                    lblTotalCount.Left = 38;
                    lblNoComingCountFrame.Width = 73;
                    lblComingCountFrame.Width = 73;
                    lblPreCountFrame.Width = 73;
                    lblClosedCountFrame.Width = 73;
                    lblTotalCountFrame.Width = 73;
                    lblNoComingCountFrame.Left = 0;
                    // Each frame is 73 wide but the frames step by 72, so neighbouring borders
                    // overlap by one pixel. The fifth frame ends at 288 + 73 = 361, which is the
                    // pnlState width set below.
                    lblComingCountFrame.Left = 72;
                    lblPreCountFrame.Left = 144;
                    lblClosedCountFrame.Left = 216;
                    lblTotalCountFrame.Left = 288;
                    pnlState.Width = 361;
                }
                else
                {
                    lblNoComingCountTitle.Text = "未";
                    lblComingCountTitle.Text = "来";
                    lblPreCountTitle.Text = "仮";
                    lblClosedCountTitle.Text = "退";
                    lblTotalCountTitle.Text = "計";
                    lblNoComingCount.Left = 16;
                    lblComingCount.Left = 16;
                    lblPreCount.Left = 16;
                    lblClosedCount.Left = 16;
                    lblTotalCount.Left = 16;
                    lblNoComingCountFrame.Width = 48;
                    lblComingCountFrame.Width = 48;
                    lblPreCountFrame.Width = 48;
                    lblClosedCountFrame.Width = 48;
                    lblTotalCountFrame.Width = 48;
                    lblNoComingCountFrame.Left = 0;
                    // Short layout: frames 48 wide stepping by 47 overlap by one pixel, and the
                    // last ends at 188 + 48 = 236, the pnlState width below.
                    lblComingCountFrame.Left = 47;
                    lblPreCountFrame.Left = 94;
                    lblClosedCountFrame.Left = 141;
                    lblTotalCountFrame.Left = 188;
                    pnlState.Width = 236;
                }
                pnlPerson.Left = 0;
                // Panels are laid out left to right: person, a 5-pixel gap, counts, another
                // 5-pixel gap, then web status. For example, with a 100-wide person panel and full
                // titles, pnlState starts at 105 and pnlStateWeb at 471.
                pnlState.Left = pnlPerson.Width + 5;
                pnlStateWeb.Left = pnlState.Left + pnlState.Width + 5;
                pnlPerson.Visible = true;
            }
            else
            {
                lblNoComingCountTitle.Text = "未来店";
                lblComingCountTitle.Text = "来店中";
                lblPreCountTitle.Text = "仮登録";
                lblClosedCountTitle.Text = "退店済";
                lblTotalCountTitle.Text = "合計";
                lblNoComingCount.Left = 38;
                lblComingCount.Left = 38;
                lblPreCount.Left = 38;
                lblClosedCount.Left = 38;
                lblTotalCount.Left = 38;
                lblNoComingCountFrame.Width = 73;
                lblComingCountFrame.Width = 73;
                lblPreCountFrame.Width = 73;
                lblClosedCountFrame.Width = 73;
                lblTotalCountFrame.Width = 73;
                lblNoComingCountFrame.Left = 0;
                lblComingCountFrame.Left = 72;
                lblPreCountFrame.Left = 144;
                lblClosedCountFrame.Left = 216;
                lblTotalCountFrame.Left = 288;
                pnlState.Width = 361;
                // Without the person panel, the counts start at 0 and the web-status panel lands
                // at 0 + 361 + 5 = 366.
                pnlState.Left = 0;
                pnlStateWeb.Left = pnlState.Left + pnlState.Width + 5;
                pnlPerson.Visible = false;
            }
        }

        #region ■ラベル表示制御

        /// <summary>
        /// Throws away the four highlight labels and, when bFlg is true, builds fresh ones on
        /// pnlDgv. Passing false only disposes them, which clears the highlight. Left and Right get
        /// their heights, and all four get their positions, from DispRsvRegPoint.
        /// </summary>
        private void SetRsvRegPoint(bool bFlg)
        {
            // ラベルを作成し直すために、not null だったら一旦破棄する
            if (lblRsvRegPoint_Head != null) lblRsvRegPoint_Head.Dispose();
            if (lblRsvRegPoint_Foot != null) lblRsvRegPoint_Foot.Dispose();
            if (lblRsvRegPoint_Left != null) lblRsvRegPoint_Left.Dispose();
            if (lblRsvRegPoint_Right != null) lblRsvRegPoint_Right.Dispose();

            // フラグがfalseなら処理終了
            if (!bFlg) return;

            // New LabelNoHit instances are created on every call, so a highlight never reuses a
            // label that was just disposed.
            lblRsvRegPoint_Head = new LabelNoHit();
            lblRsvRegPoint_Foot = new LabelNoHit();
            lblRsvRegPoint_Left = new LabelNoHit();
            lblRsvRegPoint_Right = new LabelNoHit();

            // パネルに予約スケジュール全体を表示する部分に追加
            pnlDgv.Controls.Add(lblRsvRegPoint_Head);
            pnlDgv.Controls.Add(lblRsvRegPoint_Foot);
            pnlDgv.Controls.Add(lblRsvRegPoint_Left);
            pnlDgv.Controls.Add(lblRsvRegPoint_Right);

            // 前面化
            lblRsvRegPoint_Head.BringToFront();
            // BringToFront places the frame labels above the reservation panels already on pnlDgv
            // so the outline is not hidden behind them.
            lblRsvRegPoint_Foot.BringToFront();
            lblRsvRegPoint_Left.BringToFront();
            lblRsvRegPoint_Right.BringToFront();

            // 表示
            lblRsvRegPoint_Head.Visible = true;
            lblRsvRegPoint_Foot.Visible = true;
            lblRsvRegPoint_Left.Visible = true;
            lblRsvRegPoint_Right.Visible = true;

            // 色設定
            lblRsvRegPoint_Head.BackColor = Color.HotPink;
            lblRsvRegPoint_Foot.BackColor = Color.HotPink;
            lblRsvRegPoint_Left.BackColor = Color.HotPink;
            lblRsvRegPoint_Right.BackColor = Color.HotPink;

            // 決められた幅・高さに合わせながら描画

            // 縦
            lblRsvRegPoint_Head.Height = 3;
            lblRsvRegPoint_Foot.Height = 3;

            // 横
            lblRsvRegPoint_Head.Width = iRsvWidth;
            // These widths are provisional; DispRsvRegPoint replaces the Head and Foot widths once
            // it knows the target panel.
            lblRsvRegPoint_Foot.Width = iRsvWidth;
            lblRsvRegPoint_Left.Width = 3;
            lblRsvRegPoint_Right.Width = 3;
        }

        /// <summary>
        /// 予約登録した予約の表示を強調表示する
        /// </summary>
        /// <param name="strPointCode">強調表示する予約コード</param>
        private void DispRsvRegPoint(string strPointCode)
        {
            // An empty code returns before SetRsvRegPoint runs, so any highlight already drawn is
            // left as it is.
            if (strPointCode == "") return;

            // Old labels are disposed and new visible ones are created before the search, so each
            // call shows at most one highlighted reservation.
            SetRsvRegPoint(true);

            foreach (RsvInfo o in RsvInfoList)
            {
                // A reservation matches when RsvCode and Sub joined together equal the given code.
                // The break stops the loop at the first match in RsvInfoList.
                if (o.RsvCode + o.Sub == strPointCode)
                {
                    // Worked example: a panel at Left 50, Top 100, Width 80, Height 40 gives Head
                    // and the sides a Top of 98 and Foot a Top of 139. The sides are 44 tall, Left
                    // sits at 48 and Right at 129. Head and Foot start at 51 and are 129 - 48 = 81
                    // wide.
                    lblRsvRegPoint_Head.Top = o.Panel.Top - 2;
                    lblRsvRegPoint_Foot.Top = o.Panel.Top + o.Panel.Height - 1;
                    lblRsvRegPoint_Left.Top = o.Panel.Top - 2;
                    lblRsvRegPoint_Right.Top = o.Panel.Top - 2;

                    lblRsvRegPoint_Head.Left = o.Panel.Left + 1;
                    lblRsvRegPoint_Foot.Left = o.Panel.Left + 1;
                    lblRsvRegPoint_Left.Left = o.Panel.Left - 2;
                    lblRsvRegPoint_Right.Left = o.Panel.Left + o.Panel.Width - 1;

                    lblRsvRegPoint_Left.Height = o.Panel.Height + 4;
                    lblRsvRegPoint_Right.Height = o.Panel.Height + 4;

                    // The top and bottom bars span from the left bar's X to the right bar's X, so
                    // their width follows the panel width instead of iRsvWidth.
                    lblRsvRegPoint_Head.Width = lblRsvRegPoint_Right.Left - lblRsvRegPoint_Left.Left;
                    lblRsvRegPoint_Foot.Width = lblRsvRegPoint_Right.Left - lblRsvRegPoint_Left.Left;

                    break;
                }
            }
        }

        #endregion

        private void dgvNotice_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A RowIndex below zero means the header was clicked, so nothing opens.
            if (e.RowIndex < 0) return;
            // Column 0 of the clicked notice row supplies the message code and column 1 the menu
            // value, both passed to the message form.
            string strMessageCode = dgvNotice.Rows[e.RowIndex].Cells[0].Value.ToString();
            string strSelMenu = dgvNotice.Rows[e.RowIndex].Cells[1].Value.ToString();
            // Any still-open message form is disposed before a new one is created, so only one
            // instance exists at a time.
            if (fm受信メッセージ != null && !fm受信メッセージ.IsDisposed) fm受信メッセージ.Dispose();
            fm受信メッセージ = new Forms.fm_受信メッセージ(strMessageCode, strSelMenu);
            // The form is modal and owned by this control. Only an OK result refreshes the notice
            // tab through UpdateNoticeTab(false).
            DialogResult r = fm受信メッセージ.ShowDialog(this);
            if (r == DialogResult.OK) UpdateNoticeTab(false);
        }

        /// <summary>
        /// テーブルカラムチェック
        /// </summary>
        private void ClmChk_All()
        {
            //-------------------------------------------------
            // 予約テーブル -------------------------------------
            // かんざし予約ID 追加チェック
            p_ClmChk_予約テーブル_かんざし予約ID = Classes.Global.ColumnChk("予約テーブル", "かんざし予約ID");
            // Each pair stores whether a column exists: ColumnChk asks the local database and
            // ColumnChkWeb asks the Web database. The results are cached in p_ClmChk_ members so
            // that later code can skip features whose columns are absent. KariGet reads the
            // 売上テーブル_仮 flags, and Redisplay_YoyakuToroku reads the 予約登録_画面情報 家族情報 flag.
            p_ClmChk_Web_予約テーブル_かんざし予約ID = Classes.Global.ColumnChkWeb("予約テーブル", "かんざし予約ID");
            //-------------------------------------------------
            // かんざしログID 追加チェック
            p_ClmChk_予約テーブル_かんざしログID = Classes.Global.ColumnChk("予約テーブル", "かんざしログID");
            p_ClmChk_Web_予約テーブル_かんざしログID = Classes.Global.ColumnChkWeb("予約テーブル", "かんざしログID");
            //-------------------------------------------------
            // 性別 追加チェック
            p_ClmChk_予約テーブル_性別 = Classes.Global.ColumnChk("予約テーブル", "性別");
            p_ClmChk_予約テーブル_Web_性別 = Classes.Global.ColumnChkWeb("予約テーブル", "性別");
            //-------------------------------------------------
            // 男女指名 追加チェック
            p_ClmChk_予約テーブル_男女指名 = Classes.Global.ColumnChk("予約テーブル", "男女指名");
            p_ClmChk_予約テーブル_Web_男女指名 = Classes.Global.ColumnChkWeb("予約テーブル", "男女指名");
            //-------------------------------------------------
            // 予約施術 追加チェック
            p_ClmChk_予約テーブル_予約施術 = Classes.Global.ColumnChk("予約テーブル", "予約施術");
            p_ClmChk_予約テーブル_Web_予約施術 = Classes.Global.ColumnChkWeb("予約テーブル", "予約施術");
            //-------------------------------------------------
            // クーポン情報 追加チェック
            p_ClmChk_予約テーブル_クーポン情報 = Classes.Global.ColumnChk("予約テーブル", "クーポン情報");
            p_ClmChk_予約テーブル_Web_クーポン情報 = Classes.Global.ColumnChkWeb("予約テーブル", "クーポン情報");
            //-------------------------------------------------
            // asmobi会員登録FLG 追加チェック
            p_ClmChk_予約テーブル_asmobi会員登録FLG = Classes.Global.ColumnChk("予約テーブル", "asmobi会員登録FLG");
            p_ClmChk_予約テーブル_Web_asmobi会員登録FLG = Classes.Global.ColumnChkWeb("予約テーブル", "asmobi会員登録FLG");
            //-------------------------------------------------
            // WEB予約表示日時 追加チェック
            p_ClmChk_予約テーブル_WEB予約表示日時 = Classes.Global.ColumnChk("予約テーブル", "WEB予約表示日時");
            p_ClmChk_予約テーブル_Web_WEB予約表示日時 = Classes.Global.ColumnChkWeb("予約テーブル", "WEB予約表示日時");
            //-------------------------------------------------
            // 予約ID 追加チェック
            p_ClmChk_予約テーブル_予約ID = Classes.Global.ColumnChk("予約テーブル", "予約ID");
            p_ClmChk_予約テーブル_Web_予約ID = Classes.Global.ColumnChkWeb("予約テーブル", "予約ID");
            //-------------------------------------------------
            // 予約者ID 追加チェック
            p_ClmChk_予約テーブル_予約者ID = Classes.Global.ColumnChk("予約テーブル", "予約者ID");
            p_ClmChk_予約テーブル_Web_予約者ID = Classes.Global.ColumnChkWeb("予約テーブル", "予約者ID");
            //-------------------------------------------------
            // レッスンコード 追加チェック
            p_ClmChk_予約テーブル_レッスンコード = Classes.Global.ColumnChk("予約テーブル", "レッスンコード");
            p_ClmChk_予約テーブル_Web_レッスンコード = Classes.Global.ColumnChkWeb("予約テーブル", "レッスンコード");
            //-------------------------------------------------
            // 元予約コード 追加チェック
            p_ClmChk_予約テーブル_元予約コード = Classes.Global.ColumnChk("予約テーブル", "元予約コード");
            p_ClmChk_予約テーブル_Web_元予約コード = Classes.Global.ColumnChkWeb("予約テーブル", "元予約コード");
            //-------------------------------------------------
            // 予約施術1 追加チェック
            p_ClmChk_予約テーブル_予約施術1 = Classes.Global.ColumnChk("予約テーブル", "予約施術1");
            p_ClmChk_予約テーブル_Web_予約施術1 = Classes.Global.ColumnChkWeb("予約テーブル", "予約施術1");
            //-------------------------------------------------
            // 予約施術2 追加チェック
            p_ClmChk_予約テーブル_予約施術2 = Classes.Global.ColumnChk("予約テーブル", "予約施術2");
            p_ClmChk_予約テーブル_Web_予約施術2 = Classes.Global.ColumnChkWeb("予約テーブル", "予約施術2");
            //-------------------------------------------------
            // 予約施術3 追加チェック
            p_ClmChk_予約テーブル_予約施術3 = Classes.Global.ColumnChk("予約テーブル", "予約施術3");
            p_ClmChk_予約テーブル_Web_予約施術3 = Classes.Global.ColumnChkWeb("予約テーブル", "予約施術3");
            //-------------------------------------------------
            // 予約施術4 追加チェック
            p_ClmChk_予約テーブル_予約施術4 = Classes.Global.ColumnChk("予約テーブル", "予約施術4");
            p_ClmChk_予約テーブル_Web_予約施術4 = Classes.Global.ColumnChkWeb("予約テーブル", "予約施術4");
            //-------------------------------------------------
            // 予約施術5 追加チェック
            p_ClmChk_予約テーブル_予約施術5 = Classes.Global.ColumnChk("予約テーブル", "予約施術5");
            p_ClmChk_予約テーブル_Web_予約施術5 = Classes.Global.ColumnChkWeb("予約テーブル", "予約施術5");
            //-------------------------------------------------
            // Cloud区分 追加チェック
            if (Classes.Global.GetHensuData("90110") == "1")
            {
                p_ClmChk_予約テーブル_Cloud区分 = Classes.Global.ColumnChk("予約テーブル", "Cloud予約区分");
                // These four flags are refreshed only when setting 90110 is "1", the same gate
                // KariGet uses. Otherwise they keep their previous values. The flag named for
                // Cloud予約区分 on Cloud予約削除テーブル actually checks that table's 予約コード column.
                p_ClmChk_予約テーブル_Web_Cloud区分 = Classes.Global.ColumnChkWeb("予約テーブル", "Cloud予約区分");
                //-------------------------------------------------
                // Cloud予約削除テーブル
                p_ClmChk_Cloud予約削除テーブル_Web_Cloud予約区分 = Classes.Global.ColumnChkWeb("Cloud予約削除テーブル", "予約コード");
                //-------------------------------------------------
                // Cloud予約表示日時 追加チェック
                p_ClmChk_予約更新履歴テーブル_Web_Cloud予約表示日時 = Classes.Global.ColumnChkWeb("予約更新履歴テーブル", "Cloud予約表示日時");
                //-------------------------------------------------
                // 予約更新履歴テーブル 新予約コード 追加チェック
                p_ClmChk_予約更新履歴テーブル_Web_新予約コード = Classes.Global.ColumnChkWeb("予約更新履歴テーブル", "新予約コード");
            }
            // 売上テーブル_仮 ----------------------------------
            // 更新日時 追加チェック
            p_ClmChk_売上テーブル_仮_更新日時 = Classes.Global.ColumnChk("売上テーブル_仮", "更新日時");
            // The Web checks for both provisional sales tables look at the 店舗コード column. KariGet
            // returns without syncing unless these two flags and the local 更新日時 flag are all true.
            p_ClmChk_Web_売上テーブル_仮 = Classes.Global.ColumnChkWeb("売上テーブル_仮", "店舗コード");
            p_ClmChk_Web_売上明細テーブル_仮 = Classes.Global.ColumnChkWeb("売上明細テーブル_仮", "店舗コード");
            //-------------------------------------------------
            // 予約テーブル -------------------------------------
            // 早予約FLG 追加チェック
            p_ClmChk_予約テーブル_早予約FLG = Classes.Global.ColumnChk("予約テーブル", "早予約FLG");
            p_ClmChk_Web_予約テーブル_早予約FLG = Classes.Global.ColumnChkWeb("予約テーブル", "早予約FLG");
            //-------------------------------------------------
            // 予約テーブル -------------------------------------
            // 家族情報 追加チェック
            p_ClmChk_予約テーブル_家族情報 = Classes.Global.ColumnChk("予約テーブル", "家族情報");
            // 家族情報 is checked in three local tables, plus 主_家族情報 in 予約登録_画面情報.
            // Redisplay_YoyakuToroku passes the family value to the entry form only when that last
            // flag is true.
            p_ClmChk_予約更新履歴テーブル_家族情報 = Classes.Global.ColumnChk("予約更新履歴テーブル", "家族情報");
            p_ClmChk_予約キャンセルテーブル_家族情報 = Classes.Global.ColumnChk("予約キャンセルテーブル", "家族情報");
            p_ClmChk_予約登録_画面情報_家族情報 = Classes.Global.ColumnChk("予約登録_画面情報", "主_家族情報");
            //-------------------------------------------------
            // 予約キャンセルテーブル ---------------------------
            // キャンセルコメント 追加チェック
            p_ClmChk_予約キャンセルテーブル_キャンセルコメント = Classes.Global.ColumnChk("予約キャンセルテーブル", "キャンセルコメント");
            p_ClmChk_Web_WEB予約削除テーブル_キャンセルコメント = Classes.Global.ColumnChkWeb("WEB予約削除テーブル", "キャンセルコメント");
            //-------------------------------------------------
            //予約登録_画面情報 追加チェック
            if (!Classes.Global.ColumnChk("予約登録_画面情報", "PC名"))
            {
                // A missing PC名 column in 予約登録_画面情報 is taken to mean the table itself is absent,
                // and the table is created with the layout below. Its column names match the keys
                // Redisplay_YoyakuToroku reads from the row that GetConfigData returns, such as
                // 予約FLG, 予約日 and the 主_ fields.
                StringBuilder sb = new StringBuilder();
                sb = new StringBuilder();
                sb.Append(@"
CREATE TABLE
    [予約登録_画面情報] 
(
    PC名                      VARCHAR(30),
    予約FLG	                  VARCHAR(1),
    タブ番号                  VARCHAR(1),
    予約コード                VARCHAR(12),
    顧客コード                VARCHAR(10),
    顧客名                    VARCHAR(32),
    付箋_色                   VARCHAR(2),
    付箋_内容                 TEXT,
    カナ名                    VARCHAR(20),
    電話番号                  VARCHAR(15),
    紹介者コード              VARCHAR(10),
    紹介者名                  VARCHAR(32),
    誕生年                    VARCHAR(4),
    誕生月                    VARCHAR(2),
    誕生日                    VARCHAR(2),
    性別                      VARCHAR(1),
    来店動機コード            VARCHAR(2),
    受付者コード              VARCHAR(18),
    早割                      VARCHAR(1),
    お直し                    VARCHAR(1),
    予約日                    VARCHAR(10),
    主_担当者コード           VARCHAR(18),
    主_予約時間_時            VARCHAR(2),
    主_予約時間_分            VARCHAR(2),
    主_予約技術コード         TEXT,
    主_分数                   VARCHAR(3),
    主_男女希望               VARCHAR(1),
    主_椅子コード             VARCHAR(2),
    主_家族情報               VARCHAR(1),
    施術明細_コード           TEXT,
    施術明細_行No             TEXT,
    施術明細_数量	          TEXT,
    施術明細_単価	          TEXT,
    施術明細_セットコード	  TEXT,
    施術明細_セットコード番号 TEXT,
    施術明細_金額             TEXT,
    予約有無                  VARCHAR(1),
    指名有無                  VARCHAR(1),
    サブ1_担当者コード        VARCHAR(18),
    サブ1_予約時間_時         VARCHAR(2),
    サブ1_予約時間_分         VARCHAR(2),
    サブ1_予約技術コード      TEXT,
    サブ1_分数                VARCHAR(3),
    サブ1_男女希望            VARCHAR(1),
    サブ1_椅子コード          VARCHAR(2),
    サブ1_家族情報            VARCHAR(1),
    サブ2_担当者コード        VARCHAR(18),
    サブ2_予約時間_時         VARCHAR(2),
    サブ2_予約時間_分         VARCHAR(2),
    サブ2_予約技術コード      TEXT,
    サブ2_分数                VARCHAR(3),
    サブ2_男女希望            VARCHAR(1),
    サブ2_椅子コード          VARCHAR(2),
    サブ2_家族情報            VARCHAR(1),
    サブ3_担当者コード        VARCHAR(18),
    サブ3_予約時間_時         VARCHAR(2),
    サブ3_予約時間_分         VARCHAR(2),
    サブ3_予約技術コード      TEXT,
    サブ3_分数                VARCHAR(3),
    サブ3_男女希望            VARCHAR(1),
    サブ3_椅子コード          VARCHAR(2),
    サブ3_家族情報            VARCHAR(1),
    サブ4_担当者コード        VARCHAR(18),
    サブ4_予約時間_時         VARCHAR(2),
    サブ4_予約時間_分         VARCHAR(2),
    サブ4_予約技術コード      TEXT,
    サブ4_分数                VARCHAR(3),
    サブ4_男女希望            VARCHAR(1),
    サブ4_椅子コード          VARCHAR(2),
    サブ4_家族情報            VARCHAR(1),
    サブ5_担当者コード	      VARCHAR(18),
    サブ5_予約時間_時         VARCHAR(2),
    サブ5_予約時間_分         VARCHAR(2),
    サブ5_予約技術コード      TEXT,
    サブ5_分数                VARCHAR(3),
    サブ5_男女希望            VARCHAR(1),
    サブ5_椅子コード          VARCHAR(2),
    サブ5_家族情報            VARCHAR(1),
    来店                      VARCHAR(1),
    来店時間_時               VARCHAR(2),
    来店時間_分               VARCHAR(2),
    新規既存                  VARCHAR(1),
    初来店日_年               VARCHAR(4),
    初来店日_月               VARCHAR(2),
    初来店日_日               VARCHAR(2),
    メモ                      VARCHAR(4000),
    コメント                  VARCHAR(255),
    変更FLG                   VARCHAR(1)
)
");
                // The DDL takes no parameters, so no parameter list is passed.
                Utility.UpdateSQL(sb, null);
            }
        }

        /// <summary>
        /// 予約登録画面を再表示
        /// </summary>
        private void Redisplay_YoyakuToroku()
        {
            // isRaiten is set before the INI key is read, so it is true even on the path that only
            // resets the config.
            isRaiten = true;

            // Reads YoyakuTourokuDispCode from the INIT section of Astaff2.ini in g_IniFilePath
            // into a 256-character buffer, with an empty string as the default.
            StringBuilder sbIni = new StringBuilder(256);
            Utility.GetPrivateProfileString("INIT", "YoyakuTourokuDispCode", "", sbIni, sbIni.Capacity, GarvaRo.Classes.Global.g_IniFilePath + "Astaff2.ini");
            if (sbIni.ToString() != "")
            {
                // The key is cleared before the form is built, so one written value reopens the
                // entry form at most once.
                Utility.WritePrivateProfileString("INIT", "YoyakuTourokuDispCode", "", GarvaRo.Classes.Global.g_IniFilePath + "Astaff2.ini");

                // ユーザ情報取得(画面に表示した情報を取得する為、メインユーザ情報をベースに上書きして利用する)
                DataRow dr = GetConfigData();

                // The form is reopened only when the config row exists and its 予約FLG is "1".
                if (dr != null && dr["予約FLG"].ToString() == "1")
                {
                    // 登録画面を表示
                    if (fm予約登録 != null && !fm予約登録.IsDisposed) fm予約登録.Dispose();
                    // A 予約コード of "dummy" in the saved row is passed to the form as an empty code.
                    if (dr["予約コード"].ToString() == "dummy") dr["予約コード"] = "";
                    // The form is rebuilt unless the previous instance's p_EnumRet is フロント会計.
                    if (fm予約登録 == null || fm予約登録.p_EnumRet != Forms.enumReturn.フロント会計)
                    {
                        string strKazokuKubun = "";
                        if (p_ClmChk_予約登録_画面情報_家族情報)
                        {
                            strKazokuKubun = dr["主_家族情報"].ToString();
                        }
                        // The time argument joins the saved hour and minute with a colon, so "10"
                        // and "30" become "10:30". The family value is sent only when the 主_家族情報
                        // column was found by ClmChk_All, and is empty otherwise.
                        fm予約登録 = new Forms.fm_予約登録(dr["予約日"].ToString(), dr["主_予約時間_時"].ToString() + ":" + dr["主_予約時間_分"].ToString(), dr["予約コード"].ToString(), dr["顧客コード"].ToString(), dr["主_担当者コード"].ToString(), dr["主_椅子コード"].ToString(), "", strKazokuKubun, false, "");
                        // fm_予約登録_FormClosing is attached before the form is shown, so closing it
                        // always reaches this control's handler.
                        fm予約登録.FormClosing += new FormClosingEventHandler(fm_予約登録_FormClosing);

                        // 左端まで到達している時、更に左にウィンドウを表示しようとしている場合
                        if (PointToClient(Cursor.Position).X < fm予約登録.Width)
                            fm予約登録.Left = Screen.PrimaryScreen.WorkingArea.Width - fm予約登録.Width;

                        // フォームを表示
                        fm予約登録.Show(this);
                        // When the cursor's X within this control is less than the form width, the
                        // form has already been moved to the right edge of the primary screen's
                        // working area. It is shown modeless with this control as owner,
                        // activated, and focus goes to txtCusCode.
                        fm予約登録.Activate();
                        fm予約登録.txtCusCode.Select();
                    }
                }
            }
            else
            {
                // With no value in the INI key, no form is reopened and only ConfigReset_予約表 runs.
                Classes.Global.ConfigReset_予約表();
            }
        }

        /// <summary>
        /// 仮売データを本部側とWeb店側で同期する
        /// </summary>
        public void KariGet()
        {
            // Any exception is written with ErrLog and swallowed. Rows synced before the failure
            // stay synced, and the rest wait for the next call.
            try
            {
                StringBuilder sb = new StringBuilder();
                List<SqlParameter> lstSqlParam = new List<SqlParameter>();
                DataTable dt = new DataTable();
                //-------------------------------------------------
                // Web予約の受信機能使用フラグを取得(0:使用しない　1:使用する)
                if (GarvaRo.Classes.Global.GetHensuData("90110") != "1")
                {
                    // Setting 90110 must be "1"; otherwise there is no Web side to sync with.
                    return;
                }

                //-------------------------------------------------
                // Web予約サーバへネットワーク接続確認
                if (NetworkConnectCheck() == false)
                {
                    // The sync stops quietly if the Web server cannot be reached, leaving every
                    // 更新日時 untouched for a later attempt.
                    return;
                }
                //-------------------------------------------------
                // 売上テーブル_仮の「更新日時」・「店舗コード」が存在しないときは処理を行わない
                if (!p_ClmChk_売上テーブル_仮_更新日時)
                {
                    // These flags are set by ClmChk_All. The sync depends on 更新日時 and 店舗コード
                    // existing in the tables involved.
                    return;
                }
                if (!p_ClmChk_Web_売上テーブル_仮)
                {
                    return;
                }
                if (!p_ClmChk_Web_売上明細テーブル_仮)
                {
                    return;
                }

                //===============================================
                // 売上テーブル_仮の仮売のWEB店側への反映
                //===============================================

                //-------------------------------------------------
                // 更新日時のある売上テーブル_仮を伝票コードの新しい順に最大5件反映
                sb = new StringBuilder();
                lstSqlParam = new List<SqlParameter>();
                dt = new DataTable();
                // First pass, local to Web: at most five local rows with a pending 更新日時 are taken,
                // highest 伝票コード first. Any others wait for later calls.
                sb.Append(@"
SELECT
    Top 5
    伝票コード,
    予約コード, 
    更新日時
FROM
    売上テーブル_仮
WHERE 
    更新日時 IS NOT NULL
order by
    伝票コード desc
");
                Utility.SelectSQL(sb, dt, lstSqlParam);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string strDenCode = dt.Rows[i]["伝票コード"].ToString();
                    string strYoyaCode = dt.Rows[i]["予約コード"].ToString();
                    string strKariDate = dt.Rows[i]["更新日時"].ToString();

                    //-------------------------------------------------
                    // Web店側の仮売を、本部Ａｓでの仮売の値で洗い替える
                    DataTable dtWeb = new DataTable();
                    lstSqlParam = new List<SqlParameter>();
                    sb = new StringBuilder();
                    // The Web row is looked up by this shop's code and the reservation code,
                    // because the Web table holds rows for more than one shop.
                    sb.Append(" SELECT 更新日時 FROM 売上テーブル_仮 WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード ");
                    lstSqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Classes.Global.g_ShopCode));
                    lstSqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), strYoyaCode));
                    Utility.SelectSQL_WEB(sb, dtWeb, lstSqlParam);
                    // If the Web side has no row, or a row without 更新日時, the local values are
                    // copied over without comparing dates. Here DelKariTbl gets true alongside the
                    // _Web insert calls, whereas the second pass passes false alongside the local
                    // inserts.
                    if (dtWeb.Rows.Count == 0 || dtWeb.Rows[0]["更新日時"].ToString() == "")
                    {
                        Classes.Global.DelKariTbl(strYoyaCode, true);
                        Classes.Global.InsKariTbl_Web(strYoyaCode);
                        Classes.Global.InsKariMeiTbl_Web(strYoyaCode);
                    }
                    else
                    {
                        DateTime dt売_Ａｓ = DateTime.Parse(strKariDate);
                        DateTime dt売_Ｗｅｂ = DateTime.Parse(dtWeb.Rows[0]["更新日時"].ToString());
                        // Only a strictly newer local time overwrites the Web row. For example,
                        // local 10:05 against Web 10:00 copies; an equal time or Web 10:10 copies
                        // nothing.
                        if (dt売_Ａｓ > dt売_Ｗｅｂ)
                        {
                            Classes.Global.DelKariTbl(strYoyaCode, true);
                            Classes.Global.InsKariTbl_Web(strYoyaCode);
                            Classes.Global.InsKariMeiTbl_Web(strYoyaCode);
                        }
                    }

                    //-------------------------------------------------
                    // 本部Ａｓ側の更新日時をNULLにして仮売を終わらせる
                    lstSqlParam = new List<SqlParameter>();
                    sb = new StringBuilder();
                    // The local 更新日時 is cleared for every row with this reservation code, whether
                    // or not anything was copied, so the row is not picked up again.
                    sb.Append(" UPDATE 売上テーブル_仮 SET 更新日時 = NULL WHERE 予約コード = @予約コード ");
                    lstSqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), strYoyaCode));
                    Utility.UpdateSQL(sb, lstSqlParam);
                }
                //======================================================
                // Web店側の売上テーブル_仮の仮売を本部Ａｓに反映
                //======================================================
                
                //-------------------------------------------------
                // 自店舗の更新日時のある売上テーブル_仮を反映
                lstSqlParam = new List<SqlParameter>();
                sb = new StringBuilder();
                dt = new DataTable();
                // Second pass, Web to local: every Web row for this shop with a pending 更新日時 is
                // taken, with no five-row limit.
                sb.Append(@"
SELECT
    伝票コード, 
    予約コード,
    更新日時
FROM
    売上テーブル_仮
WHERE 
    店舗コード = @店舗コード AND 
    更新日時 IS NOT NULL
");
                lstSqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Classes.Global.g_ShopCode));
                Utility.SelectSQL_WEB(sb, dt, lstSqlParam);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string strDenCode = dt.Rows[i]["伝票コード"].ToString();
                    string strYoyaCode = dt.Rows[i]["予約コード"].ToString();
                    string strWebDate = dt.Rows[i]["更新日時"].ToString();

                    //-------------------------------------------------
                    // 本部Ａｓの仮売を、Web店側の仮売の値で洗い替える
                    DataTable dtAs = new DataTable();
                    lstSqlParam = new List<SqlParameter>();
                    sb = new StringBuilder();
                    sb.Append(" SELECT 更新日時 FROM 売上テーブル_仮 WITH(NOLOCK) WHERE 予約コード = @予約コード ");
                    lstSqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), strYoyaCode));
                    // The first pass has already set local 更新日時 to NULL for the reservations it
                    // handled. Any of those that still has a Web 更新日時 here therefore takes the
                    // copy branch below without a date comparison.
                    Utility.SelectSQL(sb, dtAs, lstSqlParam);
                    if (dtAs.Rows.Count == 0 || dtAs.Rows[0]["更新日時"].ToString() == "")
                    {
                        Classes.Global.DelKariTbl(strYoyaCode, false);
                        Classes.Global.InsKariTbl(strYoyaCode);
                        Classes.Global.InsKariMeiTbl(strYoyaCode);
                    }
                    else
                    {
                        DateTime dt売_Ｗｅｂ = DateTime.Parse(strWebDate);
                        DateTime dt売_Ａｓ = DateTime.Parse(dtAs.Rows[0]["更新日時"].ToString());
                        // Only a strictly newer Web time overwrites the local row. An equal time
                        // keeps the local values, but the Web date is still cleared below.
                        if (dt売_Ｗｅｂ > dt売_Ａｓ)
                        {
                            Classes.Global.DelKariTbl(strYoyaCode, false);
                            Classes.Global.InsKariTbl(strYoyaCode);
                            Classes.Global.InsKariMeiTbl(strYoyaCode);
                        }
                    }
                    //-------------------------------------------------
                    // Ｗｅｂ店側の更新日時をNULLにして仮売を終わらせる
                    lstSqlParam = new List<SqlParameter>();
                    sb = new StringBuilder();
                    // The Web 更新日時 is cleared per shop and reservation code, so this shop's
                    // handled rows are not synced again on the next call.
                    sb.Append(" UPDATE 売上テーブル_仮 SET 更新日時 = NULL WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード ");
                    lstSqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Classes.Global.g_ShopCode));
                    lstSqlParam.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), strYoyaCode));
                    Utility.UpdateSQL_WEB(sb, lstSqlParam);
                }
            }
            catch (Exception ex)
            {
                Utility.ErrLog(ex.ToString());
            }
        }
    }
}
