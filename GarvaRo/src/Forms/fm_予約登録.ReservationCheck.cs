/*
 * Saves a snapshot of the reservation entry screen into the [予約登録_画面情報] table, keyed by this
 * machine's name. One SQL batch first deletes the rows already stored for this PC and then inserts
 * a single row built from the form's controls and fields. The statement text and the parameter
 * list are built side by side, and the six 家族情報 columns are included in the column list, in VALUES
 * and in the parameters only when the ColumnChk result for 主_家族情報 is true. List values such as
 * technique codes and treatment details are flattened to comma-separated strings, and radio
 * buttons and button colours become "0"/"1" flags. p_StaffList is read at indices 0 to 5 for the
 * main slot and the five sub slots, and any exception is logged and swallowed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        /// <summary>
        /// テーブルへのチェック書き込み
        /// </summary>
        public void ReservationCheck()
        {
            // Every step, including SQL execution, sits inside this try, so a failure anywhere
            // (for example a p_StaffList with fewer than six entries) skips UpdateSQL entirely and
            // goes to the log in the catch below, leaving the table as it was.
            try
            {
                #region 年の設定

                // Called before the column check and before any control is read, so whatever state
                // it sets is already in place when the values below are taken.
                SetYear();

                #endregion

                // The result is stored in a field and then tested in three places below: the
                // column list, the VALUES list and the parameter additions. All three must agree,
                // because a column without a value, or a value without a matching @ parameter,
                // makes the INSERT fail.
                p_ClmChk_予約登録_画面情報_家族情報 = global::GarvaRo.Classes.Global.ColumnChk("予約登録_画面情報", "主_家族情報");

                #region  メイン処理

                // SQL文の作成
                StringBuilder sbCommand = new StringBuilder();
                // パラメータの初期化
                List<SqlParameter> SqlPms = new List<SqlParameter>();

                // 登録済みデータの削除
                sbCommand.Append("\r\n");
                // Clears whatever this machine stored before, matched on the same @PC名 parameter
                // the INSERT uses. When the batch succeeds, this PC's earlier rows are replaced by
                // the one row inserted below.
                sbCommand.Append("DELETE \r\n");
                sbCommand.Append("FROM\r\n");
                sbCommand.Append("    [予約登録_画面情報]\r\n");
                sbCommand.Append("WHERE\r\n");
                sbCommand.Append("    PC名 = @PC名\r\n");
                sbCommand.Append(";\r\n");
                sbCommand.Append("\r\n");

                // The INSERT is part of the same command text as the DELETE, so both are sent in
                // one UpdateSQL call.
                sbCommand.Append("INSERT INTO\r\n");
                sbCommand.Append("    [予約登録_画面情報] \r\n");
                sbCommand.Append("( \r\n");
                // INSERT pairs columns and values by position, so a column added here must be
                // added at the same position in the VALUES list and given a parameter of the same
                // name. Each line ends with a comma so that the optional family block can slot in
                // between.
                sbCommand.Append("    PC名,  予約FLG, 予約コード,  タブ番号,");
                sbCommand.Append("  顧客コード,  付箋_色,  付箋_内容,  来店動機コード,  受付者コード,  早割,  お直し,  予約日,");
                sbCommand.Append("  主_予約時間_時,  主_予約時間_分,  主_予約技術コード,  主_分数,  主_男女希望,  主_担当者コード,  主_椅子コード, \r\n");
                sbCommand.Append("  施術明細_コード,  施術明細_行No,  施術明細_数量,  施術明細_単価,  施術明細_セットコード,  施術明細_セットコード番号,  施術明細_金額,  予約有無,  指名有無, \r\n");
                sbCommand.Append("  サブ1_予約時間_時,  サブ1_予約時間_分,  サブ1_予約技術コード,  サブ1_分数,  サブ1_男女希望,  サブ1_担当者コード,  サブ1_椅子コード,  \r\n");
                sbCommand.Append("  サブ2_予約時間_時,  サブ2_予約時間_分,  サブ2_予約技術コード,  サブ2_分数,  サブ2_男女希望,  サブ2_担当者コード,  サブ2_椅子コード,  \r\n");
                sbCommand.Append("  サブ3_予約時間_時,  サブ3_予約時間_分,  サブ3_予約技術コード,  サブ3_分数,  サブ3_男女希望,  サブ3_担当者コード,  サブ3_椅子コード,  \r\n");
                sbCommand.Append("  サブ4_予約時間_時,  サブ4_予約時間_分,  サブ4_予約技術コード,  サブ4_分数,  サブ4_男女希望,  サブ4_担当者コード,  サブ4_椅子コード,  \r\n");
                sbCommand.Append("  サブ5_予約時間_時,  サブ5_予約時間_分,  サブ5_予約技術コード,  サブ5_分数,  サブ5_男女希望,  サブ5_担当者コード,  サブ5_椅子コード,  \r\n");

                // Optional block: the leading newline keeps it apart from the previous line, and
                // its trailing comma keeps the list valid whether or not it is present.
                if (p_ClmChk_予約登録_画面情報_家族情報)
                {
                    sbCommand.Append("\r\n");
                    sbCommand.Append("    主_家族情報, サブ1_家族情報, サブ2_家族情報, サブ3_家族情報, サブ4_家族情報, サブ5_家族情報,\r\n");
                }

                // Last group of columns, with no trailing comma, because it closes the list.
                sbCommand.Append("\r\n");
                sbCommand.Append("    来店,  来店時間_時,  来店時間_分,  新規既存,  初来店日_年,  初来店日_月,  初来店日_日,  メモ,  コメント,  変更FLG\r\n");
                sbCommand.Append(")\r\n");
                sbCommand.Append("VALUES\r\n");
                sbCommand.Append("(\r\n");
                // 予約FLG takes the literal '1' here rather than a parameter, and the first value
                // lines are written without line breaks, so values follow one another on a single
                // text line.
                sbCommand.Append("    @PC名, '1', ");
                sbCommand.Append("    @予約コード, @タブ番号, @顧客コード, @付箋_色, @付箋_内容, @来店動機コード, @受付者コード, @早割, @お直し, @予約日, ");
                sbCommand.Append("    @主_予約時間_時, @主_予約時間_分, @主_予約技術コード, @主_分数, @主_男女希望, @主_担当者コード, @主_椅子コード,");
                sbCommand.Append("    @施術明細_コード, @施術明細_行No, @施術明細_数量, @施術明細_単価, @施術明細_セットコード, @施術明細_セットコード番号, @施術明細_金額, @予約有無, @指名有無,");
                sbCommand.Append("    @サブ1_予約時間_時, @サブ1_予約時間_分, @サブ1_予約技術コード, @サブ1_分数, @サブ1_男女希望, @サブ1_担当者コード, @サブ1_椅子コード,");
                sbCommand.Append("    @サブ2_予約時間_時, @サブ2_予約時間_分, @サブ2_予約技術コード, @サブ2_分数, @サブ2_男女希望, @サブ2_担当者コード, @サブ2_椅子コード,");
                sbCommand.Append("    @サブ3_予約時間_時, @サブ3_予約時間_分, @サブ3_予約技術コード, @サブ3_分数, @サブ3_男女希望, @サブ3_担当者コード, @サブ3_椅子コード,");
                sbCommand.Append("    @サブ4_予約時間_時, @サブ4_予約時間_分, @サブ4_予約技術コード, @サブ4_分数, @サブ4_男女希望, @サブ4_担当者コード, @サブ4_椅子コード,");
                sbCommand.Append("    @サブ5_予約時間_時, @サブ5_予約時間_分, @サブ5_予約技術コード, @サブ5_分数, @サブ5_男女希望, @サブ5_担当者コード, @サブ5_椅子コード,");

                // Must use the same flag value as the column block above, so that the six family
                // values line up with the six family columns.
                if (p_ClmChk_予約登録_画面情報_家族情報)
                {
                    sbCommand.Append("\r\n");
                    sbCommand.Append("    @主_家族情報, @サブ1_家族情報, @サブ2_家族情報, @サブ3_家族情報, @サブ4_家族情報, @サブ5_家族情報,\r\n");
                }

                // Closing group of values, matching the closing group of columns, with no trailing
                // comma.
                sbCommand.Append("\r\n");
                sbCommand.Append("    @来店, @来店時間_時, @来店時間_分, @新規既存, @初来店日_年, @初来店日_月, @初来店日_日, @メモ, @コメント, @変更FLG");
                sbCommand.Append("\r\n");
                sbCommand.Append(")\r\n");

                // パラメータの追加
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("予約FLG", SqlDbType.VarChar), "1", 0, 0));

                // An empty reservation code is replaced with "dummy". Because p_RsvCode is a
                // field, the replacement stays after this method returns, and any later code
                // reading it sees "dummy" instead of "".
                if (p_RsvCode == "")
                    p_RsvCode = "dummy";

                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), p_RsvCode, 0, 0));
                // SelectedIndex is written as text. With no tab selected it is -1, so "-1" is
                // stored.
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("タブ番号", SqlDbType.VarChar), tcStaff.SelectedIndex.ToString(), 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), txtCusCode.Text, 0, 0));
                // The colour value is stored in its ToString form, not as a number.
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("付箋_色", SqlDbType.VarChar), FusenColor.ToString(), 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("付箋_内容", SqlDbType.VarChar), p_FusenText, 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("来店動機コード", SqlDbType.VarChar), p_ComingCode, 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("受付者コード", SqlDbType.VarChar), p_ReceptionCode, 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.VarChar), p_RsvDate, 0, 0));

                // Yes maps to "1" and anything else to "0", so an unchecked pair of options also
                // stores "0".
                if (rdoEarlyDiscountYes.Checked)
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("早割", SqlDbType.VarChar), "1", 0, 0));
                }
                else
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("早割", SqlDbType.VarChar), "0", 0, 0));
                }

                // The button's text colour serves as its on/off state. Only an exact Color.Red
                // counts, because Color equality also compares how the colour was created, so a
                // Red built from ARGB values would store "0".
                if (btnRepair.ForeColor == System.Drawing.Color.Red)
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("お直し", SqlDbType.VarChar), "1", 0, 0));
                }
                else
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("お直し", SqlDbType.VarChar), "0", 0, 0));
                }

                // Index 0 is the main slot. This line and indices 1 to 5 below need p_StaffList to
                // hold at least six entries.
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("主_担当者コード", SqlDbType.VarChar), p_StaffList[0].Code, 0, 0));
                // The "翌 " and "前 " prefixes are stripped so that only the hour digits remain.
                // Example: "翌 1" becomes "1". The other hour combos below are cleaned the same
                // way, while minute text goes in unchanged.
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("主_予約時間_時", SqlDbType.VarChar), cmbRsvHourMain.Text.ToString().Replace("翌 ", "").Replace("前 ", ""), 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("主_予約時間_分", SqlDbType.VarChar), cmbRsvMinuteMain.Text, 0, 0));
                // The minutes count goes in as raw text with no numeric check, matching the
                // VarChar type of every parameter here.
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("主_分数", SqlDbType.VarChar), txtTimeMain.Text, 0, 0));
                // When the family column exists, the main slot's FamilyNo is passed through
                // DbNullChk on the next lines, unlike the sub slots below, which replace null with
                // "" themselves.
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("主_椅子コード", SqlDbType.VarChar), p_StaffList[0].ChairCode, 0, 0));

                //家族情報が存在するなら
                if (p_ClmChk_予約登録_画面情報_家族情報)
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("主_家族情報", SqlDbType.VarChar), global::GarvaRo.Classes.Utility.DbNullChk(p_StaffList[0].FamilyNo), 0, 0));

                //技術コード格納
                StringBuilder TechCode0 = new StringBuilder();
                // Joins the main slot's menu codes with commas and adds a comma after every item
                // except the last. Example: ["A","B","C"] gives "A,B,C"; one item gives "A"; an
                // empty list gives "".
                for (int i = 0; i < p_StaffList[0].MenuCode.Count; i++)
                {
                    if (p_StaffList[0].MenuCode.Count - 1 == i)
                    {
                        TechCode0.Append(p_StaffList[0].MenuCode[i]);
                    }
                    else
                    {
                        TechCode0.Append(p_StaffList[0].MenuCode[i] + ",");
                    }
                }

                // The joined string is stored in one column, so the codes themselves must not
                // contain commas if they are to be split back apart.
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("主_予約技術コード", SqlDbType.VarChar), TechCode0.ToString(), 0, 0));

                // Woman maps to "0", man to "1", and no choice to "". The sub slots use the same
                // mapping.
                if (rdoGenderWomanMain.Checked)
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("主_男女希望", SqlDbType.VarChar), "0", 0, 0));
                }
                else if (rdoGenderManMain.Checked)
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("主_男女希望", SqlDbType.VarChar), "1", 0, 0));
                }
                else
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("主_男女希望", SqlDbType.VarChar), "", 0, 0));
                }

                //施術にて選択した項目格納
                StringBuilder ReservationTech = new StringBuilder();
                // The seven treatment-detail lists (code, row no, count, unit price, set code, set
                // code number, amount) are each joined on their own, with no length check. An
                // entry's position in each string is therefore the only thing that links it to the
                // matching entries in the other columns, so the lists must be kept index-aligned
                // where they are filled.
                for (int i = 0; i < p_MenuDetailCode.Count; i++)
                {
                    ReservationTech.Append(p_MenuDetailCode[i]);

                    if (!(p_MenuDetailCode.Count - 1 == i))
                        ReservationTech.Append(",");
                }
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("施術明細_コード", SqlDbType.VarChar), ReservationTech.ToString(), 0, 0));
                //施術にて選択した行NO格納
                StringBuilder ReservationRow = new StringBuilder();
                for (int i = 0; i < p_MenuDetailNum.Count; i++)
                {
                    ReservationRow.Append(p_MenuDetailNum[i]);

                    if (!(p_MenuDetailNum.Count - 1 == i))
                        ReservationRow.Append(",");
                }
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("施術明細_行No", SqlDbType.VarChar), ReservationRow.ToString(), 0, 0));
                //施術にて選択した本数格納
                StringBuilder ReservationCount = new StringBuilder();
                for (int i = 0; i < p_MenuDetailCount.Count; i++)
                {
                    ReservationCount.Append(p_MenuDetailCount[i]);

                    if (!(p_MenuDetailCount.Count - 1 == i))
                        ReservationCount.Append(",");
                }
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("施術明細_数量", SqlDbType.VarChar), ReservationCount.ToString(), 0, 0));
                //施術にて選択した単価格納
                StringBuilder ReservationUnitPrice = new StringBuilder();
                for (int i = 0; i < p_MenuDetailUnitPrice.Count; i++)
                {
                    // "F0" formats with no decimal places and no group separator, so the comma
                    // delimiter is never confused with a thousands separator. Example: 1200.4 is
                    // written as "1200".
                    ReservationUnitPrice.Append(p_MenuDetailUnitPrice[i].ToString("F0"));

                    if (!(p_MenuDetailUnitPrice.Count - 1 == i))
                        ReservationUnitPrice.Append(",");
                }
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("施術明細_単価", SqlDbType.VarChar), ReservationUnitPrice.ToString(), 0, 0));
                //施術にて選択したセットコード格納
                StringBuilder ReservationSetCode = new StringBuilder();
                for (int i = 0; i < p_MenuDetailSetCode.Count; i++)
                {
                    ReservationSetCode.Append(p_MenuDetailSetCode[i]);

                    if (!(p_MenuDetailSetCode.Count - 1 == i))
                        ReservationSetCode.Append(",");
                }
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("施術明細_セットコード", SqlDbType.VarChar), ReservationSetCode.ToString(), 0, 0));
                //施術にて選択したセットコード番号格納
                StringBuilder ReservationSetNum = new StringBuilder();
                for (int i = 0; i < p_MenuDetailSetNum.Count; i++)
                {
                    ReservationSetNum.Append(p_MenuDetailSetNum[i]);

                    if (!(p_MenuDetailSetNum.Count - 1 == i))
                        ReservationSetNum.Append(",");
                }
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("施術明細_セットコード番号", SqlDbType.VarChar), ReservationSetNum.ToString(), 0, 0));
                //施術にて選択した金額格納
                StringBuilder ReservationPrice = new StringBuilder();
                for (int i = 0; i < p_MenuDetailPrice.Count; i++)
                {
                    // Amounts use the same "F0" format as unit prices, so fractional parts are
                    // rounded away before storage.
                    ReservationPrice.Append(p_MenuDetailPrice[i].ToString("F0"));

                    if (!(p_MenuDetailPrice.Count - 1 == i))
                        ReservationPrice.Append(",");
                }
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("施術明細_金額", SqlDbType.VarChar), ReservationPrice.ToString(), 0, 0));

                // This flag is inverted compared with 早割: Yes stores "0" and anything else stores
                // "1".
                if (rdoReservationYes.Checked)
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("予約有無", SqlDbType.VarChar), "0", 0, 0));
                }
                else
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("予約有無", SqlDbType.VarChar), "1", 0, 0));
                }

                // The same inverted mapping: Yes stores "0" and anything else stores "1".
                if (rdoDesignationYes.Checked)
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("指名有無", SqlDbType.VarChar), "0", 0, 0));
                }
                else
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("指名有無", SqlDbType.VarChar), "1", 0, 0));
                }

                // パラメータの追加
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ1_担当者コード", SqlDbType.VarChar), p_StaffList[1].Code, 0, 0));
                // Sub slot 1 reads index 1 of p_StaffList together with the Sub1 controls. Each
                // sub block pairs its own index with its own control suffix, and the pairing must
                // stay matched.
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ1_予約時間_時", SqlDbType.VarChar), cmbRsvHourSub1.Text.ToString().Replace("翌 ", "").Replace("前 ", ""), 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ1_予約時間_分", SqlDbType.VarChar), cmbRsvMinuteSub1.Text, 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ1_分数", SqlDbType.VarChar), txtTimeSub1.Text, 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ1_椅子コード", SqlDbType.VarChar), p_StaffList[1].ChairCode, 0, 0));

                //家族情報が存在するなら
                if (p_ClmChk_予約登録_画面情報_家族情報)
                {
                    // A null FamilyNo is stored as "" so that the parameter always has a value.
                    // Sub slots 2 to 5 repeat this check.
                    if (p_StaffList[1].FamilyNo == null)
                    {
                        SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ1_家族情報", SqlDbType.VarChar), "", 0, 0));
                    }
                    else
                    {
                        SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ1_家族情報", SqlDbType.VarChar), p_StaffList[1].FamilyNo, 0, 0));
                    }
                }

                StringBuilder TechCode1 = new StringBuilder();
                // The comma is appended after each item unless it is the last, which gives the
                // same result as the main slot's loop. Example: ["X","Y"] gives "X,Y".
                for (int i = 0; i < p_StaffList[1].MenuCode.Count; i++)
                {
                    TechCode1.Append(p_StaffList[1].MenuCode[i]);

                    if (!(p_StaffList[1].MenuCode.Count - 1 == i))
                        TechCode1.Append(",");
                }
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ1_予約技術コード", SqlDbType.VarChar), TechCode1.ToString(), 0, 0));

                // Same gender mapping as the main slot: woman "0", man "1", neither "".
                if (rdoGenderWomanSub1.Checked)
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ1_男女希望", SqlDbType.VarChar), "0", 0, 0));
                }
                else if (rdoGenderManSub1.Checked)
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ1_男女希望", SqlDbType.VarChar), "1", 0, 0));
                }
                else
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ1_男女希望", SqlDbType.VarChar), "", 0, 0));
                }

                // パラメータの追加
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ2_担当者コード", SqlDbType.VarChar), p_StaffList[2].Code, 0, 0));
                // Sub slot 2 repeats the sub 1 pattern with index 2 and the Sub2 controls.
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ2_予約時間_時", SqlDbType.VarChar), cmbRsvHourSub2.Text.ToString().Replace("翌 ", "").Replace("前 ", ""), 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ2_予約時間_分", SqlDbType.VarChar), cmbRsvMinuteSub2.Text, 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ2_分数", SqlDbType.VarChar), txtTimeSub2.Text, 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ2_椅子コード", SqlDbType.VarChar), p_StaffList[2].ChairCode, 0, 0));

                //家族情報が存在するなら
                if (p_ClmChk_予約登録_画面情報_家族情報)
                {
                    // Null becomes "" here as in sub 1, so the parameter exists whenever the
                    // family column does.
                    if (p_StaffList[2].FamilyNo == null)
                    {
                        SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ2_家族情報", SqlDbType.VarChar), "", 0, 0));
                    }
                    else
                    {
                        SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ2_家族情報", SqlDbType.VarChar), p_StaffList[2].FamilyNo, 0, 0));
                    }
                }

                // Comma-joined menu codes for index 2, with an empty list giving "".
                StringBuilder TechCode2 = new StringBuilder();
                for (int i = 0; i < p_StaffList[2].MenuCode.Count; i++)
                {
                    TechCode2.Append(p_StaffList[2].MenuCode[i]);

                    if (!(p_StaffList[2].MenuCode.Count - 1 == i))
                        TechCode2.Append(",");
                }
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ2_予約技術コード", SqlDbType.VarChar), TechCode2.ToString(), 0, 0));

                // Woman "0", man "1", neither "".
                if (rdoGenderWomanSub2.Checked)
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ2_男女希望", SqlDbType.VarChar), "0", 0, 0));
                }
                else if (rdoGenderManSub2.Checked)
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ2_男女希望", SqlDbType.VarChar), "1", 0, 0));
                }
                else
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ2_男女希望", SqlDbType.VarChar), "", 0, 0));
                }

                // パラメータの追加
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ3_担当者コード", SqlDbType.VarChar), p_StaffList[3].Code, 0, 0));
                // Sub slot 3 uses index 3 with the Sub3 controls. The hour text has the same
                // prefixes stripped.
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ3_予約時間_時", SqlDbType.VarChar), cmbRsvHourSub3.Text.ToString().Replace("翌 ", "").Replace("前 ", ""), 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ3_予約時間_分", SqlDbType.VarChar), cmbRsvMinuteSub3.Text, 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ3_分数", SqlDbType.VarChar), txtTimeSub3.Text, 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ3_椅子コード", SqlDbType.VarChar), p_StaffList[3].ChairCode, 0, 0));

                //家族情報が存在するなら
                if (p_ClmChk_予約登録_画面情報_家族情報)
                {
                    // Null FamilyNo for index 3 is stored as "".
                    if (p_StaffList[3].FamilyNo == null)
                    {
                        SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ3_家族情報", SqlDbType.VarChar), "", 0, 0));
                    }
                    else
                    {
                        SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ3_家族情報", SqlDbType.VarChar), p_StaffList[3].FamilyNo, 0, 0));
                    }
                }

                // Comma-joined menu codes for index 3.
                StringBuilder TechCode3 = new StringBuilder();
                for (int i = 0; i < p_StaffList[3].MenuCode.Count; i++)
                {
                    TechCode3.Append(p_StaffList[3].MenuCode[i]);

                    if (!(p_StaffList[3].MenuCode.Count - 1 == i))
                        TechCode3.Append(",");
                }
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ3_予約技術コード", SqlDbType.VarChar), TechCode3.ToString(), 0, 0));

                // Woman "0", man "1", neither "".
                if (rdoGenderWomanSub3.Checked)
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ3_男女希望", SqlDbType.VarChar), "0", 0, 0));
                }
                else if (rdoGenderManSub3.Checked)
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ3_男女希望", SqlDbType.VarChar), "1", 0, 0));
                }
                else
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ3_男女希望", SqlDbType.VarChar), "", 0, 0));
                }

                // パラメータの追加
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ4_担当者コード", SqlDbType.VarChar), p_StaffList[4].Code, 0, 0));
                // Sub slot 4 uses index 4 with the Sub4 controls.
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ4_予約時間_時", SqlDbType.VarChar), cmbRsvHourSub4.Text.ToString().Replace("翌 ", "").Replace("前 ", ""), 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ4_予約時間_分", SqlDbType.VarChar), cmbRsvMinuteSub4.Text, 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ4_分数", SqlDbType.VarChar), txtTimeSub4.Text, 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ4_椅子コード", SqlDbType.VarChar), p_StaffList[4].ChairCode, 0, 0));

                //家族情報が存在するなら
                if (p_ClmChk_予約登録_画面情報_家族情報)
                {
                    // Null FamilyNo for index 4 is stored as "".
                    if (p_StaffList[4].FamilyNo == null)
                    {
                        SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ4_家族情報", SqlDbType.VarChar), "", 0, 0));
                    }
                    else
                    {
                        SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ4_家族情報", SqlDbType.VarChar), p_StaffList[4].FamilyNo, 0, 0));
                    }
                }

                // Comma-joined menu codes for index 4.
                StringBuilder TechCode4 = new StringBuilder();
                for (int i = 0; i < p_StaffList[4].MenuCode.Count; i++)
                {
                    TechCode4.Append(p_StaffList[4].MenuCode[i]);

                    if (!(p_StaffList[4].MenuCode.Count - 1 == i))
                        TechCode4.Append(",");
                }
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ4_予約技術コード", SqlDbType.VarChar), TechCode4.ToString(), 0, 0));

                // Woman "0", man "1", neither "".
                if (rdoGenderWomanSub4.Checked)
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ4_男女希望", SqlDbType.VarChar), "0", 0, 0));
                }
                else if (rdoGenderManSub4.Checked)
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ4_男女希望", SqlDbType.VarChar), "1", 0, 0));
                }
                else
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ4_男女希望", SqlDbType.VarChar), "", 0, 0));
                }

                // パラメータの追加
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ5_担当者コード", SqlDbType.VarChar), p_StaffList[5].Code, 0, 0));
                // Sub slot 5 uses index 5, the highest index read, so this is where a short
                // p_StaffList first fails if it has exactly five entries.
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ5_予約時間_時", SqlDbType.VarChar), cmbRsvHourSub5.Text.ToString().Replace("翌 ", "").Replace("前 ", ""), 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ5_予約時間_分", SqlDbType.VarChar), cmbRsvMinuteSub5.Text, 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ5_分数", SqlDbType.VarChar), txtTimeSub5.Text, 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ5_椅子コード", SqlDbType.VarChar), p_StaffList[5].ChairCode, 0, 0));

                //家族情報が存在するなら
                if (p_ClmChk_予約登録_画面情報_家族情報)
                {
                    // Null FamilyNo for index 5 is stored as "".
                    if (p_StaffList[5].FamilyNo == null)
                    {
                        SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ5_家族情報", SqlDbType.VarChar), "", 0, 0));
                    }
                    else
                    {
                        SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ5_家族情報", SqlDbType.VarChar), p_StaffList[5].FamilyNo, 0, 0));
                    }
                }

                // Comma-joined menu codes for index 5.
                StringBuilder TechCode5 = new StringBuilder();
                for (int i = 0; i < p_StaffList[5].MenuCode.Count; i++)
                {
                    TechCode5.Append(p_StaffList[5].MenuCode[i]);

                    if (!(p_StaffList[5].MenuCode.Count - 1 == i))
                        TechCode5.Append(",");
                }
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ5_予約技術コード", SqlDbType.VarChar), TechCode5.ToString(), 0, 0));

                // Woman "0", man "1", neither "".
                if (rdoGenderWomanSub5.Checked)
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ5_男女希望", SqlDbType.VarChar), "0", 0, 0));
                }
                else if (rdoGenderManSub5.Checked)
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ5_男女希望", SqlDbType.VarChar), "1", 0, 0));
                }
                else
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("サブ5_男女希望", SqlDbType.VarChar), "", 0, 0));
                }

                // As with お直し, the button's colour is the state: exact Color.Red stores "1" and
                // any other colour stores "0".
                if (btnComing.ForeColor == System.Drawing.Color.Red)
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("来店", SqlDbType.VarChar), "1", 0, 0));
                }
                else
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("来店", SqlDbType.VarChar), "0", 0, 0));
                }

                // The visit hour has the same prefixes stripped as the reservation hours, so "前 9"
                // is stored as "9".
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("来店時間_時", SqlDbType.VarChar), cmbComingHour.Text.ToString().Replace("翌 ", "").Replace("前 ", ""), 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("来店時間_分", SqlDbType.VarChar), cmbComingMinute.Text, 0, 0));

                // New stores "0" and any other choice stores "1".
                if (rdoNew.Checked)
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("新規既存", SqlDbType.VarChar), "0", 0, 0));
                }
                else
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("新規既存", SqlDbType.VarChar), "1", 0, 0));
                }

                // The first-visit year, month and day are stored as raw combo text, with no check
                // that they form a valid date.
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("初来店日_年", SqlDbType.VarChar), cmbFirstComingYear.Text, 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("初来店日_月", SqlDbType.VarChar), cmbFirstComingMonth.Text, 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("初来店日_日", SqlDbType.VarChar), cmbFirstComingDay.Text, 0, 0));
                // Free text is bound as a parameter, so quotes or line breaks in the memo or
                // comment do not alter the SQL.
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("メモ", SqlDbType.VarChar), txtMemo.Text, 0, 0));
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("コメント", SqlDbType.VarChar), txtComment.Text, 0, 0));

                // Note the mapping: a false result from ChangeCheck stores "1", while true stores
                // an empty string rather than "0".
                if (!ChangeCheck())
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("変更FLG", SqlDbType.VarChar), "1", 0, 0));
                }
                else
                {
                    SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("変更FLG", SqlDbType.VarChar), "", 0, 0));
                }

                // The machine name is the key shared by the DELETE and the INSERT. It is added
                // last, which is fine because parameters are matched by name, not by order. The
                // finished command and parameter list are then run in one UpdateSQL call.
                SqlPms.Add(global::GarvaRo.Classes.Utility.SqlParameterCreate(new SqlParameter("PC名", SqlDbType.VarChar), System.Environment.MachineName, 0, 0));

                //SQL実行
                global::GarvaRo.Classes.Utility.UpdateSQL(sbCommand, SqlPms);

                #endregion
            }
            catch (Exception ex)
            {
                // The full exception text is logged and the method returns normally, so callers
                // get no signal that nothing was written.
                global::GarvaRo.Classes.Utility.ErrLog(ex.ToString());
            }
        }
    }
}
