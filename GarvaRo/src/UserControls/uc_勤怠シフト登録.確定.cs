/*
 * Handlers for the shift registration control. Confirming first rejects unsaved grid edits, checks
 * that shift rows exist between sDate_Start and sDate_End, asks the user, then sets FLG to '1' on
 * every row in that range and calls SetShift. F1 re-enables editing after an ID/password dialog.
 * F6 writes status keys to Astaff2.ini, hides the host form and runs Utility.Monitor on a
 * background task, then shows the host again on the UI thread once that task ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarvaRo.Classes;
using GarvaRo.Forms;


namespace GarvaRo.UserControls
{
    /// <summary>
    /// クラス概要：勤怠シフト登録ユーザーコントロール
    /// </summary>
    public partial class uc_勤怠シフト登録 : uc_ベース用
    {

        // メソッド一覧

        // 確定
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Only rows already saved in the table get flagged, so pending grid edits must be
            // registered first or they would be left out of the confirmed month.
            if (DgvUpdateCheck())
            {
                MessageBox.Show("画面情報が変更されていますが未登録です。\r\n確定の前に登録してください。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();

            List<SqlParameter> paras = new List<SqlParameter>();

            // CONVERT style 111 turns each date into yyyy/mm/dd text, so the range test is a
            // string comparison and only works if sDate_Start and sDate_End use that same format.
            sb.Append($@"
SELECT
    *
FROM
    勤怠テーブル_シフト WITH(NOLOCK)
WHERE
    CONVERT(CHAR(10), 年月日, 111) >= @開始日 AND
    CONVERT(CHAR(10), 年月日, 111) <= @終了日
");
            paras.Add(Utility.SqlParameterCreate(new SqlParameter("開始日", SqlDbType.VarChar), sDate_Start));
            paras.Add(Utility.SqlParameterCreate(new SqlParameter("終了日", SqlDbType.VarChar), sDate_End));

            // The result is used only for its row count; none of its columns are read.
            Utility.SelectSQL(sb, dt, paras);

            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("期間内のシフトが登録されていません。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Button2 makes No the default, so pressing Enter does not confirm the month.
            var r1 = MessageBox.Show(cmbYear.Text + "年" + cmbMonth.Text + "月分を確定します。よろしいですか？\r\n（確定後の登録・修正にはパスワードが必要です）"
                                        , "シフト登録", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
            if (r1 != DialogResult.Yes) return;
            // New builder and list are needed because the old ones still hold the SELECT text and
            // its two parameters.
            sb = new StringBuilder();
            paras = new List<SqlParameter>();

            sb.Append($@"
UPDATE
    勤怠テーブル_シフト
SET
    FLG = '1'
WHERE
    CONVERT(CHAR(10), 年月日, 111) >= @開始日 AND
    CONVERT(CHAR(10), 年月日, 111) <= @終了日
");
            paras.Add(Utility.SqlParameterCreate(new SqlParameter("開始日", SqlDbType.VarChar), sDate_Start));
            paras.Add(Utility.SqlParameterCreate(new SqlParameter("終了日", SqlDbType.VarChar), sDate_End));

            // Rows already flagged are updated again; the range filter matches the SELECT above.
            Utility.UpdateSQL(sb, paras);


            MessageBox.Show("確定しました。", "シフト登録", MessageBoxButtons.OK, MessageBoxIcon.Information);
            SetShift();

            return;
        }

        // F1:修正（確定済の月を ID・パスワードで編集できるようにする）
        private void btnF1_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when the using block ends, before any controls are unlocked,
            // and a non-OK result leaves the screen unchanged.
            using (fm_ID_PSW f = new fm_ID_PSW("シフト登録"))
            {
                if (f.ShowDialog() != DialogResult.OK) return;
            }
            // These are the grid, panels and F3/F5 buttons the F1 password unlocks for editing.
            dgv.ReadOnly = false;
            pnlContent.Enabled = true;
            pnlSelected.Enabled = true;
            btnF3.Enabled = true;
            btnF5.Enabled = true;
        }

        // シフトパターンの上へボタンクリック
        private void btnShiftPatternUp_Click(object sender, EventArgs e)
        {
            this.dgvShiftPattern.FirstDisplayedScrollingRowIndex = 0;
        }

        // シフトパターンの下へボタンクリック
        private void btnShiftPatternDown_Click(object sender, EventArgs e)
        {
            // Row index 3 is a fixed scroll target, not computed from the grid size.
            dgvShiftPattern.FirstDisplayedScrollingRowIndex = 3;
        }

        // ヘルプクリック
        private void picHelp_Click(object sender, EventArgs e)
        {
            fm_ヘルプ fm = new fm_ヘルプ("勤怠シフト登録");
            fm.ShowDialog();
        }


        // F6:パターン登録ボタン押下
        private void btnF6_Click(object sender, EventArgs e)
        {
            if (DgvUpdateCheck())
            {
                var r1 = MessageBox.Show("画面情報が変更されていますが未登録です。\r\n登録せずに終了してよろしいですか？"
                                            , "シフト登録", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                if (r1 != DialogResult.Yes) return;
            }

            // ログ更新
            Global.GamenLog(DateTime.Now, "勤怠登録", "シフト登録（.net）", "F6 パターン登録");

            // グローバル変数を初期化
            Global.ConfigReset();

            // AstaffのステータスをINIファイルに書き込み
            Utility.WritePrivateProfileString("INIT", "YoyakuNet", "従業者マスタ_一括", Global.g_IniFilePath + "Astaff2.ini");
            // All three keys go to the INIT section of Astaff2.ini under Global.g_IniFilePath.
            Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");
            Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");


            // 遷移元画面を非表示状態にする
            fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
            // The cast assumes this control sits two levels below an fm_GarvaRo form; any other
            // parent chain makes the cast throw.
            fm_GarvaRo.pre_form.Hide();

            // astaff監視開始
            CancellationTokenSource ct = new CancellationTokenSource();
            // Without TaskContinuationOptions, the continuation runs however the monitor task
            // ends. FromCurrentSynchronizationContext runs it on the UI thread, so showing the
            // form is allowed.
            var t = Task.Factory
                        .StartNew(() => Utility.Monitor(ct), ct.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default)
                        .ContinueWith((x) =>
                        {
                            // 遷移元画面を表示状態にする
                            fm_GarvaRo.pre_form = (fm_GarvaRo)this.Parent.Parent;
                            fm_GarvaRo.pre_form.Show();
                            // Setting TopMost to true and then false brings the form to the front
                            // without keeping it above other windows.
                            fm_GarvaRo.pre_form.TopMost = true;
                            fm_GarvaRo.pre_form.BringToFront();
                            fm_GarvaRo.pre_form.TopMost = false;
                        }
                        , TaskScheduler.FromCurrentSynchronizationContext());
        }

        // 破棄
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created parts and is disposed only on an explicit Dispose
            // call, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
