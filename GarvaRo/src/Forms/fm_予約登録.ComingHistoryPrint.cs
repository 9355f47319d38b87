/*
 * Builds and prints a customer's visit-history receipt from the reservation form, and holds some
 * smaller helpers for that form. The click handler checks the selected customer and reads the
 * receipt layout row and the customer master row. It then appends header fields, remaining course
 * tickets, retail purchases and a set number of recent visits to one StringBuilder, and passes it
 * to DeviceOpen to print on the POS printer. PaddingRight lays out the two-column lines by
 * Shift_JIS byte width, using p_Receipt_Wide and p_Receipt_MaxByte, which the handler sets before
 * any text is built. DigestionCheck colours a button by querying sales lines, txtKana_KeyPress
 * filters kana-field keystrokes, and SetAge fills the age and birthday-mark labels relative to the
 * reservation date.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Data;
using Microsoft.PointOfService;
using Microsoft.VisualBasic;
using System.Text.RegularExpressions;
using C1.Win.C1Input;
using Classes;
using System.Drawing.Printing;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : GarvaRo.Forms.fm_ベース用フォーム
    {
        /// <summary>
        /// The guard clauses return early, but the finally block still restores the cursor and
        /// re-enables the button on every path, including those returns and any exception caught by
        /// the outer catch.
        /// </summary>
        private void btnComingHistoryPrint_Click(object sender, EventArgs e)
        {
            //マウスカーソル：砂時計
            this.Cursor = Cursors.WaitCursor;
            //コントロールを無効化
            btnComingHistoryPrint.Enabled = false;

            // The visible "new customer" label is checked before the customer code, so a new
            // customer gets the information message even when no code has been entered.
            try
            {
                //新規顧客の場合
                if (lblNew.Visible == true)
                {
                    MessageBox.Show("新規顧客は来店履歴が存在しないため印刷が出来ません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //顧客が選択されていない場合
                else if (txtCusCode.Text == "")
                {
                    MessageBox.Show("顧客を選択してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //25 レシートパターンテーブルから設定情報の取得
                StringBuilder sbSQL0 = new StringBuilder();
                // The whole pattern table is read, but later code only looks at Rows[0]. If no row
                // arrives, the first Rows[0] access throws and the outer catch shows the generic
                // receipt error.
                sbSQL0.Append(" select * from レシートパターンテーブル ");
                //レシート印字パターン設定
                DataTable dt_pt_setting = new DataTable();
                try
                {
                    // A failed read is logged together with its SQL text, and the handler then
                    // carries on with whatever the table holds.
                    Utility.SelectSQL(sbSQL0, dt_pt_setting, null);
                }
                catch (System.Exception ex)
                {
                    Utility.ErrLog(ex.ToString());
                    Utility.Log(sbSQL0.ToString(), "SQL", null);
                }
                //顧客マスタから顧客情報を取得する
                StringBuilder SQL = new StringBuilder();
                // The customer row is read by code with NOLOCK. Every later field lookup uses
                // Rows[0] of this result.
                SQL.Append(@"
select
    *
from
    顧客マスタ WITH(NOLOCK)
where
    顧客コード = @顧客コード 
");
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), txtCusCode.Text));
                DataTable dt_cus = new DataTable();
                Utility.SelectSQL(SQL, dt_cus, param);

                //顧客が存在しない場合
                if (dt_cus.Rows.Count == 0)
                {
                    // No row means the code shown on the form is not in this database's customer
                    // master. The message attributes that to a customer registered at another
                    // store.
                    MessageBox.Show("顧客が存在しません。\r\n" +
                        "他店で登録された顧客情報のため来店履歴レシートは印刷できません。",
                        "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    //レシートが印刷できない場合はメッセージ出力
                    if (Global.getdata_managementTable("backup_drv") == "0" && Global.GetHensuData("70004") == "")
                    {
                        MessageBox.Show("レシートが印刷できません。\r\nレシート設定を見直してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                //会員区分
                string memberkbn = "";
                //BEST会員の場合 会員区分に表示する
                if (Global.GetHensuData("90025") == "1" && dt_cus.Rows[0]["BEST会員FLG"].ToString() == "1")
                {
                    memberkbn = "ケータイ会員";
                }

                // 会員期限
                string member_kigen = "";
                if (dt_cus.Rows[0]["会員期限"].ToString() != "")
                {
                    // Only non-empty values are parsed. A value DateTime.Parse cannot read throws
                    // and ends in the outer catch.
                    member_kigen = DateTime.Parse(dt_cus.Rows[0]["会員期限"].ToString()).ToString("yyyy年MM月dd日");
                }

                // 会員区分
                string member_kbn_name = this.lblMemberKbnName.Text;

                // メモ
                string memo = "";
                if (dt_cus.Rows[0]["メモ1"].ToString() != "")
                {
                    memo = dt_cus.Rows[0]["メモ1"].ToString();
                }

                // メッセージ 
                string mes = dt_cus.Rows[0]["メッセージ"].ToString();
                // 「フラグ」管理の場合で、メッセージの中身が空、表示区分が「0」場合は空にする
                if (dt_cus.Rows[0]["メッセージ"].ToString() == "" && dt_cus.Rows[0]["メッセージ表示区分"].ToString() == "0")
                {
                    mes = "";
                }
                //紹介者
                string syoukai_siha = "";
                // The honorific with a full-width space is added only when a referrer exists, so
                // an empty referrer prints as a bare label.
                if (dt_cus.Rows[0]["紹介者"].ToString() != "")
                {
                    syoukai_siha = dt_cus.Rows[0]["紹介者"].ToString() + "　様";
                }

                // Only the parts that are set are appended, each with its own suffix. A customer
                // with month 5 and day 12 but no year gets "5月12日", and one with none of the three
                // gets an empty value.
                StringBuilder birthday = new StringBuilder();
                //誕生年設定時
                if (dt_cus.Rows[0]["誕生年"].ToString() != "")
                {
                    birthday.Append(dt_cus.Rows[0]["誕生年"].ToString() + "年");
                }
                //誕生月設定時
                if (dt_cus.Rows[0]["誕生月"].ToString() != "")
                {
                    birthday.Append(dt_cus.Rows[0]["誕生月"].ToString() + "月");
                }
                //誕生日設定時
                if (dt_cus.Rows[0]["誕生日"].ToString() != "")
                {
                    birthday.Append(dt_cus.Rows[0]["誕生日"].ToString() + "日");
                }

                //主担当者
                string syu_staff_name = "";
                //iniファイルパス取得
                string u08iniPath = Global.g_IniFilePath + "\\Astaff2.ini";
                //iniファイルから使用区分取得
                StringBuilder Long_nickname = new StringBuilder();
                // new StringBuilder() starts with capacity 16, so 16 is the buffer size passed to
                // GetPrivateProfileString. A value of "1" under INIT/RecyptNm selects the
                // short-name lookup in StaffSearch; any other value, or a missing key, selects the
                // other form.
                Utility.GetPrivateProfileString("INIT", "RecyptNm", "", Long_nickname, Long_nickname.Capacity, u08iniPath);
                //略名の場合
                if (Long_nickname.ToString() == "1")
                {
                    // This requires p_StaffList to have at least one entry. If the list is empty,
                    // the indexer throws and the outer catch reports the error.
                    syu_staff_name = Global.StaffSearch(this.p_StaffList[0].Code, true);
                }
                else
                {
                    syu_staff_name = Global.StaffSearch(this.p_StaffList[0].Code, false);
                }

                #region レシート設定判定

                //ESR9200シリーズ
                if (Global.GetHensuData("70004") == "TM-T88VM" || Global.GetHensuData("70004") == "TRST56U" ||
                    Global.GetHensuData("70004") == "TRST58U" || Global.GetHensuData("70004").Contains("TM-m30M"))
                {
                    p_Receipt_Wide = 46;
                    p_Receipt_Line1 = "------------------------------------------------";
                    p_Receipt_Line2 = "――――――――――――――――――――――――";
                    p_Receipt_MaxByte = 52;
                }
                //ESR7200シリーズ
                else
                {
                    p_Receipt_Wide = 42;
                    p_Receipt_Line1 = "------------------------------------------";
                    p_Receipt_Line2 = "―――――――――――――――――――――";
                    p_Receipt_MaxByte = 46;
                }

                // These are "ESC |" sequences that the printer service reads inside PrintNormal
                // text. StrNml and StrNmlMagnification2 hold the same sequence, so each resets the
                // style to normal.
                string StrRight = "\x1b|rA";        //右詰め
                string StrNml = "\x1b|N";           //標準
                string StrCenter = "\x1b|cA";       //中央寄せ
                string StrNmlBold = "\x1b|bC";      //標準太字
                string StrNmlunderline = "\x1b|uC"; //下線
                string StrMagnification2 = "\x1b|2C"; //2倍幅
                string StrNmlMagnification2 = "\x1b|N"; //標準倍率

                #endregion
                //印字用変数
                StringBuilder WriteString = new StringBuilder();

                //顧客コード
                WriteString.Append(PaddingRight(txtCusCode.Text, memberkbn + "\n"));

                // When setting 90087 is "1", the name is only underlined. Otherwise it is also
                // double-width and bold. Both forms end with the reset sequence and a blank line.
                if (Global.GetHensuData("90087") == "1")
                {
                    //顧客名
                    WriteString.Append(StrNml + StrNmlunderline + txtCusName.Text + "　様" + StrNmlMagnification2 + "\n" + "\n");
                }
                else
                {
                    //顧客名
                    WriteString.Append(StrNml + StrNmlunderline + StrMagnification2 + StrNmlBold + txtCusName.Text + "　様" + StrNmlMagnification2 + "\n" + "\n");
                }

                //誕生月日（誕生年も設定されていれば表示する）
                WriteString.Append("誕生日　　　：" + birthday.ToString() + "\n");

                //会員区分・会員期限ともに表示
                if (dt_pt_setting.Rows[0]["会員区分"].ToString() == "1")
                    WriteString.Append("会員区分　　：" + member_kbn_name + "\n");

                if (dt_pt_setting.Rows[0]["会員期限"].ToString() == "1")
                    WriteString.Append("会員期限　　：" + member_kigen + "\n");

                //主担当者名
                if (dt_pt_setting.Rows[0]["担当技術者"].ToString() == "1")
                    WriteString.Append("主担当者  　：" + syu_staff_name + "\n");

                //メモ
                if (dt_pt_setting.Rows[0]["メモ"].ToString() == "1")
                    WriteString.Append("メモ　　　　：" + memo + "\n");
                //メッセージ
                if (dt_pt_setting.Rows[0]["メッセージ"].ToString() == "1")
                    WriteString.Append("メッセージ　：" + mes + "\n");

                //紹介者
                if (dt_pt_setting.Rows[0]["紹介者"].ToString() == "1")
                    WriteString.Append("紹介者　　　：" + syoukai_siha + "\n");
                // A dashed rule closes the header whatever optional lines were printed.
                WriteString.Append(p_Receipt_Line1 + "\n");

                //コース残
                if (dt_pt_setting.Rows[0]["コース残"].ToString() == "1")
                {
                    // The table variable's column widths follow two settings: 90075 makes the
                    // ticket issue number 11 characters instead of 10, and 90084 makes ticket and
                    // pattern codes 5 characters instead of 3. These widths must match the source
                    // columns for the insert below.
                    SQL = new StringBuilder();
                    SQL.Append(@"
declare @チケット選択 table
(
                            ");
                    if (Global.GetHensuData("90075") == "1")
                    {
                        SQL.Append(@"
    チケット発行No varchar(11),
                                ");
                    }
                    else
                    {
                        SQL.Append(@"
    チケット発行No varchar(10),
                                ");
                    }
                    if (Global.GetHensuData("90084") == "1")
                    {
                        SQL.Append(@"
    チケットコード varchar(5),
                                ");
                    }
                    else
                    {
                        SQL.Append(@"
    チケットコード varchar(3),
                                ");
                    }

                    SQL.Append(@"
    チケット名 varchar(16),
                            ");
                    if (Global.GetHensuData("90084") == "1")
                    {
                        SQL.Append(@"
    チケットパターンコード varchar(5),
                                ");
                    }
                    else
                    {
                        SQL.Append(@"
    チケットパターンコード varchar(3),
                                ");
                    }
                    // The first statement collects the tickets bought by this customer through the
                    // ticket sales table. The second groups them by ticket, pattern and expiry,
                    // and keeps only groups where issued minus (collected + refunded) is positive.
                    // For example, 10 joined rows with 3 collection matches and 1 refund match
                    // give 残 = 10 − (3 + 1) = 6. All counts are of joined rows.
                    SQL.Append(@"
    パターン名 varchar(16),
    有効期限 datetime,
    金額 money,
    技術商品コード varchar(5)
)
insert into @チケット選択
(
    チケット発行No,
    チケットコード,
    チケット名,
    チケットパターンコード,
    パターン名,
    有効期限,
    金額,
    技術商品コード
)
select
        kou.チケット発行No,
        kou.チケットコード,
        mas.チケット名,
        kou.チケットパターンコード,
        pat.パターン名,
        kou.有効期限,
        kou.金額,
        masmei.技術商品コード
    from
        (((チケット購入履歴テーブル kou
    left outer join
        チケット売上テーブル uri on
        kou.チケット売上伝票コード = uri.チケット売上伝票コード) 
    left outer join
        チケットマスタ mas on
        kou.チケットコード = mas.チケットコード)
    left outer join
        チケットパターンマスタ pat on
        kou.チケットパターンコード = pat.チケットパターンコード)
    left outer join
        チケットパターンマスタ明細 masmei on
        kou.チケットパターンコード = masmei.チケットパターンコード
    where
        uri.顧客コード = @顧客コード;


select
        cho.チケットコード,
        cho.チケット名,
        count(cho.チケット発行No) as 購入,
        cho.チケットパターンコード,
        cho.パターン名,
        count(cho.チケット発行No)-(count(kai.チケット発行No)+count(re.チケット発行No)) as 残,
        count(kai.チケット発行No) as 回収,
        count(re.チケット発行No) as 返金,
        cho.有効期限
    from
        (@チケット選択 cho
    left outer join
        チケット回収履歴テーブル kai on
        cho.チケット発行No = kai.チケット発行No)
    left outer join
        チケット返金履歴テーブル re on
        cho.チケット発行No = re.チケット発行No
    group by
        cho.チケットコード,
        cho.チケット名,
        cho.チケットパターンコード,
        cho.パターン名,
        cho.有効期限
    having
        count(cho.チケット発行No) - (count(kai.チケット発行No)+count(re.チケット発行No)) > 0
                            ");

                    // A new list and a new parameter are built for each query instead of reusing
                    // the earlier list.
                    param = new List<SqlParameter>();
                    param.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), txtCusCode.Text));
                    DataTable dt_zan = new DataTable();
                    Utility.SelectSQL(SQL, dt_zan, param);

                    //データを表示する
                    if (dt_zan.Rows.Count > 0)
                    {
                        WriteString.Append("【コース残】\n");
                        for (int zan = 0; zan < dt_zan.Rows.Count; zan++)
                        {
                            // A one-digit balance gets an extra space so one- and two-digit counts
                            // line up; each entry is printed on its own line after the ticket name.
                            if (dt_zan.Rows[zan]["残"].ToString().Length == 1)
                                WriteString.Append(PaddingRight(dt_zan.Rows[zan]["チケット名"].ToString(), "残  " + dt_zan.Rows[zan]["残"].ToString() + "回\n"));
                            else
                                WriteString.Append(PaddingRight(dt_zan.Rows[zan]["チケット名"].ToString(), "残 " + dt_zan.Rows[zan]["残"].ToString() + "回\n"));
                        }
                    }
                }

                //店販履歴
                if (dt_pt_setting.Rows[0]["店販履歴"].ToString() == "1")
                {
                    // BeforeDate holds the date text printed on the previous row. A row with the
                    // same date as that text gets ten spaces, the width of yyyy/MM/dd, instead of
                    // a repeated date.
                    string BeforeDate = "";

                    SQL = new StringBuilder();
                    // This selects sales lines whose item code's first two characters compare as
                    // text at or above '20', and skips sales with a non-null お直しFLG. Newest sales
                    // come first. 金額 is the main-staff share plus the detail-staff share plus
                    // consumption tax.
                    SQL.Append(@"
select
        uri.売上日 as 売上日,
        mei.伝票コード as 伝票,
        tec.技術商品名,
        mei.数量,
        mei.単価,
        mei.主技術者分配額 + mei.明細者分配額 + mei.消費税 as 金額,
        mei.値引額,
        mei.税区分
    from
        (売上明細テーブル mei 
    left outer join
        売上テーブル uri on
        mei.伝票コード = uri.伝票コード)
    left outer join 
        技術商品マスタ tec on
        mei.技術商品コード = tec.技術商品コード
    where
        uri.お直しFLG is null and
        uri.顧客コード = @顧客コード and
        left([mei].[技術商品コード], 2) >= '20' 
    order by
        uri.売上日 desc
                            ");
                    DataTable dt_syo = new DataTable();
                    param = new List<SqlParameter>();
                    param.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), txtCusCode.Text));
                    //指定したテーブルにデータを表示する
                    Utility.SelectSQL(SQL, dt_syo, param);
                    //指定したテーブルにデータが存在している時
                    if (dt_syo.Rows.Count > 0)
                    {
                        WriteString.Append("【店販履歴】\n");
                        for (int syo = 0; syo < dt_syo.Rows.Count; syo++)
                        {
                            // Rows are ordered by sale date descending, so lines from the same day
                            // are next to each other. The date is normalised to yyyy/MM/dd before
                            // comparing, so different times on one day still count as the same
                            // date.
                            if (BeforeDate != DateTime.Parse(dt_syo.Rows[syo]["売上日"].ToString()).ToString("yyyy/MM/dd"))
                                BeforeDate = DateTime.Parse(dt_syo.Rows[syo]["売上日"].ToString()).ToString("yyyy/MM/dd");
                            else
                                BeforeDate = "          ";
                            // A quantity of 1 or 0 prints the line amount in current-culture
                            // currency format. Otherwise the unit price is amount ÷ quantity: an
                            // amount of 3000 with quantity 3 prints "3x" followed by 1000 in
                            // currency form.
                            if (dt_syo.Rows[syo]["数量"].ToString() == "1" || dt_syo.Rows[syo]["数量"].ToString() == "0")
                            {
                                WriteString.Append(PaddingRight(BeforeDate + " " + dt_syo.Rows[syo]["技術商品名"].ToString(), double.Parse(dt_syo.Rows[syo]["金額"].ToString()).ToString("C") + "\n"));
                            }
                            else
                            {
                                StringBuilder sb_tanka = new StringBuilder();
                                // The quotient goes through StringBuilder.Append(double) and is
                                // parsed back before currency formatting.
                                sb_tanka.Append(double.Parse(dt_syo.Rows[syo]["金額"].ToString()) / double.Parse(dt_syo.Rows[syo]["数量"].ToString()));
                                WriteString.Append(PaddingRight(BeforeDate + " " + dt_syo.Rows[syo]["技術商品名"].ToString(), dt_syo.Rows[syo]["数量"].ToString() + "x" + double.Parse(sb_tanka.ToString()).ToString("C") + "\n"));
                            }
                        }
                        WriteString.Append(p_Receipt_Line1 + "\n");
                    }
                }

                //来店履歴
                if (dt_pt_setting.Rows[0]["履歴"].ToString() != "" && dt_pt_setting.Rows[0]["履歴"].ToString() != "0")
                {
                    StringBuilder mei_syu_staff_name = new StringBuilder();
                    Utility.GetPrivateProfileString("INIT", "RecyptSet", "", mei_syu_staff_name, mei_syu_staff_name.Capacity, u08iniPath);

                    //売上テーブルから顧客コードを参照する
                    SQL = new StringBuilder();
                    // All of the customer's sales are read newest slip code first. Only the slip
                    // codes are used, to drive the per-visit query below.
                    SQL.Append(@"
select
        *
    from
        売上テーブル
    where
        顧客コード = @顧客コード
    order by
        伝票コード desc
                                ");
                    DataTable dt_entry = new DataTable();
                    param = new List<SqlParameter>();
                    param.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), txtCusCode.Text));
                    //指定したテーブルにデータを表示する
                    Utility.SelectSQL(SQL, dt_entry, param);
                    if (dt_entry.Rows.Count > 0)
                    {
                        int count;
                        //来店履歴が設定数よりも多い場合
                        if (dt_entry.Rows.Count >= int.Parse(dt_pt_setting.Rows[0]["履歴"].ToString()))
                            count = int.Parse(dt_pt_setting.Rows[0]["履歴"].ToString());
                        //来店履歴がレシート設定個数より少ない場合
                        else
                            count = dt_entry.Rows.Count;
                        for (int entry = 0; entry < count; entry++)
                        {
                            SQL = new StringBuilder();
                            // This runs once per slip. It reads the slip's lines in line-number
                            // order, excludes item code '89999', and joins the staff master twice:
                            // once for the main staff member and once for each line's staff
                            // member.
                            SQL.Append(@"
select
        uri.売上日 as 来店日,
        mei.伝票コード as コード,
        uri.売上曜日 as 曜日,
        staff.従業者名 as 主担当者,
        staff.従業者コード,
        uri.指名区分 as 指名,
        tec.技術商品名,
        mei.数量,
        mei.主技術者分配額 + mei.明細者分配額 + mei.消費税 as 金額,
        mei.単価,
        mei.値引額,
        staff1.呼名 as 明細担当者,
        mei.明細指名区分 as 明細区分
    from
        (((売上明細テーブル mei 
    left outer join
        売上テーブル uri on
        mei.伝票コード = uri.伝票コード)
    left outer join
        技術商品マスタ tec on
        mei.技術商品コード = tec.技術商品コード)
    left outer join 
        従業者マスタ staff on
        uri.主担当者コード = staff.従業者コード)
    left outer join
        従業者マスタ staff1 on
        mei.明細担当者コード = staff1.従業者コード
    where
        uri.顧客コード = @顧客コード and
        mei.伝票コード = @伝票コード and
        mei.技術商品コード <> '89999' 
    order by
        mei.伝票コード desc, mei.行No
                                        ");
                            DataTable dt_mei_entry = new DataTable();
                            param = new List<SqlParameter>();
                            param.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), txtCusCode.Text));
                            param.Add(Utility.SqlParameterCreate(new SqlParameter("伝票コード", SqlDbType.VarChar), dt_entry.Rows[entry]["伝票コード"].ToString()));
                            Utility.SelectSQL(SQL, dt_mei_entry, param);
                            // A slip with no lines left after the filter prints nothing but still
                            // uses one of the count slots. The heading number follows the slip
                            // index.
                            if (dt_mei_entry.Rows.Count > 0)
                            {
                                //来店日
                                string raiten_bi = "";
                                DateTime dtdate;
                                // TryParse leaves the visit date blank instead of throwing when
                                // the value cannot be read.
                                if (DateTime.TryParse(dt_mei_entry.Rows[0]["来店日"].ToString(), out dtdate))
                                {
                                    raiten_bi = dtdate.ToString("yyyy/MM/dd");
                                }
                                //来店曜日
                                string raiten_youbi = "";
                                // Values "1" to "6" map to Sunday through Friday. Every other
                                // value, including empty or null, prints as Saturday.
                                switch (dt_mei_entry.Rows[0]["曜日"].ToString())
                                {
                                    case "1":
                                        raiten_youbi = "(日)";
                                        break;
                                    case "2":
                                        raiten_youbi = "(月)";
                                        break;
                                    case "3":
                                        raiten_youbi = "(火)";
                                        break;
                                    case "4":
                                        raiten_youbi = "(水)";
                                        break;
                                    case "5":
                                        raiten_youbi = "(木)";
                                        break;
                                    case "6":
                                        raiten_youbi = "(金)";
                                        break;
                                    default:
                                        raiten_youbi = "(土)";
                                        break;
                                }

                                //主指名あり/なし
                                string syu_sasin_check = "";
                                // Only "1" counts as nominated. Any other value, including null,
                                // prints "指名なし".
                                if (dt_mei_entry.Rows[0]["指名"].ToString() == "1")
                                    syu_sasin_check = "指名あり";
                                else
                                    syu_sasin_check = "指名なし";
                                //主担当者名
                                string mei_entry_syu_staff_name = "";
                                //iniファイルから使用区分取得
                                StringBuilder Syu_nickname = new StringBuilder();
                                // The INIT/RecyptNm key is read again for each visit, with the
                                // same 16-character buffer and the same meaning as the header's
                                // main-staff lookup.
                                Utility.GetPrivateProfileString("INIT", "RecyptNm", "", Syu_nickname, Syu_nickname.Capacity, u08iniPath);
                                //略名の場合
                                if (Syu_nickname.ToString() == "1")
                                {
                                    mei_entry_syu_staff_name = Global.StaffSearch(dt_mei_entry.Rows[0]["従業者コード"].ToString(), true);
                                }
                                else
                                {
                                    mei_entry_syu_staff_name = Global.StaffSearch(dt_mei_entry.Rows[0]["従業者コード"].ToString(), false);
                                }

                                WriteString.Append(StrNml + string.Format("【来店履歴{0}】\n", (entry + 1).ToString()));
                                WriteString.Append("来店日　　　:" + raiten_bi + raiten_youbi + "\n");
                                WriteString.Append("主担当者　　:" + mei_entry_syu_staff_name + "　　" + syu_sasin_check + "\n");
                                // tan_ka is the right-hand price text, tan_ka_kei is the current
                                // line's total, and tan_ka_kei1 is the running total for this
                                // visit. For quantity 2 with amount 5000, the unit price is 2500,
                                // the text is "2x" plus 2500 in currency form, and 5000 is added
                                // to the total.
                                string tan_ka = "";
                                double tan_ka_kei;
                                double tan_ka_kei1 = 0;
                                for (int tan = 0; tan < dt_mei_entry.Rows.Count; tan++)
                                {

                                    if (dt_mei_entry.Rows[tan]["数量"].ToString() == "1" || dt_mei_entry.Rows[tan]["数量"].ToString() == "0")
                                    {
                                        tan_ka = double.Parse(dt_mei_entry.Rows[tan]["金額"].ToString()).ToString("C");
                                        tan_ka_kei = double.Parse(dt_mei_entry.Rows[tan]["金額"].ToString());
                                    }
                                    else
                                    {
                                        // The unit price is turned into text with default double
                                        // formatting and parsed back twice. The line total is
                                        // therefore rebuilt as quantity × unit price rather than
                                        // taken from the amount directly.
                                        tan_ka = (double.Parse(dt_mei_entry.Rows[tan]["金額"].ToString()) / double.Parse(dt_mei_entry.Rows[tan]["数量"].ToString())).ToString();
                                        tan_ka_kei = double.Parse(dt_mei_entry.Rows[tan]["数量"].ToString()) * double.Parse(tan_ka);
                                        tan_ka = dt_mei_entry.Rows[tan]["数量"].ToString() + "x" + double.Parse(tan_ka).ToString("C");
                                    }
                                    string syu_sasin = "";
                                    if (dt_mei_entry.Rows[tan]["明細区分"].ToString() == "1")
                                        syu_sasin = "指";
                                    else
                                        syu_sasin = "　";
                                    string mei_syu_staff = "";
                                    // Staff names longer than three characters are cut to their
                                    // first three characters. The limit is in characters, not
                                    // Shift_JIS bytes.
                                    if (dt_mei_entry.Rows[tan]["明細担当者"].ToString().Length > 3)
                                    {
                                        mei_syu_staff = dt_mei_entry.Rows[tan]["明細担当者"].ToString().Substring(0, 3);
                                    }
                                    else
                                    {
                                        mei_syu_staff = dt_mei_entry.Rows[tan]["明細担当者"].ToString();
                                    }
                                    tan_ka_kei1 = tan_ka_kei + tan_ka_kei1;
                                    // The item name is padded on the left, and the price, staff
                                    // name and nomination marker form the right-hand text.
                                    WriteString.Append(PaddingRight(dt_mei_entry.Rows[tan]["技術商品名"].ToString(), tan_ka + "　" + mei_syu_staff + "　" + syu_sasin + "\n"));
                                }
                                string tan_ka_1 = tan_ka_kei1.ToString("C");
                                // With an empty left side, PaddingRight right-aligns the visit
                                // total.
                                WriteString.Append(PaddingRight("", "金額計 " + tan_ka_1 + "\n"));
                                WriteString.Append(StrNml + p_Receipt_Line1 + "\n");
                            }
                        }
                    }
                }

                //メモ欄
                WriteString.Append(StrNml + "【メモ】\n\n" +
                p_Receipt_Line2 + "\n" +
                p_Receipt_Line2 + "\n"
                );

                #region 印字処理

                //POS共有ライブラリを用いて印字を行う
                DeviceOpen(Global.GetHensuData("70004"), WriteString);

                #endregion
            }
            catch (System.Exception ex)
            {
                // Query, parsing and indexing failures from anywhere above end here, with one
                // generic message and the exception logged.
                MessageBox.Show("レシートが使用できません。\r\nA'staff2を再起動してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Utility.ErrLog(ex.ToString());
            }
            finally
            {
                //マウスカーソル通常に戻す
                this.Cursor = Cursors.Default;

                //コントロールを有効化
                btnComingHistoryPrint.Enabled = true;
            }
        }

        /// <summary>
        /// 引数の文字列の後ろをスペースで埋める
        /// </summary>
        /// <param name="left,right"></param>
        /// <returns></returns>
        private string PaddingRight(string left, string right)
        {
            //Shift-JISの文字数換算問題対応
            System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");

            // PadRight counts characters while the layout counts Shift_JIS bytes. A trial pad is
            // measured and then corrected by the difference. As long as no width goes negative,
            // the result is always p_Receipt_MaxByte − 3 bytes including right's newline. Example
            // (42/46): left "ABC", right "残 5回\n" (7 bytes). The trial pad to 38 gives 45 bytes,
            // so count = 1 and left is padded to 36; total 43 bytes. Left "あいう" gives 48 bytes, so
            // count = −2 and left is padded to 33 characters (36 bytes); total 43 again.
            string strLeft = "";

            //印字調整
            if (sjisEnc.GetByteCount(right + left.PadRight(p_Receipt_Wide - sjisEnc.GetByteCount(right) + 3)) != p_Receipt_MaxByte)
            {
                //文字列
                int count = p_Receipt_MaxByte - sjisEnc.GetByteCount(right + left.PadRight(p_Receipt_Wide - sjisEnc.GetByteCount(right) + 3));
                // PadRight never cuts text, so a left side already wider than the target keeps its
                // length and the line grows. A negative target width throws
                // ArgumentOutOfRangeException.
                strLeft = left.PadRight(p_Receipt_Wide - sjisEnc.GetByteCount(right) + count);
            }
            else
            {
                // This branch is taken when the trial pad already hits the byte target exactly,
                // which happens when left has exactly MaxByte − Wide − 3 more bytes than
                // characters.
                strLeft = left.PadRight(p_Receipt_Wide - sjisEnc.GetByteCount(right));
            }

            StringBuilder rec = new StringBuilder();
            rec.Append(strLeft + right);
            return (rec.ToString());
        }

        /// <summary>
        /// POS共有ライブラリを用いて印字を行う関数
        /// </summary>
        private void DeviceOpen(string deviceName, StringBuilder WriteString)
        {
            // The steps must run in this order: list the devices, create the one whose service
            // object name matches, Open, Claim, enable, then print inside a transaction. Receipt
            // data is buffered between TransactionPrint(Transaction) and TransactionPrint(Normal)
            // and sent as one unit. A trailing escape sequence follows the body. Each step has its
            // own catch that logs and calls Close. Any exception that escapes those catches
            // reaches the outer catch, which shows the reconnect message.
            try
            {
                //以下、初期設定

                //プリンタを作る
                PosPrinter posPrinter = null;
                PosExplorer posExplorer = new PosExplorer();
                DeviceCollection posPrinterCollection = null;
                //デバイスの接続
                try
                {
                    // Only OPOS devices and devices at compatibility level 1 are listed.
                    posPrinterCollection = posExplorer.GetDevices(DeviceType.PosPrinter, DeviceCompatibilities.OposAndCompatibilityLevel1);
                }
                catch (Exception ex)
                {
                    Utility.ErrLog(ex.ToString());
                    posPrinter.Close();
                }
                //プリンタの確認
                try
                {
                    // Every entry is compared, so if several match, the last one is used. If none
                    // match, posPrinter stays null for the steps below.
                    foreach (DeviceInfo deviceInfo in posPrinterCollection)
                    {
                        //プリンタ名で比較
                        if (deviceInfo.ServiceObjectName == deviceName)
                            posPrinter = (PosPrinter)posExplorer.CreateInstance(deviceInfo);
                    }
                }
                catch (Exception ex)
                {
                    Utility.ErrLog(ex.ToString());
                    posPrinter.Close();
                }
                //プリンタのオープン
                try
                {
                    posPrinter.Open();
                }
                catch (Exception ex)
                {
                    Utility.ErrLog(ex.ToString());
                    posPrinter.Close();
                }
                //デバイスと排他的に接続する
                try
                {
                    // Claim waits up to 1000 milliseconds for exclusive access before failing.
                    posPrinter.Claim(1000);
                }
                catch (Exception)
                {
                    posPrinter.Close();
                }
                //デバイスの制御を有効にする
                try
                {
                    posPrinter.DeviceEnabled = true;
                }
                catch (Exception ex)
                {
                    Utility.ErrLog(ex.ToString());
                    posPrinter.Close();
                }

                //以下、印字処理

                #region レシート印字

                try
                {
                    //高品位印字を行う場合（スムージング）
                    posPrinter.RecLetterQuality = true;
                    //印時が終わるまで次のコードを受け付けない
                    posPrinter.AsyncMode = false;
                    //トランザクション印字を開始する
                    posPrinter.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Transaction);
                    //電源投入前の印刷データを削除
                    posPrinter.ClearOutput();
                    //レシートへの印刷データ送信
                    posPrinter.PrintNormal(PrinterStation.Receipt, WriteString.ToString());
                    //レシートへの印刷データ送信(最後に追加)
                    posPrinter.PrintNormal(PrinterStation.Receipt, "\x1b|fP");
                    //トランザクション印字を終了する
                    posPrinter.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Normal);
                    //プリンタを閉じる
                    posPrinter.Close();
                }
                catch (Exception ex)
                {
                    Utility.ErrLog(ex.ToString());
                    posPrinter.Close();
                }

                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show("レシートが使用できません。\r\n" +
                        "レシートプリンタの接続を確認し電源を入れ直した後、A'staff2を再起動してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Utility.ErrLog(ex.ToString());

            }
        }

        /// <summary>
        /// 消化日数チェック
        /// </summary>
        /// <param name="cuscode"></param>
        private void DigestionCheck(string cuscode)
        {
            // This selects the customer's retail sales lines (店販商品区分 '1', quantity above zero)
            // that have no consumption-confirmation date. Because the final condition requires
            // that date to be null, a line qualifies through 消化区分 = '1'. 経過日数 and the other
            // columns are filled, but only the row count is used here.
            StringBuilder SQL = new StringBuilder();
            List<SqlParameter> paramList = new List<SqlParameter>();

            //コース情報の取得
            SQL.Append(@"
declare @消化日数 table
(
        [売上日] datetime,
        [技術商品コード] varchar(30),
        [商品名] varchar(60),
        [消化日数] int,
        [経過日数] int,
        [消化確認日] datetime,
        [数量] int,
        [行No] int
)
insert into @消化日数
(
        売上日,
        技術商品コード,
        商品名,
        消化日数,
        経過日数,
        消化確認日,
        数量,
        行No
)
select
        uri.売上日,
        mei.技術商品コード,
        case when isnull(tec.技術商品名正式名称, '') <> '' then tec.技術商品名正式名称 else tec.技術商品名 end as 商品名,
        tec.消化日数,
        datediff(day, uri.売上日, getdate()) as 経過日数,
        mei.消化確認日,
        mei.数量,
        mei.行No
    from
        (売上テーブル uri with(nolock)
    left join
        売上明細テーブル mei with(nolock) on
        uri.伝票コード = mei.伝票コード)
    left join
        技術商品マスタ tec with(nolock) on
        mei.技術商品コード = tec.技術商品コード
    where 
        (        
        --datediff(day, uri.売上日, getdate()) > 0 and
        uri.顧客コード = @顧客コード and
        tec.店販商品区分 = '1' and
        mei.数量 > 0
        )
        and
        (
        tec.消化区分 = '1'or
        mei.消化確認日 is not null
        )
        and
        mei.消化確認日 is null
    order by
        uri.売上日 desc,
        mei.技術商品コード asc;
                        
select
        *
    from
        @消化日数
                        ");
            // cuscode is bound as a VarChar parameter.
            paramList.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), cuscode));

            DataTable dt = new DataTable();
            Utility.SelectSQL(SQL, dt, paramList);

            // The colour is reset to black first, so a red state from an earlier customer does not
            // stay. Any qualifying row turns it red.
            btnUsedCheck.ForeColor = Color.Black;
            if (dt.Rows.Count > 0)
                btnUsedCheck.ForeColor = Color.Red;
        }

        /// <summary>
        /// カナ用：英数字とカタカナ、スペースのみ入力可にする
        /// </summary>
        private void txtKana_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace and three other control characters pass through unchanged, so editing keys
            // keep working.
            String strMae = e.KeyChar.ToString();

            // 制御文字は認める
            if (strMae == "\b" || strMae == "\x3" || strMae == "\x16" || strMae == "\x18") return;

            // Hiragana become katakana and full-width characters become half-width. A voiced kana
            // may become two characters, a base kana plus a sound mark.
            strMae = Strings.StrConv(strMae, VbStrConv.Narrow | VbStrConv.Katakana, 0);

            //濁点・半濁点をここで許可。
            if (strMae.Contains("ﾞ") || strMae.Contains("ﾟ")) return;
            // Everything except half-width letters, digits, half-width katakana (including small
            // forms, ｦ and the long-vowel mark), sound marks and the ASCII space is removed.
            var r = new Regex("[^a-zA-Z0-9ｱ-ﾝｧ-ｯｦｰﾞﾟ ]");

            strMae = r.Replace(strMae, "");

            if (strMae != "")
            {
                // The typed key is replaced by its converted form. char.Parse throws unless
                // exactly one character remains.
                e.KeyChar = char.Parse(strMae);
            }
            else
            {
                // Marking the event handled drops any key that the filter reduced to nothing.
                e.Handled = true;
            }
        }

        // 年齢と誕生日マークのセット
        private void SetAge()
        {
            // Age is shown only when year, month and day are all positive. Month or day text that
            // TryParse cannot read leaves 0, which skips the age and cannot match any month in the
            // mark checks below.
            int yyyy = 0;
            int m = 0;
            int d = 0;
            // コンボボックスの数値型取得
            yyyy = CountYear();
            Int32.TryParse(this.cmbBirthMonth.Text, out m);
            Int32.TryParse(this.cmbBirthDay.Text, out d);

            // p_RsvDate must parse as a date, otherwise DateTime.Parse throws. Age and the
            // birthday mark are both measured against this reservation date, not today.
            DateTime dt = DateTime.Parse(this.p_RsvDate);
            if (yyyy > 0 && m > 0 && d > 0)
            {
                int age = dt.Year - yyyy;
                // This subtracts one year if the birthday has not yet come in the reservation
                // year. With year difference 30, birth month 8 day 20, and a reservation on month
                // 8 day 19, the age shown is 29.
                if (dt.Month < m || (dt.Month == m && dt.Day < d))
                    --age;
                this.lblAge.Text = age.ToString() + "才";
            }

            // The mark uses only month and day, so it appears even without a birth year. The
            // checks run from the narrowest match to the widest: same day, then same month, then
            // next month.
            if (m == dt.Month && d == dt.Day)
            {
                this.lblBirthdayMark.Text = "当日";
                this.lblBirthdayMark.BackColor = System.Drawing.Color.HotPink;
                this.lblBirthdayMark.Visible = true;
            }
            else if (m == dt.Month)
            {
                this.lblBirthdayMark.Text = "当月";
                this.lblBirthdayMark.BackColor = System.Drawing.Color.DarkOrange;
                this.lblBirthdayMark.Visible = true;
            }
            else if (m == dt.Month % 12 + 1)
            {
                this.lblBirthdayMark.Text = "翌月";
                this.lblBirthdayMark.BackColor = System.Drawing.Color.DodgerBlue;
                this.lblBirthdayMark.Visible = true;
            }
            else
            {
                this.lblBirthdayMark.Visible = false;
            }

        }

    }
}
