/*
 * Handles the reservation entry form's registration path and the events behind its staff slots,
 * customer and birth-date fields. btnRsvBan_Click is the main flow. It parses the six staff slots
 * into p_StaffList (index 0 is the main staff member, 1 to 5 the sub slots), then runs a chain of
 * checks, any of which can stop it, before Regist saves the reservation and the form closes.
 * InsertAsmobi_SQL does not write to the database itself: it looks up the reservation and
 * customer, posts the customer data to an external membership service, and on success only queues
 * an UPDATE into the builder and parameter list the caller passes by ref. The customer-code and
 * customer-name handlers share the flags p_CusCodeKeyUpFlg, p_ManualNumber, FocusControl and
 * p_CusCodeChangeCheck to decide when to rerun the lookup in txtCusCode_KeyUp.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;

using Classes;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : fm_ベース用フォーム
    {

         /// <summary>
         /// ★asmobi連動SQL生成
         /// </summary>
         /// <returns></returns>
         private bool InsertAsmobi_SQL(ref StringBuilder strSQL, ref List<System.Data.SqlClient.SqlParameter> spc)
         {
             try
             {
                 // Both by-ref arguments are replaced rather than appended to, so anything the
                 // caller passed in is dropped. Every early return below leaves them empty and
                 // returns true; only the final success path fills them.
                 strSQL = new StringBuilder();
                 spc = new List<System.Data.SqlClient.SqlParameter>();

                 // Both settings must be "1" or the method does nothing and reports success.
                 if (Global.getdata_managementTable("モビコFLG") != "1" || Global.GetHensuData("90044") != "1")
                     return true;

                 // 予約データ取得
                 System.Data.DataTable dt = new System.Data.DataTable();
                 List<System.Data.SqlClient.SqlParameter> spc2 = new List<System.Data.SqlClient.SqlParameter>();
                 StringBuilder strSQL2 = new StringBuilder();
                 strSQL2.Append(" SELECT * FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード AND asmobi会員登録FLG = '1' ");
                 // Only a reservation whose asmobi会員登録FLG is '1' goes on; if it is not flagged, dt
                 // stays empty and the method returns at the next line.
                 spc2.Add(Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約コード", System.Data.SqlDbType.VarChar), p_RsvCode, 0, 0));
                 Utility.SelectSQL(strSQL2, dt, spc2);
                 if (dt.Rows.Count == 0) { return true; }

                 string WebResponseData = "";
                 // Only the first row is read; the reservation code is expected to select a single
                 // reservation.
                 string cusCode = dt.Rows[0]["顧客コード"].ToString();
                 string cusName = dt.Rows[0]["顧客名"].ToString();
                 string mail1 = dt.Rows[0]["PCe_mailアドレス"].ToString().Replace("　", "").Replace(" ", "");

                 // 既にBEST会員にメルアドで登録されてないかチェック
                 dt = new System.Data.DataTable();
                 spc2 = new List<System.Data.SqlClient.SqlParameter>();
                 strSQL2 = new StringBuilder();
                 // The address is matched against both the PC and the mobile address columns of
                 // every customer already flagged as a member, not only the customer on this
                 // reservation.
                 strSQL2.Append(
                 " \r\n" +
                 "SELECT \r\n" +
                 "    *\r\n" +
                 "FROM\r\n" +
                 "    顧客マスタ WITH(NOLOCK) \r\n" +
                 "WHERE\r\n" +
                 "    BEST会員FLG = '1' AND\r\n" +
                 "    (REPLACE(REPLACE(PCe_mailアドレス,' ',''),'　','') = @PCe_mailアドレス OR\r\n" +
                 "    REPLACE(REPLACE(携帯e_mailアドレス,' ',''),'　','') = @PCe_mailアドレス)\r\n");
                 spc2.Add(Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("PCe_mailアドレス", System.Data.SqlDbType.VarChar), mail1.Replace(" ", "").Replace("　", ""), 0, 0));
                 Utility.SelectSQL(strSQL2, dt, spc2);
                 // Any member already holding this address, whether it is this customer or another
                 // one, stops the registration with nothing queued, so one address is never
                 // registered twice.
                 if (dt.Rows.Count > 0)
                 {
                     return true;
                 }

                 // 顧客登録
                 dt = new System.Data.DataTable();
                 spc2 = new List<System.Data.SqlClient.SqlParameter>();
                 strSQL2 = new StringBuilder();
                 // The reservation's customer code must also exist in the customer master, since
                 // the queued UPDATE targets that row; a missing customer ends here.
                 strSQL2.Append(" SELECT 顧客コード FROM 顧客マスタ WITH(NOLOCK) WHERE 顧客コード = @顧客コード ");
                 spc2.Add(Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("顧客コード", System.Data.SqlDbType.VarChar), cusCode, 0, 0));
                 Utility.SelectSQL(strSQL2, dt, spc2);
                 if (dt.Rows.Count == 0) { return true; }

                 // ネットワーク接続チェック
                 if (!Utility.LoginCheck())
                 {
                     // The user is told to register another way, but the method still returns true
                     // with empty SQL, so the rest of the save is not blocked by a lost
                     // connection.
                     MessageBox.Show("インターネット回線が接続されていないためasmobi会員登録できません。\r\n来店をやり直すかQRレシートで会員登録してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                     return true;
                 }

                 // 暗号情報
                 dt = new System.Data.DataTable();
                 strSQL2 = new StringBuilder();
                 strSQL2.Append(" SELECT 暗号コード, 暗号FLG FROM システム管理テーブル WITH(NOLOCK) ");
                 Utility.SelectSQL_WEB(strSQL2, dt, null);
                 string ANGOU_KEY = "";
                 string ANGOU_USE = "";
                 Cryptlight crpt = new Cryptlight();
                 if (dt.Rows.Count > 0)
                 {
                     ANGOU_KEY = dt.Rows[0]["暗号コード"].ToString();
                     ANGOU_USE = dt.Rows[0]["暗号FLG"].ToString();
                 }

                 //ドメイン変更
                 if (Global.GetHensuData("90080") == "1")
                 {
                     WebResponseData = "https://tw.member-service.example/mail/external/customer_reg.php";
                 }
                 else
                 {
                     WebResponseData = "https://member-service.example/mail/external/customer_reg.php";
                 }

                 // Comma-joined fields: company code, shop code, customer code, name, mail. The
                 // value is URL-encoded as a whole, but a comma inside the name or address still
                 // shifts the fields the service reads.
                 string sendData = "memberData=" + Uri.EscapeDataString(Global.getdata_managementTable("モビコ企業コード") + "," + Global.g_ShopCode + "," + cusCode + "," + cusName + "," + mail1);
                 // Passing false as the async argument makes send block until the service answers
                 // or a timeout expires, so the form's thread waits for the whole round trip.
                 MSXML2.ServerXMLHTTP60 xmlhttplocal = new MSXML2.ServerXMLHTTP60();
                 xmlhttplocal.open("POST", WebResponseData, false, Type.Missing, Type.Missing);
                 //引数:String resolveTimeout,String connectTimeout,String sendTimeout,String receiveTimeout
                 int iRCV = 60000;  //解決 
                 int iSND = 60000; //送信 
                 int iCON = 60000; //接続
                 int iWR = 60000;  //受信
                 //クラスセットメソッドsetTimeouts(int resolveTimeout, int connectTimeout, int sendTimeout, int receiveTimeout)  
                 //※各パラメータには0以上の整数値をミリ秒単位で指定します。 
                 //※0を指定した場合は無限にタイムアウトを待機します。 
                 xmlhttplocal.setTimeouts(iRCV, iCON, iSND, iWR);
                 // The content type matches the memberData=... body, which is form-encoded by the
                 // EscapeDataString call above.
                 xmlhttplocal.setRequestHeader("Content-type", "application/x-www-form-urlencoded");
                 xmlhttplocal.send(sendData);
                
                 // Every call is logged with the request body, the HTTP status and the raw
                 // response, whether it succeeded or not.
                 Utility.ErrLog(sendData + "　" + xmlhttplocal.status.ToString() + "　" + xmlhttplocal.responseText);

                 // Any status other than 200 is shown as a connection failure and queues nothing.
                 if (xmlhttplocal.status != 200)
                 {
                     MessageBox.Show("インターネット回線を確認してください。\r\nasmobi会員登録に失敗したので、来店をやり直すかQRレシートで会員登録してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                     return true;
                 }
                 else
                 {
                     // A successful answer must be exactly 10 characters long; that text is stored
                     // as the customer's BEST顧客コード below. A response of any other length, such as
                     // an error message, is treated as a service-side failure.
                     if (xmlhttplocal.responseText.Length != 10)
                     {
                         MessageBox.Show("asmobi側で登録エラーが発生しました。\r\nasmobi会員登録に失敗したので、来店をやり直すかQRレシートで会員登録してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                         return true;
                     }
                     //顧客ID変更

                     strSQL.Append("\r\nUPDATE\r\n    顧客マスタ\r\nSET\r\n    携帯送信区分      = '1',\r\n    BEST会員FLG       = '1',\r\n    BEST退会FLG       = NULL,\r\n    BEST会員拒否FLG   = NULL,\r\n    BEST顧客コード    = @InsertAsmobi_SQL_2_BEST顧客コード,\r\n    BEST更新日時      = GETDATE(),\r\n    BEST入会日        = GETDATE()");
                     strSQL.Append("\r\nWHERE\r\n    顧客コード        = @InsertAsmobi_SQL_2_顧客コード\r\n");
                     // The parameter names carry the method-name prefix, so they stay distinct
                     // from plain names such as @顧客コード when this batch is combined with other
                     // statements.
                     spc.Add(Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("InsertAsmobi_SQL_2_BEST顧客コード", System.Data.SqlDbType.VarChar), xmlhttplocal.responseText, 0, 0));
                     spc.Add(Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("InsertAsmobi_SQL_2_顧客コード", System.Data.SqlDbType.VarChar), cusCode, 0, 0));
                 }

                 return true;
             }
             catch (Exception ex)
             {
                 // This is the only path that returns false. Any exception, including a failed
                 // send or a timeout, is logged, and the by-ref builders may hold whatever was
                 // built before the throw.
                 Utility.ErrLog(ex.ToString());
                 return false;
             }
         }

         /// <summary>
         /// フォーカス離脱時
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         private void txtCusName_Leave(object sender, EventArgs e)
         {
             // Reading conversion is turned on and customer matching runs only when the name box
             // can be edited; a read-only name turns the conversion off and skips matching.
             if (!txtCusName.ReadOnly)
             {
                 YomiConv.Enabled = true;
                 CustomerMatching();
             }
             else
             {
                 YomiConv.Enabled = false;
             }
         }

         /// <summary>
         /// フォーカス取得時
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         private void txtCusName_Enter(object sender, EventArgs e)
         {
             // This keeps the same rule as the Leave handler: conversion is on only while the name
             // box can be edited.
             YomiConv.Enabled = !txtCusName.ReadOnly;
         }

         /// <summary>
         /// 紹介者の存在チェック
         /// </summary>
         /// <returns></returns>
         private bool IntroducerCheck()
         {
             StringBuilder strSQL = new StringBuilder();
             List<System.Data.SqlClient.SqlParameter> spc = new List<System.Data.SqlClient.SqlParameter>();
             System.Data.DataTable dt = new System.Data.DataTable();

             // Returns true when at least one customer names the current customer code as their
             // introducer and has a first-visit date; referred customers with no visit yet do not
             // count.
             strSQL.Append(
             "\r\n" +
             "SELECT\r\n" +
             "    顧客コード\r\n" +
             "FROM\r\n" +
             "    顧客マスタ WITH(NOLOCK)\r\n" +
             "WHERE\r\n" +
             "    紹介者コード = @顧客コード AND\r\n" +
             "    初来店日 IS NOT NULL\r\n");
             // The code is sent as a fixed-length Char parameter after passing through DbNullChk.
             spc.Add(Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("顧客コード", System.Data.SqlDbType.Char), Utility.DbNullChk(txtCusCode.Text), 0, 0));
             Utility.SelectSQL(strSQL, dt, spc);

             if (dt.Rows.Count > 0)
             {
                 return true;
             }
             else
             {
                 return false;
             }
         }

        /// <summary>
        /// ★ The btnStaffSubCancel_Click event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnStaffSubCancel_Click(object sender, EventArgs e)
         {
             //担当者キャンセル
             Button btnSub = (Button)sender;

             int iNo;

             // The button's name picks the sub slot: a name containing "Sub3" maps to
             // p_StaffList[3] and its label. Slot 0, the main staff member, is never cleared here.
             if (btnSub.Name.Contains("Sub1"))
             {
                 lblStaffSub1NameR.Text = "";
                 iNo = 1;
             }
             else if (btnSub.Name.Contains("Sub2"))
             {
                 lblStaffSub2NameR.Text = "";
                 iNo = 2;
             }
             else if (btnSub.Name.Contains("Sub3"))
             {
                 lblStaffSub3NameR.Text = "";
                 iNo = 3;
             }
             else if (btnSub.Name.Contains("Sub4"))
             {
                 lblStaffSub4NameR.Text = "";
                 iNo = 4;
             }
             else if (btnSub.Name.Contains("Sub5"))
             {
                 lblStaffSub5NameR.Text = "";
                 iNo = 5;
             }
             else
             {
                 iNo = 0;
             }
             // A button whose name matches none of Sub1 to Sub5 changes nothing.
             if (iNo == 0) { }
             else
             {
                 p_StaffList[iNo].Code = "";
                 p_StaffList[iNo].Name = "";
                 p_StaffList[iNo].Waku = 0;
             }
         }

        /// <summary>
        /// ★ The btnNextSub1_Click event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnNextSub1_Click(object sender, EventArgs e)
         {
             // Main start plus main duration gives the start offered to Sub1. For example, 10:30
             // plus 45 minutes gives 11:15. The "翌 " and "前 " prefixes are stripped first, so a
             // combo text such as "翌 1" parses as hour 1.
             DateTime dtmRsvS = DateTime.Parse("2000/01/01 " + cmbRsvHourMain.Text.Replace("翌 ", "").Replace("前 ", "") + ":" + cmbRsvMinuteMain.Text);
             int iTime = 0;
             // An empty duration counts as zero minutes; non-numeric text makes int.Parse throw.
             if (txtTimeMain.Text != "") iTime = int.Parse(txtTimeMain.Text);
             dtmRsvS = dtmRsvS.AddMinutes(iTime);

             for (int i = 0; i < cmbRsvHourSub1.Items.Count; i++)
             {
                 // Hour items are compared after the same prefixes are stripped, against an hour
                 // with no leading zero, so "9" matches but "09" would not. If two items match,
                 // such as "0" and "翌 0", the loop keeps the last one.
                 if (cmbRsvHourSub1.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == dtmRsvS.Hour.ToString()) cmbRsvHourSub1.SelectedIndex = i;
             }
             // The minute is used directly as the index, so this relies on the minute combo
             // listing every minute from 0 upward in order: 11:15 selects index 15.
             cmbRsvMinuteSub1.SelectedIndex = dtmRsvS.Minute;
         }

        /// <summary>
        /// ★ The btnNextSub2_Click event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnNextSub2_Click(object sender, EventArgs e)
         {
             // Same calculation as btnNextSub1_Click, chained one step further: Sub1's start plus
             // Sub1's duration becomes Sub2's start.
             DateTime dtmRsvS = DateTime.Parse("2000/01/01 " + cmbRsvHourSub1.Text.Replace("翌 ", "").Replace("前 ", "") + ":" + cmbRsvMinuteSub1.Text);
             int iTime = 0;
             if (txtTimeSub1.Text != "") iTime = int.Parse(txtTimeSub1.Text);
             dtmRsvS = dtmRsvS.AddMinutes(iTime);

             for (int i = 0; i < cmbRsvHourSub2.Items.Count; i++)
             {
                 if (cmbRsvHourSub2.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == dtmRsvS.Hour.ToString()) cmbRsvHourSub2.SelectedIndex = i;
             }
             cmbRsvMinuteSub2.SelectedIndex = dtmRsvS.Minute;
         }

        /// <summary>
        /// ★ The btnNextSub3_Click event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnNextSub3_Click(object sender, EventArgs e)
         {
             // Sub2's start plus Sub2's duration becomes Sub3's start, using the same hour and
             // minute matching as the Sub1 button.
             DateTime dtmRsvS = DateTime.Parse("2000/01/01 " + cmbRsvHourSub2.Text.Replace("翌 ", "").Replace("前 ", "") + ":" + cmbRsvMinuteSub2.Text);
             int iTime = 0;
             if (txtTimeSub2.Text != "") iTime = int.Parse(txtTimeSub2.Text);
             dtmRsvS = dtmRsvS.AddMinutes(iTime);

             for (int i = 0; i < cmbRsvHourSub3.Items.Count; i++)
             {
                 if (cmbRsvHourSub3.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == dtmRsvS.Hour.ToString()) cmbRsvHourSub3.SelectedIndex = i;
             }
             cmbRsvMinuteSub3.SelectedIndex = dtmRsvS.Minute;
         }

        /// <summary>
        /// ★ The btnNextSub4_Click event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnNextSub4_Click(object sender, EventArgs e)
         {
             // Sub3's start plus Sub3's duration becomes Sub4's start.
             DateTime dtmRsvS = DateTime.Parse("2000/01/01 " + cmbRsvHourSub3.Text.Replace("翌 ", "").Replace("前 ", "") + ":" + cmbRsvMinuteSub3.Text);
             int iTime = 0;
             if (txtTimeSub3.Text != "") iTime = int.Parse(txtTimeSub3.Text);
             dtmRsvS = dtmRsvS.AddMinutes(iTime);

             for (int i = 0; i < cmbRsvHourSub4.Items.Count; i++)
             {
                 if (cmbRsvHourSub4.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == dtmRsvS.Hour.ToString()) cmbRsvHourSub4.SelectedIndex = i;
             }
             cmbRsvMinuteSub4.SelectedIndex = dtmRsvS.Minute;
         }

        /// <summary>
        /// ★ The btnNextSub5_Click event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnNextSub5_Click(object sender, EventArgs e)
         {
             // Sub4's start plus Sub4's duration becomes Sub5's start; this is the last link in
             // the chain.
             DateTime dtmRsvS = DateTime.Parse("2000/01/01 " + cmbRsvHourSub4.Text.Replace("翌 ", "").Replace("前 ", "") + ":" + cmbRsvMinuteSub4.Text);
             int iTime = 0;
             if (txtTimeSub4.Text != "") iTime = int.Parse(txtTimeSub4.Text);
             dtmRsvS = dtmRsvS.AddMinutes(iTime);

             for (int i = 0; i < cmbRsvHourSub5.Items.Count; i++)
             {
                 if (cmbRsvHourSub5.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == dtmRsvS.Hour.ToString()) cmbRsvHourSub5.SelectedIndex = i;
             }
             cmbRsvMinuteSub5.SelectedIndex = dtmRsvS.Minute;
         }

        /// <summary>
        /// ★ The btnRsvBan_Click event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnRsvBan_Click(object sender, EventArgs e)
         {
             // Index 0 holds the main staff member and indexes 1 to 5 the sub slots, matching
             // p_StaffList. Every combo must hold a parsable number, or int.Parse throws before
             // any check runs.
             int[] iHour = new int[6];
             int[] iMinute = new int[6];
             int[] iTime = new int[6];
             iHour[0] = int.Parse(cmbRsvHourMain.Text.Replace("翌 ", "").Replace("前 ", ""));
             iHour[1] = int.Parse(cmbRsvHourSub1.Text.Replace("翌 ", "").Replace("前 ", ""));
             iHour[2] = int.Parse(cmbRsvHourSub2.Text.Replace("翌 ", "").Replace("前 ", ""));
             iHour[3] = int.Parse(cmbRsvHourSub3.Text.Replace("翌 ", "").Replace("前 ", ""));
             iHour[4] = int.Parse(cmbRsvHourSub4.Text.Replace("翌 ", "").Replace("前 ", ""));
             iHour[5] = int.Parse(cmbRsvHourSub5.Text.Replace("翌 ", "").Replace("前 ", ""));
             iMinute[0] = int.Parse(cmbRsvMinuteMain.Text);
             iMinute[1] = int.Parse(cmbRsvMinuteSub1.Text);
             iMinute[2] = int.Parse(cmbRsvMinuteSub2.Text);
             iMinute[3] = int.Parse(cmbRsvMinuteSub3.Text);
             iMinute[4] = int.Parse(cmbRsvMinuteSub4.Text);
             iMinute[5] = int.Parse(cmbRsvMinuteSub5.Text);
             // An empty duration box counts as zero minutes.
             iTime[0] = txtTimeMain.Text != "" ? int.Parse(txtTimeMain.Text) : 0;
             iTime[1] = txtTimeSub1.Text != "" ? int.Parse(txtTimeSub1.Text) : 0;
             iTime[2] = txtTimeSub2.Text != "" ? int.Parse(txtTimeSub2.Text) : 0;
             iTime[3] = txtTimeSub3.Text != "" ? int.Parse(txtTimeSub3.Text) : 0;
             iTime[4] = txtTimeSub4.Text != "" ? int.Parse(txtTimeSub4.Text) : 0;
             iTime[5] = txtTimeSub5.Text != "" ? int.Parse(txtTimeSub5.Text) : 0;

             // 担当者ごとの開始・終了時間
             for (int i = 0; i < 6; i++)
             {
                 p_StaffList[i].Hour = iHour[i];
                 p_StaffList[i].Minute = iMinute[i];
                 p_StaffList[i].Time = iTime[i];
                 // Start is packed as HHMM, so 9:05 becomes 905.
                 p_StaffList[i].Start = p_StaffList[i].Hour * 100 + p_StaffList[i].Minute;
                 // End is worked out on a fixed base day so that an overrun past midnight shows up
                 // as day 2.
                 p_StaffList[i].dtEnd = DateTime.Parse("2000/01/01 " + p_StaffList[i].Hour.ToString() + ":" + p_StaffList[i].Minute.ToString() + ":00").AddMinutes(p_StaffList[i].Time);
                 // A slot that runs past midnight keeps counting past 2400: 23:30 plus 90 minutes
                 // ends at 2000/01/02 01:00, giving End = (1 + 24) * 100 + 0 = 2500.
                 if (p_StaffList[i].dtEnd.Day == 2)
                 {
                     p_StaffList[i].End = (p_StaffList[i].dtEnd.Hour + 24) * 100 + p_StaffList[i].dtEnd.Minute;
                 }
                 else
                 {
                     p_StaffList[i].End = p_StaffList[i].dtEnd.Hour * 100 + p_StaffList[i].dtEnd.Minute;
                 }
             }

             // 顧客コードチェック
             if (Global.GetHensuData("90080") == "1" && txtCusCode.Text != "" && txtCusCode.Text != "0000000000")
             {
                 MessageBox.Show("顧客コードは設定できません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                 return;
             }
             else if (Global.GetHensuData("90080") != "1" && txtCusCode.Text != "" && txtCusCode.Text != "00000000")
             {
                 MessageBox.Show("顧客コードは設定できません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                 return;
             }

             string strRsvStart = "2000/01/01 " + cmbRsvHourMain.Text.Replace("翌 ", "").Replace("前 ", "") + ":" + cmbRsvMinuteMain.Text + ":00";
             if (DateTime.Parse(strRsvStart).Day > 1)
             {
                 MessageBox.Show("主担当者の時間が翌日までかかっています。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                 return;
             }

             // When the 90110 setting is on, the save is refused outright without a network
             // connection rather than saved locally without the web side.
             if (Global.GetHensuData("90110") == "1" && !NetworkConnectCheck())
             {
                 MessageBox.Show("回線を確認して下さい。\r\nスマホ予約連動ができなくなる為、登録を中断します。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 return;
             }

             // 他で変更されていないかチェック
             if (p_ClmChk_Web_予約更新履歴テーブル_Cloud予約表示日時 && p_RsvCode != "")
             {
                 System.Data.DataTable dtHistory = new System.Data.DataTable();
                 List<System.Data.SqlClient.SqlParameter> spcHistory = new List<System.Data.SqlClient.SqlParameter>();
                 StringBuilder strSQLHistory = new StringBuilder();
                 strSQLHistory.Append(" SELECT 予約コード FROM 予約更新履歴テーブル WITH(NOLOCK) WHERE 店舗コード = @店舗コード AND 予約コード = @予約コード and Cloud予約表示日時 Is Null and (Cloud予約区分 = 'A-Cloud' or Cloud予約区分 = 'SmartPhone')");
                 spcHistory.Add(Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("店舗コード", System.Data.SqlDbType.VarChar), Global.g_ShopCode, 0, 0));
                 spcHistory.Add(Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約コード", System.Data.SqlDbType.VarChar), p_RsvCode, 0, 0));
                 Utility.SelectSQL_WEB(strSQLHistory, dtHistory, spcHistory);
                 if (dtHistory.Rows.Count > 0)
                 {
                     MessageBox.Show("この予約は既に変更されています。\r\n予約表に戻り、更新ボタンを押してください。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                     return;
                 }
             }

             // 主担当者の勤怠チェック
             System.Data.DataTable dt = new System.Data.DataTable();
             List<System.Data.SqlClient.SqlParameter> spc = new List<System.Data.SqlClient.SqlParameter>();
             StringBuilder strSQL = new StringBuilder();
             string strAttendance = "";
             strSQL.Append(" SELECT * FROM 勤怠テーブル WITH(NOLOCK) WHERE スタッフコード = @スタッフコード AND 年月日 = @年月日 ");
             spc.Add(Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("スタッフコード", System.Data.SqlDbType.VarChar), p_StaffList[0].Code, 0, 0));
             spc.Add(Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("年月日", System.Data.SqlDbType.VarChar), p_RsvDate, 0, 0));
             Utility.SelectSQL(strSQL, dt, spc);
             // Only the first attendance row for the main staff member on the reservation date is
             // checked, and only when 出社 is not "1". No row at all means no warning.
             if (dt.Rows.Count > 0 && dt.Rows[0]["出社"].ToString() != "1")
             {
                 // The flags are tested in this order and the first one set names the status. The
                 // last four are considered only for one specific treatment kind.
                 if (dt.Rows[0]["欠勤"].ToString() == "1")
                 {
                     strAttendance = "欠勤";
                 }
                 else if (dt.Rows[0]["有休"].ToString() == "1")
                 {
                     strAttendance = "有休";
                 }
                 else if (dt.Rows[0]["月1_2"].ToString() == "1")
                 {
                     strAttendance = "月1_2";
                 }
                 else if (dt.Rows[0]["出張"].ToString() == "1")
                 {
                     strAttendance = "出張";
                 }
                 else if (dt.Rows[0]["公休"].ToString() == "1")
                 {
                     strAttendance = "公休";
                 }
                 else if (Global.g_TreatKind == "DORRIRIA" && dt.Rows[0]["特別休"].ToString() == "1")
                 {
                     strAttendance = "特別休";
                 }
                 else if (Global.g_TreatKind == "DORRIRIA" && dt.Rows[0]["季節休"].ToString() == "1")
                 {
                     strAttendance = "季節休";
                 }
                 else if (Global.g_TreatKind == "DORRIRIA" && dt.Rows[0]["休職"].ToString() == "1")
                 {
                     strAttendance = "休職";
                 }
                 else if (Global.g_TreatKind == "DORRIRIA" && dt.Rows[0]["退職"].ToString() == "1")
                 {
                     strAttendance = "退職";
                 }

                 if (strAttendance != "")
                 {
                     // No is the default button, so pressing Enter cancels the save.
                     if (MessageBox.Show("主担当者 " + lblStaffMainNameR.Text + " さんの出勤状況は " + strAttendance + " です。\r\n登録してもよろしいですか？", "予約登録", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                     {
                         return;
                     }
                 }
             }

             // The overlap check sees the start and end times stored into p_StaffList above, so it
             // has to run after that loop.
             if (!RsvOverlapCheck(false)) return;

             // 終了時間チェック
             DateTime dtmRsvEnd = DateTime.Parse(strRsvStart).AddMinutes(iTime[0]);
             string strLimit = "";
             int iOpenHour = 9;
             // The opening hour comes from the management table and sets the latest allowed end
             // time for the main staff member.
             int.TryParse(Global.getdata_managementTable("開店時間"), out iOpenHour);
             // The limit is the opening hour minus five hours, on the following day. An opening
             // hour of 10 gives 2000/01/02 05:00. An opening hour of 3 gives 3 + 19 = 22, that is
             // 2000/01/01 22:00, which is the same offset of 24 − 5 hours.
             if (iOpenHour >= 5)
             {
                 strLimit = "2000/01/02 " + (iOpenHour - 5).ToString() + ":00:00";
             }
             else
             {
                 strLimit = "2000/01/01 " + (iOpenHour + 19).ToString() + ":00:00";
             }
             // Only the main staff member's end time, start plus iTime[0], is measured against the
             // limit; the sub slots are not.
             if (DateTime.Parse(strLimit) < dtmRsvEnd)
             {
                 if (iOpenHour >= 5)
                 {
                     MessageBox.Show("終了時間を " + (iOpenHour - 5).ToString() + "時 以降にすることはできません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                 }
                 else
                 {
                     MessageBox.Show("終了時間を " + (iOpenHour + 19).ToString() + "時 以降にすることはできません。", "予約登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                 }
                 return;
             }

             // Web reservations are checked before the local save, and only when the 90015 setting
             // is on and the network has not been marked as stopped.
             if (Global.GetHensuData("90015") == "1" && !Global.g_NetworkStop)
             {
                 Global.WebYoyakuKakunin();
             }

             // A failed Regist leaves the form open. After a successful save, DialogResult and
             // p_EnumRet are set before Close, so the caller sees OK and knows to redraw.
             if (!Regist(false)) return;
             Global.MultiDelete();
             Global.MultiDelete2();
             DialogResult = DialogResult.OK;
             p_EnumRet = enumReturn.再描画;
             Close();
         }

        /// <summary>
        /// ★ The rdoGender_CheckedChanged event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void rdoGender_CheckedChanged(object sender, EventArgs e)
         {
             // The event fires for both the radio button being unchecked and the one being
             // checked; returning on the unchecked one means each change is handled once.
             RadioButton rdoGender = (RadioButton)sender;
             if (rdoGender.Checked == false) return;
             int iNo = 0;
             string strGender = "";
             // "Woman" must be tested before "Man" because "Woman" contains "Man". A name
             // containing neither clears the preference to "".
             if (rdoGender.Name.Contains("Woman"))
             {
                 strGender = "1";
             }
             else if (rdoGender.Name.Contains("Man"))
             {
                 strGender = "2";
             }
             else
             {
                 strGender = "";
             }
             // The name's Sub number picks the p_StaffList slot; anything else is slot 0, the main
             // staff member.
             if (rdoGender.Name.Contains("Sub1"))
             {
                 iNo = 1;
             }
             else if (rdoGender.Name.Contains("Sub2"))
             {
                 iNo = 2;
             }
             else if (rdoGender.Name.Contains("Sub3"))
             {
                 iNo = 3;
             }
             else if (rdoGender.Name.Contains("Sub4"))
             {
                 iNo = 4;
             }
             else if (rdoGender.Name.Contains("Sub5"))
             {
                 iNo = 5;
             }
             else
             {
                 iNo = 0;
             }
             p_StaffList[iNo].GenderHope = strGender;
             // When a gender preference is set and the assigned staff member's gender differs, the
             // assignment is cleared. For example, a staff member with Gender "2" is removed when
             // "Woman" ("1") is chosen. Choosing no preference ("") never clears anyone.
             if (strGender != "" && p_StaffList[iNo].Gender != strGender)
             {
                 //コードと名前をブランクに
                 p_StaffList[iNo].Code = "";
                 p_StaffList[iNo].Name = "";
                 p_StaffList[iNo].Waku = 0;
                 p_StaffList[iNo].Gender = "";
                 if (iNo == 1)
                 {
                     lblStaffSub1NameR.Text = "";
                 }
                 else if (iNo == 2)
                 {
                     lblStaffSub2NameR.Text = "";
                 }
                 else if (iNo == 3)
                 {
                     lblStaffSub3NameR.Text = "";
                 }
                 else if (iNo == 4)
                 {
                     lblStaffSub4NameR.Text = "";
                 }
                 else if (iNo == 5)
                 {
                     lblStaffSub5NameR.Text = "";
                 }
                 else lblStaffMainNameR.Text = "";
             }
         }

        /// <summary>
        /// ★ The rdoNew_Click event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void rdoNew_Click(object sender, EventArgs e)
         {
             // The first-visit date combos are set to the reservation date, since a new customer's
             // first visit is this booking.
             cmbFirstComingYear.Text = DateTime.Parse(p_RsvDate).Year.ToString();
             cmbFirstComingMonth.Text = DateTime.Parse(p_RsvDate).Month.ToString();
             cmbFirstComingDay.Text = DateTime.Parse(p_RsvDate).Day.ToString();
         }

        /// <summary>
        /// ★ The btnTodayComingList_Click event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnTodayComingList_Click(object sender, EventArgs e)
         {
             fm_本日来店者一覧 f = new fm_本日来店者一覧();
             DialogResult ret = f.ShowDialog();
             if (ret == DialogResult.OK)
             {
                 // The flag is set before the lookup runs, so txtCusCode_KeyUp, called with null
                 // arguments as if the code had been typed, can see that the code came from
                 // today's visitor list.
                 p_TodayComingList = true;
                 txtCusCode.Text = f.p_CusCode;
                 txtCusCode_KeyUp(null, null);
                 btnComing.ForeColor = Color.Black;
             }
         }

        /// <summary>
        /// ★ The ShiftTimeCheck method.
        /// </summary>
        /// <param name="strShiftS">The str shift s.</param>
        /// <param name="strShiftE">The str shift e.</param>
        /// <param name="strTimeS">The str time s.</param>
        /// <param name="strTimeE">The str time e.</param>
        private bool ShiftTimeCheck(string strShiftS, string strShiftE, string strTimeS, string strTimeE)
         {
             // Returns true when the reservation falls outside the shift. Times are "HH:MM"
             // strings packed into HHMM integers, and any time earlier than iStartHour o'clock is
             // moved past 2400 so that late-night hours sort after the working day.
             bool blfEnabled = false;

             int iShiftS = 0;
             int iShiftE = 0;
             int iRsvS = 0;
             int iRsvE = 0;

             if (strShiftS != "")
             {
                 iShiftS = int.Parse(strShiftS.Replace(":", ""));
                 iRsvS = int.Parse(strTimeS.Replace(":", ""));
                 // With iStartHour = 8, a 01:00 shift start becomes 2500. A reservation that
                 // starts before the shift starts is outside it.
                 if (iStartHour * 100 > iShiftS) iShiftS += 2400;
                 if (iStartHour * 100 > iRsvS) iRsvS += 2400;
                 if (iShiftS > iRsvS) blfEnabled = true;
             }

             // The end is checked only when the start check passed. If strShiftS was empty,
             // iShiftS and iRsvS stay 0 for the comparisons below.
             if (strShiftE != "" && !blfEnabled)
             {
                 iShiftE = int.Parse(strShiftE.Replace(":", ""));
                 iRsvE = int.Parse(strTimeE.Replace(":", ""));
                 // A reservation end earlier than its start, or earlier than iStartHour, is taken
                 // as the next day. A shift whose end is earlier than its start is rolled over the
                 // same way.
                 if (iRsvS > iRsvE || (iStartHour * 100) > iRsvE) iRsvE += 2400;
                 if (iShiftS > iShiftE) iShiftE += 2400;
                 // With shift 10:00 to 19:00 and reservation 18:30 to 19:30, 1900 < 1930, so the
                 // result is true.
                 if (iShiftE < iRsvE) blfEnabled = true;
             }

             return blfEnabled;
         }

        /// <summary>
        /// ★ The txtCusCode_Leave event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtCusCode_Leave(object sender, EventArgs e)
         {
             // 直前にイベント終わっているのは無視
             if (p_CusCodeKeyUpFlg) return;

             try
             {
                 // This return sits inside the try, so the finally below still refreshes the
                 // app-code button. The earlier p_CusCodeKeyUpFlg return sits outside it and skips
                 // the refresh.
                 if (p_ManualNumber) return;

                 if (!p_ManualNumber)
                 {
                     // キーアップ以外でコード変更があった場合
                     if (p_CusCodeChangeCheck != txtCusCode.Text && FocusControl == false)
                     {
                         txtCusCode_KeyUp(null, null);
                     }
                     else if (txtCusCode.Text == "")
                     {
                         // With an empty code, lblNewCode is shown only while btnComing is red and
                         // the label holds text. lblNew then takes its visibility from
                         // p_NewVisible at the line after the branch.
                         if (btnComing.ForeColor == System.Drawing.Color.Red && lblNewCode.Text != "")
                         {
                             lblNew.Visible = true;
                             lblNewCode.Visible = true;
                         }
                         else
                         {
                             lblNewCode.Visible = false;
                         }
                         lblNew.Visible = p_NewVisible;
                     }
                 }

                 // フォーカス用
                 FocusControl = false;
             }
             finally
             {
                 SetAppCodeButton();
             }
         }

        /// <summary>
        /// ★ The lblNewCode_Click event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void lblNewCode_Click(object sender, EventArgs e)
         {
             txtCusCode.Focus();
         }

        /// <summary>
        /// ★ The btnAppCode_Click event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnAppCode_Click(object sender, EventArgs e)
         {
             btnAppCode.Visible = true; // 再更新するために表示
             // CheckAPPCODE signals failures with the strings "systemerror" and "neterror"; any
             // other result opens the entry dialog.
             string szErr = Global.CheckAPPCODE(txtCusCode.Text);
             if (szErr == "systemerror")
             {
                 MessageBox.Show("システムエラーです。\r\nA'staff2を再起動してください。\r\n何度もこの画面が表示される場合は、恐れ入りますがミドリ情報までご連絡ください。", "APP CODE登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
             else if (szErr == "neterror")
             {
                 MessageBox.Show("接続に失敗しました。\r\nインターネット接続を確認してください。", "APP CODE登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
             else
             {
                 fm_APPCODE入力画面 f = new fm_APPCODE入力画面(txtCusCode.Text);
                 DialogResult ret = f.ShowDialog();

                 // The button is refreshed after the dialog closes, whatever the dialog returned.
                 SetAppCodeButton();
             }             
         }

        /// <summary>
        /// ★ The cmbComingIncentive_SelectedIndexChanged event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cmbComingIncentive_SelectedIndexChanged(object sender, EventArgs e)
         {
             // A SelectedIndex of -1, meaning no item is selected, makes the Items indexer throw
             // ArgumentOutOfRangeException.
             Classes.ComboBoxItem2 strItem2 = (Classes.ComboBoxItem2)cmbComingIncentive.Items[cmbComingIncentive.SelectedIndex];
             p_ComingCode = strItem2.Id;
         }

        /// <summary>
        /// ★ The btnEra_Click event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnEra_Click(object sender, EventArgs e)
         {
             // The year list is rebuilt from scratch with a leading blank item, and the age is
             // cleared, because year numbers mean different things under each era.
             cmbBirthYear.Text = "";
             cmbBirthYear.Items.Clear();
             cmbBirthYear.Items.Add("");
             lblAge.Text = "";
             // The button text cycles through 西暦, 昭和, 平成, 令和 and back to 西暦, and the list is
             // filled for the era now shown. Showa years run 1 to 64 and Heisei 1 to 31. Reiwa
             // runs 1 to (current year − 2018), so in year Y the last entry is Y − 2018. Any
             // unrecognised text falls back to 西暦, with years from 1900 to the current year.
             if (btnEra.Text == "西暦")
             {
                 btnEra.Text = "昭和";
                 for (int i = 1; i <= 64; i++) cmbBirthYear.Items.Add(i.ToString());
             }
             else if (btnEra.Text == "昭和")
             {
                 btnEra.Text = "平成";
                 for (int i = 1; i <= 31; i++) cmbBirthYear.Items.Add(i.ToString());
             }
             else if (btnEra.Text == "平成")
             {
                 btnEra.Text = "令和";
                 for (int i = 1; i <= (DateTime.Now.Year - 2018); i++) cmbBirthYear.Items.Add(i.ToString());
             }
             else
             {
                 btnEra.Text = "西暦";
                 for (int i = 1900; i <= System.DateTime.Now.Year; i++) cmbBirthYear.Items.Add(i.ToString());
             }

             // The birth-date handler is called directly with null arguments, so the age is
             // recomputed for the cleared year.
             cmbBirth_SelectedIndexChanged(null, null);
         }

        /// <summary>
        /// ★ The cmbBirth_SelectedIndexChanged event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cmbBirth_SelectedIndexChanged(object sender, EventArgs e)
         {
             // This runs both from the birth combos and from btnEra_Click with null arguments, so
             // neither call depends on sender or e.
             SetAge();
             // Only DORRIRIA re-runs customer matching when the birth date changes.
             if (Global.g_TreatKind == "DORRIRIA") CustomerMatching();
         }
    }
}
