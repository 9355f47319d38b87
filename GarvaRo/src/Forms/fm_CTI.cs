/*
 * Lists the incoming calls not yet shown on this PC and marks each one as shown here as soon as
 * the list is built, before the user picks anything. The row chosen through Pick supplies the
 * customer code and phone number. Global.CTIOpenFLG is true from first display until the form
 * closes.
 */
using System;
using System.Data;
using System.Text;
using GarvaRo.Classes;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 着信表示：このPCでまだ出していない着信（着信履歴テーブル）をかけてきた顧客と共に出し、出したことを表示済PC名に残す。
    /// 選んだ着信の顧客コードと電話番号を返す（次の新規予約に入れる）
    /// </summary>
    public class fm_CTI : fm_一覧選択
    {
        /// <summary>選んだ着信の顧客コード・電話番号（次の新規予約に入れる）</summary>
        public string p_CTICusCode = "";
        public string p_CTITel = "";

        public fm_CTI() : base("着信", "予約へ")
        {
            Name = "fm_CTI";
            TopMost = true;
            // The marker is the machine name plus a colon. 表示済PC名 collects one marker per PC, and
            // the NOT LIKE filter skips rows that already contain this one.
            string pc = Environment.MachineName + ":";
            DataTable dt = Query(@"
SELECT 着信伝票コード, 表示済PC名, 着信日時, 着信履歴テーブル.電話番号, 着信履歴テーブル.顧客コード, 顧客マスタ.顧客名
FROM 着信履歴テーブル WITH(NOLOCK) LEFT JOIN 顧客マスタ WITH(NOLOCK) ON 顧客マスタ.顧客コード = 着信履歴テーブル.顧客コード
WHERE 表示済PC名 NOT LIKE @PC名 OR 表示済PC名 IS NULL
ORDER BY 着信日時 DESC", "PC名", "%" + pc + "%");
            foreach (DataRow row in dt.Rows)
            {
                // Example on PC B: a row holding "A:" becomes "A:B:". A NULL column converts to
                // "", so it becomes "B:".
                Utility.UpdateSQL(new StringBuilder("UPDATE 着信履歴テーブル SET 表示済PC名 = @表示済PC名 WHERE 着信伝票コード = @着信伝票コード"),
                    Params(new object[] { "表示済PC名", row["表示済PC名"].ToString() + pc, "着信伝票コード", row["着信伝票コード"].ToString() }));
            }
            Fill(dt, "着信日時", "電話番号", "顧客コード", "顧客名");
            Shown += (s, e) => Global.CTIOpenFLG = true;
            FormClosed += (s, e) => Global.CTIOpenFLG = false;
        }

        protected override bool Pick(DataRow row)
        {
            p_CTICusCode = row["顧客コード"].ToString();
            p_CTITel = row["電話番号"].ToString();
            return true;
        }
    }
}
