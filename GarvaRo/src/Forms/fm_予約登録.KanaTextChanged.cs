/*
 * Normalizes the kana entry box on this form to half-width katakana as the user types, and opens a
 * modal dialog from a button. The text-changed handler first looks for voiced or semi-voiced
 * hiragana, because these split into two characters when narrowed. It then either strips them when
 * the box already holds 20 or more characters or moves the caret one place right, and converts the
 * text to katakana and narrows it. Text changed while the box is unfocused is converted too, and
 * the result is cut to the box's MaxLength.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.PointOfService;


using C1.Win.C1Input;

using CrystalDecisions.CrystalReports.Engine;
using GarvaRo;
namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        private void txtKana_TextChanged(object sender, EventArgs e)
        {
            if (txtKana.Text.Contains("が") ||
txtKana.Text.Contains("ぎ") ||
txtKana.Text.Contains("ぐ") ||
txtKana.Text.Contains("げ") ||
txtKana.Text.Contains("ご") ||
txtKana.Text.Contains("ざ") ||
txtKana.Text.Contains("じ") ||
txtKana.Text.Contains("ず") ||
txtKana.Text.Contains("ぜ") ||
txtKana.Text.Contains("ぞ") ||
txtKana.Text.Contains("だ") ||
txtKana.Text.Contains("ぢ") ||
txtKana.Text.Contains("づ") ||
txtKana.Text.Contains("で") ||
txtKana.Text.Contains("ど") ||
txtKana.Text.Contains("ば") ||
txtKana.Text.Contains("び") ||
txtKana.Text.Contains("ぶ") ||
txtKana.Text.Contains("べ") ||
txtKana.Text.Contains("ぼ") ||
txtKana.Text.Contains("ぱ") ||
txtKana.Text.Contains("ぴ") ||
txtKana.Text.Contains("ぷ") ||
txtKana.Text.Contains("ぺ") ||
txtKana.Text.Contains("ぽ"))
            {
                // The caret position is saved here so it can be restored after the Text
                // assignments below.
                int x = txtKana.SelectionStart;
                // At 20 or more characters the voiced kana are removed rather than converted, so
                // narrowing adds no extra characters; the caret moves back one to where the
                // removed character was.
                if (txtKana.TextLength >= 20)
                {
                    txtKana.Text = txtKana.Text.Replace("が", "");
                    txtKana.Text = txtKana.Text.Replace("ぎ", "");
                    txtKana.Text = txtKana.Text.Replace("ぐ", "");
                    txtKana.Text = txtKana.Text.Replace("げ", "");
                    txtKana.Text = txtKana.Text.Replace("ご", "");
                    txtKana.Text = txtKana.Text.Replace("ざ", "");
                    txtKana.Text = txtKana.Text.Replace("じ", "");
                    txtKana.Text = txtKana.Text.Replace("ず", "");
                    txtKana.Text = txtKana.Text.Replace("ぜ", "");
                    txtKana.Text = txtKana.Text.Replace("ぞ", "");
                    txtKana.Text = txtKana.Text.Replace("だ", "");
                    txtKana.Text = txtKana.Text.Replace("ぢ", "");
                    txtKana.Text = txtKana.Text.Replace("づ", "");
                    txtKana.Text = txtKana.Text.Replace("で", "");
                    txtKana.Text = txtKana.Text.Replace("ど", "");
                    txtKana.Text = txtKana.Text.Replace("ば", "");
                    txtKana.Text = txtKana.Text.Replace("び", "");
                    txtKana.Text = txtKana.Text.Replace("ぶ", "");
                    txtKana.Text = txtKana.Text.Replace("べ", "");
                    txtKana.Text = txtKana.Text.Replace("ぼ", "");
                    txtKana.Text = txtKana.Text.Replace("ぱ", "");
                    txtKana.Text = txtKana.Text.Replace("ぴ", "");
                    txtKana.Text = txtKana.Text.Replace("ぷ", "");
                    txtKana.Text = txtKana.Text.Replace("ぺ", "");
                    txtKana.Text = txtKana.Text.Replace("ぽ", "");
                    if (x > 0) x--;
                }
                else
                {
                    // Narrowing turns one voiced kana into a base kana plus a separate sound mark,
                    // for example が becomes ｶﾞ, so the text grows by one and the caret is moved
                    // past the added mark.
                    x++;
                }
                // Katakana conversion runs before Narrow so that hiragana end up as half-width
                // katakana.
                txtKana.Text = Microsoft.VisualBasic.Strings.StrConv(txtKana.Text, Microsoft.VisualBasic.VbStrConv.Katakana, 0);
                txtKana.Text = Microsoft.VisualBasic.Strings.StrConv(txtKana.Text, Microsoft.VisualBasic.VbStrConv.Narrow, 0);
                txtKana.SelectionStart = x;
            }
            // Text that changes while the box lacks focus is converted even when no voiced kana
            // was found above.
            if (!txtKana.Focused)
            {
                txtKana.Text = Microsoft.VisualBasic.Strings.StrConv(txtKana.Text, Microsoft.VisualBasic.VbStrConv.Katakana, 0);
                txtKana.Text = Microsoft.VisualBasic.Strings.StrConv(txtKana.Text, Microsoft.VisualBasic.VbStrConv.Narrow, 0);
            }
            // Conversion can push the length past MaxLength, so the excess is cut from the end.
            if (txtKana.TextLength > txtKana.MaxLength)
            {
                txtKana.Text = txtKana.Text.Substring(0, txtKana.MaxLength);
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // The dialog is shown modally, so this handler does not return until it closes.
            fm_CAT処理 frm = new fm_CAT処理("URI");
            frm.ShowDialog();

        }
    }
}
