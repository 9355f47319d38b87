/*
 * Builds, but does not run, the parameterized INSERT that adds one new row to 顧客マスタ from the
 * reservation form's current state. Insert顧客マスタ_SQL hands its result back through its two ref
 * arguments: the SQL text, with a 94-column list and a matching list of @-prefixed placeholders,
 * and one SqlParameter per placeholder. Values come from form controls, from p_-prefixed fields
 * the form already holds, from settings read through Global.GetHensuData, and from fixed starting
 * values for totals, counters and flags. The caller must check the bool result before using the
 * outputs, because a false return means an exception was logged part-way through the build.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System;
using System.Drawing;
using C1.Win.C1Input;
using GarvaRo.Classes;
using GarvaRo.Subfrm;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 :fm_ベース用フォーム
    {
        #region 顧客登録
        /// <summary>
        /// 顧客マスタに新規に登録を行う
        /// </summary>
        private bool Insert顧客マスタ_SQL(ref StringBuilder strSQL, ref List<SqlParameter> spc)
        {
            // Every step, from reading controls to building each parameter, sits inside this try,
            // so an exception anywhere ends in the catch below and the method returns false
            // instead of throwing to the caller.
            try
            {
                // The customer code typed into txtCusCode wins, and lblNewCode is used only when
                // that text is exactly empty. A code made only of spaces is not empty, so it is
                // inserted as typed and the label is ignored.
                string code = txtCusCode.Text;
                if (code == "")
                    code = lblNewCode.Text;

                // Both ref arguments are replaced with fresh objects here, so anything the caller
                // had in them is dropped rather than appended to. If a later step throws, the
                // caller is left holding these new, partly filled objects together with a false
                // result.
                strSQL = new StringBuilder();
                spc = new List<SqlParameter>();

                strSQL.Append("");
                // Every fragment starts with CRLF, so the statement text begins with a line break
                // and each column or placeholder sits on its own line. SQL Server treats these
                // line breaks as whitespace, so they only affect how the text reads in a log.
                strSQL.Append("\r\n" + "INSERT INTO");
                strSQL.Append("\r\n" + "    顧客マスタ");
                strSQL.Append("\r\n" + "(");
                // The column list and the VALUES list below are matched by position. Adding,
                // removing or reordering a column means the same change at the same spot in the
                // placeholder list, plus one matching spc.Add further down.
                strSQL.Append("\r\n" + "    顧客コード,");
                strSQL.Append("\r\n" + "    顧客名,");
                strSQL.Append("\r\n" + "    カナ名,");
                strSQL.Append("\r\n" + "    電話番号,");
                strSQL.Append("\r\n" + "    初来店日,");
                strSQL.Append("\r\n" + "    性別,");
                strSQL.Append("\r\n" + "    紹介者コード,");
                strSQL.Append("\r\n" + "    紹介者,");
                strSQL.Append("\r\n" + "    誕生年,");
                strSQL.Append("\r\n" + "    誕生月,");
                strSQL.Append("\r\n" + "    誕生日,");
                strSQL.Append("\r\n" + "    DM停止,");
                strSQL.Append("\r\n" + "    買上ポイント,");
                strSQL.Append("\r\n" + "    来店回数,");
                strSQL.Append("\r\n" + "    本年売上累計,");
                strSQL.Append("\r\n" + "    本年技術売上累計,");
                strSQL.Append("\r\n" + "    本年商品売上累計,");
                strSQL.Append("\r\n" + "    前年売上累計,");
                strSQL.Append("\r\n" + "    前年技術売上累計,");
                strSQL.Append("\r\n" + "    前年商品売上累計,");
                strSQL.Append("\r\n" + "    結婚区分,");
                strSQL.Append("\r\n" + "    PC送信区分,");
                strSQL.Append("\r\n" + "    携帯送信区分,");
                strSQL.Append("\r\n" + "    携帯種別,");
                strSQL.Append("\r\n" + "    携帯カラー,");
                strSQL.Append("\r\n" + "    携帯インターネット閲覧,");
                strSQL.Append("\r\n" + "    携帯画像表示,");
                strSQL.Append("\r\n" + "    登録日,");
                strSQL.Append("\r\n" + "    売上累計額,");
                strSQL.Append("\r\n" + "    技術売上累計額,");
                strSQL.Append("\r\n" + "    BLANCOポイント,");
                strSQL.Append("\r\n" + "    FAIRYポイント,");
                strSQL.Append("\r\n" + "    来店動機,");
                strSQL.Append("\r\n" + "    メッセージ表示区分,");
                strSQL.Append("\r\n" + "    カード停止,");
                strSQL.Append("\r\n" + "    CTI電話番号,");
                strSQL.Append("\r\n" + "    CTI携帯番号,");
                strSQL.Append("\r\n" + "    PCe_mailアドレス,");
                strSQL.Append("\r\n" + "    携帯e_mailアドレス,");
                strSQL.Append("\r\n" + "    携帯番号,");
                strSQL.Append("\r\n" + "    メモ1,");
                strSQL.Append("\r\n" + "    郵便番号,");
                strSQL.Append("\r\n" + "    住所１,");
                strSQL.Append("\r\n" + "    住所2,");
                strSQL.Append("\r\n" + "    住所3,");
                strSQL.Append("\r\n" + "    反響顧客コード,");
                strSQL.Append("\r\n" + "    家族1_氏名,");
                strSQL.Append("\r\n" + "    家族1_生年月日_年,");
                strSQL.Append("\r\n" + "    家族1_生年月日_月,");
                strSQL.Append("\r\n" + "    家族1_生年月日_日,");
                strSQL.Append("\r\n" + "    家族1_性別,");
                strSQL.Append("\r\n" + "    家族1_趣味嗜好コード,");
                strSQL.Append("\r\n" + "    家族2_氏名,");
                strSQL.Append("\r\n" + "    家族2_生年月日_年,");
                strSQL.Append("\r\n" + "    家族2_生年月日_月,");
                strSQL.Append("\r\n" + "    家族2_生年月日_日,");
                strSQL.Append("\r\n" + "    家族2_性別,");
                strSQL.Append("\r\n" + "    家族2_趣味嗜好コード,");
                strSQL.Append("\r\n" + "    家族3_氏名,");
                strSQL.Append("\r\n" + "    家族3_生年月日_年,");
                strSQL.Append("\r\n" + "    家族3_生年月日_月,");
                strSQL.Append("\r\n" + "    家族3_生年月日_日,");
                strSQL.Append("\r\n" + "    家族3_性別,");
                strSQL.Append("\r\n" + "    家族3_趣味嗜好コード,");
                strSQL.Append("\r\n" + "    家族4_氏名,");
                strSQL.Append("\r\n" + "    家族4_生年月日_年,");
                strSQL.Append("\r\n" + "    家族4_生年月日_月,");
                strSQL.Append("\r\n" + "    家族4_生年月日_日,");
                strSQL.Append("\r\n" + "    家族4_性別,");
                strSQL.Append("\r\n" + "    家族4_趣味嗜好コード,");
                strSQL.Append("\r\n" + "    家族5_氏名,");
                strSQL.Append("\r\n" + "    家族5_生年月日_年,");
                strSQL.Append("\r\n" + "    家族5_生年月日_月,");
                strSQL.Append("\r\n" + "    家族5_生年月日_日,");
                strSQL.Append("\r\n" + "    家族5_性別,");
                strSQL.Append("\r\n" + "    家族5_趣味嗜好コード,");
                strSQL.Append("\r\n" + "    家族6_氏名,");
                strSQL.Append("\r\n" + "    家族6_生年月日_年,");
                strSQL.Append("\r\n" + "    家族6_生年月日_月,");
                strSQL.Append("\r\n" + "    家族6_生年月日_日,");
                strSQL.Append("\r\n" + "    家族6_性別,");
                strSQL.Append("\r\n" + "    家族6_趣味嗜好コード,");
                strSQL.Append("\r\n" + "    家族7_氏名,");
                strSQL.Append("\r\n" + "    家族7_生年月日_年,");
                strSQL.Append("\r\n" + "    家族7_生年月日_月,");
                strSQL.Append("\r\n" + "    家族7_生年月日_日,");
                strSQL.Append("\r\n" + "    家族7_性別,");
                strSQL.Append("\r\n" + "    家族7_趣味嗜好コード,");
                strSQL.Append("\r\n" + "    家族8_氏名,");
                strSQL.Append("\r\n" + "    家族8_生年月日_年,");
                strSQL.Append("\r\n" + "    家族8_生年月日_月,");
                strSQL.Append("\r\n" + "    家族8_生年月日_日,");
                strSQL.Append("\r\n" + "    家族8_性別,");
                // The last column has no trailing comma. A column added after it must add the
                // comma here as well, or the statement fails to parse.
                strSQL.Append("\r\n" + "    家族8_趣味嗜好コード");
                strSQL.Append("\r\n" + ")");

                // Each placeholder carries the method name as a prefix, so these 94 names cannot
                // collide with any parameter whose name lacks that prefix if both end up on the
                // same command.
                strSQL.Append("\r\n" + "    VALUES");
                strSQL.Append("\r\n" + "(");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_顧客コード,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_顧客名,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_カナ名,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_電話番号,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_初来店日,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_性別,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_紹介者コード,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_紹介者,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_誕生年,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_誕生月,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_誕生日,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_DM停止,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_買上ポイント,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_来店回数,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_本年売上累計,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_本年技術売上累計,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_本年商品売上累計,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_前年売上累計,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_前年技術売上累計,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_前年商品売上累計,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_結婚区分,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_PC送信区分,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_携帯送信区分,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_携帯種別,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_携帯カラー,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_携帯インターネット閲覧,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_携帯画像表示,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_登録日,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_売上累計額,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_技術売上累計額,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_BLANCOポイント,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_FAIRYポイント,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_来店動機,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_メッセージ表示区分,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_カード停止,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_CTI電話番号,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_CTI携帯番号,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_PCe_mailアドレス,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_携帯e_mailアドレス,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_携帯番号,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_メモ1,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_郵便番号,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_住所１,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_住所2,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_住所3,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_反響顧客コード,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族1_氏名,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族1_生年月日_年,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族1_生年月日_月,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族1_生年月日_日,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族1_性別,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族1_趣味嗜好コード,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族2_氏名,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族2_生年月日_年,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族2_生年月日_月,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族2_生年月日_日,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族2_性別,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族2_趣味嗜好コード,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族3_氏名,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族3_生年月日_年,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族3_生年月日_月,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族3_生年月日_日,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族3_性別,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族3_趣味嗜好コード,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族4_氏名,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族4_生年月日_年,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族4_生年月日_月,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族4_生年月日_日,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族4_性別,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族4_趣味嗜好コード,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族5_氏名,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族5_生年月日_年,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族5_生年月日_月,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族5_生年月日_日,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族5_性別,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族5_趣味嗜好コード,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族6_氏名,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族6_生年月日_年,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族6_生年月日_月,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族6_生年月日_日,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族6_性別,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族6_趣味嗜好コード,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族7_氏名,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族7_生年月日_年,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族7_生年月日_月,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族7_生年月日_日,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族7_性別,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族7_趣味嗜好コード,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族8_氏名,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族8_生年月日_年,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族8_生年月日_月,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族8_生年月日_日,");
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族8_性別,");
                // Like the last column, the last placeholder has no comma. The closing parenthesis
                // that follows is the final text of the statement, apart from a trailing CRLF.
                strSQL.Append("\r\n" + "    @Insert顧客マスタ_SQL_家族8_趣味嗜好コード");
                strSQL.Append("\r\n" + ")" + "\r\n");


                // Parameters are created without the leading @ that the placeholders use.
                // SqlClient binds parameters by name, so the order of these Add calls does not
                // have to follow the column order, but each placeholder needs exactly one
                // parameter with its name.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_顧客コード", System.Data.SqlDbType.Char), code));
                // Name and kana are passed as raw text, without Utility.DbNullChk. An empty box is
                // therefore sent in whatever form the raw text has, unlike the optional fields
                // below, which all go through that helper.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_顧客名", System.Data.SqlDbType.Char), txtCusName.Text));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_カナ名", System.Data.SqlDbType.Char), txtKana.Text));

                // The phone number comes from txtTel only while that box is visible. Otherwise the
                // value kept in p_TelHidden is used, so a hidden box never decides what is stored.
                // The same choice is repeated for the CTI number further down.
                if (txtTel.Visible == true)
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_電話番号", System.Data.SqlDbType.Char), Utility.DbNullChk(txtTel.Text)));
                }
                else
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_電話番号", System.Data.SqlDbType.Char), Utility.DbNullChk(p_TelHidden)));
                }


                DateTime date = new DateTime();
                // A first-visit date is stored only when all three combo boxes have text and the
                // joined "year/month/day" string parses under the current culture. A month of 2
                // with a day of 30 fails TryParse and falls to the else branch, as does any empty
                // part.
                if (cmbFirstComingYear.Text != "" && cmbFirstComingMonth.Text != "" && cmbFirstComingDay.Text != "" && DateTime.TryParse(cmbFirstComingYear.Text + "/" + cmbFirstComingMonth.Text + "/" + cmbFirstComingDay.Text, out date))
                {
                    // The parsed date is written back with a fixed pattern, so a month of 2 and a
                    // day of 5 become "02" and "05". In a .NET custom format the '/' is the
                    // culture's date separator, so the separator follows the machine settings.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_初来店日", System.Data.SqlDbType.Char), date.ToString("yyyy/MM/dd")));
                }
                else
                {
                    // An empty or unparseable first-visit date gives the column whatever
                    // Utility.DbNullChk returns for an empty string.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_初来店日", System.Data.SqlDbType.Char), Utility.DbNullChk("")));
                }


                // Gender is read from the buttons' background colours, which act as the selection
                // state. The man button is checked first, so if both buttons carried their
                // highlight colour at once, "1" would be stored.
                if (btnMan.BackColor == Color.LightSkyBlue)
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_性別", System.Data.SqlDbType.Char), "1"));
                }
                else if (btnWoman.BackColor == Color.Pink)
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_性別", System.Data.SqlDbType.Char), "0"));
                }
                else if (p_GenderSelectMust == true)
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_性別", System.Data.SqlDbType.Char), Utility.DbNullChk("")));
                }
                else
                {
                    // With no selection and p_GenderSelectMust false, "0" is stored, the same code
                    // as an explicit woman selection. The two cases cannot be told apart
                    // afterwards.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_性別", System.Data.SqlDbType.Char), "0"));
                }


                // p_RsvScreenSize picks which of two introducer-code boxes is read,
                // txtIntroducerCodeW when true and txtIntroducerCode otherwise. Text in the box
                // that is not selected is ignored.
                if (p_RsvScreenSize == true)
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_紹介者コード", System.Data.SqlDbType.Char), Utility.DbNullChk(txtIntroducerCodeW.Text)));
                }
                else
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_紹介者コード", System.Data.SqlDbType.Char), Utility.DbNullChk(txtIntroducerCode.Text)));
                }
                // The introducer name is not read from a control. It comes from the
                // p_IntroducerName field, so it holds whatever was last assigned to that field,
                // even if it does not match the code box above.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_紹介者", System.Data.SqlDbType.Char), Utility.DbNullChk(p_IntroducerName)));

                // SetYear runs right before cmbBirthYear.Text is read. Any change it makes to that
                // combo box is therefore included in the stored birth year, and moving this call
                // below the Add lines would store the earlier text instead.
                SetYear();
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_誕生年", System.Data.SqlDbType.Char), Utility.DbNullChk(cmbBirthYear.Text)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_誕生月", System.Data.SqlDbType.Char), Utility.DbNullChk(cmbBirthMonth.Text)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_誕生日", System.Data.SqlDbType.Char), Utility.DbNullChk(cmbBirthDay.Text)));

                // The DM stop flag is set to "1" only when Global.GetHensuData returns exactly "1"
                // for this key. Any other return value, including an empty one, leaves the column
                // as Utility.DbNullChk of an empty string.
                if (Global.GetHensuData("90056") == "1")
                {//DM停止をデフォルトON
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_DM停止", System.Data.SqlDbType.Char), "1"));
                }
                else
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_DM停止", System.Data.SqlDbType.Char), Utility.DbNullChk("")));
                }
                // A new customer starts with zero purchase points and a visit count of "0", both
                // sent as Char strings rather than as numbers.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_買上ポイント", System.Data.SqlDbType.Char), "0"));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_来店回数", System.Data.SqlDbType.Char), "0"));
                // All eight sales totals start at 0 and are the only parameters here typed as
                // Money. They pass the int 0 rather than a string, so that the value matches the
                // declared type.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_本年売上累計", System.Data.SqlDbType.Money), 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_本年技術売上累計", System.Data.SqlDbType.Money), 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_本年商品売上累計", System.Data.SqlDbType.Money), 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_前年売上累計", System.Data.SqlDbType.Money), 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_前年技術売上累計", System.Data.SqlDbType.Money), 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_前年商品売上累計", System.Data.SqlDbType.Money), 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_売上累計額", System.Data.SqlDbType.Money), 0));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_技術売上累計額", System.Data.SqlDbType.Money), 0));
                // The marriage category and both send categories start at "0".
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_結婚区分", System.Data.SqlDbType.Char), "0"));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_PC送信区分", System.Data.SqlDbType.Char), "0"));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_携帯送信区分", System.Data.SqlDbType.Char), "0"));
                // Mobile type, colour, browsing and image display start at fixed codes of "1",
                // "1", "2" and "2". This method does not read these from the form, so every new
                // customer created here gets the same four values.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_携帯種別", System.Data.SqlDbType.Char), "1"));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_携帯カラー", System.Data.SqlDbType.Char), "1"));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_携帯インターネット閲覧", System.Data.SqlDbType.Char), "2"));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_携帯画像表示", System.Data.SqlDbType.Char), "2"));
                // The registration time is the local clock at build time, turned into text with
                // the current culture's default format and sent as Char. Unlike the first-visit
                // date, its layout therefore depends on the machine's regional settings.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_登録日", System.Data.SqlDbType.Char), DateTime.Now.ToString()));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_BLANCOポイント", System.Data.SqlDbType.Char), "0"));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_FAIRYポイント", System.Data.SqlDbType.Char), "0"));

                // The visit-reason code comes from the p_ComingCode field, and the message display
                // category always starts at "0".
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_来店動機", System.Data.SqlDbType.Char), Utility.DbNullChk(p_ComingCode)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_メッセージ表示区分", System.Data.SqlDbType.Char), "0"));

                // This follows the same pattern as the DM stop flag, under a different settings
                // key. Only a return of exactly "1" sets card stop to "1", and anything else
                // stores Utility.DbNullChk of an empty string.
                if (Global.GetHensuData("61016") == "1")
                {//登録時カード停止デフォルトON
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_カード停止", System.Data.SqlDbType.Char), "1"));
                }
                else
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_カード停止", System.Data.SqlDbType.Char), Utility.DbNullChk("")));
                }


                // The CTI number is built from the same source as the phone number above, with
                // hyphens, half-width spaces and full-width spaces removed, so "012-345 6789"
                // becomes "0123456789". If p_TelHidden were null while txtTel is hidden, Replace
                // would throw and the method would return false.
                if (txtTel.Visible == true)
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_CTI電話番号", System.Data.SqlDbType.Char), Utility.DbNullChk(txtTel.Text.Replace("-", "").Replace(" ", "").Replace("　", ""))));
                }
                else
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_CTI電話番号", System.Data.SqlDbType.Char), Utility.DbNullChk(p_TelHidden.Replace("-", "").Replace(" ", "").Replace("　", ""))));
                }


                // The CTI mobile number and the mobile number further down are never filled here.
                // Both always get Utility.DbNullChk of an empty string.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_CTI携帯番号", System.Data.SqlDbType.Char), Utility.DbNullChk("")));

                // A non-empty p_PCMail goes into the mobile e-mail column, leaving the PC column
                // empty, only when all three hold: p_WebRsvKbn is exactly "PC", p_AsmobiRegFlg is
                // true, and p_PCMail is not empty.
                if (p_WebRsvKbn == "PC" && p_AsmobiRegFlg == true && p_PCMail != "")
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_PCe_mailアドレス", System.Data.SqlDbType.Char), Utility.DbNullChk("")));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_携帯e_mailアドレス", System.Data.SqlDbType.Char), Utility.DbNullChk(p_PCMail)));
                }
                else if (p_PCMail != "")
                {
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_PCe_mailアドレス", System.Data.SqlDbType.Char), Utility.DbNullChk(p_PCMail)));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_携帯e_mailアドレス", System.Data.SqlDbType.Char), Utility.DbNullChk("")));
                }
                else
                {
                    // With no address in p_PCMail, both e-mail columns get Utility.DbNullChk of an
                    // empty string.
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_PCe_mailアドレス", System.Data.SqlDbType.Char), Utility.DbNullChk("")));
                    spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_携帯e_mailアドレス", System.Data.SqlDbType.Char), Utility.DbNullChk("")));
                }

                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_携帯番号", System.Data.SqlDbType.Char), Utility.DbNullChk("")));
                // Memo, postal code, the three address lines and the 反響 customer code are read
                // from the Text of labels, not input boxes. They store whatever text those labels
                // currently show.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_メモ1", System.Data.SqlDbType.Char), Utility.DbNullChk(lblMemo1.Text)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_郵便番号", System.Data.SqlDbType.Char), Utility.DbNullChk(lblPost.Text)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_住所１", System.Data.SqlDbType.Char), Utility.DbNullChk(lblAddress1.Text)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_住所2", System.Data.SqlDbType.Char), Utility.DbNullChk(lblAddress2.Text)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_住所3", System.Data.SqlDbType.Char), Utility.DbNullChk(lblAddress3.Text)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_反響顧客コード", System.Data.SqlDbType.Char), Utility.DbNullChk(lblCusHankyo.Text)));

                // Eight blocks of family-member fields follow, each with name, birth year, month
                // and day, gender and hobby code. Each block reads the p_Family fields with the
                // matching number suffix, so p_FamilyName1 feeds 家族1_氏名, and every value passes
                // through Utility.DbNullChk.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族1_氏名", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyName1)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族1_生年月日_年", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyYear1)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族1_生年月日_月", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth1)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族1_生年月日_日", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyDay1)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族1_性別", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilySex1)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族1_趣味嗜好コード", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby1)));

                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族2_氏名", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyName2)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族2_生年月日_年", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyYear2)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族2_生年月日_月", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth2)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族2_生年月日_日", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyDay2)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族2_性別", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilySex2)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族2_趣味嗜好コード", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby2)));

                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族3_氏名", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyName3)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族3_生年月日_年", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyYear3)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族3_生年月日_月", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth3)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族3_生年月日_日", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyDay3)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族3_性別", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilySex3)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族3_趣味嗜好コード", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby3)));

                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族4_氏名", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyName4)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族4_生年月日_年", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyYear4)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族4_生年月日_月", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth4)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族4_生年月日_日", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyDay4)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族4_性別", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilySex4)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族4_趣味嗜好コード", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby4)));

                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族5_氏名", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyName5)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族5_生年月日_年", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyYear5)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族5_生年月日_月", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth5)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族5_生年月日_日", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyDay5)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族5_性別", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilySex5)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族5_趣味嗜好コード", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby5)));

                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族6_氏名", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyName6)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族6_生年月日_年", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyYear6)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族6_生年月日_月", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth6)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族6_生年月日_日", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyDay6)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族6_性別", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilySex6)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族6_趣味嗜好コード", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby6)));

                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族7_氏名", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyName7)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族7_生年月日_年", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyYear7)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族7_生年月日_月", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth7)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族7_生年月日_日", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyDay7)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族7_性別", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilySex7)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族7_趣味嗜好コード", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby7)));

                // The eighth family block is the last parameter, bringing the count to 94, one for
                // each column and placeholder above. A column added to the statement must also get
                // its own Add here.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族8_氏名", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyName8)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族8_生年月日_年", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyYear8)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族8_生年月日_月", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth8)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族8_生年月日_日", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyDay8)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族8_性別", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilySex8)));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert顧客マスタ_SQL_家族8_趣味嗜好コード", System.Data.SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby8)));

                // True is returned only after every parameter has been added, so a true result
                // means strSQL and spc are complete and consistent with each other.
                return true;
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, goes to Utility.ErrLog
                // before false is returned. No message is shown here, so any notice to the user is
                // left to the caller.
                Utility.ErrLog(ex.ToString());
                return false;
            }
        }
        #endregion
    }
}
