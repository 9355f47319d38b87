/*
 * A modal dialog for entering a number between min and max. It seeds a NumericUpDown with the
 * caller's value, pulled into that range first. When the form closes, it copies the control's
 * value into p_Value. OK and 取消 are wired as the Enter and Esc buttons, so the caller reads
 * DialogResult to tell them apart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 数値入力：min～max の数を入れる（施術時間など）。OK のとき p_Value
    /// </summary>
    public class fm_数値入力 : fm_ベース用フォーム
    {
        public double p_Value { get; private set; }
        private readonly NumericUpDown num = new NumericUpDown();

        public fm_数値入力(double value, int min, int max)
        {
            Text = "数値入力";
            ClientSize = new Size(240, 100);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Font = new Font("Meiryo UI", 12F);
            num.Minimum = min;
            num.Maximum = max;
            // Setting Value outside Minimum..Maximum throws, so the value is clamped first. For
            // example, value 200 with max 180 gives 180.
            num.Value = Math.Max(min, Math.Min(max, (decimal)value));
            num.SetBounds(20, 14, 200, 30);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            ok.SetBounds(40, 56, 80, 34);
            cancel.SetBounds(130, 56, 80, 34);
            Controls.AddRange(new Control[] { num, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            // This runs on every close, Cancel included, so p_Value always holds the last number
            // shown; only DialogResult tells OK from Cancel.
            FormClosing += (s, e) => p_Value = (double)num.Value;
        }
    }
}
