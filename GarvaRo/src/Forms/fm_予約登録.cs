/*
 * Sets up the reservation entry form and handles its input for a salon booking. On load it fills
 * the hour, minute and date pick lists and makes sure a per-machine prepaid work table exists. It
 * then clears the screen, loads an existing customer before the reservation so that the booking
 * data overlays it, and switches on duplicate-customer matching last. F1 to F8 press the bottom
 * buttons, birth years typed in a Japanese era are converted to western years for saving, and
 * introducer codes are checked against the customer master.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using GarvaRo.UserControls;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        /// <summary>
        /// 担当者1人分の予約情報（主担当者・サブ担当者1～5）。予約禁止処理の StaffDataClass と同じもの
        /// </summary>
        private class StaffData : StaffDataClass { }

        /// <summary>連動登録の対象か（Web予約の顧客をメール付きで連動登録するとき true）</summary>
        private bool p_ZenlatorRegFlg = false;

        /// <summary>変更チェック用：開いた時の付箋色</summary>
        private Global.enumFusenColor RsvRegCheck_PostitColor = Global.enumFusenColor.White;

        /// <summary>
        /// 画面表示：選択肢を作り、画面を初期化してから予約（新規は担当者と顧客）を読み込む。
        /// 他の画面へ移る前に退避した入力があれば最後に戻す
        /// </summary>
        private void fm_予約登録_Load(object sender, EventArgs e)
        {
            // 時（開店5時間前から24時間）・分（00～59）
            List<string> hours = SetTimeList() ?? new List<string>();
            foreach (ComboBox c in new[] { cmbRsvHourMain, cmbRsvHourSub1, cmbRsvHourSub2, cmbRsvHourSub3, cmbRsvHourSub4, cmbRsvHourSub5, cmbComingHour })
                c.Items.AddRange(hours.ToArray());
            foreach (ComboBox c in new[] { cmbRsvMinuteMain, cmbRsvMinuteSub1, cmbRsvMinuteSub2, cmbRsvMinuteSub3, cmbRsvMinuteSub4, cmbRsvMinuteSub5, cmbComingMinute })
                for (int i = 0; i < 60; i++) c.Items.Add(i.ToString("00"));
            // 月日（生年月日は未設定の空欄から）
            cmbBirthMonth.Items.Add("");
            cmbBirthDay.Items.Add("");
            for (int i = 1; i <= 31; i++)
            {
                // Months stop at 12 within the same 1 to 31 loop; unlike the birth lists, the
                // first-visit month and day lists get no leading blank entry.
                if (i <= 12) { cmbBirthMonth.Items.Add(i.ToString()); cmbFirstComingMonth.Items.Add(i.ToString()); }
                cmbBirthDay.Items.Add(i.ToString());
                cmbFirstComingDay.Items.Add(i.ToString());
            }

            // 前払残の作業表（このPC用）は顧客を読むたびに消してから作るので、無ければ先に作っておく
            string preTable = "プリ残_" + Environment.MachineName;
            // The table is created only when setting "90050" is "1" and the table lacks its
            // column, so repeated loads do not try to create it again.
            if (Global.GetHensuData("90050") == "1" && !Global.ColumnChk(preTable, "プリペイドコード"))
                Utility.UpdateSQL(new StringBuilder("CREATE TABLE [" + preTable + "] (プリペイドコード varchar(4))"));
            RsvRegClear(enumClear.全て);
            // 登録済みの予約は、先にそのお客様を顧客コードから読む（予約の内容は SetRsvData が重ねる）
            if (p_RsvCode != "" && p_CusCode != "" && p_CusCode != "新規")
            {
                txtCusCode.Text = p_CusCode;
                txtCusCode_KeyUp(null, null);
            }
            SetRsvData();
            // 顧客未登録（新規）の予約は、コード欄を離れても新規のまま（登録時のコード不要の判定に使う）
            p_NewVisible = p_CusCode == "新規";
            ReservationSet();
            // A new customer has no code to type, so focus starts on the name box instead.
            ActiveControl = p_CusCode == "新規" ? (Control)txtCusName : txtCusCode;
            // 読み込みが済んでから、入力された顧客の重複チェック（CustomerMatching）を始める
            p_MatchingStart = true;
        }

        /// <summary>
        /// ファンクションキー：F1～F8 は下のボタンと同じ
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Button[] keys = { btnCustomerInfo, btnPayment, btnRsvReg, btnIntroducer, btnRsvCancel, btnKarte, btnComingHistory, btnClose };
            // F1 to F8 are consecutive Keys values, so F3 gives 2 and maps to btnRsvReg. A
            // modifier such as Shift adds flag bits, which pushes the index out of range, so the
            // base handler gets the key.
            int i = keyData - Keys.F1;
            if (i >= 0 && i < keys.Length)
            {
                if (keys[i].Enabled && keys[i].Visible) keys[i].PerformClick();
                // The key is consumed even when its button is hidden or disabled, so it never
                // reaches the base handler.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 生年の西暦（和暦ボタンの元号から換算。未入力・数字でなければ 0）
        /// </summary>
        private int CountYear()
        {
            int y;
            // A blank, non-numeric, zero or negative year returns 0, and SetYear then leaves the
            // year blank.
            if (!int.TryParse(cmbBirthYear.Text, out y) || y <= 0) return 0;
            switch (btnEra.Text)
            {
                // Adds the era offset; Showa 50 gives 1975, Heisei 5 gives 1993 and Reiwa 3 gives
                // 2021.
                case "昭和": return y + 1925;
                case "平成": return y + 1988;
                case "令和": return y + 2018;
                default: return y;
            }
        }

        /// <summary>
        /// 生年を西暦に戻す（和暦で選ばれていれば西暦の一覧に替えて同じ年を選ぶ）。保存は西暦
        /// </summary>
        private void SetYear()
        {
            if (btnEra.Text == "西暦") return;
            // The year has to be computed while btnEra still shows the era, since CountYear reads
            // it.
            int y = CountYear();
            btnEra.Text = "西暦";
            cmbBirthYear.Items.Clear();
            cmbBirthYear.Items.Add("");
            // The western list runs from 1900 to the current year, after a blank first entry.
            for (int i = 1900; i <= DateTime.Now.Year; i++) cmbBirthYear.Items.Add(i.ToString());
            cmbBirthYear.Text = y > 0 ? y.ToString() : "";
        }

        private void txtIntroducerCode_KeyUp(object sender, KeyEventArgs e) { IntroducerSet(txtIntroducerCode, txtIntroducerName, e); }

        private void txtIntroducerCodeW_KeyUp(object sender, KeyEventArgs e) { IntroducerSet(txtIntroducerCodeW, txtIntroducerNameW, e); }

        /// <summary>
        /// 紹介者の検索：読み検索で選んだお客様のコードを紹介者コードに入れ、コードを打った時と同じく紹介者名を出す
        /// </summary>
        private void btnIntroducerSearch_Click(object sender, EventArgs e)
        {
            fm_読み検索 frm = new fm_読み検索(false, "");
            if (frm.ShowDialog() != DialogResult.OK || frm.p_CusCode == "") return;
            // The wide layout has its own introducer boxes, so the result goes to the pair that is
            // on screen.
            TextBox code = p_RsvScreenSize ? txtIntroducerCodeW : txtIntroducerCode;
            code.Text = frm.p_CusCode;
            IntroducerSet(code, p_RsvScreenSize ? txtIntroducerNameW : txtIntroducerName, null);
        }

        /// <summary>
        /// 紹介者コード（Enter、またはコードから呼ばれた時）：顧客マスタの顧客名を紹介者にする。
        /// 見つからなければ知らせてコードを消す（呼び出し側は空のコードを不可とみなす）
        /// </summary>
        private void IntroducerSet(TextBox code, TextBox name, KeyEventArgs e)
        {
            // A null e means a call from code, which skips the Enter-key check.
            if (e != null && e.KeyCode != Keys.Enter) return;
            if (code.Text == "") return;
            DataRow dr = Global.Select顧客マスタ(code.Text);
            if (dr == null)
            {
                MessageBox.Show("紹介者コードが不正です。\r\n紹介者コードを正しく入力してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Clearing the code leaves name and labels from any earlier valid introducer
                // unchanged.
                code.Text = "";
                return;
            }
            p_IntroducerName = dr["顧客名"].ToString();
            name.Text = p_IntroducerName;
            lblIntroducerName.Text = p_IntroducerName + " 様";
            lblIntroducerName2.Text = lblIntroducerName.Text;
        }

        /// <summary>
        /// 店販購入履歴へ：入力を退避して閉じる（呼び出し側が店販購入履歴を開き、戻ると入力を戻して開き直す）
        /// </summary>
        private void OpenStorePurchaseHistory()
        {
            Global.MultiDelete();
            Global.MultiDelete2();
            ReservationCheck();
            // The typed code is handed back so the caller can reopen the form on the same
            // customer.
            p_CusCode = txtCusCode.Text;
            p_EnumRet = enumReturn.店販購入履歴;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
