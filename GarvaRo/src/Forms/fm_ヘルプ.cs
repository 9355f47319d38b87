/*
 * Read-only help window whose text Help picks by topic. The text fills the window above a close
 * button, and an unknown topic shows a notice that no help exists.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarvaRo.Forms
{
    /// <summary>
    /// ヘルプ：話題（"勤怠シフト登録"、"アイコン説明"）の説明を表示する
    /// </summary>
    public class fm_ヘルプ : fm_ベース用フォーム
    {
        public fm_ヘルプ(string topic)
        {
            Button btnClose = new Button { Name = "btnClose", Text = "閉じる", Dock = DockStyle.Bottom, Height = 40, DialogResult = DialogResult.Cancel };
            TextBox txtHelp = new TextBox { Name = "txtHelp", Text = Help(topic), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, BackColor = Color.White };
            // The fill text box is added before the bottom-docked button. WinForms docks the
            // last-added control first, so the button takes its strip along the bottom and the
            // text box fills the rest.
            Controls.Add(txtHelp);
            Controls.Add(btnClose);
            CancelButton = btnClose;
            // Focus starts on the close button, so no text is selected on opening. Esc closes the
            // window through CancelButton.
            ActiveControl = btnClose;
            Font = new Font("Meiryo UI", 10.5F);
            ClientSize = new Size(560, 420);
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fm_ヘルプ";
            Text = "ヘルプ（" + topic + "）";
        }

        /// <summary>
        /// 話題の説明（知らない話題は、その旨）
        /// </summary>
        private static string Help(string topic)
        {
            // Topics must match exactly, including case. The text uses CRLF breaks because a
            // multiline TextBox needs them to start new lines.
            switch (topic)
            {
                case "勤怠シフト登録":
                    return "スタッフごと・日ごとのシフトを登録します。\r\n\r\n"
                        + "・◀ ▶、年・月：表示する月を変えます（期間は勤怠締日から決まります）。\r\n"
                        + "・シフトパターン・区分（公休・有休・出張/ヘルプ など）を選び、表のセルを押すとその日に入ります。"
                        + "スタッフ名を押すとその列すべて、日付を押すとその行すべてに入ります。\r\n"
                        + "・定休日：定休日登録の日をすべてのスタッフに反映します。\r\n"
                        + "・選択中のセルの出社・退社時間を変えられます。出張/ヘルプはヘルプ先の店舗を選べます。\r\n"
                        + "・本日以前の日は変更できません。\r\n"
                        + "・F3 登録：表示中の月のシフトを登録します。\r\n"
                        + "・確定：月のシフトを確定します（確定後の修正にはパスワードが必要です）。\r\n"
                        + "・F6 パターン登録：シフトパターンの登録画面に移ります。\r\n"
                        + "・F8 戻る：画面を閉じます。\r\n\r\n"
                        + "前年：前年同日の出勤人数　人数：シフトの入っている人数";
                case "アイコン説明":
                    return "予約のアイコン\r\n\r\n"
                        + "女・男：お客様の性別\r\n"
                        + "予：予約カテゴリの予約\r\n"
                        + "会：会員（入会：本日入会、更新：本日更新）\r\n"
                        + "誕：誕生月のお客様\r\n"
                        + "早：早割の予約\r\n"
                        + "未・既：WEB予約の未読・既読\r\n"
                        + "コ：コメントのある予約";
                default:
                    return "「" + topic + "」のヘルプはありません。";
            }
        }
    }
}
