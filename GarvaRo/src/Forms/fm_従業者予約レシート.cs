using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using Microsoft.PointOfService;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 従業者予約レシート：date の予約を、選んだ担当者（または全員）ごとにレシートプリンタ（変数 70004）に出す
    /// </summary>
    public partial class fm_従業者予約レシート : fm_ベース用フォーム
    {
        private readonly DateTime p_Date;
        private readonly ComboBox cmbStaff = new ComboBox { Name = "cmbStaff", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 15), Width = 200 };
        private readonly DataTable dtRsv = new DataTable();

        public fm_従業者予約レシート(DateTime date)
        {
            p_Date = date;
            Button btnPrint = new Button { Name = "btnPrint", Text = "印刷", Location = new Point(110, 55), Size = new Size(85, 32) };
            Button btnCancel = new Button { Name = "btnCancel", Text = "閉じる", Location = new Point(205, 55), Size = new Size(85, 32), DialogResult = DialogResult.Cancel };
            btnPrint.Click += btnPrint_Click;
            Controls.AddRange(new Control[] { new Label { Text = "担当者", Location = new Point(20, 18), AutoSize = true }, cmbStaff, btnPrint, btnCancel });
            CancelButton = btnCancel;
            Font = new Font("Meiryo UI", 10F);
            ClientSize = new Size(310, 100);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "fm_従業者予約レシート";
            Text = "予約レシート " + date.ToString("yyyy/MM/dd");

            // その日の予約と担当者
            StringBuilder sql = new StringBuilder("SELECT R.技術者コード, S.呼名, R.予約時間, R.予約分数, R.顧客名, R.コメント FROM 予約テーブル R WITH(NOLOCK) ");
            sql.Append("INNER JOIN 従業者マスタ S WITH(NOLOCK) ON S.従業者コード = R.技術者コード WHERE R.予約日 = @予約日 ORDER BY S.出力順, R.技術者コード, R.予約時間");
            List<SqlParameter> prm = new List<SqlParameter> { Utility.SqlParameterCreate(new SqlParameter("予約日", SqlDbType.DateTime), date.Date, 0) };
            Utility.SelectSQL(sql, dtRsv, prm);
            cmbStaff.Items.Add("（全員）");
            foreach (DataRow r in dtRsv.Rows) if (!cmbStaff.Items.Contains(r["呼名"].ToString())) cmbStaff.Items.Add(r["呼名"].ToString());
            cmbStaff.SelectedIndex = 0;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            IEnumerable<DataRow> rows = dtRsv.Rows.Cast<DataRow>().Where(r => cmbStaff.SelectedIndex == 0 || r["呼名"].ToString() == cmbStaff.Text);
            if (!rows.Any())
            {
                MessageBox.Show("予約がありません。", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                PosExplorer explorer = new PosExplorer();
                string name = Global.GetHensuData("70004");
                DeviceInfo printer = explorer.GetDevices(DeviceType.PosPrinter, DeviceCompatibilities.OposAndCompatibilityLevel1).Cast<DeviceInfo>()
                    .LastOrDefault(d => name == "" || d.ServiceObjectName == name);
                if (printer == null) throw new PosControlException("no printer " + name);
                PosPrinter pp = (PosPrinter)explorer.CreateInstance(printer);
                pp.Open();
                pp.Claim(1000);
                pp.DeviceEnabled = true;
                foreach (IGrouping<string, DataRow> g in rows.GroupBy(r => r["呼名"].ToString()))
                {
                    StringBuilder text = new StringBuilder("予約レシート " + p_Date.ToString("yyyy/MM/dd") + "\n担当：" + g.Key + "\n");
                    foreach (DataRow r in g)
                        text.Append(Convert.ToDateTime(r["予約時間"]).ToString("HH:mm") + " " + r["予約分数"] + "分 " + r["顧客名"] + " " + r["コメント"] + "\n");
                    pp.PrintNormal(PrinterStation.Receipt, text.ToString());
                }
                pp.DeviceEnabled = false;
                pp.Release();
                pp.Close();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Utility.ErrLog(ex.ToString());
                MessageBox.Show("レシートプリンタの接続が確認できませんでした。", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
