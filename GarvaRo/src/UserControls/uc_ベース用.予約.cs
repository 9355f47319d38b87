using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using GarvaRo.Classes;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 予約表と予約一覧が共に使う項目と、WEB予約の取り込み（予約テーブル・予約キャンセルテーブル）
    /// </summary>
    public partial class uc_ベース用
    {
        protected GarvaRo.Forms.fm_予約登録 fm予約登録 = null;
        /// <summary>
        /// ドラッグによる終了時間の手設定フラグ
        /// </summary>
        protected bool ManualFLG;
        /// <summary>
        /// Starts null, so no sound object exists until one is created.
        /// </summary>
        protected System.Media.SoundPlayer player = null;
        protected bool connected = false;
        protected string strPCKind = "P";
        public bool bManualUpdateFlg = false;
        ///<summary>
        /// 更新日時保存
        /// </summary>
        protected DateTime dtRefreshTime = DateTime.Now;
        public int iRefreshCnt = 0;
        protected bool isWebRsvDLComplete = false;

        /// <summary>
        /// All of these flags start false. Code that depends on them sees false until they are set.
        /// </summary>
        protected bool p_ClmChk_予約テーブル_かんざし予約ID = false;
        protected bool p_ClmChk_Web_予約テーブル_かんざし予約ID = false;
        protected bool p_ClmChk_予約テーブル_かんざしログID = false;
        protected bool p_ClmChk_Web_予約テーブル_かんざしログID = false;
        protected bool p_ClmChk_予約テーブル_性別 = false;
        protected bool p_ClmChk_予約テーブル_Web_性別 = false;
        protected bool p_ClmChk_予約テーブル_男女指名 = false;
        protected bool p_ClmChk_予約テーブル_Web_男女指名 = false;
        protected bool p_ClmChk_予約テーブル_予約施術 = false;
        protected bool p_ClmChk_予約テーブル_Web_予約施術 = false;
        protected bool p_ClmChk_予約テーブル_クーポン情報 = false;
        protected bool p_ClmChk_予約テーブル_Web_クーポン情報 = false;
        protected bool p_ClmChk_予約テーブル_asmobi会員登録FLG = false;
        protected bool p_ClmChk_予約テーブル_Web_asmobi会員登録FLG = false;
        protected bool p_ClmChk_予約テーブル_WEB予約表示日時 = false;
        protected bool p_ClmChk_予約テーブル_Web_WEB予約表示日時 = false;
        protected bool p_ClmChk_予約テーブル_予約ID = false;
        protected bool p_ClmChk_予約テーブル_Web_予約ID = false;
        protected bool p_ClmChk_予約テーブル_予約者ID = false;
        protected bool p_ClmChk_予約テーブル_Web_予約者ID = false;
        protected bool p_ClmChk_予約テーブル_レッスンコード = false;
        protected bool p_ClmChk_予約テーブル_Web_レッスンコード = false;
        protected bool p_ClmChk_予約テーブル_元予約コード = false;
        protected bool p_ClmChk_予約テーブル_Web_元予約コード = false;
        protected bool p_ClmChk_予約テーブル_予約施術1 = false;
        protected bool p_ClmChk_予約テーブル_Web_予約施術1 = false;
        protected bool p_ClmChk_予約テーブル_予約施術2 = false;
        protected bool p_ClmChk_予約テーブル_Web_予約施術2 = false;
        protected bool p_ClmChk_予約テーブル_予約施術3 = false;
        protected bool p_ClmChk_予約テーブル_Web_予約施術3 = false;
        protected bool p_ClmChk_予約テーブル_予約施術4 = false;
        protected bool p_ClmChk_予約テーブル_Web_予約施術4 = false;
        protected bool p_ClmChk_予約テーブル_予約施術5 = false;
        protected bool p_ClmChk_予約テーブル_Web_予約施術5 = false;
        protected bool p_ClmChk_予約テーブル_Cloud区分 = false;
        protected bool p_ClmChk_予約テーブル_Web_Cloud区分 = false;
        protected bool p_ClmChk_Cloud予約削除テーブル_Web_Cloud予約区分 = false;
        protected bool p_ClmChk_予約更新履歴テーブル_Web_新予約コード = false;
        protected bool p_ClmChk_予約更新履歴テーブル_Web_Cloud予約表示日時 = false;
        protected bool p_ClmChk_予約テーブル_家族情報 = false;
        protected bool p_ClmChk_予約更新履歴テーブル_家族情報 = false;
        protected bool p_ClmChk_予約キャンセルテーブル_家族情報 = false;
        protected bool p_ClmChk_予約登録_画面情報_家族情報 = false;
        protected bool p_ClmChk_予約テーブル_Web_家族情報 = false;
        protected bool p_ClmChk_売上テーブル_仮_更新日時 = false;
        protected bool p_ClmChk_Web_売上テーブル_仮 = false;
        protected bool p_ClmChk_Web_売上明細テーブル_仮 = false;
        protected bool p_ClmChk_予約テーブル_早予約FLG = false;
        protected bool p_ClmChk_Web_予約テーブル_早予約FLG = false;
        protected bool p_ClmChk_予約キャンセルテーブル_キャンセルコメント = false;
        protected bool p_ClmChk_Web_WEB予約削除テーブル_キャンセルコメント = false;

        #region StaffDataクラス
        
        /// <summary>
        /// サロンボードのスタッフ情報
        /// </summary>
        protected List<StaffData> p_StaffList;

        /// <summary>
        /// スタッフ情報
        /// </summary>
        public partial class StaffData
        {
            /// <summary>
            /// スタッフID
            /// </summary>
            public string StaffId { get; set; }

            /// <summary>
            /// スタッフ名
            /// </summary>
            public string StaffName { get; set; }

            /// <summary>
            /// スタッフ名(漢字)
            /// </summary>
            public string StaffName_k { get; set; }

            /// <summary>
            /// スタッフ名(カナ)
            /// </summary>
            public string StaffName_f { get; set; }
            public string 従業者コード { get; set; }
            public string 社員番号 { get; set; }
            /// <summary>予約を受ける従業者</summary>
            public bool 予約 { get; set; }
        }
        #endregion

        protected string Select予約テーブル_予約コードMAX(string strRsvCode)
        {
            #region SQL作成
            DataTable dtbl = new DataTable();
            List<SqlParameter> prms = new List<SqlParameter>();
            prms.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), strRsvCode.Substring(0, 8) + "%", 0, 0));

            StringBuilder sb = new StringBuilder();
            sb.Append(@" SELECT MAX(予約コード) AS 予約コード FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード LIKE @予約コード ");
            // The first eight characters are the day prefix and the last four the sequence.
            // Sequences below 9000 and from 9000 up are separate ranges, so the next number is
            // taken only within the range of the code passed in. For example, "123456780123" has
            // prefix "12345678" and suffix 123 < 9000; if the day's highest low-range code is
            // "123456780041", the result is "123456780042".
            if (int.Parse(strRsvCode.Substring(8)) < 9000)
            {
                sb.Append(" AND RIGHT(予約コード, 4) < 9000");
            }
            else
            {
                sb.Append(" AND RIGHT(予約コード, 4) >= 9000");
            }

            Utility.SelectSQL(sb, dtbl, prms);  //予約コードの取得
            #endregion
            string rsvCode = "";
            // MAX over no rows gives one row holding NULL, which reads as "". In that case
            // numbering starts at the first number of the range: 0001 for the low range, 9001 for
            // the high one.
            if (dtbl.Rows.Count > 0 && dtbl.Rows[0]["予約コード"].ToString() != "")
            {
                // The whole code is parsed as a number and incremented, so the leading zeros of
                // the suffix survive only because the prefix starts with a non-zero digit.
                rsvCode = (long.Parse(dtbl.Rows[0]["予約コード"].ToString()) + 1).ToString();
            }
            else
            {
                if (int.Parse(strRsvCode.Substring(8)) < 9000)
                {
                    rsvCode = strRsvCode.Substring(0, 8) + "0001";
                }
                else
                {
                    rsvCode = strRsvCode.Substring(0, 8) + "9001";
                }
            }
            return rsvCode;
        }

        protected string Select予約キャンセルテーブル_予約コードMAX(string strRsvCode)
        {
            #region SQL作成
            DataTable dtbl = new DataTable();
            List<SqlParameter> prms = new List<SqlParameter>();
            prms.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), strRsvCode.Substring(0, 8) + "%", 0, 0));

            StringBuilder sb = new StringBuilder();
            sb.Append(@" SELECT MAX(予約コード) AS 予約コード FROM 予約キャンセルテーブル WITH(NOLOCK) WHERE 予約コード LIKE @予約コード ");
            // The same split as in 予約テーブル, so cancellation codes are numbered separately in each
            // range.
            if (int.Parse(strRsvCode.Substring(8)) < 9000)
            {
                sb.Append(" AND RIGHT(予約コード, 4) < 9000");
            }
            else
            {
                sb.Append(" AND RIGHT(予約コード, 4) >= 9000");
            }

            Utility.SelectSQL(sb, dtbl, prms);  //予約コードの取得
            #endregion
            string rsvCode = "";
            if (dtbl.Rows.Count > 0 && dtbl.Rows[0]["予約コード"].ToString() != "")
            {
                rsvCode = (long.Parse(dtbl.Rows[0]["予約コード"].ToString()) + 1).ToString();
            }
            else
            {
                if (int.Parse(strRsvCode.Substring(8)) < 9000)
                {
                    rsvCode = strRsvCode.Substring(0, 8) + "0001";
                }
                else
                {
                    rsvCode = strRsvCode.Substring(0, 8) + "9001";
                }
            }
            return rsvCode;
        }

        protected DataRow Select予約キャンセルテーブル(string strRsvCode)
        {
            #region SQL作成
            DataTable dtbl = new DataTable();
            List<SqlParameter> prms = new List<SqlParameter>();
            prms.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), strRsvCode, 0, 0));

            StringBuilder sb = new StringBuilder();
            sb.Append(@" SELECT 予約コード FROM 予約キャンセルテーブル WITH(NOLOCK) WHERE 予約コード = @予約コード ");
            Utility.SelectSQL(sb, dtbl, prms);  //予約コードの取得
            #endregion
            // Returns null when no cancellation row has this exact code. Only the first row is
            // used.
            if (dtbl.Rows.Count > 0)
            {
                return dtbl.Rows[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// [かんざし/カットくんが取得した予約情報 更新]
        /// かんざし予約ID / かんざしログID
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <param name="strSQL">SQL</param>
        /// <param name="spc">SqlParameterCollection</param>
        protected void Update予約テーブル_かんざし_SQL(DataRow dr, ref StringBuilder strSQL, ref List<SqlParameter> spc)
        {
            //---------------------------------------------
            // DB存在チェック
            //---------------------------------------------
            if ((!this.p_ClmChk_予約テーブル_かんざし予約ID)
                || (!this.p_ClmChk_Web_予約テーブル_かんざし予約ID)
                || (!this.p_ClmChk_予約テーブル_かんざしログID)
                || (!this.p_ClmChk_Web_予約テーブル_かんざしログID))
            { }
            else
            {
                //---------------------------------------------
                // WEB:予約コード
                //---------------------------------------------
                string strRsvCode = dr["予約コード"].ToString();

                // パラメータ名用（英数字のみ）
                string strParamKey = new string(strRsvCode.Where(char.IsLetterOrDigit).ToArray());

                //---------------------------------------------
                // bind
                //---------------------------------------------
                spc.Add(
                    Utility.SqlParameterCreate(
                        new SqlParameter("かんざし予約ID_" + strParamKey, SqlDbType.VarChar)
                        , Utility.DbNullChk(dr["かんざし予約ID"].ToString())
                    )
                );
                spc.Add(
                    Utility.SqlParameterCreate(
                        new SqlParameter("かんざしログID_" + strParamKey, SqlDbType.VarChar)
                        , Utility.DbNullChk(dr["かんざしログID"].ToString())
                    )
                );
                spc.Add(
                    Utility.SqlParameterCreate(
                        new SqlParameter("予約コード_" + strParamKey, SqlDbType.VarChar)
                        , Utility.DbNullChk(dr["予約コード"].ToString())
                    )
                );
                // The update applies only while the local web-send date is earlier than the web
                // row's update date, so a booking edited and sent locally after the web change
                // keeps its values.
                spc.Add(
                    Utility.SqlParameterCreate(
                        new SqlParameter("更新日_" + strParamKey, SqlDbType.VarChar)
                        , Utility.DbNullChk(dr["更新日"].ToString())
                    )
                );

                //---------------------------------------------
                // UPDATE
                //---------------------------------------------
                strSQL.AppendFormat(@"
UPDATE
    予約テーブル
SET
    かんざし予約ID = @かんざし予約ID_{0},
    かんざしログID = @かんざしログID_{1}
WHERE
    予約コード = @予約コード_{2} AND
    WEB送信日 < @更新日_{3}
;
"
                    , strParamKey // かんざし予約ID_{0}
                    , strParamKey // かんざしログID_{1}
                    , strParamKey // 予約コード_{2}
                    , strParamKey // 更新日_{3}
                );
            }
        }

        /// <summary>
        /// 予約テーブル 削除処理
        /// </summary>
        /// <param name="strRsvCode">予約コード</param>
        protected void Delete予約テーブル(string strRsvCode)
        {
            //---------------------------------------------
            // bind
            //---------------------------------------------
            List<SqlParameter> spc = new List<SqlParameter>();
            DataTable dt = new DataTable();
            spc.Add(
                Utility.SqlParameterCreate(
                    new SqlParameter("予約コード", SqlDbType.Char)
                    , strRsvCode
                )
            );

            //---------------------------------------------
            // SQL
            //---------------------------------------------
            StringBuilder strSQL = new StringBuilder();
            // The local table is deleted by booking code alone, with no shop filter, and it goes
            // through the local connection.
            strSQL.Append(" DELETE FROM 予約テーブル WHERE 予約コード = @予約コード ");

            //---------------------------------------------
            // UPDATE
            //---------------------------------------------
            Utility.UpdateSQL(strSQL, spc);
        }
    }
}
