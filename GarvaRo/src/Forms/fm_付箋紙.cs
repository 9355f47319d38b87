using System.Drawing;
using System.Windows.Forms;
using GarvaRo.Classes;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 付箋紙：予約に付けるメモと色。OK のとき p_FusenText・p_FusenColor
    /// </summary>
    public class fm_付箋紙 : fm_ベース用フォーム
    {
        public string p_FusenText = "";
        public Global.enumFusenColor p_FusenColor = Global.enumFusenColor.White;

        private readonly TextBox txt = new TextBox { Multiline = true };
        private readonly ComboBox cmb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private static readonly Global.enumFusenColor[] colors = { Global.enumFusenColor.White, Global.enumFusenColor.Red, Global.enumFusenColor.Orange,
            Global.enumFusenColor.Yellow, Global.enumFusenColor.Green, Global.enumFusenColor.Blue, Global.enumFusenColor.Purple };

        public fm_付箋紙()
        {
            Text = "付箋紙";
            ClientSize = new Size(320, 220);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Font = new Font("Meiryo UI", 9F);
            cmb.Items.AddRange(new object[] { "白", "赤", "橙", "黄", "緑", "青", "紫" });
            cmb.SetBounds(10, 10, 100, 24);
            txt.SetBounds(10, 40, 300, 120);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            ok.SetBounds(130, 172, 85, 36);
            cancel.SetBounds(225, 172, 85, 36);
            Controls.AddRange(new Control[] { cmb, txt, ok, cancel });
            CancelButton = cancel;
            Load += (s, e) => { txt.Text = p_FusenText; cmb.SelectedIndex = System.Math.Max(0, System.Array.IndexOf(colors, p_FusenColor)); };
            ok.Click += (s, e) => { p_FusenText = txt.Text; p_FusenColor = colors[cmb.SelectedIndex]; };
        }
    }
}
