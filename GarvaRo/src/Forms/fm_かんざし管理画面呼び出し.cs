/*
 * Invisible helper form. On Load it reads [INIT] KanzashiURL from Astaff2.ini, opens it with the
 * default program through ShellOpen, and closes itself at once.
 */
using System;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;

namespace GarvaRo.Forms
{
    /// <summary>
    /// かんざし管理画面呼び出し（Astaff2.ini の KanzashiURL を開いて閉じる）
    /// </summary>
    public class fm_かんざし管理画面呼び出し : fm_ベース用フォーム
    {
        public fm_かんざし管理画面呼び出し()
        {
            ShowInTaskbar = false;
            Opacity = 0;
            Load += fm_かんざし管理画面呼び出し_Load;
        }

        private void fm_かんざし管理画面呼び出し_Load(object sender, EventArgs e)
        {
            StringBuilder url = new StringBuilder(1024);
            Utility.GetPrivateProfileString("INIT", "KanzashiURL", "", url, url.Capacity, Global.g_IniFilePath + "Astaff2.ini");
            try
            {
                // An empty or missing URL opens nothing. A failure to open is logged through
                // ErrLog and shown to the user, and the form closes in every case.
                if (url.Length > 0) Utility.ShellOpen(url.ToString());
            }
            catch (Exception ex)
            {
                Utility.ErrLog(ex.ToString());
                MessageBox.Show("かんざし管理画面を開けませんでした。", "かんざし管理画面", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Close();
        }
    }
}
