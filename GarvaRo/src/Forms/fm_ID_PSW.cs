/*
 * ID and password dialog for an operation named by kind. OK compares the typed ID and password
 * with [DB] User and Password in Astaff2.ini, and closes with DialogResult.OK only on an exact
 * match. The kind text appears in the title and in the mismatch message.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;

namespace GarvaRo.Forms
{
    /// <summary>
    /// ID・パスワード入力（kind の操作の前に確かめる）。店の管理者の ID とパスワード（Astaff2.ini [DB] User・Password）と合えば OK
    /// </summary>
    public partial class fm_ID_PSW : fm_ベース用フォーム
    {
        private readonly string p_Kind;
        private readonly TextBox txtID = new TextBox { Name = "txtID", Location = new Point(110, 15), Width = 180 };
        private readonly TextBox txtPSW = new TextBox { Name = "txtPSW", Location = new Point(110, 50), Width = 180, PasswordChar = '*' };

        public fm_ID_PSW(string kind)
        {
            p_Kind = kind;
            Button btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(110, 90), Size = new Size(85, 32) };
            Button btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", Location = new Point(205, 90), Size = new Size(85, 32), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { new Label { Text = "ID", Location = new Point(20, 18), AutoSize = true }, txtID,
                new Label { Text = "パスワード", Location = new Point(20, 53), AutoSize = true }, txtPSW, btnOK, btnCancel });
            // Enter runs btnOK_Click, and Esc closes with DialogResult.Cancel.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Font = new Font("Meiryo UI", 10F);
            ClientSize = new Size(310, 135);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "fm_ID_PSW";
            Text = "ID・パスワード（" + kind + "）";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The ini file is read on every click, so changes to it apply without reopening the
            // dialog. The comparison is ordinal and case-sensitive, and the 256 capacity cuts
            // stored values to 255 characters.
            StringBuilder id = new StringBuilder(256), psw = new StringBuilder(256);
            Utility.GetPrivateProfileString("DB", "User", "", id, id.Capacity, Global.g_IniFilePath + "Astaff2.ini");
            Utility.GetPrivateProfileString("DB", "Password", "", psw, psw.Capacity, Global.g_IniFilePath + "Astaff2.ini");
            if (txtID.Text != id.ToString() || txtPSW.Text != psw.ToString())
            {
                MessageBox.Show("IDまたはパスワードが違います。", p_Kind, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // On a mismatch only the password is cleared and focus returns to the ID. The
                // dialog stays open and can be retried any number of times.
                txtPSW.Text = "";
                txtID.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
