/*
 * Deletes the reservation named by p_RsvCode, first on the web database and then locally. It
 * checks the web tables for signs that the reservation is already gone and asks the confirmations
 * that apply. It can record a cancel history, then copies the web reservation row into WEB予約削除テーブル
 * or Cloud予約削除テーブル before deleting it there. It then writes update history and removes the local
 * reservation, its 予約施術 rows and any provisional sales slip. A false result means it stopped
 * before writing anything; true means every delete step was issued.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GarvaRo.Classes;
using C1.Win.C1List;
using C1.Win.C1Input;
using C1.Win.C1Ribbon;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using C1.Win.C1InputPanel;
using System.Linq.Expressions;
using System.Text;
using C1.Win.C1FlexGrid;
using C1.Win.C1List.ItemRenderers;
using System.Management;
using Microsoft.Win32;
using System.Collections.Generic;
using System.ServiceProcess;
using C1.Win.Calendar;
using C1.Win.C1Chart;
using C1.Framework;
using System.Linq;
using System.Data.SqlTypes;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        #region 予約削除処理
        /// <summary>
        /// 予約削除処理
        /// </summary>
        /// <returns></returns>
        private bool RsvDelete()
        {
            // 取消で戻ってきてる場合があるため再チェックする
            DataTable dt_WEB = new DataTable();
            // prm and sb_WEB, like dt_WEB, are shared by every query in this method. Each step
            // assigns fresh instances before building its statement, so SQL text or parameters
            // from one step are not carried into the next. Keep that re-creation when adding a
            // step: a parameter left in the list would be sent with the next statement.
            List<SqlParameter> prm = new List<SqlParameter>();
            StringBuilder sb_WEB = new StringBuilder();

            // The three web lookups run only when NetworkConnectCheck succeeds. When it fails they
            // are skipped and the method goes on to the confirmations, so an unreachable web side
            // does not block the local delete. Each lookup stops the method with the same warning
            // as soon as it finds a row, and no write has happened at that point.
            if (NetworkConnectCheck())
            {
                // WEB予約削除テーブル参照
                dt_WEB = new DataTable();
                // A new table, list and builder are assigned here, so this first lookup starts
                // from empty objects.
                prm = new List<SqlParameter>();
                sb_WEB = new StringBuilder();
                // Only existence matters, so just 予約コード is selected and the row count is tested.
                // WITH(NOLOCK) reads without waiting on locks held by other sessions, at the cost
                // of possibly seeing rows that are not yet committed.
                sb_WEB.Append(" SELECT 予約コード FROM WEB予約削除テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード ");
                // Parameter names are given without the @ prefix and match @店舗コード and @予約コード in
                // the text. Every parameter in this method is built through
                // Utility.SqlParameterCreate with the same two trailing (byte)0 arguments.
                prm.Add(Utility.SqlParameterCreate(
                                new SqlParameter("店舗コード", System.Data.SqlDbType.VarChar),
                                Global.g_ShopCode,
                                (byte)0,
                                (byte)0));
                // The reservation code comes from the form's p_RsvCode, and the shop code comes
                // from Global.g_ShopCode. The same pair keys each of the web lookups that follow.
                prm.Add(Utility.SqlParameterCreate(
                                new SqlParameter("予約コード", System.Data.SqlDbType.VarChar),
                                p_RsvCode,
                                (byte)0,
                                (byte)0));
                // Every web-table step uses SelectSQL_WEB or UpdateSQL_WEB. The local steps near
                // the end use SelectSQL and UpdateSQL instead, so the helper used decides which
                // side a statement goes to.
                Utility.SelectSQL_WEB(sb_WEB, dt_WEB, prm);

                // A row in WEB予約削除テーブル for this shop and code is the same record this method's own
                // move step leaves behind. Finding one sends the user back to refresh the
                // reservation table instead of deleting a second time.
                if (dt_WEB.Rows.Count > 0)
                {
                    MessageBox.Show("この予約は既に削除されています。\r\n予約表に戻り、更新ボタンを押してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Returning false here leaves both databases untouched, because no write has
                    // been issued yet.
                    return false;
                }
                else if (p_ClmChk_Web_Cloud予約削除テーブル_Cloud予約区分)
                {
                    // Cloud予約削除テーブル参照
                    dt_WEB = new DataTable();
                    // The else makes this second lookup run only when the first found nothing. It
                    // also needs p_ClmChk_Web_Cloud予約削除テーブル_Cloud予約区分 to be true; when that flag
                    // is false, Cloud予約削除テーブル is not consulted at all.
                    prm = new List<SqlParameter>();
                    sb_WEB = new StringBuilder();
                    // This is the same existence test as the one above, but against Cloud予約削除テーブル.
                    // That table is filled by the A-Cloud/SmartPhone branch further down.
                    sb_WEB.Append(" SELECT 予約コード FROM Cloud予約削除テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード ");
                    prm.Add(Utility.SqlParameterCreate(
                                    new SqlParameter("店舗コード", System.Data.SqlDbType.VarChar),
                                    Global.g_ShopCode,
                                    (byte)0,
                                    (byte)0));
                    prm.Add(Utility.SqlParameterCreate(
                                    new SqlParameter("予約コード", System.Data.SqlDbType.VarChar),
                                    p_RsvCode,
                                    (byte)0,
                                    (byte)0));
                    // Results replace whatever dt_WEB held from the first lookup, because dt_WEB
                    // was re-created just above.
                    Utility.SelectSQL_WEB(sb_WEB, dt_WEB, prm);

                    if (dt_WEB.Rows.Count > 0)
                    {
                        MessageBox.Show("この予約は既に削除されています。\r\n予約表に戻り、更新ボタンを押してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // This gives the same outcome as the first check: the warning is shown and
                        // false is returned with nothing written.
                        return false;
                    }
                }

                if (p_ClmChk_Web_予約更新履歴テーブル_Cloud予約表示日時)
                {
                    // This third check is not chained to the first two. It runs whenever
                    // p_ClmChk_Web_予約更新履歴テーブル_Cloud予約表示日時 is true, even if the Cloud check above
                    // was skipped.
                    dt_WEB = new DataTable();
                    prm = new List<SqlParameter>();
                    sb_WEB = new StringBuilder();
                    // A history row for this reservation also counts as "already deleted" when its
                    // Cloud予約表示日時 is still null and its Cloud予約区分 is 'A-Cloud' or 'SmartPhone'. A
                    // row with Cloud予約表示日時 filled in, or with any other Cloud予約区分, does not block
                    // the delete.
                    sb_WEB.Append(" SELECT 予約コード FROM 予約更新履歴テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード and Cloud予約表示日時 Is Null and (Cloud予約区分 = 'A-Cloud' or Cloud予約区分 = 'SmartPhone')");
                    prm.Add(Utility.SqlParameterCreate(
                                    new SqlParameter("店舗コード", System.Data.SqlDbType.VarChar),
                                    Global.g_ShopCode,
                                    (byte)0,
                                    (byte)0));
                    prm.Add(Utility.SqlParameterCreate(
                                    new SqlParameter("予約コード", System.Data.SqlDbType.VarChar),
                                    p_RsvCode,
                                    (byte)0,
                                    (byte)0));
                    Utility.SelectSQL_WEB(sb_WEB, dt_WEB, prm);

                    // Any single matching history row is enough to stop the delete; the number of
                    // rows found does not matter.
                    if (dt_WEB.Rows.Count > 0)
                    {
                        MessageBox.Show("この予約は既に削除されています。\r\n予約表に戻り、更新ボタンを押してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }

            // 処理名 later receives the value returned by Global.Insert予約更新履歴テーブル. That value decides
            // whether the web history insert runs, and the empty default is what that later test
            // compares against.
            string 処理名 = "";

            // The mail confirmation applies only when setting 90105 is "4" and Global.ColumnChk
            // reports 経路コード on かんざしマスタ. Both must hold before the local reservation row is even
            // read.
            if (Global.GetHensuData("90105") == "4" && Global.ColumnChk("かんざしマスタ", "経路コード"))
            {
                // The WEB予約区分 value of the row that Global.Select予約テーブル returns for p_RsvCode
                // decides whether the warning is shown.
                DataRow rsv = Global.Select予約テーブル(p_RsvCode);
                // The value must match exactly: 'kanzashi(HPB)' or 'kanzashi(RKT)'. Any other
                // value, including an empty one, falls through without a question.
                if (rsv["WEB予約区分"].ToString() == "kanzashi(HPB)" || rsv["WEB予約区分"].ToString() == "kanzashi(RKT)")
                {
                    // The route name from Global.Selectかんざし経路名 is placed in front of the warning
                    // text. Button2 (No) is the default, so pressing Enter declines. Any answer
                    // other than Yes returns false before anything is written.
                    if (MessageBox.Show(Global.Selectかんざし経路名(rsv["WEB予約区分"].ToString()) + "の機能により、お客様に予約削除完了メールが送信されます。\r\n削除してよろしいですか？", "予約登録", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2)
                                                                                                  != DialogResult.Yes) return false;
                }
            }

            // The cancel-history question is asked only when p_RsvCode is not empty and txtCusCode
            // is neither "00000000" (eight zeros) nor "0000000000" (ten zeros). For example, a
            // code with txtCusCode "00001234" gets the question, while the same code with
            // "00000000" skips it.
            if (p_RsvCode != "" && txtCusCode.Text != "00000000" && txtCusCode.Text != "0000000000")
            {
                DialogResult dr;
                // No is the default answer. Declining only skips RsvCancelRegist and does not stop
                // the delete, unlike the mail confirmation above. When Yes is chosen,
                // RsvCancelRegist runs before any row is deleted on either side.
                dr = MessageBox.Show("キャンセル履歴を残しますか？", "予約登録", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Yes)
                {
                    //キャンセル履歴を登録
                    RsvCancelRegist();
                }
            }

            // WEB情報管理者連動
            if (Global.GetHensuData("90015") == "1" && !Global.g_NetworkStop)
            {
                // WEB予約区分が取得なら移動
                if (p_RsvCode.Substring(8, 1) == "9")
                {
                    // WEB予約テーブル参照
                    dt_WEB = new DataTable();
                    // This block runs only when setting 90015 is "1" and Global.g_NetworkStop is
                    // false, which is a different guard from NetworkConnectCheck above. The branch
                    // is taken when the character at index 8 (the ninth character) of p_RsvCode is
                    // '9'; for example, "1234567890" takes it. Substring(8, 1) requires p_RsvCode
                    // to be at least nine characters long.
                    prm = new List<SqlParameter>();
                    sb_WEB = new StringBuilder();
                    // SELECT * fetches the full web row because nearly every column is copied into
                    // the deletion table below. If nothing is found, no deletion record is
                    // written, but the web DELETE after both branches still runs.
                    sb_WEB.Append(" SELECT * FROM 予約テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード ");
                    prm.Add(Utility.SqlParameterCreate(
                                    new SqlParameter("店舗コード", System.Data.SqlDbType.VarChar),
                                    Global.g_ShopCode,
                                    (byte)0,
                                    (byte)0));
                    prm.Add(Utility.SqlParameterCreate(
                                    new SqlParameter("予約コード", System.Data.SqlDbType.VarChar),
                                    p_RsvCode,
                                    (byte)0,
                                    (byte)0));
                    // The row lands in dt_WEB. Only Rows[0] is used from here on, and every later
                    // value is read by column name from it.
                    Utility.SelectSQL_WEB(sb_WEB, dt_WEB, prm);

                    // Any column named in the parameter code below must exist in this result set;
                    // reading a missing column name from the row throws.
                    if (dt_WEB.Rows.Count > 0)
                    {
                        // 予約テーブル参照が取得できた場合はWEB予約削除テーブルに登録
                        prm = new List<SqlParameter>();
                        sb_WEB = new StringBuilder();
                        // The INSERT is assembled in three pieces: the fixed column list, the
                        // optional かんざし columns, and a closing 更新日時. The VALUES list mirrors that
                        // order. Each optional piece ends with a comma and 更新日時/GETDATE() always
                        // closes both lists, so the SQL stays valid whether zero, one or both
                        // optional columns are added.
                        sb_WEB.Append(@"
INSERT INTO
    WEB予約削除テーブル
(
    店舗コード,
    予約コード,
    顧客コード,
    予約時間,
    予約分数,
    顧客名,
    予約日,
    受付日,
    受付時間,
    来店時間,
    開始時間,
    終了時間,
    マス目,
    技術コード,
    技術者コード,
    椅子コード,
    新規区分,
    指名区分,
    予約区分,
    仮売上_FLG,
    受付者コード,
    予約時間_sub,
    予約分数_sub,
    マス目_sub,
    技術コード_sub,
    技術者コード_sub,
    椅子コード_sub,
    予約時間_sub2,
    予約分数_sub2,
    マス目_sub2,
    技術コード_sub2,
    技術者コード_sub2,
    椅子コード_sub2,
    来店動機,
    取得日時,
    紹介者コード,
    紹介者,
    誕生年,
    誕生月,
    誕生日,
    指名区分_sub,
    指名区分_sub2,
    予約時間_sub3,
    技術コード_sub3,
    技術者コード_sub3,
    マス目_sub3,
    予約分数_sub3,
    椅子コード_sub3,
    指名区分_sub3,
    予約時間_sub4,
    技術コード_sub4,
    技術者コード_sub4,
    マス目_sub4,
    予約分数_sub4,
    椅子コード_sub4,
    指名区分_sub4,
    予約時間_sub5,
    技術コード_sub5,
    技術者コード_sub5,
    マス目_sub5,
    予約分数_sub5,
    椅子コード_sub5,
    指名区分_sub5,
    コメント,
    キャンセル待ちFLG,
    時間チェック対象,
    グループ,
    予約取得日時,
    メモ,
");
                        // かんざし予約ID is added only when all three flags are true; by their names
                        // they cover the local 予約テーブル, the web 予約テーブル and the web WEB予約削除テーブル. The
                        // same three-way test guards the matching VALUES entry and the parameter
                        // near the end. Changing one of the three places without the other two
                        // puts the column list, values or parameters out of step.
                        if (p_ClmChk_予約テーブル_かんざし予約ID && p_ClmChk_Web_予約テーブル_かんざし予約ID && p_ClmChk_Web_WEB予約削除テーブル_かんざし予約ID)
                        {
                            // The leading and trailing spaces around the name keep it separated
                            // from the preceding "メモ," line and the following text.
                            sb_WEB.Append(" かんざし予約ID, ");
                        }
                        // かんざしログID follows the same three-way rule. For example, if only the
                        // かんざし予約ID flags are all true, the column list ends "..., メモ, かんざし予約ID,
                        // 更新日時" and the VALUES end "..., @メモ, @かんざし予約ID, GETDATE()".
                        if (p_ClmChk_予約テーブル_かんざしログID && p_ClmChk_Web_予約テーブル_かんざしログID && p_ClmChk_Web_WEB予約削除テーブル_かんざしログID)
                        {
                            sb_WEB.Append(" かんざしログID, ");
                        }
                        // The closing text finishes the column list and opens VALUES, whose
                        // positions must match the columns one for one. 予約取得日時 is filled by
                        // GETDATE() on the server rather than copied, while 取得日時 is copied from
                        // the web row.
                        sb_WEB.Append(@"
    更新日時
)
VALUES
(
    @店舗コード,
    @予約コード,
    @顧客コード,
    @予約時間,
    @予約分数,
    @顧客名,
    @予約日,
    @受付日,
    @受付時間,
    @来店時間,
    @開始時間,
    @終了時間,
    @マス目,
    @技術コード,
    @技術者コード,
    @椅子コード,
    @新規区分,
    @指名区分,
    @予約区分,
    @仮売上_FLG,
    @受付者コード,
    @予約時間_sub,
    @予約分数_sub,
    @マス目_sub,
    @技術コード_sub,
    @技術者コード_sub,
    @椅子コード_sub,
    @予約時間_sub2,
    @予約分数_sub2,
    @マス目_sub2,
    @技術コード_sub2,
    @技術者コード_sub2,
    @椅子コード_sub2,
    @来店動機,
    @取得日時,
    @紹介者コード,
    @紹介者,
    @誕生年,
    @誕生月,
    @誕生日,
    @指名区分_sub,
    @指名区分_sub2,
    @予約時間_sub3,
    @技術コード_sub3,
    @技術者コード_sub3,
    @マス目_sub3,
    @予約分数_sub3,
    @椅子コード_sub3,
    @指名区分_sub3,
    @予約時間_sub4,
    @技術コード_sub4,
    @技術者コード_sub4,
    @マス目_sub4,
    @予約分数_sub4,
    @椅子コード_sub4,
    @指名区分_sub4,
    @予約時間_sub5,
    @技術コード_sub5,
    @技術者コード_sub5,
    @マス目_sub5,
    @予約分数_sub5,
    @椅子コード_sub5,
    @指名区分_sub5,
    @コメント,
    @キャンセル待ちFLG,
    @時間チェック対象,
    @グループ,
    GETDATE(),
    @メモ,
");
                        // These entries mirror the optional columns with identical conditions and
                        // in the same order, so each value lands in the column of the same
                        // position.
                        if (p_ClmChk_予約テーブル_かんざし予約ID && p_ClmChk_Web_予約テーブル_かんざし予約ID && p_ClmChk_Web_WEB予約削除テーブル_かんざし予約ID)
                        {
                            sb_WEB.Append(" @かんざし予約ID, ");
                        }
                        if (p_ClmChk_予約テーブル_かんざしログID && p_ClmChk_Web_予約テーブル_かんざしログID && p_ClmChk_Web_WEB予約削除テーブル_かんざしログID)
                        {
                            sb_WEB.Append(" @かんざしログID, ");
                        }
                        // This GETDATE() fills 更新日時, the last column. That makes the time of the
                        // copy the update time of the deletion record.
                        sb_WEB.Append(@"
    GETDATE()
)
");
                        // Parameters are bound by name, so their order in prm does not need to
                        // follow the column order. Every @name in the text must still have exactly
                        // one entry. The shop and reservation codes come from Global.g_ShopCode
                        // and p_RsvCode rather than from the fetched row.
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", System.Data.SqlDbType.VarChar), Global.g_ShopCode, (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", System.Data.SqlDbType.VarChar), p_RsvCode, (byte)0, (byte)0));
                        // 顧客コード through 予約日 are passed as the row's ToString() text without an
                        // empty test. The date and number columns among them use SqlDbType
                        // DateTime and Int.
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", System.Data.SqlDbType.VarChar), dt_WEB.Rows[0]["顧客コード"].ToString(), (byte)0, (byte)0));
                        // 予約時間 goes in as text with SqlDbType.DateTime, so the string produced by
                        // the row value's ToString() is what gets sent.
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["予約時間"].ToString(), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["予約分数"].ToString(), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("顧客名", System.Data.SqlDbType.VarChar), dt_WEB.Rows[0]["顧客名"].ToString(), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約日", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["予約日"].ToString(), (byte)0, (byte)0));

                        // Nullable date and number columns are tested for "". DBNull.ToString()
                        // returns an empty string, so a null 受付日 takes the else branch and
                        // SqlString.Null is sent instead of the text. For example, a 受付日 holding a
                        // date binds its text, while a null 受付日 becomes "" and then
                        // SqlString.Null.
                        if (dt_WEB.Rows[0]["受付日"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("受付日", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["受付日"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            // SqlString.Null is used as the null value even though the parameter
                            // type is DateTime.
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("受付日", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        // 受付時間 repeats the 受付日 pattern, and so do 来店時間, 開始時間 and 終了時間 below.
                        if (dt_WEB.Rows[0]["受付時間"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("受付時間", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["受付時間"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("受付時間", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["来店時間"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("来店時間", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["来店時間"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("来店時間", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["開始時間"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("開始時間", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["開始時間"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("開始時間", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["終了時間"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("終了時間", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["終了時間"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("終了時間", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        // マス目 is an Int column and takes the same empty-to-SqlString.Null path as
                        // the date columns above.
                        if (dt_WEB.Rows[0]["マス目"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["マス目"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        // Text columns are not tested for "" here. Their ToString() text goes
                        // through Utility.DbNullChk before binding, so whatever conversion applies
                        // to them is the one that helper performs.
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術コード"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術者コード"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["椅子コード"].ToString()), (byte)0, (byte)0));

                        // 新規区分, 指名区分, 予約区分 and 仮売上_FLG are bound as Int, each with the same empty
                        // test. A null value in any of them becomes SqlString.Null.
                        if (dt_WEB.Rows[0]["新規区分"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("新規区分", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["新規区分"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("新規区分", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["指名区分"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["指名区分"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["予約区分"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約区分", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["予約区分"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約区分", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["仮売上_FLG"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("仮売上_FLG", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["仮売上_FLG"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("仮売上_FLG", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        // 受付者コード sits between the flag columns and the _sub slot and is handled
                        // like the other text codes.
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("受付者コード", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["受付者コード"].ToString()), (byte)0, (byte)0));

                        // The _sub slot repeats the main slot's handling. 予約時間_sub is DateTime,
                        // and 予約分数_sub and マス目_sub are Int, all with the empty test. The three
                        // code columns after them go through DbNullChk.
                        if (dt_WEB.Rows[0]["予約時間_sub"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["予約時間_sub"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["予約分数_sub"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["予約分数_sub"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["マス目_sub"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["マス目_sub"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        // The _sub code columns are VarChar via DbNullChk, the same as their
                        // main-slot counterparts at the top.
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術コード_sub"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術者コード_sub"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["椅子コード_sub"].ToString()), (byte)0, (byte)0));

                        // The _sub2 slot follows exactly the same pattern as _sub: a DateTime
                        // time, Int minutes and cells, then the text codes.
                        if (dt_WEB.Rows[0]["予約時間_sub2"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub2", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["予約時間_sub2"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub2", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["予約分数_sub2"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub2", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["予約分数_sub2"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub2", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["マス目_sub2"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub2", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["マス目_sub2"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub2", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub2", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術コード_sub2"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub2", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術者コード_sub2"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub2", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["椅子コード_sub2"].ToString()), (byte)0, (byte)0));
                        // 来店動機 comes after 椅子コード_sub2 both here and in the column list. Because
                        // binding is by name, its position in prm has no effect on which column it
                        // fills.
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("来店動機", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["来店動機"].ToString()), (byte)0, (byte)0));

                        // 取得日時 is copied from the row, with a null value becoming SqlString.Null.
                        // 予約取得日時, by contrast, is set by GETDATE() in the SQL text and has no
                        // parameter.
                        if (dt_WEB.Rows[0]["取得日時"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("取得日時", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["取得日時"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("取得日時", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        // 紹介者コード, 紹介者, the three birth fields and 指名区分_sub/_sub2 are bound as
                        // VarChar through DbNullChk. The main 指名区分 was bound as Int with the empty
                        // test, so the main and sub forms differ in type.
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者コード", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["紹介者コード"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["紹介者"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("誕生年", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["誕生年"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("誕生月", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["誕生月"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("誕生日", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["誕生日"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分_sub", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["指名区分_sub"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分_sub2", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["指名区分_sub2"].ToString()), (byte)0, (byte)0));

                        // _sub3 to _sub5 each bind 予約時間 as DateTime and 予約分数 and マス目 as Int with
                        // the empty test. Their 技術コード, 技術者コード, 椅子コード and 指名区分 go through
                        // DbNullChk. The order here differs from _sub and _sub2, which is harmless
                        // because binding is by name.
                        if (dt_WEB.Rows[0]["予約時間_sub3"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub3", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["予約時間_sub3"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub3", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["予約分数_sub3"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub3", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["予約分数_sub3"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub3", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub3", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術コード_sub3"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub3", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術者コード_sub3"].ToString()), (byte)0, (byte)0));

                        // マス目_sub3 is handled after the two code columns, but it is still bound as
                        // Int with the empty test.
                        if (dt_WEB.Rows[0]["マス目_sub3"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub3", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["マス目_sub3"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub3", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub3", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["椅子コード_sub3"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分_sub3", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["指名区分_sub3"].ToString()), (byte)0, (byte)0));

                        // The _sub4 slot is handled the same way as _sub3.
                        if (dt_WEB.Rows[0]["予約時間_sub4"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub4", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["予約時間_sub4"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub4", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["予約分数_sub4"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub4", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["予約分数_sub4"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub4", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub4", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術コード_sub4"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub4", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術者コード_sub4"].ToString()), (byte)0, (byte)0));

                        if (dt_WEB.Rows[0]["マス目_sub4"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub4", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["マス目_sub4"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub4", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub4", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["椅子コード_sub4"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分_sub4", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["指名区分_sub4"].ToString()), (byte)0, (byte)0));

                        // The _sub5 slot is the last slot and is handled the same way as _sub3 and
                        // _sub4.
                        if (dt_WEB.Rows[0]["予約時間_sub5"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub5", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["予約時間_sub5"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub5", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["予約分数_sub5"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub5", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["予約分数_sub5"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub5", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub5", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術コード_sub5"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub5", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術者コード_sub5"].ToString()), (byte)0, (byte)0));

                        if (dt_WEB.Rows[0]["マス目_sub5"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub5", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["マス目_sub5"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub5", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub5", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["椅子コード_sub5"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分_sub5", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["指名区分_sub5"].ToString()), (byte)0, (byte)0));
                        // コメント, キャンセル待ちFLG, 時間チェック対象 and グループ are VarChar via DbNullChk. メモ, next,
                        // is bound with SqlDbType.Text.
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("コメント", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["コメント"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("キャンセル待ちFLG", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["キャンセル待ちFLG"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("時間チェック対象", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["時間チェック対象"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("グループ", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["グループ"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("メモ", System.Data.SqlDbType.Text), Utility.DbNullChk(dt_WEB.Rows[0]["メモ"].ToString()), (byte)0, (byte)0));

                        // The optional parameters are added under exactly the conditions that put
                        // @かんざし予約ID and @かんざしログID into the text. If the text names one of them and
                        // no parameter is added, SQL Server rejects the statement because the
                        // variable is not declared.
                        if (p_ClmChk_予約テーブル_かんざし予約ID && p_ClmChk_Web_予約テーブル_かんざし予約ID && p_ClmChk_Web_WEB予約削除テーブル_かんざし予約ID)
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("かんざし予約ID", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["かんざし予約ID"].ToString()), (byte)0, (byte)0));
                        }
                        if (p_ClmChk_予約テーブル_かんざしログID && p_ClmChk_Web_予約テーブル_かんざしログID && p_ClmChk_Web_WEB予約削除テーブル_かんざしログID)
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("かんざしログID", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["かんざしログID"].ToString()), (byte)0, (byte)0));
                        }
                        // The copy is written before the web row is deleted below. As a result,
                        // the deletion record already exists by the time the reservation leaves
                        // the web 予約テーブル, and the first pre-check will find it on a later attempt.
                        Utility.UpdateSQL_WEB(sb_WEB, prm);
                    }
                }
                else if (p_CloudRsvKbn == "A-Cloud" || p_CloudRsvKbn == "SmartPhone")
                {
                    // WEB予約テーブル参照
                    dt_WEB = new DataTable();
                    // A code without '9' at index 8 reaches this branch only when p_CloudRsvKbn is
                    // exactly "A-Cloud" or "SmartPhone". For any other value no deletion record is
                    // written, although the web row is still deleted after the branches.
                    prm = new List<SqlParameter>();
                    sb_WEB = new StringBuilder();
                    // This is the same full-row read as the WEB branch; only the table receiving
                    // the copy differs.
                    sb_WEB.Append(" SELECT * FROM 予約テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード ");
                    prm.Add(Utility.SqlParameterCreate(
                                    new SqlParameter("店舗コード", System.Data.SqlDbType.VarChar),
                                    Global.g_ShopCode,
                                    (byte)0,
                                    (byte)0));
                    prm.Add(Utility.SqlParameterCreate(
                                    new SqlParameter("予約コード", System.Data.SqlDbType.VarChar),
                                    p_RsvCode,
                                    (byte)0,
                                    (byte)0));
                    Utility.SelectSQL_WEB(sb_WEB, dt_WEB, prm);

                    // If the web row is missing, nothing is inserted into Cloud予約削除テーブル, and the
                    // later DELETE simply matches no row.
                    if (dt_WEB.Rows.Count > 0)
                    {
                        // Cloud予約削除テーブルに登録する
                        prm = new List<SqlParameter>();
                        sb_WEB = new StringBuilder();
                        // The column list matches the WEB予約削除テーブル insert column for column. Only
                        // the target table, the flags used for the optional columns, and the extra
                        // Cloud予約区分 column differ.
                        sb_WEB.Append(@"
INSERT INTO
    Cloud予約削除テーブル
(
    店舗コード,
    予約コード,
    顧客コード,
    予約時間,
    予約分数,
    顧客名,
    予約日,
    受付日,
    受付時間,
    来店時間,
    開始時間,
    終了時間,
    マス目,
    技術コード,
    技術者コード,
    椅子コード,
    新規区分,
    指名区分,
    予約区分,
    仮売上_FLG,
    受付者コード,
    予約時間_sub,
    予約分数_sub,
    マス目_sub,
    技術コード_sub,
    技術者コード_sub,
    椅子コード_sub,
    予約時間_sub2,
    予約分数_sub2,
    マス目_sub2,
    技術コード_sub2,
    技術者コード_sub2,
    椅子コード_sub2,
    来店動機,
    取得日時,
    紹介者コード,
    紹介者,
    誕生年,
    誕生月,
    誕生日,
    指名区分_sub,
    指名区分_sub2,
    予約時間_sub3,
    技術コード_sub3,
    技術者コード_sub3,
    マス目_sub3,
    予約分数_sub3,
    椅子コード_sub3,
    指名区分_sub3,
    予約時間_sub4,
    技術コード_sub4,
    技術者コード_sub4,
    マス目_sub4,
    予約分数_sub4,
    椅子コード_sub4,
    指名区分_sub4,
    予約時間_sub5,
    技術コード_sub5,
    技術者コード_sub5,
    マス目_sub5,
    予約分数_sub5,
    椅子コード_sub5,
    指名区分_sub5,
    コメント,
    キャンセル待ちFLG,
    時間チェック対象,
    グループ,
    予約取得日時,
    メモ,
");
                        // Here the third flag tested is the Cloud予約削除テーブル one, not the WEB予約削除テーブル
                        // flag used in the other branch. Each deletion table's own column is
                        // checked before writing to it.
                        if (p_ClmChk_予約テーブル_かんざし予約ID && p_ClmChk_Web_予約テーブル_かんざし予約ID && p_ClmChk_Web_Cloud予約削除テーブル_かんざし予約ID)
                        {
                            sb_WEB.Append(" かんざし予約ID, ");
                        }
                        if (p_ClmChk_予約テーブル_かんざしログID && p_ClmChk_Web_予約テーブル_かんざしログID && p_ClmChk_Web_Cloud予約削除テーブル_かんざしログID)
                        {
                            sb_WEB.Append(" かんざしログID, ");
                        }
                        // Cloud予約区分 is the one optional column that only this branch adds. It
                        // needs two flags, the web 予約テーブル and the web Cloud予約削除テーブル, with no
                        // local-table flag.
                        if (p_ClmChk_Web_予約テーブル_Cloud予約区分 && p_ClmChk_Web_Cloud予約削除テーブル_Cloud予約区分)
                        {
                            sb_WEB.Append(" Cloud予約区分, ");
                        }
                        // 更新日時 again closes the column list. Up to three optional columns may come
                        // before it, each ending in a comma.
                        sb_WEB.Append(@"
    更新日時
)
VALUES
(
    @店舗コード,
    @予約コード,
    @顧客コード,
    @予約時間,
    @予約分数,
    @顧客名,
    @予約日,
    @受付日,
    @受付時間,
    @来店時間,
    @開始時間,
    @終了時間,
    @マス目,
    @技術コード,
    @技術者コード,
    @椅子コード,
    @新規区分,
    @指名区分,
    @予約区分,
    @仮売上_FLG,
    @受付者コード,
    @予約時間_sub,
    @予約分数_sub,
    @マス目_sub,
    @技術コード_sub,
    @技術者コード_sub,
    @椅子コード_sub,
    @予約時間_sub2,
    @予約分数_sub2,
    @マス目_sub2,
    @技術コード_sub2,
    @技術者コード_sub2,
    @椅子コード_sub2,
    @来店動機,
    @取得日時,
    @紹介者コード,
    @紹介者,
    @誕生年,
    @誕生月,
    @誕生日,
    @指名区分_sub,
    @指名区分_sub2,
    @予約時間_sub3,
    @技術コード_sub3,
    @技術者コード_sub3,
    @マス目_sub3,
    @予約分数_sub3,
    @椅子コード_sub3,
    @指名区分_sub3,
    @予約時間_sub4,
    @技術コード_sub4,
    @技術者コード_sub4,
    @マス目_sub4,
    @予約分数_sub4,
    @椅子コード_sub4,
    @指名区分_sub4,
    @予約時間_sub5,
    @技術コード_sub5,
    @技術者コード_sub5,
    @マス目_sub5,
    @予約分数_sub5,
    @椅子コード_sub5,
    @指名区分_sub5,
    @コメント,
    @キャンセル待ちFLG,
    @時間チェック対象,
    @グループ,
    GETDATE(),
    @メモ,
");
                        // The optional VALUES entries follow the column order: かんざし予約ID, then
                        // かんざしログID, then Cloud予約区分. Each one is added under the same condition as
                        // its column.
                        if (p_ClmChk_予約テーブル_かんざし予約ID && p_ClmChk_Web_予約テーブル_かんざし予約ID && p_ClmChk_Web_Cloud予約削除テーブル_かんざし予約ID)
                        {
                            sb_WEB.Append(" @かんざし予約ID, ");
                        }
                        if (p_ClmChk_予約テーブル_かんざしログID && p_ClmChk_Web_予約テーブル_かんざしログID && p_ClmChk_Web_Cloud予約削除テーブル_かんざしログID)
                        {
                            sb_WEB.Append(" @かんざしログID, ");
                        }
                        if (p_ClmChk_Web_予約テーブル_Cloud予約区分 && p_ClmChk_Web_Cloud予約削除テーブル_Cloud予約区分)
                        {
                            sb_WEB.Append(" @Cloud予約区分, ");
                        }
                        // As in the WEB branch, GETDATE() fills 更新日時 and closes the VALUES list.
                        sb_WEB.Append(@"
    GETDATE()
)
");
                        // The binding below mirrors the WEB branch value for value, with the same
                        // empty tests and the same DbNullChk calls. Keep both branches in step
                        // when a column changes.
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", System.Data.SqlDbType.VarChar), Global.g_ShopCode, (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", System.Data.SqlDbType.VarChar), p_RsvCode, (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", System.Data.SqlDbType.VarChar), dt_WEB.Rows[0]["顧客コード"].ToString(), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["予約時間"].ToString(), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["予約分数"].ToString(), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("顧客名", System.Data.SqlDbType.VarChar), dt_WEB.Rows[0]["顧客名"].ToString(), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約日", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["予約日"].ToString(), (byte)0, (byte)0));

                        // The null date handling is unchanged: an empty ToString() result means
                        // DBNull, and SqlString.Null is sent.
                        if (dt_WEB.Rows[0]["受付日"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("受付日", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["受付日"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("受付日", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["受付時間"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("受付時間", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["受付時間"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("受付時間", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["来店時間"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("来店時間", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["来店時間"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("来店時間", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["開始時間"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("開始時間", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["開始時間"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("開始時間", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["終了時間"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("終了時間", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["終了時間"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("終了時間", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["マス目"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["マス目"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        // The text codes again pass through Utility.DbNullChk rather than an
                        // explicit empty test.
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術コード"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術者コード"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["椅子コード"].ToString()), (byte)0, (byte)0));

                        // The four flag columns are bound as Int, with the same null handling as
                        // in the WEB branch.
                        if (dt_WEB.Rows[0]["新規区分"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("新規区分", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["新規区分"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("新規区分", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["指名区分"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["指名区分"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["予約区分"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約区分", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["予約区分"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約区分", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["仮売上_FLG"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("仮売上_FLG", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["仮売上_FLG"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("仮売上_FLG", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("受付者コード", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["受付者コード"].ToString()), (byte)0, (byte)0));

                        // The _sub slot is bound the same way as in the WEB branch.
                        if (dt_WEB.Rows[0]["予約時間_sub"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["予約時間_sub"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["予約分数_sub"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["予約分数_sub"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["マス目_sub"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["マス目_sub"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術コード_sub"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術者コード_sub"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["椅子コード_sub"].ToString()), (byte)0, (byte)0));

                        if (dt_WEB.Rows[0]["予約時間_sub2"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub2", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["予約時間_sub2"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub2", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["予約分数_sub2"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub2", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["予約分数_sub2"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub2", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["マス目_sub2"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub2", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["マス目_sub2"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub2", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub2", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術コード_sub2"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub2", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術者コード_sub2"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub2", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["椅子コード_sub2"].ToString()), (byte)0, (byte)0));
                        // 来店動機 and the VarChar fields that follow are copied as text through
                        // DbNullChk.
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("来店動機", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["来店動機"].ToString()), (byte)0, (byte)0));

                        // 取得日時 is copied here, while 予約取得日時 is again taken from GETDATE().
                        if (dt_WEB.Rows[0]["取得日時"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("取得日時", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["取得日時"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("取得日時", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者コード", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["紹介者コード"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["紹介者"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("誕生年", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["誕生年"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("誕生月", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["誕生月"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("誕生日", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["誕生日"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分_sub", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["指名区分_sub"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分_sub2", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["指名区分_sub2"].ToString()), (byte)0, (byte)0));

                        // _sub3 through _sub5 mirror the WEB branch, including the position of マス目
                        // after the code columns.
                        if (dt_WEB.Rows[0]["予約時間_sub3"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub3", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["予約時間_sub3"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub3", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["予約分数_sub3"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub3", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["予約分数_sub3"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub3", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub3", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術コード_sub3"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub3", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術者コード_sub3"].ToString()), (byte)0, (byte)0));

                        if (dt_WEB.Rows[0]["マス目_sub3"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub3", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["マス目_sub3"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub3", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub3", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["椅子コード_sub3"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分_sub3", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["指名区分_sub3"].ToString()), (byte)0, (byte)0));

                        if (dt_WEB.Rows[0]["予約時間_sub4"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub4", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["予約時間_sub4"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub4", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["予約分数_sub4"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub4", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["予約分数_sub4"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub4", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub4", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術コード_sub4"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub4", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術者コード_sub4"].ToString()), (byte)0, (byte)0));

                        if (dt_WEB.Rows[0]["マス目_sub4"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub4", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["マス目_sub4"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub4", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub4", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["椅子コード_sub4"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分_sub4", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["指名区分_sub4"].ToString()), (byte)0, (byte)0));

                        if (dt_WEB.Rows[0]["予約時間_sub5"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub5", System.Data.SqlDbType.DateTime), dt_WEB.Rows[0]["予約時間_sub5"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub5", System.Data.SqlDbType.DateTime), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        if (dt_WEB.Rows[0]["予約分数_sub5"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub5", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["予約分数_sub5"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub5", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub5", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術コード_sub5"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub5", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["技術者コード_sub5"].ToString()), (byte)0, (byte)0));

                        if (dt_WEB.Rows[0]["マス目_sub5"].ToString() != "")
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub5", System.Data.SqlDbType.Int), dt_WEB.Rows[0]["マス目_sub5"].ToString(), (byte)0, (byte)0));
                        }
                        else
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub5", System.Data.SqlDbType.Int), System.Data.SqlTypes.SqlString.Null, (byte)0, (byte)0));
                        }

                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub5", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["椅子コード_sub5"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分_sub5", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["指名区分_sub5"].ToString()), (byte)0, (byte)0));
                        // The closing text columns and メモ (SqlDbType.Text) are bound as in the WEB
                        // branch.
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("コメント", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["コメント"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("キャンセル待ちFLG", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["キャンセル待ちFLG"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("時間チェック対象", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["時間チェック対象"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("グループ", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["グループ"].ToString()), (byte)0, (byte)0));
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("メモ", System.Data.SqlDbType.Text), Utility.DbNullChk(dt_WEB.Rows[0]["メモ"].ToString()), (byte)0, (byte)0));

                        // The optional かんざし parameters use the Cloud-table flags, matching the
                        // conditions that built the SQL text above.
                        if (p_ClmChk_予約テーブル_かんざし予約ID && p_ClmChk_Web_予約テーブル_かんざし予約ID && p_ClmChk_Web_Cloud予約削除テーブル_かんざし予約ID)
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("かんざし予約ID", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["かんざし予約ID"].ToString()), (byte)0, (byte)0));
                        }
                        if (p_ClmChk_予約テーブル_かんざしログID && p_ClmChk_Web_予約テーブル_かんざしログID && p_ClmChk_Web_Cloud予約削除テーブル_かんざしログID)
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("かんざしログID", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["かんざしログID"].ToString()), (byte)0, (byte)0));
                        }
                        // Cloud予約区分 is copied from the web row as stored, via DbNullChk, and is
                        // not taken from p_CloudRsvKbn. It is added only when the two flags that
                        // added the column are true.
                        if (p_ClmChk_Web_予約テーブル_Cloud予約区分 && p_ClmChk_Web_Cloud予約削除テーブル_Cloud予約区分)
                        {
                            prm.Add(Utility.SqlParameterCreate(new SqlParameter("Cloud予約区分", System.Data.SqlDbType.VarChar), Utility.DbNullChk(dt_WEB.Rows[0]["Cloud予約区分"].ToString()), (byte)0, (byte)0));
                        }
                        // This insert is issued before the web DELETE below, the same ordering as
                        // in the WEB branch.
                        Utility.UpdateSQL_WEB(sb_WEB, prm);
                    }
                }

                // WEB予約テーブルから削除
                dt_WEB = new DataTable();
                // The web 予約テーブル row is deleted whenever this outer block runs, whichever branch
                // ran above and whether or not a deletion record was written.
                prm = new List<SqlParameter>();
                sb_WEB = new StringBuilder();
                // On the web side the delete is scoped by both 店舗コード and 予約コード.
                sb_WEB.Append(" DELETE FROM 予約テーブル WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード ");
                prm.Add(Utility.SqlParameterCreate(
                                new SqlParameter("店舗コード", System.Data.SqlDbType.VarChar),
                                Global.g_ShopCode,
                                (byte)0,
                                (byte)0));
                prm.Add(Utility.SqlParameterCreate(
                                new SqlParameter("予約コード", System.Data.SqlDbType.VarChar),
                                p_RsvCode,
                                (byte)0,
                                (byte)0));
                // The web DELETE is issued through UpdateSQL_WEB, the same helper used for the
                // inserts.
                Utility.UpdateSQL_WEB(sb_WEB, prm);
            }
            // The delete is recorded in the local update history with the argument "2", and the
            // returned name is kept. This runs after the web steps and before the local DELETE
            // below, so the local reservation rows still exist when the call is made.
            処理名 = Global.Insert予約更新履歴テーブル(p_RsvCode, "2");
            // The web history copy runs when setting 90105 is "4" or setting 90110 is "1", and
            // only if 処理名 came back non-empty. For example, 90105 = "4" with an empty 処理名 still
            // skips it.
            if ((Global.GetHensuData("90105") == "4" || Global.GetHensuData("90110") == "1") && 処理名 != "")
            {
                Global.Insert予約更新履歴テーブル_Web(処理名);
            }

            // 予約テーブルから削除
            sb_WEB = new StringBuilder();
            // The local delete sends two statements in one batch and removes the reservation and
            // its 予約施術 rows. Unlike the web delete, it filters on 予約コード only, with no 店舗コード
            // condition.
            prm = new List<SqlParameter>();
            sb_WEB.Append(" " +
                " DELETE FROM 予約テーブル WHERE 予約コード = @予約コード; " +
                " DELETE FROM 予約施術     WHERE 予約コード = @予約コード; " +
                "");
            prm.Add(Utility.SqlParameterCreate(
                                new SqlParameter("予約コード", System.Data.SqlDbType.VarChar),
                                p_RsvCode,
                                (byte)0,
                                (byte)0));
            // This uses UpdateSQL rather than UpdateSQL_WEB, like the provisional-sales steps that
            // follow.
            Utility.UpdateSQL(sb_WEB, prm);

            // 売上テーブル_仮が存在したら削除
            DataTable dt_売上テーブル = new DataTable();
            // A provisional sales slip tied to the reservation is looked up next; only its 伝票コード
            // is needed.
            prm = new List<SqlParameter>();
            sb_WEB = new StringBuilder();
            sb_WEB.Append(" SELECT 伝票コード FROM 売上テーブル_仮 WITH(NOLOCK) WHERE 予約コード = @予約コード ");
            prm.Add(Utility.SqlParameterCreate(
                                new SqlParameter("予約コード", System.Data.SqlDbType.VarChar),
                                p_RsvCode,
                                (byte)0,
                                (byte)0));
            // The lookup runs through SelectSQL into dt_売上テーブル, a separate table from the web
            // results.
            Utility.SelectSQL(sb_WEB, dt_売上テーブル, prm);

            // With no row, nothing more is done. Otherwise the 伝票コード from the first returned row
            // is used, and that slip's header in 売上テーブル_仮 and lines in 売上明細テーブル_仮 are deleted
            // together.
            if (dt_売上テーブル.Rows.Count > 0)
            {
                string Slip = dt_売上テーブル.Rows[0]["伝票コード"].ToString();

                sb_WEB = new StringBuilder();
                prm = new List<SqlParameter>();
                // Header and detail rows are deleted in one batch keyed by 伝票コード. The slip's lines
                // are therefore removed even though the detail table is not keyed by 予約コード.
                sb_WEB.Append(" " +
                    "DELETE FROM 売上テーブル_仮     WHERE 伝票コード = @伝票コード; " +
                    "DELETE FROM 売上明細テーブル_仮 WHERE 伝票コード = @伝票コード; " +
                    "");
                prm.Add(Utility.SqlParameterCreate(
                                    new SqlParameter("伝票コード", System.Data.SqlDbType.VarChar),
                                    Slip,
                                    (byte)0,
                                    (byte)0));
                Utility.UpdateSQL(sb_WEB, prm);
            }
            // true is returned once every delete step has been issued. It does not reflect how
            // many rows each statement affected.
            return true;
        }
        #endregion
    }
}
