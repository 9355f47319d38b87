/*
 * Builds and runs one SQL batch that merges a customer's credit-sale entries, sales lines and
 * stand-alone karte memos into a single newest-first result, then binds that result to actiondgv
 * by column position. Every branch of the batch fills the same fifteen-column shape, so the grid
 * mapping depends on that column order. After binding, the method reads 会員番号 from 管理テーブル and uses
 * it as a store code to set lbl_店舗. Last, it gives p_EditDt its column set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Classes;
using System.Data.SqlClient;

namespace GarvaRo.UserControls
{
    public partial class uc_インクリーズカルテ : uc_ベース用
    {
        /// <summary>
        /// sb carries the customer code and becomes the only query parameter. The method has no
        /// return value: its results are the grid binding, the visibility of the two action labels,
        /// p_Member, lbl_店舗 and the columns added to p_EditDt.
        /// </summary>
        private void select_crec(StringBuilder sb)
        {
            // In the credit-sale part, one 金額 column is split by 種別. '1' goes to 契約金, '2' goes to
            // 入金 and '3' goes to 解約金; any other 種別 leaves all three null. For example, a 種別 '2'
            // row of 5000 shows 5000 only under 入金.
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append(@"
--掛売履歴
declare @kakeaction table
(
	店舗 varchar(50),
	日付 datetime,
	内容 varchar(50),
	メモ varchar(max),
	担当 varchar(16),
	契約金 money,
	入金 money,
	売上 money,
    掛売登録コード varchar(12),
    伝票コード varchar(12),
    行No int,
    カルテコード varchar(12),
    社員番号 varchar(13),
    チケット売上伝票コード varchar(12),
    解約金 money
)
insert into @kakeaction
(
	店舗,
	日付,
	内容,
	メモ,
	担当,
	契約金,
	入金,
	売上,
    掛売登録コード,
    伝票コード,
    行No,
    カルテコード,
    社員番号,
    チケット売上伝票コード,
    解約金
)
SELECT
	shop.店舗名 as 店舗,
	kak.登録日 as 日付,
	mei.チケット名 as 内容,
	inc.メモ as メモ,
	staff.呼名 as 担当,
	case when kak.種別 = '1' then kak.金額 else null end,
	case when kak.種別 = '2' then kak.金額 else null end,
	null,
    kak.掛売登録コード,
    null,
    null,
    カルテコード,
    staff.社員番号,
    kak.チケット売上伝票コード,
    case when kak.種別 = '3' then kak.金額 else null end
from
	掛売登録テーブル kak with(nolock)
left outer join
	チケット売上明細テーブル mei with(nolock) on
	kak.チケット売上伝票コード = mei.チケット売上伝票コード and
	kak.店舗コード = mei.店舗コード
left outer join
	V_所属店舗 shop with(nolock) on
	kak.店舗コード = shop.店舗コード and
    shop.種別 = '1'
left outer  join
	従業者マスタ staff with(nolock) on
	kak.契約者コード = staff.社員番号
left outer join
	カルテテーブル_インクリーズヘアー inc with(nolock) on
	kak.掛売登録コード = inc.掛売登録コード and
	kak.店舗コード = inc.店舗コード and
	kak.顧客コード = inc.顧客コード
where
	kak.顧客コード = @顧客コード
order by
    kak.掛売登録コード desc

--売上履歴
declare @uriaction table
(
	店舗 varchar(50),
	日付 datetime,
	内容 varchar(50),
	メモ varchar(max),
	担当 varchar(16),
	契約金 money,
	入金 money,
	売上 money,
    掛売登録コード varchar(12),
    伝票コード varchar(12),
    行No int,
    カルテコード varchar(12),
    社員番号 varchar(13)
)
insert into @uriaction
(
	店舗,
	日付,
	内容,
	メモ,
	担当,
	契約金,
	入金,
	売上,
    掛売登録コード,
    伝票コード,
    行No,
    カルテコード,
    社員番号
)
SELECT
	shop.店舗名,
	uri.売上日時,
	tec.技術商品名,
	inc.メモ,
	staff.呼名,
	null,
	null,
	mei.金額,
    null,
    mei.伝票コード,
    mei.行No,
    カルテコード,
    staff.社員番号
from
	売上明細テーブル mei with(nolock)
left outer join
	売上テーブル uri with(nolock) on
	mei.伝票コード = uri.伝票コード and
	mei.店舗コード = uri.店舗コード
left outer join
	V_所属店舗 shop with(nolock) on
	mei.店舗コード = shop.店舗コード and
    shop.種別 = '1'
left outer join
	従業者マスタ staff with(nolock) on
	mei.明細担当者コード = staff.社員番号
left outer join
	技術商品マスタ tec with(nolock) on
	mei.技術商品コード = tec.技術商品コード and
	mei.店舗コード = tec.店舗コード
left outer join
	カルテテーブル_インクリーズヘアー inc with(nolock) on
	mei.伝票コード = inc.伝票コード and
	mei.行No = inc.行No and
	mei.店舗コード = inc.店舗コード
where
	uri.顧客コード = @顧客コード


--チケット売上履歴
declare @Curi table
(
	店舗コード varchar(10),
	伝票コード varchar(12),
	行No varchar(4),
	技術商品コード varchar(6),
	金額 money,
	明細担当者コード varchar(13),
	売上日時 datetime,
	チケット発行No varchar(11),
	使用日 datetime,
	顧客コード varchar(10),
	チケットパターンコード varchar(6),
	チケット売上伝票コード varchar(12)
)
insert into @Curi
(
店舗コード,
伝票コード,
行No,
技術商品コード,
金額,
明細担当者コード,
売上日時,
チケット発行No,
使用日,
顧客コード,
チケットパターンコード,
チケット売上伝票コード
)
SELECT
	売上.店舗コード,
	売上.伝票コード,
	売上.行No,
	技術商品コード,
	売上.金額,
	明細担当者コード,
	売上日時,
	チケット発行No,
	使用日,
	顧客コード,
	チケットパターンコード,
	チケット売上伝票コード
	from
		(
			SELECT
					ROW_NUMBER() OVER (PARTITION BY mei.伝票コード ORDER BY mei.技術商品コード) 明細行No,
					mei.*,
                    uri.売上日時
				from 
					売上テーブル uri with(nolock)
					inner join 
						売上明細テーブル mei with(nolock)
						on 
							uri.店舗コード = mei.店舗コード and 
							uri.伝票コード = mei.伝票コード 
				where 
					顧客コード = @顧客コード and
					技術商品コード in (SELECT チケットパターンコード from チケット売上テーブル Curi join チケット購入履歴テーブル kou on Curi.チケット売上伝票コード = kou.チケット売上伝票コード and Curi.店舗コード = kou.店舗コード where Curi.顧客コード = @顧客コード)
		) 売上
		join
			(
				SELECT
						ROW_NUMBER() OVER (PARTITION BY kai.伝票コード ORDER BY kai.チケットパターンコード) 明細行No,
						kai.*,
						kou.チケット売上伝票コード
					from
						チケット回収履歴テーブル kai with(nolock)
						join
							チケット購入履歴テーブル kou with(nolock)
							on
								kai.店舗コード = kou.店舗コード and
								kai.チケット発行No = kou.チケット発行No
					where
						顧客コード = @顧客コード
			) 回収
			on
				売上.店舗コード = 回収.店舗コード and
				売上.伝票コード = 回収.伝票コード and
				売上.明細行No = 回収.明細行No and
				売上.技術商品コード = 回収.チケットパターンコード
				

declare @Uricode table
(
	店舗名 varchar(50),
	売上日時 datetime,
	技術商品名 varchar(50),
	メモ varchar(max),
	従業者名 varchar(20),
	契約金 money,
	入金 money,
	売上 money,
	掛売登録コード varchar(12),
	伝票コード varchar(12),
	行No varchar(2),
	カルテコード varchar(12),
	社員番号 varchar(13),
	チケット売上伝票コード varchar(12)
)
insert into @Uricode
(
	店舗名,
	売上日時,
	技術商品名,
	メモ,
	従業者名,
	契約金,
	入金,
	売上,
	掛売登録コード,
	伝票コード,
	行No,
	カルテコード,
	社員番号,
	チケット売上伝票コード
)
SELECT
		shop.店舗名,
		Curi.売上日時,
		item.技術商品名,
		inc.メモ,
		staff.呼名,
		null,
		null,
		Curi.金額,
		null,
		Curi.伝票コード,
		Curi.行No,
		inc.カルテコード,
		staff.社員番号,
		Curi.チケット売上伝票コード
	from
		@Curi Curi
		left outer join
			V_所属店舗 shop with(nolock) on
			Curi.店舗コード = shop.店舗コード and
			shop.種別 = '1'
		left outer join
			従業者マスタ staff with(nolock) on
			Curi.明細担当者コード = staff.社員番号
		left outer join
			技術商品マスタ item with(nolock) on
			Curi.技術商品コード = item.技術商品コード and
			Curi.店舗コード = item.店舗コード
		left outer join
			カルテテーブル_インクリーズヘアー inc with(nolock) on
			Curi.伝票コード =  inc.伝票コード and
			Curi.行No = inc.行No
				
--総合売上履歴

declare @Turi table
(
	店舗 varchar(50),
	日付 datetime,
	内容 varchar(50),
	メモ varchar(max),
	担当 varchar(16),
	契約金 money,
	入金 money,
	売上 money,
    掛売登録コード varchar(12),
    伝票コード varchar(12),
    行No int,
    カルテコード varchar(12),
    社員番号 varchar(13),
    チケット売上伝票コード varchar(12),
    解約金 money
)
insert into @Turi
(
	店舗,
	日付,
	内容,
	メモ,
	担当,
	契約金,
	入金,
	売上,
	掛売登録コード,
	伝票コード,
	行No,
	カルテコード,
	社員番号,
	チケット売上伝票コード,
	解約金
)
SELECT
		Ua.店舗,
		Ua.日付,
		Ua.内容,
		Ua.メモ,
		Ua.担当,
		Ua.契約金,
		Ua.入金,
		Ua.売上,
		Ua.掛売登録コード,
		Ua.伝票コード,
		Ua.行No,
		Ua.カルテコード,
		Ua.社員番号,
		Uc.チケット売上伝票コード,
		null
	from 
		@uriaction Ua
		left outer join
			@Uricode Uc on
			Ua.伝票コード = Uc.伝票コード and
			Ua.行No = Uc.行No
order by 
    Ua.伝票コード desc








--メモ履歴
declare @shopaction table
(
	店舗 varchar(50),
	日付 datetime,
	内容 varchar(20),
	メモ varchar(max),
	担当 varchar(16),
	契約金 money,
	入金 money,
	売上 money,
    掛売登録コード varchar(12),
    伝票コード varchar(12),
    行No int,
    カルテコード varchar(12),
    社員番号 varchar(13),
    チケット売上伝票コード varchar(12),
    解約金 money
)
insert into @shopaction
(
	店舗,
	日付,
	内容,
	メモ,
	担当,
	契約金,
	入金,
	売上,
    掛売登録コード,
    伝票コード,
    行No,
    カルテコード,
    社員番号,
    チケット売上伝票コード,
    解約金
)

SELECT
	shop.店舗名,
	inc.登録日,
	inc.内容,
	inc.メモ,
	staff.呼名,
	null,
	null,
	null,
    null,
    null,
    null,
    カルテコード,
    staff.社員番号,
    null,
    null
    
from
	カルテテーブル_インクリーズヘアー inc with(nolock)
left outer join
	V_所属店舗 shop on
	inc.店舗コード = shop.店舗コード and
    shop.種別 = '1'
left outer join
	従業者マスタ staff with(nolock) on 
	inc.社員番号 = staff.社員番号
where
	顧客コード = @顧客コード and
	inc.掛売登録コード is null and
	inc.伝票コード is null and
	inc.行No is null
order by
    inc.カルテコード desc





declare @action table 
(
	店舗 varchar(50),
	日付 datetime,
	内容 varchar(50),
	メモ varchar(max),
	担当 varchar(16),
	契約金 money,
	入金 money,
	売上 money,
    掛売登録コード varchar(12),
    伝票コード varchar(12),
    行No int,
    カルテコード varchar(12),
    社員番号 varchar(13),
    チケット売上伝票コード varchar(12),
    解約金 money
)
insert into @action	
SELECT * from @kakeaction
insert into @action
SELECT * from @Turi
insert into @action
SELECT * from @shopaction
SELECT * from @action order by 日付 desc
                        ");

            // The customer code comes from sb and fills @顧客コード, which every part of the batch
            // filters on.
            List<SqlParameter> pList = new List<SqlParameter>();
            pList.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), sb.ToString()));

            DataTable dt = new DataTable();
            try
            {
                // On failure dt is left empty and the catch below only logs, so the grid keeps
                // whatever it showed before.
                Utility.SelectSQL_WEB(sqlstr, dt, pList);
            }
            catch (Exception ex)
            {
                // The failing SQL text is logged with its parameters so the query can be rerun.
                Utility.ErrLog(ex.ToString());
                Utility.Log(sqlstr.ToString(), "SQL", pList);
            }
            // A failed query leaves dt without the result columns.
            if (dt.Columns.Count == 0) return;
            // With auto-generation off, each designer column is bound by result position. Result
            // order is 店舗, 日付, 内容, メモ, 担当, 契約金, 入金, 売上, 掛売登録コード, 伝票コード, 行No, カルテコード, 社員番号,
            // チケット売上伝票コード, 解約金. Reordering the SELECT lists in the batch shifts these bindings.
            actiondgv.AutoGenerateColumns = false;
            actiondgv.Columns[0].DataPropertyName = dt.Columns[0].ToString();
            actiondgv.Columns[1].DataPropertyName = dt.Columns[1].ToString();
            actiondgv.Columns[2].DataPropertyName = dt.Columns[2].ToString();
            actiondgv.Columns[3].DataPropertyName = dt.Columns[3].ToString();
            // Grid column 9 shows 解約金, the last result column, so it sits next to the money
            // columns. Grid column 4 gets no binding here.
            actiondgv.Columns[9].DataPropertyName = dt.Columns[14].ToString();
            actiondgv.Columns[5].DataPropertyName = dt.Columns[4].ToString();
            actiondgv.Columns[6].DataPropertyName = dt.Columns[5].ToString();
            actiondgv.Columns[7].DataPropertyName = dt.Columns[6].ToString();
            actiondgv.Columns[8].DataPropertyName = dt.Columns[7].ToString();
            // Grid column 10 shows チケット売上伝票コード, which is filled only for credit entries and for
            // sales lines paired with a ticket collection.
            actiondgv.Columns[10].DataPropertyName = dt.Columns[13].ToString();

            // Grid columns 11 to 15 carry the row keys 掛売登録コード, 伝票コード, 行No, カルテコード and 社員番号. These
            // keys tell which source table a row came from.
            actiondgv.Columns[11].DataPropertyName = dt.Columns[8].ToString();
            actiondgv.Columns[12].DataPropertyName = dt.Columns[9].ToString();
            actiondgv.Columns[13].DataPropertyName = dt.Columns[10].ToString();
            actiondgv.Columns[14].DataPropertyName = dt.Columns[11].ToString();
            actiondgv.Columns[15].DataPropertyName = dt.Columns[12].ToString();
            actiondgv.DataSource = dt;
            // Only grid columns 0 to 10 are made read-only here. Columns 11 to 15 keep whatever
            // ReadOnly setting they already had.
            actiondgv.Columns[0].ReadOnly = true;
            actiondgv.Columns[1].ReadOnly = true;
            actiondgv.Columns[2].ReadOnly = true;
            actiondgv.Columns[3].ReadOnly = true;
            actiondgv.Columns[4].ReadOnly = true;
            actiondgv.Columns[5].ReadOnly = true;
            actiondgv.Columns[6].ReadOnly = true;
            actiondgv.Columns[7].ReadOnly = true;
            actiondgv.Columns[8].ReadOnly = true;
            actiondgv.Columns[9].ReadOnly = true;
            actiondgv.Columns[10].ReadOnly = true;
            // With fewer than 12 history rows both action labels are hidden. At 12 or more rows
            // they keep their current visibility.
            if (dt.Rows.Count < 12)
            {
                actionlbl縦.Visible = false;
                actionlbl横.Visible = false;
            }
            // sqlstr, pList and the tables are replaced rather than cleared, so the earlier batch
            // and its parameter do not carry into the next queries.
            sqlstr = new StringBuilder();
            DataTable kdt = new DataTable();
            pList = new List<SqlParameter>();
            sqlstr.Append(@"
SELECT
    会員番号
from
    管理テーブル
");
            // This lookup goes through Utility.SelectSQL, while the two other queries use
            // SelectSQL_WEB. Only the first row's 会員番号 is used.
            Utility.SelectSQL(sqlstr, kdt, pList);
            p_Member = kdt.Rows[0]["会員番号"].ToString();
            sqlstr = new StringBuilder();
            DataTable kdt2 = new DataTable();
            pList = new List<SqlParameter>();
            sqlstr.Append(@"
SELECT
	店舗名
from
	V_所属店舗
where
    店舗コード = @会員番号
");
            // The 会員番号 read above is passed as a 店舗コード to find this store's display name.
            pList.Add(Utility.SqlParameterCreate(new SqlParameter("会員番号", SqlDbType.VarChar), p_Member));
            Utility.SelectSQL_WEB(sqlstr, kdt2, pList);
            // If the store lookup returns no row, indexing Rows[0] throws, and the label is then
            // cleared instead.
            try
            {
                lbl_店舗.Text = kdt2.Rows[0]["店舗名"].ToString();
            }
            catch
            {
                lbl_店舗.Text = "";
            }

            // p_EditDt gets fifteen text columns named after the history fields. It also gets
            // 管理番号, which the history query does not return, and its 解約金 comes right after 売上.
            p_EditDt.Columns.Add(new DataColumn("店舗"));
            p_EditDt.Columns.Add(new DataColumn("日付"));
            p_EditDt.Columns.Add(new DataColumn("内容"));
            p_EditDt.Columns.Add(new DataColumn("メモ"));
            p_EditDt.Columns.Add(new DataColumn("担当"));
            p_EditDt.Columns.Add(new DataColumn("契約金"));
            p_EditDt.Columns.Add(new DataColumn("入金"));
            p_EditDt.Columns.Add(new DataColumn("売上"));
            p_EditDt.Columns.Add(new DataColumn("解約金"));
            p_EditDt.Columns.Add(new DataColumn("管理番号"));
            p_EditDt.Columns.Add(new DataColumn("掛売登録コード"));
            p_EditDt.Columns.Add(new DataColumn("伝票コード"));
            p_EditDt.Columns.Add(new DataColumn("行No"));
            p_EditDt.Columns.Add(new DataColumn("カルテコード"));
            p_EditDt.Columns.Add(new DataColumn("社員番号"));
        }
    }
}
