/*
 * Periodically pulls reservation changes from the Web database into the local reservation tables
 * and refreshes the list. tmRefresh_Tick counts ticks and only does real work once the counter
 * reaches 180. It then either runs a full Cloud sync or, in a local-only mode, checks the local
 * update table for a recent change. The Cloud sync runs in a fixed order: it applies the Web
 * update history and checks the Web update flags, then imports new Web reservations and applies
 * the batched かんざし ID updates. After that it moves Web cancellations into the cancel table, plays
 * an optional sound, clears the Web flag and in-progress tables, and redisplays the list. The
 * timer is switched off during a run, and the finally block restores the timer, the splitter
 * container and ManualFLG on every exit path, including the early returns.
 */
#region Using Directives
using Classes;

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using C1.Win.C1Input;
using GarvaRo.UserControls;

#endregion

namespace GarvaRo.UserControls
{
    public partial class uc_予約一覧 : uc_ベース用
    {
        /// <summary>
        /// 定期更新タイマー処理
        /// </summary>
        public void tmRefresh_Tick(object sender, EventArgs e)
        {

            // Every early return inside this try still passes through the finally block, so even a
            // tick that does nothing re-enables tmRefresh and resets ManualFLG to false.
            try
            {
                // When setting 90507 is "1", each tick ends here, before the width adjustment and
                // before the counter advances.
                if (Classes.Global.GetHensuData("90507") == "1") return ;

                //予約一覧の縦スクロールバーがでてたときだけ幅広くする
                if (this.dgv_ReservationList.Controls[1].Visible)
                {
                    // Controls[1] of the grid is treated as its vertical scroll bar; while it
                    // shows, the grid is 18 pixels wider than the stored i_width.
                    dgv_ReservationList.Width = i_width + 18;
                }

                // The sync below runs only on every 180th tick; ticks 1 to 179 return here after
                // the width check and leave the counter growing.
                iRefreshCnt++;
                if (iRefreshCnt < 180) return ;
                // The timer is stopped so a long sync cannot overlap the next tick; the finally
                // block turns it back on.
                tmRefresh.Enabled = false;
                iRefreshCnt = 0;
                
                #region ローカルサーバー調整
                // While pnlMove exists the sync is skipped, but the counter has already been
                // reset, so the next attempt waits another 180 ticks.
                if (this.pnlMove != null) return ;
                bool bWebDLCheck = false;
                DataTable dtWeb予約テーブル = new DataTable();
                DataTable dtWeb予約テーブル_かんざし = new DataTable();
                // Cloud接続ありのワインランプ表示切替
                if (Classes.Global.GetHensuData("90015") == "1" && (strPCKind == "P" || bManualUpdateFlg))
                {
                    // The manual request is consumed at once, so it triggers at most one Cloud
                    // sync even if a later step returns early.
                    bManualUpdateFlg = false;

                    // 接続されたかを確認
                    if (!connected) return;

                    // Cloud予約表示日時が存在していれば
                    if (Classes.Global.GetHensuData("90110") == "1")
                    {
                        // The history is applied only when the Web 予約更新履歴テーブル has the Cloud予約表示日時
                        // column, which that method uses to mark rows as already shown.
                        if (Classes.Global.ColumnChkWeb("予約更新履歴テーブル", "Cloud予約表示日時"))
                        {
                            // The first argument is the selected date as "yyyyMMdd" plus "%", a
                            // LIKE pattern for codes that start with that date. The second is the
                            // date seven days earlier in "yyyy/MM/dd" form, and only history rows
                            // with a later 予約日 are read.
                            Select予約更新履歴テーブル_スマホ予約_Web(cldRsvDate.SelectedDate.ToString("yyyyMMdd") + "%", cldRsvDate.SelectedDate.AddDays(-7).ToString("yyyy/MM/dd"));
                        }
                    }

                    // Web側予約テーブルにWEB予約区分があるかのチェック
                    bool bWebCancelChk = Classes.Global.ColumnChkWeb("予約テーブル", "WEB予約区分");

                    // クラウドに更新が発生したかを確認 この処理は、開発用はスルー
                    if(Classes.Global.GetHensuData("90506") != "1")
                    {
                        // When setting 90506 is not "1", a false result means no Web or Cloud
                        // update flag is set, and the rest of the sync is skipped.
                        bWebDLCheck = this.SelectWEB予約更新確認テーブル_Web();
                        //更新が無いので、リターン
                        if (!bWebDLCheck) return;
                    }

                    // スマホ予約のチェック
                    // ボタンをフォーカスするのは、SelectボタンのEnter押下を、スマホ予約チェック中は受け付けないため
                    this.btnFrontDate.Focus();
                    //スマホ予約更新チェック中にSelectを実行されないため、スプリッターコンテナをロック
                    this.sc1.Enabled = false;

                    // スマホ予約取得の期間を制限させてもらう
                    dtWeb予約テーブル = this.Select予約テーブル_Web(this.cldRsvDate.SelectedDate.ToString("yyyyMMdd") + "%",
                        this.cldRsvDate.SelectedDate.AddMonths(-3).ToString("yyyy/MM/dd"));

                    // かんざし連携情報をWebから取得する(かんざしのみ)
                    if (Classes.Global.GetHensuData("90105") == "4" &&
                        p_ClmChk_予約テーブル_かんざし予約ID &&
                        p_ClmChk_Web_予約テーブル_かんざし予約ID &&
                        p_ClmChk_予約テーブル_かんざしログID &&
                        p_ClmChk_Web_予約テーブル_かんざしログID
                        )
                    {
                        // The かんざし rows are fetched only when setting 90105 is "4" and both the
                        // local and the Web 予約テーブル have both the かんざし予約ID and かんざしログID columns.
                        dtWeb予約テーブル_かんざし = this.Select予約テーブル_Web_Kanzashi();
                    }

                    // strShopCode collects quoted reservation codes joined by commas; for codes A
                    // and B it becomes "'A','B'" and is later passed on for the Web-side update.
                    string strShopCode = "";
                    // bMobile becomes true once any Web row has an empty 予約取得日時 and then stays
                    // true for the rest of the run.
                    bool bMobile = false;
                    StringBuilder sbSQL = new StringBuilder();
                    // ローカル予約テーブルに無い・更新があるものを取得・更新をかける
                    for (int i = 0; i < dtWeb予約テーブル.Rows.Count; i++)
                    {
                        // WEB側のデータに予約取得日時が入っていないことがあったため、スマホ予約の場合は、
                        // オンライン予約端末を経由してデータを入れる
                        if (dtWeb予約テーブル.Rows[i]["予約取得日時"].ToString() == "")
                        {
                            // Only this flag is set here; the row itself goes on through the
                            // normal import below.
                            bMobile = true;
                        }

                        // 予約テーブルからデータ検索
                        DataRow drs = this.Select予約テーブル(dtWeb予約テーブル.Rows[i]["予約コード"].ToString(),
                            dtWeb予約テーブル.Rows[i]["予約取得日時"].ToString());

                        //既にあったら
                        if (drs != null)
                        {
                            // Reservations that are already present locally are not refreshed from
                            // the Web row.
                            continue;
                        }
                        else
                        {
                            //なかったら
                            //店舗側の顧客マスタ検索
                            DataRow dr顧客 = this.Select顧客マスタ(dtWeb予約テーブル.Rows[i]);

                            // The route name is read only when the Web 予約テーブル has the WEB予約区分
                            // column; otherwise it stays empty and no new customer code is carried
                            // over.
                            string str経路名 = "";
                            if (bWebCancelChk)
                                str経路名 = dtWeb予約テーブル.Rows[i]["WEB予約区分"].ToString();

                            string strNew顧客コード = "";
                            string str顧客コード = "";
                            string str顧客名 = "";
                            string str電話番号 = "";
                            string str誕生年 = "";
                            string str誕生月 = "";
                            string str誕生日 = "";

                            // When no local customer matches, all the customer fields stay empty
                            // strings and are inserted that way.
                            if (dr顧客 != null)
                            {
                                str顧客コード = dr顧客["顧客コード"].ToString();
                                str顧客名 = dr顧客["顧客名"].ToString();
                                str電話番号 = dr顧客["電話番号"].ToString();
                                str誕生年 = dr顧客["誕生年"].ToString();
                                str誕生月 = dr顧客["誕生月"].ToString();
                                str誕生日 = dr顧客["誕生日"].ToString();

                                // A new customer code is passed on only when the Web row's 顧客コード
                                // is "新規" and the route name is one of the two names tested here.
                                if (dtWeb予約テーブル != null && dtWeb予約テーブル.Rows[i]["顧客コード"].ToString() == "新規" && (str経路名 == "ﾚｺｻﾛ" || str経路名 == "ﾘｻﾞﾋﾞｱ"))
                                    strNew顧客コード = dr顧客["顧客コード"].ToString();
                            }

                            // GetStaffData turns the Web 社員番号 into a local 従業者コード and returns ""
                            // when no active staff member matches.
                            string 技術者コード = GetStaffData(dtWeb予約テーブル.Rows[i]["技術者コード"].ToString());

                            // Up to nine sub-staff codes are copied into a ten-slot array, and
                            // slots that are not filled stay null.
                            string 技術者コードText = "";
                            string[] 技術者コード_sub = new string[10];
                            int intSubCnt = 0;//最大指名取得可能検索

                            // With the レッスンコード column present both locally and on the Web, nine
                            // sub-staff columns are read; otherwise five are read.
                            if (Classes.Global.ColumnChk("予約テーブル", "レッスンコード") && Classes.Global.ColumnChkWeb("予約テーブル", "レッスンコード"))
                            {
                                intSubCnt = 10;
                            }
                            else
                            {
                                intSubCnt = 6;
                            }

                            // With intSubCnt 10, j runs from 1 to 9: j=1 reads column 技術者コード_sub
                            // into slot 0, and j=3 reads 技術者コード_sub3 into slot 2.
                            for (int j = 1; j < intSubCnt; j++)
                            {
                                技術者コードText = j > 1 ? j.ToString() : "";
                                技術者コード_sub[j-1] = this.GetStaffData(dtWeb予約テーブル.Rows[i]["技術者コード_sub" + 技術者コードText].ToString());
                            }
                            // The reception staff code goes through the same 社員番号 lookup, so an
                            // unknown number becomes "".
                            string 受付者コード = GetStaffData(dtWeb予約テーブル.Rows[i]["受付者コード"].ToString());

                            // 予約テーブルに情報をInsert　かんざしの場合は、メモまでで、次の処理でかんざし側を確認する
                            Insert予約テーブル(dtWeb予約テーブル.Rows[i], str顧客コード, str顧客名, 技術者コード, 受付者コード, 技術者コード_sub, str電話番号, str誕生年, str誕生月, str誕生日, strNew顧客コード);

                            //予約テーブルに入ったか確認(消えたものもあり)
                            DataRow drThis = this.Select予約テーブル(dtWeb予約テーブル.Rows[i]["予約コード"].ToString(), dtWeb予約テーブル.Rows[i]["予約取得日時"].ToString());
                            // The row is read back after the insert, and the code is added to
                            // strShopCode only if it is now actually found locally.
                            if (drThis != null)
                            {
                                if (strShopCode != "") strShopCode += ",";
                                strShopCode += "'" + dtWeb予約テーブル.Rows[i]["予約コード"].ToString() + "'" ;
                            }

                            // スマートフォン予約の受信完了の確認
                            if (int.Parse(dtWeb予約テーブル.Rows[i]["予約コード"].ToString().Substring(8)) >= 9000)
                            {
                                this.isWebRsvDLComplete = true;
                            }

                            // かんざし側を確認 かんざしの処理が有効で、WEB予約区分が、kanzashiを含んでいるものは、
                            // かんざし顧客番号から顧客コードを更新する
                            if (Classes.Global.GetHensuData("90105") == "4" && dtWeb予約テーブル.Rows[i]["WEB予約区分"].ToString().ToLower().Contains("kanzashi"))
                            {
                                // The route name is looked up from the WEB予約区分 text; an empty
                                // result leaves the inserted customer code as it is.
                                string strCourseName = Classes.Global.Selectかんざし経路名(dtWeb予約テーブル.Rows[i]["WEB予約区分"].ToString());

                                if (strCourseName != "")
                                {
                                    // かんざし顧客番号
                                    string strCustomerNoKanzashi = Classes.Global.Select顧客コード_かんざし(dtWeb予約テーブル.Rows[i]["予約者ID"].ToString(), strCourseName);
                                    // When the かんざし customer number resolves to a code, the local
                                    // reservation's customer fields are updated from the customer
                                    // master.
                                    if (strCustomerNoKanzashi != "") Classes.Global.Update予約テーブルFrom顧客マスタ(dtWeb予約テーブル.Rows[i]["予約コード"].ToString(), strCustomerNoKanzashi);
                                }
                            }
                        }
                    }

                    // 予約テーブルの更新処理　かんざしの連携用による一括更新
                    sbSQL = new StringBuilder();
                    // Statements and parameters for every changed かんざし row are appended into one
                    // builder and one parameter list, then run as a single batch below.
                    List<SqlParameter> p予約テーブル = new List<SqlParameter>();
                    // Unlike the fetch above, this gate checks only the 予約ID columns; when it is
                    // false, the table fetched earlier is not used.
                    if (Classes.Global.GetHensuData("90105") == "4" && p_ClmChk_予約テーブル_かんざし予約ID && p_ClmChk_Web_予約テーブル_かんざし予約ID)
                    {
                        for (int i = 0; i < dtWeb予約テーブル_かんざし.Rows.Count; i++)
                        {
                            // データ検索
                            DataRow drs = this.Select予約テーブル_かんざし(dtWeb予約テーブル_かんざし.Rows[i]["予約コード"].ToString());

                            //既にあったら
                            if (drs != null)
                            {
                                // A row is queued only when its local かんざし予約ID or かんざしログID differs
                                // from the Web value; rows with no local match are skipped.
                                if (drs["かんざし予約ID"].ToString() != dtWeb予約テーブル_かんざし.Rows[i]["かんざし予約ID"].ToString()
                                || drs["かんざしログID"].ToString() != dtWeb予約テーブル_かんざし.Rows[i]["かんざしログID"].ToString())
                                {
                                    // This helper appends to the shared builder and list by ref,
                                    // so parameter names it adds must stay unique across rows.
                                    this.Update予約テーブル_かんざし_SQL(dtWeb予約テーブル_かんざし.Rows[i], ref sbSQL, ref p予約テーブル);
                                    if (strShopCode != "") strShopCode += ",";
                                    // Codes changed here are also added to strShopCode, so they
                                    // take part in the Web update that follows.
                                    strShopCode += "'" + dtWeb予約テーブル_かんざし.Rows[i]["予約コード"].ToString() + "'";
                                }
                            }
                        }
                    }
                    // The batch runs only when at least one statement was appended.
                    if(sbSQL.ToString() != "")
                        Utility.UpdateSQL(sbSQL, p予約テーブル);


                    // スマホ予約があった場合はWeb側の予約テーブルを更新
                    if (bMobile)
                    {
                        // The Web update happens only when some imported row had an empty 予約取得日時
                        // and at least one code was collected.
                        if (strShopCode != "")
                            this.Update予約テーブル_Web(strShopCode);
                    }

                    // キャンセルの更新 
                    DataTable dtWeb予約削除テーブル = this.SelectWEB予約削除テーブル_Web();

                    //予約削除テーブル (WEBの予約コード入手)
                    string strCode = "";
                    // Each cancelled code gets its own numbered parameter. With three rows,
                    // strCode becomes "@予約コード0,@予約コード1,@予約コード2", which fills the IN list below.
                    List<SqlParameter> p削除 = new List<SqlParameter>();
                    if (dtWeb予約削除テーブル != null && dtWeb予約削除テーブル.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtWeb予約削除テーブル.Rows.Count; i++)
                        {
                            if (strCode != "") strCode += ",";
                            strCode += "@予約コード" + i;
                            // SqlParameter names are given without "@", while the SQL text uses
                            // "@予約コード0" and so on.
                            p削除.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード" + i, SqlDbType.Char), dtWeb予約削除テーブル.Rows[i]["予約コード"].ToString(), 0, 0));
                        }
                    }
                    //削除テーブルから取得したコードで、予約テーブルにデータがあるかを確認
                    dtWeb予約テーブル = new DataTable();
                    // With no cancellation rows, the query is skipped and the loop below runs zero
                    // times.
                    if (strCode != "")
                    {
                        sbSQL = new StringBuilder();
                        sbSQL.AppendFormat(@"
SELECT
    予約コード
FROM
    予約テーブル WITH(NOLOCK)
WHERE
    予約コード IN ({0})
", strCode);

                        // The local query is used to decide which cancellations still need to be
                        // applied; codes that are not found locally are ignored.
                        Utility.SelectSQL(sbSQL, dtWeb予約テーブル, p削除);
                    }
                    //予約テーブルを確認をして、予約削除テーブルから、予約コードと更新日時を入手して、キャセルテーブルのRow作成
                    for (int i = 0; i < dtWeb予約テーブル.Rows.Count; i++)
                    {
                        // str削除 starts as the local code and may later be replaced by a larger
                        // code before the cancel row is inserted.
                        string str削除 = dtWeb予約テーブル.Rows[i]["予約コード"].ToString();
                        string strキャ日付 = "";
                        string strキャ時間 = "";
                        string strキャンセルコメント = "";

                        // 予約キャンセルテーブルの更新には、予約削除テーブルから取得したキャンセル情報を使うため回ってるよ
                        for (int j = 0; j < dtWeb予約削除テーブル.Rows.Count; j++)
                        {
                            if (str削除 == dtWeb予約削除テーブル.Rows[j]["予約コード"].ToString())
                            {
                                //更新日時が無かったら、日付と、時間はSYSDate
                                if (dtWeb予約削除テーブル.Rows[j]["更新日時"].ToString() != "")
                                {
                                    // 更新日時 is split into a date such as "2024/05/01"-style
                                    // "yyyy/MM/dd" text and a time in "H:mm" form, so 9:05 becomes
                                    // "9:05" without a leading zero.
                                    strキャ日付 = DateTime.Parse(dtWeb予約削除テーブル.Rows[j]["更新日時"].ToString()).ToString("yyyy/MM/dd");
                                    strキャ時間 = DateTime.Parse(dtWeb予約削除テーブル.Rows[j]["更新日時"].ToString()).ToString("H:mm");
                                }
                                else
                                {
                                    // 来なさそう
                                    strキャ日付 = DateTime.Now.ToString("yyyy/MM/dd");
                                    // With no 更新日時, the current local date and time are used
                                    // instead.
                                    strキャ時間 = DateTime.Now.ToString("H:mm");
                                }

                                //キャンセルテーブルにコメント欄があったら、キャンセルコメントを収集
                                if (p_ClmChk_Web_WEB予約削除テーブル_キャンセルコメント)
                                {
                                    // The comment is read only when the Web deletion table has the
                                    // キャンセルコメント column, which also decides whether the query
                                    // selected it.
                                    strキャンセルコメント = dtWeb予約削除テーブル.Rows[j]["キャンセルコメント"].ToString();
                                }
                                // Without a match, the date, time and comment stay empty strings.
                                break;
                            }
                        }

                        //予約テーブルからデータ検索 (予約削除テーブルから取得された予約コードが予約テーブルにあるかの確認)
                        DataRow dr = this.Select予約テーブル(str削除);
                        // When setting 90506 is "1", this call passes no 予約取得日時, so it deletes the
                        // local row and returns null, and the cancellation is then skipped by the
                        // continue.
                        if (dr != null)
                        {
                            // A history row with update kind "2" is written; when setting 90105 is
                            // "4" and a history code comes back, the same history is also written
                            // to the Web.
                            string strRet予約履歴コード = Global.Insert予約更新履歴テーブル(str削除, "2");
                            if (Classes.Global.GetHensuData("90105") == "4" && strRet予約履歴コード != "") Global.Insert予約更新履歴テーブル_Web(strRet予約履歴コード);
                        }
                        else
                        {
                            // A reservation that is no longer found locally gets no cancel row and
                            // no Web deletion update in this run.
                            continue;
                        }

                        // キャンセルテーブルに既にある場合は、予約コードの最大値を使う
                        DataRow dr2 = this.Select予約キャンセルテーブル(str削除);
                        // If this code is already in the cancel table, the larger of the two MAX
                        // codes is used. For example, if the MAX helpers return "5" for
                        // reservations and "7" for cancellations, str削除 becomes "7".
                        if (dr2 != null)
                        {
                            // Both MAX values are parsed as long, so they must be numeric when
                            // both are non-null.
                            string str予約コードMAX = Select予約テーブル_予約コードMAX(str削除);
                            string strキャンセル予約コードMAX = Select予約キャンセルテーブル_予約コードMAX(str削除);
                            //予約テーブルとキャンセルテーブルで大きいほうを使う
                            if (str予約コードMAX != null && strキャンセル予約コードMAX != null &&
                                long.Parse(str予約コードMAX) < long.Parse(strキャンセル予約コードMAX))
                                str予約コードMAX = strキャンセル予約コードMAX;
                            // A null or empty result keeps the original code.
                            if (str予約コードMAX != null && str予約コードMAX != "")
                                str削除 = str予約コードMAX;
                        }

                        // The cancel row is written before the local reservation is removed, using
                        // dr, which was read before the delete.
                        this.Insert予約キャンセルテーブル(dr, str削除, strキャ日付, strキャ時間, strキャンセルコメント);
                        // The delete and the Web update use the original code from the query, not
                        // the possibly replaced str削除.
                        this.Delete予約テーブル(dtWeb予約テーブル.Rows[i]["予約コード"].ToString());

                        // This marks the Web deletion row for this code as handled.
                        this.Update_WEB予約削除テーブル_Web(dtWeb予約テーブル.Rows[i]["予約コード"].ToString());
                    }

                    // KariGet is called after all imports and cancellations have been applied.
                    KariGet();

                    // スマホ予約WAV再生
                    if (this.isWebRsvDLComplete)
                    {
                        // The INI value WebRsvDLSound from section INIT of Astaff2.ini picks the
                        // sound; an empty value plays nothing.
                        StringBuilder resValue = new StringBuilder(256);
                        // The file is read from the folder in Global.g_IniFilePath, with a
                        // 256-character buffer.
                        Utility.GetPrivateProfileString("INIT", "WebRsvDLSound", "", resValue, resValue.Capacity, Global.g_IniFilePath + "Astaff2.ini");
                        // Only "1", "2" and "3" assign a new SoundPlayer before PlaySync is
                        // called.
                        if (resValue.ToString().Length > 0)
                        {
                            switch (resValue.ToString())
                            {
                                case "1":
                                    player = new System.Media.SoundPlayer(Utility.MapPath("C:\\Front\\astaff2\\GarvaRo\\rdoWebdlSound1.wav"));
                                    break;
                                case "2":
                                    player = new System.Media.SoundPlayer(Utility.MapPath("C:\\Front\\astaff2\\GarvaRo\\rdoWebdlSound2.wav"));
                                    break;
                                case "3":
                                    player = new System.Media.SoundPlayer(Utility.MapPath("C:\\Front\\astaff2\\GarvaRo\\rdoWebdlSound3.wav"));
                                    break;
                            }
                            // PlaySync blocks the UI thread until the sound finishes.
                            player.PlaySync();
                        }
                        // The flag is cleared whether or not a sound was configured, so the next
                        // run starts fresh.
                        this.isWebRsvDLComplete = false;
                    }

                    // 各種テーブル最終更新処理
                    // 更新テーブルをクリアする
                    this.Update_WEB予約更新確認テーブル_Web();

                    // 処理中テーブルクリア
                    this.Update_処理中テーブル_Web();

                    //予約一覧再表示
                    if (sender != null) this.RedisplayList();

                    // 表示更新したので変更状態をクリア
                    if (_dirtyTracker != null)
                    {
                        // After a redisplay, the dirty tracker is reset so the refreshed list does
                        // not count as a user edit.
                        _dirtyTracker.MarkAsClean();
                    }
                }
                else if (Classes.Global.GetHensuData("00001") == "1")
                {
                    // The local-only branch runs when setting 00001 is "1"; a null table ends the
                    // tick.
                    DataTable dt更新テーブル = this.Select更新テーブル();
                    if (dt更新テーブル == null) return ;
                    for (int i = 0; i < dt更新テーブル.Rows.Count; i++)
                    {
                        string strTime = dt更新テーブル.Rows[i]["コンピュータ名"].ToString();
                        // The コンピュータ名 column is read as a 14-digit yyyyMMddHHmmss stamp and
                        // rebuilt as "yyyy/MM/dd HH:mm:ss". A shorter value throws, and the catch
                        // block handles it.
                        string dtTime = strTime.Substring(0, 4) + @"/" + strTime.Substring(4, 2) + @"/" + strTime.Substring(6, 2) + " " + strTime.Substring(8, 2) + ":" + strTime.Substring(10, 2) + ":" + strTime.Substring(12, 2);

                        // Any stamp later than five minutes before dtRefreshTime triggers one
                        // redisplay, and the first such row ends the loop.
                        if (DateTime.Parse(dtTime) > dtRefreshTime.AddMinutes(-5))
                        {
                            //予約一覧再表示
                            if (sender != null) this.RedisplayList();

                            // 表示更新したので変更状態をクリア
                            if (_dirtyTracker != null)
                            {
                                _dirtyTracker.MarkAsClean();
                            }
                            // The return still runs the finally block, which re-enables the timer.
                            return ;
                        }
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Every exception is only logged; the finally block still unlocks sc1, re-enables
                // the timer and clears ManualFLG.
                Utility.ErrLog(ex.ToString());

                return ;
            }
            finally
            {
                //メソッド抜けるときに復旧
                if (this.sc1.Enabled == false) this.sc1.Enabled = true;
                tmRefresh.Enabled = true;
                ManualFLG = false;
            }
        }

        /// <summary>
        /// Webの予約更新履歴(スマホ予約・Cloud予約)をローカルに反映する
        /// </summary>
        /// <param name="strRsvCode">取得した予約コード名</param>
        /// <param name="strRsvDate">この日付より後の予約日を対象にする</param>
        private void Select予約更新履歴テーブル_スマホ予約_Web(string strRsvCode, string strRsvDate)
        {
            // Reads Web history rows for this shop and applies each one locally, then stamps it on
            // the Web so the IS NULL filter does not return it again.
            DataTable dt = new DataTable();
            List<SqlParameter> pWeb予約更新履歴 = new List<SqlParameter>();

            // 店舗コード
            pWeb予約更新履歴.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));
            // The 予約コード parameter is added to the list, but the SELECT text does not reference it.
            pWeb予約更新履歴.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), strRsvCode, 0, 0));
            pWeb予約更新履歴.Add(Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.Char), strRsvDate, 0, 0));

            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append(@"
SELECT
    *
FROM
    予約更新履歴テーブル WITH(NOLOCK)
WHERE
    店舗コード = @店舗コード AND
    予約日 > @予約日 AND
    (Cloud予約区分 = 'A-Cloud' or Cloud予約区分 = 'SmartPhone') AND Cloud予約表示日時 IS NULL
");
            // Rows come from the A-Cloud or SmartPhone routes, have a 予約日 after the given date and
            // have not been stamped yet.
            dt = Utility.SelectSQL_WEB(Utility.connStringWeb, sbSQL, pWeb予約更新履歴);

            // 予約テーブルを更新
            for(int i = 0; i < dt.Rows.Count; i++)
            {
                // Each row gets fresh parameter lists and builders, because the helpers would
                // otherwise reuse earlier parameter names.
                pWeb予約更新履歴 = new List<SqlParameter>();
                sbSQL = new StringBuilder();
                // Rows with an empty 予約コード are skipped entirely and are not stamped, so they are
                // read again on the next run.
                if (!string.IsNullOrEmpty(dt.Rows[i]["予約コード"].ToString()))
                {
                    pWeb予約更新履歴.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), dt.Rows[i]["予約コード"].ToString(), 0, 0));

                    // Update kind "2" deletes the local reservation; kind "1" refreshes it through
                    // Update予約テーブル using the 元予約コード.
                    if (dt.Rows[i]["更新区分"].ToString() == "2")
                    {
                        sbSQL.Append(@"
Delete FROM
    予約テーブル
WHERE
    予約コード = @予約コード
");
                        Utility.UpdateSQL(sbSQL, pWeb予約更新履歴);
                    }
                    else if (dt.Rows[i]["更新区分"].ToString() == "1")
                    {
                        // Kinds other than "1" and "2" change no reservation but are still stamped
                        // below.
                        Update予約テーブル(dt.Rows[i]["元予約コード"].ToString());
                    }

                    // 新予約コードがある場合は、仮テーブルを新予約コードに付け替え・削除する
                    sbSQL = new StringBuilder();
                    pWeb予約更新履歴 = new List<SqlParameter>();
                    // Moving or deleting the temporary sales rows needs the Web history's 新予約コード
                    // column and a non-empty 新予約コード, 予約コード and 更新区分.
                    if (p_ClmChk_予約更新履歴テーブル_Web_新予約コード)
                    {
                        if ( !String.IsNullOrEmpty(dt.Rows[i]["予約コード"].ToString()) &&
                             !String.IsNullOrEmpty(dt.Rows[i]["新予約コード"].ToString()) && 
                             !string.IsNullOrEmpty(dt.Rows[i]["更新区分"].ToString())) {
                            pWeb予約更新履歴.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), dt.Rows[i]["予約コード"].ToString(), 0, 0));
                            pWeb予約更新履歴.Add(Utility.SqlParameterCreate(new SqlParameter("新予約コード", SqlDbType.NVarChar), dt.Rows[i]["新予約コード"].ToString(), 0, 0));

                            if (dt.Rows[i]["更新区分"].ToString() == "1")
                            {
                                sbSQL.Append(
                                    " UPDATE 売上テーブル_仮 SET 予約コード = @新予約コード WHERE 予約コード = @予約コード "
                                    );
                                // For kind "1", local temporary sales rows move from the old code
                                // to the new one.
                                Utility.UpdateSQL(sbSQL, pWeb予約更新履歴);
                            }
                            else if (dt.Rows[i]["更新区分"].ToString() == "2")
                            {
                  // キャンセルされた場合、仮テーブルを削除する
                                sbSQL.Append("delete from 売上明細テーブル_仮 where 伝票コード in (select 伝票コード from 売上テーブル_仮 where 予約コード = @予約コード);");
                                // The detail rows are deleted first, because their 伝票コード is found
                                // through the header rows removed in the next statement.
                                sbSQL.Append("delete from 売上テーブル_仮 where 予約コード = @予約コード;");
                                Utility.UpdateSQL(sbSQL, pWeb予約更新履歴);
                            }
                        }
                    }


                    // Webの予約更新履歴テーブルの更新日表示をUpdate 
                    pWeb予約更新履歴 = new List<SqlParameter>();
                    // The stamp statement and, for kind "2", the Web temporary-sales deletes are
                    // sent together in one Web call.
                    sbSQL = new StringBuilder();
                    // 店舗コード
                    pWeb予約更新履歴.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));
                    // The row is matched by shop, 予約コード and 更新予約コード, so only this history entry is
                    // stamped.
                    pWeb予約更新履歴.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), dt.Rows[i]["予約コード"].ToString() , 0, 0));
                    pWeb予約更新履歴.Add(Utility.SqlParameterCreate(new SqlParameter("更新予約コード", SqlDbType.Char), dt.Rows[i]["更新予約コード"].ToString(), 0, 0));

                    sbSQL.Append(@"
Update
    予約更新履歴テーブル Set
    Cloud予約表示日時 = getdate()
WHERE
    更新予約コード = @更新予約コード AND
    予約コード = @予約コード AND
    店舗コード = @店舗コード
;
");
                    if (dt.Rows[i]["更新区分"].ToString() == "2")
                    {
                        // The Web deletes are limited to this shop, with the details removed
                        // before their headers as in the local case.
                        sbSQL.Append("DELETE FROM 売上明細テーブル_仮 WHERE 店舗コード = @店舗コード AND 伝票コード IN (SELECT 伝票コード FROM 売上テーブル_仮 WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード);");
                        sbSQL.Append("DELETE FROM 売上テーブル_仮     WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード;");
                    }


                    // The stamp is written even when the local step above did nothing for this
                    // row.
                    Utility.UpdateSQL_WEB(sbSQL, pWeb予約更新履歴);
                }
            }
        }

        /// <summary>
        /// Webの予約更新確認テーブルを確認し、更新があれば更新FLGを更新する
        /// </summary>
        /// <returns>更新があればtrue</returns>
        private bool SelectWEB予約更新確認テーブル_Web()
        {
            // A manual request counts as an update without querying, and the Web flags are left
            // unchanged.
            if (ManualFLG)
            {
                return true;
            }
            else
            {
                // dtCloud starts empty, so when the Cloud check is skipped only the Web flag table
                // decides the result.
                DataTable dt = new DataTable();
                DataTable dtCloud = new DataTable();
                List<SqlParameter> pWeb = new List<SqlParameter>();
                // 店舗コード
                pWeb.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));
                StringBuilder sbSQL = new StringBuilder();
                sbSQL.Append(@"
SELECT
    更新FLG
FROM
    WEB予約更新確認テーブル WITH(NOLOCK)
WHERE
    店舗コード = @店舗コード AND
    (更新FLG = '1' OR 更新FLG = '2')
");
                // Rows with a flag of either '1' or '2' count, so a flag already at '2' also makes
                // this method return true.
                dt = Utility.SelectSQL_WEB(Utility.connStringWeb, sbSQL, pWeb);

                // 2016 11/22 追加
                if (Global.GetHensuData("90110") == "1")
                {
                    // The Cloud flag table is read only when setting 90110 is "1" and that table
                    // has a 店舗コード column on the Web.
                    if (Global.ColumnChkWeb("Cloud予約更新確認テーブル", "店舗コード"))
                    {
                        // Cloud予約更新確認テーブルのチェック
                        pWeb = new List<SqlParameter>();
                        // 店舗コード
                        pWeb.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));
                        sbSQL = new StringBuilder();
                            sbSQL.Append(@"
SELECT
    更新FLG
FROM
    Cloud予約更新確認テーブル WITH(NOLOCK)
WHERE
    店舗コード = @店舗コード AND
    (更新FLG = '1' OR 更新FLG = '2')
");
                            dtCloud = Utility.SelectSQL_WEB(Utility.connStringWeb, sbSQL, pWeb);
                    }
                }

                if ((dt.Rows.Count > 0) || (dtCloud.Rows.Count > 0))
                {
                    //端末チェックが無くなったので、更新確認テーブルを更新して終了
                    if (dt.Rows.Count > 0)
                    {
                        // Setting the flag to '2' still matches the query above, so this method by
                        // itself never makes a later check return false.
                        pWeb = new List<SqlParameter>();
                        // 店舗コード
                        pWeb.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));
                        sbSQL = new StringBuilder();
                        sbSQL.Append(" UPDATE WEB予約更新確認テーブル SET 更新FLG = '2' WHERE 店舗コード = @店舗コード ");
                        Utility.UpdateSQL_WEB(sbSQL, pWeb);
                    }
                    if (dtCloud.Rows.Count > 0)
                    {
                        pWeb = new List<SqlParameter>();
                        // 店舗コード
                        pWeb.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));
                        sbSQL = new StringBuilder();
                        sbSQL.Append(" UPDATE Cloud予約更新確認テーブル SET 更新FLG = '2' WHERE 店舗コード = @店舗コード ");
                        Utility.UpdateSQL_WEB(sbSQL, pWeb);
                    }

                    // True means at least one of the two tables had a flag for this shop.
                    return true;
                }
                else
                {
                    return false;
                }
            }
		}

        /// <summary>
        /// かんざし連携情報の取得
        /// </summary>
        private DataTable Select予約テーブル_Web_Kanzashi()
        {
            // Reads up to 50 Web reservations for the selected date that changed in the last five
            // minutes and have both かんざし IDs set.
            DataTable dt = new DataTable();
            // 予約テーブルのかんざし連携用IDの確認
            List<SqlParameter> p = new List<SqlParameter>();
            p.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode, 0, 0));
            // "yyyyMMdd%" limits the codes to those starting with the selected date.
            p.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), cldRsvDate.SelectedDate.ToString("yyyyMMdd") + "%", 0, 0));
            // The five-minute window uses the local clock of this PC, compared with the Web 更新日.
            p.Add(Utility.SqlParameterCreate(new SqlParameter("更新日", SqlDbType.DateTime), DateTime.Now.AddMinutes(-5), 0, 0));
            
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append(@"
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
            // The TOP 50 has no ORDER BY, so when more rows match, which 50 come back is not
            // defined.
            dt = Utility.SelectSQL_WEB(Utility.connStringWeb, sbSQL, p);

            return dt;
        }


        /// <summary>
        /// Webの予約削除テーブル 読み込み
        /// </summary>
        /// <returns></returns>
        private DataTable SelectWEB予約削除テーブル_Web()
        {
            // Reads pending Web deletions for this shop, either without a 予約取得日時 or with a code
            // for the selected date.
            DataTable dt = new DataTable();
            List<SqlParameter> pWeb = new List<SqlParameter>();
            // 店舗コード
            pWeb.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode, 0, 0));
            pWeb.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), cldRsvDate.SelectedDate.ToString("yyyyMMdd") + "%", 0, 0));

            //2016 11/17 追加
            StringBuilder sbSQL = new StringBuilder();
            // When the Cloud deletion table has its column, a UNION adds its rows. An empty
            // キャンセルコメント is added when the Web table has that column, so both halves have the same
            // column count.
            string str予約取得日時Cloudカラム条件 = p_ClmChk_Cloud予約削除テーブル_Web_Cloud予約区分
            ? $@"
