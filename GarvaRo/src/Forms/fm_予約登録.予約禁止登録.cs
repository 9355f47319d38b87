/*
 * Builds a parameterized INSERT that writes one blocking row into 予約テーブル for the current shop on
 * p_RsvDate, taking the start time, staff code and, in the second method, the chair code from the
 * first entry of p_StaffList. Insert予約テーブル予約禁止 runs the statement at once through
 * Utility.UpdateSQL. Insert予約テーブル予約禁止_SQL only fills the caller's builder and parameter list and
 * executes nothing. Both store the given code in p_RsvCode when they succeed, and on any exception
 * they log it and return false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using GarvaRo.Forms.Parts;
using System.Data.SqlClient;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        #region コントロールイベント

        #region btn_Click

		//予約禁止時の処理
		bool Insert予約テーブル予約禁止(string strRsvCode)
		{
			// Any exception is caught below, including the index error from p_StaffList[0] when
			// the staff list is empty, so callers see it only as a false result.
			try
			{
				// A fresh builder and parameter list are made on each call, so repeated calls
				// never carry parameters over.
				StringBuilder strSQL = new StringBuilder();
				List<SqlParameter> spc = new List<SqlParameter>();

				DataTable dtTemp = new DataTable();




				//予約テーブルに予約データを挿入
				strSQL.Append("\r\nINSERT INTO");
				strSQL.Append("\r\n    予約テーブル");
				strSQL.Append("\r\n(");
				strSQL.Append("\r\n    店舗コード,");
				strSQL.Append("\r\n    予約コード,");
				strSQL.Append("\r\n    予約日,");
				strSQL.Append("\r\n    予約時間,");
				strSQL.Append("\r\n    受付日,");
				strSQL.Append("\r\n    受付時間,");
				strSQL.Append("\r\n    技術者コード,");
				strSQL.Append("\r\n    予約分数,");
				strSQL.Append("\r\n    顧客コード,");
				strSQL.Append("\r\n    顧客名,");
				strSQL.Append("\r\n    椅子コード,");
				strSQL.Append("\r\n    コメント,");
				strSQL.Append("\r\n    メモ,");
				strSQL.Append("\r\n    枠");
				strSQL.Append("\r\n)");
				strSQL.Append("\r\nVALUES");
				strSQL.Append("\r\n(");
				strSQL.Append("\r\n    @店舗コード,");
				strSQL.Append("\r\n    @予約コード,");
				strSQL.Append("\r\n    @予約日,");
				strSQL.Append("\r\n    @予約時間,");
				strSQL.Append("\r\n    @受付日,");
				strSQL.Append("\r\n    @受付時間,");
				strSQL.Append("\r\n    @技術者コード,");
				strSQL.Append("\r\n    @予約分数,");
				strSQL.Append("\r\n    @顧客コード,");
				// The customer name, the NULL chair code and the 枠 value 1 are fixed in the SQL
				// text rather than passed as parameters.
				strSQL.Append("\r\n    '予約禁止',");
				strSQL.Append("\r\n    NULL,");
				strSQL.Append("\r\n    @コメント,");
				strSQL.Append("\r\n    @メモ,");
				strSQL.Append("\r\n    1");
				strSQL.Append("\r\n)");
				strSQL.Append("\r\n");
                DataTable dt = new DataTable();
				// Every value is sent as SqlDbType.Char, and each name without the @ must match
				// its placeholder in the VALUES list above.
				spc.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.Char), Global.g_ShopCode));
				spc.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.Char), strRsvCode));
				spc.Add(Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.Char), p_RsvDate));
                // The time is written with a fixed 1900/01/01 date part, and the hour and minute
                // are joined unpadded, so Hour 9 and Minute 5 give "1900/01/01 9:5:00".
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間", SqlDbType.Char), Utility.DbNullChk("1900/01/01 " + p_StaffList[0].Hour.ToString() + ":" + p_StaffList[0].Minute + ":00")));
                // The reception date and time come from the local clock at the moment the
                // parameters are built.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("受付日", SqlDbType.Char), System.DateTime.Now.ToString("yyyy/MM/dd")));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("受付時間", SqlDbType.Char), "1900/01/01 " + System.DateTime.Now.ToString("HH:mm:ss")));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード", SqlDbType.Char), Utility.DbNullChk(p_StaffList[0].Code)));				

                // The minutes are taken from the text box as typed, with no numeric check, unlike
                // the defaulting in the _SQL method.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数", SqlDbType.Char), Utility.DbNullChk(this.txtTimeMain.Text)));
             
				// Setting 90080 chooses the width of the all-zero customer code: ten digits when
				// it is "1", eight otherwise.
				if (Global.GetHensuData("90080") == "1")
				{
					spc.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.Char), "0000000000"));
				}
				else
				{
					spc.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.Char), "00000000"));
				}
				// An empty comment becomes "予約禁止" so the blocked slot is labelled, except when the
				// treat kind is DORRIRIA or setting 90054 is on, when it stays empty.
				if (this.txtComment.Text == "")
				{
					if (Global.g_TreatKind == "DORRIRIA" || Global.GetHensuData("90054") == "1")
					{
						spc.Add(Utility.SqlParameterCreate(new SqlParameter("コメント", SqlDbType.Char), Utility.DbNullChk("")));
					}
					else
					{
						spc.Add(Utility.SqlParameterCreate(new SqlParameter("コメント", SqlDbType.Char), Utility.DbNullChk("予約禁止")));
					}
				}
				else
				{
					spc.Add(Utility.SqlParameterCreate(new SqlParameter("コメント", SqlDbType.Char), Utility.DbNullChk(this.txtComment.Text)));
				}
				spc.Add(Utility.SqlParameterCreate(new SqlParameter("メモ", SqlDbType.Char), Utility.DbNullChk(this.txtMemo.Text)));

				// The statement runs here, so p_RsvCode below is set only if this call does not
				// throw.
				Utility.UpdateSQL(strSQL, spc);

                // If the insert throws, this line is skipped and p_RsvCode keeps its earlier
                // value.
                p_RsvCode = strRsvCode;

				return true;
			}
			catch (Exception ex)
			{
				// The full exception text goes to the error log, and false is the only failure
				// signal the caller gets.
				Utility.ErrLog(ex.ToString());
				return false;
			}
		}

		//予約禁止時の処理 SQL文を返す
		bool Insert予約テーブル予約禁止_SQL(string strRsvCode,ref StringBuilder strSQL,ref List<SqlParameter> spc)
		{
			// As in the method above, any exception, including an empty p_StaffList, is logged and
			// turned into false.
			try
			{
				// The ref arguments are replaced with new objects, so anything the caller had in
				// them is dropped, not appended to.
				strSQL = new StringBuilder();
				spc = new List<SqlParameter>();

				DataTable dtTemp = new DataTable();

				//予約テーブルに予約データを挿入
				strSQL.Append("\r\nINSERT INTO");
				strSQL.Append("\r\n    予約テーブル");
				strSQL.Append("\r\n(");
				strSQL.Append("\r\n    店舗コード,");
				strSQL.Append("\r\n    予約コード,");
				strSQL.Append("\r\n    予約日,");
				strSQL.Append("\r\n    予約時間,");
				strSQL.Append("\r\n    受付日,");
				strSQL.Append("\r\n    受付時間,");
				strSQL.Append("\r\n    技術者コード,");
				strSQL.Append("\r\n    予約分数,");
				strSQL.Append("\r\n    顧客コード,");
				strSQL.Append("\r\n    顧客名,");
				strSQL.Append("\r\n    椅子コード,");
				strSQL.Append("\r\n    コメント,");
				strSQL.Append("\r\n    メモ,");
				strSQL.Append("\r\n    枠");
				strSQL.Append("\r\n)");
				strSQL.Append("\r\nVALUES");
				strSQL.Append("\r\n(");
				// Placeholders carry the method name as a prefix, so they differ from the plain
				// names used by the method above.
				strSQL.Append("\r\n    @Insert予約テーブル予約禁止_SQL_店舗コード,");
				strSQL.Append("\r\n    @Insert予約テーブル予約禁止_SQL_予約コード,");
				strSQL.Append("\r\n    @Insert予約テーブル予約禁止_SQL_予約日,");
				strSQL.Append("\r\n    @Insert予約テーブル予約禁止_SQL_予約時間,");
				strSQL.Append("\r\n    @Insert予約テーブル予約禁止_SQL_受付日,");
				strSQL.Append("\r\n    @Insert予約テーブル予約禁止_SQL_受付時間,");
				strSQL.Append("\r\n    @Insert予約テーブル予約禁止_SQL_技術者コード,");
				strSQL.Append("\r\n    @Insert予約テーブル予約禁止_SQL_予約分数,");
				strSQL.Append("\r\n    @Insert予約テーブル予約禁止_SQL_顧客コード,");
				strSQL.Append("\r\n    '予約禁止',");
				// Unlike the immediate insert, which writes NULL here, this version fills the
				// chair from the staff entry.
				strSQL.Append("\r\n    @Insert予約テーブル予約禁止_SQL_椅子コード,");
				strSQL.Append("\r\n    @Insert予約テーブル予約禁止_SQL_コメント,");
				strSQL.Append("\r\n    @Insert予約テーブル予約禁止_SQL_メモ,");
				strSQL.Append("\r\n    1");
				strSQL.Append("\r\n)");
				strSQL.Append("\r\n");

                DataTable dt = new DataTable();
				spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_SQL_店舗コード", SqlDbType.Char), Global.g_ShopCode));
				spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_SQL_予約コード", SqlDbType.Char), strRsvCode));
				spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_SQL_予約日", SqlDbType.Char), p_RsvDate));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_SQL_予約時間", SqlDbType.Char), Utility.DbNullChk("1900/01/01 " + p_StaffList[0].Hour.ToString() + ":" + p_StaffList[0].Minute + ":00")));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_SQL_受付日", SqlDbType.Char), System.DateTime.Now.ToString("yyyy/MM/dd")));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_SQL_受付時間", SqlDbType.Char), "1900/01/01 " + System.DateTime.Now.ToString("HH:mm:ss")));
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_SQL_技術者コード", SqlDbType.Char), Utility.DbNullChk(p_StaffList[0].Code)));
                // The chair code comes from the first staff entry and goes through the same
                // DbNullChk wrapping as the staff code.
                spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_SQL_椅子コード", SqlDbType.Char), Utility.DbNullChk(p_StaffList[0].ChairCode)));

                // Reservation minutes fall back to 30 when the text is not an integer or is zero
                // or negative. For example, "" gives 30, "-15" gives 30 and "45" gives 45.
                int rsv_Time = 30;
                if (!int.TryParse(txtTimeMain.Text, out rsv_Time))
                {
                    rsv_Time = 30;
                }
                if (rsv_Time <= 0)
                {
                    rsv_Time = 30;
                }
				spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_SQL_予約分数", SqlDbType.Char), Utility.DbNullChk(rsv_Time.ToString())));
				
				// The same 90080 rule as above picks a ten-digit or an eight-digit zero customer
				// code.
				if (Global.GetHensuData("90080") == "1")
				{
					spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_SQL_顧客コード", SqlDbType.Char), "0000000000"));
				}
				else
				{
					spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_SQL_顧客コード", SqlDbType.Char), "00000000"));
				}
				// This follows the same empty-comment rule as the immediate insert: blank, or
				// "予約禁止" unless the DORRIRIA kind or setting 90054 applies.
				if (this.txtComment.Text == "")
				{
					if (Global.g_TreatKind == "DORRIRIA" || Global.GetHensuData("90054") == "1")
					{
						spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_SQL_コメント", SqlDbType.Char), Utility.DbNullChk("")));
					}
					else
					{
						spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_SQL_コメント", SqlDbType.Char), Utility.DbNullChk("予約禁止")));
					}
				}
				else
				{
					spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_SQL_コメント", SqlDbType.Char), Utility.DbNullChk(this.txtComment.Text)));
				}
				spc.Add(Utility.SqlParameterCreate(new SqlParameter("Insert予約テーブル予約禁止_SQL_メモ", SqlDbType.Char), Utility.DbNullChk(this.txtMemo.Text)));
				

				// p_RsvCode is set even though nothing has been written yet, because the caller
				// runs the returned SQL itself.
				p_RsvCode = strRsvCode;

				// Here true means only that the statement and parameters were built. Whether the
				// row is inserted depends on the caller.
				return true;
			}
			catch (Exception ex)
			{
				// A failure leaves strSQL and spc partly filled, so the caller should not execute
				// them when false is returned.
				Utility.ErrLog(ex.ToString());
				return false;
			}
		}

		#endregion

		#endregion
	}
}
