using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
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
            return ReservationProhibited.Insert更新テーブル_SQL(ref sql, ref prm);
        }

        /// <summary>来店した予約の予約ID反映（連動先への反映は持たないので流す物なし）</summary>
        private bool UpdateRsvID_SQL(ref StringBuilder sql, ref List<SqlParameter> prm)
        {
            sql = new StringBuilder();
            prm = new List<SqlParameter>();
            return true;
        }

        /// <summary>登録後の予約ID反映（UpdateRsvID_SQL と同じく反映先なし）</summary>
        private void UpdateRsvID() { }

        /// <summary>仮売上（売上テーブル_仮・明細）の書き込み（予約の仮売上は会計側が作るので流す物なし）</summary>
        private bool Insert売上テーブル_仮_SQL(string rsvCode, ref StringBuilder sql, ref List<SqlParameter> prm)
        {
            sql = new StringBuilder();
            prm = new List<SqlParameter>();
            return true;
        }

        /// <summary>セット（パック）メニューの内訳の書き込み（流す物なし）</summary>
        private bool PackSub_SQL(string rsvCode, ref StringBuilder sql, ref List<SqlParameter> prm)
        {
            sql = new StringBuilder();
            prm = new List<SqlParameter>();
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
