/*
 * Decides whether a reservation slot may be saved with the given staff or chair, start and end
 * time and date, and returns true only if it reaches the end without any check refusing. Checks
 * run in a fixed order, and the first refusal shows a message box and returns false: another PC
 * holding the reservation open, stale data, deletion or change records in the web database, the
 * time range, and then conflicts. For staff layouts the conflict check compares overlaps and the
 * staff member's frame count, then asks for confirmation before changes that send a mail. For the
 * chair layout, any overlap on the same chair is refused. Along the way it writes shared form
 * state (bManualUpdateFlg, bRefreshFlg, iRefreshCnt, ManualFLG, overFlg) and calls the refresh
 * timer handler and DateChange directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using C1.Win.C1SplitContainer;
using System.Text;


// Api連携用
using Microsoft.VisualBasic;

// 空き時間受付クラウド

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 予約表
    /// </summary>
    public partial class uc_予約表 : GarvaRo.UserControls.uc_ベース用
    {
        /// <summary>
        /// 重複予約チェック
        /// </summary>
        /// <param name="strRsvCode">予約コード</param>
        /// <param name="strStaffCode">従業者</param>
        /// <param name="strStartTime">開始時間</param>
        /// <param name="strEndTime">終了時間</param>
        /// <param name="strSub">サブ</param>
        /// <param name="strRsvDate">予約日</param>
        /// <returns>trueの時予約可能 falseの時予約不可</returns>
        private bool UpdateRsvCheck(string strRsvCode, string strStaffCode, string strStartTime, string strEndTime, string strSub, string strRsvDate)
        {
            // v23.100対応 CB+ bug No:
            // DateTimePickerからフォーカスを外して重複チェック
            this.btnFrontDate.Focus();
            // dtTemp, pramDB and sbSQL are shared by every query in the method; each lookup below
            // builds fresh instances first so rows and parameters from one query never carry into
            // the next.
            System.Data.DataTable dtTemp = new System.Data.DataTable();
            System.Collections.Generic.List<System.Data.SqlClient.SqlParameter> pramDB = null;
            System.Text.StringBuilder sbSQL = null;
            // 21.10.18 v23.100対応 CB+ bug No:707949,707506, 709319 修正 E

            //20200930114200 add 予約表_弊社提供版_5113 start
            if (strRsvCode != "")
            {
                // The lock lookup runs only for a non-empty reservation code; a non-empty result
                // is the name of the other PC, which is shown to the user before refusing.
                string strMultiSelect2 = Classes.Global.MultiSelect2(strRsvCode);
                if (strMultiSelect2 != "")
                {
                    MessageBox.Show("この予約は他のパソコンで操作中のため開けません。\r\n" +
                                "パソコン名：" + strMultiSelect2 + "\r\n" +
                                "他のパソコンの操作を終了させてから開いてください。", "予約表",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            //20200930114200 add 予約表_弊社提供版_5113 end

            // v23.100対応 CB+ bug No:707949,707506, 709319
            // 最新データをチェック
            if (RsvOverlapCheck(strRsvCode) == false)
            {
                // RsvOverlapCheck returning false means the data on screen no longer matches the
                // stored reservation; the user may choose to reload, but the check fails either
                // way.
                DialogResult result = MessageBox.Show("予約情報が更新されているため変更できません。\r\n" +
                    "画面を更新しますか？", "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    // DateChange runs only on Yes; the return below is reached on both answers.
                    DateChange();
                }

                return false; // チェックNG
            }
            else
            {
                // From here the three working objects are recreated because the branch above never
                // used them, keeping the web lookups below independent.
                dtTemp = new System.Data.DataTable();
                pramDB = new System.Collections.Generic.List<System.Data.SqlClient.SqlParameter>();
                sbSQL = new System.Text.StringBuilder();

                // The web-side deletion and change lookups run only when NetworkConnectCheck
                // succeeds; without a connection they are skipped and the local time and conflict
                // checks still run.
                if (NetworkConnectCheck())
                {
                    // WEB予約削除テーブルで予約コードがある場合エラー
                    sbSQL.Append(" SELECT 予約コード FROM WEB予約削除テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード ");

                    // Every lookup in this method filters by both the current shop code and the
                    // reservation code, so a reservation with the same code in another shop never
                    // matches.
                    pramDB.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("店舗コード", System.Data.SqlDbType.VarChar), Classes.Global.g_ShopCode));
                    pramDB.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約コード", System.Data.SqlDbType.VarChar), strRsvCode));

                    // SelectSQL_WEB fills dtTemp from the web database, while SelectSQL used later
                    // reads the local one; only the row count matters here.
                    Classes.Utility.SelectSQL_WEB(sbSQL, dtTemp, pramDB);

                    // Any row at all means the reservation was deleted on the web side, so editing
                    // is refused.
                    if (dtTemp.Rows.Count > 0)
                    {
                        MessageBox.Show("この予約は既に削除されています。" +
                            "\r\n画面を更新します。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // The same refresh sequence follows each of the three web refusals: the
                        // manual-update and refresh flags are raised, the counter is set to 180,
                        // the refresh timer handler is invoked directly with null arguments, and
                        // then DateChange reloads the date.
                        bManualUpdateFlg = true;
                        //20191230111100 update 表示不具合修正 start
                        bRefreshFlg = true;
                        iRefreshCnt = 180;
                        tmRefresh_Tick(null, null);
                        //20191230111100 update 表示不具合修正 end
                        DateChange();

                        // Returning here stops the remaining web lookups and all local checks from
                        // running.
                        return false; // チェックNG
                    }

                    //20240322125700 add 不具合修正 start
                    if (p_ClmChk_Cloud予約削除テーブル_Web_Cloud予約区分)
                    {
                        // This second deletion lookup runs only when the
                        // p_ClmChk_Cloud予約削除テーブル_Web_Cloud予約区分 flag is true, and it repeats the
                        // same test against Cloud予約削除テーブル.
                        dtTemp = new System.Data.DataTable();
                        pramDB = new System.Collections.Generic.List<System.Data.SqlClient.SqlParameter>();
                        sbSQL = new System.Text.StringBuilder();

                        sbSQL.Append(" SELECT 予約コード FROM Cloud予約削除テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード ");

                        pramDB.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("店舗コード", System.Data.SqlDbType.VarChar), Classes.Global.g_ShopCode));
                        pramDB.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約コード", System.Data.SqlDbType.VarChar), strRsvCode));

                        // Like the first lookup, this uses the web database and judges only by
                        // whether any row came back.
                        Classes.Utility.SelectSQL_WEB(sbSQL, dtTemp, pramDB);

                        if (dtTemp.Rows.Count > 0)
                        {
                            MessageBox.Show("この予約は既に削除されています。" +
                                "\r\n画面を更新します。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            bManualUpdateFlg = true;
                            //20191230111100 update 表示不具合修正 start
                            bRefreshFlg = true;
                            iRefreshCnt = 180;
                            tmRefresh_Tick(null, null);
                            //20191230111100 update 表示不具合修正 end
                            DateChange();

                            return false; // チェックNG
                        }
                    }
                    //20240322125700 add 不具合修正 end

                    //20240322134500 add 不具合修正 start
                    if (p_ClmChk_予約更新履歴テーブル_Web_Cloud予約表示日時)
                    {
                        // This lookup runs only when p_ClmChk_予約更新履歴テーブル_Web_Cloud予約表示日時 is true.
                        dtTemp = new System.Data.DataTable();
                        pramDB = new System.Collections.Generic.List<System.Data.SqlClient.SqlParameter>();
                        sbSQL = new System.Text.StringBuilder();

                        // A history row for this code whose Cloud予約表示日時 is still null and whose
                        // Cloud予約区分 is one of the two literal values counts as a pending change,
                        // so the edit is refused.
                        sbSQL.Append(" SELECT 予約コード FROM 予約更新履歴テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード " +
                            "and Cloud予約表示日時 Is Null and (Cloud予約区分 = 'A-Cloud' or Cloud予約区分 = 'SmartPhone')");

                        pramDB.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("店舗コード", System.Data.SqlDbType.VarChar), Classes.Global.g_ShopCode));
                        pramDB.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約コード", System.Data.SqlDbType.VarChar), strRsvCode));

                        Classes.Utility.SelectSQL_WEB(sbSQL, dtTemp, pramDB);

                        // A match gives a different message (already changed rather than deleted)
                        // but runs the same refresh and reload sequence.
                        if (dtTemp.Rows.Count > 0)
                        {
                            MessageBox.Show("この予約は既に変更がされています。" +
                                "\r\n画面を更新します。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            bManualUpdateFlg = true;
                            //20191230111100 update 表示不具合修正 start
                            bRefreshFlg = true;
                            iRefreshCnt = 180;
                            tmRefresh_Tick(null, null);
                            //20191230111100 update 表示不具合修正 end
                            DateChange();

                            return false; // チェックNG
                        }
                    }
                    //20240322134500 add 不具合修正 end
                }

                // 予約時間を5分単位で切っている場合も分数は実際の時間で使用したいので予約時間の再計算を行う
                DateTime dteStart;
                DateTime dteEnd;

                // 2000/01/01 00:00:00を基準にした日時を生成
                dteStart = DateTime.Parse("2000/01/01 " + strStartTime + ":00");
                // Both times are placed on the fixed date 2000/01/01 so only the clock part
                // matters; strStartTime and strEndTime must parse as H:mm or HH:mm, or
                // DateTime.Parse throws.
                dteEnd = DateTime.Parse("2000/01/01 " + strEndTime + ":00");

                // These branches map the table's day, which begins at iStartHour, onto real dates.
                // With iStartHour = 9, a 01:00–02:00 slot moves wholly to the next day. A
                // 23:00–01:00 slot moves only its end. For 10:00–09:00 the end is past 09:00 in
                // HHmm terms (900 <= 900), so it also moves to the next day.
                if (dteStart.Hour < iStartHour)
                {
                    // 開始時間が基準時間より前の場合は、+1日
                    dteStart = dteStart.AddDays(1);
                    dteEnd = dteEnd.AddDays(1);
                }
                else if (dteStart > dteEnd)
                {
                    // 開始時間が終了時間より後の場合は、+1日
                    dteEnd = dteEnd.AddDays(1);
                }
                //20191231101700 update 終了時間26時との境目の場合
                else if (dteEnd.Hour * 100 + dteEnd.Minute <= iStartHour * 100)
                {
                    // 終了時間が基準時間以前の場合は、+1日
                    dteEnd = dteEnd.AddDays(1);
                }
                // The span is measured after the day shifts, so a 23:00–01:00 slot gives 120
                // minutes instead of a negative value.
                TimeSpan tsSpan = dteEnd - dteStart;

                // 予約時間が8時間超えたらエラー
                if (tsSpan.TotalMinutes > 8 * 60)
                {
                    // The limit is 8 * 60 = 480 minutes; exactly 480 is still allowed.
                    MessageBox.Show("予約時間を480分より多く設定することはできません。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false; // チェックNG
                }

                // 予約時間終了が予約表の上限を超えたらエラー
                if (dteEnd > DateTime.Parse("2000/01/02 " + iStartHour.ToString() + ":" + "00:00"))
                {
                    // The end may reach but not pass iStartHour on the following day. With
                    // iStartHour = 9 an end of 2000/01/02 09:00 passes, and 09:05 is refused.
                    MessageBox.Show("予約表の上限を超える登録はできません。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false; // チェックNG
                }

                // 予約チェック
                pramDB = new System.Collections.Generic.List<System.Data.SqlClient.SqlParameter>();
                // pramDB, dtTemp and sbSQL are renewed here because the web branch above may have
                // left parameters and rows in them.
                dtTemp = new System.Data.DataTable();
                sbSQL = new System.Text.StringBuilder();
                // Frame is the number of reservations a staff member may hold at the same minute;
                // it stays 1 unless the staff master supplies another value.
                int Frame = 1;

                StringBuilder sbKa_SelectSQL_ADD = new StringBuilder();
                // The extra columns for slots 6 to 9 are added only when レッスンコード exists in 予約テーブル
                // in both the local and web databases; the same test later decides whether 10 or 6
                // slots are read per row.
                if (Classes.Global.ColumnChk("予約テーブル", "レッスンコード") && Classes.Global.ColumnChkWeb("予約テーブル", "レッスンコード"))
                {
                    sbKa_SelectSQL_ADD.Append(@"
    ,
    予約時間_sub6,
    予約時間_sub7,
    予約時間_sub8,
    予約時間_sub9,
    予約分数_sub6,
    予約分数_sub7,
    予約分数_sub8,
    予約分数_sub9,
    技術者コード_sub6,
    技術者コード_sub7,
    技術者コード_sub8,
    技術者コード_sub9
");
                }
                //20201211132900 add Astaff2_個人表示クライアントの追加 start
                if (Classes.Global.TableKindSwitch != Classes.Global.RSV_TABLE_KIND_椅子横)
                {
                    // In every layout except the chair layout, strStaffCode is treated as a staff
                    // code. In the chair layout the else branch uses the same argument as a chair
                    // code.
                    pramDB.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.NVarChar), strStaffCode));
                    sbSQL.Append(@"
SELECT
    CASE WHEN ISNULL(枠数, 0) <> 0 THEN 枠数 ELSE 1 END AS 枠数
FROM
    従業者マスタ WITH(NOLOCK)
WHERE
    従業者コード = @従業者コード
");

                    Classes.Utility.SelectSQL(sbSQL, dtTemp, pramDB);

                    if (dtTemp.Rows.Count > 0)
                    {
                        // The SQL CASE turns a null or 0 枠数 into 1, so Frame is at least 1 when a
                        // row exists; with no row it keeps its default of 1.
                        Frame = int.Parse(dtTemp.Rows[0]["枠数"].ToString());
                    }

                    sbSQL = new StringBuilder();
                    dtTemp = new System.Data.DataTable();
                    pramDB = new System.Collections.Generic.List<System.Data.SqlClient.SqlParameter>();

                    // The staff code is matched against the main column and every sub column, so a
                    // staff member is found in any slot position of any reservation.
                    pramDB.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("技術者コード", SqlDbType.NVarChar), strStaffCode));

                    StringBuilder sbKa_SelectSQL_ADD2 = new StringBuilder();
                    if (Classes.Global.ColumnChk("予約テーブル", "レッスンコード") && Classes.Global.ColumnChkWeb("予約テーブル", "レッスンコード"))
                    {
                        sbKa_SelectSQL_ADD2.Append(@"
     OR
     技術者コード_sub6 = @技術者コード OR
     技術者コード_sub7 = @技術者コード OR
     技術者コード_sub8 = @技術者コード OR
     技術者コード_sub9 = @技術者コード
");
                    }

                    // The closing parenthesis ends the OR group opened in the main query, so the
                    // date filter that follows applies to the whole group.
                    sbKa_SelectSQL_ADD2.Append(") AND ");
                    if (Classes.Global.TableKindSwitch == Classes.Global.RSV_TABLE_KIND_担当者個人)
                    {
                        // In the individual-staff layout the first eight characters of the
                        // reservation code are read as yyyyMMdd and the range covers
                        // iPersonDispDay days. For example, 202404010012 with iPersonDispDay = 7
                        // gives 202404010000 to 202404079999. The code must therefore have at
                        // least eight characters here.
                        string temp = strRsvCode.Substring(0, 4) + "/" + strRsvCode.Substring(4, 2) + "/" + strRsvCode.Substring(6, 2);
                        DateTime dt = DateTime.Parse(temp);
                        dt = dt.AddDays(iPersonDispDay - 1);

                        temp = dt.ToString("yyyyMMdd") + "9999";

                        pramDB.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード開始", SqlDbType.NVarChar), strRsvCode.Substring(0, 8) + "0000"));
                        pramDB.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード終了", SqlDbType.NVarChar), temp));

                        sbKa_SelectSQL_ADD2.Append(" 予約コード BETWEEN @予約コード開始 AND @予約コード終了 ");
                    }
                    else
                    {
                        // In other layouts only reservations whose code starts with the same eight
                        // characters, the same day, are read.
                        pramDB.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), strRsvCode.Substring(0, 8) + "%"));

                        sbKa_SelectSQL_ADD2.Append(" 予約コード LIKE @予約コード ");
                    }

                    //20210900110100 update Astaff2_予約表_弊社:バグ修正：15248 start
                    bManualUpdateFlg = true;
                    //20191230111100 update 表示不具合修正 start
                    bRefreshFlg = true;
                    // The refresh sequence runs before the reservation query and before
                    // StaffInfoList and RsvInfoList are read further down. ManualFLG is raised
                    // only for the duration of the handler call and lowered right after it.
                    iRefreshCnt = 180;
                    ManualFLG = true;
                    tmRefresh_Tick(null, null);
                    ManualFLG = false;
                    //20191230111100 update 表示不具合修正 end
                    //20210900110100 update Astaff2_予約表_弊社:バグ修正：15248 end

                    sbSQL.AppendFormat(@"
SELECT
    予約コード,
    顧客コード,
    WEB予約区分,
    予約日,
    来店時間,
    予約時間,
    予約時間_sub,
    予約時間_sub2,
    予約時間_sub3,
    予約時間_sub4,
    予約時間_sub5,
    予約分数,
    予約分数_sub,
    予約分数_sub2,
    予約分数_sub3,
    予約分数_sub4,
    予約分数_sub5,
    技術者コード,
    技術者コード_sub,
    技術者コード_sub2,
    技術者コード_sub3,
    技術者コード_sub4,
    技術者コード_sub5
    {0}
FROM
    予約テーブル WITH(NOLOCK)
WHERE
    (技術者コード      = @技術者コード OR
     技術者コード_sub  = @技術者コード OR
     技術者コード_sub2 = @技術者コード OR
     技術者コード_sub3 = @技術者コード OR
     技術者コード_sub4 = @技術者コード OR
     技術者コード_sub5 = @技術者コード
     {1}
", sbKa_SelectSQL_ADD, sbKa_SelectSQL_ADD2);

                    // dtTemp now holds every reservation in the date window in which this staff
                    // member appears in any slot.
                    Classes.Utility.SelectSQL(sbSQL, dtTemp, pramDB);

                    bool bConfFlg = false;
                    // When no reservation matches, the overlap and frame checks are skipped
                    // entirely, including the panel-based frame count further down.
                    if (dtTemp.Rows.Count > 0)
                    {
                        List<RsvCheck> list = new List<RsvCheck>();
                        RsvCheck info = new RsvCheck();

                        for (int i = 0; i < dtTemp.Rows.Count; i++)
                        {
                            int cnt = 0;
                            // The slot count per row is 10 when the lesson column exists in both
                            // databases, otherwise 6, matching the columns the query selected.
                            if (Classes.Global.ColumnChk("予約テーブル", "レッスンコード") && Classes.Global.ColumnChkWeb("予約テーブル", "レッスンコード"))
                            {
                                cnt = 10;
                            }
                            else
                            {
                                cnt = 6;
                            }
                            for (int j = 0; j < cnt; j++)
                            {
                                info = new RsvCheck();
                                info.strGuestCode = dtTemp.Rows[i]["顧客コード"].ToString();
                                info.strRsvCode = dtTemp.Rows[i]["予約コード"].ToString();
                                // 予約日 is normalized to yyyy/MM/dd, so strRsvDate must use that
                                // same form for the date comparisons below to match.
                                info.strDate = DateTime.Parse(dtTemp.Rows[i]["予約日"].ToString()).ToString("yyyy/MM/dd");

                                // 21.10.18 v23.100対応 CB+ bug No:707949,707506, 709319 - 来店中の予約は日付を変更させない - 修正 S
                                if (strRsvCode == info.strRsvCode && dtTemp.Rows[i]["来店時間"].ToString() != "" && info.strDate != strRsvDate)
                                {
                                    // This runs for each slot index before the self-skip, so the
                                    // first row of this reservation that has a 来店時間 and a date
                                    // different from strRsvDate refuses the move.
                                    MessageBox.Show("来店中の予約は日付を変更できません。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                                // 21.10.18 v23.100対応 CB+ bug No:707949,707506, 709319 - 来店中の予約は日付を変更させない - 修正 E


                                //自分自身の場合は何もしない
                                if (dtTemp.Rows[i]["予約コード"].ToString() == strRsvCode && j.ToString() == strSub)
                                {
                                }
                                else
                                {
                                    // Slot 0 reads the unsuffixed columns, slot 1 the _sub
                                    // columns, and slots 2 and up _sub plus the index. A slot is
                                    // skipped unless it belongs to this staff member and has both
                                    // a time and a minute count. The current reservation's own
                                    // slot (same code and index equal to strSub) never enters the
                                    // list, so a slot cannot conflict with itself.
                                    if (j == 0)
                                    {
                                        if (strStaffCode == dtTemp.Rows[i]["技術者コード"].ToString() && dtTemp.Rows[i]["予約時間"].ToString() != "" && dtTemp.Rows[i]["予約分数"].ToString() != "")
                                        {
                                            // Times become Hmm integers; for example 9:30 with 90
                                            // minutes gives iStart 930 and iEnd 1100.
                                            info.iStart = int.Parse(DateTime.Parse(dtTemp.Rows[i]["予約時間"].ToString()).ToString("Hmm"));
                                            info.iEnd = int.Parse(DateTime.Parse(dtTemp.Rows[i]["予約時間"].ToString()).AddMinutes(int.Parse(dtTemp.Rows[i]["予約分数"].ToString())).ToString("Hmm"));
                                            info.strSub = "主担当者";
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    else if (j == 1)
                                    {
                                        if (strStaffCode == dtTemp.Rows[i]["技術者コード_sub"].ToString() && dtTemp.Rows[i]["予約時間_sub"].ToString() != "" && dtTemp.Rows[i]["予約分数_sub"].ToString() != "")
                                        {
                                            info.iStart = int.Parse(DateTime.Parse(dtTemp.Rows[i]["予約時間_sub"].ToString()).ToString("Hmm"));
                                            info.iEnd = int.Parse(DateTime.Parse(dtTemp.Rows[i]["予約時間_sub"].ToString()).AddMinutes(int.Parse(dtTemp.Rows[i]["予約分数_sub"].ToString())).ToString("Hmm"));
                                            info.strSub = "サブ1";
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (strStaffCode == dtTemp.Rows[i]["技術者コード_sub" + j.ToString()].ToString() && dtTemp.Rows[i]["予約時間_sub" + j.ToString()].ToString() != "" && dtTemp.Rows[i]["予約分数_sub" + j.ToString()].ToString() != "")
                                        {
                                            info.iStart = int.Parse(DateTime.Parse(dtTemp.Rows[i]["予約時間_sub" + j.ToString()].ToString()).ToString("Hmm"));
                                            info.iEnd = int.Parse(DateTime.Parse(dtTemp.Rows[i]["予約時間_sub" + j.ToString()].ToString()).AddMinutes(int.Parse(dtTemp.Rows[i]["予約分数_sub" + j.ToString()].ToString())).ToString("Hmm"));
                                            info.strSub = "サブ" + j.ToString();
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }

                                    // Only slots that passed the staff and non-empty tests reach
                                    // the list; other slots of the same reservation stay in, which
                                    // lets the same-staff check below detect them.
                                    list.Add(info);
                                }
                            }
                        }

                        // The requested range uses the same integer form, so "10:30" becomes 1030;
                        // no day shift is applied at this point.
                        int res = int.Parse(strStartTime.Replace(":", ""));
                        int red = int.Parse(strEndTime.Replace(":", ""));

                        int cnt2 = 0;//数
                        List<FrameCheck> lst = new List<FrameCheck>();
                        FrameCheck obj = new FrameCheck();

                        foreach (RsvCheck obj2 in list)
                        {
                            if (strRsvDate == "") obj2.strDate = strRsvDate;
                            // Two ranges overlap when the new start lies inside an existing one or
                            // an existing start lies inside the new range. For example, an
                            // existing 1000–1100 against a new 1030–1130 matches through 1000 <=
                            // 1030 < 1100. An empty strRsvDate blanks every entry's date, so the
                            // date test then always passes.
                            if (((obj2.iStart <= res && res < obj2.iEnd) || (res <= obj2.iStart && obj2.iStart < red)) && obj2.strDate == strRsvDate)
                            {
                                cnt2 += 1;
                                // An overlap with a guest code of eight or ten zeros sets overFlg
                                // and refuses without a message from this method.
                                if (obj2.strGuestCode == "00000000" || obj2.strGuestCode == "0000000000")
                                {
                                    overFlg = true;
                                    return false;
                                }
                                // With iStaffOverlap 2, the user is asked once per call
                                // (bConfFlg), and later overlaps pass silently after a Yes. With
                                // 3, any overlap is refused. Other values let the overlap through
                                // to the checks below.
                                if (iStaffOverlap == 2)
                                {
                                    if (bConfFlg == false)
                                    {
                                        if (MessageBox.Show("予約が重複しますが登録してよろしいですか？", "予約表",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                        {
                                            bool hoge = false;
                                            return hoge;
                                        }
                                        bConfFlg = true;
                                    }
                                }
                                else if (iStaffOverlap == 3)
                                {
                                    MessageBox.Show("予約が重複するため登録できません。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                                if (bRsvStaffOverlap == false)
                                {
                                    // When same-staff overlaps are not allowed, an overlap with
                                    // another slot of the same reservation is refused. The message
                                    // names the slot being edited ("主担当者" for 0, otherwise "サブ"
                                    // plus the number) and the slot it collides with.
                                    if (strRsvCode == obj2.strRsvCode)
                                    {
                                        string strJob = "";
                                        if (strSub == "0")
                                        {
                                            strJob = "主担当者";
                                        }
                                        else
                                        {
                                            strJob = "サブ" + strSub;
                                        }
                                        MessageBox.Show("担当者が同一のため、" + strJob + "を" + obj2.strSub + "と重複して登録することはできません。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return false;
                                    }
                                }
                            }

                        }

                        // intArray counts reservations per HHmm integer index. Values 60 to 99
                        // within an hour are counted too, but both sides fill them the same way,
                        // so the overlap result is unchanged.
                        int[] intArray = new int[5000];

                        // Times before iStartHour, and ends at or before it, are shifted by 2400
                        // onto the table's second day. With iStartHour = 9, a 01:00 start becomes
                        // 2500, and an 09:00 end becomes 3300.
                        if (res < iStartHour * 100) res += 2400;
                        if (red <= iStartHour * 100) red += 2400;

                        for (int x = res; x < red; x++)
                            intArray[x]++;


                        // The staff column index x is found by matching both staff code and date;
                        // panels in that column are recognized by their left edge iRsvWidth * x +
                        // 1.
                        for (int x = 0; x < StaffInfoList.Count; x++)
                        {
                            if (StaffInfoList[x].StaffCode == strStaffCode && StaffInfoList[x].RsvDate == strRsvDate)
                            {
                                for (int i = 0; i < RsvInfoList.Count; i++)
                                {
                                    if (RsvInfoList[i].RsvCode == strRsvCode && RsvInfoList[i].Sub == strSub)
                                    {
                                        continue;
                                    }
                                    else if (RsvInfoList[i].Panel.Left == iRsvWidth * x + 1)
                                    {
                                        // Each other reservation panel in the column adds its own
                                        // range. The slot being edited is skipped so it is not
                                        // counted twice with the new range added above.
                                        int iStart = int.Parse(DateTime.Parse(RsvInfoList[i].StartTime).ToString("H:mm").Replace(":", ""));
                                        int iEnd = int.Parse(DateTime.Parse(RsvInfoList[i].EndTime).ToString("H:mm").Replace(":", ""));
                                        if (iStart < iStartHour * 100) iStart += 2400;
                                        if (iEnd <= iStartHour * 100) iEnd += 2400;

                                        for (int y = iStart; y < iEnd; y++)
                                        {
                                            intArray[y]++;
                                        }
                                    }
                                }
                            }
                        }
                        // Any index above Frame refuses. With Frame = 1, a panel 10:00–11:00 and a
                        // new 10:30–11:30 both cover 1030 to 1059, the count there reaches 2, and
                        // the save is refused.
                        for (int x = 0; x < intArray.Length; x++)
                        {
                            if (intArray[x] > Frame)
                            {
                                MessageBox.Show("担当者の枠数の上限を超えるため登録できません。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                        }
                    }

                    //20211217132500 add Astaff2_予約表_15248:仕様変更・開発開始 start

                    // かんざしチェック

                    // 現在の予約テーブル
                    DataRow dr = Select予約テーブル(strRsvCode);
                    // 現在の予約WEB区分
                    string strBeforeWEB予約区分 = dr["WEB予約区分"].ToString();
                    // FREE担当者
                    string strUseTargetStaffCode = "";

                    // The free-staff code is read from the web shop master only when that column
                    // exists there; otherwise it stays empty for the comparisons below. dr is the
                    // stored reservation as it was before this edit.
                    if (Classes.Global.ColumnChkWeb("店舗マスタ", "WEB予約フリー従業者"))
                    {
                        DataRow dr2 = Classes.Global.Select店舗マスタ_WEB();
                        if (dr2 != null) strUseTargetStaffCode = dr2["WEB予約フリー従業者"].ToString();
                    }

                    // The mail-confirmation block runs only when setting 90105 equals "4", the
                    // channel master has 経路コード, and the stored WEB予約区分 is one of the two literal
                    // channel values.
                    if (Classes.Global.GetHensuData("90105") == "4"
                        && Classes.Global.ColumnChk("かんざしマスタ", "経路コード")
                        && (strBeforeWEB予約区分 == "kanzashi(HPB)" || strBeforeWEB予約区分 == "kanzashi(RKT)"))
                    {
                        // 変更前の情報を取得
                        string strOldStaffCode = "";
                        string strOldTime = "";
                        string strOldWEB予約区分 = "";

                        // Old time and staff are taken only for slots 0 to 5. For strSub 6 to 9
                        // they stay empty, which has no effect because both change tests below
                        // require slot 0.
                        switch (strSub)
                        {
                            case "0":
                                strOldTime = DateTime.Parse(dr["予約時間"].ToString()).ToString("H:mm");
                                strOldStaffCode = dr["技術者コード"].ToString();
                                break;
                            case "1":
                                strOldTime = DateTime.Parse(dr["予約時間_sub"].ToString()).ToString("H:mm");
                                strOldStaffCode = dr["技術者コード_sub"].ToString();
                                break;
                            case "2":
                                strOldTime = DateTime.Parse(dr["予約時間_sub2"].ToString()).ToString("H:mm");
                                strOldStaffCode = dr["技術者コード_sub2"].ToString();
                                break;
                            case "3":
                                strOldTime = DateTime.Parse(dr["予約時間_sub3"].ToString()).ToString("H:mm");
                                strOldStaffCode = dr["技術者コード_sub3"].ToString();
                                break;
                            case "4":
                                strOldTime = DateTime.Parse(dr["予約時間_sub4"].ToString()).ToString("H:mm");
                                strOldStaffCode = dr["技術者コード_sub4"].ToString();
                                break;
                            case "5":
                                strOldTime = DateTime.Parse(dr["予約時間_sub5"].ToString()).ToString("H:mm");
                                strOldStaffCode = dr["技術者コード_sub5"].ToString();
                                break;
                        }

                        // Only the main slot can raise either flag. The time test compares text in
                        // H:mm form, so strStartTime must use that form (9:00 rather than 09:00)
                        // for an unchanged time to compare equal.
                        bool bTimeChange = false;
                        bool bStaffChange = false;

                        // 現在の時間と比較
                        if (strSub == "0" && strOldTime != strStartTime) bTimeChange = true;

                        // 担当者が違う場合
                        if (strSub == "0" && strOldStaffCode != strStaffCode)
                        {
                            // For the first channel value, a staff change counts unless the new
                            // staff equals the first staff in the update history, or the earlier
                            // staff resolves to the shop's free-staff code. For the other value,
                            // any staff difference counts.
                            if (strBeforeWEB予約区分 == "kanzashi(HPB)")
                            {
                                // The earliest history row, lowest 更新予約コード, supplies the staff the
                                // reservation started with.
                                pramDB = new System.Collections.Generic.List<System.Data.SqlClient.SqlParameter>();
                                dtTemp = new System.Data.DataTable();
                                sbSQL = new System.Text.StringBuilder();

                                sbSQL.Append(" SELECT TOP 1 * FROM 予約更新履歴テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード ORDER BY 更新予約コード ASC ");

                                pramDB.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約コード", System.Data.SqlDbType.Char), strRsvCode));
                                Classes.Utility.SelectSQL(sbSQL, dtTemp, pramDB);

                                // With no history row, the stored main staff code is compared
                                // against the free-staff code instead.
                                if (dtTemp.Rows.Count > 0)
                                {
                                    // SelectStaffCode is called with true on the historical code
                                    // so its result can be compared with the free-staff code from
                                    // the shop master.
                                    string strKakokoudoStaffCode = dtTemp.Rows[0]["技術者コード"].ToString();

                                    // 更新前と同じ担当者ではない場合
                                    if (strStaffCode != strKakokoudoStaffCode && strUseTargetStaffCode != Classes.Global.SelectStaffCode(strKakokoudoStaffCode, true))
                                        bStaffChange = true;
                                }
                                else
                                {
                                    // WEB経由以外で予約が入った
                                    if (strUseTargetStaffCode != Classes.Global.SelectStaffCode(strOldStaffCode, true))
                                        bStaffChange = true;
                                }

                            }
                            else
                            {
                                // Web予約からの変更の場合は担当者が違ったらチェック以外で処理を行っているので入らないはずだけど念のため
                                bStaffChange = true;
                            }
                        }

                        // The message is built from parts. With both flags set it reads
                        // …予約開始時間変更・担当スタッフ変更メールが送信されます, with the separator inserted only when both
                        // apply.
                        string strKanzashiMsg = Classes.Global.Selectかんざし経路名(strBeforeWEB予約区分) + "の機能により、お客様に";

                        if (bTimeChange) strKanzashiMsg += "予約開始時間変更";
                        if (bTimeChange && bStaffChange) strKanzashiMsg += "・";
                        if (bStaffChange) strKanzashiMsg += "担当スタッフ変更";

                        strKanzashiMsg += "メールが送信されます。\r\n変更しますか？";

                        // The question appears only when at least one flag is set, and No is the
                        // default button; answering No refuses the save.
                        if (bTimeChange || bStaffChange)
                            if (MessageBox.Show(strKanzashiMsg,
                                "予約表", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                return false;
                            }
                    }
                    //20211217132500 add Astaff2_予約表_15248:仕様変更・開発開始 end
                }
                //20201211132900 add Astaff2_個人表示クライアントの追加 end
                else
                {
                    // Chair layout: strStaffCode is used as the chair code. There is no frame
                    // count or overlap setting here, so any overlap on the same chair on the same
                    // date is refused.
                    System.Text.StringBuilder abc = new System.Text.StringBuilder();
                    if (Classes.Global.ColumnChk("予約テーブル", "レッスンコード") && Classes.Global.ColumnChkWeb("予約テーブル", "レッスンコード"))
                    {
                        abc.Append(@"
     OR
     椅子コード_sub6 = @椅子コード OR
     椅子コード_sub7 = @椅子コード OR
     椅子コード_sub8 = @椅子コード OR
     椅子コード_sub9 = @椅子コード
");
                    }

                    // 予約コードの先頭8桁が同一の椅子のみ予約がある時間をチェックする
                    pramDB.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.NVarChar), strRsvCode.Substring(0, 8) + "%"));

                    // As in the staff query, the parenthesis closes the OR group so the same-day
                    // prefix filter covers all chair columns. pramDB is still the empty list
                    // created before the staff branch.
                    abc.Append(" ) AND 予約コード LIKE @予約コード ");

                    System.Text.StringBuilder sbSelectSQL2 = new System.Text.StringBuilder();
                    System.Data.DataTable dt = new System.Data.DataTable();

                    pramDB.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("椅子コード", SqlDbType.NVarChar), strStaffCode));

                    // StringBuilder.Replace rewrites sbKa_SelectSQL_ADD in place, swapping the
                    // staff sub-column names for chair ones before the text is formatted in.
                    sbSelectSQL2.AppendFormat(@"
SELECT
    予約コード,
    顧客コード,
    予約日,
    予約時間,
    予約時間_sub,
    予約時間_sub2,
    予約時間_sub3,
    予約時間_sub4,
    予約時間_sub5,
    予約分数,
    予約分数_sub,
    予約分数_sub2,
    予約分数_sub3,
    予約分数_sub4,
    予約分数_sub5,
    椅子コード,
    椅子コード_sub,
    椅子コード_sub2,
    椅子コード_sub3,
    椅子コード_sub4,
    椅子コード_sub5
    {0}
FROM
    予約テーブル WITH(NOLOCK)
WHERE
    (椅子コード      = @椅子コード OR
     椅子コード_sub  = @椅子コード OR
     椅子コード_sub2 = @椅子コード OR
     椅子コード_sub3 = @椅子コード OR
     椅子コード_sub4 = @椅子コード OR
     椅子コード_sub5 = @椅子コード
    {1}
", sbKa_SelectSQL_ADD.Replace("技術者コード_sub", "椅子コード_sub"), abc);

                    // The chair query reads the local database into its own table dt.
                    Classes.Utility.SelectSQL(sbSelectSQL2, dt, pramDB);

                    if (dt.Rows.Count > 0)
                    {
                        List<RsvCheck> list = new List<RsvCheck>();
                        RsvCheck info = new RsvCheck();

                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            int cnt = 0;

                            // The slot count follows the same rule as the staff loop: 10 with the
                            // lesson column in both databases, otherwise 6.
                            if (Classes.Global.ColumnChk("予約テーブル", "レッスンコード") && Classes.Global.ColumnChkWeb("予約テーブル", "レッスンコード"))
                            {
                                cnt = 10;
                            }
                            else
                            {
                                cnt = 6;
                            }

                            for (int j = 0; j < cnt; j++)
                            {
                                info = new RsvCheck();
                                info.strGuestCode = dt.Rows[i]["顧客コード"].ToString();
                                info.strRsvCode = dt.Rows[i]["予約コード"].ToString();
                                info.strDate = DateTime.Parse(dt.Rows[i]["予約日"].ToString()).ToString("yyyy/MM/dd");

                                //自分自身の場合は何もしない
                                if (dt.Rows[i]["予約コード"].ToString() == strRsvCode && j.ToString() == strSub)
                                {
                                }
                                else
                                {
                                    if (j == 0)
                                    {
                                        if (strStaffCode == dt.Rows[i]["椅子コード"].ToString() && dt.Rows[i]["予約時間"].ToString() != "" && dt.Rows[i]["予約分数"].ToString() != "")
                                        {
                                            info.iStart = int.Parse(DateTime.Parse(dt.Rows[i]["予約時間"].ToString()).ToString("Hmm"));
                                            info.iEnd = int.Parse(DateTime.Parse(dt.Rows[i]["予約時間"].ToString()).AddMinutes(int.Parse(dt.Rows[i]["予約分数"].ToString())).ToString("Hmm"));
                                            // Every slot gets the same label here because the
                                            // chair messages below do not name which slot
                                            // collided.
                                            info.strSub = "椅子";
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    else if (j == 1)
                                    {
                                        if (strStaffCode == dt.Rows[i]["椅子コード_sub"].ToString() && dt.Rows[i]["予約時間_sub"].ToString() != "" && dt.Rows[i]["予約分数_sub"].ToString() != "")
                                        {
                                            info.iStart = int.Parse(DateTime.Parse(dt.Rows[i]["予約時間_sub"].ToString()).ToString("Hmm"));
                                            info.iEnd = int.Parse(DateTime.Parse(dt.Rows[i]["予約時間_sub"].ToString()).AddMinutes(int.Parse(dt.Rows[i]["予約分数_sub"].ToString())).ToString("Hmm"));
                                            info.strSub = "椅子";
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (strStaffCode == dt.Rows[i]["椅子コード_sub" + j.ToString()].ToString() && dt.Rows[i]["予約時間_sub" + j.ToString()].ToString() != "" && dt.Rows[i]["予約分数_sub" + j.ToString()].ToString() != "")
                                        {
                                            info.iStart = int.Parse(DateTime.Parse(dt.Rows[i]["予約時間_sub" + j.ToString()].ToString()).ToString("Hmm"));
                                            info.iEnd = int.Parse(DateTime.Parse(dt.Rows[i]["予約時間_sub" + j.ToString()].ToString()).AddMinutes(int.Parse(dt.Rows[i]["予約分数_sub" + j.ToString()].ToString())).ToString("Hmm"));
                                            info.strSub = "椅子";
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    list.Add(info);
                                }
                            }
                        }

                        // The same integer form and overlap test as the staff branch are used,
                        // without the 2400 day shift.
                        int res = int.Parse(strStartTime.Replace(":", ""));
                        int red = int.Parse(strEndTime.Replace(":", ""));

                        List<FrameCheck> lst = new List<FrameCheck>();
                        FrameCheck obj = new FrameCheck();

                        foreach (RsvCheck obj2 in list)
                        {
                            if (strRsvDate == "") obj2.strDate = strRsvDate;
                            // An empty strRsvDate again clears every entry's date so the date test
                            // always matches.
                            if (((obj2.iStart <= res && res < obj2.iEnd) || (res <= obj2.iStart && obj2.iStart < red)) && obj2.strDate == strRsvDate)
                            {
                                // An overlap with a guest code of eight or ten zeros gets its own
                                // message; any other overlap names the chair term from g_ChairName
                                // and refuses. Either way the first overlap found ends the check.
                                if (obj2.strGuestCode == "00000000" || obj2.strGuestCode == "0000000000")
                                {
                                    MessageBox.Show("予約禁止の時間帯に予約を登録することはできません。", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                                else
                                {
                                    MessageBox.Show("移動先の時間帯に既に予約が登録されているため移動できません。\r\n（" + Classes.Global.g_ChairName + "は重複登録できません）", "予約表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }

                        }

                    }
                }
            }

            // Reached only when no check above refused, including the paths where no existing
            // reservation matched the query.
            return true;
        }
    }
}
