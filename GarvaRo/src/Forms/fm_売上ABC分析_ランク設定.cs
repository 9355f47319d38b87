/*
 * Lets the user edit three sales ABC analysis settings stored in 管理テーブル: a rank limit of 5–999,
 * the end percentage of rank A (1–98) and the end percentage of rank B (2–99), with rank C running
 * from B's end to a fixed 100. Init loads the stored values, keeps them as fallbacks and copies
 * them into the start labels of ranks B and C. The Enter-key and Leave handlers share one routine:
 * strip leading zeros, revert out-of-range entries to the loaded value, and move the other rank's
 * end so that B stays above A. btnYes_Click runs ValidateInput, writes the three values for the
 * current 会員番号, and reports the outcome through the static diaRst before disposing the form.
 */
using GarvaRo.Classes;
using C1.Win.C1Input;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 売上ABC分析 ランク設定フォーム
    /// </summary>
    public partial class fm_売上ABC分析_ランク設定 : fm_ベース用フォーム
    {
        #region コンストラクタ
        public fm_売上ABC分析_ランク設定()
        {
            InitializeComponent();

            // Init must run after InitializeComponent because it positions pnl and fills the text
            // boxes that InitializeComponent creates.
            Init();
        }

        #endregion

        #region フィールド
        /// <summary>
        /// Static, so the outcome outlives the disposed form and is shared by every instance: Yes
        /// after a save, No after closing, and otherwise whatever the last instance left.
        /// </summary>
        public static DialogResult diaRst;
        /// <summary>
        /// These hold the values loaded in Init. The handlers restore them when an entry is out of
        /// range, but only when they are not empty, and nothing refreshes them after loading.
        /// </summary>
        string limit_Old_Value;
        string rankA_Old_Value;
        string rankB_Old_Value;

        #endregion

        #region イベントハンドラ
        /// <summary>
        /// 「登録ボタン」押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnYes_Click(object sender, EventArgs e)
        {
            if (ValidateInput())
            {
                // If any of the three columns fails the check, the handler returns without saving,
                // without setting diaRst and without disposing.
                if (!Global.ColumnChk("管理テーブル", "売上ABC分析_順位")) return;
                if (!Global.ColumnChk("管理テーブル", "売上ABC分析_ランクA")) return;
                if (!Global.ColumnChk("管理テーブル", "売上ABC分析_ランクB")) return;

                List<SqlParameter> paramList = new List<SqlParameter>();
                // Each value is sent as a VarChar string taken directly from the box text, not as
                // a number.
                paramList.Add(Utility.SqlParameterCreate(new SqlParameter("売上ABC分析_順位", System.Data.SqlDbType.VarChar), txtLimitNumber.Text, 0, 0));
                paramList.Add(Utility.SqlParameterCreate(new SqlParameter("売上ABC分析_ランクA", System.Data.SqlDbType.VarChar), txtRankAEnd.Text, 0, 0));
                paramList.Add(Utility.SqlParameterCreate(new SqlParameter("売上ABC分析_ランクB", System.Data.SqlDbType.VarChar), txtRankBEnd.Text, 0, 0));
                // The row to update is chosen by the 会員番号 read from the same management table.
                paramList.Add(Utility.SqlParameterCreate(new SqlParameter("会員番号", System.Data.SqlDbType.VarChar), Global.getdata_managementTable("会員番号"), 0, 0));

                StringBuilder sql = new StringBuilder();
                sql.Append(@"
                                UPDATE [管理テーブル]
                                SET
                                    売上ABC分析_順位     = @売上ABC分析_順位,
                                    売上ABC分析_ランクA  = @売上ABC分析_ランクA,
                                    売上ABC分析_ランクB  = @売上ABC分析_ランクB
                                WHERE 会員番号 = @会員番号
                                ");

                //SQLの実行
                Utility.UpdateSQL(sql, paramList);

                // Set before Dispose so that the result is still readable from the static field
                // after the form is gone.
                diaRst = DialogResult.Yes;
                this.Dispose();
            }
        }

        /// <summary>
        /// 「キャンセルボタン」押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing reports No, not Cancel, through diaRst.
            diaRst = DialogResult.No;
            this.Dispose();
        }

        /// <summary>
        /// 順位入力欄　KeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtLimitNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This runs first, so Enter, which is not a digit, is marked handled and never inserts
            // a newline into the multiline box. The Enter branch below still runs.
            NumberOnlyAllow(e);
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Leading zeros are stripped except from a lone "0". For example, "007" becomes
                // "7", while "00" becomes empty and skips the range check.
                if (txtLimitNumber.Text != "0") txtLimitNumber.Text = txtLimitNumber.Text.TrimStart('0');

                if (!string.IsNullOrEmpty(txtLimitNumber.Text))
                {
                    int number = short.Parse(txtLimitNumber.Text);
                    //5～999
                    if (number < 5 || number > 999)
                    {
                        // An out-of-range entry such as 3 is replaced by the stored value. If
                        // nothing was stored, the entry stays as typed.
                        if (!string.IsNullOrEmpty(limit_Old_Value)) txtLimitNumber.Text = limit_Old_Value;
                    }
                }
            }
        }

        /// <summary>
        /// ランクA入力欄　KeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtRankAEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumberOnlyAllow(e);
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtRankAEnd.Text != "0") txtRankAEnd.Text = txtRankAEnd.Text.TrimStart('0');

                if (!string.IsNullOrEmpty(txtRankAEnd.Text))
                {
                    int number = short.Parse(txtRankAEnd.Text);
                    //1～98
                    if (number > 98 || number < 1)
                    {
                        if (!string.IsNullOrEmpty(rankA_Old_Value)) txtRankAEnd.Text = rankA_Old_Value;
                    }
                    else
                    {
                        //ランクB空白チェック
                        if (!string.IsNullOrEmpty(txtRankBEnd.Text))
                        {
                            int nextNumber = short.Parse(txtRankBEnd.Text);
                            // A must stay below B. With B at 30, entering A = 40 moves B to 41 and
                            // the rank C start label to 41.
                            if (number >= nextNumber)
                            {
                                //入力1～98
                                if (number >= 1 && number <= 98)
                                {
                                    txtRankBEnd.Text = (number + 1).ToString();
                                    lblRankCStart.Text = txtRankBEnd.Text;
                                }
                            }
                        }
                    }

                    // Rank B's range starts where rank A ends, so its start label copies A's text,
                    // including a reverted value.
                    if (!string.IsNullOrEmpty(txtRankAEnd.Text)) lblRankBStart.Text = txtRankAEnd.Text;
                }
            }
        }

        /// <summary>
        /// ランクB入力欄　KeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtRankBEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumberOnlyAllow(e);
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtRankBEnd.Text != "0") txtRankBEnd.Text = txtRankBEnd.Text.TrimStart('0');

                // When both ends are present, B is checked against A. When only B is present, just
                // its own 2–99 range is checked.
                if (!string.IsNullOrEmpty(txtRankAEnd.Text) && !string.IsNullOrEmpty(txtRankBEnd.Text))
                {
                    int number = short.Parse(txtRankAEnd.Text);
                    int next = short.Parse(txtRankBEnd.Text);

                    //2～99
                    if (next > 99 || next < 2)
                    {
                        if (!string.IsNullOrEmpty(rankB_Old_Value)) txtRankBEnd.Text = rankB_Old_Value;
                    }
                    else
                    {
                        // A B value at or below A pulls A down instead. With A at 50, entering B =
                        // 20 sets A to 19 and the rank B start label to 19.
                        if (next <= number)
                        {
                            txtRankAEnd.Text = (next - 1).ToString();
                            lblRankBStart.Text = txtRankAEnd.Text;
                        }
                    }

                    // Rank C's start label follows B's text, whether that value was accepted or
                    // reverted.
                    if (!string.IsNullOrEmpty(txtRankBEnd.Text)) lblRankCStart.Text = txtRankBEnd.Text;
                }
                else if (!string.IsNullOrEmpty(txtRankBEnd.Text))
                {
                    int next = short.Parse(txtRankBEnd.Text);

                    //2～99
                    if (next > 99 || next < 2)
                    {
                        if (!string.IsNullOrEmpty(rankB_Old_Value)) txtRankBEnd.Text = rankB_Old_Value;
                    }
                    else
                    {
                        lblRankCStart.Text = txtRankBEnd.Text;
                    }
                }
            }
        }

        /// <summary>
        /// 順位入力欄　Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtLimitNumber_Leave(object sender, EventArgs e)
        {
            // Same normalisation and 5–999 check as the Enter path, so leaving the box by mouse or
            // Tab applies them too.
            if (txtLimitNumber.Text != "0") txtLimitNumber.Text = txtLimitNumber.Text.TrimStart('0');
            if (!string.IsNullOrEmpty(txtLimitNumber.Text))
            {
                int number = short.Parse(txtLimitNumber.Text);
                //5～999
                if (number < 5 || number > 999)
                {
                    if (!string.IsNullOrEmpty(limit_Old_Value)) txtLimitNumber.Text = limit_Old_Value;
                }
            }
        }

        /// <summary>
        /// ランクA入力欄　Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtRankAEnd_Leave(object sender, EventArgs e)
        {
            // Repeats the Enter-path logic of txtRankAEnd_KeyPress for when focus leaves the box.
            if (txtRankAEnd.Text != "0") txtRankAEnd.Text = txtRankAEnd.Text.TrimStart('0');

            if (!string.IsNullOrEmpty(txtRankAEnd.Text))
            {
                int number = short.Parse(txtRankAEnd.Text);
                //1～98
                if (number > 98 || number < 1)
                {
                    if (!string.IsNullOrEmpty(rankA_Old_Value)) txtRankAEnd.Text = rankA_Old_Value;
                }
                else
                {
                    //ランクB空白チェック
                    if (!string.IsNullOrEmpty(txtRankBEnd.Text))
                    {
                        int nextNumber = short.Parse(txtRankBEnd.Text);
                        if (number >= nextNumber)
                        {
                            //入力1～98
                            if (number >= 1 && number <= 98)
                            {
                                txtRankBEnd.Text = (number + 1).ToString();
                                lblRankCStart.Text = txtRankBEnd.Text;
                            }
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(txtRankAEnd.Text)) lblRankBStart.Text = txtRankAEnd.Text;
        }

        /// <summary>
        /// ランクB入力欄　Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtRankBEnd_Leave(object sender, EventArgs e)
        {
            // Repeats the Enter-path logic of txtRankBEnd_KeyPress for when focus leaves the box.
            if (txtRankBEnd.Text != "0") txtRankBEnd.Text = txtRankBEnd.Text.TrimStart('0');

            if (!string.IsNullOrEmpty(txtRankAEnd.Text) && !string.IsNullOrEmpty(txtRankBEnd.Text))
            {
                int number = short.Parse(txtRankAEnd.Text);
                int next = short.Parse(txtRankBEnd.Text);

                //2～99
                if (next > 99 || next < 2)
                {
                    if (!string.IsNullOrEmpty(rankB_Old_Value)) txtRankBEnd.Text = rankB_Old_Value;
                }
                else
                {
                    if (next <= number)
                    {
                        txtRankAEnd.Text = (next - 1).ToString();
                        lblRankBStart.Text = txtRankAEnd.Text;
                    }
                }

                if (!string.IsNullOrEmpty(txtRankBEnd.Text)) lblRankCStart.Text = txtRankBEnd.Text;
            }
            else if (!string.IsNullOrEmpty(txtRankBEnd.Text))
            {
                int next = short.Parse(txtRankBEnd.Text);

                //2～99
                if (next > 99 || next < 2)
                {
                    if (!string.IsNullOrEmpty(rankB_Old_Value)) txtRankBEnd.Text = rankB_Old_Value;
                }
                else
                {
                    lblRankCStart.Text = txtRankBEnd.Text;
                }
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// バリデーションチェック
        /// </summary>
        /// <returns></returns>
        private bool ValidateInput()
        {
            //順位
            if (!string.IsNullOrEmpty(txtLimitNumber.Text))
            {
                // Only the lower bound is tested here, and an empty limit passes. The
                // three-character MaxLength keeps typed values at 999 or less.
                if (short.Parse(txtLimitNumber.Text) < 5)
                {
                    MessageBox.Show("順位は5 ~ 999で入力してください。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            //ランクA
            if (string.IsNullOrEmpty(txtRankAEnd.Text))
            {
                // Ranks A and B are required and are checked in that order. The first missing one
                // stops validation with a message.
                MessageBox.Show("ランクAを入力してください。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //ランクB
            else if (string.IsNullOrEmpty(txtRankBEnd.Text))
            {
                MessageBox.Show("ランクBを入力してください。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                int rankAEnd = short.Parse(txtRankAEnd.Text);
                int rankBEnd = short.Parse(txtRankBEnd.Text);
                // Equal ends also fail: with A = 30 and B = 30, the message asks for B between 31
                // and 99. A's own 1–98 range is not rechecked here.
                if (rankBEnd <= rankAEnd)
                {
                    MessageBox.Show(string.Format("ランクBは{0}～99で入力してください。", rankAEnd + 1), "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 初期化メソッド
        /// </summary>
        private void Init()
        {
            // The borderless form is stretched over the primary screen's working area so that its
            // background surrounds the panel.
            this.Top = 0;
            this.Left = 0;
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            // This centres pnl. For example, a 1920×1040 working area puts the 439×274 panel at
            // left 740 and top 383.
            pnl.Top = (this.Height - pnl.Height) / 2;
            pnl.Left = (this.Width - pnl.Width) / 2;

            // If a column check fails, the boxes are left unfilled and the fallback fields stay
            // null, so later out-of-range entries are not reverted.
            if (!Global.ColumnChk("管理テーブル", "売上ABC分析_順位")) return;
            if (!Global.ColumnChk("管理テーブル", "売上ABC分析_ランクA")) return;
            if (!Global.ColumnChk("管理テーブル", "売上ABC分析_ランクB")) return;

            limit_Old_Value = Global.getdata_managementTable("売上ABC分析_順位");
            rankA_Old_Value = Global.getdata_managementTable("売上ABC分析_ランクA");
            rankB_Old_Value = Global.getdata_managementTable("売上ABC分析_ランクB");

            // The loaded values fill the boxes, and through them the B and C start labels.
            txtLimitNumber.Text = limit_Old_Value;
            txtRankAEnd.Text = rankA_Old_Value;
            txtRankBEnd.Text = rankB_Old_Value;
            lblRankBStart.Text = txtRankAEnd.Text;
            lblRankCStart.Text = txtRankBEnd.Text;
        }

        /// <summary>
        /// 数値以外を受け付けない
        /// </summary>
        /// <param name="e"></param>
        private void NumberOnlyAllow(KeyPressEventArgs e)
        {
            // Judges one key at a time. A digit or backspace (code 8) is let through; any other
            // character, Enter included, is marked handled so it is not inserted.
            Regex rx = new Regex("^[0-9]*$");
            if (!rx.IsMatch(e.KeyChar.ToString()) && e.KeyChar != 8)
                e.Handled = true;
            else
                e.Handled = false;
        }
        #endregion
    }

}
