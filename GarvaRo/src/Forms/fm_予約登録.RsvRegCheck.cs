/*
 * Takes a snapshot of the reservation form's current inputs and handles the search button that
 * loads a customer into the form. RsvRegCheck_DataSet copies control text, button colours, radio
 * states, the p_ menu-detail lists and the six p_StaffList entries into RsvRegCheck_ fields, then
 * clears RsvRegCheck_ChangeCheck. btnSearch_Click opens fm_読み検索 and takes one of two paths. If
 * Global.HankyoCustomerCode is empty, it may sync the chosen customer from the web database into
 * the local one and then loads that customer. Otherwise it fills the form from this PC's rows in
 * 顧客マスタ_反響_temp and deletes those rows. Settings value "90274" and the static fm_読み検索.p_Hankyo
 * flag decide which btnDog buttons, dog labels and the register button are enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using C1.Win.C1Input;

namespace GarvaRo.Forms
{
    /// <summary>
    /// ユーザー入力フォーム
    /// </summary>
    public partial class fm_予約登録 : GarvaRo.Forms.fm_ベース用フォーム
    {
        /// <summary>
        /// 入力チェック用 現在のデータをセットする
        /// </summary>
        private void RsvRegCheck_DataSet()
        {
            // SetYear runs before any control is read, so the year combos are captured only after
            // it has run.
            SetYear();

            //変更チェック
            RsvRegCheck_ChangeCheck = false;

            //顧客情報
            RsvRegCheck_CusCode = txtCusCode.Text;
            RsvRegCheck_CusName = txtCusName.Text;
            RsvRegCheck_PostitColor = FusenColor;
            RsvRegCheck_PostitText = p_FusenText;
            RsvRegCheck_Kana = txtKana.Text;
            RsvRegCheck_Tel = txtTel.Text;
            // Which introducer code box is read depends on p_RsvScreenSize; only one of the two is
            // captured.
            if (p_RsvScreenSize == true)
            {
                RsvRegCheck_IntroducerCode = txtIntroducerCodeW.Text;
            }
            else
            {
                RsvRegCheck_IntroducerCode = txtIntroducerCode.Text;
            }
            RsvRegCheck_IntroducerName = p_IntroducerName;
            RsvRegCheck_BirthYear = cmbBirthYear.Text;
            RsvRegCheck_BirthMonth = cmbBirthMonth.Text;
            RsvRegCheck_BirthDay = cmbBirthDay.Text;
            // Gender is read back from button colours rather than a checked state: a Pink woman
            // button gives "0", a LightSkyBlue man button gives "1", and neither gives "". The
            // woman test comes first, so it wins if both are coloured. btnSearch_Click sets these
            // same colours when it loads a response customer.
            if (btnWoman.BackColor == Color.Pink)
            {
                RsvRegCheck_Gender = "0";
            }
            else if (btnMan.BackColor == Color.LightSkyBlue)
            {
                RsvRegCheck_Gender = "1";
            }
            else
            {
                RsvRegCheck_Gender = "";
            }
            RsvRegCheck_ComingIncentiveCode = p_ComingCode;
            RsvRegCheck_ReceptionNameCode = p_ReceptionCode;
            //早割
            if (rdoEarlyDiscountYes.Checked == true)
            {
                // Early discount is stored as "1" for yes and "0" otherwise.
                RsvRegCheck_EarlyDiscount = "1";
            }
            else
            {
                RsvRegCheck_EarlyDiscount = "0";
            }
            //修理
            if (btnRepair.ForeColor == Color.Red)
            {
                // Repair counts as on only when the button's text is red.
                RsvRegCheck_Repair = "1";
            }
            else
            {
                RsvRegCheck_Repair = "0";
            }
            //メイン情報
            RsvRegCheck_RsvDate = p_RsvDate;
            // The "翌 " and "前 " prefixes are stripped so only the hour text stays, e.g. "翌 1" is
            // stored as "1". The sub rows and the coming hour use the same stripping.
            RsvRegCheck_RsvHourMain = cmbRsvHourMain.Text.Replace("翌 ", "").Replace("前 ", "");
            RsvRegCheck_RsvMinuteMain = cmbRsvMinuteMain.Text;
            // p_StaffList index 0 is the main row and indexes 1 to 5 are the sub rows, so the list
            // must hold at least six entries or this method fails partway through.
            RsvRegCheck_MenuCodeMain = p_StaffList[0].MenuCode;
            RsvRegCheck_TimeMain = txtTimeMain.Text;
            // Each list is rebuilt element by element into a new list, so later Add or Remove
            // calls on the p_ lists leave the snapshot unchanged.
            RsvRegCheck_MenuDetailCode = new List<string>();
            for (int i = 0; i < p_MenuDetailCode.Count; i++) RsvRegCheck_MenuDetailCode.Add(p_MenuDetailCode[i]);
            RsvRegCheck_MenuDetailName = new List<string>();
            for (int i = 0; i < p_MenuDetailName.Count; i++) RsvRegCheck_MenuDetailName.Add(p_MenuDetailName[i]);
            RsvRegCheck_MenuDetailNum = new List<string>();
            for (int i = 0; i < p_MenuDetailNum.Count; i++) RsvRegCheck_MenuDetailNum.Add(p_MenuDetailNum[i]);
            RsvRegCheck_MenuDetailCount = new List<int>();
            for (int i = 0; i < p_MenuDetailCount.Count; i++) RsvRegCheck_MenuDetailCount.Add(p_MenuDetailCount[i]);
            RsvRegCheck_MenuDetailUnitPrice = new List<decimal>();
            for (int i = 0; i < p_MenuDetailUnitPrice.Count; i++) RsvRegCheck_MenuDetailUnitPrice.Add(p_MenuDetailUnitPrice[i]);
            RsvRegCheck_MenuDetailSetCode = new List<string>();
            for (int i = 0; i < p_MenuDetailSetCode.Count; i++) RsvRegCheck_MenuDetailSetCode.Add(p_MenuDetailSetCode[i]);
            RsvRegCheck_MenuDetailSetNum = new List<string>();
            for (int i = 0; i < p_MenuDetailSetNum.Count; i++) RsvRegCheck_MenuDetailSetNum.Add(p_MenuDetailSetNum[i]);
            RsvRegCheck_MenuDetailPrice = new List<decimal>();
            for (int i = 0; i < p_MenuDetailPrice.Count; i++) RsvRegCheck_MenuDetailPrice.Add(p_MenuDetailPrice[i]);
            // Unlike early discount, this pair is inverted: the Yes radio stores "0" and anything
            // else stores "1". Designation below follows the same rule.
            if (rdoReservationYes.Checked == true)
            {
                RsvRegCheck_Reservation = "0";
            }
            else
            {
                RsvRegCheck_Reservation = "1";
            }
            if (rdoDesignationYes.Checked == true)
            {
                RsvRegCheck_Designation = "0";
            }
            else
            {
                RsvRegCheck_Designation = "1";
            }
            // Per-row gender comes from radios: woman gives "0", man gives "1", and neither gives
            // "".
            if (rdoGenderWomanMain.Checked == true)
            {
                RsvRegCheck_GenderMain = "0";
            }
            else if (rdoGenderManMain.Checked == true)
            {
                RsvRegCheck_GenderMain = "1";
            }
            else
            {
                RsvRegCheck_GenderMain = "";
            }
            // Staff, chair and family number come from the staff list, not from controls. FamilyNo
            // may have been set by btnSearch_Click from the dialog.
            RsvRegCheck_StaffCodeMain = p_StaffList[0].Code;
            RsvRegCheck_ChairCodeMain = p_StaffList[0].ChairCode;
            RsvRegCheck_FamilyNoMain = p_StaffList[0].FamilyNo;

            //サブ情報１
            RsvRegCheck_RsvHourSub1 = cmbRsvHourSub1.Text.Replace("翌 ", "").Replace("前 ", "");
            RsvRegCheck_RsvMinuteSub1 = cmbRsvMinuteSub1.Text;
            RsvRegCheck_MenuCodeSub1 = p_StaffList[1].MenuCode;
            RsvRegCheck_TimeSub1 = txtTimeSub1.Text;
            if (rdoGenderWomanSub1.Checked == true)
            {
                RsvRegCheck_GenderSub1 = "0";
            }
            else if (rdoGenderManSub1.Checked == true)
            {
                RsvRegCheck_GenderSub1 = "1";
            }
            else
            {
                RsvRegCheck_GenderSub1 = "";
            }
            RsvRegCheck_StaffCodeSub1 = p_StaffList[1].Code;
            RsvRegCheck_ChairCodeSub1 = p_StaffList[1].ChairCode;
            RsvRegCheck_FamilyNoSub1 = p_StaffList[1].FamilyNo;

            //サブ情報２
            RsvRegCheck_RsvHourSub2 = cmbRsvHourSub2.Text.Replace("翌 ", "").Replace("前 ", "");
            RsvRegCheck_RsvMinuteSub2 = cmbRsvMinuteSub2.Text;
            RsvRegCheck_MenuCodeSub2 = p_StaffList[2].MenuCode;
            RsvRegCheck_TimeSub2 = txtTimeSub2.Text;
            if (rdoGenderWomanSub2.Checked == true)
            {
                RsvRegCheck_GenderSub2 = "0";
            }
            else if (rdoGenderManSub2.Checked == true)
            {
                RsvRegCheck_GenderSub2 = "1";
            }
            else
            {
                RsvRegCheck_GenderSub2 = "";
            }
            RsvRegCheck_StaffCodeSub2 = p_StaffList[2].Code;
            RsvRegCheck_ChairCodeSub2 = p_StaffList[2].ChairCode;
            RsvRegCheck_FamilyNoSub2 = p_StaffList[2].FamilyNo;

            //サブ情報３
            RsvRegCheck_RsvHourSub3 = cmbRsvHourSub3.Text.Replace("翌 ", "").Replace("前 ", "");
            RsvRegCheck_RsvMinuteSub3 = cmbRsvMinuteSub3.Text;
            RsvRegCheck_MenuCodeSub3 = p_StaffList[3].MenuCode;
            RsvRegCheck_TimeSub3 = txtTimeSub3.Text;
            if (rdoGenderWomanSub3.Checked == true)
            {
                RsvRegCheck_GenderSub3 = "0";
            }
            else if (rdoGenderManSub3.Checked == true)
            {
                RsvRegCheck_GenderSub3 = "1";
            }
            else
            {
                RsvRegCheck_GenderSub3 = "";
            }
            RsvRegCheck_StaffCodeSub3 = p_StaffList[3].Code;
            RsvRegCheck_ChairCodeSub3 = p_StaffList[3].ChairCode;
            RsvRegCheck_FamilyNoSub3 = p_StaffList[3].FamilyNo;

            //サブ情報４
            RsvRegCheck_RsvHourSub4 = cmbRsvHourSub4.Text.Replace("翌 ", "").Replace("前 ", "");
            RsvRegCheck_RsvMinuteSub4 = cmbRsvMinuteSub4.Text;
            RsvRegCheck_MenuCodeSub4 = p_StaffList[4].MenuCode;
            RsvRegCheck_TimeSub4 = txtTimeSub4.Text;
            if (rdoGenderWomanSub4.Checked == true)
            {
                RsvRegCheck_GenderSub4 = "0";
            }
            else if (rdoGenderManSub4.Checked == true)
            {
                RsvRegCheck_GenderSub4 = "1";
            }
            else
            {
                RsvRegCheck_GenderSub4 = "";
            }
            RsvRegCheck_StaffCodeSub4 = p_StaffList[4].Code;
            RsvRegCheck_ChairCodeSub4 = p_StaffList[4].ChairCode;
            RsvRegCheck_FamilyNoSub4 = p_StaffList[4].FamilyNo;

            //サブ情報５
            RsvRegCheck_RsvHourSub5 = cmbRsvHourSub5.Text.Replace("翌 ", "").Replace("前 ", "");
            RsvRegCheck_RsvMinuteSub5 = cmbRsvMinuteSub5.Text;
            RsvRegCheck_MenuCodeSub5 = p_StaffList[5].MenuCode;
            RsvRegCheck_TimeSub5 = txtTimeSub5.Text;
            if (rdoGenderWomanSub5.Checked == true)
            {
                RsvRegCheck_GenderSub5 = "0";
            }
            else if (rdoGenderManSub5.Checked == true)
            {
                RsvRegCheck_GenderSub5 = "1";
            }
            else
            {
                RsvRegCheck_GenderSub5 = "";
            }
            RsvRegCheck_StaffCodeSub5 = p_StaffList[5].Code;
            RsvRegCheck_ChairCodeSub5 = p_StaffList[5].ChairCode;
            RsvRegCheck_FamilyNoSub5 = p_StaffList[5].FamilyNo;

            //補足情報
            if (btnComing.ForeColor == Color.Red)
            {
                RsvRegCheck_Coming = "1";
            }
            else
            {
                RsvRegCheck_Coming = "0";
            }
            RsvRegCheck_ComingHour = cmbComingHour.Text.Replace("翌 ", "").Replace("前 ", "");
            RsvRegCheck_ComingMinute = cmbComingMinute.Text;
            // New customer stores "0" and existing stores "1".
            if (rdoNew.Checked == true)
            {
                RsvRegCheck_NewExisting = "0";
            }
            else
            {
                RsvRegCheck_NewExisting = "1";
            }
            RsvRegCheck_FirstComingYear = cmbFirstComingYear.Text;
            RsvRegCheck_FirstComingMonth = cmbFirstComingMonth.Text;
            RsvRegCheck_FirstComingDay = cmbFirstComingDay.Text;
            RsvRegCheck_Memo = txtMemo.Text;
            RsvRegCheck_Comment = txtComment.Text;
        }
        /// <summary>
        /// 検索ボタンをクリックしたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            DataTable dtWebInfo = new DataTable();
            List<SqlParameter> prms2 = new List<SqlParameter>();
            StringBuilder sb = new StringBuilder();

            // The flag is set before the dialog opens, so the dialog can see it while it runs.
            Global.HankyoReadFlg = true;

            //読み検索時ワンちゃんの登録があれば登録
            if (Global.GetHensuData("90274") == "1")
            {
                p_SearchReadDog = "1";
            }

            fm_読み検索 frm = new fm_読み検索(false, p_SearchReadDog);
            DialogResult ret = frm.ShowDialog();
            if (ret == DialogResult.OK)
            {
                // An empty response code means a customer was picked from normal search; a
                // non-empty code means the dialog staged a response customer for this PC.
                if (Global.HankyoCustomerCode == "")
                {
                    txtCusCode.Text = frm.p_CusCode;

                    // The web lookup and local sync happen only when the dialog returned a shop
                    // code, before the customer is loaded.
                    if (frm.p_ShopCode != "")
                    {
                        #region （反響）予約:顧客情報参照SQL
                        // Reads the chosen customer's full row from the web database by shop code
                        // and customer code.
                        sb.Append(
                              "\r\n" +
                              "select\r\n" +
                              "    *\r\n" +
                              "from\r\n" +
                              "    顧客マスタ with(nolock)\r\n" +
                              "where\r\n" +
                              "    店舗コード = @店舗コード and\r\n" +
                              "    顧客コード = @顧客コード\r\n");

                        #endregion

                        prms2.Add(Utility.SqlParameterCreate(
                            new SqlParameter("店舗コード", SqlDbType.VarChar), (object)frm.p_ShopCode, 0, 0));
                        prms2.Add(Utility.SqlParameterCreate(
                            new SqlParameter("顧客コード", SqlDbType.VarChar), (object)txtCusCode.Text, 0, 0));

                        //SQL実行
                        DataTable dtCusWebInfo = new DataTable();
                        // The result is used only to insert or update the local master below; it
                        // is not shown directly.
                        Utility.SelectSQL_WEB(sb, dtCusWebInfo, prms2);

                        // The insert runs only when there is a customer code and the local master
                        // has no such customer. An empty code, or a customer that already exists
                        // locally, takes the update branch.
                        if (txtCusCode.Text != "" && GarvaRo.Classes.Global.Select顧客マスタ(txtCusCode.Text) == null)
                        {
                            //ローカルDBに存在しない顧客の場合、ローカルDBに追加する
                            GarvaRo.Classes.Global.Insert顧客マスタFromWEB(dtCusWebInfo.Rows[0], "読み検索");
                        }
                        else
                        {
                            //ローカルDBが存在する顧客の場合、ローカルDBを更新する
                            GarvaRo.Classes.Global.Update顧客マスタFromWEB(dtCusWebInfo.Rows[0], "読み検索");
                        }


                    }
                    // The key-up handler is called directly to load the customer for the code just
                    // written. It runs after the sync, so it reads the refreshed local row.
                    txtCusCode_KeyUp(null, null);

                    // On this path, with setting "90274" on, all six dog buttons are enabled.
                    if (Global.GetHensuData("90274") == "1")
                    {
                        //短期間ワンちゃん登録
                        btnDogMain.Enabled = true;
                        btnDogSub1.Enabled = true;
                        btnDogSub2.Enabled = true;
                        btnDogSub3.Enabled = true;
                        btnDogSub4.Enabled = true;
                        btnDogSub5.Enabled = true;
                    }
                }
                else
                {
                    #region 反響データ反映

                    dtWebInfo = new DataTable();
                    prms2 = new List<SqlParameter>();
                    sb = new StringBuilder();
                    // Hyphens in the machine name become underscores, e.g. "SHOP-PC-01" becomes
                    // "SHOP_PC_01". This value selects and later deletes this machine's staged
                    // rows.
                    string pc = Environment.MachineName.Replace("-", "_");

                    #region SQL

                    sb.Append("\r\n" +
                        "select\r\n" +
                        "    顧客コード, \r\n" +
                        "    顧客名, \r\n" +
                        "    カナ名, \r\n" +
                        "    性別, \r\n" +
                        "    来店動機, \r\n" +
                        "    来店動機コード, \r\n" +
                        "    紹介者, \r\n" +
                        "    誕生年, \r\n" +
                        "    誕生月, \r\n" +
                        "    誕生日, \r\n" +
                        "    電話番号, \r\n" +
                        "    郵便番号,\r\n" +
                        "    住所１, \r\n" +
                        "    住所2,\r\n" +
                        "    住所3,\r\n" +
                        "    メモ１,\r\n" +
                        "    店舗コード \r\n" +
                        "from\r\n" +
                        "    顧客マスタ_反響_temp \r\n" +
                        "where\r\n" +
                        "    顧客コード = @顧客コード \r\n" +
                        " AND PC名 = @PC名 \r\n");

                    prms2.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.VarChar), Global.HankyoCustomerCode, 0, 0));
                    prms2.Add(Utility.SqlParameterCreate(new SqlParameter("PC名", SqlDbType.VarChar), pc, 0, 0));

                    // The staged response data is read from the local database, not the web one.
                    Utility.SelectSQL(sb, dtWebInfo, prms2);

                    #endregion

                    #region データを画面に表示する

                    //画面へセット
                    lblNew.Visible = true;
                    // The response code is shown only in lblCusHankyo, and txtCusCode is cleared,
                    // so the form carries no customer code on this path.
                    lblCusHankyo.Text = Global.HankyoCustomerCode;
                    txtCusCode.Text = "";
                    // Carriage returns and line feeds are removed so a multi-line name fits the
                    // single-line box.
                    txtCusName.Text = dtWebInfo.Rows[0]["顧客名"].ToString().Replace("\r", "").Replace("\n", "");
                    txtKana.Text = dtWebInfo.Rows[0]["カナ名"].ToString();
                    txtTel.Text = dtWebInfo.Rows[0]["電話番号"].ToString();
                    txtIntroducerNameW.Text = dtWebInfo.Rows[0]["紹介者"].ToString();
                    cmbBirthYear.Text = dtWebInfo.Rows[0]["誕生年"].ToString();
                    cmbBirthMonth.Text = dtWebInfo.Rows[0]["誕生月"].ToString();
                    cmbBirthDay.Text = dtWebInfo.Rows[0]["誕生日"].ToString();
                    p_Sex = dtWebInfo.Rows[0]["性別"].ToString();
                    // Only "0" selects woman; any other value, including an empty one, selects
                    // man.
                    if (p_Sex == "0")
                    {
                        btnWoman.BackColor = Color.Pink;
                        btnMan.BackColor = Color.White;
                    }
                    else
                    {
                        btnMan.BackColor = Color.LightSkyBlue;
                        btnWoman.BackColor = Color.White;
                    }

                    //来店動機コード
                    p_ComingCode = dtWebInfo.Rows[0]["来店動機コード"].ToString();
                    cmbComingIncentive.Text = dtWebInfo.Rows[0]["来店動機"].ToString();
                    // Postcode, addresses and memo have no control on this form and are kept in
                    // fields for later use.
                    p_Post = dtWebInfo.Rows[0]["郵便番号"].ToString();
                    p_Address1 = dtWebInfo.Rows[0]["住所１"].ToString();
                    p_Address2 = dtWebInfo.Rows[0]["住所2"].ToString();
                    p_Address3 = dtWebInfo.Rows[0]["住所3"].ToString();
                    p_Memo1 = dtWebInfo.Rows[0]["メモ１"].ToString();
                    btnRsvReg.Enabled = true;


                    //反響一時テーブルがあれば、このPCのデータを削除する
                    bool blok = Global.ColumnChk("顧客マスタ_反響_temp", "顧客コード");

                    if (blok == true)
                    {
                        sb = new StringBuilder();
                        dtWebInfo = new DataTable();
                        prms2 = new List<SqlParameter>();

                        sb.Append(" DELETE FROM 顧客マスタ_反響_temp WHERE PC名 = @PC名 ");
                        prms2.Add(Utility.SqlParameterCreate(new SqlParameter("PC名", SqlDbType.Char), pc, 0, 0));

                        // Removing this PC's staged rows means the same response data is not
                        // picked up again by a later search.
                        Utility.UpdateSQL(sb, prms2);
                    }

                    // On the response path the dog buttons are disabled, the reverse of the normal
                    // path.
                    btnDogMain.Enabled = false;
                    btnDogSub1.Enabled = false;
                    btnDogSub2.Enabled = false;
                    btnDogSub3.Enabled = false;
                    btnDogSub4.Enabled = false;
                    btnDogSub5.Enabled = false;

                    #endregion

                    #endregion
                }

                // With the setting on, the dialog's dog name and family number always go to the
                // main row, and to a sub row only when its staff name label is not empty. The
                // FamilyNo written here is what RsvRegCheck_DataSet later captures.
                if (Global.GetHensuData("90274") == "1")
                {
                    //短期間ワンちゃん登録
                    label153.Text = frm.p_DogNameBreed;
                    p_StaffList[0].FamilyNo = frm.p_FamilyNo;

                    if (lblStaffSub1NameR.Text != "")
                    {
                        label97.Text = frm.p_DogNameBreed;
                        p_StaffList[1].FamilyNo = frm.p_FamilyNo;
                    }
                    if (lblStaffSub2NameR.Text != "")
                    {
                        label5.Text = frm.p_DogNameBreed;
                        p_StaffList[2].FamilyNo = frm.p_FamilyNo;
                    }
                    if (lblStaffSub3NameR.Text != "")
                    {
                        label44.Text = frm.p_DogNameBreed;
                        p_StaffList[3].FamilyNo = frm.p_FamilyNo;
                    }
                    if (lblStaffSub4NameR.Text != "")
                    {

                        label25.Text = frm.p_DogNameBreed;
                        p_StaffList[4].FamilyNo = frm.p_FamilyNo;
                    }
                    if (lblStaffSub5NameR.Text != "")
                    {
                        label35.Text = frm.p_DogNameBreed;
                        p_StaffList[5].FamilyNo = frm.p_FamilyNo;
                    }
                    // Font sizing is applied after all dog labels have been filled.
                    DogFontSize();
                }

                // p_Hankyo is static on the dialog class. With the dog setting on it blocks
                // registration, which overrides the enable done on the response path.
                if (fm_読み検索.p_Hankyo == true)
                {
                    //予約データ登録NG
                    if (Global.GetHensuData("90274") == "1")
                    {
                        //短期間ワンちゃん登録
                        btnRsvReg.Enabled = false;
                    }

                    // The flag is cleared here, after it is used.
                    fm_読み検索.p_Hankyo = false;
                }


            }
            else
            {
                // The cancel branch clears the flag as well, so the next search does not start
                // with a stale value.
                if (fm_読み検索.p_Hankyo == true)
                {
                    fm_読み検索.p_Hankyo = false;
                }
            }
        }

    }
}
