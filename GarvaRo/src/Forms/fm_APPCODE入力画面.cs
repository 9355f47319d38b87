/*
 * Small dialog, built in code, that edits one customer's APP CODE. The text box starts with what
 * Global.CheckAPPCODE returns for the customer, and 登録 writes the trimmed entry to 顧客マスタ through
 * UpdateSQL_WEB.
 */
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
    /// APP CODE入力：顧客のAPP CODE（WEBの顧客マスタ）を入れて登録する
    /// </summary>
    public class fm_APPCODE入力画面 : fm_ベース用フォーム
    {
        private readonly TextBox txt = new TextBox();

        public fm_APPCODE入力画面(string cusCode)
        {
            Text = "APP CODE登録";
            ClientSize = new Size(300, 110);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Font = new Font("Meiryo UI", 9F);
            Label lbl = new Label { Text = "APP CODE", AutoSize = true, Left = 10, Top = 18 };
            txt.SetBounds(90, 14, 200, 24);
            txt.Text = Global.CheckAPPCODE(cusCode);
            Button ok = new Button { Text = "登録" };
            // Cancel closes the dialog with DialogResult.Cancel, and Esc does the same through
            // CancelButton. No AcceptButton is set, so Enter does not register.
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            ok.SetBounds(110, 60, 85, 36);
            cancel.SetBounds(205, 60, 85, 36);
            Controls.AddRange(new Control[] { lbl, txt, ok, cancel });
            CancelButton = cancel;
            // On failure an error message is shown and the dialog stays open for another try. Only
            // success sets DialogResult.OK, which closes the modal dialog, so OK means the value
            // was saved.
            ok.Click += (s, e) =>
            {
                List<SqlParameter> prm = new List<SqlParameter>
                {
                    Utility.SqlParameterCreate(new SqlParameter("APPCODE", SqlDbType.VarChar), Utility.DbNullChk(txt.Text.Trim())),
                    Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), cusCode)
                };
                if (!Utility.UpdateSQL_WEB(new StringBuilder("UPDATE 顧客マスタ SET APPCODE = @APPCODE WHERE 顧客コード = @顧客コード"), prm))
                {
                    MessageBox.Show("APP CODEを登録できませんでした。", "APP CODE登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DialogResult = DialogResult.OK;
            };
        }
    }
}
