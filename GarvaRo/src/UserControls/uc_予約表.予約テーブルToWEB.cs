/*
 * Copies booking rows from a local DataTable into the web-side 予約テーブル and keeps the on-screen
 * booking date in sync with the month calendar. Insert予約テーブルToWEB writes a whole new row under a
 * caller-supplied booking code. Update予約テーブルToWEB rewrites only one staff slot (main, or sub1 to
 * sub5), chosen by strSub, of an existing web row. Both methods first turn each non-empty
 * technician code into a staff code, bind every value as a named VarChar parameter, and hand the
 * SQL text and parameters to Utility.UpdateSQL_WEB, returning its bool. The two calendar handlers
 * set the picker, label, display date and scroll markers, then call DateChange.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Classes;
using System.Linq.Expressions;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 【14020】C#対応
    /// </summary>
    public partial class uc_予約表 : GarvaRo.UserControls.uc_ベース用
    {
        #region Web予約テーブルのinsert（更新時も利用)
        /// <summary>
        /// Web予約テーブルのinsert
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="strRsvCodeNew"></param>
        /// <returns></returns>
        public bool Insert予約テーブルToWEB(DataRow dr,string strRsvCodeNew)
        {
            // Stays false unless Utility.UpdateSQL_WEB is reached; whatever that call returns is
            // what the caller gets back.
            bool bolRsv = false; //予約テーブル更新区分、実行結果
            //スタッフコードを取得
            string Ginou = "";
            // Ginou holds the main slot's staff code, Ginou2 to Ginou6 the _sub to _sub5 slots, in
            // the same order as the 技術者コード columns they are read from.
            string Ginou2 = "";
            string Ginou3 = "";
            string Ginou4 = "";
            string Ginou5 = "";
            string Ginou6 = "";
            // Only non-empty codes are looked up; DBNull.ToString() yields "", so a null column
            // also skips SelectStaffCode and the slot stays "".
            if (dr["技術者コード"].ToString() != "")
            {
                // The converted code, not the row's raw 技術者コード, is what gets bound to @技術者コード
                // below, so the web row receives whatever SelectStaffCode returns for the true
                // flag.
                Ginou = Classes.Global.SelectStaffCode(dr["技術者コード"].ToString(), true);
            }

            if (dr["技術者コード_sub"].ToString() != "")
            {
                Ginou2 = Classes.Global.SelectStaffCode(dr["技術者コード_sub"].ToString(), true);
            }

            if (dr["技術者コード_sub2"].ToString() != "")
            {
                Ginou3 = Classes.Global.SelectStaffCode(dr["技術者コード_sub2"].ToString(), true);
            }

            if (dr["技術者コード_sub3"].ToString() != "")
            {
                Ginou4 = Classes.Global.SelectStaffCode(dr["技術者コード_sub3"].ToString(), true);
            }

            if (dr["技術者コード_sub4"].ToString() != "")
            {
                Ginou5 = Classes.Global.SelectStaffCode(dr["技術者コード_sub4"].ToString(), true);
            }

            if (dr["技術者コード_sub5"].ToString() != "")
            {
                Ginou6 = Classes.Global.SelectStaffCode(dr["技術者コード_sub5"].ToString(), true);
            }

            // sb collects the SQL text and sp the matching named parameters; both are passed
            // together to UpdateSQL_WEB at the end.
            StringBuilder sb = new StringBuilder();
            #region WEBに一度upしてから、データ取得するように変更（WEB以外から予約コードが付与されているため）
            List<SqlParameter> sp = new List<SqlParameter>();
            DataTable dt = new DataTable(); //受け皿
            #endregion

            #region （転送開始）WEBに登録
                sb = new StringBuilder();
                sp = new List<SqlParameter>();
                // The key comes from strRsvCodeNew, not from dr["予約コード"], so the caller decides
                // which code the new web row is stored under.
                sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), strRsvCodeNew, 0, 0));//主キー
                // 予約日 goes in as its plain string without DbNullChk, unlike the columns that
                // follow; a DBNull date is bound as "".
                sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.VarChar), dr["予約日"].ToString(), 0, 0));
                sp.Add(Utility.SqlParameterCreate(new SqlParameter("受付日", SqlDbType.VarChar), Utility.DbNullChk(dr["受付日"].ToString()), 0, 0));
                sp.Add(Utility.SqlParameterCreate(new SqlParameter("受付時間", SqlDbType.VarChar), Utility.DbNullChk(dr["受付時間"].ToString()), 0, 0));
                sp.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), Utility.DbNullChk(dr["顧客コード"].ToString()), 0, 0));
                // Any value other than exactly "1" is stored as "0": for example "", DBNull (which
                // becomes "") or "2" all give "0", so the web column only ever gets "1" or "0".
                if (dr["新規区分"].ToString() == "1")
                {
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("新規区分", SqlDbType.VarChar), "1", 0, 0));
                }
                else
                {
                sp.Add(Utility.SqlParameterCreate(new SqlParameter("新規区分", SqlDbType.VarChar), "0", 0, 0));
                }
                    // Each optional column passes through Utility.DbNullChk before binding, so
                    // these values take whatever form that helper returns for them.
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("指名区分", SqlDbType.VarChar), Utility.DbNullChk(dr["指名区分"].ToString()), 0, 0));

                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約区分", SqlDbType.VarChar), Utility.DbNullChk(dr["予約区分"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("来店時間", SqlDbType.VarChar), Utility.DbNullChk(dr["来店時間"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("開始時間", SqlDbType.VarChar), Utility.DbNullChk(dr["開始時間"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("枠", SqlDbType.VarChar), Utility.DbNullChk(dr["枠"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間", SqlDbType.VarChar), Utility.DbNullChk(dr["予約時間"].ToString()), 0, 0));
                    // Technician columns bind the converted Ginou values from the top of the
                    // method, not dr fields; each slot pairs its time, staff, chair, treatment and
                    // minutes columns.
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード", SqlDbType.VarChar), Utility.DbNullChk(Ginou), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード", SqlDbType.VarChar), Utility.DbNullChk(dr["椅子コード"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード", SqlDbType.VarChar), Utility.DbNullChk(dr["技術コード"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数", SqlDbType.VarChar), Utility.DbNullChk(dr["予約分数"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub", SqlDbType.VarChar), Utility.DbNullChk(dr["予約時間_sub"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub", SqlDbType.VarChar), Utility.DbNullChk(Ginou2), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub", SqlDbType.VarChar), Utility.DbNullChk(dr["椅子コード_sub"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub", SqlDbType.VarChar), Utility.DbNullChk(dr["技術コード_sub"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub", SqlDbType.VarChar), Utility.DbNullChk(dr["予約分数_sub"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub2", SqlDbType.VarChar), Utility.DbNullChk(dr["予約時間_sub2"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub2", SqlDbType.VarChar), Utility.DbNullChk(Ginou3), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub2", SqlDbType.VarChar), Utility.DbNullChk(dr["椅子コード_sub2"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub2", SqlDbType.VarChar), Utility.DbNullChk(dr["技術コード_sub2"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub2", SqlDbType.VarChar), Utility.DbNullChk(dr["予約分数_sub2"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub3", SqlDbType.VarChar), Utility.DbNullChk(dr["予約時間_sub3"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub3", SqlDbType.VarChar), Utility.DbNullChk(Ginou4), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub3", SqlDbType.VarChar), Utility.DbNullChk(dr["椅子コード_sub3"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub3", SqlDbType.VarChar), Utility.DbNullChk(dr["技術コード_sub3"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub3", SqlDbType.VarChar), Utility.DbNullChk(dr["予約分数_sub3"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub4", SqlDbType.VarChar), Utility.DbNullChk(dr["予約時間_sub4"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub4", SqlDbType.VarChar), Utility.DbNullChk(Ginou5), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub4", SqlDbType.VarChar), Utility.DbNullChk(dr["椅子コード_sub4"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub4", SqlDbType.VarChar), Utility.DbNullChk(dr["技術コード_sub4"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub4", SqlDbType.VarChar), Utility.DbNullChk(dr["予約分数_sub4"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub5", SqlDbType.VarChar), Utility.DbNullChk(dr["予約時間_sub5"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub5", SqlDbType.VarChar), Utility.DbNullChk(Ginou6), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub5", SqlDbType.VarChar), Utility.DbNullChk(dr["椅子コード_sub5"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("技術コード_sub5", SqlDbType.VarChar), Utility.DbNullChk(dr["技術コード_sub5"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub5", SqlDbType.VarChar), Utility.DbNullChk(dr["予約分数_sub5"].ToString()), 0, 0));
                    
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("来店動機", SqlDbType.VarChar), Utility.DbNullChk(dr["来店動機"].ToString()), 0, 0));
                    
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("メモ", SqlDbType.VarChar), Utility.DbNullChk(dr["メモ"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("コメント", SqlDbType.VarChar), Utility.DbNullChk(dr["コメント"].ToString()), 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("受付者コード", SqlDbType.VarChar), Utility.DbNullChk(dr["受付者コード"].ToString()), 0, 0));
                    // The shop code comes from Global.g_ShopCode, not from the row, so every
                    // insert is tagged with the running shop.
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode, 0, 0));
                    sp.Add(Utility.SqlParameterCreate(new SqlParameter("顧客名", SqlDbType.VarChar), Utility.DbNullChk(dr["顧客名"].ToString()), 0, 0));
                    // 早予約FLG is sent only when both column-check flags are true. The same
                    // condition guards the column name and the placeholder below, and all three
                    // must agree or the INSERT's parameter and column counts will not line up.
                    if (this.p_ClmChk_予約テーブル_早予約FLG && this.p_ClmChk_Web_予約テーブル_早予約FLG)
                    {
                        sp.Add(Utility.SqlParameterCreate(new SqlParameter("早予約FLG", SqlDbType.VarChar), Utility.DbNullChk(dr["早予約FLG"].ToString()), 0, 0));
                    }
                    // Column names are listed in the same order as the VALUES placeholders; adding
                    // or removing a column means editing both lists and the parameter list
                    // together.
                    sb.Append("\r\nINSERT INTO");
                    sb.Append("\r\n    予約テーブル");
                    sb.Append("\r\n(");
                    sb.Append("\r\n    予約コード,");
                    sb.Append("\r\n    予約日,");
                    sb.Append("\r\n    受付日, ");
                    sb.Append("\r\n    受付時間, ");
                    sb.Append("\r\n    顧客コード,");
                    sb.Append("\r\n    新規区分,");
                    sb.Append("\r\n    指名区分,");
                    sb.Append("\r\n    予約区分,");
                    sb.Append("\r\n    来店時間,");
                    sb.Append("\r\n    開始時間,");
                    sb.Append("\r\n    枠,");
                    sb.Append("\r\n    予約時間,");
                    sb.Append("\r\n    技術者コード,");
                    sb.Append("\r\n    椅子コード,");
                    sb.Append("\r\n    技術コード,");
                    sb.Append("\r\n    予約分数,");
                    sb.Append("\r\n    予約時間_sub,");
                    sb.Append("\r\n    技術者コード_sub,");
                    sb.Append("\r\n    椅子コード_sub,");
                    sb.Append("\r\n    技術コード_sub,");
                    sb.Append("\r\n    予約分数_sub,");
                    sb.Append("\r\n    予約時間_sub2,");
                    sb.Append("\r\n    技術者コード_sub2,");
                    sb.Append("\r\n    椅子コード_sub2,");
                    sb.Append("\r\n    技術コード_sub2,");
                    sb.Append("\r\n    予約分数_sub2,");
                    sb.Append("\r\n    予約時間_sub3,");
                    sb.Append("\r\n    技術者コード_sub3,");
                    sb.Append("\r\n    椅子コード_sub3,");
                    sb.Append("\r\n    技術コード_sub3,");
                    sb.Append("\r\n    予約分数_sub3,");
                    sb.Append("\r\n    予約時間_sub4,");
                    sb.Append("\r\n    技術者コード_sub4,");
                    sb.Append("\r\n    椅子コード_sub4,");
                    sb.Append("\r\n    技術コード_sub4,");
                    sb.Append("\r\n    予約分数_sub4,");
                    sb.Append("\r\n    予約時間_sub5,");
                    sb.Append("\r\n    技術者コード_sub5,");
                    sb.Append("\r\n    椅子コード_sub5,");
                    sb.Append("\r\n    技術コード_sub5,");
                    sb.Append("\r\n    予約分数_sub5,");                    
                    sb.Append("\r\n    来店動機,");                   
                    sb.Append("\r\n    メモ,");
                    sb.Append("\r\n    コメント,");
                    sb.Append("\r\n    受付者コード,");
                    sb.Append("\r\n    店舗コード,");
                    // 顧客名 has no trailing comma so the optional 早予約FLG can be appended with a
                    // leading comma; with the flag off, the list simply ends here.
                    sb.Append("\r\n    顧客名");
                    if (this.p_ClmChk_予約テーブル_早予約FLG && this.p_ClmChk_Web_予約テーブル_早予約FLG)
                    {
                        sb.Append(" ,早予約FLG");
                    }
                    sb.Append("\r\n)");
                    sb.Append("\r\nVALUES");
                    sb.Append("\r\n(");
                    // Placeholder names match the SqlParameter names above, so binding is by name
                    // while position only has to match the column list.
                    sb.Append("\r\n    @予約コード,");
                    sb.Append("\r\n    @予約日,");
                    sb.Append("\r\n    @受付日, ");
                    sb.Append("\r\n    @受付時間, ");
                    sb.Append("\r\n    @顧客コード,");
                    sb.Append("\r\n    @新規区分,");
                    sb.Append("\r\n    @指名区分,");
                    sb.Append("\r\n    @予約区分,");
                    sb.Append("\r\n    @来店時間,");
                    sb.Append("\r\n    @開始時間,");
                    sb.Append("\r\n    @枠,");
                    sb.Append("\r\n    @予約時間,");
                    sb.Append("\r\n    @技術者コード,");
                    sb.Append("\r\n    @椅子コード,");
                    sb.Append("\r\n    @技術コード,");
                    sb.Append("\r\n    @予約分数,");
                    sb.Append("\r\n    @予約時間_sub,");
                    sb.Append("\r\n    @技術者コード_sub,");
                    sb.Append("\r\n    @椅子コード_sub,");
                    sb.Append("\r\n    @技術コード_sub,");
                    sb.Append("\r\n    @予約分数_sub,");
                    sb.Append("\r\n    @予約時間_sub2,");
                    sb.Append("\r\n    @技術者コード_sub2,");
                    sb.Append("\r\n    @椅子コード_sub2,");
                    sb.Append("\r\n    @技術コード_sub2,");
                    sb.Append("\r\n    @予約分数_sub2,");
                    sb.Append("\r\n    @予約時間_sub3,");
                    sb.Append("\r\n    @技術者コード_sub3,");
                    sb.Append("\r\n    @椅子コード_sub3,");
                    sb.Append("\r\n    @技術コード_sub3,");
                    sb.Append("\r\n    @予約分数_sub3,");
                    sb.Append("\r\n    @予約時間_sub4,");
                    sb.Append("\r\n    @技術者コード_sub4,");
                    sb.Append("\r\n    @椅子コード_sub4,");
                    sb.Append("\r\n    @技術コード_sub4,");
                    sb.Append("\r\n    @予約分数_sub4,");
                    sb.Append("\r\n    @予約時間_sub5,");
                    sb.Append("\r\n    @技術者コード_sub5,");
                    sb.Append("\r\n    @椅子コード_sub5,");
                    sb.Append("\r\n    @技術コード_sub5,");
                    sb.Append("\r\n    @予約分数_sub5,");                    
                    sb.Append("\r\n    @来店動機,");                   
                    sb.Append("\r\n    @メモ,");
                    sb.Append("\r\n    @コメント,");
                    sb.Append("\r\n    @受付者コード,");
                    sb.Append("\r\n    @店舗コード,");
                    sb.Append("\r\n    @顧客名");
                    if (this.p_ClmChk_予約テーブル_早予約FLG && this.p_ClmChk_Web_予約テーブル_早予約FLG)
                    {
                        // Appended with a leading comma to follow @顧客名, mirroring the optional
                        // column name added to the column list.
                        sb.Append(" ,@早予約FLG");

                    }
                    sb.Append(")");
                // The whole INSERT runs in one call against the web database; its bool is the
                // method's result.
                bolRsv = Utility.UpdateSQL_WEB(sb, sp);
                #endregion
            return bolRsv;
        }
        #endregion
        
        #region Web予約テーブルの更新
        /// <summary>
        /// Web予約テーブルの更新
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="strSub"></param>
        /// <param name="strRsvCodeNew"></param>
        /// <returns></returns>
        public bool Update予約テーブルToWEB(DataRow dr,string strSub,string strRsvCodeNew)
        {
            // As in the insert, this holds UpdateSQL_WEB's result and is returned unchanged.
            bool bolRsv = false; //予約テーブル更新区分、実行結果
            //スタッフコードを取得
            string Ginou = "";
            // Same six-slot mapping as the insert: Ginou for the main slot, Ginou2 to Ginou6 for
            // _sub to _sub5.
            string Ginou2 = "";
            string Ginou3 = "";
            string Ginou4 = "";
            string Ginou5 = "";
            string Ginou6 = "";
            // Non-empty codes are converted with SelectStaffCode; empty or DBNull codes leave the
            // slot "".
            if (dr["技術者コード"].ToString() != "")
            {
                Ginou = Classes.Global.SelectStaffCode(dr["技術者コード"].ToString(), true);
            }

            if (dr["技術者コード_sub"].ToString() != "")
            {
                Ginou2 = Classes.Global.SelectStaffCode(dr["技術者コード_sub"].ToString(), true);
            }

            if (dr["技術者コード_sub2"].ToString() != "")
            {
                Ginou3 = Classes.Global.SelectStaffCode(dr["技術者コード_sub2"].ToString(), true);
            }

            if (dr["技術者コード_sub3"].ToString() != "")
            {
                Ginou4 = Classes.Global.SelectStaffCode(dr["技術者コード_sub3"].ToString(), true);
            }

            if (dr["技術者コード_sub4"].ToString() != "")
            {
                Ginou5 = Classes.Global.SelectStaffCode(dr["技術者コード_sub4"].ToString(), true);
            }

            if (dr["技術者コード_sub5"].ToString() != "")
            {
                Ginou6 = Classes.Global.SelectStaffCode(dr["技術者コード_sub5"].ToString(), true);
            }


            // sb gets the UPDATE text and sp the parameters, and both go to UpdateSQL_WEB.
            StringBuilder sb = new StringBuilder();
            #region WEBに一度upしてから、データ取得するように変更（WEB以外から予約コードが付与されているため）
            List<SqlParameter> sp = new List<SqlParameter>();
            DataTable dt = new DataTable(); //受け皿
            #endregion


            #region  予約コード用に予約コードを リターン無しの新予約コード が存在する場合は使用
            // Only the main slot ("0") can change the booking code, so @新予約コード is bound only in
            // that case.
            if (strSub == "0")
            {
                // With no new code supplied, the row's current code is reused, so 予約コード = @新予約コード
                // writes the same value back and the key is unchanged.
                if (strRsvCodeNew == "") strRsvCodeNew = dr["予約コード"].ToString();
                sp.Add(Utility.SqlParameterCreate(new SqlParameter("新予約コード", SqlDbType.VarChar), strRsvCodeNew, 0, 0));
            }
           
            #endregion
            // This is the current key, used in the WHERE clause; when strSub is "0" the row is
            // found by this value and may then be renamed to @新予約コード.
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), dr["予約コード"].ToString(), 0, 0));//主キー
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.VarChar), dr["予約日"].ToString(), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間", SqlDbType.VarChar), Utility.DbNullChk(dr["予約時間"].ToString()), 0, 0));
            // Every slot's parameters are bound on each call, including 男女指名 to 男女指名5, but the SET
            // clause below refers only to the chosen slot's names.
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("男女指名", SqlDbType.VarChar), Utility.DbNullChk(dr["男女指名"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード", SqlDbType.VarChar), Utility.DbNullChk(Ginou), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード", SqlDbType.VarChar), Utility.DbNullChk(dr["椅子コード"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数", SqlDbType.VarChar), Utility.DbNullChk(dr["予約分数"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub", SqlDbType.VarChar), Utility.DbNullChk(dr["予約時間_sub"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("男女指名1", SqlDbType.VarChar), Utility.DbNullChk(dr["男女指名1"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub", SqlDbType.VarChar), Utility.DbNullChk(Ginou2), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub", SqlDbType.VarChar), Utility.DbNullChk(dr["椅子コード_sub"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub", SqlDbType.VarChar), Utility.DbNullChk(dr["予約分数_sub"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub2", SqlDbType.VarChar), Utility.DbNullChk(dr["予約時間_sub2"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("男女指名2", SqlDbType.VarChar), Utility.DbNullChk(dr["男女指名2"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub2", SqlDbType.VarChar), Utility.DbNullChk(Ginou3), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub2", SqlDbType.VarChar), Utility.DbNullChk(dr["椅子コード_sub2"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub2", SqlDbType.VarChar), Utility.DbNullChk(dr["予約分数_sub2"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub3", SqlDbType.VarChar), Utility.DbNullChk(dr["予約時間_sub3"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("男女指名3", SqlDbType.VarChar), Utility.DbNullChk(dr["男女指名3"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub3", SqlDbType.VarChar), Utility.DbNullChk(Ginou4), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub3", SqlDbType.VarChar), Utility.DbNullChk(dr["椅子コード_sub3"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub3", SqlDbType.VarChar), Utility.DbNullChk(dr["予約分数_sub3"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub4", SqlDbType.VarChar), Utility.DbNullChk(dr["予約時間_sub4"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("男女指名4", SqlDbType.VarChar), Utility.DbNullChk(dr["男女指名4"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub4", SqlDbType.VarChar), Utility.DbNullChk(Ginou5), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub4", SqlDbType.VarChar), Utility.DbNullChk(dr["椅子コード_sub4"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub4", SqlDbType.VarChar), Utility.DbNullChk(dr["予約分数_sub4"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約時間_sub5", SqlDbType.VarChar), Utility.DbNullChk(dr["予約時間_sub5"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("男女指名5", SqlDbType.VarChar), Utility.DbNullChk(dr["男女指名5"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("技術者コード_sub5", SqlDbType.VarChar), Utility.DbNullChk(Ginou6), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("椅子コード_sub5", SqlDbType.VarChar), Utility.DbNullChk(dr["椅子コード_sub5"].ToString()), 0, 0));
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("予約分数_sub5", SqlDbType.VarChar), Utility.DbNullChk(dr["予約分数_sub5"].ToString()), 0, 0));
            // As in the insert, the shop code comes from Global.g_ShopCode and also restricts the
            // WHERE clause to this shop.
            sp.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode, 0, 0));

                
                // strSub picks the slot: "0" is the main columns plus date and code, "1" is the
                // _sub columns with 男女指名1, and any other value is joined into the column names.
                if (strSub == "0")
                {
                    sb.Append("\r\nUPDATE");
                    sb.Append("\r\n    予約テーブル");
                    sb.Append("\r\nSET");
                    sb.Append("\r\n    予約日 = @予約日,");
                    // Renames the row's key to the new code in the same statement that updates the
                    // main slot.
                    sb.Append("\r\n    予約コード   = @新予約コード,");
                    sb.Append("\r\n    技術者コード = @技術者コード,");
                    sb.Append("\r\n    椅子コード   = @椅子コード,");
                    sb.Append("\r\n    予約時間     = @予約時間,");
                    sb.Append("\r\n    予約分数     = @予約分数,");
                    // The last SET item has no trailing comma so the optional かんざしログID clause can
                    // follow with a leading comma.
                    sb.Append("\r\n    男女指名     = @男女指名");
                    sb.Append("\r\n");                    
                }
                else if (strSub == "1")
                {
                    sb.Append("\r\nUPDATE");
                    sb.Append("\r\n    予約テーブル");
                    sb.Append("\r\nSET");
                    sb.Append("\r\n    技術者コード_sub = @技術者コード_sub,");
                    sb.Append("\r\n    椅子コード_sub   = @椅子コード_sub,");
                    sb.Append("\r\n    予約時間_sub     = @予約時間_sub,");
                    sb.Append("\r\n    予約分数_sub     = @予約分数_sub,");
                    // The first sub slot pairs the unnumbered _sub columns with 男女指名1, which is
                    // why it cannot go through the concatenation branch.
                    sb.Append("\r\n    男女指名1        = @男女指名1");
                    sb.Append("\r\n");
                }
                else
                {
                    sb.Append("\r\nUPDATE");
                    sb.Append("\r\n    予約テーブル");
                    sb.Append("\r\nSET");
                    // strSub is joined into both column and parameter names: for "3" this yields
                    // 技術者コード_sub3 = @技術者コード_sub3, matching the parameters bound above.
                    sb.Append("\r\n    技術者コード_sub" + strSub + " = @技術者コード_sub" + strSub + " ,");
                    sb.Append("\r\n    椅子コード_sub" + strSub + " = @椅子コード_sub" + strSub + " ,");
                    sb.Append("\r\n    予約時間_sub" + strSub + " = @予約時間_sub" + strSub + " ,");
                    sb.Append("\r\n    予約分数_sub" + strSub + " = @予約分数_sub" + strSub + " ,");
                    sb.Append("\r\n    男女指名" + strSub + " = @男女指名" + strSub + "");
                    sb.Append("\r\n");
                }
                //かんざしログID が存在したら、nullにする。
                if (this.p_ClmChk_予約テーブル_かんざしログID && this.p_ClmChk_Web_予約テーブル_かんざしログID)
                {
                    // Starts with a comma so it extends the SET list built above, before WHERE is
                    // appended.
                    sb.Append(" ,かんざしログID = NULL ");
                }
                // Rows are matched on shop code and the current booking code together.
                sb.Append("\r\nWHERE");
                sb.Append("\r\n    店舗コード = @店舗コード AND");
                sb.Append("\r\n    予約コード = @予約コード");
                sb.Append("\r\n");

            // The UPDATE runs on the web database; its bool is returned to the caller.
            bolRsv = Utility.UpdateSQL_WEB(sb, sp);

            return bolRsv;
        }
        #endregion

        #region MonthCalendar 選択日付の変更(マウスが当たった際の変更
        /// <summary>
        /// Runs on every selected-date change but acts only when the cursor, in the calendar's
        /// client coordinates, has Y below 25 and X from 34 to 182; for example (100, 10) triggers
        /// the refresh, while (20, 10) or (100, 40) does nothing here.
        /// </summary>
        private void cldRsvDate_SelectedDateChanged(object sender, EventArgs e)
        {
            //カレンダーの左上25ピクセル以内で年月の表示場所(マウスの座標で取れるために発生する
            if (cldRsvDate.PointToClient(Cursor.Position).Y < 25 && cldRsvDate.PointToClient(Cursor.Position).X >= 34 && cldRsvDate.PointToClient(Cursor.Position).X <= 182)
            {
                // The shown ClickDate handler never reads sender or e, so calling it with nulls
                // runs the same refresh as a real date click.
                cldRsvDate_ClickDate(null, null);
            }
        }
        #endregion

        #region MonthCalendar ClickDate、日付変更イベント
        /// <summary>
        /// 【14149】ClickDate、日付変更イベントを用意
        /// </summary>
        private void cldRsvDate_ClickDate(object sender, CyroTix.Win.Control.ClickDateEventArgs e)
        {
            //選択データから表示されているデータをかき集め
            dtpReservationDate.Value = cldRsvDate.SelectedDate;
            // The "ddd" part prints the abbreviated day name of the current culture, so the
            // label's weekday text follows the machine's culture settings.
            lblDate.Text = cldRsvDate.SelectedDate.ToString("yyyy年MM月dd日(ddd)");
            //表示日付を入れ替え
            dtDispDate = cldRsvDate.SelectedDate;
            // Both scroll positions are set to -1 before DateChange runs, so DateChange sees these
            // values together with the new dtDispDate.
            iScrollBarTop = -1;
            iScrollBarLeft = -1;
            // Called last, after the picker, the label, dtDispDate and the scroll markers have all
            // been updated.
            DateChange();
        }
        #endregion
    }
}
