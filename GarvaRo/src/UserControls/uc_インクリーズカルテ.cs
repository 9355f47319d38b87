/*
 * On load, the control reads a customer code from an INI file in the global INI folder and hands
 * the buffer straight to select_crec.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// インクリーズカルテ（呼び出し元から渡された顧客の掛売・チケット・売上・メモの履歴と店舗名）
    /// </summary>
    public partial class uc_インクリーズカルテ : uc_ベース用
    {
        #region 変数
        /// <summary>この店舗の会員番号（管理テーブル）</summary>
        private string p_Member = "";
        /// <summary>メモ編集用の表（列だけ用意する）</summary>
        private DataTable p_EditDt = new DataTable();
        #endregion

        #region コンストラクタ
        public uc_インクリーズカルテ()
        {
            InitializeComponent();
        }
        #endregion

        #region イベント
        private void uc_インクリーズカルテ_Load(object sender, EventArgs e)
        {
            // 呼び出し元はカルテ登録と同じく カルテ登録.ini の KOKYAKUCD に顧客コードを書いてから起動する
            StringBuilder cusCode = new StringBuilder(256);
            // A missing file, section or key leaves the buffer holding the empty default, and the
            // 256-character capacity truncates longer values.
            Utility.GetPrivateProfileString("INIT", "KOKYAKUCD", "", cusCode, cusCode.Capacity, Global.g_IniFilePath + "カルテ登録.ini");
            // The StringBuilder itself is passed rather than a string, and an empty code is passed
            // on unchecked.
            select_crec(cusCode);
        }
        #endregion
    }
}
