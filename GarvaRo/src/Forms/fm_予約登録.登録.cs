/*
 * Saves the reservation entry form. Regist writes in a fixed order: the customer master (an insert
 * with a web copy for a new customer, or an update), clamped staff durations, update history, the
 * reservation or blocked slot under a new or moved code, the update notice, the reservation ID,
 * the provisional slip and the treatment lines. All of these go through one command on the local
 * transaction. When web mirroring is on, the reservation is then written on a web transaction; the
 * local one commits first, then the web one. Send stamps, web history, one-shot provisional sales,
 * ini clean-up and daily totals follow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : Forms.fm_ベース用フォーム
    {
    #region "データ更新系メソッド"

        // データ登録
        // 引数1：bFlg True=登録 False=予約禁止
        private bool Regist(bool bFlg)
        {
            // Regist saves the customer, then the reservation (bFlg true) or a blocked slot (bFlg
            // false) to the local database, optionally mirrors it to the web database, and
            // refreshes totals. It returns true only when the local transaction has been committed
            // and the follow-up steps have run; every early return false leaves tran1 uncommitted,
            // so the finally block or disposal rolls it back.
            bool ret = true;
            // Set only after tran1.Commit(). The finally blocks check it so they never roll back a
            // transaction that has already been committed.
            bool trans1 = false;            //トランザクション（ローカルDB）
            // Set only after tran2.Commit(). It also decides whether the local WEB送信日 stamp is
            // written further down.
            bool trans2 = false;            //トランザクション（WEBDB）
            // Stays true on the new-reservation path and is set to false when an existing
            // reservation is updated. Together with tranCancel it decides whether the update
            // history is also sent to the web side.
            bool bRsv = true;
            string rsvtime = "";
            string rsvtime_sub = "";
            string rsvtime_sub2 = "";
            string rsvtime_sub3 = "";
            string rsvtime_sub4 = "";
            string rsvtime_sub5 = "";
            string staff = "";
            string staff_sub = "";
            string staff_sub2 = "";
            string staff_sub3 = "";
            string staff_sub4 = "";
            string staff_sub5 = "";

            // 予約情報の取得
            System.Data.DataRow dr = Classes.Global.Select予約テーブル(p_RsvCode);
            // One instance serves every encrypt and decrypt call below. Each call takes the key as
            // its first argument, so rows under different keys can both be handled.
            Classes.Cryptlight encHRFRS = new Classes.Cryptlight();

            // For a new reservation p_RsvCode is empty and no row is expected, so every slot time
            // and staff code stays an empty string.
            if (dr != null)
            {
                // These hold the slot times and staff codes as they were before this save, read
                // ahead of any write in this method.
                rsvtime = dr["予約時間"].ToString();
                rsvtime_sub = dr["予約時間_sub"].ToString();
                rsvtime_sub2 = dr["予約時間_sub2"].ToString();
                rsvtime_sub3 = dr["予約時間_sub3"].ToString();
                rsvtime_sub4 = dr["予約時間_sub4"].ToString();
                rsvtime_sub5 = dr["予約時間_sub5"].ToString();
                staff = dr["技術者コード"].ToString();
                staff_sub = dr["技術者コード_sub"].ToString();
                staff_sub2 = dr["技術者コード_sub2"].ToString();
                staff_sub3 = dr["技術者コード_sub3"].ToString();
                staff_sub4 = dr["技術者コード_sub4"].ToString();
                staff_sub5 = dr["技術者コード_sub5"].ToString();
            }

            // All local writes below share this one connection and tran1, so they commit or roll
            // back together. Calls through Classes.Utility that are not given cmd do not take part
            // in tran1.
            using (SqlConnection con = Classes.Utility.SqlOpen())
            {
                // SqlOpen returns a connection that still has to be opened here before a
                // transaction can start on it.
                con.Open();
                // tran1 is committed either inside the web block (when web mirroring runs) or
                // after it. The outer finally rolls it back if neither commit was reached.
                using (SqlTransaction tran1 = con.BeginTransaction())
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = con;
                        // Setting Transaction is required. SqlClient refuses to run a command on a
                        // connection with a pending local transaction unless the command is
                        // enlisted in it.
                        cmd.Transaction = tran1;

                        // When numbering is automatic and a new-customer code is already showing,
                        // a fresh code is drawn right before saving, in case the one shown earlier
                        // has been taken since. With manual numbering the typed code is kept as it
                        // is.
                        if (!p_ManualNumber && lblNewCode.Text != "")
                        {
                            this.lblNewCode.Text = Classes.Global.Select顧客コードNEW();
                        }

                        try
                        {
                            StringBuilder sql = new StringBuilder();
                            List<SqlParameter> paramList = new List<SqlParameter>();

                            sql = new StringBuilder();
                            paramList = new List<SqlParameter>();

                            // 予約状態が登録なら顧客マスタ更新
                            // 不在客以外
                            if ((btnComing.ForeColor == Color.Red || !lblNew.Visible) && bFlg)
                            {
                                // An empty code, or a code with no local master row, is treated as
                                // a new customer and takes the insert path. Otherwise the existing
                                // row is updated.
                                if (txtCusCode.Text == "" || Global.Select顧客マスタ(txtCusCode.Text) == null)
                                {
                                    #region "顧客マスタ登録"

                                    sql = new StringBuilder();
                                    paramList = new List<SqlParameter>();

                                    // Setting 90213 = "1" enables copying the address, memo and
                                    // family details from an inquiry record before a new customer
                                    // is created.
                                    if (Global.GetHensuData(("90213")) == "1")
                                    {
                                        // 反響顧客コードを取得し、情報を取得する
                                        if (this.lblCusHankyo.Text != "")
                                        {
                                            // The copy runs only when an inquiry code is on
                                            // screen. Without one, the form values are inserted as
                                            // they stand.
                                            DataTable dtHankyoInfo = new DataTable();
                                            List<SqlParameter> HankyoSqlPara = new List<SqlParameter>();

                                            HankyoSqlPara = new List<SqlParameter>();
                                            dtHankyoInfo = new DataTable();
                                            StringBuilder HankyoSql = new StringBuilder();

                                            // The inquiry code goes in as a parameter, so its text
                                            // never becomes part of the SQL.
                                            HankyoSqlPara.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("反響顧客コード", System.Data.SqlDbType.VarChar), this.lblCusHankyo.Text, 0, 0));
                                            HankyoSql.Append("\r\nSELECT\r\n");
                                            HankyoSql.Append("        顧客コード,        \r\n");
                                            HankyoSql.Append("        暗号コード,\r\n");
                                            HankyoSql.Append("        郵便番号,\r\n");
                                            HankyoSql.Append("        住所1,\r\n");
                                            HankyoSql.Append("        住所2,\r\n");
                                            HankyoSql.Append("        住所3,\r\n");
                                            // The family columns are added to the query only when
                                            // the inquiry table has them. The same flag guards
                                            // reading them at 196, so the query and the reads must
                                            // change together.
                                            if (this.p_ClmChk_顧客マスタ反響_家族情報)
                                            {
                                                HankyoSql.Append("\r\n        家族1_氏名,\r\n");
                                                HankyoSql.Append("        家族1_生年月日_年,\r\n");
                                                HankyoSql.Append("        家族1_生年月日_月,\r\n");
                                                HankyoSql.Append("        家族1_生年月日_日,\r\n");
                                                HankyoSql.Append("        家族1_性別,\r\n");
                                                HankyoSql.Append("        家族1_趣味嗜好コード,\r\n");
                                                HankyoSql.Append("        家族2_氏名,\r\n");
                                                HankyoSql.Append("        家族2_生年月日_年,\r\n");
                                                HankyoSql.Append("        家族2_生年月日_月,\r\n");
                                                HankyoSql.Append("        家族2_生年月日_日,\r\n");
                                                HankyoSql.Append("        家族2_性別,\r\n");
                                                HankyoSql.Append("        家族2_趣味嗜好コード,\r\n");
                                                HankyoSql.Append("        家族3_氏名,\r\n");
                                                HankyoSql.Append("        家族3_生年月日_年,\r\n");
                                                HankyoSql.Append("        家族3_生年月日_月,\r\n");
                                                HankyoSql.Append("        家族3_生年月日_日,\r\n");
                                                HankyoSql.Append("        家族3_性別,\r\n");
                                                HankyoSql.Append("        家族3_趣味嗜好コード,\r\n");
                                                HankyoSql.Append("        家族4_氏名,\r\n");
                                                HankyoSql.Append("        家族4_生年月日_年,\r\n");
                                                HankyoSql.Append("        家族4_生年月日_月,\r\n");
                                                HankyoSql.Append("        家族4_生年月日_日,\r\n");
                                                HankyoSql.Append("        家族4_性別,\r\n");
                                                HankyoSql.Append("        家族4_趣味嗜好コード,\r\n");
                                                HankyoSql.Append("        家族5_氏名,\r\n");
                                                HankyoSql.Append("        家族5_生年月日_年,\r\n");
                                                HankyoSql.Append("        家族5_生年月日_月,\r\n");
                                                HankyoSql.Append("        家族5_生年月日_日,\r\n");
                                                HankyoSql.Append("        家族5_性別,\r\n");
                                                HankyoSql.Append("        家族5_趣味嗜好コード,\r\n");
                                                HankyoSql.Append("        家族6_氏名,\r\n");
                                                HankyoSql.Append("        家族6_生年月日_年,\r\n");
                                                HankyoSql.Append("        家族6_生年月日_月,\r\n");
                                                HankyoSql.Append("        家族6_生年月日_日,\r\n");
                                                HankyoSql.Append("        家族6_性別,\r\n");
                                                HankyoSql.Append("        家族6_趣味嗜好コード,\r\n");
                                                HankyoSql.Append("        家族7_氏名,\r\n");
                                                HankyoSql.Append("        家族7_生年月日_年,\r\n");
                                                HankyoSql.Append("        家族7_生年月日_月,\r\n");
                                                HankyoSql.Append("        家族7_生年月日_日,\r\n");
                                                HankyoSql.Append("        家族7_性別,\r\n");
                                                HankyoSql.Append("        家族7_趣味嗜好コード,\r\n");
                                                HankyoSql.Append("        家族8_氏名,\r\n");
                                                HankyoSql.Append("        家族8_生年月日_年,\r\n");
                                                HankyoSql.Append("        家族8_生年月日_月,\r\n");
                                                HankyoSql.Append("        家族8_生年月日_日,\r\n");
                                                HankyoSql.Append("        家族8_性別,\r\n");
                                                HankyoSql.Append("        家族8_趣味嗜好コード,\r\n");
                                            }
                                            HankyoSql.Append("\r\n        メモ１\r\n");
                                            HankyoSql.Append("    FROM\r\n");
                                            HankyoSql.Append("        顧客マスタ_反響 \r\n");
                                            HankyoSql.Append("    WHERE\r\n");
                                            // The statement stays valid with or without the family
                                            // block, because every family column ends in a comma
                                            // and メモ１ comes last without one.
                                            HankyoSql.Append("        反響顧客コード = @反響顧客コード\r\n");

                                            // The query runs against the web database.
                                            Classes.Utility.SelectSQL_WEB(HankyoSql, dtHankyoInfo, HankyoSqlPara);
                                            // Rows[0] assumes the inquiry code still exists on the
                                            // web side. A filled-in customer code means this
                                            // inquiry has already become a customer, so the save
                                            // stops before anything is written and the user is
                                            // sent to the reading search.
                                            if (dtHankyoInfo.Rows[0]["顧客コード"].ToString() != "" && dtHankyoInfo.Rows[0]["顧客コード"].ToString() != null)
                                            {
                                                System.Windows.Forms.MessageBox.Show("既に顧客登録済みです。\r\n読み検索画面で検索してください。", "予約登録", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                                // Returning here disposes tran1 with nothing
                                                // executed on it.
                                                return false;
                                            }
                                            //画面情報を更新する
                                            string 暗号コード_反響 = dtHankyoInfo.Rows[0]["暗号コード"].ToString();
                                            // Inquiry rows that carry their own cipher key hold an
                                            // encrypted postcode and address. Rows without a key
                                            // hold plain text and are copied as they are.
                                            if (暗号コード_反響 != "")
                                            {
                                                // The decrypted values are written into the screen
                                                // labels because the insert below reads lblPost and
                                                // lblAddress1 to lblAddress3, not the inquiry row.
                                                this.lblPost.Text = encHRFRS.DeCrypt(暗号コード_反響, dtHankyoInfo.Rows[0]["郵便番号"].ToString());
                                                this.lblAddress1.Text = encHRFRS.DeCrypt(暗号コード_反響, dtHankyoInfo.Rows[0]["住所１"].ToString());
                                                this.lblAddress2.Text = encHRFRS.DeCrypt(暗号コード_反響, dtHankyoInfo.Rows[0]["住所2"].ToString());
                                                this.lblAddress3.Text = encHRFRS.DeCrypt(暗号コード_反響, dtHankyoInfo.Rows[0]["住所3"].ToString());
                                            }
                                            else
                                            {
                                                // Plain rows are copied as stored. The web insert
                                                // below encrypts them itself when encryption is on.
                                                this.lblPost.Text = dtHankyoInfo.Rows[0]["郵便番号"].ToString();
                                                this.lblAddress1.Text = dtHankyoInfo.Rows[0]["住所１"].ToString();
                                                this.lblAddress2.Text = dtHankyoInfo.Rows[0]["住所2"].ToString();
                                                this.lblAddress3.Text = dtHankyoInfo.Rows[0]["住所3"].ToString();
                                            }
                                            // The memo is copied unencrypted in both cases.
                                            this.lblMemo1.Text = dtHankyoInfo.Rows[0]["メモ１"].ToString();
                                            // The family fields go into form state (p_Family*),
                                            // which is what the web insert below reads for the 家族
                                            // columns.
                                            if (this.p_ClmChk_顧客マスタ反響_家族情報)
                                            {
                                                // Every family field is overwritten, even with empty
                                                // strings, so family data set on the form before the
                                                // save is replaced by the inquiry's values.
                                                this.p_FamilyName1 = dtHankyoInfo.Rows[0]["家族1_氏名"].ToString();
                                                this.p_FamilyYear1 = dtHankyoInfo.Rows[0]["家族1_生年月日_年"].ToString();
                                                this.p_FamilyMonth1 = dtHankyoInfo.Rows[0]["家族1_生年月日_月"].ToString();
                                                this.p_FamilyDay1 = dtHankyoInfo.Rows[0]["家族1_生年月日_日"].ToString();
                                                this.p_FamilySex1 = dtHankyoInfo.Rows[0]["家族1_性別"].ToString();
                                                this.p_FamilyHobby1 = dtHankyoInfo.Rows[0]["家族1_趣味嗜好コード"].ToString();
                                                this.p_FamilyName2 = dtHankyoInfo.Rows[0]["家族2_氏名"].ToString();
                                                this.p_FamilyYear2 = dtHankyoInfo.Rows[0]["家族2_生年月日_年"].ToString();
                                                this.p_FamilyMonth2 = dtHankyoInfo.Rows[0]["家族2_生年月日_月"].ToString();
                                                this.p_FamilyDay2 = dtHankyoInfo.Rows[0]["家族2_生年月日_日"].ToString();
                                                this.p_FamilySex2 = dtHankyoInfo.Rows[0]["家族2_性別"].ToString();
                                                this.p_FamilyHobby2 = dtHankyoInfo.Rows[0]["家族2_趣味嗜好コード"].ToString();
                                                this.p_FamilyName3 = dtHankyoInfo.Rows[0]["家族3_氏名"].ToString();
                                                this.p_FamilyYear3 = dtHankyoInfo.Rows[0]["家族3_生年月日_年"].ToString();
                                                this.p_FamilyMonth3 = dtHankyoInfo.Rows[0]["家族3_生年月日_月"].ToString();
                                                this.p_FamilyDay3 = dtHankyoInfo.Rows[0]["家族3_生年月日_日"].ToString();
                                                this.p_FamilySex3 = dtHankyoInfo.Rows[0]["家族3_性別"].ToString();
                                                this.p_FamilyHobby3 = dtHankyoInfo.Rows[0]["家族3_趣味嗜好コード"].ToString();
                                                this.p_FamilyName4 = dtHankyoInfo.Rows[0]["家族4_氏名"].ToString();
                                                this.p_FamilyYear4 = dtHankyoInfo.Rows[0]["家族4_生年月日_年"].ToString();
                                                this.p_FamilyMonth4 = dtHankyoInfo.Rows[0]["家族4_生年月日_月"].ToString();
                                                this.p_FamilyDay4 = dtHankyoInfo.Rows[0]["家族4_生年月日_日"].ToString();
                                                this.p_FamilySex4 = dtHankyoInfo.Rows[0]["家族4_性別"].ToString();
                                                this.p_FamilyHobby4 = dtHankyoInfo.Rows[0]["家族4_趣味嗜好コード"].ToString();
                                                this.p_FamilyName5 = dtHankyoInfo.Rows[0]["家族5_氏名"].ToString();
                                                this.p_FamilyYear5 = dtHankyoInfo.Rows[0]["家族5_生年月日_年"].ToString();
                                                this.p_FamilyMonth5 = dtHankyoInfo.Rows[0]["家族5_生年月日_月"].ToString();
                                                this.p_FamilyDay5 = dtHankyoInfo.Rows[0]["家族5_生年月日_日"].ToString();
                                                this.p_FamilySex5 = dtHankyoInfo.Rows[0]["家族5_性別"].ToString();
                                                this.p_FamilyHobby5 = dtHankyoInfo.Rows[0]["家族5_趣味嗜好コード"].ToString();
                                                this.p_FamilyName6 = dtHankyoInfo.Rows[0]["家族6_氏名"].ToString();
                                                this.p_FamilyYear6 = dtHankyoInfo.Rows[0]["家族6_生年月日_年"].ToString();
                                                this.p_FamilyMonth6 = dtHankyoInfo.Rows[0]["家族6_生年月日_月"].ToString();
                                                this.p_FamilyDay6 = dtHankyoInfo.Rows[0]["家族6_生年月日_日"].ToString();
                                                this.p_FamilySex6 = dtHankyoInfo.Rows[0]["家族6_性別"].ToString();
                                                this.p_FamilyHobby6 = dtHankyoInfo.Rows[0]["家族6_趣味嗜好コード"].ToString();
                                                this.p_FamilyName7 = dtHankyoInfo.Rows[0]["家族7_氏名"].ToString();
                                                this.p_FamilyYear7 = dtHankyoInfo.Rows[0]["家族7_生年月日_年"].ToString();
                                                this.p_FamilyMonth7 = dtHankyoInfo.Rows[0]["家族7_生年月日_月"].ToString();
                                                this.p_FamilyDay7 = dtHankyoInfo.Rows[0]["家族7_生年月日_日"].ToString();
                                                this.p_FamilySex7 = dtHankyoInfo.Rows[0]["家族7_性別"].ToString();
                                                this.p_FamilyHobby7 = dtHankyoInfo.Rows[0]["家族7_趣味嗜好コード"].ToString();
                                                this.p_FamilyName8 = dtHankyoInfo.Rows[0]["家族8_氏名"].ToString();
                                                this.p_FamilyYear8 = dtHankyoInfo.Rows[0]["家族8_生年月日_年"].ToString();
                                                this.p_FamilyMonth8 = dtHankyoInfo.Rows[0]["家族8_生年月日_月"].ToString();
                                                this.p_FamilyDay8 = dtHankyoInfo.Rows[0]["家族8_生年月日_日"].ToString();
                                                this.p_FamilySex8 = dtHankyoInfo.Rows[0]["家族8_性別"].ToString();
                                                this.p_FamilyHobby8 = dtHankyoInfo.Rows[0]["家族8_趣味嗜好コード"].ToString();
                                            }
                                        }
                                    }

                                    // 顧客マスタへ登録（更新）
                                    ret = Insert顧客マスタ_SQL(ref sql, ref paramList);
                                    // A false here means the statement could not be built.
                                    // Returning leaves tran1 uncommitted.
                                    if (ret == false)
                                    {
                                        MessageBox.Show("顧客情報の登録に失敗しました。\r\n予約登録画面を閉じ、再登録を行ってください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return false;
                                    }

                                    // The local master insert runs first, so the local row already
                                    // exists when it is read back at 287.
                                    cmd.CommandText = sql.ToString();
                                    // The builder's parameters are attached to the shared cmd, and
                                    // the statement runs on tran1.
                                    for (int i = 0; i < paramList.Count; i++) { cmd.Parameters.Add(paramList[i]); }
                                    cmd.ExecuteNonQuery();

                                    DataTable dtSystem = new DataTable();
                                    StringBuilder SystemSql = new StringBuilder();
                                    // The web system table supplies the store-wide cipher key and
                                    // the flag that says whether personal fields are stored
                                    // encrypted.
                                    SystemSql.Append(" SELECT 暗号コード, 暗号FLG FROM システム管理テーブル WITH(NOLOCK) ");
                                    // A null parameter list is passed because the system query
                                    // takes no parameters.
                                    Classes.Utility.SelectSQL_WEB(SystemSql, dtSystem, null);
                                    string 暗号コード = "";
                                    string 暗号FLG = "";
                                    // With no system row the key and flag stay empty, so the
                                    // plain-text branch at 1216 is used.
                                    if (dtSystem.Rows.Count > 0)
                                    {
                                        暗号コード = dtSystem.Rows[0]["暗号コード"].ToString();
                                        暗号FLG = dtSystem.Rows[0]["暗号FLG"].ToString();
                                    }

                                    DataTable dt_cusMaster = new DataTable();
                                    StringBuilder sql_cusMaster = new StringBuilder();
                                    List<SqlParameter> ws_cMasterParam = new List<SqlParameter>();
                                    ws_cMasterParam = new List<SqlParameter>();
                                    dt_cusMaster = new DataTable();
                                    sql_cusMaster = new StringBuilder();

                                    // From here on the web copy is keyed on the newly numbered
                                    // code, not on txtCusCode.
                                    string sCusCode = this.lblNewCode.Text;

                                    sql_cusMaster.Append(" SELECT * FROM 顧客マスタ WITH(NOLOCK)  WHERE 顧客コード = @顧客コード ");

                                    ws_cMasterParam.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("顧客コード", System.Data.SqlDbType.VarChar), sCusCode, 0, 0));

                                    // The local row read here feeds the mobile and CTI mobile
                                    // numbers further down. The code reads Rows[0], so it relies
                                    // on the local insert above having produced that row.
                                    Classes.Utility.SelectSQL(sql_cusMaster, dt_cusMaster, ws_cMasterParam);

                                    // The result is cached in Global. It decides both whether web
                                    // pet rows are cleared and whether family birth parts and the
                                    // introducer name are encrypted.
                                    Classes.Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード = Classes.Global.ColumnChkWeb("ペットマスタ_顧客", "家族コード");

                                    // 顧客データの削除
                                    DataTable dt_cusMaster_del = new DataTable();
                                    StringBuilder sql_cusMaster_del = new StringBuilder();
                                    List<SqlParameter> ws_cMasterParam_del = new List<SqlParameter>();
                                    ws_cMasterParam_del = new List<SqlParameter>();
                                    dt_cusMaster_del = new DataTable();
                                    sql_cusMaster_del = new StringBuilder();

                                    // The web customer row is deleted and then re-inserted rather
                                    // than updated, so repeated saves for the same code leave a
                                    // single row.
                                    sql_cusMaster_del.Append(" DELETE FROM 顧客マスタ WHERE 顧客コード = @顧客コード ");
                                    ws_cMasterParam_del.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("顧客コード", System.Data.SqlDbType.VarChar), sCusCode, 0, 0));
                                    // This web delete runs through its own helper, outside tran1.
                                    // A later local rollback does not restore it.
                                    Classes.Utility.UpdateSQL_WEB(sql_cusMaster_del, ws_cMasterParam_del);


                                    // Existing web pet rows for this customer are removed only
                                    // when the web pet table has a 家族コード column. They are
                                    // re-created from the inquiry at 1413 under the same
                                    // condition.
                                    if (Classes.Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                    {
                                        DataTable dt_PetSingle_Del = new DataTable();
                                        List<SqlParameter> ws_PetSingleParam_Del = new List<SqlParameter>();
                                        StringBuilder sql_PetSingle_Del = new StringBuilder();

                                        ws_PetSingleParam_Del = new List<SqlParameter>();

                                        sql_PetSingle_Del.Append(" DELETE FROM ペットマスタ_顧客 WHERE 顧客コード = @顧客コード ");
                                        ws_PetSingleParam_Del.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("顧客コード", System.Data.SqlDbType.VarChar), sCusCode, 0, 0));
                                        Classes.Utility.UpdateSQL_WEB(sql_PetSingle_Del, ws_PetSingleParam_Del);

                                    }

                                    // 顧客情報の登録
                                    DataTable dt_cMaster_ins = new DataTable();
                                    List<SqlParameter> ws_cMasterParam_ins = new List<SqlParameter>();
                                    StringBuilder sql_cMaster_ins = new StringBuilder();

                                    ws_cMasterParam_ins = new List<SqlParameter>();
                                    dt_cMaster_ins = new DataTable();
                                    sql_cMaster_ins = new StringBuilder();

                                    // The column list and the VALUES list must stay in the same
                                    // order and under the same 趣味嗜好コード flag. Parameters are
                                    // matched by name, so the order in which they are added does
                                    // not matter.
                                    sql_cMaster_ins.Append("\r\n");
                                    sql_cMaster_ins.Append("INSERT INTO\r\n");
                                    sql_cMaster_ins.Append("    顧客マスタ\r\n");
                                    sql_cMaster_ins.Append("(\r\n");
                                    sql_cMaster_ins.Append("    店舗コード,\r\n");
                                    sql_cMaster_ins.Append("    顧客コード,\r\n");
                                    sql_cMaster_ins.Append("    顧客名,\r\n");
                                    sql_cMaster_ins.Append("    カナ名,\r\n");
                                    sql_cMaster_ins.Append("    電話番号,\r\n");
                                    sql_cMaster_ins.Append("    初来店日,\r\n");
                                    sql_cMaster_ins.Append("    性別,\r\n");
                                    sql_cMaster_ins.Append("    紹介者コード,\r\n");
                                    sql_cMaster_ins.Append("    紹介者,\r\n");
                                    sql_cMaster_ins.Append("    誕生年,\r\n");
                                    sql_cMaster_ins.Append("    誕生月,\r\n");
                                    sql_cMaster_ins.Append("    誕生日,\r\n");
                                    sql_cMaster_ins.Append("    DM停止,\r\n");
                                    sql_cMaster_ins.Append("    買上ポイント,\r\n");
                                    sql_cMaster_ins.Append("    PC送信区分,\r\n");
                                    sql_cMaster_ins.Append("    携帯送信区分,\r\n");
                                    sql_cMaster_ins.Append("    BLANCOポイント,\r\n");
                                    sql_cMaster_ins.Append("    FAIRYポイント,\r\n");
                                    sql_cMaster_ins.Append("    来店動機,\r\n");
                                    sql_cMaster_ins.Append("    メッセージ表示区分,\r\n");
                                    sql_cMaster_ins.Append("    CTI電話番号,\r\n");
                                    sql_cMaster_ins.Append("    CTI携帯番号,\r\n");
                                    sql_cMaster_ins.Append("    PCe_mailアドレス,\r\n");
                                    sql_cMaster_ins.Append("    携帯e_mailアドレス,\r\n");
                                    sql_cMaster_ins.Append("    携帯番号,\r\n");
                                    sql_cMaster_ins.Append("    メモ1,\r\n");
                                    sql_cMaster_ins.Append("    郵便番号,\r\n");
                                    sql_cMaster_ins.Append("    住所１,\r\n");
                                    sql_cMaster_ins.Append("    住所2,\r\n");
                                    sql_cMaster_ins.Append("    住所3,\r\n");
                                    sql_cMaster_ins.Append("    家族1_氏名,\r\n");
                                    sql_cMaster_ins.Append("    家族1_生年月日_年,\r\n");
                                    sql_cMaster_ins.Append("    家族1_生年月日_月,\r\n");
                                    sql_cMaster_ins.Append("    家族1_生年月日_日,\r\n");
                                    sql_cMaster_ins.Append("    家族1_性別,\r\n");
                                    sql_cMaster_ins.Append("    家族2_氏名,\r\n");
                                    sql_cMaster_ins.Append("    家族2_生年月日_年,\r\n");
                                    sql_cMaster_ins.Append("    家族2_生年月日_月,\r\n");
                                    sql_cMaster_ins.Append("    家族2_生年月日_日,\r\n");
                                    sql_cMaster_ins.Append("    家族2_性別,\r\n");
                                    sql_cMaster_ins.Append("    家族3_氏名,\r\n");
                                    sql_cMaster_ins.Append("    家族3_生年月日_年,\r\n");
                                    sql_cMaster_ins.Append("    家族3_生年月日_月,\r\n");
                                    sql_cMaster_ins.Append("    家族3_生年月日_日,\r\n");
                                    sql_cMaster_ins.Append("    家族3_性別,\r\n");
                                    sql_cMaster_ins.Append("    家族4_氏名,\r\n");
                                    sql_cMaster_ins.Append("    家族4_生年月日_年,\r\n");
                                    sql_cMaster_ins.Append("    家族4_生年月日_月,\r\n");
                                    sql_cMaster_ins.Append("    家族4_生年月日_日,\r\n");
                                    sql_cMaster_ins.Append("    家族4_性別,\r\n");
                                    sql_cMaster_ins.Append("    家族5_氏名,\r\n");
                                    sql_cMaster_ins.Append("    家族5_生年月日_年,\r\n");
                                    sql_cMaster_ins.Append("    家族5_生年月日_月,\r\n");
                                    sql_cMaster_ins.Append("    家族5_生年月日_日,\r\n");
                                    sql_cMaster_ins.Append("    家族5_性別,\r\n");
                                    sql_cMaster_ins.Append("    家族6_氏名,\r\n");
                                    sql_cMaster_ins.Append("    家族6_生年月日_年,\r\n");
                                    sql_cMaster_ins.Append("    家族6_生年月日_月,\r\n");
                                    sql_cMaster_ins.Append("    家族6_生年月日_日,\r\n");
                                    sql_cMaster_ins.Append("    家族6_性別,\r\n");
                                    sql_cMaster_ins.Append("    家族7_氏名,\r\n");
                                    sql_cMaster_ins.Append("    家族7_生年月日_年,\r\n");
                                    sql_cMaster_ins.Append("    家族7_生年月日_月,\r\n");
                                    sql_cMaster_ins.Append("    家族7_生年月日_日,\r\n");
                                    sql_cMaster_ins.Append("    家族7_性別,\r\n");
                                    sql_cMaster_ins.Append("    家族8_氏名,\r\n");
                                    sql_cMaster_ins.Append("    家族8_生年月日_年,\r\n");
                                    sql_cMaster_ins.Append("    家族8_生年月日_月,\r\n");
                                    sql_cMaster_ins.Append("    家族8_生年月日_日,\r\n");
                                    sql_cMaster_ins.Append("    家族8_性別,\r\n");
                                    // The eight hobby columns exist only on some schemas. The flag
                                    // must match the parameters added at 1392.
                                    if (this.p_ClmChk_顧客マスタ_趣味嗜好コード)
                                    {
                                        sql_cMaster_ins.Append("\r\n");
                                        sql_cMaster_ins.Append("        家族1_趣味嗜好コード,\r\n");
                                        sql_cMaster_ins.Append("        家族2_趣味嗜好コード,\r\n");
                                        sql_cMaster_ins.Append("        家族3_趣味嗜好コード,\r\n");
                                        sql_cMaster_ins.Append("        家族4_趣味嗜好コード,\r\n");
                                        sql_cMaster_ins.Append("        家族5_趣味嗜好コード,\r\n");
                                        sql_cMaster_ins.Append("        家族6_趣味嗜好コード,\r\n");
                                        sql_cMaster_ins.Append("        家族7_趣味嗜好コード,\r\n");
                                        sql_cMaster_ins.Append("        家族8_趣味嗜好コード,\r\n");
                                    }
                                    sql_cMaster_ins.Append("\r\n");
                                    // The key used for this insert is stored on the row itself,
                                    // next to the fields it encrypted.
                                    sql_cMaster_ins.Append("    暗号コード,\r\n");
                                    sql_cMaster_ins.Append("    更新日\r\n");
                                    sql_cMaster_ins.Append(")\r\n");
                                    sql_cMaster_ins.Append("    VALUES\r\n");
                                    sql_cMaster_ins.Append("(\r\n");
                                    sql_cMaster_ins.Append("    @店舗コード,\r\n");
                                    sql_cMaster_ins.Append("    @顧客コード,\r\n");
                                    sql_cMaster_ins.Append("    @顧客名,\r\n");
                                    sql_cMaster_ins.Append("    @カナ名,\r\n");
                                    sql_cMaster_ins.Append("    @電話番号,\r\n");
                                    sql_cMaster_ins.Append("    @初来店日,\r\n");
                                    sql_cMaster_ins.Append("    @性別,\r\n");
                                    sql_cMaster_ins.Append("    @紹介者コード,\r\n");
                                    sql_cMaster_ins.Append("    @紹介者,\r\n");
                                    sql_cMaster_ins.Append("    @誕生年,\r\n");
                                    sql_cMaster_ins.Append("    @誕生月,\r\n");
                                    sql_cMaster_ins.Append("    @誕生日,\r\n");
                                    sql_cMaster_ins.Append("    @DM停止,\r\n");
                                    sql_cMaster_ins.Append("    @買上ポイント,\r\n");
                                    sql_cMaster_ins.Append("    @PC送信区分,\r\n");
                                    sql_cMaster_ins.Append("    @携帯送信区分,\r\n");
                                    sql_cMaster_ins.Append("    @BLANCOポイント,\r\n");
                                    sql_cMaster_ins.Append("    @FAIRYポイント,\r\n");
                                    sql_cMaster_ins.Append("    @来店動機,\r\n");
                                    sql_cMaster_ins.Append("    @メッセージ表示区分,\r\n");
                                    sql_cMaster_ins.Append("    @CTI電話番号,\r\n");
                                    sql_cMaster_ins.Append("    @CTI携帯番号,\r\n");
                                    sql_cMaster_ins.Append("    @PCe_mailアドレス,\r\n");
                                    sql_cMaster_ins.Append("    @携帯e_mailアドレス,\r\n");
                                    sql_cMaster_ins.Append("    @携帯番号,\r\n");
                                    sql_cMaster_ins.Append("    @メモ1,\r\n");
                                    sql_cMaster_ins.Append("    @郵便番号,\r\n");
                                    sql_cMaster_ins.Append("    @住所１,\r\n");
                                    sql_cMaster_ins.Append("    @住所2,\r\n");
                                    sql_cMaster_ins.Append("    @住所3,\r\n");
                                    sql_cMaster_ins.Append("    @家族1_氏名,\r\n");
                                    sql_cMaster_ins.Append("    @家族1_生年月日_年,\r\n");
                                    sql_cMaster_ins.Append("    @家族1_生年月日_月,\r\n");
                                    sql_cMaster_ins.Append("    @家族1_生年月日_日,\r\n");
                                    sql_cMaster_ins.Append("    @家族1_性別,\r\n");
                                    sql_cMaster_ins.Append("    @家族2_氏名,\r\n");
                                    sql_cMaster_ins.Append("    @家族2_生年月日_年,\r\n");
                                    sql_cMaster_ins.Append("    @家族2_生年月日_月,\r\n");
                                    sql_cMaster_ins.Append("    @家族2_生年月日_日,\r\n");
                                    sql_cMaster_ins.Append("    @家族2_性別,\r\n");
                                    sql_cMaster_ins.Append("    @家族3_氏名,\r\n");
                                    sql_cMaster_ins.Append("    @家族3_生年月日_年,\r\n");
                                    sql_cMaster_ins.Append("    @家族3_生年月日_月,\r\n");
                                    sql_cMaster_ins.Append("    @家族3_生年月日_日,\r\n");
                                    sql_cMaster_ins.Append("    @家族3_性別,\r\n");
                                    sql_cMaster_ins.Append("    @家族4_氏名,\r\n");
                                    sql_cMaster_ins.Append("    @家族4_生年月日_年,\r\n");
                                    sql_cMaster_ins.Append("    @家族4_生年月日_月,\r\n");
                                    sql_cMaster_ins.Append("    @家族4_生年月日_日,\r\n");
                                    sql_cMaster_ins.Append("    @家族4_性別,\r\n");
                                    sql_cMaster_ins.Append("    @家族5_氏名,\r\n");
                                    sql_cMaster_ins.Append("    @家族5_生年月日_年,\r\n");
                                    sql_cMaster_ins.Append("    @家族5_生年月日_月,\r\n");
                                    sql_cMaster_ins.Append("    @家族5_生年月日_日,\r\n");
                                    sql_cMaster_ins.Append("    @家族5_性別,\r\n");
                                    sql_cMaster_ins.Append("    @家族6_氏名,\r\n");
                                    sql_cMaster_ins.Append("    @家族6_生年月日_年,\r\n");
                                    sql_cMaster_ins.Append("    @家族6_生年月日_月,\r\n");
                                    sql_cMaster_ins.Append("    @家族6_生年月日_日,\r\n");
                                    sql_cMaster_ins.Append("    @家族6_性別,\r\n");
                                    sql_cMaster_ins.Append("    @家族7_氏名,\r\n");
                                    sql_cMaster_ins.Append("    @家族7_生年月日_年,\r\n");
                                    sql_cMaster_ins.Append("    @家族7_生年月日_月,\r\n");
                                    sql_cMaster_ins.Append("    @家族7_生年月日_日,\r\n");
                                    sql_cMaster_ins.Append("    @家族7_性別,\r\n");
                                    sql_cMaster_ins.Append("    @家族8_氏名,\r\n");
                                    sql_cMaster_ins.Append("    @家族8_生年月日_年,\r\n");
                                    sql_cMaster_ins.Append("    @家族8_生年月日_月,\r\n");
                                    sql_cMaster_ins.Append("    @家族8_生年月日_日,\r\n");
                                    sql_cMaster_ins.Append("    @家族8_性別,\r\n");
                                    if (this.p_ClmChk_顧客マスタ_趣味嗜好コード)
                                    {
                                        sql_cMaster_ins.Append("\r\n");
                                        sql_cMaster_ins.Append("        @家族1_趣味嗜好コード,\r\n");
                                        sql_cMaster_ins.Append("        @家族2_趣味嗜好コード,\r\n");
                                        sql_cMaster_ins.Append("        @家族3_趣味嗜好コード,\r\n");
                                        sql_cMaster_ins.Append("        @家族4_趣味嗜好コード,\r\n");
                                        sql_cMaster_ins.Append("        @家族5_趣味嗜好コード,\r\n");
                                        sql_cMaster_ins.Append("        @家族6_趣味嗜好コード,\r\n");
                                        sql_cMaster_ins.Append("        @家族7_趣味嗜好コード,\r\n");
                                        sql_cMaster_ins.Append("        @家族8_趣味嗜好コード,\r\n");
                                    }
                                    sql_cMaster_ins.Append("\r\n");
                                    sql_cMaster_ins.Append("    @暗号コード,\r\n");
                                    sql_cMaster_ins.Append("    @更新日\r\n");
                                    sql_cMaster_ins.Append(")\r\n");

                                    // Store and customer codes are sent as Char, and the name
                                    // fields are never encrypted in either branch.
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("店舗コード", System.Data.SqlDbType.Char), Classes.Global.g_ShopCode, 0, 0));
                                    // The customer code comes from lblNewCode, the code drawn for
                                    // this save. It matches sCusCode, which the delete and the pet
                                    // copy use.
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("顧客コード", System.Data.SqlDbType.Char), lblNewCode.Text, 0, 0));
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("顧客名", System.Data.SqlDbType.VarChar), txtCusName.Text, 0, 0));
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("カナ名", System.Data.SqlDbType.VarChar), txtKana.Text, 0, 0));

                                    // 暗号コードがある場合はコード化(ここから)
                                    if (暗号FLG == "1")
                                    {
                                        string enc3 = "";
                                        string lEncYear = "";
                                        string lEncMonth = "";
                                        string lEncDay = "";
                                        string enc7 = "";
                                        string enc8 = "";
                                        string enc9 = "";
                                        string enc10 = "";
                                        string enc11 = "";
                                        string enc19 = "";
                                        string enc20 = "";
                                        string enc23 = "";

                                        // 追加日2004/07/07 START ==========================================
                                        // ------------------------------------
                                        // 予約登録画面の項目編集不可対応
                                        // カナ名が更新対象外の店舗への対応
                                        // 電話番号が更新対象外の店舗への対応
                                        // ------------------------------------
                                        // 電話番号
                                        if (txtTel.Visible == true)
                                        {
                                            // Blank numbers skip encryption so the column receives
                                            // the empty or DBNull value from DbNullChk, not a
                                            // ciphertext of an empty string.
                                            if (txtTel.Text != null && txtTel.Text != "")
                                            {
                                                // The ?? "" turns a null result from EnCrypt into an
                                                // empty string, so this parameter never receives
                                                // null.
                                                enc3 = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(txtTel.Text).ToString()) ?? "";
                                                // The ciphertext is kept in strEncTel_Yoyaku for
                                                // later use outside this method.
                                                strEncTel_Yoyaku = enc3;
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("電話番号", System.Data.SqlDbType.VarChar), enc3, 0, 0));
                                                // The CTI number is the same phone with hyphens,
                                                // half-width spaces and full-width spaces removed
                                                // before encryption, so "03-1234 5678" is stored as
                                                // the encrypted form of "0312345678".
                                                enc3 = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(txtTel.Text.Replace("-", "").Replace(" ", "").Replace("　", "")).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("CTI電話番号", System.Data.SqlDbType.VarChar), enc3, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("電話番号", System.Data.SqlDbType.VarChar), Utility.DbNullChk(txtTel.Text), 0, 0));
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("CTI電話番号", System.Data.SqlDbType.VarChar), Utility.DbNullChk(txtTel.Text.Replace("-", "").Replace(" ", "").Replace("　", "")), 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            //前回データ非表示だとすると・・・。前回予約から間違いなく変更無しだから、現在予約情報を採用する
                                            if (p_TelHidden != null && p_TelHidden != "")
                                            {
                                                // With the phone box hidden, the stored p_TelHidden
                                                // value is encrypted in its place, with the same
                                                // stripping for the CTI number.
                                                enc3 = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_TelHidden).ToString()) ?? "";
                                                strEncTel_Yoyaku = enc3;
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("電話番号", System.Data.SqlDbType.VarChar), enc3, 0, 0));
                                                enc3 = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_TelHidden.Replace("-", "").Replace(" ", "").Replace("　", "")).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("CTI電話番号", System.Data.SqlDbType.VarChar), enc3, 0, 0));

                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("電話番号", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_TelHidden), 0, 0));
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("CTI電話番号", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_TelHidden.Replace("-", "").Replace(" ", "").Replace("　", "")), 0, 0));
                                            }
                                        }
                                        // SetYear runs before the birth combos are read. Both
                                        // branches call it at the same point.
                                        SetYear();
                                        // 誕生年月日
                                        if (cmbBirthYear.Text != null && cmbBirthYear.Text != "")
                                        {
                                            // The year is encrypted exactly as it appears in the
                                            // combo after SetYear has run.
                                            lEncYear = encHRFRS.EnCrypt(暗号コード, cmbBirthYear.Text) ?? "";
                                            // The ciphertexts of year, month and day are also kept
                                            // in the strEnc*_Yoyaku fields, alongside
                                            // strEncTel_Yoyaku.
                                            strEncYear_Yoyaku = lEncYear;
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生年", System.Data.SqlDbType.VarChar), lEncYear, 0, 0));
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生年", System.Data.SqlDbType.VarChar), Utility.DbNullChk(cmbBirthYear.Text), 0, 0));
                                        }
                                        if (cmbBirthMonth.Text != null && cmbBirthMonth.Text != "")
                                        {
                                            lEncMonth = encHRFRS.EnCrypt(暗号コード, cmbBirthMonth.Text) ?? "";
                                            strEncMonth_Yoyaku = lEncMonth;
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生月", System.Data.SqlDbType.VarChar), lEncMonth, 0, 0));
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生月", System.Data.SqlDbType.VarChar), Utility.DbNullChk(cmbBirthMonth.Text), 0, 0));
                                        }
                                        if (cmbBirthDay.Text != null && cmbBirthDay.Text != "")
                                        {
                                            lEncDay = encHRFRS.EnCrypt(暗号コード, cmbBirthDay.Text) ?? "";
                                            strEncDay_Yoyaku = lEncDay;
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生日", System.Data.SqlDbType.VarChar), lEncDay, 0, 0));

                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生日", System.Data.SqlDbType.VarChar), Utility.DbNullChk(cmbBirthDay.Text), 0, 0));

                                        }
                                        // 追加日2004/07/07 END ===========================================

                                        // CTI携帯番号                                
                                        enc3 = dt_cusMaster.Rows[0]["CTI携帯番号"].ToString().Replace("-", "").Replace(" ", "").Replace("　", "").ToString();
                                        if (enc3 != null && enc3 != "")
                                        {
                                            enc7 = encHRFRS.EnCrypt(暗号コード, enc3) ?? "";
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("CTI携帯番号", System.Data.SqlDbType.VarChar), enc7, 0, 0));
                                        }
                                        else
                                        {
                                            // An empty number is sent as an empty string rather
                                            // than through DbNullChk.
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("CTI携帯番号", System.Data.SqlDbType.VarChar), enc3, 0, 0));
                                        }

                                        // 携帯番号                                
                                        enc8 = dt_cusMaster.Rows[0]["携帯番号"].ToString().Replace("-", "").Replace(" ", "").Replace("　", "").ToString();
                                        if (enc8 != null && enc8 != "")
                                        {
                                            enc9 = encHRFRS.EnCrypt(暗号コード, enc8) ?? "";
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("携帯番号", System.Data.SqlDbType.VarChar), enc9, 0, 0));
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("携帯番号", System.Data.SqlDbType.VarChar), enc8, 0, 0));
                                        }

                                        // PCメールアドレス、携帯メールアドレス
                                        if (p_WebRsvKbn == "PC" && p_ZenlatorRegFlg == true && p_PCMail != null && p_PCMail != "")
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("PCe_mailアドレス", System.Data.SqlDbType.VarChar), Utility.DbNullChk(""), 0, 0));
                                            enc9 = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_PCMail).ToString()) ?? "";
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("携帯e_mailアドレス", System.Data.SqlDbType.VarChar), enc9, 0, 0));
                                        }
                                        else if (p_PCMail != null && p_PCMail != "")
                                        {
                                            enc9 = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_PCMail).ToString()) ?? "";
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("PCe_mailアドレス", System.Data.SqlDbType.VarChar), enc9, 0, 0));
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("携帯e_mailアドレス", System.Data.SqlDbType.VarChar), Utility.DbNullChk(""), 0, 0));
                                        }
                                        else
                                        {
                                            // With no address, both mail columns get the DbNullChk
                                            // form of an empty string.
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("PCe_mailアドレス", System.Data.SqlDbType.VarChar), Utility.DbNullChk(""), 0, 0));
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("携帯e_mailアドレス", System.Data.SqlDbType.VarChar), Utility.DbNullChk(""), 0, 0));
                                        }

                                        // 以下の項目も暗号化する：郵便番号・住所１・住所２・住所３
                                        // 郵便番号
                                        if (lblPost.Text != null && lblPost.Text != "")
                                        {
                                            enc10 = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(lblPost.Text).ToString()) ?? "";
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("郵便番号", System.Data.SqlDbType.VarChar), enc10, 0, 0));
                                        }
                                        else
                                        {
                                            // An empty postcode is passed as it is, not through
                                            // DbNullChk as in the plain branch.
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("郵便番号", System.Data.SqlDbType.VarChar), lblPost.Text, 0, 0));
                                        }

                                        // 住所１
                                        if (lblAddress1.Text != null && lblAddress1.Text != "")
                                        {
                                            enc11 = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(lblAddress1.Text).ToString()) ?? "";
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("住所１", System.Data.SqlDbType.VarChar), enc11, 0, 0));
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("住所１", System.Data.SqlDbType.VarChar), lblAddress1.Text, 0, 0));
                                        }

                                        // 住所２
                                        if (lblAddress2.Text != null && lblAddress2.Text != "")
                                        {
                                            enc19 = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(lblAddress2.Text).ToString()) ?? "";
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("住所2", System.Data.SqlDbType.VarChar), enc19, 0, 0));
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("住所2", System.Data.SqlDbType.VarChar), lblAddress2.Text, 0, 0));
                                        }

                                        // 住所３
                                        if (lblAddress3.Text != null && lblAddress3.Text != "")
                                        {
                                            enc20 = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(lblAddress3.Text).ToString()) ?? "";
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("住所3", System.Data.SqlDbType.VarChar), enc20, 0, 0));
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("住所3", System.Data.SqlDbType.VarChar), lblAddress3.Text, 0, 0));
                                        }

                                        // 家族1_氏名
                                        if (p_FamilyName1 != null && p_FamilyName1 != "")
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族1_氏名", System.Data.SqlDbType.VarChar), p_FamilyName1, 0, 0));
                                        }
                                        else
                                        {
                                            // Both branches pass the same value, so family names
                                            // are never encrypted, even when encryption is on.
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族1_氏名", System.Data.SqlDbType.VarChar), p_FamilyName1, 0, 0));
                                        }
                                        // 家族1_生年月日_年
                                        if (p_FamilyYear1 != null && p_FamilyYear1 != "")
                                        {
                                            // Family birth parts are encrypted only when the web
                                            // pet table has 家族コード. Otherwise they are stored as
                                            // plain text even though encryption is on.
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncYear = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyYear1).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族1_生年月日_年", System.Data.SqlDbType.VarChar), lEncYear, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族1_生年月日_年", System.Data.SqlDbType.VarChar), p_FamilyYear1, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            // An empty part skips encryption and goes in as it is.
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族1_生年月日_年", System.Data.SqlDbType.VarChar), p_FamilyYear1, 0, 0));
                                        }

                                        // 家族1_生年月日_月
                                        if (p_FamilyMonth1 != null && p_FamilyMonth1 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncMonth = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyMonth1).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族1_生年月日_月", System.Data.SqlDbType.VarChar), lEncMonth, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族1_生年月日_月", System.Data.SqlDbType.VarChar), p_FamilyMonth1, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族1_生年月日_月", System.Data.SqlDbType.VarChar), p_FamilyMonth1, 0, 0));
                                        }

                                        // 家族1_生年月日_日
                                        if (p_FamilyDay1 != null && p_FamilyDay1 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncDay = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyDay1).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族1_生年月日_日", System.Data.SqlDbType.VarChar), lEncDay, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族1_生年月日_日", System.Data.SqlDbType.VarChar), p_FamilyDay1, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族1_生年月日_日", System.Data.SqlDbType.VarChar), p_FamilyDay1, 0, 0));
                                        }

                                        // 家族2_氏名
                                        if (p_FamilyName2 != null && p_FamilyName2 != "")
                                        {
                                            // Member 2 follows the same rules as member 1. The
                                            // lEncYear, lEncMonth and lEncDay locals are reused,
                                            // so after this block they hold member 2's
                                            // ciphertexts; the customer's own ciphertexts are
                                            // already kept in the strEnc fields.
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族2_氏名", System.Data.SqlDbType.VarChar), p_FamilyName2, 0, 0));
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族2_氏名", System.Data.SqlDbType.VarChar), p_FamilyName2, 0, 0));
                                        }
                                        // 家族2_生年月日_年
                                        if (p_FamilyYear2 != null && p_FamilyYear2 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncYear = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyYear2).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族2_生年月日_年", System.Data.SqlDbType.VarChar), lEncYear, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族2_生年月日_年", System.Data.SqlDbType.VarChar), p_FamilyYear2, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族2_生年月日_年", System.Data.SqlDbType.VarChar), p_FamilyYear2, 0, 0));
                                        }

                                        // 家族2_生年月日_月
                                        if (p_FamilyMonth2 != null && p_FamilyMonth2 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncMonth = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyMonth2).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族2_生年月日_月", System.Data.SqlDbType.VarChar), lEncMonth, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族2_生年月日_月", System.Data.SqlDbType.VarChar), p_FamilyMonth2, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族2_生年月日_月", System.Data.SqlDbType.VarChar), p_FamilyMonth2, 0, 0));
                                        }

                                        // 家族2_生年月日_日
                                        if (p_FamilyDay2 != null && p_FamilyDay2 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncDay = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyDay2).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族2_生年月日_日", System.Data.SqlDbType.VarChar), lEncDay, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族2_生年月日_日", System.Data.SqlDbType.VarChar), p_FamilyDay2, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族2_生年月日_日", System.Data.SqlDbType.VarChar), p_FamilyDay2, 0, 0));
                                        }

                                        // 家族3_氏名
                                        if (p_FamilyName3 != null && p_FamilyName3 != "")
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族3_氏名", System.Data.SqlDbType.VarChar), p_FamilyName3, 0, 0));
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族3_氏名", System.Data.SqlDbType.VarChar), p_FamilyName3, 0, 0));
                                        }
                                        // 家族3_生年月日_年
                                        if (p_FamilyYear3 != null && p_FamilyYear3 != "")
                                        {
                                            // When the web pet-table check is false, member 3's
                                            // birth parts are stored as typed, for example "3" for
                                            // March, even though the customer's own birth month is
                                            // encrypted.
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncYear = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyYear3).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族3_生年月日_年", System.Data.SqlDbType.VarChar), lEncYear, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族3_生年月日_年", System.Data.SqlDbType.VarChar), p_FamilyYear3, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族3_生年月日_年", System.Data.SqlDbType.VarChar), p_FamilyYear3, 0, 0));
                                        }

                                        // 家族3_生年月日_月
                                        if (p_FamilyMonth3 != null && p_FamilyMonth3 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncMonth = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyMonth3).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族3_生年月日_月", System.Data.SqlDbType.VarChar), lEncMonth, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族3_生年月日_月", System.Data.SqlDbType.VarChar), p_FamilyMonth3, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族3_生年月日_月", System.Data.SqlDbType.VarChar), p_FamilyMonth3, 0, 0));
                                        }

                                        // 家族3_生年月日_日
                                        if (p_FamilyDay3 != null && p_FamilyDay3 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncDay = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyDay3).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族3_生年月日_日", System.Data.SqlDbType.VarChar), lEncDay, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族3_生年月日_日", System.Data.SqlDbType.VarChar), p_FamilyDay3, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族3_生年月日_日", System.Data.SqlDbType.VarChar), p_FamilyDay3, 0, 0));
                                        }

                                        // 家族4_氏名
                                        if (p_FamilyName4 != null && p_FamilyName4 != "")
                                        {
                                            // Each part is handled on its own. A member with only
                                            // a year filled stores an encrypted year with an empty
                                            // month and day.
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族4_氏名", System.Data.SqlDbType.VarChar), p_FamilyName4, 0, 0));
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族4_氏名", System.Data.SqlDbType.VarChar), p_FamilyName4, 0, 0));
                                        }
                                        // 家族4_生年月日_年
                                        if (p_FamilyYear4 != null && p_FamilyYear4 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncYear = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyYear4).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族4_生年月日_年", System.Data.SqlDbType.VarChar), lEncYear, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族4_生年月日_年", System.Data.SqlDbType.VarChar), p_FamilyYear4, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族4_生年月日_年", System.Data.SqlDbType.VarChar), p_FamilyYear4, 0, 0));
                                        }

                                        // 家族4_生年月日_月
                                        if (p_FamilyMonth4 != null && p_FamilyMonth4 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncMonth = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyMonth4).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族4_生年月日_月", System.Data.SqlDbType.VarChar), lEncMonth, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族4_生年月日_月", System.Data.SqlDbType.VarChar), p_FamilyMonth4, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族4_生年月日_月", System.Data.SqlDbType.VarChar), p_FamilyMonth4, 0, 0));
                                        }

                                        // 家族4_生年月日_日
                                        if (p_FamilyDay4 != null && p_FamilyDay4 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncDay = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyDay4).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族4_生年月日_日", System.Data.SqlDbType.VarChar), lEncDay, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族4_生年月日_日", System.Data.SqlDbType.VarChar), p_FamilyDay4, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族4_生年月日_日", System.Data.SqlDbType.VarChar), p_FamilyDay4, 0, 0));
                                        }

                                        // 家族5_氏名
                                        if (p_FamilyName5 != null && p_FamilyName5 != "")
                                        {
                                            // All eight members always receive parameters, empty
                                            // ones included, because the INSERT names every family
                                            // column.
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族5_氏名", System.Data.SqlDbType.VarChar), p_FamilyName5, 0, 0));
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族5_氏名", System.Data.SqlDbType.VarChar), p_FamilyName5, 0, 0));
                                        }
                                        // 家族5_生年月日_年
                                        if (p_FamilyYear5 != null && p_FamilyYear5 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncYear = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyYear5).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族5_生年月日_年", System.Data.SqlDbType.VarChar), lEncYear, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族5_生年月日_年", System.Data.SqlDbType.VarChar), p_FamilyYear5, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族5_生年月日_年", System.Data.SqlDbType.VarChar), p_FamilyYear5, 0, 0));
                                        }

                                        // 家族5_生年月日_月
                                        if (p_FamilyMonth5 != null && p_FamilyMonth5 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncMonth = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyMonth5).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族5_生年月日_月", System.Data.SqlDbType.VarChar), lEncMonth, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族5_生年月日_月", System.Data.SqlDbType.VarChar), p_FamilyMonth5, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族5_生年月日_月", System.Data.SqlDbType.VarChar), p_FamilyMonth5, 0, 0));
                                        }

                                        // 家族5_生年月日_日
                                        if (p_FamilyDay5 != null && p_FamilyDay5 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncDay = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyDay5).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族5_生年月日_日", System.Data.SqlDbType.VarChar), lEncDay, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族5_生年月日_日", System.Data.SqlDbType.VarChar), p_FamilyDay5, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族5_生年月日_日", System.Data.SqlDbType.VarChar), p_FamilyDay5, 0, 0));
                                        }

                                        // 家族6_氏名
                                        if (p_FamilyName6 != null && p_FamilyName6 != "")
                                        {
                                            // Nothing depends on the earlier members being filled,
                                            // so an empty slot between filled ones is stored as
                                            // empty.
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族6_氏名", System.Data.SqlDbType.VarChar), p_FamilyName6, 0, 0));
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族6_氏名", System.Data.SqlDbType.VarChar), p_FamilyName6, 0, 0));
                                        }
                                        // 家族6_生年月日_年
                                        if (p_FamilyYear6 != null && p_FamilyYear6 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncYear = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyYear6).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族6_生年月日_年", System.Data.SqlDbType.VarChar), lEncYear, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族6_生年月日_年", System.Data.SqlDbType.VarChar), p_FamilyYear6, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族6_生年月日_年", System.Data.SqlDbType.VarChar), p_FamilyYear6, 0, 0));
                                        }

                                        // 家族6_生年月日_月
                                        if (p_FamilyMonth6 != null && p_FamilyMonth6 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncMonth = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyMonth6).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族6_生年月日_月", System.Data.SqlDbType.VarChar), lEncMonth, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族6_生年月日_月", System.Data.SqlDbType.VarChar), p_FamilyMonth6, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族6_生年月日_月", System.Data.SqlDbType.VarChar), p_FamilyMonth6, 0, 0));
                                        }

                                        // 家族6_生年月日_日
                                        if (p_FamilyDay6 != null && p_FamilyDay6 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncDay = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyDay6).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族6_生年月日_日", System.Data.SqlDbType.VarChar), lEncDay, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族6_生年月日_日", System.Data.SqlDbType.VarChar), p_FamilyDay6, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族6_生年月日_日", System.Data.SqlDbType.VarChar), p_FamilyDay6, 0, 0));
                                        }

                                        // 家族7_氏名
                                        if (p_FamilyName7 != null && p_FamilyName7 != "")
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族7_氏名", System.Data.SqlDbType.VarChar), p_FamilyName7, 0, 0));
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族7_氏名", System.Data.SqlDbType.VarChar), p_FamilyName7, 0, 0));
                                        }
                                        // 家族7_生年月日_年
                                        if (p_FamilyYear7 != null && p_FamilyYear7 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncYear = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyYear7).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族7_生年月日_年", System.Data.SqlDbType.VarChar), lEncYear, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族7_生年月日_年", System.Data.SqlDbType.VarChar), p_FamilyYear7, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族7_生年月日_年", System.Data.SqlDbType.VarChar), p_FamilyYear7, 0, 0));
                                        }

                                        // 家族7_生年月日_月
                                        if (p_FamilyMonth7 != null && p_FamilyMonth7 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncMonth = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyMonth7).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族7_生年月日_月", System.Data.SqlDbType.VarChar), lEncMonth, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族7_生年月日_月", System.Data.SqlDbType.VarChar), p_FamilyMonth7, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族7_生年月日_月", System.Data.SqlDbType.VarChar), p_FamilyMonth7, 0, 0));
                                        }

                                        // 家族7_生年月日_日
                                        if (p_FamilyDay7 != null && p_FamilyDay7 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncDay = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyDay7).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族7_生年月日_日", System.Data.SqlDbType.VarChar), lEncDay, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族7_生年月日_日", System.Data.SqlDbType.VarChar), p_FamilyDay7, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族7_生年月日_日", System.Data.SqlDbType.VarChar), p_FamilyDay7, 0, 0));
                                        }

                                        // 家族8_氏名
                                        if (p_FamilyName8 != null && p_FamilyName8 != "")
                                        {
                                            // Member 8 is the last slot the INSERT lists. Another
                                            // member would need its columns, values and parameters
                                            // added in both branches.
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族8_氏名", System.Data.SqlDbType.VarChar), p_FamilyName8, 0, 0));
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族8_氏名", System.Data.SqlDbType.VarChar), p_FamilyName8, 0, 0));
                                        }
                                        // 家族8_生年月日_年
                                        if (p_FamilyYear8 != null && p_FamilyYear8 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncYear = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyYear8).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族8_生年月日_年", System.Data.SqlDbType.VarChar), lEncYear, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族8_生年月日_年", System.Data.SqlDbType.VarChar), p_FamilyYear8, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族8_生年月日_年", System.Data.SqlDbType.VarChar), p_FamilyYear8, 0, 0));
                                        }

                                        // 家族8_生年月日_月
                                        if (p_FamilyMonth8 != null && p_FamilyMonth8 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncMonth = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyMonth8).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族8_生年月日_月", System.Data.SqlDbType.VarChar), lEncMonth, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族8_生年月日_月", System.Data.SqlDbType.VarChar), p_FamilyMonth8, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族8_生年月日_月", System.Data.SqlDbType.VarChar), p_FamilyMonth8, 0, 0));
                                        }

                                        // 家族8_生年月日_日
                                        if (p_FamilyDay8 != null && p_FamilyDay8 != "")
                                        {
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                lEncDay = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(p_FamilyDay8).ToString()) ?? "";
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族8_生年月日_日", System.Data.SqlDbType.VarChar), lEncDay, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族8_生年月日_日", System.Data.SqlDbType.VarChar), p_FamilyDay8, 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族8_生年月日_日", System.Data.SqlDbType.VarChar), p_FamilyDay8, 0, 0));
                                        }

                                        // 紹介者あり
                                        if (txtIntroducerNameW.Text != null && txtIntroducerNameW.Text != "")
                                        {
                                            // The introducer name uses the same pet-table check as
                                            // the family birth parts. Only the encrypted form is
                                            // kept in strEncIntroduce_Yoyaku.
                                            if (Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                            {
                                                enc23 = encHRFRS.EnCrypt(暗号コード, Utility.DbNullChk(txtIntroducerNameW.Text).ToString()) ?? "";
                                                this.strEncIntroduce_Yoyaku = enc23;
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("紹介者", System.Data.SqlDbType.VarChar), enc23, 0, 0));
                                            }
                                            else
                                            {
                                                ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("紹介者", System.Data.SqlDbType.VarChar), Utility.DbNullChk(txtIntroducerNameW.Text), 0, 0));
                                            }
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("紹介者", System.Data.SqlDbType.VarChar), Utility.DbNullChk(txtIntroducerNameW.Text), 0, 0));
                                        }

                                    }
                                    else
                                    {
                                        // 追加日2004/07/07 START ==========================================
                                        // ------------------------------------
                                        // 予約登録画面の項目編集不可対応
                                        // カナ名が更新対象外の店舗への対応
                                        // 電話番号への対応
                                        // ------------------------------------
                                        // 電話番号
                                        if (txtTel.Visible == true)
                                        {
                                            // In the plain branch every value goes through
                                            // DbNullChk. The CTI number is the same phone with
                                            // hyphens and spaces removed.
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("電話番号", System.Data.SqlDbType.VarChar), Utility.DbNullChk(txtTel.Text), 0, 0));
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("CTI電話番号", System.Data.SqlDbType.VarChar), Utility.DbNullChk(txtTel.Text.Replace("-", "").Replace(" ", "").Replace("　", "")), 0, 0));
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("電話番号", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_TelHidden), 0, 0));
                                            // With the phone box hidden, the stored p_TelHidden
                                            // value is used for both numbers.
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("CTI電話番号", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_TelHidden.Replace("-", "").Replace(" ", "").Replace("　", "")), 0, 0));
                                        }
                                        SetYear();
                                        // 誕生年月日
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生年", System.Data.SqlDbType.VarChar), Utility.DbNullChk(cmbBirthYear.Text), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生月", System.Data.SqlDbType.VarChar), Utility.DbNullChk(cmbBirthMonth.Text), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("誕生日", System.Data.SqlDbType.VarChar), Utility.DbNullChk(cmbBirthDay.Text), 0, 0));
                                        // 追加日2004/07/07 END ===========================================
                                        // CTI携帯番号
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("CTI携帯番号", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_cusMaster.Rows[0]["CTI携帯番号"].ToString().Replace("-", "").Replace(" ", "").Replace("　", "")), 0, 0));

                                        // 携帯番号
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("携帯番号", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_cusMaster.Rows[0]["携帯番号"].ToString()), 0, 0));

                                        // PCメールアドレス、携帯メールアドレス
                                        if (p_WebRsvKbn == "PC" && p_ZenlatorRegFlg == true && p_PCMail != null && p_PCMail != "")
                                        {
                                            // Addresses are routed the same way as in the
                                            // encrypted branch, without encryption.
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("PCe_mailアドレス", System.Data.SqlDbType.VarChar), Utility.DbNullChk(""), 0, 0));
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("携帯e_mailアドレス", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_PCMail), 0, 0));
                                        }
                                        else if (p_PCMail != null && p_PCMail != "")
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("PCe_mailアドレス", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_PCMail), 0, 0));
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("携帯e_mailアドレス", System.Data.SqlDbType.VarChar), Utility.DbNullChk(""), 0, 0));
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("PCe_mailアドレス", System.Data.SqlDbType.VarChar), Utility.DbNullChk(""), 0, 0));
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("携帯e_mailアドレス", System.Data.SqlDbType.VarChar), Utility.DbNullChk(""), 0, 0));
                                        }

                                        // 郵便番号
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("郵便番号", System.Data.SqlDbType.VarChar), Utility.DbNullChk(lblPost.Text), 0, 0));
                                        // 住所１
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("住所１", System.Data.SqlDbType.VarChar), Utility.DbNullChk(lblAddress1.Text), 0, 0));
                                        // 住所２
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("住所2", System.Data.SqlDbType.VarChar), Utility.DbNullChk(lblAddress2.Text), 0, 0));
                                        // 住所３
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("住所3", System.Data.SqlDbType.VarChar), Utility.DbNullChk(lblAddress3.Text), 0, 0));

                                        // Family sex and hobby codes are added after both
                                        // branches, because they are never encrypted.
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族1_氏名", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyName1), 0, 0));
                                        // In this branch family birth parts go in as plain text
                                        // through DbNullChk, whatever the pet-table check says.
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族1_生年月日_年", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyYear1), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族1_生年月日_月", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyMonth1), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族1_生年月日_日", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyDay1), 0, 0));

                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族2_氏名", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyName2), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族2_生年月日_年", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyYear2), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族2_生年月日_月", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyMonth2), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族2_生年月日_日", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyDay2), 0, 0));

                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族3_氏名", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyName3), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族3_生年月日_年", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyYear3), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族3_生年月日_月", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyMonth3), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族3_生年月日_日", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyDay3), 0, 0));

                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族4_氏名", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyName4), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族4_生年月日_年", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyYear4), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族4_生年月日_月", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyMonth4), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族4_生年月日_日", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyDay4), 0, 0));

                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族5_氏名", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyName5), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族5_生年月日_年", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyYear5), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族5_生年月日_月", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyMonth5), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族5_生年月日_日", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyDay5), 0, 0));

                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族6_氏名", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyName6), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族6_生年月日_年", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyYear6), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族6_生年月日_月", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyMonth6), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族6_生年月日_日", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyDay6), 0, 0));

                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族7_氏名", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyName7), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族7_生年月日_年", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyYear7), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族7_生年月日_月", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyMonth7), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族7_生年月日_日", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyDay7), 0, 0));

                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族8_氏名", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyName8), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族8_生年月日_年", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyYear8), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族8_生年月日_月", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyMonth8), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族8_生年月日_日", System.Data.SqlDbType.VarChar), Utility.DbNullChk(p_FamilyDay8), 0, 0));

                                        // 紹介者
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("紹介者", System.Data.SqlDbType.VarChar), Utility.DbNullChk(txtIntroducerNameW.Text), 0, 0));
                                    }

                                    // 追加日2004/07/07
                                    // '初来店日（予約登録ではない）
                                    DateTime dtResult = new DateTime();
                                    // The first-visit date is kept only when all three combos are
                                    // filled and the joined text parses as a date. It is stored
                                    // normalised as yyyy/MM/dd, so a day that does not exist in
                                    // that month stores empty.
                                    if (cmbFirstComingYear.Text != "" && cmbFirstComingMonth.Text != "" && cmbFirstComingDay.Text != "" && DateTime.TryParse(cmbFirstComingYear.Text + "/" + cmbFirstComingMonth.Text + "/" + cmbFirstComingDay.Text, out dtResult)==true)
                                    {
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("初来店日", System.Data.SqlDbType.Char), dtResult.ToString("yyyy/MM/dd"), 0, 0));
                                    }
                                    else
                                    {
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("初来店日", System.Data.SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                                    }
                                    // 性別
                                    if (btnMan.BackColor == Color.LightSkyBlue)
                                    {
                                        // The man button is tested first, so if both buttons were
                                        // coloured the customer would be stored as "1".
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("性別", System.Data.SqlDbType.Char), "1", 0, 0));
                                    }
                                    else if (btnWoman.BackColor == Color.Pink)
                                    {
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("性別", System.Data.SqlDbType.Char), "0", 0, 0));
                                    }
                                    else
                                    {
                                        // When a gender choice is required but neither button is
                                        // set, the column gets the DbNullChk form of empty instead
                                        // of the default "0".
                                        if (p_GenderSelectMust == true)
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("性別", System.Data.SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                                        }
                                        else
                                        {
                                            ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("性別", System.Data.SqlDbType.Char), "0", 0, 0));
                                        }
                                    }

                                    // 紹介者
                                    if (p_RsvScreenSize == true)
                                    {
                                        // p_RsvScreenSize decides which of the two introducer code
                                        // boxes is read.
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("紹介者コード", System.Data.SqlDbType.Char), Utility.DbNullChk(txtIntroducerCodeW.Text), 0, 0));
                                    }
                                    else
                                    {
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("紹介者コード", System.Data.SqlDbType.Char), Utility.DbNullChk(txtIntroducerCode.Text), 0, 0));
                                    }

                                    //'DM停止
                                    if (Global.GetHensuData(("90056")) == "1")
                                    {
                                        // With setting 90056 at "1", new customers are created
                                        // with DM停止 "1". Otherwise the column is left empty.
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("DM停止", System.Data.SqlDbType.Char), "1", 0, 0));
                                    }
                                    else
                                    {
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("DM停止", System.Data.SqlDbType.Char), Utility.DbNullChk(""), 0, 0));
                                    }

                                    //'買上ポイント
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("買上ポイント", System.Data.SqlDbType.Char), "0", 0, 0));
                                    //'PC送信区分
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("PC送信区分", System.Data.SqlDbType.Char), "0", 0, 0));
                                    //'携帯送信区分
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("携帯送信区分", System.Data.SqlDbType.Char), "0", 0, 0));
                                    //'BLANCOポイント
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("BLANCOポイント", System.Data.SqlDbType.Char), "0", 0, 0));
                                    //'FAIRYポイント
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("FAIRYポイント", System.Data.SqlDbType.Char), "0", 0, 0));
                                    //'来店動機
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("来店動機", System.Data.SqlDbType.Char), Utility.DbNullChk(p_ComingCode), 0, 0));
                                    //'メッセージ表示区分
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("メッセージ表示区分", System.Data.SqlDbType.Char), "0", 0, 0));
                                    //'メモ1
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("メモ1", System.Data.SqlDbType.Char), Utility.DbNullChk(lblMemo1.Text), 0, 0));

                                    // Family sex codes are added once for both branches and are
                                    // never encrypted.
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族1_性別", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilySex1), 0, 0));
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族2_性別", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilySex2), 0, 0));
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族3_性別", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilySex3), 0, 0));
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族4_性別", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilySex4), 0, 0));
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族5_性別", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilySex5), 0, 0));
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族6_性別", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilySex6), 0, 0));
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族7_性別", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilySex7), 0, 0));
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族8_性別", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilySex8), 0, 0));

                                    if (this.p_ClmChk_顧客マスタ_趣味嗜好コード)
                                    {
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族1_趣味嗜好コード", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby1), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族2_趣味嗜好コード", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby2), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族3_趣味嗜好コード", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby3), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族4_趣味嗜好コード", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby4), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族5_趣味嗜好コード", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby5), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族6_趣味嗜好コード", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby6), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族7_趣味嗜好コード", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby7), 0, 0));
                                        ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族8_趣味嗜好コード", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby8), 0, 0));
                                    }
                                    //'暗号コード
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("暗号コード", System.Data.SqlDbType.Char), Utility.DbNullChk(暗号コード), 0, 0));
                                    //'更新日
                                    ws_cMasterParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("更新日", System.Data.SqlDbType.Char), System.DateTime.Now.ToString(), 0, 0));

                                    // The web customer insert also runs outside tran1, so it stays
                                    // on the web side even if the local save later rolls back.
                                    Classes.Utility.UpdateSQL_WEB(sql_cMaster_ins, ws_cMasterParam_ins);
                                    // 顧客マスタ登録（ここまで）
          
                                    if (Classes.Global.ReadSearchInfo == true && lblCusHankyo.Text != "")
                                    {
                                        p_ClmChk_Web_ペットマスタ_反響_家族コード = Classes.Global.ColumnChkWeb("ペットマスタ_反響", "家族コード");
                                        // Both web pet tables must have 家族コード. Otherwise no pets
                                        // are copied and nothing is stamped as sent.
                                        if (p_ClmChk_Web_ペットマスタ_反響_家族コード == true && Classes.Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード == true)
                                        {
                                            DataTable dt_Pet = new DataTable();
                                            StringBuilder sql_Pet = new StringBuilder();
                                            List<SqlParameter> ws_PetParam = new List<SqlParameter>();
                                            ws_PetParam = new List<SqlParameter>();

                                            sql_Pet = new StringBuilder();
                                            dt_Pet = new DataTable();

                                            // The inquiry's pets are read from the web database.
                                            sql_Pet.Append(" SELECT * FROM ペットマスタ_反響 WITH(NOLOCK)  WHERE 反響顧客コード = @反響顧客コード ");
                                            ws_PetParam.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("反響顧客コード", System.Data.SqlDbType.VarChar), lblCusHankyo.Text, 0, 0));
                                            Classes.Utility.SelectSQL_WEB(sql_Pet, dt_Pet, ws_PetParam);

                                            DataTable dt_PetSingle_ins = new DataTable();
                                            List<SqlParameter> ws_PetSingleParam_ins = new List<SqlParameter>();

                                            StringBuilder sql_PetSingle_ins = new StringBuilder();

                                            // Each inquiry pet becomes one web pet row under the
                                            // new customer code, keeping its 家族コード.
                                            if (dt_Pet.Rows.Count > 0)
                                            {
                                                for (int i = 0; i < dt_Pet.Rows.Count; i++)
                                                {
                                                    ws_PetSingleParam_ins = new List<SqlParameter>();

                                                    dt_PetSingle_ins = new DataTable();
                                                    sql_PetSingle_ins = new StringBuilder();

                                                    sql_PetSingle_ins.Append("\r\n");
                                                    sql_PetSingle_ins.Append("INSERT INTO\r\n");
                                                    sql_PetSingle_ins.Append("    ペットマスタ_顧客\r\n");
                                                    sql_PetSingle_ins.Append("(\r\n");
                                                    sql_PetSingle_ins.Append("    店舗コード,\r\n");
                                                    sql_PetSingle_ins.Append("    顧客コード,\r\n");
                                                    sql_PetSingle_ins.Append("    家族コード,\r\n");
                                                    sql_PetSingle_ins.Append("    ペットカラーコード,\r\n");
                                                    sql_PetSingle_ins.Append("    避妊去勢,\r\n");
                                                    sql_PetSingle_ins.Append("    病院,\r\n");
                                                    sql_PetSingle_ins.Append("    病院電話番号,\r\n");
                                                    sql_PetSingle_ins.Append("    混合ワクチンコード,\r\n");
                                                    sql_PetSingle_ins.Append("    混合ワクチン接種日,\r\n");
                                                    sql_PetSingle_ins.Append("    狂犬病予防注射接種日,\r\n");
                                                    sql_PetSingle_ins.Append("    フード,\r\n");
                                                    sql_PetSingle_ins.Append("    ペット保険コード,\r\n");
                                                    sql_PetSingle_ins.Append("    ペット保険ID,\r\n");
                                                    sql_PetSingle_ins.Append("    メモ,\r\n");
                                                    sql_PetSingle_ins.Append("    ペット種2,\r\n");
                                                    sql_PetSingle_ins.Append("    フィラリア予防日\r\n");
                                                    sql_PetSingle_ins.Append(")\r\n");
                                                    sql_PetSingle_ins.Append("    VALUES\r\n");
                                                    sql_PetSingle_ins.Append("(\r\n");
                                                    sql_PetSingle_ins.Append("    @店舗コード,\r\n");
                                                    sql_PetSingle_ins.Append("    @顧客コード,\r\n");
                                                    sql_PetSingle_ins.Append("    @家族コード,\r\n");
                                                    sql_PetSingle_ins.Append("    @ペットカラーコード,\r\n");
                                                    sql_PetSingle_ins.Append("    @避妊去勢,\r\n");
                                                    sql_PetSingle_ins.Append("    @病院,\r\n");
                                                    sql_PetSingle_ins.Append("    @病院電話番号,\r\n");
                                                    sql_PetSingle_ins.Append("    @混合ワクチンコード,\r\n");
                                                    sql_PetSingle_ins.Append("    @混合ワクチン接種日,\r\n");
                                                    sql_PetSingle_ins.Append("    @狂犬病予防注射接種日,\r\n");
                                                    sql_PetSingle_ins.Append("    @フード,\r\n");
                                                    sql_PetSingle_ins.Append("    @ペット保険コード,\r\n");
                                                    sql_PetSingle_ins.Append("    @ペット保険ID,\r\n");
                                                    sql_PetSingle_ins.Append("    @メモ,\r\n");
                                                    sql_PetSingle_ins.Append("    @ペット種2,\r\n");
                                                    sql_PetSingle_ins.Append("    @フィラリア予防日\r\n");
                                                    sql_PetSingle_ins.Append(")\r\n");

                                                    // Here the store code is sent as VarChar, while the
                                                    // customer insert sends it as Char.
                                                    ws_PetSingleParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("店舗コード", System.Data.SqlDbType.VarChar), Classes.Global.g_ShopCode, 0, 0));
                                                    ws_PetSingleParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("顧客コード", System.Data.SqlDbType.VarChar), sCusCode, 0, 0));
                                                    // 家族コード is copied unchanged, so each pet stays
                                                    // linked to the same family slot it had on the
                                                    // inquiry.
                                                    ws_PetSingleParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("家族コード", System.Data.SqlDbType.VarChar), dt_Pet.Rows[i]["家族コード"].ToString(), 0, 0));
                                                    ws_PetSingleParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("ペットカラーコード", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_Pet.Rows[i]["ペットカラーコード"].ToString()), 0, 0));
                                                    ws_PetSingleParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("避妊去勢", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_Pet.Rows[i]["避妊去勢"].ToString()), 0, 0));
                                                    ws_PetSingleParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("病院", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_Pet.Rows[i]["病院"].ToString()), 0, 0));
                                                    ws_PetSingleParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("病院電話番号", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_Pet.Rows[i]["病院電話番号"].ToString()), 0, 0));
                                                    ws_PetSingleParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("混合ワクチンコード", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_Pet.Rows[i]["混合ワクチンコード"].ToString()), 0, 0));

                                                    // An empty vaccination date is sent as SQL NULL,
                                                    // because an empty string cannot be stored in a
                                                    // DateTime parameter.
                                                    if (dt_Pet.Rows[i]["混合ワクチン接種日"].ToString() != "")
                                                    {
                                                        // A non-empty date is passed as text into a DateTime
                                                        // parameter, which converts it.
                                                        ws_PetSingleParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("混合ワクチン接種日", System.Data.SqlDbType.DateTime), dt_Pet.Rows[i]["混合ワクチン接種日"].ToString(), 0, 0));
                                                    }
                                                    else
                                                    {
                                                        ws_PetSingleParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("混合ワクチン接種日", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, 0, 0));
                                                    }

                                                    if (dt_Pet.Rows[i]["狂犬病予防注射接種日"].ToString() != "")
                                                    {
                                                        ws_PetSingleParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("狂犬病予防注射接種日", System.Data.SqlDbType.DateTime), dt_Pet.Rows[i]["狂犬病予防注射接種日"].ToString(), 0, 0));
                                                    }
                                                    else
                                                    {
                                                        ws_PetSingleParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("狂犬病予防注射接種日", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, 0, 0));
                                                    }

                                                    ws_PetSingleParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("フード", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_Pet.Rows[i]["フード"].ToString()), 0, 0));
                                                    ws_PetSingleParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("ペット保険コード", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_Pet.Rows[i]["ペット保険コード"].ToString()), 0, 0));
                                                    ws_PetSingleParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("ペット保険ID", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_Pet.Rows[i]["ペット保険ID"].ToString()), 0, 0));
                                                    ws_PetSingleParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("メモ", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_Pet.Rows[i]["メモ"].ToString()), 0, 0));
                                                    ws_PetSingleParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("ペット種2", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_Pet.Rows[i]["ペット種2"].ToString()), 0, 0));
                                                    // The filaria date is sent as VarChar, unlike the
                                                    // two vaccination dates.
                                                    ws_PetSingleParam_ins.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("フィラリア予防日", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_Pet.Rows[i]["フィラリア予防日"].ToString()), 0, 0));

                                                    Classes.Utility.UpdateSQL_WEB(sql_PetSingle_ins, ws_PetSingleParam_ins);

                                                }

                                            }

                                            //-- 反響情報のコピーが正常に完了した場合次へ
                                            DataTable dt_cuscheck = new DataTable();
                                            List<SqlParameter> ws_cuscheckParam = new List<SqlParameter>();
                                            StringBuilder sql_cuscheck = new StringBuilder();

                                            DataTable dt_pethankyou = new DataTable();
                                            List<SqlParameter> ws_pethankyouParam = new List<SqlParameter>();
                                            StringBuilder sql_pethankyou = new StringBuilder();

                                            ws_cuscheckParam = new List<SqlParameter>();
                                            dt_cuscheck = new DataTable();
                                            sql_cuscheck = new StringBuilder();
                                            ws_pethankyouParam = new List<SqlParameter>();
                                            sql_pethankyou = new StringBuilder();

                                            sql_cuscheck.Append(" SELECT * FROM 顧客マスタ WITH(NOLOCK)  WHERE 顧客コード = @顧客コード ");
                                            ws_cuscheckParam.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("顧客コード", System.Data.SqlDbType.VarChar), sCusCode, 0, 0));
                                            // Both checks read back from the web database after
                                            // the inserts above.
                                            Classes.Utility.SelectSQL_WEB(sql_cuscheck, dt_cuscheck, ws_cuscheckParam);

                                            sql_pethankyou.Append(" SELECT * FROM ペットマスタ_顧客 WITH(NOLOCK)  WHERE 顧客コード = @顧客コード ");
                                            ws_pethankyouParam.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("顧客コード", System.Data.SqlDbType.VarChar), sCusCode, 0, 0));
                                            Classes.Utility.SelectSQL_WEB(sql_pethankyou, dt_pethankyou, ws_pethankyouParam);


                                            // web送信日 is stamped only when the copy can be
                                            // confirmed: exactly one web customer row and as many
                                            // web pet rows as inquiry pets. Otherwise the local
                                            // row stays unstamped.
                                            if (dt_cuscheck.Rows.Count == 1 && dt_pethankyou.Rows.Count == dt_Pet.Rows.Count)
                                            {
                                                // The timestamp is taken as a string and parsed back
                                                // by the DateTime parameter.
                                                string web抽出日 = System.DateTime.Now.ToString();

                                                StringBuilder tmp_sql = new StringBuilder();
                                                List<SqlParameter> tmp_param = new List<SqlParameter>();


                                                // UPDLOCK holds an update lock on the row for the
                                                // rest of tran1.
                                                tmp_sql.Append(" UPDATE 顧客マスタ WITH(UPDLOCK) SET web送信日 = @web送信日  WHERE 顧客コード = @顧客コード ");

                                                tmp_param.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("web送信日", System.Data.SqlDbType.DateTime), web抽出日, 0, 0));
                                                tmp_param.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("顧客コード", System.Data.SqlDbType.VarChar), sCusCode, 0, 0));

                                                // This stamp goes to the local master through cmd,
                                                // so it commits or rolls back with tran1.
                                                cmd.CommandText = tmp_sql.ToString();
                                                for (int i = 0; i < tmp_param.Count; i++) { cmd.Parameters.Add(tmp_param[i]); }
                                                cmd.ExecuteNonQuery();

                                            }

                                            // Entry 0 is the main staff slot. Each further slot
                                            // that has a staff code takes the caption from
                                            // label153 and the family number of slot 0. Slots
                                            // beyond index 5 get only the family number.
                                            for (int j = 0; j < p_StaffList.Count; j++)
                                            {
                                                if (p_StaffList[j].Code != "") {
                                                    switch (j)
                                                    {
                                                        case 1:
                                                            label97.Text = label153.Text;
                                                            break;
                                                        case 2:
                                                            label5.Text = label153.Text;
                                                            break;
                                                        case 3:
                                                            label44.Text = label153.Text;
                                                            break;
                                                        case 4:
                                                            label28.Text = label153.Text;
                                                            break;
                                                        case 5:
                                                            label35.Text = label153.Text;
                                                            break;
                                                    }
                                                    // Each filled extra slot takes over slot 0's family
                                                    // number.
                                                    p_StaffList[j].FamilyNo = p_StaffList[0].FamilyNo;
                                                }
                                            }
                                        }
                                    }

                                    #endregion

                                }
                                else
                                {
                                    #region "顧客マスタ更新"
                                    sql = new StringBuilder();
                                    paramList = new List<SqlParameter>();

                                    #region "顧客情報の復号処理(顧客マスタに更新処理されていると復号化できないため更新するときにだけ出力する必要がある)"
                                    // Family data is decrypted only when the customer was found
                                    // through an all-stores reading search. The update below is
                                    // meant to get plain values rather than re-storing values that
                                    // are already encrypted.
                                    if (Classes.Global.ReadSearchInfo == true && fm_読み検索.p_SearchAll == true)
                                    {
                                        DataTable SmileFamilyInfo = new DataTable();
                                        List<SqlParameter> SmileFamilyParam = new List<SqlParameter>();
                                        StringBuilder SmileFamilySql = new StringBuilder();
                                        // The lookup uses the typed customer code against the web
                                        // database.
                                        SmileFamilyParam.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("顧客コード", System.Data.SqlDbType.VarChar), txtCusCode.Text, 0, 0));
                                        SmileFamilySql.Append("\r\nSELECT\r\n");
                                        SmileFamilySql.Append("        暗号コード,\r\n");
                                        SmileFamilySql.Append("        家族1_氏名,\r\n");
                                        SmileFamilySql.Append("        家族1_生年月日_年,\r\n");
                                        SmileFamilySql.Append("        家族1_生年月日_月,\r\n");
                                        SmileFamilySql.Append("        家族1_生年月日_日,\r\n");
                                        SmileFamilySql.Append("        家族1_性別,\r\n");
                                        SmileFamilySql.Append("        家族1_趣味嗜好コード,\r\n");
                                        SmileFamilySql.Append("        家族2_氏名,\r\n");
                                        SmileFamilySql.Append("        家族2_生年月日_年,\r\n");
                                        SmileFamilySql.Append("        家族2_生年月日_月,\r\n");
                                        SmileFamilySql.Append("        家族2_生年月日_日,\r\n");
                                        SmileFamilySql.Append("        家族2_性別,\r\n");
                                        SmileFamilySql.Append("        家族2_趣味嗜好コード,\r\n");
                                        SmileFamilySql.Append("        家族3_氏名,\r\n");
                                        SmileFamilySql.Append("        家族3_生年月日_年,\r\n");
                                        SmileFamilySql.Append("        家族3_生年月日_月,\r\n");
                                        SmileFamilySql.Append("        家族3_生年月日_日,\r\n");
                                        SmileFamilySql.Append("        家族3_性別,\r\n");
                                        SmileFamilySql.Append("        家族3_趣味嗜好コード,\r\n");
                                        SmileFamilySql.Append("        家族4_氏名,\r\n");
                                        SmileFamilySql.Append("        家族4_生年月日_年,\r\n");
                                        SmileFamilySql.Append("        家族4_生年月日_月,\r\n");
                                        SmileFamilySql.Append("        家族4_生年月日_日,\r\n");
                                        SmileFamilySql.Append("        家族4_性別,\r\n");
                                        SmileFamilySql.Append("        家族4_趣味嗜好コード,\r\n");
                                        SmileFamilySql.Append("        家族5_氏名,\r\n");
                                        SmileFamilySql.Append("        家族5_生年月日_年,\r\n");
                                        SmileFamilySql.Append("        家族5_生年月日_月,\r\n");
                                        SmileFamilySql.Append("        家族5_生年月日_日,\r\n");
                                        SmileFamilySql.Append("        家族5_性別,\r\n");
                                        SmileFamilySql.Append("        家族5_趣味嗜好コード,\r\n");
                                        SmileFamilySql.Append("        家族6_氏名,\r\n");
                                        SmileFamilySql.Append("        家族6_生年月日_年,\r\n");
                                        SmileFamilySql.Append("        家族6_生年月日_月,\r\n");
                                        SmileFamilySql.Append("        家族6_生年月日_日,\r\n");
                                        SmileFamilySql.Append("        家族6_性別,\r\n");
                                        SmileFamilySql.Append("        家族6_趣味嗜好コード,\r\n");
                                        SmileFamilySql.Append("        家族7_氏名,\r\n");
                                        SmileFamilySql.Append("        家族7_生年月日_年,\r\n");
                                        SmileFamilySql.Append("        家族7_生年月日_月,\r\n");
                                        SmileFamilySql.Append("        家族7_生年月日_日,\r\n");
                                        SmileFamilySql.Append("        家族7_性別,\r\n");
                                        SmileFamilySql.Append("        家族7_趣味嗜好コード,\r\n");
                                        SmileFamilySql.Append("        家族8_氏名,\r\n");
                                        SmileFamilySql.Append("        家族8_生年月日_年,\r\n");
                                        SmileFamilySql.Append("        家族8_生年月日_月,\r\n");
                                        SmileFamilySql.Append("        家族8_生年月日_日,\r\n");
                                        SmileFamilySql.Append("        家族8_性別,\r\n");
                                        SmileFamilySql.Append("        家族8_趣味嗜好コード\r\n");
                                        SmileFamilySql.Append("    FROM\r\n");
                                        SmileFamilySql.Append("        顧客マスタ \r\n");
                                        SmileFamilySql.Append("    WHERE\r\n");
                                        SmileFamilySql.Append("        顧客コード = @顧客コード\r\n");

                                        // Rows[0] assumes the customer exists on the web side.
                                        Classes.Utility.SelectSQL_WEB(SmileFamilySql, SmileFamilyInfo, SmileFamilyParam);
                                        // The key comes from the customer's own web row, not from
                                        // the system table.
                                        string 暗号コード = SmileFamilyInfo.Rows[0]["暗号コード"].ToString();
                                        this.p_FamilyName1 = SmileFamilyInfo.Rows[0]["家族1_氏名"].ToString();
                                        // A failed decryption of a name keeps the stored text. The
                                        // birth parts below have no such guard, so an exception
                                        // there reaches the outer catch and the save fails.
                                        if (暗号コード != "")
                                        {
                                            try
                                            {
                                                this.p_FamilyName1 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族1_氏名"].ToString());
                                            }
                                            catch (Exception)
                                            {
                                                this.p_FamilyName1 = SmileFamilyInfo.Rows[0]["家族1_氏名"].ToString();
                                            }
                                        }
                                        // A null result from DeCrypt becomes an empty string.
                                        this.p_FamilyYear1 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族1_生年月日_年"].ToString()) ?? "";
                                        this.p_FamilyMonth1 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族1_生年月日_月"].ToString()) ?? "";
                                        this.p_FamilyDay1 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族1_生年月日_日"].ToString()) ?? "";
                                        // Sex and hobby codes are copied as stored, because they
                                        // are not encrypted.
                                        this.p_FamilySex1 = SmileFamilyInfo.Rows[0]["家族1_性別"].ToString();
                                        this.p_FamilyHobby1 = SmileFamilyInfo.Rows[0]["家族1_趣味嗜好コード"].ToString();
                                        this.p_FamilyName2 = SmileFamilyInfo.Rows[0]["家族2_氏名"].ToString();
                                        if (暗号コード != "")
                                        {
                                            try
                                            {
                                                this.p_FamilyName2 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族2_氏名"].ToString());
                                            }
                                            catch (Exception)
                                            {
                                                this.p_FamilyName2 = SmileFamilyInfo.Rows[0]["家族2_氏名"].ToString();
                                            }
                                        }
                                        this.p_FamilyYear2 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族2_生年月日_年"].ToString()) ?? "";
                                        this.p_FamilyMonth2 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族2_生年月日_月"].ToString()) ?? "";
                                        this.p_FamilyDay2 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族2_生年月日_日"].ToString()) ?? "";
                                        this.p_FamilySex2 = SmileFamilyInfo.Rows[0]["家族2_性別"].ToString();
                                        this.p_FamilyHobby2 = SmileFamilyInfo.Rows[0]["家族2_趣味嗜好コード"].ToString();
                                        this.p_FamilyName3 = SmileFamilyInfo.Rows[0]["家族3_氏名"].ToString();
                                        if (暗号コード != "")
                                        {
                                            try
                                            {
                                                this.p_FamilyName3 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族3_氏名"].ToString());
                                            }
                                            catch (Exception)
                                            {
                                                this.p_FamilyName3 = SmileFamilyInfo.Rows[0]["家族3_氏名"].ToString();
                                            }
                                        }
                                        this.p_FamilyYear3 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族3_生年月日_年"].ToString()) ?? "";
                                        this.p_FamilyMonth3 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族3_生年月日_月"].ToString()) ?? "";
                                        this.p_FamilyDay3 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族3_生年月日_日"].ToString()) ?? "";
                                        this.p_FamilySex3 = SmileFamilyInfo.Rows[0]["家族3_性別"].ToString();
                                        this.p_FamilyHobby3 = SmileFamilyInfo.Rows[0]["家族3_趣味嗜好コード"].ToString();
                                        this.p_FamilyName4 = SmileFamilyInfo.Rows[0]["家族4_氏名"].ToString();
                                        if (暗号コード != "")
                                        {
                                            try
                                            {
                                                this.p_FamilyName4 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族4_氏名"].ToString());
                                            }
                                            catch (Exception)
                                            {
                                                this.p_FamilyName4 = SmileFamilyInfo.Rows[0]["家族4_氏名"].ToString();
                                            }
                                        }
                                        this.p_FamilyYear4 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族4_生年月日_年"].ToString()) ?? "";
                                        this.p_FamilyMonth4 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族4_生年月日_月"].ToString()) ?? "";
                                        this.p_FamilyDay4 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族4_生年月日_日"].ToString()) ?? "";
                                        this.p_FamilySex4 = SmileFamilyInfo.Rows[0]["家族4_性別"].ToString();
                                        this.p_FamilyHobby4 = SmileFamilyInfo.Rows[0]["家族4_趣味嗜好コード"].ToString();
                                        this.p_FamilyName5 = SmileFamilyInfo.Rows[0]["家族5_氏名"].ToString();
                                        if (暗号コード != "")
                                        {
                                            try
                                            {
                                                this.p_FamilyName5 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族5_氏名"].ToString());
                                            }
                                            catch (Exception)
                                            {
                                                this.p_FamilyName5 = SmileFamilyInfo.Rows[0]["家族5_氏名"].ToString();
                                            }
                                        }
                                        this.p_FamilyYear5 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族5_生年月日_年"].ToString()) ?? "";
                                        this.p_FamilyMonth5 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族5_生年月日_月"].ToString()) ?? "";
                                        this.p_FamilyDay5 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族5_生年月日_日"].ToString()) ?? "";
                                        this.p_FamilySex5 = SmileFamilyInfo.Rows[0]["家族5_性別"].ToString();
                                        this.p_FamilyHobby5 = SmileFamilyInfo.Rows[0]["家族5_趣味嗜好コード"].ToString();
                                        this.p_FamilyName6 = SmileFamilyInfo.Rows[0]["家族6_氏名"].ToString();
                                        if (暗号コード != "")
                                        {
                                            try
                                            {
                                                this.p_FamilyName6 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族6_氏名"].ToString());
                                            }
                                            catch (Exception)
                                            {
                                                this.p_FamilyName6 = SmileFamilyInfo.Rows[0]["家族6_氏名"].ToString();
                                            }
                                        }
                                        this.p_FamilyYear6 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族6_生年月日_年"].ToString()) ?? "";
                                        this.p_FamilyMonth6 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族6_生年月日_月"].ToString()) ?? "";
                                        this.p_FamilyDay6 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族6_生年月日_日"].ToString()) ?? "";
                                        this.p_FamilySex6 = SmileFamilyInfo.Rows[0]["家族6_性別"].ToString();
                                        this.p_FamilyHobby6 = SmileFamilyInfo.Rows[0]["家族6_趣味嗜好コード"].ToString();
                                        this.p_FamilyName7 = SmileFamilyInfo.Rows[0]["家族7_氏名"].ToString();
                                        if (暗号コード != "")
                                        {
                                            try
                                            {
                                                this.p_FamilyName7 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族7_氏名"].ToString());
                                            }
                                            catch (Exception)
                                            {
                                                this.p_FamilyName7 = SmileFamilyInfo.Rows[0]["家族7_氏名"].ToString();
                                            }
                                        }
                                        this.p_FamilyYear7 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族7_生年月日_年"].ToString()) ?? "";
                                        this.p_FamilyMonth7 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族7_生年月日_月"].ToString()) ?? "";
                                        this.p_FamilyDay7 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族7_生年月日_日"].ToString()) ?? "";
                                        this.p_FamilySex7 = SmileFamilyInfo.Rows[0]["家族7_性別"].ToString();
                                        this.p_FamilyHobby7 = SmileFamilyInfo.Rows[0]["家族7_趣味嗜好コード"].ToString();
                                        this.p_FamilyName8 = SmileFamilyInfo.Rows[0]["家族8_氏名"].ToString();
                                        if (暗号コード != "")
                                        {
                                            try
                                            {
                                                this.p_FamilyName8 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族8_氏名"].ToString());
                                            }
                                            catch (Exception)
                                            {
                                                this.p_FamilyName8 = SmileFamilyInfo.Rows[0]["家族8_氏名"].ToString();
                                            }
                                        }
                                        this.p_FamilyYear8 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族8_生年月日_年"].ToString()) ?? "";
                                        this.p_FamilyMonth8 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族8_生年月日_月"].ToString()) ?? "";
                                        this.p_FamilyDay8 = encHRFRS.DeCrypt(暗号コード, SmileFamilyInfo.Rows[0]["家族8_生年月日_日"].ToString()) ?? "";
                                        this.p_FamilySex8 = SmileFamilyInfo.Rows[0]["家族8_性別"].ToString();
                                        this.p_FamilyHobby8 = SmileFamilyInfo.Rows[0]["家族8_趣味嗜好コード"].ToString();
                                    }
                                    #endregion

                                    // 顧客情報の更新
                                    ret = Update顧客マスタ_SQL(ref sql, ref paramList);
                                    if (ret == false)
                                    {
                                        MessageBox.Show("顧客情報の更新に失敗しました。\r\n予約登録画面を閉じ、再登録を行ってください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return false;
                                    }

                                    cmd.CommandText = sql.ToString();
                                    for (int i = 0; i < paramList.Count; i++) { cmd.Parameters.Add(paramList[i]); }
                                    // The update runs on tran1 through the same cmd.
                                    cmd.ExecuteNonQuery();
                                #endregion
                                }
                            }

                            // 施術時間チェック
                            for (int i = 0; i < p_StaffList.Count; i++)
                            {
                                // Durations are clamped to between 5 and 480 minutes. Example: a
                                // slot with a staff code and 3 minutes becomes 5, and a slot at
                                // 500 becomes 480 even without a code. An empty slot under 5 is
                                // left alone.
                                if (p_StaffList[i].Time < 5 && p_StaffList[i].Code != "")
                                {
                                    MessageBox.Show(p_StaffList[i].Kind + "の分数が範囲外です。\r\n5分に変更します。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    p_StaffList[i].Time = 5;
                                    // continue skips the upper check once the lower bound has been
                                    // applied, since 5 cannot exceed 480.
                                    continue;
                                }

                                if (p_StaffList[i].Time > 480)
                                {
                                    MessageBox.Show(p_StaffList[i].Kind + "の分数が範囲外です。\r\n480分に変更します。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    p_StaffList[i].Time = 480;
                                    continue;
                                }
                            }
                            // With smartphone reservation link 90110 on, the save stops before any
                            // reservation write when there is no connection.
                            if (Global.GetHensuData("90110") == "1")
                            {
                                // This check runs before any reservation write, so a failure here
                                // discards only the customer write above, which is still
                                // uncommitted.
                                if (!NetworkConnectCheck())
                                {
                                    System.Windows.Forms.MessageBox.Show("回線を確認して下さい。\r\nスマホ予約連動ができなくなる為、登録を中断します。", "予約表", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    return false;
                                }
                            }
                            // トランザクションの取り消し確認用
                            bool tranCancel = false;

                            // 予約更新履歴テーブルの更新
                            string rsvMemo = "";
                            // Update history is written only when an existing reservation is being
                            // changed. tranCancel records that a history row went into tran1, and
                            // it gates the web copy at 2315.
                            if (p_RsvCode != "")
                            {
                                // rsvMemo comes back through ref and is used again after commit
                                // for the web history copy.
                                ret = Insert予約更新履歴テーブル_SQL(p_RsvCode, "1", ref rsvMemo, ref sql, ref paramList);
                                // An empty statement with a true result means there is nothing to
                                // record, and the save continues.
                                if (ret == true && sql.ToString() != "")
                                {
                                    cmd.CommandText = sql.ToString();

                                    for (int i = 0; i < paramList.Count; i++) { cmd.Parameters.Add(paramList[i]); }
                                    cmd.ExecuteNonQuery();

                                    // トランザクションの取り消し確認用フラグを立てる
                                    tranCancel = true;
                                }
                                else if (ret == false)
                                {
                                    return false;
                                }
                            }

                            string rsvcode = "";
                            // A new reservation draws a fresh code for the chosen date.
                            if (p_RsvCode == "")
                            {
                                rsvcode = Classes.Global.Select予約コードNEW(p_RsvDate);
                                // 引数1：bFlg True=登録 False=予約禁止
                                if (bFlg)
                                {
                                    sql = new StringBuilder();
                                    paramList = new List<SqlParameter>();

                                    // The booking insert uses the fresh code. An empty statement
                                    // with a true result is skipped without error.
                                    ret = Insert予約テーブル_SQL(rsvcode, ref sql, ref paramList);
                                    if (ret == true && sql.ToString() != "")
                                    {
                                        cmd.CommandText = sql.ToString();
                                        for (int i = 0; i < paramList.Count; i++) { cmd.Parameters.Add(paramList[i]); }
                                        cmd.ExecuteNonQuery();
                                    }

                                }
                                else
                                {
                                    sql = new StringBuilder();
                                    paramList = new List<SqlParameter>();
                                    // A blocked slot uses its own builder but the same fresh code.
                                    ret = Insert予約テーブル予約禁止_SQL(rsvcode, ref sql, ref paramList);
                                    if (ret == true && sql.ToString() != "")
                                    {
                                        cmd.CommandText = sql.ToString();
                                        for (int i = 0; i < paramList.Count; i++) { cmd.Parameters.Add(paramList[i]); }
                                        cmd.ExecuteNonQuery();
                                    }
                                }

                                // The check covers both the booking insert and the blocked-slot
                                // insert.
                                if (ret == false)
                                {
                                    MessageBox.Show("予約情報の登録に失敗しました。\r\n予約登録画面を閉じ、再登録を行ってください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }
                            else
                            {
                                bRsv = false;

                                // When the date has not changed, the existing code is kept and the
                                // update goes to the same row.
                                rsvcode = p_RsvCode;

                                // 予約コード作りなおし
                                if ((p_RsvCode.Substring(0, 8) != p_RsvDate.Replace("/", "")))
                                {
                                    // WEB予約の場合
                                    if (p_RsvCode.Substring(8, 1) == "9")
                                    {
                                        // ワンショット予約更新対象外の場合はエラー
                                        if (Global.GetHensuData("90109") != "1")
                                        {
                                            // Moving a web reservation to another day is refused
                                            // unless setting 90109 is "1".
                                            MessageBox.Show("WEB予約の日付の変更はできません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            return false;
                                        }

                                        if (Global.GetHensuData("90109") == "1" && Global.GetHensuData("90105") == "3")
                                        {
                                            // Even with 90109 at "1", setting 90105 at "3" still
                                            // blocks the move.
                                            MessageBox.Show("WEB予約の日付の変更はできません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            return false;
                                        }
                                    }

                                    // A moved web reservation keeps the web numbering so that its
                                    // ninth character stays "9".
                                    if (Global.GetHensuData("90109") == "1" && p_RsvCode.Substring(8, 1) == "9")
                                    {
                                        //日付に変更したらWEB用の予約コードを採番する
                                        rsvcode = Classes.Global.Select予約コードNEW_WEB(p_RsvDate);
                                    }
                                    else
                                    {
                                        // Any other moved reservation draws an ordinary code for
                                        // the new day.
                                        rsvcode = Classes.Global.Select予約コードNEW(p_RsvDate);
                                    }
                                }

                                // 引数1：bFlg True=登録 False=予約禁止
                                if (bFlg)
                                {
                                    sql = new StringBuilder();
                                    paramList = new List<SqlParameter>();
                                    // The update is built with the code the reservation will carry
                                    // from now on.
                                    ret = Update予約テーブル_SQL(rsvcode, ref sql, ref paramList);
                                    if (ret == true && sql.ToString() != "")
                                    {
                                        cmd.CommandText = sql.ToString();
                                        for (int i = 0; i < paramList.Count; i++) { cmd.Parameters.Add(paramList[i]); }
                                        cmd.ExecuteNonQuery();
                                    }

                                }
                                else
                                {
                                    sql = new StringBuilder();
                                    paramList = new List<SqlParameter>();
                                    // A blocked slot uses its own update builder.
                                    ret = Update予約テーブル予約禁止_SQL(rsvcode, ref sql, ref paramList);
                                    if (ret == true && sql.ToString() != "")
                                    {
                                        cmd.CommandText = sql.ToString();
                                        for (int i = 0; i < paramList.Count; i++) { cmd.Parameters.Add(paramList[i]); }
                                        cmd.ExecuteNonQuery();
                                    }
                                }

                                if (ret == false)
                                {
                                    MessageBox.Show("予約情報の更新に失敗しました。\r\n予約登録画面を閉じ、再登録を行ってください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }

                            sql = new StringBuilder();
                            paramList = new List<SqlParameter>();

                            // The update-table row is written for every save. A false result
                            // aborts the save before commit.
                            ret = Insert更新テーブル_SQL(ref sql, ref paramList);
                            if (ret == true && sql.ToString() != "")
                            {
                                cmd.CommandText = sql.ToString();
                                for (int i = 0; i < paramList.Count; i++) { cmd.Parameters.Add(paramList[i]); }
                                cmd.ExecuteNonQuery();
                            }
                            else if (ret == false)
                            {
                                return false;
                            }

                            // When a link mode 90105 is set, the visit button is red and a
                            // customer code is present, the reservation ID update joins tran1.
                            // UpdateRsvID at 2310 runs again after commit.
                            if (Global.GetHensuData("90105") != "")
                            {
                                if (btnComing.ForeColor == Color.Red)
                                {
                                    if (txtCusCode.Text != "")
                                    {
                                        sql = new StringBuilder();
                                        paramList = new List<SqlParameter>();

                                        ret = UpdateRsvID_SQL(ref sql, ref paramList);
                                        if (ret == true && sql.ToString() != "")
                                        {
                                            cmd.CommandText = sql.ToString();
                                            for (int i = 0; i < paramList.Count; i++) { cmd.Parameters.Add(paramList[i]); }
                                            cmd.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }

                            sql = new StringBuilder();
                            paramList = new List<SqlParameter>();

                            // The provisional sales row and the pack sub rows are built from the
                            // final rsvcode, so a moved reservation writes them under its new
                            // code.
                            ret = Insert売上テーブル_仮_SQL(rsvcode, ref sql, ref paramList);
                            if (ret == true && sql.ToString() != "")
                            {
                                cmd.CommandText = sql.ToString();
                                for (int i = 0; i < paramList.Count; i++) { cmd.Parameters.Add(paramList[i]); }
                                cmd.ExecuteNonQuery();
                            }
                            else if (ret == false)
                            {
                                return false;
                            }
                            sql = new StringBuilder();
                            paramList = new List<SqlParameter>();

                            ret = PackSub_SQL(rsvcode, ref sql, ref paramList);
                            if (ret == true && sql.ToString() != "")
                            {
                                cmd.CommandText = sql.ToString();
                                for (int i = 0; i < paramList.Count; i++) { cmd.Parameters.Add(paramList[i]); }
                                cmd.ExecuteNonQuery();
                            }
                            else if (ret == false)
                            {
                                return false;
                            }
                            // Web mirroring runs only when 90015 = "1" and the network has not
                            // been switched off. A lost connection aborts before commit and logs
                            // the reservation code.
                            if (Global.GetHensuData("90015") == "1" && Classes.Global.g_NetworkStop == false)
                            {
                                if (NetworkConnectCheck() == false)
                                {
                                    System.Windows.Forms.MessageBox.Show("インターネットに繋がっていないため予約の登録に失敗しました。\r\n" +
                                    "インターネット接続を確認後、再度登録を行ってください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    // ログに記録する
                                    Classes.Utility.ErrLog("【予約登録時のWEB本社更新失敗】　予約コード:" + rsvcode + "");
                                    return false;
                                }

                                // SqlOpenWeb returns the web connection, which is opened on the
                                // next line like the local one.
                                using (SqlConnection conWEB = Classes.Utility.SqlOpenWeb())
                                {
                                    conWEB.Open();
                                    // tran2 spans only the web statements run on cmdWEB. tran1 is
                                    // committed inside this block, before tran2.
                                    using (SqlTransaction tran2 = conWEB.BeginTransaction())
                                    {
                                        using (SqlCommand cmdWEB = new SqlCommand())
                                        {
                                            cmdWEB.Connection = conWEB;
                                            // cmdWEB must carry tran2 for the same reason that cmd
                                            // carries tran1.
                                            cmdWEB.Transaction = tran2;

                                            try
                                            {
                                            // The web lookup uses p_RsvCode, not rsvcode. A new
                                            // reservation (empty code) or a moved one therefore
                                            // takes the insert path under rsvcode.
                                            if (Global.Select予約テーブルFromWEB(p_RsvCode) == null)
                                            {
                                                if (bFlg)
                                                {
                                                    sql = new StringBuilder();
                                                    paramList = new List<SqlParameter>();

                                                    // 家族構成情報の登録＆更新対応
                                                    p_ClmChk_Web_予約テーブル_家族情報 = Global.ColumnChkWeb("予約テーブル", "家族情報");

                                                    ret = Insert予約テーブル_Web_SQL(rsvcode, ref sql, ref paramList);

                                                    if (ret == true && sql.ToString() != "")
                                                    {
                                                        cmdWEB.CommandText = sql.ToString();
                                                        for (int i = 0; i < paramList.Count; i++) { cmdWEB.Parameters.Add(paramList[i]); }
                                                        cmdWEB.ExecuteNonQuery();

                                                        StringBuilder tmp_cmdWEB = new StringBuilder();
                                                        List<SqlParameter> tmp_param = new List<SqlParameter>();
                                                        tmp_param = new List<SqlParameter>();
                                                        tmp_cmdWEB = new StringBuilder();

                                                        // GETDATE stamps the database server's current time.
                                                        tmp_cmdWEB.Append(" UPDATE 予約テーブル WITH(UPDLOCK) SET WEB送信日 = GETDATE()  WHERE 予約コード = @予約CD ");

                                                        tmp_param.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約CD", System.Data.SqlDbType.VarChar), rsvcode, 0, 0));

                                                        // This stamp runs on the local cmd inside tran1, so
                                                        // WEB送信日 is only set if the local commit below
                                                        // succeeds.
                                                        cmd.CommandText = tmp_cmdWEB.ToString();
                                                        for (int i = 0; i < tmp_param.Count; i++) { cmd.Parameters.Add(tmp_param[i]); }
                                                        cmd.ExecuteNonQuery();
                                                    }
                                                    else if (ret == false)
                                                    {
                                                        // A false result returns from inside the try. The
                                                        // finally below rolls back both transactions,
                                                        // because neither has committed yet.
                                                        return false;
                                                    }
                                                }
                                                else
                                                {
                                                    sql = new StringBuilder();
                                                    paramList = new List<SqlParameter>();
                                                    // A new blocked slot on the web side uses the
                                                    // blocked-slot builder.
                                                    ret = Insert予約テーブル予約禁止_Web_SQL(rsvcode, ref sql, ref paramList);
                                                    if (ret == true && sql.ToString() != "")
                                                    {
                                                        cmdWEB.CommandText = sql.ToString();
                                                        for (int i = 0; i < paramList.Count; i++) { cmdWEB.Parameters.Add(paramList[i]); }
                                                        cmdWEB.ExecuteNonQuery();
                                                    }
                                                    else if (ret == false)
                                                    {
                                                        return false;
                                                    }

                                                }

                                            }
                                            else
                                            {
                                                // 予約状態が登録と予約禁止では更新SQLが異なる
                                                // 引数1：bFlg True=登録 False=予約禁止
                                                if (bFlg)
                                                {
                                                    // '予約テーブルの更新
                                                    sql = new StringBuilder();
                                                    paramList = new List<SqlParameter>();
                                                    // An existing web row is updated under rsvcode.
                                                    ret = Update予約テーブル_Web_SQL(rsvcode, ref sql, ref paramList);
                                                    if (ret == true && sql.ToString() != "")
                                                    {
                                                        cmdWEB.CommandText = sql.ToString();
                                                        for (int i = 0; i < paramList.Count; i++) { cmdWEB.Parameters.Add(paramList[i]); }
                                                        cmdWEB.ExecuteNonQuery();
                                                    }
                                                    else if (ret == false)
                                                    {
                                                        return false;
                                                    }

                                                }
                                                else
                                                {
                                                    // 予約テーブルの更新
                                                    sql = new StringBuilder();
                                                    paramList = new List<SqlParameter>();
                                                    ret = Update予約テーブル予約禁止_Web_SQL(rsvcode, ref sql, ref paramList);
                                                    if (ret == true && sql.ToString() != "")
                                                    {
                                                        cmdWEB.CommandText = sql.ToString();
                                                        for (int i = 0; i < paramList.Count; i++) { cmdWEB.Parameters.Add(paramList[i]); }
                                                        cmdWEB.ExecuteNonQuery();
                                                    }
                                                    else if (ret == false)
                                                    {
                                                        return false;
                                                    }
                                                }
                                            }

                                            sql = new StringBuilder();
                                            paramList = new List<SqlParameter>();
                                            // With link 90110 on, the web provisional sales rows
                                            // for this reservation are removed inside tran2. The
                                            // one-shot step at 2322 re-inserts them after both
                                            // commits.
                                            if (Classes.Global.GetHensuData("90110") == "1")
                                            {
                                                // The delete runs only when the web table has a
                                                // 店舗コード column, the same check the one-shot step
                                                // makes.
                                                if (Classes.Global.ColumnChkWeb("売上テーブル_仮", "店舗コード"))
                                                {
                                                    // 売上記録テーブルの削除
                                                    ret = Delete売上テーブル_仮_WEB_SQL(rsvcode, ref sql, ref paramList);
                                                    if (ret == true && sql.ToString() != "")
                                                    {
                                                        cmdWEB.CommandText = sql.ToString();
                                                        for (int i = 0; i < paramList.Count; i++) { cmdWEB.Parameters.Add(paramList[i]); }
                                                        cmdWEB.ExecuteNonQuery();
                                                    }
                                                    else if (ret == false)
                                                    {
                                                        return false;
                                                    }
                                                }
                                            }

                                            if (bFlg)
                                            {
                                                // The linked-registration row is added only for a
                                                // booking from a web reservation (ninth character
                                                // "9") that was flagged for linking, with the visit
                                                // button red and 90025 = "1". The length check keeps
                                                // Substring from throwing on short codes.
                                                if (btnComing.ForeColor == Color.Red &&
                                                    Classes.Global.GetHensuData("90025") == "1" &&
                                                    p_RsvCode.Length > 8 &&
                                                    p_RsvCode.Substring(8, 1) == "9"
                                                    && p_ZenlatorRegFlg == true)
                                                {
                                                    // 連動登録用テーブルの登録(ここから)
                                                    sql = new StringBuilder();
                                                    paramList = new List<SqlParameter>();

                                                    ret = InsertZenlator_SQL(ref sql, ref paramList);
                                                    if (ret == true && sql.ToString() != "")
                                                    {
                                                        // This row goes through the local cmd, so it commits
                                                        // with tran1.
                                                        cmd.CommandText = sql.ToString();
                                                        for (int i = 0; i < paramList.Count; i++) { cmd.Parameters.Add(paramList[i]); }
                                                        cmd.ExecuteNonQuery();
                                                    }
                                                    else if (ret == false)
                                                    {
                                                        return false;
                                                    }
                                                }
                                                // ここまで

                                                Classes.Utility.WritePrivateProfileString("INIT", "StaffCodeNo", "", Classes.Global.g_IniFilePath + "予約登録.ini");
                                                Classes.Utility.WritePrivateProfileString("INIT", "SheetType", "", Classes.Global.g_IniFilePath + "予約登録.ini");

                                                if (Classes.Global.GetHensuData("90055") == "1")
                                                {
                                                    // With 90055 = "1", the original reservation code is
                                                    // passed to the reception screen's ini file.
                                                    Classes.Utility.WritePrivateProfileString("INIT", "YoyakuCode", p_RsvCode, Classes.Global.g_IniFilePath + "予約受付_SCAT.ini");
                                                }
                                            }

                                            //'完了
                                                tran1.Commit();
                                                // The local data is committed first. If the web
                                                // statements below fail, the local save stays and
                                                // only tran2 is rolled back in finally.
                                                trans1 = true;
                                                //============================================
                                                // 追加日2012/05/18 START
                                                // 予約連番があるなら、SqlBulkCopyすると登録されないので、
                                                // 下記処理を追加
                                                // ============================================
                                                if (Global.ColumnChkWeb("予約テーブル", "予約連番") && Global.GetHensuData("90105") == "4")
                                                {
                                                    string rsv_seq = "";
                                                    DataTable dt = new DataTable();

                                                    paramList = new List<SqlParameter>();

                                                    paramList.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約コード", System.Data.SqlDbType.Char), rsvcode, 0, 0));

                                                    sql = new StringBuilder();
                                                    sql.Append(" SELECT 予約連番 FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード ");
                                                    // The sequence number is read locally after tran1
                                                    // has committed, so this plain select sees the saved
                                                    // row.
                                                    Classes.Utility.SelectSQL(sql, dt, paramList);

                                                    if (dt.Rows.Count > 0)
                                                    {
                                                        rsv_seq = dt.Rows[0]["予約連番"].ToString();

                                                        // 更新
                                                        sql = new StringBuilder();
                                                        paramList = new List<SqlParameter>();
                                                        paramList.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("店舗コード", System.Data.SqlDbType.Char), Classes.Global.g_ShopCode, 0, 0));
                                                        paramList.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約コード", System.Data.SqlDbType.Char), rsvcode, 0, 0));
                                                        // An empty sequence is sent through DbNullChk rather
                                                        // than as an empty Char.
                                                        paramList.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約連番", System.Data.SqlDbType.Char), Utility.DbNullChk(rsv_seq), 0, 0));

                                                        // The web row is matched on store and reservation
                                                        // code, and the update runs on cmdWEB inside tran2.
                                                        sql.Append(" UPDATE 予約テーブル SET 予約連番 = @予約連番 WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード; ");

                                                        cmdWEB.CommandText = sql.ToString();
                                                        for (int i = 0; i < paramList.Count; i++) { cmdWEB.Parameters.Add(paramList[i]); }
                                                        cmdWEB.ExecuteNonQuery();
                                                    }
                                                }
                                                // ============================================
                                                // 追加日2012/05/18 END
                                                // ============================================

                                                tran2.Commit();
                                                // From this point the local WEB送信日 stamp at 2289 is
                                                // allowed to run.
                                                trans2 = true;
                                            }
                                            catch (Exception ex)
                                            {
                                                // ログに記録する
                                                Classes.Utility.ErrLog(ex.ToString());

                                                // Returning false here can happen after tran1 has
                                                // been committed, so a false result does not always
                                                // mean nothing was saved locally.
                                                return false;
                                            }
                                            finally
                                            {
                                                // Only the transactions not yet committed are rolled
                                                // back. After a local commit, a web failure rolls
                                                // back tran2 alone.
                                                if (trans1 == false)
                                                    tran1.Rollback();

                                                if (trans2 == false)
                                                    tran2.Rollback();
                                            }

                                        }
                                    }
                                }
                            }

                            // This commits the local work when web mirroring was skipped. After
                            // the web block it is already true.
                            if (trans1 == false)
                            {
                                tran1.Commit();
                                trans1 = true;
                            }

                            // The local WEB送信日 is stamped only when tran2 committed and 90105 =
                            // "4". It runs as a separate statement after both commits.
                            if (trans2 == true)
                            {
                                // WEB更新日を記録する
                                if (Global.GetHensuData("90105") == "4")
                                {
                                    sql = new StringBuilder();
                                    paramList = new List<SqlParameter>();

                                    paramList.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約コード", System.Data.SqlDbType.VarChar), rsvcode, 0, 0));
                                    sql.Append(" UPDATE 予約テーブル WITH(UPDLOCK) SET WEB送信日 = GETDATE() WHERE 予約コード = @予約コード ");
                                    // This stamp runs outside any transaction, after both commits.
                                    Classes.Utility.UpdateSQL(sql, paramList);
                                }
                            }

                            // 途中で来店したため、登録して、再度、来場したのを反映させる
                            if (Global.GetHensuData("90105") != "")
                            {
                                // UpdateRsvID runs again after commit so that a customer who
                                // arrived while the entry was open is shown as arrived. The check
                                // also accepts a newly numbered customer code.
                                if (btnComing.ForeColor == Color.Red)
                                {
                                    if (txtCusCode.Text != "" || (lblNewCode.Text != ""))
                                    {
                                        UpdateRsvID();
                                    }
                                }
                            }

                            // History for a changed reservation is copied to the web only when a
                            // local history row was written and a web link mode is active.
                            if (!bRsv && tranCancel &&
                                (Global.GetHensuData("90105") == "4" || Global.GetHensuData("90110") == "1"))
                            {
                                // rsvMemo holds the text produced when the local history row was
                                // built.
                                Classes.Global.Insert予約更新履歴テーブル_Web(rsvMemo);
                            }

                            // WEB連動【ワンショット形式】
                            if (Global.GetHensuData("90110") == "1" && Classes.Global.g_NetworkStop == false
                                && NetworkConnectCheck() && Classes.Global.ColumnChkWeb("売上テーブル_仮", "店舗コード"))
                            {
                                DataTable dtKariUriage = new DataTable();
                                sql = new StringBuilder();
                                paramList = new List<SqlParameter>();
                                paramList.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約コード", System.Data.SqlDbType.VarChar), rsvcode, 0, 0));

                                sql.Append(" SELECT 伝票コード FROM 売上テーブル_仮 WITH(NOLOCK) WHERE 予約コード = @予約コード ");
                                // A local slip exists only when Insert売上テーブル_仮_SQL wrote one for
                                // rsvcode.
                                Classes.Utility.SelectSQL(sql, dtKariUriage, paramList);

                                if (dtKariUriage.Rows.Count > 0)
                                {
                                    string 伝票コード = dtKariUriage.Rows[0]["伝票コード"].ToString();
                                    // The delete must run before the two inserts, or the web side
                                    // would hold duplicate rows for rsvcode.
                                    Classes.Global.DelKariTbl(rsvcode, true);
                                    Classes.Global.InsKariTbl_Web(rsvcode);
                                    Classes.Global.InsKariMeiTbl_Web(rsvcode);
                                }

                            }

                            // These two calls run after every successful save, whether it was a
                            // booking or a blocked slot.
                            Classes.Global.MultiDelete();
                            Classes.Global.MultiDelete2();

                            // CTI情報を削除する。
                            Classes.Utility.WritePrivateProfileString("INIT", "KokyakuCode", "", Classes.Global.g_IniFilePath + "CTI顧客.ini");
                            Classes.Utility.WritePrivateProfileString("INIT", "KokyakuTel", "", Classes.Global.g_IniFilePath + "CTI顧客.ini");
                            Classes.Utility.WritePrivateProfileString("INIT", "KaikeiKokyakuCode", "", Classes.Global.g_IniFilePath + "予約登録.ini");

                            // Daily totals are refreshed last, after all writes for this
                            // reservation.
                            Classes.Global.Update日次集計テーブル();

                            // true is returned only after every step above has run without an
                            // exception.
                            return true;
                        }
                        catch (Exception ex)
                        {
                            // Any exception before the commits lands here, and the finally block
                            // rolls back tran1. An exception after the local commit still shows
                            // this message even though the data is saved.
                            MessageBox.Show("予約情報の登録に失敗しました。\r\n予約登録画面を閉じ、再登録を行ってください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // ログに記録する
                            Classes.Utility.ErrLog(ex.ToString());

                            return false;
                        }
                        finally
                        {
                            // The Connection check skips the rollback when the transaction is no
                            // longer usable, for example after a rollback that has already been
                            // done inside the web block.
                            if (trans1 == false && tran1.Connection != null)
                                tran1.Rollback();
                        }

                    }
                }

            }

        }

    #endregion
    }
}
