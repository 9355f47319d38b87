/*
 * Copies one reservation row into 予約キャンセルテーブル, and separately stamps reservations in 予約テーブル as
 * taken, both through parameterised SQL sent by Utility. Insert予約キャンセルテーブル first asks which
 * optional columns the cancellation table has. It then extends the column list and the VALUES list
 * from the same flags in the same order, so the two lists stay aligned position by position.
 * Parameters are bound by name, so the order they are added in does not have to follow the SQL
 * text. Update予約テーブル_Web writes GETDATE() and this machine's name into reservations of the current
 * shop that nobody has taken yet.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GarvaRo.Classes;
using GarvaRo.method;
using System.Collections.Generic;
using GarvaRo.Forms;
using C1.Win.C1Chart;
using System.Data.SqlClient;
using System.Text;

namespace GarvaRo.UserControls
{
    public partial class uc_ベース用
    {
        // 予約キャンセルテーブルに登録
        protected void Insert予約キャンセルテーブル(DataRow dt, string strRsvCodeNew, string strCancelDate, string strCancelTime, string strCancelComment)
        {
            // Each flag is worked out once and then read three times: to extend the column list,
            // to extend VALUES, and to decide which parameters to add. A column the database lacks
            // is left out of the statement entirely, so the INSERT does not fail with an
            // invalid-column error.
            bool p_ClmChk_予約キャンセルテーブル_性別 = Global.ColumnChk("予約キャンセルテーブル", "性別");
            bool p_ClmChk_予約キャンセルテーブル_asmobi会員登録FLG = Global.ColumnChk("予約キャンセルテーブル", "asmobi会員登録FLG");
            bool p_ClmChk_予約キャンセルテーブル_予約施術 = Global.ColumnChk("予約キャンセルテーブル", "予約施術");
            // WEB予約区分 is checked through ColumnChkWeb, while the other four use ColumnChk. The SQL
            // below names the column Web予約区分, and the parameter added for it has that same name.
            bool p_ClmChk_予約キャンセルテーブル_WEB予約区分 = Global.ColumnChkWeb("予約キャンセルテーブル", "WEB予約区分");
            bool p_ClmChk_予約キャンセルテーブル_家族情報 = Global.ColumnChk("予約キャンセルテーブル", "家族情報");

            // Every value reaches the database through this list of named parameters. Only fixed
            // text goes into stringBuilderSQL, so quotes or line breaks in customer data cannot
            // change the statement.
            List<SqlParameter> selectParameterList = new List<SqlParameter>();
            StringBuilder stringBuilderSQL = new StringBuilder();

            // 予約キャンセルテーブル登録
            stringBuilderSQL.Append(
                @"
INSERT INTO
	予約キャンセルテーブル
(
	予約コード,
	顧客コード,
	顧客名,
	予約日,
	予約時間,
	受付日,
	受付時間,
	来店時間,
	開始時間,
	終了時間,
	技術コード,
	技術者コード,
	受付者コード,
	新規区分,
	指名区分,
	予約区分,
	店舗コード,
	技術合計,
	商品合計,
	マス目,
	カナ名,
	電話番号,
	仮売上_FLG,
	予約時間_sub,
	技術コード_sub,
	技術者コード_sub,
	マス目_sub,
	来店動機,
	お直しFLG,
	メモ,
	予約分数,
	椅子コード,
	予約分数_sub,
	椅子コード_sub,
	予約時間_sub2,
	技術コード_sub2,
	技術者コード_sub2,
	マス目_sub2,
	予約分数_sub2,
	椅子コード_sub2,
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
    WEB削除FLG,
	グループ,
");
            // 性別がテーブルにある場合
            if (p_ClmChk_予約キャンセルテーブル_性別)
                stringBuilderSQL.Append(" 性別, ");
            // asmobi会員登録FLGがテーブルにある場合
            if (p_ClmChk_予約キャンセルテーブル_asmobi会員登録FLG)
                stringBuilderSQL.Append(" asmobi会員登録FLG, ");
            // 予約施術がテーブルにある場合
            if (p_ClmChk_予約キャンセルテーブル_予約施術)
                stringBuilderSQL.Append(" 予約施術, ");
            // Web予約区分がテーブルにある場合
            if (p_ClmChk_予約キャンセルテーブル_WEB予約区分)
                stringBuilderSQL.Append(" Web予約区分, ");
            // 家族情報がテーブルにある場合
            if (p_ClmChk_予約キャンセルテーブル_家族情報)
            {
                // 家族情報 and its five _sub slots always travel together. One flag adds all six
                // column names here, and the same flag later adds six placeholders and six
                // parameters, so a table with only some of these columns is not supported by this
                // code.
                stringBuilderSQL.Append(@"
	家族情報,
	家族情報_sub,
    家族情報_sub2,
    家族情報_sub3,
    家族情報_sub4,
    家族情報_sub5,
");
            }
            // キャンセルコメントがテーブルにある場合
            if (p_ClmChk_予約キャンセルテーブル_キャンセルコメント) stringBuilderSQL.Append(" キャンセルコメント, ");
            // The キャンセルコメント flag is the only one this method does not compute at the top; it is
            // read as it stands when the method runs. キャンセル日 and キャンセル時間 close the column list
            // without a trailing comma, so every optional column has to be appended before this
            // point.
            stringBuilderSQL.Append(
                @"
    キャンセル日,
	キャンセル時間
)
VALUES
(
	@予約コード,
	@顧客コード,
	@顧客名,
	@予約日,
	@予約時間,
	@受付日,
	@受付時間,
	@来店時間,
	@開始時間,
	@終了時間,
	@技術コード,
	@技術者コード,
	@受付者コード,
	@新規区分,
	@指名区分,
	@予約区分,
	@店舗コード,
	@技術合計,
	@商品合計,
	@マス目,
	@カナ名,
	@電話番号,
	@仮売上_FLG,
	@予約時間_sub,
	@技術コード_sub,
	@技術者コード_sub,
	@マス目_sub,
	@来店動機,
	@お直しFLG,
	@メモ,
	@予約分数,
	@椅子コード,
	@予約分数_sub,
	@椅子コード_sub,
	@予約時間_sub2,
	@技術コード_sub2,
	@技術者コード_sub2,
	@マス目_sub2,
	@予約分数_sub2,
	@椅子コード_sub2,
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
    @WEB削除FLG,
	@グループ,
");
            // 性別がテーブルにある場合
            if (p_ClmChk_予約キャンセルテーブル_性別)
                stringBuilderSQL.Append(" @性別, ");
            // asmobi会員登録FLGがテーブルにある場合
            if (p_ClmChk_予約キャンセルテーブル_asmobi会員登録FLG)
                stringBuilderSQL.Append(" @asmobi会員登録FLG, ");
            // 予約施術がテーブルにある場合
            if (p_ClmChk_予約キャンセルテーブル_予約施術)
                stringBuilderSQL.Append(" @予約施術, ");
            // Web予約区分がテーブルにある場合
            if (p_ClmChk_予約キャンセルテーブル_WEB予約区分)
                stringBuilderSQL.Append(" @Web予約区分, ");
            // 家族情報がテーブルにある場合
            if (p_ClmChk_予約キャンセルテーブル_家族情報)
            {
                // The placeholder blocks repeat the column blocks in exactly the same order under
                // the same flags. Adding a name to one list without adding it to the other at the
                // same position makes the counts differ and the INSERT fails, or silently shifts
                // values into the wrong columns.
                stringBuilderSQL.Append(@"
    @家族情報,
	@家族情報_sub,
    @家族情報_sub2,
    @家族情報_sub3,
    @家族情報_sub4,
    @家族情報_sub5,
");
            }
            // キャンセルコメントがテーブルにある場合
            if (p_ClmChk_予約キャンセルテーブル_キャンセルコメント) stringBuilderSQL.Append(" @キャンセルコメント, ");

            // The statement has no existence check. Calling this method twice for the same new
            // code attempts two inserts, and this method does nothing to stop the second one.
            stringBuilderSQL.Append(
                @"
    @キャンセル日,
	@キャンセル時間
)
");

            // The new code strRsvCodeNew is stored, not dt["予約コード"], so the cancellation row can
            // carry a code different from the reservation it was copied from.
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", System.Data.SqlDbType.Char), strRsvCodeNew));
            // Each dt[...] read throws ArgumentException if the source row has no column of that
            // name. The caller's row must therefore carry every column read below, and the
            // optional ones only when their flag is set. A DBNull field becomes "" through
            // ToString() before DbNullChk sees it.
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["顧客コード"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("顧客名", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["顧客名"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("予約日", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["予約日"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["予約時間"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("受付日", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["受付日"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("受付時間", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["受付時間"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("来店時間", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["来店時間"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("開始時間", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["開始時間"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("終了時間", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["終了時間"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["技術コード"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["技術者コード"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("受付者コード", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["受付者コード"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("新規区分", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["新規区分"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["指名区分"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("予約区分", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["予約区分"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["店舗コード"].ToString())));
            // The two totals are the only values bound as Money, and they pass through NullChk0
            // instead of DbNullChk. Every other copied field, times and minute counts included, is
            // bound as Char from its ToString() text.
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("技術合計", System.Data.SqlDbType.Money), Utility.NullChk0(dt["技術合計"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("商品合計", System.Data.SqlDbType.Money), Utility.NullChk0(dt["商品合計"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("マス目", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["マス目"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("カナ名", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["カナ名"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["電話番号"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("仮売上_FLG", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["仮売上_FLG"].ToString())));
            // The sub slots run _sub, then _sub2 to _sub5. Each one copies time, technique code,
            // staff code, マス目, minutes, chair and 指名区分, although the first slot's fields are not
            // listed together here. Binding by name makes this scattered order harmless.
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["予約時間_sub"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["技術コード_sub"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["技術者コード_sub"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["マス目_sub"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("来店動機", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["来店動機"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("お直しFLG", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["お直しFLG"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("メモ", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["メモ"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["予約分数"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["椅子コード"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["予約分数_sub"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["椅子コード_sub"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub2", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["予約時間_sub2"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub2", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["技術コード_sub2"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub2", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["技術者コード_sub2"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub2", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["マス目_sub2"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub2", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["予約分数_sub2"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub2", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["椅子コード_sub2"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分_sub", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["指名区分_sub"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分_sub2", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["指名区分_sub2"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub3", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["予約時間_sub3"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub3", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["技術コード_sub3"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub3", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["技術者コード_sub3"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub3", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["マス目_sub3"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub3", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["予約分数_sub3"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub3", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["椅子コード_sub3"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分_sub3", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["指名区分_sub3"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub4", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["予約時間_sub4"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub4", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["技術コード_sub4"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub4", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["技術者コード_sub4"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub4", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["マス目_sub4"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub4", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["予約分数_sub4"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub4", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["椅子コード_sub4"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分_sub4", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["指名区分_sub4"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub5", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["予約時間_sub5"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub5", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["技術コード_sub5"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub5", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["技術者コード_sub5"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("マス目_sub5", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["マス目_sub5"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub5", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["予約分数_sub5"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub5", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["椅子コード_sub5"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分_sub5", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["指名区分_sub5"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("コメント", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["コメント"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("キャンセル待ちFLG", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["キャンセル待ちFLG"].ToString())));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("時間チェック対象", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["時間チェック対象"].ToString())));
            // WEB削除FLG is always written as "1", whatever the source row holds. The cancel view of
            // uc_予約一覧 lists a row as unread when WEB削除FLG is '1' and WEB予約表示日時 is null. This
            // INSERT does not set WEB予約表示日時.
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("WEB削除FLG", System.Data.SqlDbType.Char), "1"));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("グループ", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["グループ"].ToString())));

            // Optional parameters are added under the same flags that added their placeholders. No
            // placeholder is left without a value, and no value is added for a column that was not
            // named.
            if (p_ClmChk_予約キャンセルテーブル_家族情報)
            {
                selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("家族情報", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["家族情報"].ToString())));
                selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("家族情報_sub", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["家族情報_sub"].ToString())));
                selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("家族情報_sub2", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["家族情報_sub2"].ToString())));
                selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("家族情報_sub3", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["家族情報_sub3"].ToString())));
                selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("家族情報_sub4", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["家族情報_sub4"].ToString())));
                selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("家族情報_sub5", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["家族情報_sub5"].ToString())));
            }
            // キャンセルコメントがテーブルにある場合
            if (p_ClmChk_予約キャンセルテーブル_キャンセルコメント)
            {
                // Bare line feeds become CR LF, so "a\nb" is stored as "a\r\nb". A null
                // strCancelComment throws here, but only when the column exists; otherwise the
                // argument is never touched.
                selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("キャンセルコメント", System.Data.SqlDbType.Char), strCancelComment.Replace("\n", "\r\n")));
            }
            // The cancellation date and time are stored exactly as the caller formatted them.
            // Nothing here parses or checks them, so the caller decides their format.
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("キャンセル日", System.Data.SqlDbType.Char), strCancelDate));
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("キャンセル時間", System.Data.SqlDbType.Char), strCancelTime));

            if (p_ClmChk_予約キャンセルテーブル_性別)
            {
                selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("性別", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["性別"].ToString())));
            }
            if (p_ClmChk_予約キャンセルテーブル_asmobi会員登録FLG)
            {
                selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("asmobi会員登録FLG", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["asmobi会員登録FLG"].ToString())));
            }
            if (p_ClmChk_予約キャンセルテーブル_予約施術)
            {
                selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("予約施術", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["予約施術"].ToString())));
            }
            // Only these channel values are copied: PC, ﾚｺｻﾛ, ﾘｻﾞﾋﾞｱ, BeautyMerist, HPB, or
            // anything containing kanzashi in any letter case. ToLower runs first, so
            // "KANZASHI(PC)" matches. Any other value, APP included, is stored as an empty
            // channel.
            if (p_ClmChk_予約キャンセルテーブル_WEB予約区分 && (dt["WEB予約区分"].ToString() == "PC" || dt["WEB予約区分"].ToString() == "ﾚｺｻﾛ" || dt["WEB予約区分"].ToString() == "ﾘｻﾞﾋﾞｱ" || dt["WEB予約区分"].ToString() == "BeautyMerist" || dt["WEB予約区分"].ToString() == "HPB" || dt["WEB予約区分"].ToString().ToLower().Contains("kanzashi")))
            {
                selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("Web予約区分", System.Data.SqlDbType.Char), Utility.DbNullChk(dt["WEB予約区分"].ToString())));
            }
            else
            {
                // This parameter is also added when the column check failed. The SQL then has no
                // @Web予約区分 to bind it to, and SQL Server accepts a parameter the statement does
                // not use.
                selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("Web予約区分", System.Data.SqlDbType.Char), Utility.DbNullChk("")));
            }

            // The INSERT runs through Utility.UpdateSQL. This method catches nothing, so whatever
            // that call throws reaches the caller.
            Utility.UpdateSQL(stringBuilderSQL, selectParameterList);
        }

        // 予約テーブルに更新
        protected void Update予約テーブル_Web(string strWhere)
        {
            List<SqlParameter> selectParameterList = new List<SqlParameter>();
            DataTable dt = new DataTable();

            // System.Environment.MachineName stores the local computer's name in ホスト名 alongside
            // the time stamp.
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("ホスト名", System.Data.SqlDbType.Char), System.Environment.MachineName));
            // The update is limited to Global.g_ShopCode, so codes belonging to other shops are
            // left alone even if strWhere lists them.
            selectParameterList.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", System.Data.SqlDbType.Char), Global.g_ShopCode));

            StringBuilder stringBuilderSQL = new StringBuilder();
            // strWhere is pasted into IN ( ... ) as raw SQL text, so it must already be a
            // comma-separated list of SQL literals for the codes. An empty string leaves IN (),
            // which SQL Server rejects. Because of the 予約取得日時 Is Null test, a second call for the
            // same codes changes nothing, and the first host name stays.
            stringBuilderSQL.Append(
                @"
UPDATE
    予約テーブル
SET
    予約取得日時 = GETDATE(),
    ホスト名 = @ホスト名
WHERE
    店舗コード = @店舗コード AND
-- 2018/11/27 Ins T.Yamada S
    予約取得日時 Is Null AND
-- 2018/11/27 Ins T.Yamada E
    予約コード IN (" + strWhere + @")
");

            // This update goes through UpdateSQL_WEB, not the UpdateSQL used for the insert above.
            // GETDATE() in the SET clause takes the database server's clock, not this PC's.
            Utility.UpdateSQL_WEB(stringBuilderSQL, selectParameterList);
        }
    }
}
