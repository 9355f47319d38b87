using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 担当者色設定：椅子横の予約枠に付く担当者の色（従業者マスタ.色コード、BGRの数値）を選ぶ
    /// </summary>
    public class fm_担当者色設定 : fm_ベース用フォーム
    {
        private readonly ListBox lstStaff = new ListBox { Name = "lstStaff", Location = new Point(10, 10), Size = new Size(220, 250), DrawMode = DrawMode.OwnerDrawFixed, ItemHeight = 24 };
        private readonly DataTable dtStaff = new DataTable();
        private bool bChanged = false;

        public fm_担当者色設定()
        {
            Button btnColor = new Button { Name = "btnColor", Text = "色の変更", Location = new Point(240, 10), Size = new Size(100, 32) };
            Button btnClose = new Button { Name = "btnClose", Text = "閉じる", Location = new Point(240, 228), Size = new Size(100, 32) };
            btnColor.Click += btnColor_Click;
            btnClose.Click += (s, e) => { DialogResult = bChanged ? DialogResult.OK : DialogResult.Cancel; };
            lstStaff.DrawItem += lstStaff_DrawItem;
            Controls.AddRange(new Control[] { lstStaff, btnColor, btnClose });
            Font = new Font("Meiryo UI", 10F);
            ClientSize = new Size(350, 270);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "fm_担当者色設定";
            Text = "担当者色設定";

            Utility.SelectSQL(new StringBuilder("SELECT 従業者コード, 呼名, 色コード FROM 従業者マスタ WITH(NOLOCK) WHERE 退店日 IS NULL AND 予約 = '1' ORDER BY 出力順, 従業者コード"), dtStaff);
            foreach (DataRow row in dtStaff.Rows) lstStaff.Items.Add(row["呼名"].ToString());
        }

        /// <summary>色コード（R + G*256 + B*65536）を色に</summary>
        private static Color StaffColor(object code)
        {
            int bgr;
            return int.TryParse(code.ToString(), out bgr) ? Color.FromArgb(bgr & 0xFF, (bgr >> 8) & 0xFF, (bgr >> 16) & 0xFF) : Color.White;
        }

        private void lstStaff_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            using (Brush brush = new SolidBrush(StaffColor(dtStaff.Rows[e.Index]["色コード"])))
            {
                e.Graphics.FillRectangle(brush, e.Bounds.Left + 2, e.Bounds.Top + 3, 30, e.Bounds.Height - 6);
            }
            TextRenderer.DrawText(e.Graphics, lstStaff.Items[e.Index].ToString(), e.Font, new Point(e.Bounds.Left + 38, e.Bounds.Top + 3), e.ForeColor);
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            int i = lstStaff.SelectedIndex;
            if (i < 0) return;
            using (ColorDialog dlg = new ColorDialog { Color = StaffColor(dtStaff.Rows[i]["色コード"]) })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                int bgr = dlg.Color.R | (dlg.Color.G << 8) | (dlg.Color.B << 16);
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(Utility.SqlParameterCreate(new SqlParameter("色コード", SqlDbType.Int), bgr));
                param.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.VarChar), dtStaff.Rows[i]["従業者コード"].ToString()));
                Utility.UpdateSQL(new StringBuilder("UPDATE 従業者マスタ SET 色コード = @色コード WHERE 従業者コード = @従業者コード"), param);
                dtStaff.Rows[i]["色コード"] = bgr;
                bChanged = true;
                lstStaff.Invalidate();
            }
        }
    }
}
