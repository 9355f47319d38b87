/*
 * Handles the search panel of the reservation list: it checks the date range, switches the status
 * filter and the WEB-related radio options on and off, and calls RedisplayList to rebuild the
 * grid. The chosen status is held only as panel colour, with ChangeContent painting one of the
 * five status panels HotPink and the rest white. The radio handlers fall back to the all-status
 * panel when none is HotPink. After each rebuild the optional _dirtyTracker is marked clean. The
 * code also reads single reservations from the database, opens the registration form when config
 * flags ask for it, and toggles the memo columns of the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Forms;
using GarvaRo.Classes;

namespace GarvaRo.UserControls
{
    public partial class uc_予約一覧 : uc_ベース用
    {
        #region イベント

        /// <summary>
        /// ヘルプ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void pic_help_Click(object sender, EventArgs e)
        {
            // The help dialog is modal, so focus moves back to the grid only after it closes; the
            // check skips reassigning ActiveControl when the grid already has it.
            Forms.fm_ヘルプ fm = new Forms.fm_ヘルプ("アイコン説明");
            fm.ShowDialog();
            if (this.ActiveControl != dgv_ReservationList)
                this.ActiveControl = dgv_ReservationList;
        }

        /// <summary>
        /// 検索ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Both labels must hold text before DateTime.Parse runs below, so an empty label stops
            // the search with a warning; otherwise the labels must hold parseable dates, since
            // Parse throws on anything else.
            if (lblReservationDate.Text == "" || lblReservationDateEnd.Text == "")
            {
                MessageBox.Show("日付が選択されていません。\r\n日付を選択してから検索を行ってください。", "予約一覧", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (DateTime.Parse(lblReservationDate.Text).AddMonths(6) < DateTime.Parse(lblReservationDateEnd.Text))
            {
                // Reached when the end lies more than six months after the start. AddMonths(6) on
                // the start gives the limit, so an end exactly six months on passes silently and
                // one day more asks. AddMonths clamps to the last day of a shorter month, so a
                // start on the 31st gets that month-end as its limit.
                DialogResult dr = MessageBox.Show("半年以上の期間を指定しての検索の場合は時間がかかることがありますがよろしいですか。", "予約一覧", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // Choosing No abandons the search without touching the list or the tracker.
                if (dr == System.Windows.Forms.DialogResult.No)
                    return;
            }
            // The tracker is marked clean only after RedisplayList returns; it may be null, so the
            // call is guarded.
            RedisplayList();
            if (_dirtyTracker != null)
            {
                _dirtyTracker.MarkAsClean();
            }

        }

        /// <summary>
        /// WEB未読ラジオボタンのチェック変化イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnUnreadWEB_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for a radio that loses its check and for one that gains
            // it, so the handler branches on the sender's new state.
            RadioButton rbtn = (RadioButton)sender;
            if (!(rbtn.Checked))
            {
                // On losing the check, only the day-basis and sub-staff radios are reset to their
                // defaults and re-enabled; the status buttons and date controls are re-enabled by
                // the rbtnOnlyWEB or rbtnAllReservation handler when that radio becomes checked.
                rbtnReservationDay.Checked = true;

                rbtnReservationDay.Enabled = true;
                rbtnReceptionDay.Enabled = true;
                rbtnDispSub.Checked = true;
                rbtnDispSub.Enabled = true;
                rbtnUndispSub.Enabled = true;

            }
            else
            {
                // Checked: every status filter is blanked and disabled. An empty name makes
                // SetBitmap remove the button image, and whitening all five panels drops the
                // HotPink selection, which the other radio handlers later restore to the
                // all-status panel.
                pnlAllCom.BackColor = Color.White;
                lblFrom.ForeColor = Color.Gray;
                SetBitmap(btnAllCom, "");
                btnAllCom.Enabled = false;

                pnlNotCom.BackColor = Color.White;
                SetBitmap(btnNotCom, "");
                btnNotCom.Enabled = false;

                pnlNowCom.BackColor = Color.White;
                SetBitmap(btnNowCom, "");
                btnNowCom.Enabled = false;

                pnlTemporary.BackColor = Color.White;
                SetBitmap(btnTemporary, "");
                btnTemporary.Enabled = false;

                pnlEndCom.BackColor = Color.White;
                SetBitmap(btnEndCom, "");
                btnEndCom.Enabled = false;

                // The date range keeps its label text but is greyed, and the buttons that change
                // it are disabled.
                btnDate.Enabled = false;
                btnDateEnd.Enabled = false;
                lblReservationDate.ForeColor = Color.Gray;
                lblReservationDateEnd.ForeColor = Color.Gray;
                btnPrevDate.Enabled = false;
                btnFrontDate.Enabled = false;
                btnNextDate.Enabled = false;

                // Unchecking these radios raises their own CheckedChanged handlers, which only
                // move focus to the grid.
                rbtnReservationDay.Checked = false;
                rbtnReservationDay.Enabled = false;
                rbtnReceptionDay.Checked = false;
                rbtnReceptionDay.Enabled = false;
                rbtnDispSub.Checked = false;
                rbtnDispSub.Enabled = false;
                rbtnUndispSub.Checked = false;
                rbtnUndispSub.Enabled = false;

                btnTimeClear.Enabled = false;

                // ChangeConditionWEB receives the radio that changed and runs after all control
                // states above are set.
                ChangeConditionWEB(sender);
            }
        }

        /// <summary>
        /// WEBのみラジオボタンのチェック変化イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnOnlyWEB_CheckedChanged(object sender, EventArgs e)
        {
            // Does nothing for the radio that is losing its check; the work is done once, for the
            // radio that gains it.
            RadioButton rbtn = (RadioButton)sender;
            if (!(rbtn.Checked))
            {
                return;
            }
            // When no status panel is HotPink, as after the unread-WEB branch whitened them all,
            // the all-status panel is selected; an existing selection is kept as it is.
            if (pnlAllCom.BackColor != Color.HotPink &&
                pnlEndCom.BackColor != Color.HotPink &&
                pnlNotCom.BackColor != Color.HotPink &&
                pnlNowCom.BackColor != Color.HotPink &&
                pnlTemporary.BackColor != Color.HotPink)
                pnlAllCom.BackColor = Color.HotPink;

            lblFrom.ForeColor = Color.Black;
            // Each status button gets its gradient image back and is enabled, undoing the
            // unread-WEB branch.
            SetBitmap(btnAllCom, "btnAllCom");
            btnAllCom.Enabled = true;
            SetBitmap(btnNotCom, "btnNotCom");
            btnNotCom.Enabled = true;
            SetBitmap(btnNowCom, "btnNowCom");
            btnNowCom.Enabled = true;
            SetBitmap(btnTemporary, "btnTemporary");
            btnTemporary.Enabled = true;
            SetBitmap(btnEndCom, "btnEndCom");
            btnEndCom.Enabled = true;

            // Re-enables the date range, its buttons and the day-basis and sub-staff radios; their
            // checked state is left unchanged.
            btnDate.Enabled = true;
            btnDateEnd.Enabled = true;
            lblReservationDate.ForeColor = Color.Black;
            lblReservationDateEnd.ForeColor = Color.Black;
            btnPrevDate.Enabled = true;
            btnFrontDate.Enabled = true;
            btnNextDate.Enabled = true;

            rbtnReservationDay.Enabled = true;
            rbtnReceptionDay.Enabled = true;
            rbtnDispSub.Enabled = true;
            rbtnUndispSub.Enabled = true;

            btnTimeClear.Enabled = true;

            ChangeConditionWEB(sender);
        }

        /// <summary>
        /// 予約すべてチェック変化イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void rbtnAllReservation_CheckedChanged(object sender, EventArgs e)
        {
            // Same steps as rbtnOnlyWEB_CheckedChanged; only the radio that gains the check does
            // any work.
            RadioButton rbtn = (RadioButton)sender;

            if (!(rbtn.Checked))
            {
                return;
            }
            // Falls back to the all-status panel only when none of the five panels is HotPink.
            if (pnlAllCom.BackColor != Color.HotPink &&
                pnlEndCom.BackColor != Color.HotPink &&
                pnlNotCom.BackColor != Color.HotPink &&
                pnlNowCom.BackColor != Color.HotPink &&
                pnlTemporary.BackColor != Color.HotPink)
                pnlAllCom.BackColor = Color.HotPink;

            lblFrom.ForeColor = Color.Black;
            SetBitmap(btnAllCom, "btnAllCom");
            btnAllCom.Enabled = true;
            SetBitmap(btnNotCom, "btnNotCom");
            btnNotCom.Enabled = true;
            SetBitmap(btnNowCom, "btnNowCom");
            btnNowCom.Enabled = true;
            SetBitmap(btnTemporary, "btnTemporary");
            btnTemporary.Enabled = true;
            SetBitmap(btnEndCom, "btnEndCom");
            btnEndCom.Enabled = true;

            btnDate.Enabled = true;
            btnDateEnd.Enabled = true;
            lblReservationDate.ForeColor = Color.Black;
            lblReservationDateEnd.ForeColor = Color.Black;
            btnPrevDate.Enabled = true;
            btnFrontDate.Enabled = true;
            btnNextDate.Enabled = true;

            rbtnReservationDay.Enabled = true;
            rbtnReceptionDay.Enabled = true;
            rbtnDispSub.Enabled = true;
            rbtnUndispSub.Enabled = true;

            btnTimeClear.Enabled = true;

            ChangeConditionWEB(sender);
        }

        /// <summary>
        /// 未完了ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void btnNotCom_Click(object sender, EventArgs e)
        {
            // FLG is true, so the list is rebuilt right after the panel colours change.
            ChangeContent(btnNotCom, true);
        }

        /// <summary>
        /// Paints the panel of the given button HotPink and the other four white, so the colours
        /// mark one selected status; a name outside the five cases leaves all colours unchanged.
        /// Refresh redraws at once, so the new selection shows before any rebuild. The tracker is
        /// marked clean after repainting and again after RedisplayList when FLG is true.
        /// </summary>
        private void ChangeContent(Button btn, bool FLG)
        {

            switch (btn.Name)
            {
                case "btnNotCom":
                    pnlNotCom.BackColor = Color.HotPink;
                    pnlNowCom.BackColor = Color.White;
                    pnlTemporary.BackColor = Color.White;
                    pnlEndCom.BackColor = Color.White;
                    pnlAllCom.BackColor = Color.White;
                    break;
                case "btnNowCom":
                    pnlNowCom.BackColor = Color.HotPink;
                    pnlNotCom.BackColor = Color.White;
                    pnlTemporary.BackColor = Color.White;
                    pnlEndCom.BackColor = Color.White;
                    pnlAllCom.BackColor = Color.White;
                    break;
                case "btnTemporary":
                    pnlTemporary.BackColor = Color.HotPink;
                    pnlNotCom.BackColor = Color.White;
                    pnlNowCom.BackColor = Color.White;
                    pnlEndCom.BackColor = Color.White;
                    pnlAllCom.BackColor = Color.White;
                    break;
                case "btnEndCom":
                    pnlEndCom.BackColor = Color.HotPink;
                    pnlNotCom.BackColor = Color.White;
                    pnlNowCom.BackColor = Color.White;
                    pnlTemporary.BackColor = Color.White;
                    pnlAllCom.BackColor = Color.White;
                    break;
                case "btnAllCom":
                    pnlAllCom.BackColor = Color.HotPink;
                    pnlNotCom.BackColor = Color.White;
                    pnlNowCom.BackColor = Color.White;
                    pnlTemporary.BackColor = Color.White;
                    pnlEndCom.BackColor = Color.White;
                    break;
                default:
                    break;
            }

            //画面を再描画
            this.Refresh();

            if (_dirtyTracker != null)
            {
                _dirtyTracker.MarkAsClean();
            }

            // Every caller in this file passes true; with false only the colours and the tracker
            // change.
            if (FLG == true)
            {
                RedisplayList();
                if (_dirtyTracker != null)
                {
                    _dirtyTracker.MarkAsClean();
                }
            }
        }

        /// <summary>
        /// ボタンの画像を指定
        /// </summary>
        /// <param name="btn">ボタン</param>
        private void SetBitmap(Button btn, String btnName)
        {
            // The canvas is one pixel wider and two taller than the button, so an 80×30 button
            // gets an 81×32 bitmap, and the gradient fills all of it.
            Bitmap canvas = new Bitmap(btn.Width + 1, btn.Height + 2);
            Graphics g = Graphics.FromImage(canvas);
            LinearGradientBrush gb = new LinearGradientBrush(g.VisibleClipBounds,
                                    Color.White, Color.Gainsboro,
                                    LinearGradientMode.Vertical);
            // Picks the gradient colours by button name; btnEndCom, btnAllCom and the default use
            // equal start and end colours, which gives a flat fill.
            switch (btnName)
            {
                case "btnNotCom":
                    gb = new LinearGradientBrush(g.VisibleClipBounds,
                                        Color.White, Color.Gainsboro,
                                        LinearGradientMode.Vertical);
                    break;
                case "btnNowCom":
                    gb = new LinearGradientBrush(g.VisibleClipBounds,
                                        Color.Azure, Color.LightSkyBlue,
                                        LinearGradientMode.Vertical);
                    break;
                case "btnTemporary":
                    gb = new LinearGradientBrush(g.VisibleClipBounds,
                                        Color.NavajoWhite, Color.SandyBrown,
                                        LinearGradientMode.Vertical);
                    break;
                case "btnEndCom":
                    gb = new LinearGradientBrush(g.VisibleClipBounds,
                                        Color.Silver, Color.Silver,
                                        LinearGradientMode.Vertical);
                    break;
                case "btnAllCom":
                    gb = new LinearGradientBrush(g.VisibleClipBounds,
                                        Color.White, Color.White,
                                        LinearGradientMode.Vertical);
                    break;
                default:
                    gb = new LinearGradientBrush(g.VisibleClipBounds,
                                        Color.White, Color.White,
                                        LinearGradientMode.Vertical);
                    break;
            }

            // The brush and Graphics are released once the fill is done; the bitmap stays alive as
            // the button image.
            g.FillRectangle(gb, g.VisibleClipBounds);
            gb.Dispose();
            g.Dispose();
            // An empty name discards the painted canvas and removes the image; the unread-WEB
            // branch uses this to blank the status buttons.
            if (btnName == "")
            {
                btn.Image = null;
            }
            else
            {
                btn.Image = canvas;
            }
        }

        /// <summary>
        /// 未取込ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void btnNowCom_Click(object sender, EventArgs e)
        {
            ChangeContent(btnNowCom, true);
        }

        /// <summary>
        /// 一次ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void btnTemporary_Click(object sender, EventArgs e)
        {
            ChangeContent(btnTemporary, true);
        }

        /// <summary>
        /// 本取込ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void btnEndCom_Click(object sender, EventArgs e)
        {
            ChangeContent(btnEndCom, true);
        }

        /// <summary>
        /// すべてボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void btnAllCom_Click(object sender, EventArgs e)
        {
            ChangeContent(btnAllCom, true);
        }

        /// <summary>
        /// 予約テーブルから対象の内容を取得する
        /// </summary>
        /// <param name="ReservationCode">予約コード</param>
        /// <returns>Reservation</returns>
        private Reservation GetReservationData(string ReservationCode)
        {
            // Reads one reservation by code and copies its columns into a Reservation, formatting
            // date and time as text.
            Reservation pReservation = new Reservation();

            // DB access
            StringBuilder sqlstr = new StringBuilder();
            List<SqlParameter> prams = new List<SqlParameter>();
            // WITH(NOLOCK) lets SQL Server return the row without waiting for locks, so
            // uncommitted data may be read.
            sqlstr.Append(@"
SELECT
        予約コード,
        顧客コード,
        顧客名,
        予約日,
        予約時間,
        技術者コード,
        技術者コード_sub,
        技術者コード_sub2,
        技術者コード_sub3,
        技術者コード_sub4,
        技術者コード_sub5,
        WEB予約表示日時,
        WEB予約区分,
        椅子コード,
        椅子コード_sub,
        椅子コード_sub2,
        椅子コード_sub3,
        椅子コード_sub4,
        椅子コード_sub5
    from
        予約テーブル WITH(NOLOCK)
    where
        予約コード = @予約コード
                        ");

            // The code is bound as a VarChar parameter instead of being placed in the SQL text.
            prams.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), ReservationCode));

            DataTable dt = new DataTable();
            Utility.SelectSQL(sqlstr, dt, prams);

            // The code must match a row: only the first row is read, and on an empty table Rows[0]
            // throws.
            pReservation.ReservationCode = dt.Rows[0]["予約コード"].ToString();
            pReservation.CustomerCode = dt.Rows[0]["顧客コード"].ToString();
            pReservation.CustomerName = dt.Rows[0]["顧客名"].ToString();
            // Date and time go through DateTime.Parse of the column text and are then
            // re-formatted, so 予約日 and 予約時間 must be non-NULL. In yyyy/MM/dd the slash becomes the
            // culture's date separator, and HH:mm is 24-hour.
            pReservation.ReservationDate = DateTime.Parse(dt.Rows[0]["予約日"].ToString()).ToString("yyyy/MM/dd");
            pReservation.ReservationTime = DateTime.Parse(dt.Rows[0]["予約時間"].ToString()).ToString("HH:mm");
            // The other columns are copied as text, and a NULL becomes an empty string because
            // DBNull.ToString returns one; CheckDisp tests ReservationDispWEB against that empty
            // string.
            pReservation.ReservationStaffCode = dt.Rows[0]["技術者コード"].ToString();
            pReservation.ReservationSubCode1 = dt.Rows[0]["技術者コード_sub"].ToString();
            pReservation.ReservationSubCode2 = dt.Rows[0]["技術者コード_sub2"].ToString();
            pReservation.ReservationSubCode3 = dt.Rows[0]["技術者コード_sub3"].ToString();
            pReservation.ReservationSubCode4 = dt.Rows[0]["技術者コード_sub4"].ToString();
            pReservation.ReservationSubCode5 = dt.Rows[0]["技術者コード_sub5"].ToString();
            pReservation.ReservationDispWEB = dt.Rows[0]["WEB予約表示日時"].ToString();
            pReservation.ReservationKindWEB = dt.Rows[0]["WEB予約区分"].ToString();
            pReservation.ReservationChairCode = dt.Rows[0]["椅子コード"].ToString();
            pReservation.ReservationChairCode1 = dt.Rows[0]["椅子コード_sub"].ToString();
            pReservation.ReservationChairCode2 = dt.Rows[0]["椅子コード_sub2"].ToString();
            pReservation.ReservationChairCode3 = dt.Rows[0]["椅子コード_sub3"].ToString();
            pReservation.ReservationChairCode4 = dt.Rows[0]["椅子コード_sub4"].ToString();
            pReservation.ReservationChairCode5 = dt.Rows[0]["椅子コード_sub5"].ToString();

            return pReservation;

        }

        /// <summary>
        /// 取消ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Resets the range to a single day, with Global.ReservationDate at both ends, and
            // clears the time range and the staff filter, including the p_StaffCode behind the
            // label.
            lblReservationDate.Text = Global.ReservationDate;
            lblReservationDateEnd.Text = Global.ReservationDate;

            lblReservationStart.Text = "";
            lblReservationEnd.Text = "";

            lblStaffName.Text = "";
            p_StaffCode = "";

            // Puts the day-basis, change-type, WEB kind and sub-staff controls back to their first
            // choices.
            rbtnReservationDay.Checked = true;
            rbtnResevationChange.Checked = true;
            cmbKindWEB.SelectedIndex = 0;

            rbtnDispSub.Checked = true;

            // Selects the all-status panel unless it already is; the setting check below may
            // replace this choice.
            if (pnlAllCom.BackColor != Color.HotPink)
            {
                pnlAllCom.BackColor = Color.HotPink;
                pnlNotCom.BackColor = Color.White;
                pnlNowCom.BackColor = Color.White;
                pnlTemporary.BackColor = Color.White;
                pnlEndCom.BackColor = Color.White;

            }
            // When the all-reservations radio has to be switched on, its handler re-enables the
            // filters; the list is then reloaded below as for any reset.
            if (!(this.rbtnAllReservation.Checked) && (!(this.rbtnCancel.Checked) || !(this.rbtnUnreadWEB.Checked)))
            {
                this.rbtnAllReservation.Checked = true;
            }
            // When setting 90276 is "1", the member number box is emptied and the btnNotCom panel
            // is selected instead of the all-status one.
            if (Global.GetHensuData("90276") == "1")
            {
                this.textMemberNo.Text = "";
                pnlNotCom.BackColor = Color.HotPink;
                pnlNowCom.BackColor = Color.White;
                pnlTemporary.BackColor = Color.White;
                pnlEndCom.BackColor = Color.White;
                pnlAllCom.BackColor = Color.White;
            }

            // The list is rebuilt once, after all conditions have been reset.
            RedisplayList();

            if (_dirtyTracker != null)
            {
                _dirtyTracker.MarkAsClean();
            }
            // Focus moves to the member number box only after the rebuild, and the tracker is
            // marked clean again after that move.
            if (Global.GetHensuData("90276") == "1")
            {
                this.ActiveControl = textMemberNo;
            }
            if (_dirtyTracker != null)
            {
                _dirtyTracker.MarkAsClean();
            }
        }

        /// <summary>
        /// サブ技術者取得(サブ担当者が入っているかチェックする)
        /// </summary>
        /// <param name="ReservationCode">予約コード</param>
        /// <param name="StaffCode">サブ判定コード</param>
        /// <returns>存在有無（true/false）</returns>
        private bool CheckSub(String ReservationCode, String StaffCode, bool CancelFLG)
        {
            // Counts rows whose 予約コード and 技術者コード match the arguments, in the cancel table when
            // CancelFLG is set and in the reservation table otherwise. Only the 技術者コード column is
            // compared, not the _sub columns.
            StringBuilder sqlstr = new StringBuilder();

            if (CancelFLG)
            {
                sqlstr.Append(@"
SELECT 
        count(*)
    from 
        予約キャンセルテーブル
    where 
        予約コード = @予約コード and
        技術者コード = @サブ判定コード
                        ");
            }
            else
            {
                sqlstr.Append(@"
SELECT 
        count(*)
    from 
        予約テーブル
    where 
        予約コード = @予約コード and
        技術者コード = @サブ判定コード
                        ");
            }

            DataTable dt = new DataTable();
            List<SqlParameter> prams = new List<SqlParameter>();
            prams.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), ReservationCode));
            prams.Add(Utility.SqlParameterCreate(new SqlParameter("サブ判定コード", SqlDbType.VarChar), StaffCode));
            Utility.SelectSQL(sqlstr, dt, prams);

            // count(*) yields one row, and a count above zero gives true; an empty result or a
            // zero count gives false.
            if (dt.Rows.Count > 0 && Convert.ToInt32(dt.Rows[0][0]) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 検索終了後に予約登録へ遷移
        /// </summary>
        private void CheckDisp()
        {
            // Both config values are read before they are cleared below; an unset ReservationCode
            // stays empty.
            String ReservationCode = "";
            if (Global.ReadConfig("ReservationCode", "") != "")
                ReservationCode = Global.ReadConfig("ReservationCode", "");
            if (Global.ReadConfig("Registration", "") == "1")
            {
                // The flags are cleared first, so one request opens the form at most once, even
                // when a later step stops early.
                Global.RewriteConfig("Registration", "");
                Global.RewriteConfig("ReservationCode", "");
                if (ReservationCode != "")
                {
                    // A non-empty name from MultiSelect2 is shown as the terminal that holds the
                    // reservation, and the form is not opened.
                    String TerminalName = Global.MultiSelect2(ReservationCode);
                    if (TerminalName != "")
                    {
                        MessageBox.Show("この予約は他のパソコンで操作中のため開けません。\r\nパソコン名：" + TerminalName + "\r\n他のパソコンの操作を終了させてから開いてください。", "予約一覧", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // チェック！
                if (Global.GetHensuData("90015") == "1")
                {
                    // With setting 90015 at "1", a code whose ninth character is "9" and whose WEB
                    // display field is empty asks before opening, with No as the default button.
                    // Substring(8, 1) needs a code of at least nine characters.
                    if (ReservationCode.Substring(8, 1) == "9")
                        if (GetReservationData(ReservationCode).ReservationDispWEB == "")
                        {
                            DialogResult dr = DialogResult.None;
                            dr = MessageBox.Show("未読の携帯またはパソコンから取られた予約です。予約登録画面を開きますか？\r\n(開くと既読になります。)", "予約一覧", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                            if (dr == DialogResult.No)
                                return;
                        }
                }

                //予約登録自動表示を行う。
                Reservation zReservation = new Reservation();
                // The reservation is read here even when the check above has already queried it,
                // so that path runs the query twice.
                zReservation = GetReservationData(ReservationCode);

                // Any earlier registration form is disposed before the field is replaced.
                if (fm予約登録 != null) fm予約登録.Dispose();
                // When uc_予約表.YoyakuTourokuReturn is "フロント会計", no form is opened, though the
                // earlier one has already been disposed.
                if (uc_予約表.YoyakuTourokuReturn != "フロント会計")
                {
                    // Opens the form modeless with this control as owner, places its right edge at
                    // the right of the primary screen's working area, and puts focus on the
                    // customer code box; its closing is handled by fm_予約登録_FormClosing.
                    fm予約登録 = new fm_予約登録(zReservation.ReservationDate, zReservation.ReservationTime, zReservation.ReservationCode, zReservation.CustomerCode, zReservation.ReservationStaffCode, zReservation.ReservationChairCode, "", "", false, "");
                    fm予約登録.FormClosing += new FormClosingEventHandler(fm_予約登録_FormClosing);
                    fm予約登録.Left = Screen.PrimaryScreen.WorkingArea.Width - fm予約登録.Width;
                    fm予約登録.Show(this);
                    fm予約登録.Activate();
                    fm予約登録.txtCusCode.Focus();
                }
            }
        }

        /// <summary>
        /// 予約日で移動
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void rbtnReservationDay_CheckedChanged(object sender, EventArgs e)
        {
            // Each filter radio and the WEB kind combo hands focus back to the grid after a
            // change, so the keyboard stays on the list; the check skips reassigning focus when
            // the grid already has it.
            if (this.ActiveControl != dgv_ReservationList)
                this.ActiveControl = dgv_ReservationList;
        }

        /// <summary>
        /// 受付日で移動
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void rbtnReceptionDay_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ActiveControl != dgv_ReservationList)
                this.ActiveControl = dgv_ReservationList;
        }

        /// <summary>
        /// サブ技術者表示移動
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void rbtnDispSub_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ActiveControl != dgv_ReservationList)
                this.ActiveControl = dgv_ReservationList;
        }

        /// <summary>
        /// サブ技術者非表示で移動
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void rbtnUndispSub_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ActiveControl != dgv_ReservationList)
                this.ActiveControl = dgv_ReservationList;
        }

        /// <summary>
        /// 変更・作成・完了済予約以外で移動
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void rbtnResevationChange_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ActiveControl != dgv_ReservationList)
                this.ActiveControl = dgv_ReservationList;
        }

        /// <summary>
        /// 変更・作成・完了済予約のみ取消含め移動
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void rbtnCancel_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ActiveControl != dgv_ReservationList)
                this.ActiveControl = dgv_ReservationList;
        }

        /// <summary>
        /// WEB予約区分移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbKindWEB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ActiveControl != dgv_ReservationList)
                this.ActiveControl = dgv_ReservationList;
        }

        /// <summary>
        /// セルにマウスが入ったとき
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dgv_ReservationList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The hand cursor appears only over non-empty cells of column 3 while rbtnCancel is
            // checked.
            if (rbtnCancel.Checked == true &&
                e.ColumnIndex == 3 &&
                dgv_ReservationList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// セルからマウスが出たとき
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dgv_ReservationList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Restores the default cursor on leaving a non-empty column-3 cell whatever rbtnCancel
            // is set to, so the hand set on entering is cleared on leaving.
            if (e.ColumnIndex == 3 &&
                dgv_ReservationList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// 当日メモ表示ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void btnComment_Click(object sender, EventArgs e)
        {
            // Logs the toggle, then swaps the memo columns with the menu and staff columns,
            // choosing the direction by whether 当日メモ is currently visible.
            Global.GamenLog(DateTime.Now, "フロント処理", "予約一覧（.net）", "当日メモ表示切替");
            if (!dgv_ReservationList.Columns["当日メモ"].Visible)
            {
                dgv_ReservationList.Columns["当日メモ"].Visible = true;
                dgv_ReservationList.Columns["当日メモ表示"].Visible = true;
                dgv_ReservationList.Columns["メニュー"].Visible = false;
                dgv_ReservationList.Columns["担当者"].Visible = false;
                lblMemo.Visible = true;
                lblMenu.Visible = false;
                lblStaff.Visible = false;
            }
            else
            {
                // With settings 90015 and 90254 both at "1" and rbtnCancel checked, the memo
                // columns stay shown and the click only refocuses the grid.
                if (Global.GetHensuData("90015") == "1" && Global.GetHensuData("90254") == "1" && rbtnCancel.Checked == true)
                {

                }
                else
                {
                    dgv_ReservationList.Columns["当日メモ"].Visible = false;
                    dgv_ReservationList.Columns["当日メモ表示"].Visible = false;
                    dgv_ReservationList.Columns["メニュー"].Visible = true;
                    dgv_ReservationList.Columns["担当者"].Visible = true;
                    lblMenu.Visible = true;
                    lblStaff.Visible = true;
                }
            }
            // Focus returns to the grid in every branch.
            dgv_ReservationList.Focus();
        }
        #endregion
    }
}
