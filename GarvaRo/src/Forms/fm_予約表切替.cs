using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 予約表切替：表示の種類（担当者・担当者個人・椅子横）を選ぶ。OKで Global と Astaff2.ini（YoyakuDisp・YoyakuDisp2・YoyakuDispStaffCode）に書く
    /// </summary>
    public class fm_予約表切替 : fm_ベース用フォーム
    {
        private readonly RadioButton rdo担当者 = new RadioButton { Name = "rdo担当者", Text = Global.RSV_TABLE_KIND_担当者, Location = new Point(20, 15), AutoSize = true };
        private readonly RadioButton rdo担当者個人 = new RadioButton { Name = "rdo担当者個人", Text = Global.RSV_TABLE_KIND_担当者個人, Location = new Point(20, 50), AutoSize = true };
        private readonly RadioButton rdo椅子横 = new RadioButton { Name = "rdo椅子横", Text = Global.RSV_TABLE_KIND_椅子横, Location = new Point(20, 85), AutoSize = true };
        private readonly ComboBox cmbStaff = new ComboBox { Name = "cmbStaff", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(140, 48), Width = 180 };
        private readonly DataTable dtStaff = new DataTable();

        public fm_予約表切替()
        {
            Button btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(140, 125), Size = new Size(85, 32) };
            Button btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", Location = new Point(235, 125), Size = new Size(85, 32), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { rdo担当者, rdo担当者個人, rdo椅子横, cmbStaff, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Font = new Font("Meiryo UI", 10F);
            ClientSize = new Size(340, 170);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "fm_予約表切替";
            Text = "予約表切替";

            // 予約を受ける在籍中の従業者
            Utility.SelectSQL(new StringBuilder("SELECT 従業者コード, 呼名 FROM 従業者マスタ WITH(NOLOCK) WHERE 退店日 IS NULL AND 予約 = '1' ORDER BY 出力順, 従業者コード"), dtStaff);
            cmbStaff.DisplayMember = "呼名";
            cmbStaff.ValueMember = "従業者コード";
            cmbStaff.DataSource = dtStaff;

            // 椅子を使う店だけ椅子横を選べる
            rdo椅子横.Enabled = Global.g_ChairName != "";
            rdo担当者個人.Checked = Global.TableKindSwitch == Global.RSV_TABLE_KIND_担当者個人;
            rdo椅子横.Checked = rdo椅子横.Enabled && Global.TableKindSwitch == Global.RSV_TABLE_KIND_椅子横;
            rdo担当者.Checked = !rdo担当者個人.Checked && !rdo椅子横.Checked;
            if (Global.TableKindStaffCode != "") cmbStaff.SelectedValue = Global.TableKindStaffCode;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string kind = rdo椅子横.Checked ? Global.RSV_TABLE_KIND_椅子横 : rdo担当者個人.Checked ? Global.RSV_TABLE_KIND_担当者個人 : Global.RSV_TABLE_KIND_担当者;
            string staff = "";
            if (kind == Global.RSV_TABLE_KIND_担当者個人)
            {
                if (cmbStaff.SelectedValue == null)
                {
                    MessageBox.Show("担当者を選んでください。", "予約表切替", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                staff = cmbStaff.SelectedValue.ToString();
            }
            Global.TableKind = Global.TableKindSwitch = kind;
            Global.TableKindStaffCode = staff;
            string ini = Global.g_IniFilePath + "Astaff2.ini";
            Utility.WritePrivateProfileString("INIT", "YoyakuDisp", kind, ini);
            Utility.WritePrivateProfileString("INIT", "YoyakuDisp2", kind, ini);
            Utility.WritePrivateProfileString("INIT", "YoyakuDispStaffCode", staff, ini);
            DialogResult = DialogResult.OK;
        }
    }
}
