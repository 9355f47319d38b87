/*
 * Sets up the shift registration control: fields hold a continuous-work count, a message, the
 * month lock flag and holiday/status flags. Load sets the TIPTOP flag and a column check, tests
 * the web connection, then calls SetShiftPattern, SetStaff and SetDate in that order.
 */
using System;
using GarvaRo.Classes;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 勤怠シフト登録 DORRIRIA（コンストラクタ・Load）
    /// </summary>
    public partial class uc_勤怠シフト登録_DORRIRIA : uc_ベース用
    {
        /// <summary>連続勤務日数（スタッフごとに数え直す）と、その結果のメッセージ</summary>
        private int p_ContinuousWork;
        private string strMessage = "";
        /// <summary>本部が承認・ロックした月（登録できない）</summary>
        private bool p_ScreenLock;
        /// <summary>勤怠テーブルに写す公休・有休・欠勤・出張・特別休・季節休・休職・退職（"1"/"0"）と基準時間コード</summary>
        private string strKoukyu, strYukyu, strKekkin, strShuchou, strTokubetsu, strKisetsu, strKyushoku, strTaishoku, strKijunjikancode;

        #region コンストラクタ
        public uc_勤怠シフト登録_DORRIRIA()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// 本部への接続を確かめ、シフトパターン・スタッフを読み、対象月（勤怠締日から）を選んでシフトを表示する（本部の承認・ロックは月の選択で確かめる）
        /// </summary>
        private void uc_勤怠シフト登録_DORRIRIA_Load(object sender, EventArgs e)
        {
            p_Tiptop = Global.g_TreatKind == "TIPTOP";
            p_Check_勤怠テーブル_シフト更新履歴テーブル = Global.ColumnChk("勤怠テーブル_シフト更新履歴テーブル", "更新日時");
            // The result is ignored, so a failed check only shows lblNetworkError and loading
            // still goes on.
            NetworkConnectCheck();
            SetShiftPattern();
            SetStaff();
            SetDate();
        }
    }
}
