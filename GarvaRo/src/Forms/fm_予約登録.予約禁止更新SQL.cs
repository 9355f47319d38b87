/*
 * Builds, without running it, an UPDATE on 予約テーブル that moves the row keyed by p_RsvCode to a new
 * reservation code and fills it from the form's current inputs. The SQL and its parameters go back
 * to the caller through the two ref arguments. The boolean result tells whether both were built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 予約登録画面
    /// </summary>
    public partial class fm_予約登録 : GarvaRo.Forms.fm_ベース用フォーム
    {
        /// <summary>
        /// 新予約UPDATE: UPDATE予約テーブル予約禁止処理
        /// </summary>
        /// <param name="strNewRsvCode">新予約コード</param>
        /// <param name="strSQL">ref sb</param>
        /// <param name="spc">ref spc</param>
        private bool Update予約テーブル予約禁止_SQL(string strNewRsvCode, ref StringBuilder strSQL, ref List<SqlParameter> spc)
        {
            try
            {

                /*
                 * SQL文を作成
                 */
                #region SQL文
                strSQL = new StringBuilder();
                // Both ref arguments are replaced by new objects, so anything the caller had put
                // in them is discarded.
                spc = new List<SqlParameter>();

                #region SQL
                // WEB送信日 is cleared to NULL here rather than bound to a parameter.
                strSQL.Append(@"
UPDATE
    予約テーブル
SET
    予約コード        = @Update予約テーブル予約禁止_SQL_新予約コード,
    予約日            = @Update予約テーブル予約禁止_SQL_予約日,
    予約時間          = @Update予約テーブル予約禁止_SQL_予約時間,
    受付日            = @Update予約テーブル予約禁止_SQL_受付日,
    受付時間          = @Update予約テーブル予約禁止_SQL_受付時間,
    技術者コード      = @Update予約テーブル予約禁止_SQL_技術者コード,
    椅子コード        = @Update予約テーブル予約禁止_SQL_椅子コード,
    コメント          = @Update予約テーブル予約禁止_SQL_コメント,
    メモ              = @Update予約テーブル予約禁止_SQL_メモ,
    WEB送信日         = NULL,
    予約分数          = @Update予約テーブル予約禁止_SQL_予約分数
WHERE
    予約コード = @Update予約テーブル予約禁止_SQL_予約コード
");
                #endregion

                #region SPC

                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_新予約コード", System.Data.SqlDbType.Char), strNewRsvCode));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_予約日", System.Data.SqlDbType.Char), p_RsvDate));
                // The "翌 " and "前 " prefixes are stripped from the hour text so that only the
                // clock value remains; e.g. hour "翌 01" and minute "30" give "1900/01/01
                // 01:30:00".
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_予約時間", System.Data.SqlDbType.Char), Utility.DbNullChk("1900/01/01 " + cmbRsvHourMain.Text.Replace("翌 ", "").Replace("前 ", "") + ":" + cmbRsvMinuteMain.Text + ":00")));
                // The reception date and time are taken from the clock when the SQL is built, not
                // when it is executed.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_受付日", System.Data.SqlDbType.Char), Utility.DbNullChk(DateTime.Now.ToString("yyyy/MM/dd"))));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_受付時間", System.Data.SqlDbType.Char), Utility.DbNullChk("1900/01/01 " + DateTime.Now.ToString("HH:mm:ss"))));
                // Only the first staff entry is used; if p_StaffList is empty, the exception is
                // caught below and the method returns false.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_技術者コード", System.Data.SqlDbType.Char), Utility.DbNullChk(p_StaffList[0].Code)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_椅子コード", System.Data.SqlDbType.Char), Utility.DbNullChk(p_StaffList[0].ChairCode)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_コメント", System.Data.SqlDbType.Char), Utility.DbNullChk(txtComment.Text)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_メモ", System.Data.SqlDbType.Char), Utility.DbNullChk(txtMemo.Text)));
                int intTimeComp = 30;
                // The duration falls back to 30 minutes when Time does not parse as an integer or
                // is not positive; e.g. "45" stays 45, while "0" or "abc" become 30.
                if (!int.TryParse(p_StaffList[0].Time.ToString(), out intTimeComp)) { intTimeComp = 30; }
                if (!(intTimeComp > 0 ? true : false)) { intTimeComp = 30; }
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_予約分数", System.Data.SqlDbType.Char), Utility.DbNullChk(intTimeComp.ToString())));
                // p_RsvCode selects the row to update, while the new code from strNewRsvCode is
                // written into it.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Update予約テーブル予約禁止_SQL_予約コード", System.Data.SqlDbType.Char), p_RsvCode));

                #endregion
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                // On failure the error is logged and false is returned; strSQL and spc may be only
                // partly filled, so the caller should not run them.
                Utility.ErrLog(ex.ToString());
                return false;
            }
        }
    }
}
