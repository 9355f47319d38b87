/*
 * Reads and updates reservation data on the web database (through Utility.SelectSQL_WEB,
 * Utility.UpdateSQL_WEB and Utility.connStringWeb) and applies some of the changes through
 * Utility.SelectSQL and Utility.UpdateSQL. It covers staff-code lookups, a connectivity probe,
 * polling of the update-flag tables, fetching pending reservations, replaying smartphone and cloud
 * change history, recent Kanzashi rows and deleted reservations. The methods share
 * Global.g_ShopCode as the shop filter and switch cloud behaviour on Global.GetHensuData("90110")
 * == "1". They also rely on the p_ClmChk_ flags, which decide whether optional columns or tables
 * are queried. cldRsvDate.SelectedDate supplies the day prefix for the Kanzashi and deletion
 * queries.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using System.Data.Common;

using GarvaRo.Classes;

namespace GarvaRo.UserControls
{
    public partial class uc_予約表 : GarvaRo.UserControls.uc_ベース用
    {
        #region Select
        /// <summary>
        /// Returns the 従業者コード of the first staff row whose 社員番号 matches and whose 予約 is '1'.
        /// </summary>
        private string Select従業者マスタ(string strStaffCode)
        {
            #region SQL作成
            DataTable dtbl = new DataTable();
            List<SqlParameter> prms = new List<SqlParameter>();
            prms.Add(Utility.SqlParameterCreate(new SqlParameter("社員番号", SqlDbType.Char), strStaffCode, 0, 0));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"
SELECT
    従業者コード
FROM 
    従業者マスタ WITH(NOLOCK)
WHERE
    社員番号 = @社員番号 AND
    予約 = '1'
");
            Utility.SelectSQL(sb, dtbl, prms);  //社員番号に該当する従業者を取得
            #endregion
            if (dtbl.Rows.Count > 0)
            {
                return dtbl.Rows[0]["従業者コード"].ToString();
            }
            else
            {
                // No match, or a match with 予約 other than '1', yields an empty string rather than
                // null.
                return "";
            }
        }

        /// <summary>
        /// Maps a 社員番号 to its 従業者コード, searching the cached p_StaffList when it is set. Otherwise it
        /// reloads every staff member without a 退店日 into a local list. That list is not stored in
        /// p_StaffList, so every call made while the cache is null queries and logs again. Unlike
        /// Select従業者マスタ, the match here ignores the 予約 flag.
        /// </summary>
        private string GetStaffData(string code)
        {
            if (p_StaffList == null)
            {
                Utility.ErrLog("従業者再取得");
                List<StaffData> StaffList = new List<StaffData>();
                DataTable dtbl = new DataTable();
                StringBuilder sb = new StringBuilder();
                sb.Append(" SELECT 従業者コード, 社員番号, 予約 FROM 従業者マスタ WITH(NOLOCK) WHERE 退店日 IS NULL ");
                Utility.SelectSQL(sb, dtbl, null);
                if (dtbl.Rows.Count > 0)
                {
                    for (int ii = 0; ii < dtbl.Rows.Count; ii++)
                    {
                        StaffData data = new StaffData();
                        data.従業者コード = dtbl.Rows[ii]["従業者コード"].ToString();
                        data.社員番号 = dtbl.Rows[ii]["社員番号"].ToString();
                        // Only the exact string "1" counts as true; NULL becomes "" and therefore
                        // false.
                        data.予約 = dtbl.Rows[ii]["予約"].ToString() == "1" ? true : false;
                        StaffList.Add(data);
                    }
                }
                // The first entry with an equal 社員番号 wins, and later duplicates are never reached.
                for (int ii = 0; ii < StaffList.Count; ii++)
                {
                    if (code == StaffList[ii].社員番号)
                        return StaffList[ii].従業者コード;
                }
            }
            else
            {
                for (int ii = 0; ii < p_StaffList.Count; ii++)
                {
                    if (code == p_StaffList[ii].社員番号)
                        return p_StaffList[ii].従業者コード;
                }
            }
            // Reached when the code is absent from whichever list was searched.
            return "";
        }

        /// <summary>
        /// Probes the web database with SELECT 1 and returns true only if at least one row comes
        /// back. lblNetworkError is hidden on entry and shown on a null or empty result or on any
        /// exception; exceptions are logged and not rethrown.
        /// </summary>
        private bool NetworkConnectCheck()
        {
            try
            {
                // 探すを押下時にエラーが出ていた場合は非表示にしておく
                lblNetworkError.Visible = false;
                // When Global.g_NetworkStop is set, the method returns false and leaves the error
                // label hidden.
                if(Global.g_NetworkStop)
                    return false;

                DataTable dtblClmChk = new DataTable();
                StringBuilder sb = new StringBuilder();
                sb.Append(" SELECT 1 ");
                dtblClmChk = Utility.SelectSQL_WEB(Utility.connStringWeb, sb, null);
                if (dtblClmChk != null && dtblClmChk.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    lblNetworkError.Visible = true;
                    return false;
                }
            }catch(Exception err)
            {
                Utility.ErrLog(err.ToString());
                lblNetworkError.Visible = true;
                return false;
            }
        }


        /// <summary>
        /// Decides whether web reservations need fetching. ManualFLG forces true without querying
        /// or touching any flags. Otherwise, any row of this shop with 更新FLG '1' or '2' in either
        /// check table makes the result true. Every row of that shop in that table is then set to
        /// '2'. Because '2' also matches the query, the result stays true on later calls for as
        /// long as such rows remain.
        /// </summary>
        private bool SelectWEB予約更新確認テーブル_Web()
        {
            // カレンダ更新で予約を取得する時は常に取得する
            if(ManualFLG)
            {
                return true;
            }
            #region SQL作成
            DataTable dtblWEB = new DataTable(); //WEB側のDB用
            // Starts as an empty table, so its Rows.Count is 0 when the cloud branch below is
            // skipped.
            DataTable dtblWEB2 = new DataTable(); //WEB側のDB用
            List<SqlParameter> prms = new List<SqlParameter>();
            prms.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"
SELECT
    更新FLG
FROM
    WEB予約更新確認テーブル WITH(NOLOCK)
WHERE
    店舗コード = @店舗コード AND
    (更新FLG = '1' OR 更新FLG = '2')
");
            dtblWEB = Utility.SelectSQL_WEB(Utility.connStringWeb, sb, prms);
            //cloudテーブル用
            if (Global.GetHensuData("90110") == "1")
            {
                // The Cloud table is read only when the 90110 setting is "1" and the table has a
                // 店舗コード column.
                if (Global.ColumnChkWeb("Cloud予約更新確認テーブル", "店舗コード"))
                {
                    prms = new List<SqlParameter>();
                    prms.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));
                    sb = new StringBuilder();
                    sb.Append(@"
SELECT
    更新FLG
FROM
    Cloud予約更新確認テーブル WITH(NOLOCK)
WHERE
    店舗コード = @店舗コード AND
    (更新FLG = '1' OR 更新FLG = '2')
");
                    dtblWEB2 = Utility.SelectSQL_WEB(Utility.connStringWeb, sb, prms);
                }
            }
            #endregion
            // Example: WEB table has no flagged rows and the Cloud table has one. Only the Cloud
            // table is updated, and the method returns true.
            if (dtblWEB.Rows.Count > 0 || dtblWEB2.Rows.Count > 0)
            {
                if (dtblWEB.Rows.Count > 0)
                {
                    #region SQL作成 1
                    prms = new List<SqlParameter>();
                    prms.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));

                    sb = new StringBuilder();
                    sb.Append(" UPDATE WEB予約更新確認テーブル SET 更新FLG = '2' WHERE 店舗コード = @店舗コード ");
                    #endregion
                    Utility.UpdateSQL_WEB(sb, prms);
                }
                if (dtblWEB2.Rows.Count > 0)
                {
                    #region SQL作成 1
                    prms = new List<SqlParameter>();
                    prms.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));

                    sb = new StringBuilder();
                    sb.Append(" UPDATE Cloud予約更新確認テーブル SET 更新FLG = '2' WHERE 店舗コード = @店舗コード ");
                    #endregion
                    Utility.UpdateSQL_WEB(sb, prms);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns this shop's reservations dated after strRsvDate that are either not yet fetched
        /// (予約取得日時 NULL) or whose code matches the strRsvCode LIKE pattern. Codes whose last four
        /// characters compare as strings at or above '9000' always qualify. In cloud mode, lower
        /// codes also qualify when Cloud予約区分 is A-Cloud or SmartPhone. Example: a code ending
        /// "9001" passes the second arm, and one ending "0123" with SmartPhone passes the first.
        /// The two arms split on '9000', so UNION ALL yields no duplicates.
        /// </summary>
        private DataTable Select予約テーブル_Web(string strRsvCode, string strRsvDate)
        {
            #region SQL作成
            DataTable dtbl = new DataTable();
            List<SqlParameter> prms = new List<SqlParameter>();
            prms.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));
            prms.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), strRsvCode, 0, 0));
            prms.Add(Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.Char), strRsvDate, 0, 0));

            StringBuilder sb = new StringBuilder();
            if (Global.GetHensuData("90110") == "1" && Global.ColumnChkWeb("予約テーブル", "Cloud予約区分"))
            {
                // cloud
                sb.Append(@"
SELECT
    *
FROM
    予約テーブル WITH(NOLOCK)
WHERE
    店舗コード = @店舗コード AND
    予約日 > @予約日 AND
    RIGHT(予約コード, 4) < '9000' AND
    (Cloud予約区分 = 'A-Cloud' or Cloud予約区分 = 'SmartPhone') and
    (予約取得日時 IS NULL OR 予約コード LIKE @予約コード)
union all
SELECT
    *
FROM
    予約テーブル WITH(NOLOCK)
WHERE
    店舗コード = @店舗コード AND
    予約日 > @予約日 AND
    RIGHT(予約コード, 4) >= '9000' AND
    (予約取得日時 IS NULL OR 予約コード LIKE @予約コード)
");
            }
            else
            {
                sb.Append(@"
SELECT
    *
FROM
    予約テーブル WITH(NOLOCK)
WHERE
    店舗コード = @店舗コード AND
    予約日 > @予約日 AND
    RIGHT(予約コード, 4) >= '9000' AND
    (予約取得日時 IS NULL OR
    予約コード LIKE @予約コード)
");                
            }
            dtbl = Utility.SelectSQL_WEB(Utility.connStringWeb, sb, prms);
            #endregion
            return dtbl;
        }
        /// <summary>
        /// Replays unseen A-Cloud and SmartPhone change history rows (Cloud予約表示日時 NULL, dated after
        /// strRsvDate) for this shop. For each row it updates or deletes the reservation through
        /// Update予約テーブル or Utility.UpdateSQL. It then rewrites or removes temporary sales when the
        /// 新予約コード column flag is set. Finally it stamps the history row as shown on the web
        /// database so that later calls skip it.
        /// </summary>
        private void Select予約更新履歴テーブル_スマホ予約_Web(string strRsvCode, string strRsvDate)
        {
            #region SQL作成
            DataTable dtblRsv = new DataTable();
            List<SqlParameter> prms = new List<SqlParameter>();
            prms.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));
            prms.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), strRsvCode, 0, 0));
            prms.Add(Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.Char), strRsvDate, 0, 0));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"
SELECT
    *
FROM
    予約更新履歴テーブル WITH(NOLOCK)
WHERE
    店舗コード = @店舗コード AND
    予約日 > @予約日 AND
    (Cloud予約区分 = 'A-Cloud' or Cloud予約区分 = 'SmartPhone') AND Cloud予約表示日時 IS NULL
");
            dtblRsv = Utility.SelectSQL_WEB(Utility.connStringWeb, sb, prms);
            #endregion
            for(int i=0;i<dtblRsv.Rows.Count;i++)
            {
                // 予約(キャンセル)テーブルを更新する
                #region SQL作成
                prms = new List<SqlParameter>();
                sb = new StringBuilder();

                // Rows with an empty 予約コード are skipped entirely, so they are never stamped and are
                // returned again on every call.
                if (!string.IsNullOrEmpty(dtblRsv.Rows[i]["予約コード"].ToString()))
                {
                    prms.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), dtblRsv.Rows[i]["予約コード"].ToString(), 0, 0));

                    if (dtblRsv.Rows[i]["更新区分"].ToString() == "1")  //訂正
                    {
                        // When 元予約コード is empty, the correction is applied to 予約コード itself;
                        // otherwise it is applied to the original code.
                        if (dtblRsv.Rows[i]["元予約コード"]  == null ||
                            dtblRsv.Rows[i]["元予約コード"].ToString() == "")
                        {
                            Update予約テーブル(dtblRsv.Rows[i]["予約コード"].ToString());    //予約テーブルを更新()
                        }
                        else
                        {
                            Update予約テーブル(dtblRsv.Rows[i]["元予約コード"].ToString());    //予約テーブルを更新()
                        }
                    }
                    else if (dtblRsv.Rows[i]["更新区分"].ToString() == "2" || Global.GetHensuData("90105") != "4")  //キャンセル
                    {
                        #region
                        sb.Append(@"
Delete FROM
    予約テーブル
WHERE
    予約コード = @予約コード
");
                        Utility.UpdateSQL(sb, prms);    //SQL実行
                        #endregion
                    }
                #endregion

                    sb = new StringBuilder();
                    prms = new List<SqlParameter>();
                    #region 売上に新予約コード入れる対応
                    // 新予約コード is read only inside this flag check.
                    if (p_ClmChk_予約更新履歴テーブル_Web_新予約コード)
                    {
                        if (!string.IsNullOrEmpty(dtblRsv.Rows[i]["予約コード"].ToString()) && !string.IsNullOrEmpty(dtblRsv.Rows[i]["新予約コード"].ToString()) && !string.IsNullOrEmpty(dtblRsv.Rows[i]["更新区分"].ToString()))
                        {
                            prms.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), dtblRsv.Rows[i]["予約コード"].ToString(), 0, 0));
                            prms.Add(Utility.SqlParameterCreate(new SqlParameter("新予約コード", SqlDbType.NVarChar), dtblRsv.Rows[i]["新予約コード"].ToString(), 0, 0));
                            if (dtblRsv.Rows[i]["更新区分"].ToString() == "1")  //訂正
                            {
                                // A correction points the temporary sales header from the old
                                // reservation code to the new one.
                                sb.Append(" UPDATE 売上テーブル_仮 SET 予約コード = @新予約コード WHERE 予約コード = @予約コード ");
                                Utility.UpdateSQL(sb, prms);
                            }
                            else if (dtblRsv.Rows[i]["更新区分"].ToString() == "2")  //キャンセル
                            {
                                // Detail rows are deleted before their headers, because the
                                // subquery finds 伝票コード through the headers; the reverse order
                                // would leave the details behind.
                                sb.Append("delete from 売上明細テーブル_仮 where 伝票コード in (select 伝票コード from 売上テーブル_仮 where 予約コード = @予約コード);");
                                sb.Append("delete from 売上テーブル_仮 where 予約コード = @予約コード;");
                                Utility.UpdateSQL(sb, prms);
                            }
                        }
                    }
                    #endregion

                    #region SQL作成
                    sb = new StringBuilder();
                    prms = new List<SqlParameter>();
                    prms.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));
                    prms.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), dtblRsv.Rows[i]["予約コード"].ToString(), 0, 0));
                    prms.Add(Utility.SqlParameterCreate(new SqlParameter("更新予約コード", SqlDbType.Char), dtblRsv.Rows[i]["更新予約コード"].ToString(), 0, 0));

                    // Setting Cloud予約表示日時 removes the row from the NULL filter of the next history
                    // query.
                    sb.Append(@"
Update
    予約更新履歴テーブル Set
    Cloud予約表示日時 = getdate()
WHERE
    更新予約コード = @更新予約コード AND
    予約コード = @予約コード AND
    店舗コード = @店舗コード
");
                    // The semicolon separates the stamp from the optional deletes so that they run
                    // as separate statements in one batch.
                    sb.Append(";\r\n");
                    if (dtblRsv.Rows[i]["更新区分"].ToString() == "2")  //キャンセル
                    {
                        // This is the same details-before-headers order, restricted to this shop,
                        // and it runs through UpdateSQL_WEB.
                        sb.Append("DELETE FROM 売上明細テーブル_仮 WHERE 店舗コード = @店舗コード AND 伝票コード IN (SELECT 伝票コード FROM 売上テーブル_仮 WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード);");
                        sb.Append("DELETE FROM 売上テーブル_仮     WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード;");
                    }
                    #endregion
                    Utility.UpdateSQL_WEB(sb, prms);
                }
            }
        }

        /// <summary>
        /// Returns at most 50 of this shop's rows for the selected calendar day that carry both
        /// Kanzashi IDs and whose 更新日 is later than five minutes before the local clock. The day
        /// filter formats SelectedDate as yyyyMMdd and appends '%', so only codes beginning with
        /// that day match. There is no ORDER BY, so which 50 rows come back is not defined.
        /// </summary>
        private DataTable Select予約テーブル_Web_Kanzashi()
        {
            #region SQL作成
            DataTable dtbl = new DataTable();
            List<SqlParameter> prms = new List<SqlParameter>();
            prms.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode, 0, 0));
            prms.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), cldRsvDate.SelectedDate.ToString("yyyyMMdd") + "%", 0, 0));
            prms.Add(Utility.SqlParameterCreate(new SqlParameter("更新日", SqlDbType.DateTime), DateTime.Now.AddMinutes(-5), 0, 0));

            StringBuilder sb = new StringBuilder();
            sb.Append(@"
SELECT TOP 50
    予約コード,
    かんざし予約ID,
    かんざしログID,
    更新日
FROM
    予約テーブル WITH(NOLOCK)
WHERE
    店舗コード = @店舗コード AND
    予約コード LIKE @予約コード AND
    更新日 > @更新日 AND
    かんざし予約ID IS NOT NULL AND
    かんざしログID IS NOT NULL
");
            dtbl = Utility.SelectSQL_WEB(Utility.connStringWeb, sb, prms);
            #endregion
            return dtbl;
        }


        /// <summary>
        /// Returns deleted reservations for this shop that are not yet fetched or that belong to
        /// the selected day. Cloud予約削除テーブル is added when its column flag is set, and キャンセルコメント is
        /// added when that column exists.
        /// </summary>
        private DataTable SelectWEB予約削除テーブル_Web()
        {
            #region SQL作成
            DataTable dtbl = new DataTable();
            List<SqlParameter> prms = new List<SqlParameter>();
            prms.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));
            prms.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), cldRsvDate.SelectedDate.ToString("yyyyMMdd") + "%", 0, 0));

            StringBuilder sb = new StringBuilder();

            // The Cloud arm supplies '' as キャンセルコメント so that both SELECTs have the same column
            // count. UNION also drops rows that are identical in both tables.
            string strCloud予約削除テーブル = (p_ClmChk_Cloud予約削除テーブル_Web_Cloud予約区分) ? string.Format(@"
Union
SELECT
    予約コード,
    更新日時{0}
FROM
    Cloud予約削除テーブル WITH(NOLOCK)
WHERE
    (予約取得日時 IS NULL OR
    予約コード LIKE @予約コード) AND
    店舗コード = @店舗コード", (p_ClmChk_Web_WEB予約削除テーブル_キャンセルコメント) ? @",
    '' as キャンセルコメント" : "") : "";

            string strWEB予約削除テーブル_キャンセルコメント_Column = (p_ClmChk_Web_WEB予約削除テーブル_キャンセルコメント) ? @",
    キャンセルコメント" : "";

            // {0} appends the optional Cloud UNION after the WEB WHERE clause, and {1} adds the
            // optional comment column.
            sb.AppendFormat(@"
SELECT
    予約コード,
    更新日時{1}
FROM
    WEB予約削除テーブル WITH(NOLOCK)
WHERE
    (予約取得日時 IS NULL OR
    予約コード LIKE @予約コード) AND
    店舗コード = @店舗コード{0}
", strCloud予約削除テーブル, strWEB予約削除テーブル_キャンセルコメント_Column);

            dtbl = Utility.SelectSQL_WEB(Utility.connStringWeb, sb, prms);
            #endregion
            return dtbl;
        }

        #endregion
    }
}
