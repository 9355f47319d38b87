/*
 * Keeps reservation and provisional-sales data in step between two databases: the one reached
 * through Utility's plain SelectSQL/UpdateSQL calls and the web one reached through the _WEB
 * calls. KariGet compares the 更新日時 stamps of the same 予約コード on both sides. When one side is newer,
 * or the other side has no stamp, it calls the delete and insert helpers for that reservation and
 * then clears the stamp. The other update methods stamp or reset rows in web tables keyed by
 * Global.g_ShopCode. ClmChk_All caches which optional columns exist into p_ClmChk_ fields that
 * later calls read, and the 90110 setting gates the Cloud-table steps.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using C1.Win.C1Chart.Extended;
using Classes;

namespace GarvaRo.UserControls
{
    public partial class uc_予約一覧 : uc_ベース用
    {
        /// <summary>
        /// WEB予約削除テーブルの更新を行う
        /// </summary>
        /// <param name="strRsvCode"></param>
        private void Update_WEB予約削除テーブル_Web(string strRsvCode)
        {
            //------------------------
            // WEB予約削除テーブル予約レコード
            //------------------------
            List<SqlParameter> listParam = new List<SqlParameter>();
            DataTable dt = new DataTable();
            // Parameters are bound by name to the @ホスト名, @店舗コード and @予約コード placeholders in the
            // UPDATE below, so each name here must match the SQL text exactly.
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("ホスト名", SqlDbType.Char), System.Environment.MachineName));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), strRsvCode));

            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append(@"
UPDATE
    WEB予約削除テーブル
SET
    予約取得日時 = GETDATE(),
    ホスト名 = @ホスト名
WHERE
    店舗コード = @店舗コード AND
    予約コード = @予約コード
");
            // Stamps the matching deleted-reservation row with the server time and this machine's
            // name; if no row has this shop and reservation code, the UPDATE matches zero rows and
            // nothing changes.
            Utility.UpdateSQL_WEB(sbSQL, listParam);

            // This flag is set in ClmChk_All from whether the web Cloud予約削除テーブル has a 予約コード
            // column, and only while the 90110 setting is "1"; the Cloud table gets the same stamp
            // only when that check came back true.
            if (p_ClmChk_Cloud予約削除テーブル_Web_Cloud予約区分)
            {
                //------------------------
                // Cloud予約削除テーブル予約レコード
                //------------------------
                listParam = new List<SqlParameter>();
                dt = new DataTable();
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("ホスト名", SqlDbType.Char), System.Environment.MachineName));
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode));
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), strRsvCode));

                sbSQL = new StringBuilder();
                sbSQL.Append(@"
UPDATE
    Cloud予約削除テーブル
SET
    予約取得日時 = GETDATE(),
    ホスト名 = @ホスト名
WHERE
    店舗コード = @店舗コード AND
    予約コード = @予約コード
");
                Utility.UpdateSQL_WEB(sbSQL, listParam);
            }
        }

        /// <summary>
        /// WEB予約更新確認テーブルをリセットする
        /// </summary>
        private void Update_WEB予約更新確認テーブル_Web()
        {
            // When ManualFLG is true the whole reset is skipped, leaving the 更新FLG values of both
            // confirmation tables as they are.
            if (ManualFLG) return;

            //------------------------
            //Cloud予約更新確認テーブルレコード
            //------------------------
            List<SqlParameter> listParam = new List<SqlParameter>();
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            // dtCloud starts as an empty table so that, when the setting check or the column check
            // below is skipped, its Rows.Count is 0 and the later tests treat the Cloud table as
            // having nothing to reset.
            DataTable dtCloud = new DataTable();
            //------------------------
            //Cloud予約ｼｽﾃﾑ使用判定
            //------------------------
            if (Global.GetHensuData("90110") == "1")
            {
                //------------------------
                //Cloud予約更新確認テーブル関連レコード
                //------------------------
                if (Global.ColumnChkWeb("Cloud予約更新確認テーブル", "店舗コード"))
                {
                    listParam = new List<SqlParameter>();
                    dtCloud = new DataTable();
                    listParam.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode));
                    sb = new StringBuilder();
                    // Only rows whose 更新FLG is '2' count as pending; NOLOCK reads without waiting
                    // on other sessions' locks, so the result can include uncommitted changes.
                    sb.Append(" SELECT 更新FLG FROM Cloud予約更新確認テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 更新FLG = '2' ");
                    dtCloud = Utility.SelectSQL_WEB(Utility.connStringWeb, sb, listParam);
                }
            }

            //------------------------
            //WEB予約更新確認テーブル関連レコード
            //------------------------
            listParam = new List<SqlParameter>();
            dt = new DataTable();
            sb = new StringBuilder();
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode));
            sb.Append(" SELECT 更新FLG FROM WEB予約更新確認テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 更新FLG = '2' ");
            dt = Utility.SelectSQL_WEB(Utility.connStringWeb, sb, listParam);

            //------------------------
            //各ﾃｰﾌﾞﾙに該当レコードなし＞＞更新しない
            //------------------------
            if (dt.Rows.Count == 0 && dtCloud.Rows.Count == 0) return;

            //------------------------
            //更新日時切り替えﾌﾗｸﾞ情報あり＞＞切り替えﾌﾗｸﾞ情報を初期化
            //------------------------
            if (dt.Rows.Count > 0)
            {
                // The reset UPDATE sets 更新FLG to '0' on every row of this shop, not only the '2'
                // rows found above; for example, a row of the same shop at '1' is reset too.
                listParam = new List<SqlParameter>();
                dt = new DataTable();
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode));

                sb = new StringBuilder();
                sb.Append(@"
UPDATE
    WEB予約更新確認テーブル
SET
    更新FLG = '0',
    更新日 = GETDATE()
WHERE
    店舗コード = @店舗コード
");
                Utility.UpdateSQL_WEB(sb, listParam);
            }

            //------------------------
            //Cloud予約更新切り替えﾌﾗｸﾞ情報あり＞＞切り替えﾌﾗｸﾞ情報を初期化
            //------------------------
            if (dtCloud.Rows.Count > 0)
            {
                // The Cloud reset runs independently of the WEB one, so either, both or neither
                // runs, depending on which SELECT found '2' rows.
                listParam = new List<SqlParameter>();
                dtCloud = new DataTable();
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode));

                sb = new StringBuilder();
                sb.Append(@"
UPDATE
    Cloud予約更新確認テーブル
SET
    更新FLG = '0',
    更新日 = GETDATE()
WHERE
    店舗コード = @店舗コード
");
                Utility.UpdateSQL_WEB(sb, listParam);
            }
        }

        #region 売上の仮確定データ分の処理メソッド

        /// <summary>
        /// 売上の仮確定データ分の処理メソッド
        /// </summary>
        public void KariGet()
        {
            // Any failure below, including DateTime.Parse on an unparsable stamp, lands in the
            // catch, is logged, and stops the remaining rows; rows already handled have had their
            // 更新日時 cleared and are not retried by this call.
            try
            {
                StringBuilder sbSql = new StringBuilder();
                List<SqlParameter> list = new List<SqlParameter>();
                DataTable dt = new DataTable();

                //CLOUD判定？
                if (Global.GetHensuData("90110") != "1")
                {
                    return;
                }

                //ネットワーク接続チェック
                if (!this.NetworkConnectCheck())
                {
                   return;
                }

                // These checks refresh the same shared p_ClmChk_ fields that ClmChk_All sets, so
                // KariGet does not depend on that method having run; any missing column returns
                // before either side is touched.
                p_ClmChk_売上テーブル_仮_更新日時 = Global.ColumnChk("売上テーブル_仮", "更新日時");
                if (!p_ClmChk_売上テーブル_仮_更新日時)
                    return;

                // カラム存在チェック
                p_ClmChk_Web_売上テーブル_仮 = Global.ColumnChkWeb("売上テーブル_仮", "店舗コード");
                if (!p_ClmChk_Web_売上テーブル_仮)
                    return;
                // カラム存在チェック
                p_ClmChk_Web_売上明細テーブル_仮 = Global.ColumnChkWeb("売上明細テーブル_仮", "店舗コード");
                if (!p_ClmChk_Web_売上明細テーブル_仮)
                    return;



                #region 売上テーブル_仮の処理

                // 売上仮テーブルの件数 ソフト
                sbSql = new StringBuilder();
                list = new List<SqlParameter>();
                dt = new DataTable();
                // Phase one walks plain-side rows with a pending 更新日時, at most five per call,
                // highest 伝票コード first; further pending rows are picked up by later calls because
                // clearing 更新日時 below drops handled rows from this query.
                sbSql.Append(@"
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

                Utility.SelectSQL(sbSql, dt, list);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string 伝票コード = dt.Rows[i]["伝票コード"].ToString();
                    string 予約コード = dt.Rows[i]["予約コード"].ToString();
                    string 更新日時 = dt.Rows[i]["更新日時"].ToString();
                    DataTable dtUpdTime = new DataTable();

                    //Web側データ取得
                    list = new List<SqlParameter>();
                    sbSql = new StringBuilder();
                    // Looks up the same reservation on the web side for this shop; its 更新日時
                    // decides whether the plain-side data is recopied.
                    sbSql.Append(" SELECT 更新日時 FROM 売上テーブル_仮 WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード ");
                    list.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode));
                    list.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), 予約コード));
                    Utility.SelectSQL_WEB(sbSql, dtUpdTime, list);

                    // No web row, or an empty web stamp, means there is nothing to compare
                    // against, so the reservation is always recopied through DelKariTbl with true
                    // and one of the _Web insert pairs.
                    if (dtUpdTime.Rows.Count == 0 || dtUpdTime.Rows[0]["更新日時"].ToString() == "")
                    {
                        Global.DelKariTbl(予約コード, true);

                        // When any of the settings 90506, 90276 or 90507 is "1", the pair ending
                        // in 2 is used, otherwise the plain pair; the same three-way test repeats
                        // in every copy branch of this method.
                        if (((Global.GetHensuData("90506") == "1") || (Global.GetHensuData("90276") == "1")) || (Global.GetHensuData("90507") == "1"))
                        {
                            Global.InsKariTbl_Web2(予約コード);
                            Global.InsKariMeiTbl_Web2(予約コード);
                        }
                        else
                        {
                            Global.InsKariTbl_Web(予約コード);
                            Global.InsKariMeiTbl_Web(予約コード);
                        }
                    }
                    else
                    {
                        // Both stamps go through ToString and DateTime.Parse under the current
                        // culture; for example, a plain stamp of 10:05 against a web stamp of
                        // 10:00 on the same day gives dtSour > dtDest and the recopy runs, while
                        // an equal or older plain stamp leaves the web row alone.
                        DateTime dtSour = DateTime.Parse(更新日時);
                        DateTime dtDest = DateTime.Parse(dtUpdTime.Rows[0]["更新日時"].ToString());
                        if (dtSour > dtDest)
                        {
                            Global.DelKariTbl(予約コード, true);

                            if (((Global.GetHensuData("90506") == "1") || (Global.GetHensuData("90276") == "1")) || (Global.GetHensuData("90507") == "1"))
                            {
                                Global.InsKariTbl_Web2(予約コード);
                                Global.InsKariMeiTbl_Web2(予約コード);
                            }
                            else
                            {
                                Global.InsKariTbl_Web(予約コード);
                                Global.InsKariMeiTbl_Web(予約コード);
                            }
                        }
                    }

                    //経過ﾃｰﾌﾞﾙの更新日時情報をNULLにする
                    sbSql = new StringBuilder();
                    // The plain-side 更新日時 is cleared whether or not a copy ran, so each pending
                    // row is handled once; this UPDATE has no 店舗コード filter and matches on 予約コード
                    // alone.
                    list = new List<SqlParameter>();
                    sbSql.Append(" UPDATE 売上テーブル_仮 SET 更新日時 = NULL WHERE 予約コード = @予約コード ");
                    list.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), 予約コード));
                    Utility.UpdateSQL(sbSql, list);
                }
                #endregion

                #region 売上テーブル_仮（WEB側）の処理


                // 売上仮テーブルの件数 WEB
                sbSql = new StringBuilder();
                list = new List<SqlParameter>();
                dt = new DataTable();
                // Phase two mirrors phase one from the web side: every row of this shop with a
                // pending 更新日時, with no row limit, compared against the plain-side row that has
                // the same 予約コード.
                sbSql.Append(@"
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

                list.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode));

                // Web側データ取得
                Utility.SelectSQL_WEB(sbSql, dt, list);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string 伝票コード = dt.Rows[i]["伝票コード"].ToString();
                    string 予約コード = dt.Rows[i]["予約コード"].ToString();
                    string 更新日時 = dt.Rows[i]["更新日時"].ToString();
                    DataTable dtUpdTime = new DataTable();

                    list = new List<SqlParameter>();
                    sbSql = new StringBuilder();
                    sbSql.Append(" SELECT 更新日時 FROM 売上テーブル_仮 WITH(NOLOCK) WHERE 予約コード = @予約コード ");
                    list.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), 予約コード));
                    Utility.SelectSQL(sbSql, dtUpdTime, list);

                    // Writes each web-side reservation code to the error log as a trace, on every
                    // iteration and not only on failure.
                    Utility.ErrLog("KariGet　予約コード=" + 予約コード);

                    // A missing or empty plain-side stamp lets the web row win: DelKariTbl is
                    // called with false, followed by the non-_Web insert pair chosen by the same
                    // three settings.
                    if (dtUpdTime.Rows.Count == 0 || dtUpdTime.Rows[0]["更新日時"].ToString() == "")
                    {
                        Global.DelKariTbl(予約コード, false);
                        // 家族情報対応   if  によって使用ﾌﾟﾛｼｰｼﾞｬｰ分離
                        if (((Global.GetHensuData("90506") == "1") || (Global.GetHensuData("90276") == "1")) || (Global.GetHensuData("90507") == "1"))
                        {
                            Global.InsKariTbl2(予約コード);
                            Global.InsKariMeiTbl2(予約コード);
                        }
                        else
                        {
                            Global.InsKariTbl(予約コード);
                            Global.InsKariMeiTbl(予約コード);
                        }
                    }
                    else
                    {
                        // Here dtDest holds the web stamp and dtSour the plain-side stamp, the
                        // reverse of phase one; for example, web 10:05 against plain 10:00
                        // recopies, while a tie keeps the plain-side data.
                        DateTime dtDest = DateTime.Parse(更新日時);
                        DateTime dtSour = DateTime.Parse(dtUpdTime.Rows[0]["更新日時"].ToString());
                        if (dtDest > dtSour)
                        {
                            Global.DelKariTbl(予約コード, false);
                            // 家族情報対応   if  によって使用ﾌﾟﾛｼｰｼﾞｬｰ分離
                            if (((Global.GetHensuData("90506") == "1") || (Global.GetHensuData("90276") == "1")) || (Global.GetHensuData("90507") == "1"))
                            {
                                Global.InsKariTbl2(予約コード);
                                Global.InsKariMeiTbl2(予約コード);
                            }
                            else
                            { 
                                Global.InsKariTbl(予約コード);                                
                                Global.InsKariMeiTbl(予約コード);
                            }
                        }
                    }

                    // Web側の経過ﾃｰﾌﾞﾙの更新日時情報をNULLにする
                    list = new List<SqlParameter>();
                    sbSql = new StringBuilder();
                    // The web-side clear is limited to this shop and code, so pending rows of
                    // other shops in the shared web table stay untouched.
                    sbSql.Append(" UPDATE 売上テーブル_仮 SET 更新日時 = NULL WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード ");
                    list.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode));
                    list.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), 予約コード));
                    Utility.UpdateSQL_WEB(sbSql, list);
                }
                #endregion

            }
            catch (Exception ex)
            {
                Utility.ErrLog(ex.ToString());
            }
        }

        #endregion
        #region webの予約テーブルの件数分処理を行う

        /// <summary>
        /// webの予約テーブルの件数分処理を行う
        /// </summary>
        /// <param name="strRsvCode"></param>
        /// <param name="strRsvDate"></param>
        /// <returns></returns>
        private DataTable Select予約テーブル_Web(string strRsvCode, string strRsvDate)
        {
            // Returns web reservations of this shop dated after strRsvDate that either have no
            // 予約取得日時 yet or match strRsvCode; strRsvCode is used as a LIKE pattern, so any % or _
            // in it widens the match.
            DataTable dt = new DataTable();
            List<SqlParameter> list = new List<SqlParameter>();
            list.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode));
            list.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), strRsvCode));
            list.Add(Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.Char), strRsvDate));

            StringBuilder sbSql = new StringBuilder();

            // With the 90110 setting "1" and a web Cloud予約区分 column, two non-overlapping sets are
            // combined with UNION ALL. Codes whose last four characters sort below '9000' (e.g.
            // ending 0123) are kept only if Cloud予約区分 is one of the two listed values, and codes
            // at '9000' or above (e.g. ending 9001) are all kept.
            if (Global.GetHensuData("90110") == "1" && Global.ColumnChkWeb("予約テーブル", "Cloud予約区分"))
            {
                sbSql.Append(@"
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
                // Without that setup only the '9000'-and-above part is read, so codes whose last
                // four characters sort lower are never returned here.
                sbSql.Append(@"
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

            dt = Utility.SelectSQL_WEB(Utility.connStringWeb, sbSql, list);
            return dt;
        }
        #endregion

        /// <summary>
        /// ネットワーク通信のチェック
        /// </summary>
        /// <returns>
        /// true:接続可能
        /// false:接続不可
        /// </returns>
        private bool NetworkConnectCheck()
        {
            try
            {
                // The warning label is hidden first and shown again only after a failed probe or
                // an exception; when g_NetworkStop is set, the method returns false with the label
                // left hidden.
                this.lblNetworkError.Visible = false;

                // グローバル変数がtrueならsqlは接続できない。
                if (Global.g_NetworkStop) return false;

                DataTable dt = new DataTable();
                StringBuilder sbSQL = new StringBuilder();
                // A trivial SELECT 1 serves as the reachability probe: at least one row back means
                // the web connection worked, and a null or empty result counts as no connection.
                sbSQL.Append(" SELECT 1 ");
                dt = Utility.SelectSQL_WEB(Utility.connStringWeb, sbSQL, null);
                if (dt != null && dt.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    this.lblNetworkError.Visible = true;
                    return false;
                }
            }
            catch (Exception ex)
            {
                Utility.ErrLog(ex.ToString());
                this.lblNetworkError.Visible = true;
                return false;
            }
        }

        /// <summary>
        /// 処理中テーブルを更新する
        /// </summary>
        private void Update_処理中テーブル_Web()
        {
            List<SqlParameter> listParam = new List<SqlParameter>();
            DataTable dt = new DataTable();
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode));
            StringBuilder sb = new StringBuilder();
            // Sets 開始日時 to the server time on the 処理中テーブル row whose [ID] equals the shop code;
            // when no such row exists, nothing is inserted and nothing changes.
            sb.Append(@"
                     
UPDATE
    処理中テーブル
SET
    開始日時 = GETDATE()
WHERE
    [ID] = @店舗コード
");
            Utility.UpdateSQL_WEB(sb, listParam);
        }

        /// <summary>
        /// 更新テーブルのデータを１レコード取得する
        /// </summary>
        /// <returns></returns>
        private DataTable Select更新テーブル()
        {
            DataTable dt = new DataTable();

            List<SqlParameter> list = new List<SqlParameter>();
            // The pattern is '%' followed by this machine's name, so NOT LIKE drops rows whose
            // コンピュータ名 ends with that name; for example, on PC01 the names PC01 and X-PC01 are
            // skipped and PC02 is kept.
            list.Add(Utility.SqlParameterCreate(new SqlParameter("コンピュータ名", SqlDbType.Char), "%" + System.Environment.MachineName));

            StringBuilder sbSQL = new StringBuilder();

            sbSQL.Append("SELECT * FROM 更新テーブル WITH(NOLOCK) WHERE コンピュータ名 NOT LIKE @コンピュータ名");
            Utility.SelectSQL(sbSQL, dt, list);

            // All qualifying rows are returned, not just one, and callers get null rather than an
            // empty table when none qualify.
            if (dt.Rows.Count > 0)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 必要な項目がローカルとWeb予約テーブルとの間に存在している確認するメソッド
        /// </summary>
        private void ClmChk_All()
        {
            //-------------------------------
            // かんざしの項目チェック
            //-------------------------------
            p_ClmChk_予約テーブル_かんざし予約ID = Global.ColumnChk("予約テーブル", "かんざし予約ID");
            // Each column is checked on both sides, the plain one with ColumnChk and the web one
            // with ColumnChkWeb, and the results are cached in fields read elsewhere in this
            // class, for example by Update_WEB予約削除テーブル_Web.
            p_ClmChk_Web_予約テーブル_かんざし予約ID = Global.ColumnChkWeb("予約テーブル", "かんざし予約ID");
            p_ClmChk_予約テーブル_かんざしログID = Global.ColumnChk("予約テーブル", "かんざしログID");
            p_ClmChk_Web_予約テーブル_かんざしログID = Global.ColumnChkWeb("予約テーブル", "かんざしログID");
            //------------------------
            //かんざし性別
            //------------------------
            p_ClmChk_予約テーブル_性別 = Global.ColumnChk("予約テーブル", "性別");
            p_ClmChk_予約テーブル_Web_性別 = Global.ColumnChkWeb("予約テーブル", "性別");
            //------------------------
            //かんざし男女指名
            //------------------------
            p_ClmChk_予約テーブル_男女指名 = Global.ColumnChk("予約テーブル", "男女指名");
            p_ClmChk_予約テーブル_Web_男女指名 = Global.ColumnChkWeb("予約テーブル", "男女指名");
            //------------------------
            //かんざし予約施術
            //------------------------
            p_ClmChk_予約テーブル_予約施術 = Global.ColumnChk("予約テーブル", "予約施術");
            p_ClmChk_予約テーブル_Web_予約施術 = Global.ColumnChkWeb("予約テーブル", "予約施術");
            //------------------------
            //かんざしクーポン
            //------------------------
            p_ClmChk_予約テーブル_クーポン情報 = Global.ColumnChk("予約テーブル", "クーポン情報");
            p_ClmChk_予約テーブル_Web_クーポン情報 = Global.ColumnChkWeb("予約テーブル", "クーポン情報");
            //------------------------
            //かんザしasmobi会員FLG
            //------------------------
            p_ClmChk_予約テーブル_asmobi会員登録FLG = Global.ColumnChk("予約テーブル", "asmobi会員登録FLG");
            p_ClmChk_予約テーブル_Web_asmobi会員登録FLG = Global.ColumnChkWeb("予約テーブル", "asmobi会員登録FLG");
            //------------------------
            //WEB予約表示日時
            //------------------------
            p_ClmChk_予約テーブル_WEB予約表示日時 = Global.ColumnChk("予約テーブル", "WEB予約表示日時");
            p_ClmChk_予約テーブル_Web_WEB予約表示日時 = Global.ColumnChkWeb("予約テーブル", "WEB予約表示日時");
            //------------------------
            //かんザし予約ID
            //------------------------
            p_ClmChk_予約テーブル_予約ID = Global.ColumnChk("予約テーブル", "予約ID");
            p_ClmChk_予約テーブル_Web_予約ID = Global.ColumnChkWeb("予約テーブル", "予約ID");
            p_ClmChk_予約テーブル_予約者ID = Global.ColumnChk("予約テーブル", "予約者ID");
            p_ClmChk_予約テーブル_Web_予約者ID = Global.ColumnChkWeb("予約テーブル", "予約者ID");
            //------------------------
            //Asmobiのレッスンコード
            //------------------------
            p_ClmChk_予約テーブル_レッスンコード = Global.ColumnChk("予約テーブル", "レッスンコード");
            p_ClmChk_予約テーブル_Web_レッスンコード = Global.ColumnChkWeb("予約テーブル", "レッスンコード");
            //------------------------
            //かんザし元予約コード
            //------------------------
            p_ClmChk_予約テーブル_元予約コード = Global.ColumnChk("予約テーブル", "元予約コード");
            p_ClmChk_予約テーブル_Web_元予約コード = Global.ColumnChkWeb("予約テーブル", "元予約コード");
            //------------------------
            //かんざし元予約施術1
            //------------------------
            p_ClmChk_予約テーブル_予約施術1 = Global.ColumnChk("予約テーブル", "予約施術1");
            p_ClmChk_予約テーブル_Web_予約施術1 = Global.ColumnChkWeb("予約テーブル", "予約施術1");
            //------------------------
            //かんザし元予約施術2
            //------------------------
            p_ClmChk_予約テーブル_予約施術2 = Global.ColumnChk("予約テーブル", "予約施術2");
            p_ClmChk_予約テーブル_Web_予約施術2 = Global.ColumnChkWeb("予約テーブル", "予約施術2");
            //------------------------
            //かんザし予約施術3
            //------------------------
            p_ClmChk_予約テーブル_予約施術3 = Global.ColumnChk("予約テーブル", "予約施術3");
            p_ClmChk_予約テーブル_Web_予約施術3 = Global.ColumnChkWeb("予約テーブル", "予約施術3");
            //------------------------
            //かんザし予約施術4
            //------------------------
            p_ClmChk_予約テーブル_予約施術4 = Global.ColumnChk("予約テーブル", "予約施術4");
            p_ClmChk_予約テーブル_Web_予約施術4 = Global.ColumnChkWeb("予約テーブル", "予約施術4");
            //------------------------
            //かんザし予約施術5
            //------------------------
            p_ClmChk_予約テーブル_予約施術5 = Global.ColumnChk("予約テーブル", "予約施術5");
            p_ClmChk_予約テーブル_Web_予約施術5 = Global.ColumnChkWeb("予約テーブル", "予約施術5");
            //------------------------------
            // Cloud予約区分の項目チェック
            //------------------------------
            if (Global.GetHensuData("90110") == "1")
            {
                // These five fields are assigned only when the 90110 setting is "1"; otherwise
                // they keep whatever value they already held.
                p_ClmChk_予約テーブル_Cloud区分 = Global.ColumnChk("予約テーブル", "Cloud予約区分");
                p_ClmChk_予約テーブル_Web_Cloud区分 = Global.ColumnChkWeb("予約テーブル", "Cloud予約区分");
                p_ClmChk_Cloud予約削除テーブル_Web_Cloud予約区分 = Global.ColumnChkWeb("Cloud予約削除テーブル", "予約コード");

                p_ClmChk_予約更新履歴テーブル_Web_Cloud予約表示日時 = Global.ColumnChkWeb("予約更新履歴テーブル", "Cloud予約表示日時");
                p_ClmChk_予約更新履歴テーブル_Web_新予約コード = Global.ColumnChkWeb("予約更新履歴テーブル", "新予約コード");
            }
            //------------------------------
            // 売上仮テーブルの項目チェック
            //------------------------------
            p_ClmChk_売上テーブル_仮_更新日時 = Global.ColumnChk("売上テーブル_仮", "更新日時");
            // KariGet recomputes these same three checks itself before using them.
            p_ClmChk_Web_売上テーブル_仮 = Global.ColumnChkWeb("売上テーブル_仮", "店舗コード");
            p_ClmChk_Web_売上明細テーブル_仮 = Global.ColumnChkWeb("売上明細テーブル_仮", "店舗コード");
            //------------------------------
            // 早予約の項目チェック
            //------------------------------
            p_ClmChk_予約テーブル_早予約FLG = Global.ColumnChk("予約テーブル", "早予約FLG");
            p_ClmChk_Web_予約テーブル_早予約FLG = Global.ColumnChkWeb("予約テーブル", "早予約FLG");
            //------------------------------
            // 家族情報の項目チェック
            //------------------------------
            p_ClmChk_予約テーブル_家族情報 = Global.ColumnChk("予約テーブル", "家族情報");
            // The family-info checks run on the plain side for the reservation, history and cancel
            // tables and for 予約登録_画面情報 (column 主_家族情報), and on the web side only for 予約テーブル.
            p_ClmChk_予約更新履歴テーブル_家族情報 = Global.ColumnChk("予約更新履歴テーブル", "家族情報");
            p_ClmChk_予約キャンセルテーブル_家族情報 = Global.ColumnChk("予約キャンセルテーブル", "家族情報");
            p_ClmChk_予約登録_画面情報_家族情報 = Global.ColumnChk("予約登録_画面情報", "主_家族情報");
            p_ClmChk_予約テーブル_Web_家族情報 = Global.ColumnChkWeb("予約テーブル", "家族情報");

            //------------------------------
            // かんざし無効の項目チェック
            //------------------------------
            p_ClmChk_予約キャンセルテーブル_キャンセルコメント = Global.ColumnChk("予約キャンセルテーブル", "キャンセルコメント");
            p_ClmChk_Web_WEB予約削除テーブル_キャンセルコメント = Global.ColumnChkWeb("WEB予約削除テーブル", "キャンセルコメント");


        }
        
        #region WEB予約のマッチング処理
        /// <summary>
        /// マッチング処理
        /// </summary>
        /// <param name="strRsvCode"></param>
        private void CustomerMatching_WebRsv(string strRsvCode)
        {
            // Opens the matching dialog for one reservation and, when it closes with OK, copies
            // the chosen customer code into textMemberNo.
            DataTable dt = new DataTable();
            List<SqlParameter> list = new List<SqlParameter>();
            StringBuilder sbSQL = new StringBuilder();

            bool bFlg = false;
            string strSQL1 = "WEB予約区分 IS NOT NULL";
            string strSQL2 = "";

            if (Global.GetHensuData("90110") == "1")
            {
                //------------------------
                // Cloud予約区分の項目チェック
                //------------------------
                bFlg = Global.ColumnChk("予約テーブル", "Cloud予約区分");
                // bFlg comes from the plain-side 予約テーブル; when it is true, the filter also accepts
                // Cloud-only reservations and the column is added to the SELECT list, which the
                // later read of Cloud予約区分 relies on.
                if (bFlg) strSQL1 = " (WEB予約区分 IS NOT NULL OR Cloud予約区分 IS NOT NULL)";
                if (bFlg) strSQL2 = "Cloud予約区分,";
            }

            // {0} fills the last WHERE condition and {1} puts the optional column before 予約者ID;
            // for example, with bFlg true the query ends with 予約コード = @予約コード AND (WEB予約区分 IS NOT
            // NULL OR Cloud予約区分 IS NOT NULL).
            sbSQL.AppendFormat(@"  
Select
    顧客コード,
    顧客名,
    カナ名,
    電話番号,
    顧客性別,
    PCe_mailｱﾄﾞﾚｽ,
    誕生月,
    誕生日,
    WEB予約区分,
    {1}
    予約者ID
FROM
    予約テーブル WITH(NOLOCK)
WHERE 
    予約コード = @予約コード AND
    {0}
", strSQL1, strSQL2);

            list.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), strRsvCode));
            Utility.SelectSQL(sbSQL, dt, list);

            // If the reservation does not exist, or has neither channel column set, the method
            // returns without showing the dialog.
            if (dt.Rows.Count == 0)
                return;

            GarvaRo.Forms.fm_顧客マッチング fm = new Forms.fm_顧客マッチング();
            fm.p_Name = dt.Rows[0]["顧客名"].ToString();
            fm.p_Kana = dt.Rows[0]["カナ名"].ToString();
            fm.p_Gender = dt.Rows[0]["顧客性別"].ToString();
            fm.p_Tel = dt.Rows[0]["電話番号"].ToString();
            fm.p_Mail = dt.Rows[0]["PCe_mailｱﾄﾞﾚｽ"].ToString();
            fm.p_Month = dt.Rows[0]["誕生月"].ToString();
            fm.p_Day = dt.Rows[0]["誕生日"].ToString();
            fm.p_RsvID = dt.Rows[0]["予約者ID"].ToString();
            string strWebKbn = dt.Rows[0]["WEB予約区分"].ToString();
            // p_WebKbn is passed only for the four listed values or for any value whose lowercase
            // form contains the substring tested here; other values leave the property as the form
            // sets it.
            if (strWebKbn == "PC" || strWebKbn == "ﾚｺｻﾛ" || strWebKbn == "BeautyMerist" || strWebKbn == "HPB" ||
                        strWebKbn.ToLower().Contains("kanzashi")) // かんざし対応
             {
                 fm.p_WebKbn = strWebKbn;
             }
            if (bFlg) fm.p_CloudKbn = dt.Rows[0]["Cloud予約区分"].ToString();

            // ShowDialog blocks until the form closes; only an OK result changes textMemberNo, and
            // any other result leaves the control as it was.
            System.Windows.Forms.DialogResult dr = fm.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                this.textMemberNo.Text = fm.p_Code;

                // A non-empty p_ShopCode makes the method look up the chosen customer on the web
                // side under that shop and the code just placed in textMemberNo. The first
                // returned row is then passed to Insert顧客マスタFromWEB with the label マッチング.
                if (fm.p_ShopCode != "")
                {
                    sbSQL = new StringBuilder();
                    sbSQL.Append(@"
select 
    *
from
    顧客マスタ with(nolock)
where
    店舗コード = @店舗コード and
    顧客コード = @顧客コード
");
                    list = new List<SqlParameter>();
                    list.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), fm.p_ShopCode));
                    list.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), this.textMemberNo.Text));
                    DataTable dtCustomerM = new DataTable();
                    Utility.SelectSQL_WEB(sbSQL, dtCustomerM, list);

                    Global.Insert顧客マスタFromWEB(dtCustomerM.Rows[0], "マッチング");
                }
            }
        }
        #endregion

    }
}