Union
SELECT
    予約コード,
    更新日時{(p_ClmChk_Web_WEB予約削除テーブル_キャンセルコメント ? @",
    '' as キャンセルコメント" : "")}
FROM
    Cloud予約削除テーブル WITH(NOLOCK)
WHERE
    (予約取得日時 IS NULL OR
    予約コード LIKE @予約コード) AND
    店舗コード = @店舗コード" : "";
            // {1} adds the comment column and {0} appends the optional UNION, which as plain UNION
            // also drops duplicate rows.
            string strWEBSQL = p_ClmChk_Web_WEB予約削除テーブル_キャンセルコメント ? @",
    キャンセルコメント" : "";
            sbSQL.AppendFormat(@"
SELECT
    予約コード,
    更新日時{1}
FROM
    WEB予約削除テーブル WITH(NOLOCK)
WHERE
    (予約取得日時 IS NULL OR
    予約コード LIKE @予約コード) AND
    店舗コード = @店舗コード{0}
", str予約取得日時Cloudカラム条件, strWEBSQL);
            // The result feeds both the local existence query and the cancel-date lookup in the
            // tick handler.
            dt = Utility.SelectSQL_WEB(Utility.connStringWeb, sbSQL, pWeb);
            return dt;
        }

        /// <summary>
        /// 予約テーブルrowを返す戻り値がnullの場合は無い
        /// </summary>
        /// <param name="strRsvCode">取得した予約コード</param>
        /// <param name="strRsvDate">予約取得日時</param>
        private DataRow Select予約テーブル(string strRsvCode, string strRsvDate = "")
        {
            // Returns the first local row for the code, or null when there is none.
            DataTable dt = new DataTable();
            List<SqlParameter> p = new List<SqlParameter>();
            p.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), strRsvCode, 0, 0));

            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append(@" SELECT * FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード ");
            Utility.SelectSQL(sbSQL, dt, p);
            
            // When setting 90506 is "1" and no 予約取得日時 is passed, including every call that uses
            // the default, an existing row is deleted and null is returned.
            if (dt.Rows.Count > 0)
            {
                //予約取得日時がない場合は、予約テーブルを削除して、仮テーブルも確認する
                if (Classes.Global.GetHensuData("90506") == "1" && strRsvDate == "")
                {
                    // The local reservation is deleted before the temporary sales tables are
                    // checked.
                    this.Delete予約テーブル(strRsvCode);


                    StringBuilder SQL = new StringBuilder();
                    List<SqlParameter> l = new List<SqlParameter>();
                    DataTable dt売上 = new DataTable();

                    l = new List<SqlParameter>();
                    SQL = new StringBuilder();
                    SQL.Append(" SELECT 更新日時 FROM 売上テーブル_仮 WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード ");
                    l.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode, 0, 0));
                    l.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), strRsvCode, 0, 0));

                    // This overload of SelectSQL_WEB is called without a connection string
                    // argument.
                    Utility.SelectSQL_WEB(SQL, dt売上, l);

                    // The temporary tables for the code are removed only when no 売上テーブル_仮 row
                    // exists for this shop and code.
                    if (dt売上.Rows.Count == 0)
                    {
                        Global.DelKariTbl(strRsvCode, false);
                    }
                    // Null here means the row was just deleted, not that it never existed, and
                    // callers treat both cases the same way.
                    return null;
                }

                return dt.Rows[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// かんざし予約テーブル
        /// </summary>
        private DataRow Select予約テーブル_かんざし(string strRsvCode)
        {
            // Only the code and the two かんざし IDs are read, which is all the tick handler compares.
            DataTable dt = new DataTable();
            List<SqlParameter> p = new List<SqlParameter>();
            p.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), strRsvCode, 0, 0));

            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append(@" SELECT 予約コード, かんざし予約ID, かんざしログID FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード ");
            Utility.SelectSQL(sbSQL, dt, p);

            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            else
            {
                // Null tells the caller the reservation is not local, and that row is skipped.
                return null;
            }
        }

        /// <summary>
        /// 社員番号から従業者コードを返す
        /// </summary>
        /// <param name="code">社員番号</param>
        private string GetStaffData(string code)
        {
            // Without a cached list, only staff with no 退店日 are loaded into a local list, which is
            // not kept; so every call while p_StaffList is null runs the query again and writes
            // the log line.
            if (p_StaffList == null)
            {
                Classes.Utility.ErrLog("従業者再取得");
                List<StaffData> stadeta = new List<StaffData>();
                DataTable dt = new DataTable();
                StringBuilder SQL = new StringBuilder();
                SQL.Append(" SELECT 従業者コード, 社員番号, 予約 FROM 従業者マスタ WITH(NOLOCK) WHERE 退店日 IS NULL ");
                Utility.SelectSQL(SQL, dt);

                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        StaffData data = new StaffData();
                        data.従業者コード = dt.Rows[i]["従業者コード"].ToString();
                        data.社員番号 = dt.Rows[i]["社員番号"].ToString();
                        // Only the 予約 value "1" counts as true, and every other value becomes
                        // false.
                        data.予約 = dt.Rows[i]["予約"].ToString() == "1" ? true : false;
                        stadeta.Add(data);
                    }
                }
                for (int i = 0; i < stadeta.Count; i++)
                {
                    // The first staff member whose 社員番号 matches wins.
                    if (code == stadeta[i].社員番号) return stadeta[i].従業者コード;
                }
            }
            else
            {
                for (int i = 0; i < p_StaffList.Count; i++)
                {
                    // With a cached list, the lookup is a linear search and runs no query.
                    if (code == p_StaffList[i].社員番号) return p_StaffList[i].従業者コード;
                }
            }
            // No match in either path returns "", and that empty code is stored with the
            // reservation.
            return "";
        }
    }
}
