/*
 * Passes the DataSchema_Astaff2 table and column enum names to Global.ColumnChk as strings. The
 * file also declares empty static classes.
 */
using Astaff2Ent.Dao.Astaff2;

namespace GarvaRo.Classes
{
    public static partial class Utility
    {
        #region 列の確認
        /// <summary>
        /// 店舗データベースのテーブルに列があるか
        /// </summary>
        public static bool CheckClm(DataSchema_Astaff2.TableName table, DataSchema_Astaff2.ClmName column)
        {
            // The enum member names are used as the database names, so each member must be spelled
            // exactly like its table or column.
            return Global.ColumnChk(table.ToString(), column.ToString());
        }
        #endregion

        #region 画面項目の利用不可制御・ログ出力（using static で取り込まれるだけ）
        /// <summary>画面項目の利用不可制御</summary>
        public static class SettingControl_FORM
        {
        }

        /// <summary>画面項目の利用不可制御（ユーザーコントロール用）</summary>
        public static class SettingControl_UC
        {
        }

        /// <summary>ログ出力</summary>
        public static class LogUtility
        {
        }
        #endregion
    }

    /// <summary>
    /// 共通処理（WEBデータベース。using static で取り込まれるだけ）
    /// </summary>
    public static class Utility_WEB
    {
    }
}
