/*
 * Handles part of the 予約登録 form: parsing the arrival-time combo boxes, computing a customer's
 * prepaid balances, offering a match against existing customers with the same name, and several
 * smaller UI helpers. SetPrepaidZan runs one aggregate query for the customer in txtCusCode, then
 * rebuilds a table named after the workstation with one row per 発行コード and shows btnPrepaidZan only
 * if that table has rows. CustomerMatching keeps the last searched name, phone and birthday in
 * p_Matching fields so that it queries only when these change. When the user picks a match, it
 * writes the chosen code into txtCusCode and calls txtCusCode_KeyUp. The other handlers keep p_
 * fields in step with the controls or open dialogs that receive values gathered here.
 */
using System;
using System.Collections;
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
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        /// <summary>
        /// Index 0 counts as "no hour" and gives -1. Other items are parsed as integers once the "翌
        /// " and "前 " prefixes are removed, so an item "翌 1" gives 1.
        /// </summary>
        private void cmbComingHour_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbComingHour.SelectedIndex > 0)
            {
                p_ComingHour = int.Parse(cmbComingHour.Items[cmbComingHour.SelectedIndex].ToString()
                    .Replace("翌 ", "").Replace("前 ", ""));
            }
            else
            {
                // -1 is the hour's unset value, while the minute handler below falls back to 0, so
                // an unset hour can be told apart from hour 0.
                p_ComingHour = -1;
            }
        }

        /// <summary>
        /// Index 0 counts as "no minute" and gives 0; other items must be plain integers.
        /// </summary>
        private void cmbComingMinute_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbComingMinute.SelectedIndex > 0)
            {
                p_ComingMinute = int.Parse(cmbComingMinute.Items[cmbComingMinute.SelectedIndex].ToString());
            }
            else
            {
                p_ComingMinute = 0;
            }
        }

        /// <summary>
        /// Builds and shows the prepaid balance state for the current customer. btnPrepaidZan is
        /// hidden first, so it stays hidden on every early exit and becomes visible only when the
        /// per-machine table ends with at least one row.
        /// </summary>
        private void SetPrepaidZan()
        {
            btnPrepaidZan.Visible = false;
            // Unless setting "90050" is "1", the method stops here with the button hidden and no
            // query is run.
            if (Global.GetHensuData("90050") != "1") return;

            StringBuilder sb = new StringBuilder();
            List<SqlParameter> lstParam = new List<SqlParameter>();
            DataTable dt = new DataTable();

            // For each 発行コード that the customer has in a 区分 2 or 6 row, the starting point comes
            // from the latest 受信 row (区分 6: its 実行日 and 残金) when there is one, otherwise from the
            // 購入 row (区分 2: 実行日 and プリペイド金額). The 消化 (1), 削除 (3), 送信 (5) and 返金 (8) amounts are
            // summed only from that 実行日 on, or over all dates when it is null. All of them are
            // added to the start, with null treated as 0. For example, 購入金額 5000, 消化金額 -2000 and
            // the rest null gives 残金 3000. Only rows with 残金 > 0 are kept.
            sb.Append("\r\n" +
            "SELECT\r\n" +
            "    *\r\n" +
            "From\r\n" +
            "(\r\n" +
            "    select\r\n" +
            "        *\r\n" +
            "        ,isnull(購入金額, 0) + isnull(消化金額, 0) + isnull(削除金額, 0) + isnull(送信金額, 0) + isnull(返金金額, 0) 残金\r\n" +
            "    From\r\n" +
    	    "    (\r\n" +
            "        select distinct\r\n" +
            "            購入.プリペイド発行コード,\r\n" +
            "            購入.プリペイドコード,\r\n" +
            "            購入.顧客コード,\r\n" +
            "            購入.有効期限,\r\n" +
            "            購入.実行日 購入実行日,\r\n" +
            "            購入.金額 購入金額,\r\n" +
            "            (\r\n" +
            "                select\r\n" +
            "                    sum(消化.金額) 金額\r\n" +
            "                from\r\n" +
            "                    プリペイド履歴テーブル 消化\r\n" +
            "                Where\r\n" +
            "                    消化.プリペイド発行コード = 購入.プリペイド発行コード And \r\n" +
            "                    (購入.実行日 Is Null Or 購入.実行日 <= 消化.実行日) And \r\n" +
            "                    消化.プリペイド入出金区分 = 1\r\n" +
            "            ) 消化金額,\r\n" +
            "            (\r\n" +
            "                select\r\n" +
            "                    sum(削除.金額) 金額\r\n" +
            "                from\r\n" +
            "                    プリペイド履歴テーブル 削除\r\n" +
            "                Where\r\n" +
            "                    削除.プリペイド発行コード = 購入.プリペイド発行コード And\r\n" +
            "                    (購入.実行日 Is Null Or 購入.実行日 <= 削除.実行日) And \r\n" +
            "                    削除.プリペイド入出金区分 = 3\r\n" +
            "            ) 削除金額,\r\n" +
            "            (\r\n" +
            "                select\r\n" +
            "                    sum(送信.金額) 金額\r\n" +
            "                from\r\n" +
            "                    プリペイド履歴テーブル 送信\r\n" +
            "                Where\r\n" +
            "                    送信.プリペイド発行コード = 購入.プリペイド発行コード And \r\n" +
            "                    (購入.実行日 Is Null Or 購入.実行日 <= 送信.実行日) And \r\n" +
            "                    送信.プリペイド入出金区分 = 5\r\n" +
            "            ) 送信金額,\r\n" +
            "            (\r\n" +
            "                select\r\n" +
            "                    sum(返金.金額) 金額\r\n" +
            "                from\r\n" +
            "                    プリペイド履歴テーブル 返金\r\n" +
            "                Where\r\n" +
            "                    返金.プリペイド発行コード = 購入.プリペイド発行コード And \r\n" +
            "                    (購入.実行日 Is Null Or 購入.実行日 <= 返金.実行日) And \r\n" +
            "                    返金.プリペイド入出金区分 = 8\r\n" +
            "            ) 返金金額\r\n" +
            "        From\r\n" +
            "        (\r\n" +
            "            select\r\n" +
            "                対象.プリペイド発行コード,\r\n" +
            "                対象.顧客コード,\r\n" +
            "                対象.有効期限,\r\n" +
            "                対象.プリペイドコード,\r\n" +
            "                case when 受信.プリペイド発行コード is null then 購入.実行日 else 受信.実行日 end 実行日,\r\n" +
            "                case when 受信.プリペイド発行コード is null then 購入.金額 else 受信.金額 end 金額\r\n" +
            "            From\r\n" +
            "            (\r\n" +
            "                select\r\n" +
            "                    対象.プリペイド発行コード,\r\n" +
            "                    対象.顧客コード,\r\n" +
            "                    対象.有効期限,\r\n" +
            "                    対象.プリペイドコード\r\n" +
            "                from\r\n" +
            "                    プリペイド履歴テーブル 対象\r\n" +
            "                Where\r\n" +
            "                    (対象.プリペイド入出金区分 = 2 Or 対象.プリペイド入出金区分 = 6)  and\r\n" +
            "                    対象.顧客コード = @顧客コード\r\n" +
            "            ) 対象\r\n" +
            "            left outer join\r\n" +
            "            (\r\n" +
            "                select\r\n" +
            "                    購入.プリペイド発行コード,\r\n" +
            "                    購入.実行日,\r\n" +
            "                    購入.プリペイド金額 金額\r\n" +
            "                from\r\n" +
            "                    プリペイド履歴テーブル 購入\r\n" +
            "                Where\r\n" +
            "                    購入.プリペイド入出金区分 = 2\r\n" +
            "            ) 購入 on \r\n" +
            "                購入.プリペイド発行コード = 対象.プリペイド発行コード\r\n" +
            "            left outer join\r\n" +
            "            (\r\n" +
            "                select\r\n" +
            "                    受信.プリペイド発行コード,\r\n" +
            "                    受信.実行日,\r\n" +
            "                    受信.残金 金額\r\n" +
            "                from\r\n" +
            "                    プリペイド履歴テーブル 受信\r\n" +
            "                Where\r\n" +
            "                    受信.プリペイド入出金区分 = 6 and\r\n" +
            "                    受信.実行日 = (select max(x.実行日) from プリペイド履歴テーブル x where x.プリペイド入出金区分 = 6 and x.プリペイド発行コード = 受信.プリペイド発行コード)\r\n" +
                "            ) 受信 on \r\n" +
            "                受信.プリペイド発行コード = 対象.プリペイド発行コード\r\n" +
            "        ) 購入\r\n" +
            "    ) x\r\n" +
            ") x\r\n" +
            "Where\r\n" +
            "    残金 > 0\r\n");

            // パラメータ設定
            lstParam.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.Char), txtCusCode.Text));
            // Only the customer code is a parameter; every other filter value is fixed in the SQL
            // text.
            Utility.SelectSQL(sb, dt, lstParam);

            // If there are no positive balances, the per-machine table is left as it is and the
            // button stays hidden.
            if (dt.Rows.Count > 0)
            {
                sb = new StringBuilder();
                // Embedding Environment.MachineName in the table name gives each workstation its
                // own scratch table, so two terminals do not overwrite each other's lists. The
                // table is dropped and created again on each run, so it holds only the current
                // customer's rows.
                sb.Append(" DROP TABLE [プリ残_" + Environment.MachineName + "] ");
                Utility.UpdateSQL(sb);

                sb = new StringBuilder();
                // プリペイド発行No is varchar(10) and receives the last 10 characters of the 発行コード, while
                // the full code is kept in プリペイド発行コード for lookups.
                sb.Append(" \r\n"
                + "CREATE TABLE \r\n"
                + "    [プリ残_" + Environment.MachineName + "]\r\n"
                + "(\r\n"
                + "    プリペイドコード     varchar(4),\r\n"
                + "    プリペイド発行No     varchar(10),\r\n"
                + "    プリペイド名         varchar(255),\r\n"
                + "    現プリペイド残金     Money,\r\n"
                + "    有効期限             datetime,\r\n"
                + "    購入日               datetime,\r\n"
                + "    プリペイド発行コード varchar(20)\r\n"
                + ")\r\n");
                Utility.UpdateSQL(sb);

                // Adds at most one row per 発行コード. The first query can return one 発行コード more than
                // once, when its 区分 2 and 6 rows differ in columns such as 有効期限, so the check
                // below keeps only the first.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataTable dt2 = new DataTable();
                    List<SqlParameter> lstParam2 = new List<SqlParameter>();
                    StringBuilder sb2 = new StringBuilder();

                    sb2.Append(" SELECT * FROM [プリ残_" + Environment.MachineName + "] WHERE プリペイド発行コード = @プリペイド発行コード ");
                    lstParam2.Add(Utility.SqlParameterCreate(new SqlParameter("プリペイド発行コード", SqlDbType.Char), dt.Rows[i]["プリペイド発行コード"].ToString()));
                    Utility.SelectSQL(sb2, dt2, lstParam2);

                    // This 発行コード is already in the table, so later rows for it are ignored.
                    if (dt2.Rows.Count > 0) continue;

                    sb2 = new StringBuilder();
                    lstParam2 = new List<SqlParameter>();
                    dt2 = new DataTable();

                    // Fetches the display data for this 発行コード from its 区分 2 or 6 rows. Ordering by
                    // プリペイド履歴コード makes Rows[0] the earliest such row. The printed title is used
                    // when set, otherwise プリペイド名.
                    sb2.Append(""
                    + "\r\n"
                    + "SELECT\r\n"
                    + "    プリペイド履歴テーブル.プリペイドコード,\r\n"
                    + "    プリペイド履歴テーブル.有効期限,\r\n"
                    + "    プリペイド履歴テーブル.購入日,\r\n"
                    + "    プリペイド履歴テーブル.プリペイド発行コード,\r\n"
                    + "    Case When プリペイドマスタ.印字タイトル Is Null then プリペイドマスタ.プリペイド名 else プリペイドマスタ.印字タイトル end as プリペイド名\r\n"
                    + "FROM\r\n"
                    + "    プリペイド履歴テーブル\r\n"
                    + "    LEFT JOIN プリペイドマスタ ON\r\n"
                    + "        プリペイド履歴テーブル.プリペイドコード = プリペイドマスタ.プリペイドコード\r\n"
                    + "WHERE\r\n"
                    + "    プリペイド履歴テーブル.プリペイド発行コード = @プリペイド発行コード AND\r\n"
                    + "    (プリペイド履歴テーブル.プリペイド入出金区分 = '2' or プリペイド履歴テーブル.プリペイド入出金区分 = '6') AND\r\n"
                    + "    プリペイド履歴テーブル.プリペイドコード is not Null\r\n"
                    + "order by\r\n"
                    + "    プリペイド履歴テーブル.プリペイド履歴コード\r\n");

                    // パラメータ設定
                    lstParam2.Add(Utility.SqlParameterCreate(new SqlParameter("プリペイド発行コード", SqlDbType.Char), dt.Rows[i]["プリペイド発行コード"].ToString()));
                    // With no row here (for example, when every matching row has a null プリペイドコード),
                    // nothing is inserted for this 発行コード.
                    Utility.SelectSQL(sb2, dt2, lstParam2);

                    if (dt2.Rows.Count > 0)
                    {
                        sb2 = new StringBuilder();
                        lstParam2 = new List<SqlParameter>();

                        // Right(@プリペイド発行コード, 10) keeps the last 10 characters, so "XY1234567890"
                        // is stored as "1234567890". A code of 10 characters or fewer is stored
                        // whole.
                        sb2.Append(""
                        + "\r\n"
                        + "INSERT INTO\r\n"
                        + "[プリ残_" + Environment.MachineName + "]\r\n"
                        + "(\r\n"
                        + "    プリペイドコード,\r\n"
                        + "    プリペイド発行No,\r\n"
                        + "    プリペイド名,\r\n"
                        + "    現プリペイド残金,\r\n"
                        + "    有効期限,\r\n"
                        + "    購入日,\r\n"
                        + "    プリペイド発行コード\r\n"
                        + ")\r\n"
                        + "SELECT\r\n"
                        + "    @プリペイドコード,\r\n"
                        + "    Right(@プリペイド発行コード, 10),\r\n"
                        + "    @プリペイド名,\r\n"
                        + "    @残金,\r\n"
                        + "    @有効期限,\r\n"
                        + "    @購入日,\r\n"
                        + "    @プリペイド発行コード\r\n");

                        // パラメータ設定
                        lstParam2.Add(Utility.SqlParameterCreate(new SqlParameter("プリペイドコード", SqlDbType.Char), dt2.Rows[0]["プリペイドコード"].ToString()));
                        lstParam2.Add(Utility.SqlParameterCreate(new SqlParameter("プリペイド発行コード", SqlDbType.Char), dt.Rows[i]["プリペイド発行コード"].ToString()));
                        lstParam2.Add(Utility.SqlParameterCreate(new SqlParameter("プリペイド名", SqlDbType.Char), dt2.Rows[0]["プリペイド名"].ToString()));
                        // The balance comes from the aggregate query (dt). The code, name, expiry
                        // date and purchase date come from the earliest history row (dt2).
                        lstParam2.Add(Utility.SqlParameterCreate(new SqlParameter("残金", SqlDbType.Char), dt.Rows[i]["残金"].ToString()));
                        lstParam2.Add(Utility.SqlParameterCreate(new SqlParameter("有効期限", SqlDbType.Char), dt2.Rows[0]["有効期限"].ToString()));
                        lstParam2.Add(Utility.SqlParameterCreate(new SqlParameter("購入日", SqlDbType.Char), dt2.Rows[0]["購入日"].ToString()));

                        Utility.UpdateSQL(sb2, lstParam2);
                    }
                }

                sb = new StringBuilder();
                // Removes any row whose balance is not positive, so that only rows with money left
                // decide whether the button is shown.
                sb.Append(" DELETE FROM [プリ残_" + Environment.MachineName + "] WHERE 現プリペイド残金 <= 0 ");
                Utility.UpdateSQL(sb);

                sb = new StringBuilder();
                dt = new DataTable();
                // Reads the table back, so the button reflects what was actually stored and not
                // the count from the first query.
                sb.Append(" SELECT * FROM [プリ残_" + Environment.MachineName + "] ");
                Utility.SelectSQL(sb, dt);
                if (dt.Rows.Count > 0) btnPrepaidZan.Visible = true;
            }
        }

        /// <summary>
        /// Opens the selection form in its プリペイド残 mode with an empty filter; the dialog result is
        /// not used here.
        /// </summary>
        private void btnPrepaidZan_Click(object sender, EventArgs e)
        {
            fm_マスタ選択 frm = new fm_マスタ選択(enumMasterSelect.プリペイド残,"");
            DialogResult dr = frm.ShowDialog();
        }

        /// <summary>
        /// Offers existing customers whose name matches the one typed for a new customer. It
        /// returns false only when p_MatchingStart is off. Otherwise it returns true whether or not
        /// a match was found or chosen. The p_Matching fields are updated before the search
        /// conditions are tested, so the same input does not trigger the query or the prompt twice.
        /// </summary>
        private bool CustomerMatching()
        {
            if (!p_MatchingStart) return false;
            DataTable dt = new DataTable();
            List<SqlParameter> lstParam = new List<SqlParameter>();
            StringBuilder sb = new StringBuilder();
            string strSameNameCode = "";
            int intBirthY = 0;
            int intBirthM = 0;
            int intBirthD = 0;
            // Unparsable or empty combo text leaves the value at 0, which the code treats as "not
            // entered".
            int.TryParse(cmbBirthYear.Text, out intBirthY);
            int.TryParse(cmbBirthMonth.Text, out intBirthM);
            int.TryParse(cmbBirthDay.Text, out intBirthD);

            // Converts a Japanese era year to a Western year. For example, 平成 3 + 1988 = 1991, 昭和
            // 64 + 1925 = 1989 and 令和 1 + 2018 = 2019. Any other btnEra text leaves the number
            // unchanged.
            if (intBirthY != 0)
            {
                if (btnEra.Text == "昭和")
                {
                    intBirthY += 1925;
                }
                else if (btnEra.Text == "平成")
                {
                    intBirthY += 1988;
                }
                else if (btnEra.Text == "令和")
                {
                    intBirthY += 2018;
                }
            }

            // For DORRIRIA on a new customer, a match needs the same name plus either the same
            // phone or the same full birthday. The last values searched are stored so that the
            // query runs again only when the input changes.
            if (Global.g_TreatKind == "DORRIRIA" && lblNew.Visible)
            {
                // ○同姓同名
                if ((p_MatchingCusName != txtCusName.Text && txtCusName.Text != "") ||
                    (p_MatchingTel != txtTel.Text && txtTel.Text != "") ||
                    p_MatchingBirthY != intBirthY || p_MatchingBirthM != intBirthM || p_MatchingBirthD != intBirthD)
                {
                    // The new values are stored even if the search below does not run, so the
                    // comparison above will treat this input as already handled.
                    p_MatchingCusName = txtCusName.Text;
                    p_MatchingTel = txtTel.Text;
                    p_MatchingBirthY = intBirthY;
                    p_MatchingBirthM = intBirthM;
                    p_MatchingBirthD = intBirthD;
                    // Searches only when there is a name plus either a phone number or all three
                    // birth parts. A name alone is not enough on this branch.
                    if ((p_MatchingCusName != "" && p_MatchingTel != "") ||
                        (p_MatchingCusName != "" && p_MatchingBirthY > 0 && p_MatchingBirthM > 0 && p_MatchingBirthD > 0))
                    {
                        // ここでは削除済データも対象とする。
                        sb.Append(""
                        + "\r\n"
                        + "SELECT\r\n"
                        + "    顧客コード, \r\n"
                        + "    電話番号, \r\n"
                        + "    携帯番号, \r\n"
                        + "    誕生年, \r\n"
                        + "    誕生月, \r\n"
                        + "    誕生日\r\n"
                        + "FROM\r\n"
                        + "    顧客マスタ WITH (NOLOCK)\r\n"
                        + "WHERE\r\n"
                        + "    REPLACE(REPLACE(顧客名, '　', ''), ' ', '') = @顧客名\r\n");
                        // パラメータ設定
                        lstParam.Add(Utility.SqlParameterCreate(new SqlParameter("顧客名", SqlDbType.VarChar), p_MatchingCusName.Replace("　", "").Replace(" ", "")));
                        // Both sides of the name comparison drop full-width and half-width spaces,
                        // so names typed with and without a space between the parts match.
                        Utility.SelectSQL(sb, dt, lstParam);
                        // Each candidate is tested first against 電話番号, then against 携帯番号, then on
                        // full birthday, so a customer is added at most once. Hyphens are removed
                        // on both sides, so "03-1234-5678" matches "0312345678".
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (p_MatchingTel != "" && p_MatchingTel.Replace("-", "") == dt.Rows[i]["電話番号"].ToString().Replace("-", ""))
                            {
                                if (strSameNameCode != "") strSameNameCode += ",";
                                strSameNameCode += "'" + dt.Rows[i]["顧客コード"].ToString() + "'";
                            }
                            else if (p_MatchingTel != "" && p_MatchingTel.Replace("-", "") == dt.Rows[i]["携帯番号"].ToString().Replace("-", ""))
                            {
                                if (strSameNameCode != "") strSameNameCode += ",";
                                strSameNameCode += "'" + dt.Rows[i]["顧客コード"].ToString() + "'";
                            }
                            else if (p_MatchingBirthY > 0 && p_MatchingBirthM > 0 && p_MatchingBirthD > 0 && dt.Rows[i]["誕生年"].ToString() != "" && dt.Rows[i]["誕生月"].ToString() != "" && dt.Rows[i]["誕生日"].ToString() != "")
                            {
                                // This comparison is reached only when all three stored parts are
                                // non-empty and all three typed parts are above 0.
                                int intBirthY2 = int.Parse(dt.Rows[i]["誕生年"].ToString());
                                int intBirthM2 = int.Parse(dt.Rows[i]["誕生月"].ToString());
                                int intBirthD2 = int.Parse(dt.Rows[i]["誕生日"].ToString());
                                if (p_MatchingBirthY == intBirthY2 && p_MatchingBirthM == intBirthM2 && p_MatchingBirthD == intBirthD2)
                                {
                                    if (strSameNameCode != "") strSameNameCode += ",";
                                    strSameNameCode += "'" + dt.Rows[i]["顧客コード"].ToString() + "'";
                                }
                            }
                        }
                    }
                }
            }
            else if (lblNew.Visible)
            {
                // ○同姓同名
                if (p_MatchingCusName != txtCusName.Text && txtCusName.Text != "")
                {
                    // Outside DORRIRIA only the name is checked. The query runs when the name
                    // changes to a non-empty value, and any same-name customer is added.
                    p_MatchingCusName = txtCusName.Text;
                    // ここでは削除済データも対象とする。
                    sb.Append(""
                    + "\r\n"
                    + "SELECT\r\n"
                    + "    顧客コード, \r\n"
                    + "    顧客名\r\n"
                    + "FROM\r\n"
                    + "    顧客マスタ WITH (NOLOCK)\r\n"
                    + "WHERE\r\n"
                    + "    REPLACE(REPLACE(顧客名, '　', ''), ' ', '') = @顧客名 AND\r\n"
                    + "    ISNULL(顧客名, '') <> ''\r\n");
                    // パラメータ設定
                    lstParam.Add(Utility.SqlParameterCreate(new SqlParameter("顧客名", SqlDbType.VarChar), p_MatchingCusName.Replace("　", "").Replace(" ", "")));
                    // ISNULL(顧客名, '') <> '' excludes rows with an empty or null name from the
                    // match list.
                    Utility.SelectSQL(sb, dt, lstParam);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (strSameNameCode != "") strSameNameCode += ",";
                        strSameNameCode += "'" + dt.Rows[i]["顧客コード"].ToString() + "'";
                    }
                }
            }
            // strSameNameCode is a comma-separated list of quoted codes, such as 'A1','B2', handed
            // to the selection form as its filter. It is empty when nothing matched or when no
            // search ran.
            if (strSameNameCode != "")
            {
                // The default button is No (Button2), so pressing Enter declines the list.
                DialogResult ret =
                    MessageBox.Show("同姓同名の顧客が存在します。\r\n登録済の一覧から選択しますか？", "予約登録", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                if (ret == DialogResult.Yes)
                {
                    fm_マスタ選択 frm = new fm_マスタ選択(enumMasterSelect.重複顧客, strSameNameCode);
                    DialogResult dr = frm.ShowDialog();

                    if (dr == DialogResult.OK)
                    {
                        // Putting the chosen code into txtCusCode and calling txtCusCode_KeyUp
                        // with null arguments moves the form from the new entry to that existing
                        // customer.
                        txtCusCode.Text = frm.p_SelectedColumn1;
                        txtCusCode_KeyUp(null, null);
                        return true;
                    }
                }
            }
            return true;
        }

        private void txtIntroducerName_Leave(object sender, EventArgs e)
        {
            // The two introducer boxes both feed p_IntroducerName, so the value comes from
            // whichever one was left last.
            p_IntroducerName = txtIntroducerName.Text;
        }

        private void txtIntroducerNameW_Leave(object sender, EventArgs e)
        {
            p_IntroducerName = txtIntroducerNameW.Text;
        }

        /// <summary>
        /// Checks the web database connection. If Global.g_NetworkStop is set, it returns false
        /// without running a query. Otherwise it runs "SELECT 1" through Utility.SelectSQL_WEB and
        /// returns true exactly when a row comes back.
        /// </summary>
        private bool NetworkConnectCheck()
        {
            if (Global.g_NetworkStop) return false;
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT 1");
            Utility.SelectSQL_WEB(sb, dt);
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// txtCusCode gets focus first, and the branches below may move it. For p_CusCode "新規", the
        /// name box gets focus.
        /// </summary>
        private void fm_予約登録_Shown(object sender, EventArgs e)
        {
            txtCusCode.Focus();
            if (p_CusCode == "新規")
            {
                txtCusName.Focus();
            }
            else
            {
                // CTI情報有りの場合
                if (hasCTITel)
                {
                    // A call with CTI data but no customer code is handled as a new customer:
                    // lblNew is shown and the cursor starts in the name box.
                    if (txtCusCode.Text == "")
                    {
                        lblNew.Visible = true;
                        txtCusCode.Text = "";
                        txtCusName.Focus();
                    }
                    else
                    {
                        txtCusCode.Focus();
                    }
                }
                // 通常の場合
                else
                {
                    txtCusCode.Focus();
                }
            }
        }

        /// <summary>
        /// Resets the form for a new customer. It clears the code and passes an Enter key press to
        /// txtCusCode_KeyPress, as if Enter were typed in the empty box. It then hides and stops
        /// the coupon controls and clears the introducer text and labels.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            txtCusCode.Text = "";
            KeyPressEventArgs ee = new KeyPressEventArgs('\r');
            txtCusCode_KeyPress(null, ee);
            pnlKupon.Visible = false;
            picKupon.Visible = false;
            tmKupon.Enabled = false;
            txtKupon.Visible = false;
            txtKupon.Text = "";
            // Only the introducer box for the current layout (p_RsvScreenSize) is cleared. The
            // other keeps its text.
            if(p_RsvScreenSize)
            {
                txtIntroducerNameW.Text = "";
            }
            else
            {
                txtIntroducerName.Text = "";
            }            
            lblIntroducerName.Text = "";
            lblIntroducerName2.Text = "";
        }

        /// <summary>
        /// Shrinks six labels to 8.25pt when their text is long. The limit is 25 characters when
        /// p_RsvScreenSize is set and 19 otherwise. For example, a 20-character label gets 9.75pt
        /// on the first layout and 8.25pt on the second.
        /// </summary>
        private void DogFontSize()
        {
            int intJ = label153.Text.Length;
            int intP = label97.Text.Length;
            int intC = label5.Text.Length;
            int intR = label44.Text.Length;
            int intMem = label28.Text.Length;
            int intSi = label35.Text.Length;

            if(p_RsvScreenSize)
            {
                if (intJ < 25)
                {
                    label153.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                else
                {
                    label153.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                if (intP < 25)
                {
                    label97.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                else
                {
                    label97.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                if (intC < 25)
                {
                    label5.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                else
                {
                    label5.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                if (intR < 25)
                {
                    label44.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                else
                {
                    label44.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                if (intMem < 25)
                {
                    label28.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                else
                {
                    label28.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                if (intSi < 25)
                {
                    label35.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                else
                {
                    label35.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
            }
            else
            {
                // On this layout label153 uses 9pt for short text, while the other five labels use
                // 9.75pt.
                if (intJ < 19)
                {
                    label153.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                else
                {
                    label153.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                if (intP < 19)
                {
                    label97.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                else
                {
                    label97.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                if (intC < 19)
                {
                    label5.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                else
                {
                    label5.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                if (intR < 19)
                {
                    label44.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                else
                {
                    label44.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                if (intMem < 19)
                {
                    label28.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                else
                {
                    label28.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                if (intSi < 19)
                {
                    label35.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
                else
                {
                    label35.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                }
            }
        }

        /// <summary>
        /// Highlights the checked radio button with PaleTurquoise and restores the default look
        /// when it is not checked.
        /// </summary>
        private void ChangeRadioButtonColor(RadioButton radioButton)
        {
            if (radioButton.Checked)
            {
                // UseVisualStyleBackColor must be false for a BackColor to be painted; setting it
                // back to true restores the themed look.
                radioButton.UseVisualStyleBackColor = false;
                radioButton.BackColor = Color.PaleTurquoise;
            }
            else
            {
                radioButton.UseVisualStyleBackColor = true;
                radioButton.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Returns every control in the tree under parent, in post-order: children before their
        /// parent and the parent last. A form holding a panel with one button gives [button, panel,
        /// form].
        /// </summary>
        public IEnumerable<Control> GetSelfAndChildrenRecursive(Control parent)
        {
            List<Control> controls = new List<Control>();

            foreach (Control child in parent.Controls)
            {
                controls.AddRange(GetSelfAndChildrenRecursive(child));
            }

            controls.Add(parent);

            return controls;
        }

        /// <summary>
        /// Opens fm_予約補足情報 with the mail address and phone number for this reservation, where
        /// either may be blanked by setting "61013".
        /// </summary>
        private void btnWebYInfo_Click(object sender, EventArgs e)
        {
            // 顧客予約合わせメールアドレスを取得
            string strMail = p_PCMail;

            // 電話番号は予約登録の内容を反映 GetHensuData("61013") P：パソコンメールアドレス T：電話番号
            string strPhon = txtTel.Text;

            // 当日タブレット録音に電話番号を登録した時に提携WEB予約情報は旧電話番号で予約補足情報を再表示する
            DataTable dt = new DataTable();
            List<SqlParameter> lstParam = new List<SqlParameter>();
            StringBuilder sb = new StringBuilder();
            // Ordering by 更新予約コード makes Rows[0] the first recorded phone number for p_RsvCode.
            // When such a row exists, it replaces the number in txtTel.
            sb.Append(" SELECT 電話番号 FROM 予約更新履歴テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード ORDER BY 更新予約コード ");
            lstParam.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), p_RsvCode));
            Utility.SelectSQL(sb, dt, lstParam);
            if (dt.Rows.Count > 0)
            {
                strPhon = dt.Rows[0]["電話番号"].ToString();
            }

            // The P and T checks are independent, so a setting containing both letters clears both
            // values.
            if (!(Global.GetHensuData("61013").IndexOf("P") < 0))
            {
                // Pが含まれている場合、パソコンメールアドレスをクリアしておく
                strMail = "";
            }
            if (!(Global.GetHensuData("61013").IndexOf("T") < 0))
            {
                // Tが含まれている場合、電話番号をクリアしておく
                strPhon = "";
            }

            // The dialog result is not used; the form is opened for display only.
            fm_予約補足情報 frm = new fm_予約補足情報(strMail, strPhon);
            DialogResult dr = frm.ShowDialog();
        }
    }
}
