/*
 * Shows the head office notices from the WEB database and an unread-count badge. Init styles a
 * small borderless, topmost red form with one label and places it at the top right of the primary
 * screen. GetUnread reloads this shop's notices that are already published and writes the number
 * with no 確認日 into the badge. The two calls are independent, but the badge only looks right once
 * Init has run.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 本社からのお知らせ（WEB）：一覧と未確認件数のバッジ
    /// </summary>
    public class NoreadNotice
    {
        /// <summary>未確認件数を出す小さな画面（表示は予約表が切り替える）</summary>
        public Form fmバッジ = new Form();
        /// <summary>
        /// The badge text is set only by Init, to "0", and by GetUnread.
        /// </summary>
        public Label lblバッジ = new Label();
        /// <summary>この店舗あてのお知らせ（確認日が空なら未確認）</summary>
        public DataTable dt未読リスト = new DataTable();

        /// <summary>
        /// バッジの画面を作る
        /// </summary>
        public void Init()
        {
            fmバッジ.FormBorderStyle = FormBorderStyle.None;
            fmバッジ.ShowInTaskbar = false;
            fmバッジ.TopMost = true;
            fmバッジ.StartPosition = FormStartPosition.Manual;
            fmバッジ.Size = new Size(30, 22);
            // Placed 40px in from the right edge of the working area; with a 1920px-wide area that
            // is x 1880, leaving 10px to the right of the 30px badge.
            fmバッジ.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - 40, Screen.PrimaryScreen.WorkingArea.Top + 10);
            fmバッジ.BackColor = Color.Red;
            lblバッジ.Dock = DockStyle.Fill;
            lblバッジ.ForeColor = Color.White;
            lblバッジ.Font = new Font("Meiryo UI", 9F, FontStyle.Bold);
            lblバッジ.TextAlign = ContentAlignment.MiddleCenter;
            lblバッジ.Text = "0";
            fmバッジ.Controls.Add(lblバッジ);
        }

        /// <summary>
        /// 公開済みのお知らせを新しい順に読み、未確認の件数をバッジに出す
        /// </summary>
        public void GetUnread()
        {
            StringBuilder sql = new StringBuilder();
            // There is one row per notice and 確認 row for this shop; the 行No from the 確認 table is
            // carried along as part of each row.
            sql.Append("SELECT tou.登録コード, kaku.行No, tou.重要度, tou.公開日, tou.タイトル, kaku.確認日\n");
            sql.Append("FROM メッセージ登録テーブル AS tou WITH(NOLOCK)\n");
            sql.Append("    INNER JOIN メッセージ確認テーブル AS kaku WITH(NOLOCK) ON tou.登録コード = kaku.登録コード\n");
            // 公開日 <= GETDATE() leaves out notices scheduled for later.
            sql.Append("WHERE kaku.店舗コード = @店舗コード AND tou.公開日 <= GETDATE()\n");
            sql.Append("ORDER BY tou.公開日 DESC, tou.登録コード DESC\n");
            List<SqlParameter> param = new List<SqlParameter>();
            param.Add(Utility.SqlParameterCreate(new SqlParameter("店舗コード", SqlDbType.VarChar), Global.g_ShopCode));
            // A new table replaces the old one on each call, so anyone still holding the previous
            // dt未読リスト keeps the old rows.
            dt未読リスト = new DataTable();
            Utility.SelectSQL_WEB(sql, dt未読リスト, param);

            int count = 0;
            foreach (DataRow row in dt未読リスト.Rows)
            {
                // A NULL 確認日 turns into "" through ToString, so it counts as unread the same as an
                // empty value.
                if (row["確認日"].ToString() == "") count++;
            }
            lblバッジ.Text = count.ToString();
        }
    }
}
