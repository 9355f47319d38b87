/*
 * Builds an UPDATE of the 顧客マスタ row whose 顧客コード equals txtCusCode.Text, using values from this
 * reservation form's controls and p_ fields. Update顧客マスタ builds the statement and runs it at once
 * through Utility.UpdateSQL; it logs any exception and reports failure by returning false.
 * Update顧客マスタ_SQL only fills its two ref arguments, leaving execution to the caller. It also
 * writes introducer columns, an optional reservation-ID column, and eight family blocks when two
 * global flags allow it. Both methods clear WEB送信日 and FAIRY送信日, take gender from button colors,
 * and call SetYear before reading the birth combo boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : fm_ベース用フォーム
    {

        /// <summary>
        /// 顧客マスタの更新
        /// </summary>
        private bool Update顧客マスタ()
        {
            // Everything from building the SQL to running it is inside this try. A thrown
            // exception is written to the log as full text and turned into a false result, so the
            // caller has to check the returned bool.
            try
            {
                StringBuilder strSQL = new StringBuilder();
                List<SqlParameter> spc = new List<SqlParameter>();
                DataTable dtb = new DataTable();

                // Every @name in this text needs a matching entry in spc, added below without the
                // @ prefix. WEB送信日 and FAIRY送信日 are set to NULL on every call, whatever the form
                // holds.
                strSQL.Append(@"
UPDATE
    顧客マスタ
SET
    顧客名         = @顧客名,
    カナ名         = @カナ名,
    性別           = @性別,
    電話番号       = @電話番号,
    WEB送信日      = NULL,
    FAIRY送信日    = NULL,
    誕生年         = @誕生年,
    誕生月         = @誕生月,
    誕生日         = @誕生日,
    初来店日       = @初来店日,
    来店動機       = @来店動機
WHERE
    顧客コード = @顧客コード
");



                // Free-text values go through Utility.DbNullChk before Utility.SqlParameterCreate
                // wraps them. The same pattern is used for most parameters below.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("顧客名", SqlDbType.Char), Utility.DbNullChk(txtCusName.Text)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("カナ名", SqlDbType.Char), Utility.DbNullChk(txtKana.Text)));
                // The phone number comes from the txtTel box only while it is visible. Otherwise
                // the stored p_TelHidden value is sent, so a hidden box's contents never reach the
                // row.
                if (txtTel.Visible)
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Utility.DbNullChk(txtTel.Text)));
                }
                else
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", SqlDbType.Char), Utility.DbNullChk(p_TelHidden)));
                }



                // Gender is read from button back colors: btnMan in LightSkyBlue gives "1", and
                // btnWoman in Pink gives "0". The man check comes first, so if both buttons are
                // highlighted the result is "1".
                if (btnMan.BackColor == Color.LightSkyBlue)
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("性別", SqlDbType.Char), "1"));
                }
                else if (btnWoman.BackColor == Color.Pink)
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("性別", SqlDbType.Char), "0"));
                }
                else
                {
                    // When neither button is highlighted, p_GenderSelectMust decides the value. If
                    // it is true, the parameter gets DbNullChk(""); if it is false, the parameter
                    // defaults to "0" as for a woman.
                    if (p_GenderSelectMust)
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("性別", SqlDbType.Char), Utility.DbNullChk("")));
                    }
                    else
                    {
                        spc.Add(Utility.SqlParameterCreate(new SqlParameter("性別", SqlDbType.Char), "0"));
                    }
                }

                // SetYear runs before the birth combo boxes are read, so the three parameters
                // below take whatever state it leaves. Keep this call ahead of them.
                SetYear();
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生年", SqlDbType.Char), Utility.DbNullChk(cmbBirthYear.Text)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生月", SqlDbType.Char), Utility.DbNullChk(cmbBirthMonth.Text)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生日", SqlDbType.Char), Utility.DbNullChk(cmbBirthDay.Text)));

                DateTime 日付;
                日付 = new DateTime();
                // A first-visit date is sent only when year, month and day are all non-empty and
                // "year/month/day" parses under the current culture. Month "2" with day "30" fails
                // TryParse and falls to DbNullChk(""). A valid month "3" with day "5" is stored
                // zero-padded as yyyy/03/05.
                if (cmbFirstComingYear.Text != "" && cmbFirstComingMonth.Text != "" && cmbFirstComingDay.Text != "" &&
                    DateTime.TryParse(cmbFirstComingYear.Text + "/" + cmbFirstComingMonth.Text + "/" + cmbFirstComingDay.Text, out 日付))
                {
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("初来店日", SqlDbType.Char), 日付.ToString("yyyy/MM/dd")));
                }
                else
                {
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("初来店日", SqlDbType.Char), Utility.DbNullChk("")));
                }


               
                // 来店動機 prefers p_FirstComingCode and falls back to p_ComingCode only when that
                // field is exactly the empty string.
                if (p_FirstComingCode == "")
                {
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("来店動機", SqlDbType.Char), Utility.DbNullChk(p_ComingCode)));
                }
                else
                {
                    spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("来店動機", SqlDbType.Char), Utility.DbNullChk(p_FirstComingCode)));
                }

               
                // The key is passed as raw text without DbNullChk, so it is the only parameter
                // here that skips that step.
                spc.Add(Classes.Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.Char), txtCusCode.Text));


                // Utility.UpdateSQL executes the statement with the collected parameters. Any
                // exception it throws lands in the catch below.
                Utility.UpdateSQL(strSQL, spc);


                return true;

            }
            catch (Exception ex)
            {

                Utility.ErrLog(ex.ToString());
                return false;

            }
        }



        /// <summary>
        /// Replaces both ref arguments with new instances, so anything the caller had in them is
        /// discarded. The method never executes SQL, has no try block, and always returns true.
        /// </summary>
        private bool Update顧客マスタ_SQL(ref StringBuilder strSQL, ref List<SqlParameter> spc)
        {
            strSQL = new StringBuilder();
            spc = new List<SqlParameter>();
            DataTable dtb = new DataTable();
            string scrName_kanzashi = "";
            // The reservation-ID column is included only when p_RsvCusID is non-empty and
            // p_WebRsvKbn is non-empty and contains "kanzashi" in any letter case, since it is
            // compared after ToLower. The route name that becomes part of the column name comes
            // from Global.Selectかんざし経路名.
            if (p_RsvCusID != "" &&
                       p_WebRsvKbn != "" &&
                       p_WebRsvKbn.ToLower().Contains("kanzashi"))
            {
                scrName_kanzashi = Global.Selectかんざし経路名(p_WebRsvKbn);
            }

            // This fragment ends with a trailing comma, and so does every optional fragment
            // appended after it. Only the closing 来店動機 assignment has no comma, so that assignment
            // must stay last.
            strSQL.Append(@"
UPDATE
    顧客マスタ
SET
    顧客名         = @顧客名,
    カナ名         = @カナ名,
    性別           = @性別,
    WEB送信日      = NULL,
    FAIRY送信日    = NULL,
    誕生年         = @誕生年,
    誕生月         = @誕生月,
    誕生日         = @誕生日,
    紹介者コード   = @紹介者コード,
    紹介者         = @紹介者,
    初来店日       = @初来店日,
");
            // This is the only column name built by string concatenation: 予約者ID_ followed by the
            // looked-up route name. Its @予約者ID parameter is added further down under the same
            // non-empty check.
            if (scrName_kanzashi != "") strSQL.Append(" 予約者ID_" + scrName_kanzashi + " = @予約者ID, ");
            // The 48 family assignments, six for each of members 1 to 8, are appended only when
            // Global.ReadSearchInfo and fm_読み検索.p_SearchAll are both true. The parameter block
            // below uses the same condition, and the two must stay in step or the statement will
            // reference undeclared parameters.
            if (Global.ReadSearchInfo && fm_読み検索.p_SearchAll)
            {
                strSQL.Append(" 家族1_氏名 = @家族1_氏名, ");
                strSQL.Append(" 家族1_生年月日_年 = @家族1_生年月日_年, ");
                strSQL.Append(" 家族1_生年月日_月 = @家族1_生年月日_月, ");
                strSQL.Append(" 家族1_生年月日_日 = @家族1_生年月日_日, ");
                strSQL.Append(" 家族1_性別 = @家族1_性別, ");
                strSQL.Append(" 家族1_趣味嗜好コード = @家族1_趣味嗜好コード, ");

                strSQL.Append(" 家族2_氏名 = @家族2_氏名, ");
                strSQL.Append(" 家族2_生年月日_年 = @家族2_生年月日_年, ");
                strSQL.Append(" 家族2_生年月日_月 = @家族2_生年月日_月, ");
                strSQL.Append(" 家族2_生年月日_日 = @家族2_生年月日_日, ");
                strSQL.Append(" 家族2_性別 = @家族2_性別, ");
                strSQL.Append(" 家族2_趣味嗜好コード = @家族2_趣味嗜好コード, ");


                strSQL.Append(" 家族3_氏名 = @家族3_氏名, ");
                strSQL.Append(" 家族3_生年月日_年 = @家族3_生年月日_年, ");
                strSQL.Append(" 家族3_生年月日_月 = @家族3_生年月日_月, ");
                strSQL.Append(" 家族3_生年月日_日 = @家族3_生年月日_日, ");
                strSQL.Append(" 家族3_性別 = @家族3_性別, ");
                strSQL.Append(" 家族3_趣味嗜好コード = @家族3_趣味嗜好コード, ");

                strSQL.Append(" 家族4_氏名 = @家族4_氏名, ");
                strSQL.Append(" 家族4_生年月日_年 = @家族4_生年月日_年, ");
                strSQL.Append(" 家族4_生年月日_月 = @家族4_生年月日_月, ");
                strSQL.Append(" 家族4_生年月日_日 = @家族4_生年月日_日, ");
                strSQL.Append(" 家族4_性別 = @家族4_性別, ");
                strSQL.Append(" 家族4_趣味嗜好コード = @家族4_趣味嗜好コード, ");

                strSQL.Append(" 家族5_氏名 = @家族5_氏名, ");
                strSQL.Append(" 家族5_生年月日_年 = @家族5_生年月日_年, ");
                strSQL.Append(" 家族5_生年月日_月 = @家族5_生年月日_月, ");
                strSQL.Append(" 家族5_生年月日_日 = @家族5_生年月日_日, ");
                strSQL.Append(" 家族5_性別 = @家族5_性別, ");
                strSQL.Append(" 家族5_趣味嗜好コード = @家族5_趣味嗜好コード, ");

                strSQL.Append(" 家族6_氏名 = @家族6_氏名, ");
                strSQL.Append(" 家族6_生年月日_年 = @家族6_生年月日_年, ");
                strSQL.Append(" 家族6_生年月日_月 = @家族6_生年月日_月, ");
                strSQL.Append(" 家族6_生年月日_日 = @家族6_生年月日_日, ");
                strSQL.Append(" 家族6_性別 = @家族6_性別, ");
                strSQL.Append(" 家族6_趣味嗜好コード = @家族6_趣味嗜好コード, ");

                strSQL.Append(" 家族7_氏名 = @家族7_氏名, ");
                strSQL.Append(" 家族7_生年月日_年 = @家族7_生年月日_年, ");
                strSQL.Append(" 家族7_生年月日_月 = @家族7_生年月日_月, ");
                strSQL.Append(" 家族7_生年月日_日 = @家族7_生年月日_日, ");
                strSQL.Append(" 家族7_性別 = @家族7_性別, ");
                strSQL.Append(" 家族7_趣味嗜好コード = @家族7_趣味嗜好コード, ");

                strSQL.Append(" 家族8_氏名 = @家族8_氏名, ");
                strSQL.Append(" 家族8_生年月日_年 = @家族8_生年月日_年, ");
                strSQL.Append(" 家族8_生年月日_月 = @家族8_生年月日_月, ");
                strSQL.Append(" 家族8_生年月日_日 = @家族8_生年月日_日, ");
                strSQL.Append(" 家族8_性別 = @家族8_性別, ");
                strSQL.Append(" 家族8_趣味嗜好コード = @家族8_趣味嗜好コード, ");
            }
            // Closes the SET list with 来店動機, which has no trailing comma, and keys the update on
            // 顧客コード so at most the rows with that code change.
            strSQL.Append(@"

            来店動機 = @来店動機
WHERE
    顧客コード = @顧客コード
");


            // In this method the customer fields use SqlDbType.VarChar, while the family fields
            // further down use Char.
            spc.Add(Utility.SqlParameterCreate(new SqlParameter("顧客名", SqlDbType.VarChar), Utility.DbNullChk(txtCusName.Text)));
            spc.Add(Utility.SqlParameterCreate(new SqlParameter("カナ名", SqlDbType.VarChar), Utility.DbNullChk(txtKana.Text)));


            // The gender rules match the other method exactly: the man color wins, then the woman
            // color, then p_GenderSelectMust chooses between a DbNullChk("") value and "0".
            if (btnMan.BackColor == Color.LightSkyBlue)
            {
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("性別", SqlDbType.VarChar), "1"));
            }
            else if (btnWoman.BackColor == Color.Pink)
            {
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("性別", SqlDbType.VarChar), "0"));
            }
            else
            {
                if (p_GenderSelectMust)
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("性別", SqlDbType.VarChar), Utility.DbNullChk("")));
                }
                else
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("性別", SqlDbType.VarChar), "0"));
                }
            }

            // SetYear is called again here before the birth combo boxes are read. This keeps the
            // same ordering rule as the immediate-update method.
            SetYear();
            spc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生年", SqlDbType.VarChar), Utility.DbNullChk(cmbBirthYear.Text)));
            spc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生月", SqlDbType.VarChar), Utility.DbNullChk(cmbBirthMonth.Text)));
            spc.Add(Utility.SqlParameterCreate(new SqlParameter("誕生日", SqlDbType.VarChar), Utility.DbNullChk(cmbBirthDay.Text)));



            // p_RsvScreenSize selects which introducer-code textbox supplies the value:
            // txtIntroducerCodeW when it is true, otherwise txtIntroducerCode.
            if (p_RsvScreenSize)
            {
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者コード", SqlDbType.VarChar), Utility.DbNullChk(txtIntroducerCodeW.Text)));
            }
            else
            {
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者コード", SqlDbType.VarChar), Utility.DbNullChk(txtIntroducerCode.Text)));
            }


            // The introducer name comes from the p_IntroducerName field rather than from a control
            // on the form.
            spc.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者", SqlDbType.VarChar), Utility.DbNullChk(p_IntroducerName)));

            DateTime 日付;
            日付 = new DateTime();
            // The date is validated and reformatted the same way as in the other method: all three
            // parts must be present and TryParse must succeed, otherwise the value comes from
            // DbNullChk("").
            if (cmbFirstComingYear.Text != "" && cmbFirstComingMonth.Text != "" && cmbFirstComingDay.Text != "" &&
                DateTime.TryParse(cmbFirstComingYear.Text + "/" + cmbFirstComingMonth.Text + "/" + cmbFirstComingDay.Text, out 日付))
            {
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("初来店日", SqlDbType.VarChar), 日付.ToString("yyyy/MM/dd")));
            }
            else
            {
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("初来店日", SqlDbType.VarChar), Utility.DbNullChk("")));
            }


            // The same fallback applies: p_ComingCode is used only when p_FirstComingCode is the
            // empty string.
            if (p_FirstComingCode == "")
            {
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("来店動機", SqlDbType.VarChar), Utility.DbNullChk(p_ComingCode)));
            }
            else
            {
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("来店動機", SqlDbType.VarChar), Utility.DbNullChk(p_FirstComingCode)));
            }






            // This parameter pairs with the concatenated 予約者ID_ column and is added under the same
            // non-empty scrName_kanzashi condition.
            if (scrName_kanzashi != "") { spc.Add(Utility.SqlParameterCreate(new SqlParameter("予約者ID", SqlDbType.VarChar), Utility.DbNullChk(p_RsvCusID))); }

            // Uses the same two flags as the SQL text above and supplies all 48 family parameters
            // typed as Char. Each value is taken from the numbered p_Family fields through
            // DbNullChk.
            if (Global.ReadSearchInfo && fm_読み検索.p_SearchAll)
            {
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族1_氏名", SqlDbType.Char), Utility.DbNullChk(p_FamilyName1)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族1_生年月日_年", SqlDbType.Char), Utility.DbNullChk(p_FamilyYear1)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族1_生年月日_月", SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth1)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族1_生年月日_日", SqlDbType.Char), Utility.DbNullChk(p_FamilyDay1)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族1_性別", SqlDbType.Char), Utility.DbNullChk(p_FamilySex1)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族1_趣味嗜好コード", SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby1)));


                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族2_氏名", SqlDbType.Char), Utility.DbNullChk(p_FamilyName2)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族2_生年月日_年", SqlDbType.Char), Utility.DbNullChk(p_FamilyYear2)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族2_生年月日_月", SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth2)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族2_生年月日_日", SqlDbType.Char), Utility.DbNullChk(p_FamilyDay2)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族2_性別", SqlDbType.Char), Utility.DbNullChk(p_FamilySex2)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族2_趣味嗜好コード", SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby2)));


                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族3_氏名", SqlDbType.Char), Utility.DbNullChk(p_FamilyName3)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族3_生年月日_年", SqlDbType.Char), Utility.DbNullChk(p_FamilyYear3)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族3_生年月日_月", SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth3)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族3_生年月日_日", SqlDbType.Char), Utility.DbNullChk(p_FamilyDay3)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族3_性別", SqlDbType.Char), Utility.DbNullChk(p_FamilySex3)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族3_趣味嗜好コード", SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby3)));


                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族4_氏名", SqlDbType.Char), Utility.DbNullChk(p_FamilyName4)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族4_生年月日_年", SqlDbType.Char), Utility.DbNullChk(p_FamilyYear4)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族4_生年月日_月", SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth4)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族4_生年月日_日", SqlDbType.Char), Utility.DbNullChk(p_FamilyDay4)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族4_性別", SqlDbType.Char), Utility.DbNullChk(p_FamilySex4)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族4_趣味嗜好コード", SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby4)));


                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族5_氏名", SqlDbType.Char), Utility.DbNullChk(p_FamilyName5)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族5_生年月日_年", SqlDbType.Char), Utility.DbNullChk(p_FamilyYear5)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族5_生年月日_月", SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth5)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族5_生年月日_日", SqlDbType.Char), Utility.DbNullChk(p_FamilyDay5)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族5_性別", SqlDbType.Char), Utility.DbNullChk(p_FamilySex5)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族5_趣味嗜好コード", SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby5)));


                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族6_氏名", SqlDbType.Char), Utility.DbNullChk(p_FamilyName6)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族6_生年月日_年", SqlDbType.Char), Utility.DbNullChk(p_FamilyYear6)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族6_生年月日_月", SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth6)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族6_生年月日_日", SqlDbType.Char), Utility.DbNullChk(p_FamilyDay6)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族6_性別", SqlDbType.Char), Utility.DbNullChk(p_FamilySex6)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族6_趣味嗜好コード", SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby6)));


                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族7_氏名", SqlDbType.Char), Utility.DbNullChk(p_FamilyName7)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族7_生年月日_年", SqlDbType.Char), Utility.DbNullChk(p_FamilyYear7)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族7_生年月日_月", SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth7)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族7_生年月日_日", SqlDbType.Char), Utility.DbNullChk(p_FamilyDay7)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族7_性別", SqlDbType.Char), Utility.DbNullChk(p_FamilySex7)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族7_趣味嗜好コード", SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby7)));


                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族8_氏名", SqlDbType.Char), Utility.DbNullChk(p_FamilyName8)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族8_生年月日_年", SqlDbType.Char), Utility.DbNullChk(p_FamilyYear8)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族8_生年月日_月", SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth8)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族8_生年月日_日", SqlDbType.Char), Utility.DbNullChk(p_FamilyDay8)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族8_性別", SqlDbType.Char), Utility.DbNullChk(p_FamilySex8)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("家族8_趣味嗜好コード", SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby8)));
            }

            // The key parameter is added last as raw text; its position in the list does not
            // matter because binding is by name.
            spc.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), txtCusCode.Text));


            // Returns true unconditionally. An exception raised while building the statement or
            // its parameters propagates to the caller, which also has to execute the statement
            // itself.
            return true;

        }
    }
}
