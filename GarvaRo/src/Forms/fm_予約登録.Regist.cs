/*
 * Builds the statement and parameter pairs that the reservation save runs on its local
 * transaction: the update notice, the reservation ID copied onto the customer, the provisional
 * sales slip and the treatment detail rows. Each builder replaces sql and prm through ref and
 * returns true. The caller runs the statement only when it is not empty. AddDetail appends one
 * numbered INSERT per detail line, so many lines share one batch without parameter name clashes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using GarvaRo.Classes;
using GarvaRo.UserControls;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 予約登録（Regist）が同じトランザクションで流す文の組み立て。どれも true で組み立て成功、空の文は流す物なし
    /// </summary>
    public partial class fm_予約登録
    {
        /// <summary>更新テーブル（他PCへの更新通知）：予約禁止処理と同じもの</summary>
        private static bool Insert更新テーブル_SQL(ref StringBuilder sql, ref List<SqlParameter> prm)
        {
            // Reuses the blocked-slot notice builder, so both paths write the same kind of notice
            // row.
            return ReservationProhibited.Insert更新テーブル_SQL(ref sql, ref prm);
        }

        /// <summary>来店したお客様の顧客マスタに、この予約の予約者ID（Web予約の予約者）を反映する（未設定の時だけ）</summary>
        private bool UpdateRsvID_SQL(ref StringBuilder sql, ref List<SqlParameter> prm)
        {
            // Fresh objects are assigned before any check. An early return therefore hands back an
            // empty statement, which the caller reads as nothing to run.
            sql = new StringBuilder();
            prm = new List<SqlParameter>();
            // A typed customer code wins. The newly numbered code is used only when none was
            // typed.
            string code = txtCusCode.Text != "" ? txtCusCode.Text : lblNewCode.Text;
            if (p_RsvCusID == "" || code == "") return true;
            // Because of the ISNULL condition, an ID already on the customer is never replaced.
            sql.Append(" UPDATE 顧客マスタ SET 予約者ID = @予約者ID WHERE 顧客コード = @顧客コード AND ISNULL(予約者ID, '') = '' ");
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約者ID", SqlDbType.VarChar), p_RsvCusID));
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), code));
            return true;
        }

        /// <summary>登録後の予約ID反映（登録中に振られた新しい顧客コードにも）</summary>
        private void UpdateRsvID()
        {
            StringBuilder sql = null;
            List<SqlParameter> prm = null;
            UpdateRsvID_SQL(ref sql, ref prm);
            // This runs through the plain update helper, outside any transaction.
            if (sql.Length > 0) Utility.UpdateSQL(sql, prm);
        }

        /// <summary>施術明細の i 行目の値（その列が短ければ既定値）</summary>
        private static T At<T>(List<T> list, int i, T def) { return i < list.Count ? list[i] : def; }

        /// <summary>施術明細1行分の値（伝票コード／予約コード、行、技術商品、セット、単価、数量、金額）</summary>
        private void AddDetail(StringBuilder sql, List<SqlParameter> prm, string table, string key, string keyValue, string rowColumn, int i)
        {
            string n = "_" + i;
            sql.Append(" INSERT INTO " + table + " (" + key + ", " + rowColumn + ", 技術商品コード, セットコード, セット管理番号, 単価, 数量, 金額) VALUES (@キー" + n +
                ", @行" + n + ", @技術商品コード" + n + ", @セットコード" + n + ", @セット管理番号" + n + ", @単価" + n + ", @数量" + n + ", @金額" + n + "); ");
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("キー" + n, SqlDbType.VarChar), keyValue));
            // A stored row number is kept. A blank one falls back to the position, so index 2
            // becomes row 3.
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("行" + n, SqlDbType.VarChar), At(p_MenuDetailNum, i, "") != "" ? p_MenuDetailNum[i] : (i + 1).ToString()));
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術商品コード" + n, SqlDbType.VarChar), p_MenuDetailCode[i]));
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("セットコード" + n, SqlDbType.VarChar), At(p_MenuDetailSetCode, i, "")));
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("セット管理番号" + n, SqlDbType.VarChar), At(p_MenuDetailSetNum, i, "")));
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("単価" + n, SqlDbType.Money), At(p_MenuDetailUnitPrice, i, 0m)));
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("数量" + n, SqlDbType.Int), At(p_MenuDetailCount, i, 1)));
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("金額" + n, SqlDbType.Money), At(p_MenuDetailPrice, i, 0m)));
        }

        /// <summary>
        /// 仮売上（売上テーブル_仮・売上明細テーブル_仮）：DORRIRIA で来店済み（来店ボタンが赤）の時だけ、この予約（移動前のコードも）の分を消し、
        /// 施術明細を予約コードを伝票コードとした仮伝票として書き直す（予約を開くと施術明細はまずここから読まれる）
        /// </summary>
        private bool Insert売上テーブル_仮_SQL(string rsvCode, ref StringBuilder sql, ref List<SqlParameter> prm)
        {
            sql = new StringBuilder();
            prm = new List<SqlParameter>();
            // Nothing is written unless the treat kind matches, the visit button is red and there
            // is at least one detail line.
            if (Global.g_TreatKind != "DORRIRIA" || btnComing.ForeColor != System.Drawing.Color.Red || p_MenuDetailCode.Count == 0) return true;
            // Deleting under both the current and the original code also clears the slip left
            // under the old code when a reservation moves.
            sql.Append(" DELETE FROM 売上明細テーブル_仮 WHERE 伝票コード IN (SELECT 伝票コード FROM 売上テーブル_仮 WHERE 予約コード IN (@予約コード, @元予約コード));" +
                " DELETE FROM 売上テーブル_仮 WHERE 予約コード IN (@予約コード, @元予約コード);" +
                " INSERT INTO 売上テーブル_仮 (予約コード, 伝票コード, 主担当者コード, 売上日, 売上曜日, 更新日時, メモ) VALUES (@予約コード, @予約コード, @主担当者コード, @売上日, @売上曜日, GETDATE(), @メモ); ");
            DateTime day = DateTime.Parse(p_RsvDate);
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), rsvCode));
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("元予約コード", SqlDbType.VarChar), p_RsvCode));
            // The first staff entry is taken as the main staff member, so p_StaffList must not be
            // empty here.
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("主担当者コード", SqlDbType.VarChar), p_StaffList[0].Code));
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("売上日", SqlDbType.DateTime), day.Date));
            // DayOfWeek counts Sunday as 0, so the stored weekday runs from 1 for Sunday to 7 for
            // Saturday.
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("売上曜日", SqlDbType.VarChar), ((int)day.DayOfWeek + 1).ToString()));
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("メモ", SqlDbType.VarChar), txtMemo.Text));
            for (int i = 0; i < p_MenuDetailCode.Count; i++) AddDetail(sql, prm, "売上明細テーブル_仮", "伝票コード", rsvCode, "行No", i);
            return true;
        }

        /// <summary>予約施術：予約の施術明細（セットメニューの内訳を含む）を予約コードで書き直す（移動前のコードの分も消す）</summary>
        private bool PackSub_SQL(string rsvCode, ref StringBuilder sql, ref List<SqlParameter> prm)
        {
            // The delete runs even when there are no detail lines, so saving an empty menu clears
            // the reservation's treatments.
            sql = new StringBuilder(" DELETE FROM 予約施術 WHERE 予約コード IN (@予約コード, @元予約コード); ");
            prm = new List<SqlParameter>();
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), rsvCode));
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("元予約コード", SqlDbType.VarChar), p_RsvCode));
            for (int i = 0; i < p_MenuDetailCode.Count; i++) AddDetail(sql, prm, "予約施術", "予約コード", rsvCode, "行番号", i);
            return true;
        }

        /// <summary>連動登録用テーブルの登録（p_ZenlatorRegFlg が立つときだけ呼ばれる。立てる画面は無いので流す物なし）</summary>
        private bool InsertZenlator_SQL(ref StringBuilder sql, ref List<SqlParameter> prm)
        {
            sql = new StringBuilder();
            prm = new List<SqlParameter>();
            return true;
        }
    }
}
