/*
 * Confirmation dialog shown before registering shifts from sDate_Start. It shows the date with a
 * warning that changing past days overwrites attendance, and returns Yes only when はい is clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarvaRo.Forms
{
    /// <summary>
    /// シフト登録時メッセージ：期間が始まった月（過去分を含む）を登録してよいか確かめる。はい：DialogResult.Yes
    /// </summary>
    public class fm_シフト登録時メッセージ : fm_ベース用フォーム
    {
        public fm_シフト登録時メッセージ(string sDate_Start)
        {
            // sDate_Start is parsed with DateTime.Parse in the current culture, so text it cannot
            // parse throws FormatException before the dialog is built.
            Label lblMessage = new Label
            {
                Name = "lblMessage", Location = new Point(20, 20), Size = new Size(460, 130), Font = new Font("Meiryo UI", 11F),
                Text = DateTime.Parse(sDate_Start).ToString("yyyy年MM月dd日") + " からのシフトを登録します。\r\n\r\n"
                    + "過去の日のシフトを変更すると、その日の勤怠（公休・有休・出張/ヘルプ など）も書き換わります。\r\n\r\n"
                    + "登録してよろしいですか？",
            };
            Button btnYes = new Button { Name = "btnYes", Text = "はい", Location = new Point(260, 160), Size = new Size(100, 40), DialogResult = DialogResult.Yes };
            Button btnNo = new Button { Name = "btnNo", Text = "いいえ", Location = new Point(370, 160), Size = new Size(100, 40), DialogResult = DialogResult.No };
            Controls.AddRange(new Control[] { lblMessage, btnYes, btnNo });
            // No is the accept button, the cancel button and the initial focus, so both Enter and
            // Esc answer No.
            AcceptButton = btnNo;
            CancelButton = btnNo;
            ActiveControl = btnNo;
            Font = new Font("Meiryo UI", 9.75F);
            ClientSize = new Size(500, 215);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fm_シフト登録時メッセージ";
            Text = "シフト登録";
        }
    }
}
