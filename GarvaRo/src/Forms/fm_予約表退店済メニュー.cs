/*
 * Shows a departed guest's code and name and reports which follow-up screen the user chose through
 * p_Ret, which the caller reads after the form closes. Each choice button resets global config,
 * sets p_Ret to 0, 1 or 2 and disposes the form; 閉じる leaves p_Ret at 0, so only the Cancel versus
 * OK DialogResult separates it from 顧客管理.
 */
using System;
using System.Windows.Forms;

namespace GarvaRo.Forms
{
    public partial class fm_予約表退店済メニュー : GarvaRo.Forms.fm_ベース用フォーム
    {
        //他フォームに返すデータ

        public int p_Ret = 0;

        //---------------------------------------
        // コンストラクタ
        //---------------------------------------
        public fm_予約表退店済メニュー(string strGuestCode, string strGuestName)
        {
            InitializeComponent();

            //------------
            //表示初期化
            //------------
            Top = 0;
            Left = 0;
            // The form fills the primary screen's working area, so the panel is centred on screen.
            Height = Screen.PrimaryScreen.WorkingArea.Height;
            Width = Screen.PrimaryScreen.WorkingArea.Width;

            // Example: a 1040-high area gives Top=(1040-227)/2=406.
            pnl.Top = (Height - pnl.Height) / 2;
            pnl.Left = (Width - pnl.Width) / 2;

            //顧客情報
            lblGuestCode.Text = strGuestCode;
            lblGuestName.Text = strGuestName + " 様";

        }

        //-----------------
        //顧客管理ボタン
        //-----------------
        private void btnGuestManage_Click(object sender, EventArgs e)
        {
            Classes.Global.ConfigReset();

            p_Ret = 0;
            Dispose();
        }

        //-----------------
        //来店履歴ボタン
        //-----------------
        private void btnComingHistory_Click(object sender, EventArgs e)
        {
            Classes.Global.ConfigReset();

            // 1 selects visit history.
            p_Ret = 1;
            Dispose();
        }

        //---------------
        //売上伝票ボタン
        //---------------
        private void btnSaleSlip_Click(object sender, EventArgs e)
        {
            Classes.Global.ConfigReset();

            // 2 selects sales slip.
            p_Ret = 2;
            Dispose();
        }

        //-------------
        //閉じるボタン
        //-------------
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
