/*
 * Registers staff shifts: Load sets business-type flags, records whether the shift-history table
 * has an update-time column, then loads patterns, staff and target month in that order. The
 * standards dialog reloads patterns only on OK; F8 confirms unsaved grid changes, writes exit
 * flags to the INI file and closes the host form.
 */
using System;
using System.Windows.Forms;
using GarvaRo.Classes;
using GarvaRo.Forms;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 勤怠シフト登録（コンストラクタ・Load・勤怠基準時間・戻る）
    /// </summary>
    public partial class uc_勤怠シフト登録 : uc_ベース用
    {
        /// <summary>本日のシフトも変更できる（設定元はどのファイルにも無いので既定のfalse）</summary>
        private bool p_KintaiShifuto_Today;
        /// <summary>業態 IXLENIA（有休ボタンで公休出社を登録する）</summary>
        private bool p_Ixlenia;

        #region コンストラクタ
        public uc_勤怠シフト登録()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// シフトパターン・スタッフを読み、対象月（勤怠締日から）を選んでシフトを表示する
        /// </summary>
        private void uc_勤怠シフト登録_Load(object sender, EventArgs e)
        {
            KintaKbn = Global.enumKintaKbn.なし;
            // Each flag needs an exact, case-sensitive match of g_TreatKind; any other value
            // leaves both false and hides the TIPTOP button.
            p_Tiptop = Global.g_TreatKind == "TIPTOP";
            p_Ixlenia = Global.g_TreatKind == "IXLENIA";
            btnPaidHolidayTip.Visible = p_Tiptop;
            p_Check_勤怠テーブル_シフト更新履歴テーブル = Global.ColumnChk("勤怠テーブル_シフト更新履歴テーブル", "更新日時");
            SetShiftPattern();
            SetStaff();
            SetDate();
        }

        /// <summary>
        /// 勤怠基準時間（シフトパターンのマスタ）を開き、登録されたらシフトパターンを読み直す
        /// </summary>
        private void btnKijun_Click(object sender, EventArgs e)
        {
            using (fm_勤怠基準時間 fm = new fm_勤怠基準時間())
            {
                if (fm.ShowDialog() == DialogResult.OK) SetShiftPattern();
            }
        }

        /// <summary>
        /// F8:戻る（未登録の変更があれば確認して画面を閉じる）
        /// </summary>
        private void btnF8_Click(object sender, EventArgs e)
        {
            // The prompt appears only when DgvUpdateCheck reports changes; No is the default, so
            // Enter keeps the screen open.
            if (DgvUpdateCheck() && MessageBox.Show("画面情報が変更されていますが未登録です。\r\n登録せずに終了してよろしいですか？", "シフト登録",
                MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;

            // 予約システム終了状態にし、終了後は店割を表示させる
            Utility.WritePrivateProfileString("INIT", "NetScreen", "1", Global.g_IniFilePath + "Astaff2.ini");
            // Parent.Parent must be an fm_GarvaRo, or the cast throws.
            Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");
            ((fm_GarvaRo)Parent.Parent).Close();
        }
    }
}
