/*
 * A small colored label showing one letter for a reservation slot. Init picks the background and
 * text color from the kind, takes the letter from the kind's name, and sizes the label for a big
 * or small slot. Because it derives from LabelNoHit, mouse input and drags pass through it to
 * whatever lies beneath.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 予約枠のアイコン（女・男・予・会・誕・早・未・既・コ の1文字）
    /// </summary>
    public class LabelIcon : LabelNoHit
    {
        /// <summary>次のアイコンまでの間隔</summary>
        public int Space { get; private set; } = 1;

        /// <summary>
        /// 種別の文字と色、大きさ（big:150x80の大きい枠）を設定する
        /// </summary>
        public void Init(IconKind kind, bool big)
        {
            Color back, fore = Color.White, dark = Color.FromArgb(30, 30, 30);
            switch (kind)
            {
                case IconKind.女: back = Color.HotPink; break;
                case IconKind.男: back = Color.DodgerBlue; break;
                case IconKind.予: back = Color.MediumOrchid; break;
                case IconKind.会: back = Color.FromArgb(255, 255, 132); fore = dark; break;
                case IconKind.会_入会: back = Color.FromArgb(170, 255, 170); fore = dark; break;
                case IconKind.会_更新: back = Color.FromArgb(255, 102, 129); fore = dark; break;
                case IconKind.誕: back = Color.Gold; fore = dark; break;
                case IconKind.早: back = Color.FromArgb(30, 255, 255); fore = dark; break;
                case IconKind.未: back = Color.Blue; break;
                case IconKind.既: back = Color.LightSeaGreen; break;
                // Any kind not listed above, コ included, gets this dark green.
                default: back = Color.FromArgb(0, 110, 50); break;   // コ
            }
            // Only the first character of the enum name is shown, so 会, 会_入会 and 会_更新 all read 会
            // and differ only by color.
            Text = kind.ToString().Substring(0, 1);
            BackColor = back;
            ForeColor = fore;
            AutoSize = false;
            Margin = Padding = new Padding(0);
            TextAlign = ContentAlignment.MiddleCenter;
            Font = new Font("Meiryo UI", big ? 9F : 7F, FontStyle.Regular, GraphicsUnit.Point, 128);
            // A big slot gets 18x18 with 9pt text, and a small one 14x14 with 7pt.
            Size = big ? new Size(18, 18) : new Size(14, 14);
            Space = big ? 2 : 1;
        }
    }
}
