/*
 * Loads one reservation, chosen by p_RsvCode, into the reservation registration form, and writes
 * what it finds both into the controls and into form-level state. That state includes the
 * p_StaffList slots, the parallel p_MenuDetail* lists and fields such as p_WebRsvKbn and
 * p_CloudRsvKbn. SetRsvData reads the reservation row and then either fills the new-customer
 * fields or enables the existing-customer buttons. It then rebuilds six staff/menu/time slots, the
 * sold-item detail lists, the sticky-note, coupon and flag fields, and locks the form for all-zero
 * customer codes. When no row matches, only the main slot's staff and frame count are set, and any
 * pending customer code is handed to the customer-code handler. The finally block always refreshes
 * the app-code button, and the first call of a session also runs RsvRegCheck_DataSet.
 */
using C1.Win.C1Input;
using Microsoft.PointOfService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Classes;


namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        /// <summary>予約情報を再取得して表示</summary>
        private void SetRsvData()
        {
            // The try has no catch, so a failing query or parse leaves the method early, but the
            // finally block still updates the app-code button.
            try
            {
                // SetYear runs before any reservation data is read, so the year-dependent controls
                // are ready when the birth and time combos are filled below.
                SetYear();

                // Three table/parameter/SQL triples are kept for reuse: one for the reservation
                // row, one for per-staff and per-menu lookups, and one for detail and name
                // lookups. Each is reset before reuse.
                DataTable selDt = new DataTable();
                List<SqlParameter> prmWkR = new List<SqlParameter>();
                StringBuilder SbSqlSelect = new StringBuilder();

                DataTable ArrStaffWaku = new DataTable();
                List<SqlParameter> prmArray = new List<SqlParameter>();
                StringBuilder StaffWakuSql = new StringBuilder();


                DataTable dtYMain = new DataTable();
                List<SqlParameter> prmYMain = new List<SqlParameter>();
                StringBuilder sqlYMain = new StringBuilder();

                // 予約情報取得
                prmWkR.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), p_RsvCode));

                // Reads every column of the reservation, because later steps index many columns by
                // name. NOLOCK lets the read skip waiting on locks held by other sessions.
                SbSqlSelect.Append(" SELECT * FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード ");


                // The reservation code is the key, so at most the first row is used. Every later
                // access reads selDt.Rows[0].
                Utility.SelectSQL(SbSqlSelect, selDt, prmWkR);

                // A matching row fills the whole form. The else branch at the bottom handles the
                // case where the code matches nothing, including an empty code.
                if (selDt.Rows.Count > 0)
                {
                    //HPUpdateでの予約。かつ未反映。※ダブルブッキングでエラーフラグで表示した場合を考慮-------
                    if (p_RsvCode != "" && p_RsvCode.Substring(8, 1) == "9" && selDt.Rows[0]["WEB予約表示日時"].ToString() == "")
                    {
                        //表示日時を入力し、予約情報を表示日時を反映させる。
                        DataTable dtWk = new DataTable();
                        List<SqlParameter> prm = new List<SqlParameter>();
                        StringBuilder sb = new StringBuilder();
                        // Stamps the display time on the server with GETDATE(), so the
                        // empty-column condition above is true only the first time such a
                        // reservation is shown.
                        sb.Append(" UPDATE 予約テーブル SET WEB予約表示日時 = GETDATE() WHERE 予約コード = @予約コード ");
                        prm.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), p_RsvCode));

                        Utility.UpdateSQL(sb, prm);
                    }


                    // Registration is allowed as soon as a reservation row exists. The all-zero
                    // customer code branch near the end turns it off again.
                    btnRsvReg.Enabled = true;

                    // The literal "新規" in p_CusCode selects the path where customer details come
                    // from the reservation row itself rather than from a customer record.
                    if (p_CusCode == "新規")
                    {
                        lblNew.Visible = true;
                        txtCusName.Focus();
                        this.ActiveControl = txtCusName;
                        SetAppCodeButton();
                        // Strips CR and LF so a multi-line name stored in the reservation fits the
                        // single-line name box.
                        txtCusName.Text = selDt.Rows[0]["顧客名"].ToString().Replace("\r", "").Replace("\n", "");
                        picBall.Visible = false;
                        lblLevel.Visible = false;

                        txtKana.Text = selDt.Rows[0]["カナ名"].ToString();
                        txtTel.Visible = true;
                        txtTel.Text = selDt.Rows[0]["電話番号"].ToString();
                        // Introducer code and name go to the wide or the normal text boxes
                        // depending on p_RsvScreenSize. Empty values leave the existing text
                        // untouched.
                        if (selDt.Rows[0]["紹介者コード"].ToString() != "")
                        {
                            if (p_RsvScreenSize)
                            {
                                txtIntroducerCodeW.Text = selDt.Rows[0]["紹介者コード"].ToString();
                            }
                            else
                            {
                                txtIntroducerCode.Text = selDt.Rows[0]["紹介者コード"].ToString();
                            }
                        }
                        if (selDt.Rows[0]["紹介者"].ToString() != "")
                        {
                            lblIntroducerName.Text = selDt.Rows[0]["紹介者"].ToString();

                            if (p_RsvScreenSize)
                            {
                                lblIntroducerName2.Text = selDt.Rows[0]["紹介者"].ToString();
                                txtIntroducerNameW.Text = selDt.Rows[0]["紹介者"].ToString();

                            }
                            else
                            {
                                txtIntroducerName.Text = selDt.Rows[0]["紹介者"].ToString();
                            }

                            // p_IntroducerName keeps the introducer name for later use outside
                            // these controls, and it is set only when the row has one.
                            p_IntroducerName = selDt.Rows[0]["紹介者"].ToString();
                        }
                        cmbBirthYear.Text = selDt.Rows[0]["誕生年"].ToString();
                        cmbBirthMonth.Text = selDt.Rows[0]["誕生月"].ToString();
                        cmbBirthDay.Text = selDt.Rows[0]["誕生日"].ToString();
                        // SetAge is called after all three birth combos are set, so the age is
                        // computed from the complete birth date.
                        SetAge();


                        // Gender codes are "0" and "1". When selection is mandatory and the stored
                        // code is neither, both buttons stay white so the user must choose.
                        if (selDt.Rows[0]["顧客性別"].ToString() != "0" && selDt.Rows[0]["顧客性別"].ToString() != "1" && p_GenderSelectMust)
                        {
                            btnMan.BackColor = Color.White;
                            btnWoman.BackColor = Color.White;
                        }
                        else if (selDt.Rows[0]["顧客性別"].ToString() == "0" || (selDt.Rows[0]["顧客性別"].ToString() != "1" && Global.GetHensuData("61004") != "1"))
                        {
                            btnWoman.BackColor = Color.Pink;
                            btnMan.BackColor = Color.White;
                        }
                        else
                        {
                            btnMan.BackColor = Color.LightSkyBlue;
                            btnWoman.BackColor = Color.White;
                        }

                        btnComing.Enabled = true;
                        // The font size follows the screen mode: 9pt for the normal layout and
                        // 15.75pt for the wide layout.
                        if (!p_RsvScreenSize)
                        {
                            btnComing.Font = new System.Drawing.Font("Meiryo UI", 9F, FontStyle.Regular);
                        }
                        else
                        {
                            btnComing.Font = new System.Drawing.Font("Meiryo UI", 15.75F, FontStyle.Regular);
                        }

                        if (fm_読み検索.p_Hankyo && Global.GetHensuData("90274") == "1") //反響モード、反響顧客の場合、来店ボタンを赤
                        {
                            btnComing.ForeColor = Color.Red;
                        }
                        else
                        {
                            btnComing.ForeColor = Color.Black;
                        }

                        if (Global.GetHensuData("90213") == "1") //反響顧客を利用する場合、予約情報に表示
                        {
                            // Trim means a code made only of spaces counts as empty, and then no
                            // lookup runs.
                            lblCusHankyo.Text = selDt.Rows[0]["反響顧客コード"].ToString().Trim();
                            if (lblCusHankyo.Text != "")
                            {
                                DataTable dtWk = new DataTable();
                                List<SqlParameter> prm = new List<SqlParameter>();
                                StringBuilder sb = new StringBuilder();

                                prm.Add(Utility.SqlParameterCreate(new SqlParameter("反響顧客コード", SqlDbType.VarChar), lblCusHankyo.Text));

                                sb.Append(@"
SELECT
    暗号コード,
    郵便番号,
    住所1,
    住所2,
    住所3,
    メモ１ 
FROM
    顧客マスタ_反響 
WHERE
    反響顧客コード = @反響顧客コード
");

                                // This lookup goes through SelectSQL_WEB, unlike the other queries
                                // here, which use SelectSQL. The code reads dtWk.Rows[0] directly,
                                // so it expects the hidden customer code to exist.
                                Utility.SelectSQL_WEB(sb, dtWk, prm);

                                Cryptlight cryptlight = new Cryptlight();

                                // When the row carries a key, the postal code and address fields
                                // are decrypted with it. When the key is empty they are shown as
                                // stored. The memo is never decrypted.
                                string crypt_key = dtWk.Rows[0]["暗号コード"].ToString();

                                if (crypt_key != "")
                                {
                                    lblPost.Text = cryptlight.DeCrypt(crypt_key, dtWk.Rows[0]["郵便番号"].ToString());
                                    lblAddress1.Text = cryptlight.DeCrypt(crypt_key, dtWk.Rows[0]["住所１"].ToString());
                                    lblAddress2.Text = cryptlight.DeCrypt(crypt_key, dtWk.Rows[0]["住所2"].ToString());
                                    lblAddress3.Text = cryptlight.DeCrypt(crypt_key, dtWk.Rows[0]["住所3"].ToString());
                                }
                                else
                                {
                                    lblPost.Text = dtWk.Rows[0]["郵便番号"].ToString();
                                    lblAddress1.Text = dtWk.Rows[0]["住所１"].ToString();
                                    lblAddress2.Text = dtWk.Rows[0]["住所2"].ToString();
                                    lblAddress3.Text = dtWk.Rows[0]["住所3"].ToString();
                                }

                                lblMemo1.Text = dtWk.Rows[0]["メモ１"].ToString();
                            }
                        }
                    }
                    else
                    {
                        // For an existing customer, the customer-related buttons are enabled, and
                        // DigestionCheck and IntroducerCheck decide the remaining indicators.
                        btnCustomerInfo.Enabled = true;
                        btnComingHistory.Enabled = true;
                        btnComingHistoryPrint.Enabled = true;
                        btnKarte.Enabled = true;

                        DigestionCheck(p_CusCode);
                        // When IntroducerCheck returns true, the introducer button is enabled and
                        // shown in red. Otherwise it is disabled and uses the default text color.
                        if (IntroducerCheck())
                        {
                            btnIntroducer.Enabled = true;
                            btnIntroducer.ForeColor = Color.Red;
                        }
                        else
                        {
                            btnIntroducer.Enabled = false;
                            btnIntroducer.ForeColor = SystemColors.ControlText;
                        }
                    }
                    btnRsvCancel.Enabled = true;
                    // The hope icon shows only when the reservation flag is "1" and the asmobi
                    // label does not already show membership, either because its text differs or
                    // because it is hidden.
                    if (selDt.Rows[0]["asmobi会員登録FLG"].ToString() == "1" && (lblAsmobi.Text != "asmobi会員" || lblAsmobi.Visible == false))
                    {
                        p_AsmobiRegFlg = true;
                        picAsmobiHope.Visible = true;
                    }
                    else
                    {
                        p_AsmobiRegFlg = false;
                        picAsmobiHope.Visible = false;
                    }

                    if (selDt.Rows[0]["WEB予約区分"].ToString() != "")
                    {
                        p_WebRsvKbn = selDt.Rows[0]["WEB予約区分"].ToString();

                    }
                    else
                    {
                        p_WebRsvKbn = "";
                    }

                    // p_RsvCusID is copied unconditionally, so the 予約者ID column must exist in the
                    // table.
                    p_RsvCusID = selDt.Rows[0]["予約者ID"].ToString();

                    // ColumnChk guards optional columns. Reading a missing column through the
                    // DataRow indexer would throw, so an absent column yields an empty ID instead.
                    if (Global.ColumnChk("予約テーブル", "かんざし予約ID"))
                    {
                        p_KanzashiRsvID = selDt.Rows[0]["かんざし予約ID"].ToString();
                    }
                    else
                    {
                        p_KanzashiRsvID = "";
                    }

                    if (Global.ColumnChk("予約テーブル", "かんざしログID"))
                    {
                        p_KanzashiLogID = selDt.Rows[0]["かんざしログID"].ToString();
                    }
                    else
                    {
                        p_KanzashiLogID = "";
                    }

                    // Builds six slots: pos 0 is the main slot, and pos 1 to 5 are the sub slots.
                    // Each slot reads its own column set, and p_StaffList must hold at least six
                    // entries.
                    for (Int32 pos = 0; pos < 6; pos++)
                    {
                        string strColumnCode = "";      //従業者コード
                        string strTecCode = "";         //技術コード
                        string strColumnTime = "";      //予約時間
                        string strColumnMenu = "";      //技術詳細コード
                        string strColumnGender = "";    // 男女指名
                        string strColumnChair = "";     // 椅子コード 
                        string strFamilyNo = "";        // 家族情報
                        string txtMenu = "";

                        // Column names follow a fixed pattern. Slot 1 uses the bare suffix "_sub"
                        // and slots 2 to 5 use "_sub2" to "_sub5", while the menu and gender
                        // columns use numbers, as in 予約施術2 and 男女指名2. The default case serves pos
                        // 0 with the unsuffixed names.
                        switch (pos)
                        {
                            case 1:
                                strColumnCode = "技術者コード_sub";
                                strTecCode = "技術コード_sub";
                                strColumnTime = "予約時間_sub";
                                strColumnMenu = "予約施術1";
                                strColumnGender = "男女指名1";
                                strColumnChair = "椅子コード_sub";
                                // The family column name is set only when the table has the family
                                // column. Otherwise strFamilyNo stays empty and is never read.
                                if (p_ClmChk_予約テーブル_家族情報)
                                {
                                    strFamilyNo = "家族情報_sub";
                                }
                                break;
                            case 2:
                                strColumnCode = "技術者コード_sub2";
                                strTecCode = "技術コード_sub2";
                                strColumnTime = "予約時間_sub2";
                                strColumnMenu = "予約施術2";
                                strColumnGender = "男女指名2";
                                strColumnChair = "椅子コード_sub2";
                                if (p_ClmChk_予約テーブル_家族情報)
                                {
                                    strFamilyNo = "家族情報_sub2";
                                }
                                break;
                            case 3:
                                strColumnCode = "技術者コード_sub3";
                                strTecCode = "技術コード_sub3";
                                strColumnTime = "予約時間_sub3";
                                strColumnMenu = "予約施術3";
                                strColumnGender = "男女指名3";
                                strColumnChair = "椅子コード_sub3";
                                if (p_ClmChk_予約テーブル_家族情報)
                                {
                                    strFamilyNo = "家族情報_sub3";
                                }
                                break;
                            case 4:
                                strColumnCode = "技術者コード_sub4";
                                strTecCode = "技術コード_sub4";
                                strColumnTime = "予約時間_sub4";
                                strColumnMenu = "予約施術4";
                                strColumnGender = "男女指名4";
                                strColumnChair = "椅子コード_sub4";
                                if (p_ClmChk_予約テーブル_家族情報)
                                {
                                    strFamilyNo = "家族情報_sub4";
                                }
                                break;
                            case 5:
                                strColumnCode = "技術者コード_sub5";
                                strTecCode = "技術コード_sub5";
                                strColumnTime = "予約時間_sub5";
                                strColumnMenu = "予約施術5";
                                strColumnGender = "男女指名5";
                                strColumnChair = "椅子コード_sub5";
                                if (p_ClmChk_予約テーブル_家族情報)
                                {
                                    strFamilyNo = "家族情報_sub5";
                                }
                                break;
                            default:
                                strColumnCode = "技術者コード";
                                strTecCode = "技術コード";
                                strColumnTime = "予約時間";
                                strColumnMenu = "予約施術";
                                strColumnGender = "男女指名";
                                strColumnChair = "椅子コード";
                                if (p_ClmChk_予約テーブル_家族情報)
                                {
                                    strFamilyNo = "家族情報";
                                }
                                break;
                        }

                        p_StaffList[pos].Code = selDt.Rows[0][strColumnCode].ToString();

                        // 従業者の性別取得
                        if (p_StaffList[pos].Code != "")
                        {
                            ArrStaffWaku = new DataTable();
                            StaffWakuSql = new StringBuilder();

                            // A NULL frame count is read as 1. When no staff row matches, Gender
                            // and Waku keep whatever values the slot already held.
                            StaffWakuSql.Append(" SELECT 性別, ISNULL(枠数, 1) AS 枠数 FROM 従業者マスタ WITH(NOLOCK) WHERE 従業者コード = @従業者コード ");

                            prmArray = new List<SqlParameter>();
                            prmArray.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.Char), p_StaffList[pos].Code));
                            Utility.SelectSQL(StaffWakuSql, ArrStaffWaku, prmArray);

                            if (ArrStaffWaku.Rows.Count > 0)
                            {
                                p_StaffList[pos].Gender = ArrStaffWaku.Rows[0]["性別"].ToString();
                                // int.Parse is safe here only because ISNULL guarantees a value. A
                                // non-numeric value stored in the column would still throw.
                                p_StaffList[pos].Waku = int.Parse(ArrStaffWaku.Rows[0]["枠数"].ToString());
                            }
                        }

                        p_StaffList[pos].ChairCode = selDt.Rows[0][strColumnChair].ToString();
                        p_StaffList[pos].ChairName = Global.SelectChairYobina(p_StaffList[pos].ChairCode);

                        p_StaffList[pos].GenderHope = selDt.Rows[0][strColumnGender].ToString();

                        if (p_ClmChk_予約テーブル_家族情報)
                        {
                            p_StaffList[pos].FamilyNo = selDt.Rows[0][strFamilyNo].ToString();
                        }

                        // The menu column holds comma-separated product codes. For example,
                        // "A01,B02" is split into two codes, and each code is looked up for its
                        // name and minutes.
                        string[] ArrRsvMenuCode = null;
                        if (selDt.Rows[0][strColumnMenu].ToString() != "")
                        {
                            ArrRsvMenuCode = selDt.Rows[0][strColumnMenu].ToString().Split(',');
                        }

                        if (ArrRsvMenuCode != null)
                        {
                            // The three menu lists are recreated only when the menu column is
                            // non-empty. They are filled in step, so index i refers to the same
                            // item in all three lists.
                            p_StaffList[pos].MenuCode = new List<string>();
                            p_StaffList[pos].MenuName = new List<string>();
                            p_StaffList[pos].MenuTime = new List<Int32>();

                            for (Int32 i = 0; i < ArrRsvMenuCode.Length; i++)
                            {
                                ArrStaffWaku = new DataTable();
                                prmArray = new List<SqlParameter>();
                                prmArray.Add(Utility.SqlParameterCreate(new SqlParameter("技術商品コード", SqlDbType.VarChar), ArrRsvMenuCode[i]));
                                StaffWakuSql = new StringBuilder();
                                StaffWakuSql.Append(@"
SELECT
    技術商品名, 
    分数
FROM
    予約技術商品マスタ WITH(NOLOCK) 
WHERE
    技術商品コード = @技術商品コード
");

                                Utility.SelectSQL(StaffWakuSql, ArrStaffWaku, prmArray);
                                // Codes missing from the product table are skipped, so txtMenu
                                // joins only the names that were found, separated by commas.
                                if (ArrStaffWaku.Rows.Count > 0)
                                {
                                    p_StaffList[pos].MenuCode.Add(ArrRsvMenuCode[i]);
                                    p_StaffList[pos].MenuName.Add(ArrStaffWaku.Rows[0]["技術商品名"].ToString());
                                    p_StaffList[pos].MenuTime.Add(int.Parse(ArrStaffWaku.Rows[0]["分数"].ToString()));

                                    if (txtMenu != "")
                                    {
                                        txtMenu += ",";
                                    }
                                    txtMenu += ArrStaffWaku.Rows[0]["技術商品名"].ToString();
                                }
                            }
                        }

                        // When no menu name was produced, the slot falls back to the single
                        // product code in the 技術コード column for that slot.
                        if (txtMenu == "")
                        {
                            ArrStaffWaku = new DataTable();
                            prmArray = new List<SqlParameter>();
                            prmArray.Add(Utility.SqlParameterCreate(new SqlParameter("技術商品コード", SqlDbType.VarChar), selDt.Rows[0][strTecCode].ToString()));
                            StaffWakuSql = new StringBuilder();
                            StaffWakuSql.Append(@"
SELECT
    技術商品名, 
    分数
FROM
    予約技術商品マスタ WITH(NOLOCK) 
WHERE
    技術商品コード = @技術商品コード
");

                            Utility.SelectSQL(StaffWakuSql, ArrStaffWaku, prmArray);
                            if (ArrStaffWaku.Rows.Count > 0)
                            {
                                p_StaffList[pos].MenuCode.Add(selDt.Rows[0][strTecCode].ToString());
                                p_StaffList[pos].MenuName.Add(ArrStaffWaku.Rows[0]["技術商品名"].ToString());
                                p_StaffList[pos].MenuTime.Add(int.Parse(ArrStaffWaku.Rows[0]["分数"].ToString()));

                                txtMenu = ArrStaffWaku.Rows[0]["技術商品名"].ToString();
                            }
                        }

                        // An empty txtMenu leaves the slot's label as it was. Otherwise the joined
                        // names go to the label that matches pos.
                        if (txtMenu != "")
                        {
                            switch (pos)
                            {
                                case 0:
                                    lblMenuMainName.Text = txtMenu;
                                    break;
                                case 1:
                                    lblMenuSub1Name.Text = txtMenu;
                                    break;
                                case 2:
                                    lblMenuSub2Name.Text = txtMenu;
                                    break;
                                case 3:
                                    lblMenuSub3Name.Text = txtMenu;
                                    break;
                                case 4:
                                    lblMenuSub4Name.Text = txtMenu;
                                    break;
                                case 5:
                                    lblMenuSub5Name.Text = txtMenu;
                                    break;
                            }
                        }

                        DateTime dtTemp;
                        // A parseable time fills Hour and Minute, and Start packs them as hour*100
                        // + minute. For example, 14:30 becomes 1430.
                        if (DateTime.TryParse(selDt.Rows[0][strColumnTime].ToString(), out dtTemp))
                        {
                            p_StaffList[pos].Hour = dtTemp.Hour;
                            p_StaffList[pos].Minute = dtTemp.Minute;
                            p_StaffList[pos].Start = p_StaffList[pos].Hour * 100 + p_StaffList[pos].Minute;
                            // Chooses the minutes column by slot. pos 0 reads 予約分数, pos 1 reads
                            // 予約分数_sub, and pos 3 reads 予約分数_sub3. An empty value counts as 0
                            // minutes.
                            string strRsvMinutes = selDt.Rows[0][(pos == 0) ? "予約分数" : "予約分数_sub" + ((pos == 1) ? "" : pos.ToString())].ToString();
                            p_StaffList[pos].Time = ((strRsvMinutes != "") ? int.Parse(strRsvMinutes) : 0);
                            // The end time is computed on a fixed base date so that crossing
                            // midnight is visible. For example, 23:30 plus 90 minutes gives
                            // 2000/01/02 01:00, Day is 2, and End becomes (1+24)*100 + 0 = 2500.
                            p_StaffList[pos].dtEnd = DateTime.Parse("2000/01/01 " + p_StaffList[pos].Hour.ToString() + ":" + p_StaffList[pos].Minute + ":00").AddMinutes(p_StaffList[pos].Time);
                            if (p_StaffList[pos].dtEnd.Day == 2)    // 翌日
                            {
                                p_StaffList[pos].End = ((p_StaffList[pos].dtEnd.Hour + 24) * 100) + p_StaffList[pos].dtEnd.Minute;
                            }
                            else
                            {
                                p_StaffList[pos].End = (p_StaffList[pos].dtEnd.Hour * 100) + p_StaffList[pos].dtEnd.Minute;
                            }
                        }
                        else if (pos != 0)
                        {
                            p_StaffList[pos].Hour = p_StaffList[0].Hour;
                            p_StaffList[pos].Minute = p_StaffList[0].Minute;
                            p_StaffList[pos].Start = p_StaffList[0].Hour * 100 + p_StaffList[0].Minute;
                            p_StaffList[pos].dtEnd = new DateTime();
                            p_StaffList[pos].End = 0;
                        }
                        else
                        {
                            // A main slot with no parseable time is reset to all zeros and a
                            // default end DateTime.
                            p_StaffList[pos].Hour = 0;
                            p_StaffList[pos].Minute = 0;
                            p_StaffList[pos].Start = 0;
                            p_StaffList[pos].dtEnd = new DateTime();
                            p_StaffList[pos].End = 0;
                        }
                    }
                    // 男女指名
                    if (p_StaffList[0].GenderHope == "1")
                    {
                        rdoGenderWomanMain.Checked = true;
                    }
                    else if (p_StaffList[0].GenderHope == "2")
                    {
                        rdoGenderManMain.Checked = true;
                    }
                    else
                    {
                        rdoGenderAllMain.Checked = true;
                    }

                    if (p_StaffList[1].GenderHope == "1")
                    {
                        rdoGenderWomanSub1.Checked = true;
                    }
                    else if (p_StaffList[1].GenderHope == "2")
                    {
                        rdoGenderManSub1.Checked = true;
                    }
                    else
                    {
                        rdoGenderAllSub1.Checked = true;
                    }

                    if (p_StaffList[2].GenderHope == "1")
                    {
                        rdoGenderWomanSub2.Checked = true;
                    }
                    else if (p_StaffList[2].GenderHope == "2")
                    {
                        rdoGenderManSub2.Checked = true;
                    }
                    else
                    {
                        rdoGenderAllSub2.Checked = true;
                    }

                    if (p_StaffList[3].GenderHope == "1")
                    {
                        rdoGenderWomanSub3.Checked = true;
                    }
                    else if (p_StaffList[3].GenderHope == "2")
                    {
                        rdoGenderManSub3.Checked = true;
                    }
                    else
                    {
                        rdoGenderAllSub3.Checked = true;
                    }

                    if (p_StaffList[4].GenderHope == "1")
                    {
                        rdoGenderWomanSub4.Checked = true;
                    }
                    else if (p_StaffList[4].GenderHope == "2")
                    {
                        rdoGenderManSub4.Checked = true;
                    }
                    else
                    {
                        rdoGenderAllSub4.Checked = true;
                    }

                    if (p_StaffList[5].GenderHope == "1")
                    {
                        rdoGenderWomanSub5.Checked = true;
                    }
                    else if (p_StaffList[5].GenderHope == "2")
                    {
                        rdoGenderManSub5.Checked = true;
                    }
                    else
                    {
                        rdoGenderAllSub5.Checked = true;
                    }

                    // The minutes boxes are filled from the raw columns first, then parsed back
                    // into Time below. An empty box gives 0, and a non-numeric value would make
                    // int.Parse throw.
                    txtTimeMain.Text = selDt.Rows[0]["予約分数"].ToString();
                    txtTimeSub1.Text = selDt.Rows[0]["予約分数_sub"].ToString();
                    txtTimeSub2.Text = selDt.Rows[0]["予約分数_sub2"].ToString();
                    txtTimeSub3.Text = selDt.Rows[0]["予約分数_sub3"].ToString();
                    txtTimeSub4.Text = selDt.Rows[0]["予約分数_sub4"].ToString();
                    txtTimeSub5.Text = selDt.Rows[0]["予約分数_sub5"].ToString();

                    //分数をStaffDataに格納
                    p_StaffList[0].Time = ((txtTimeMain.Text != "") ? int.Parse(txtTimeMain.Text) : 0);
                    p_StaffList[1].Time = ((txtTimeSub1.Text != "") ? int.Parse(txtTimeSub1.Text) : 0);
                    p_StaffList[2].Time = ((txtTimeSub2.Text != "") ? int.Parse(txtTimeSub2.Text) : 0);
                    p_StaffList[3].Time = ((txtTimeSub3.Text != "") ? int.Parse(txtTimeSub3.Text) : 0);
                    p_StaffList[4].Time = ((txtTimeSub4.Text != "") ? int.Parse(txtTimeSub4.Text) : 0);
                    p_StaffList[5].Time = ((txtTimeSub5.Text != "") ? int.Parse(txtTimeSub5.Text) : 0);

                    // Hour items may carry a "翌 " or "前 " prefix, which is removed before
                    // comparing with the plain hour number. The loop indexes all six hour combos
                    // with the main combo's item count, so they must hold the same number of
                    // items.
                    for (int i = 0; i < cmbRsvHourMain.Items.Count; i++)
                    {
                        if (cmbRsvHourMain.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == p_StaffList[0].Hour.ToString())
                        {
                            cmbRsvHourMain.SelectedIndex = i;
                        }

                        if (cmbRsvHourSub1.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == p_StaffList[1].Hour.ToString())
                        {
                            cmbRsvHourSub1.SelectedIndex = i;
                        }

                        if (cmbRsvHourSub2.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == p_StaffList[2].Hour.ToString())
                        {
                            cmbRsvHourSub2.SelectedIndex = i;
                        }

                        if (cmbRsvHourSub3.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == p_StaffList[3].Hour.ToString())
                        {
                            cmbRsvHourSub3.SelectedIndex = i;
                        }

                        if (cmbRsvHourSub4.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == p_StaffList[4].Hour.ToString())
                        {
                            cmbRsvHourSub4.SelectedIndex = i;
                        }

                        if (cmbRsvHourSub5.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == p_StaffList[5].Hour.ToString())
                        {
                            cmbRsvHourSub5.SelectedIndex = i;
                        }
                    }

                    // The minute is used directly as a list index, so each minute combo must list
                    // minutes 0 upward one per item. For example, minute 45 selects index 45.
                    cmbRsvMinuteMain.SelectedIndex = p_StaffList[0].Minute;
                    cmbRsvMinuteSub1.SelectedIndex = p_StaffList[1].Minute;
                    cmbRsvMinuteSub2.SelectedIndex = p_StaffList[2].Minute;
                    cmbRsvMinuteSub3.SelectedIndex = p_StaffList[3].Minute;
                    cmbRsvMinuteSub4.SelectedIndex = p_StaffList[4].Minute;
                    cmbRsvMinuteSub5.SelectedIndex = p_StaffList[5].Minute;

                    // Writes the parsed minutes back to the boxes, so an empty column shows as
                    // "0".
                    txtTimeMain.Text = p_StaffList[0].Time.ToString();
                    txtTimeSub1.Text = p_StaffList[1].Time.ToString();
                    txtTimeSub2.Text = p_StaffList[2].Time.ToString();
                    txtTimeSub3.Text = p_StaffList[3].Time.ToString();
                    txtTimeSub4.Text = p_StaffList[4].Time.ToString();
                    txtTimeSub5.Text = p_StaffList[5].Time.ToString();

                    // GetYobina turns each slot's staff code into the display name. The chair
                    // names were already resolved per slot in the loop above.
                    lblStaffMainNameR.Text = GetYobina(p_StaffList[0].Code);
                    lblStaffSub1NameR.Text = GetYobina(p_StaffList[1].Code);
                    lblStaffSub2NameR.Text = GetYobina(p_StaffList[2].Code);
                    lblStaffSub3NameR.Text = GetYobina(p_StaffList[3].Code);
                    lblStaffSub4NameR.Text = GetYobina(p_StaffList[4].Code);
                    lblStaffSub5NameR.Text = GetYobina(p_StaffList[5].Code);

                    lblChairMainName.Text = p_StaffList[0].ChairName;
                    lblChairSub1Name.Text = p_StaffList[1].ChairName;
                    lblChairSub2Name.Text = p_StaffList[2].ChairName;
                    lblChairSub3Name.Text = p_StaffList[3].ChairName;
                    lblChairSub4Name.Text = p_StaffList[4].ChairName;
                    lblChairSub5Name.Text = p_StaffList[5].ChairName;

                    // The six dog buttons are enabled only for a real customer code, meaning one
                    // that is neither empty nor "新規". The labels show each slot's dog from its
                    // FamilyNo, and DogFontSize adjusts the fonts afterward.
                    if (Global.GetHensuData("90274") == "1")
                    {
                        if (txtCusCode.Text == "" || txtCusCode.Text == "新規")
                        {
                            btnDogMain.Enabled = false;
                            btnDogSub1.Enabled = false;
                            btnDogSub2.Enabled = false;
                            btnDogSub3.Enabled = false;
                            btnDogSub4.Enabled = false;
                            btnDogSub5.Enabled = false;
                        }
                        else
                        {
                            btnDogMain.Enabled = true;
                            btnDogSub1.Enabled = true;
                            btnDogSub2.Enabled = true;
                            btnDogSub3.Enabled = true;
                            btnDogSub4.Enabled = true;
                            btnDogSub5.Enabled = true;
                        }

                        label153.Text = Global.SelectDogNameBreed(txtCusCode.Text, p_StaffList[0].FamilyNo, 0);
                        label97.Text = Global.SelectDogNameBreed(txtCusCode.Text, p_StaffList[1].FamilyNo, 0);
                        label5.Text = Global.SelectDogNameBreed(txtCusCode.Text, p_StaffList[2].FamilyNo, 0);
                        label44.Text = Global.SelectDogNameBreed(txtCusCode.Text, p_StaffList[3].FamilyNo, 0);
                        label25.Text = Global.SelectDogNameBreed(txtCusCode.Text, p_StaffList[4].FamilyNo, 0);
                        label35.Text = Global.SelectDogNameBreed(txtCusCode.Text, p_StaffList[5].FamilyNo, 0);
                        DogFontSize();
                    }

                    // Eight parallel lists are rebuilt from scratch on every call. Entry i of each
                    // list describes the same sold item, in row-number order.
                    p_MenuDetailCode = new List<string>();
                    p_MenuDetailName = new List<string>();
                    p_MenuDetailNum = new List<string>();
                    p_MenuDetailCount = new List<int>();
                    p_MenuDetailUnitPrice = new List<decimal>();
                    p_MenuDetailSetCode = new List<string>();
                    p_MenuDetailSetNum = new List<string>();
                    p_MenuDetailPrice = new List<decimal>();

                    dtYMain = new DataTable();
                    prmYMain = new List<SqlParameter>();
                    sqlYMain = new StringBuilder();
                    prmYMain.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), p_RsvCode));
                    // Detail lines come first from the provisional sales tables linked through the
                    // reservation code. Joining the product master both supplies the name and
                    // drops lines whose product code is not in the master.
                    sqlYMain.Append(@"
SELECT 
    mei.行No,
    mei.技術商品コード,
    mei.数量,
    mei.単価,
    mei.金額,
    mei.セット管理番号,
    mei.セットコード,
    gi.技術商品名
FROM
    売上明細テーブル_仮 mei WITH(NOLOCK)
    INNER JOIN 売上テーブル_仮 uri WITH(NOLOCK) ON
        mei.伝票コード = uri.伝票コード
    INNER JOIN 技術商品マスタ gi WITH(NOLOCK) ON
        mei.技術商品コード = gi.技術商品コード
WHERE
    uri.予約コード = @予約コード
ORDER BY
    行No
");
                    Utility.SelectSQL(sqlYMain, dtYMain, prmYMain);
                    // When no provisional sales lines exist, the same columns are read from the
                    // reservation treatment table, with 行番号 aliased to 行No so the loop below reads
                    // both results the same way.
                    if (dtYMain.Rows.Count == 0)
                    {
                        dtYMain = new DataTable();
                        prmYMain = new List<SqlParameter>();
                        sqlYMain = new StringBuilder();
                        prmYMain.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), p_RsvCode));
                        sqlYMain.Append(@"
SELECT 
    yo.行番号 AS 行No,
    yo.技術商品コード,
    yo.数量,
    yo.単価,
    yo.金額,
    yo.セット管理番号,
    yo.セットコード,
    gi.技術商品名
FROM
    予約施術 yo WITH(NOLOCK)
    INNER JOIN 技術商品マスタ gi WITH(NOLOCK) ON
        yo.技術商品コード = gi.技術商品コード
WHERE
    yo.予約コード = @予約コード
ORDER BY
    行No
");
                        Utility.SelectSQL(sqlYMain, dtYMain, prmYMain);

                    }

                    lblMenuDetailName.Text = "";

                    for (Int32 i = 0; i < dtYMain.Rows.Count; i++)
                    {
                        p_MenuDetailCode.Add(dtYMain.Rows[i]["技術商品コード"].ToString());
                        p_MenuDetailName.Add(dtYMain.Rows[i]["技術商品名"].ToString());
                        p_MenuDetailNum.Add(dtYMain.Rows[i]["行No"].ToString());
                        p_MenuDetailCount.Add(Int32.Parse(dtYMain.Rows[i]["数量"].ToString()));

                        // Currency style accepts a currency symbol, thousands separators and a
                        // sign. Quantity, by contrast, must be a plain integer string.
                        p_MenuDetailUnitPrice.Add(Decimal.Parse(dtYMain.Rows[i]["単価"].ToString(), System.Globalization.NumberStyles.Currency));

                        p_MenuDetailSetCode.Add(dtYMain.Rows[i]["セットコード"].ToString());
                        p_MenuDetailSetNum.Add(dtYMain.Rows[i]["セット管理番号"].ToString());
                        p_MenuDetailPrice.Add(Decimal.Parse(dtYMain.Rows[i]["金額"].ToString(), System.Globalization.NumberStyles.Currency));

                        // Joins product names with commas. For example, two rows named "Cut" and
                        // "Color" give "Cut,Color".
                        if (lblMenuDetailName.Text != "") lblMenuDetailName.Text += ",";
                        lblMenuDetailName.Text += dtYMain.Rows[i]["技術商品名"].ToString();
                    }

                    // Sticky-note codes "0" to "5" select red, orange, yellow, green, blue and
                    // purple. Any other value, including empty, selects white. FusenColor and the
                    // image are always set together.
                    switch (selDt.Rows[0]["付箋FLG"].ToString())
                    {
                        case "0":
                            FusenColor = Global.enumFusenColor.Red;
                            picPostit.Image = GarvaRo.Properties.Resources.付箋_赤;
                            break;
                        case "1":
                            FusenColor = Global.enumFusenColor.Orange;
                            picPostit.Image = GarvaRo.Properties.Resources.付箋_橙;
                            break;
                        case "2":
                            FusenColor = Global.enumFusenColor.Yellow;
                            picPostit.Image = GarvaRo.Properties.Resources.付箋_黄;
                            break;
                        case "3":
                            FusenColor = Global.enumFusenColor.Green;
                            picPostit.Image = GarvaRo.Properties.Resources.付箋_緑;
                            break;
                        case "4":
                            FusenColor = Global.enumFusenColor.Blue;
                            picPostit.Image = GarvaRo.Properties.Resources.付箋_青;
                            break;
                        case "5":
                            FusenColor = Global.enumFusenColor.Purple;
                            picPostit.Image = GarvaRo.Properties.Resources.付箋_紫;
                            break;
                        default:
                            FusenColor = Global.enumFusenColor.White;
                            picPostit.Image = GarvaRo.Properties.Resources.付箋_白;
                            break;
                    }

                    p_FusenText = selDt.Rows[0]["付箋内容"].ToString();

                    p_ComingCode = selDt.Rows[0]["来店動機"].ToString();
                    // Finds the combo item whose Id equals the stored code and stops at the first
                    // match. Every item must be a ComboBoxItem2 for the cast to succeed, and with
                    // no match the selection stays unchanged.
                    if (p_ComingCode != "")
                    {
                        for (int i = 0; i < cmbComingIncentive.Items.Count; i++)
                        {
                            Classes.ComboBoxItem2 chengeItem = (Classes.ComboBoxItem2)cmbComingIncentive.Items[i];
                            if (chengeItem.Id == p_ComingCode)
                            {
                                cmbComingIncentive.SelectedIndex = i;
                                break;
                            }
                        }
                    }

                    // The receptionist's display name is looked up by staff code. If no staff row
                    // matches, lblReceptionName keeps its previous text.
                    p_ReceptionCode = selDt.Rows[0]["受付者コード"].ToString();
                    dtYMain = new DataTable();
                    prmYMain = new List<SqlParameter>();
                    sqlYMain = new StringBuilder();
                    prmYMain.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.VarChar), p_ReceptionCode));
                    sqlYMain.Append(" SELECT 呼名 FROM 従業者マスタ WITH(NOLOCK) WHERE 従業者コード = @従業者コード ");
                    Utility.SelectSQL(sqlYMain, dtYMain, prmYMain);
                    if (dtYMain.Rows.Count > 0)
                    {
                        lblReceptionName.Text = dtYMain.Rows[0]["呼名"].ToString();
                    }

                    // The early-booking radios are only set for treat kind "DORRIRIA" or when
                    // setting 90097 is "1". Otherwise they are left as they are.
                    if (Global.g_TreatKind == "DORRIRIA" || Global.GetHensuData("90097") == "1")
                    {
                        if (selDt.Rows[0]["早予約FLG"].ToString() == "1")
                        {
                            rdoEarlyDiscountYes.Checked = true;
                        }
                        else
                        {
                            rdoEarlyDiscountNo.Checked = true;
                        }
                    }

                    // A repair flag of "1" shows the repair button in bold red. Any other value
                    // restores the regular black style.
                    if (selDt.Rows[0]["お直しFLG"].ToString() == "1")
                    {
                        btnRepair.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold);
                        btnRepair.ForeColor = Color.Red;
                    }
                    else
                    {
                        btnRepair.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular);
                        btnRepair.ForeColor = Color.Black;
                    }

                    // Both radio pairs treat only "1" as yes. Any other value, including empty,
                    // selects no.
                    if (selDt.Rows[0]["予約区分"].ToString() == "1")
                    {
                        rdoReservationYes.Checked = true;
                    }
                    else
                    {
                        rdoReservationNo.Checked = true;
                    }

                    if (selDt.Rows[0]["指名区分"].ToString() == "1")
                    {
                        rdoDesignationYes.Checked = true;
                    }
                    else
                    {
                        rdoDesignationNo.Checked = true;
                    }

                    // 男女指名
                    if (p_StaffList[0].GenderHope == "1")
                    {
                        rdoGenderWomanMain.Checked = true;
                    }
                    else if (p_StaffList[0].GenderHope == "2")
                    {
                        rdoGenderManMain.Checked = true;
                    }
                    else
                    {
                        rdoGenderAllMain.Checked = true;
                    }

                    if (p_StaffList[1].GenderHope == "1")
                    {
                        rdoGenderWomanSub1.Checked = true;
                    }
                    else if (p_StaffList[1].GenderHope == "2")
                    {
                        rdoGenderManSub1.Checked = true;
                    }
                    else
                    {
                        rdoGenderAllSub1.Checked = true;
                    }
                    if (p_StaffList[2].GenderHope == "1")
                    {
                        rdoGenderWomanSub2.Checked = true;
                    }
                    else if (p_StaffList[2].GenderHope == "2")
                    {
                        rdoGenderManSub2.Checked = true;
                    }
                    else
                    {
                        rdoGenderAllSub2.Checked = true;
                    }

                    if (p_StaffList[3].GenderHope == "1")
                    {
                        rdoGenderWomanSub3.Checked = true;
                    }
                    else if (p_StaffList[3].GenderHope == "2")
                    {
                        rdoGenderManSub3.Checked = true;
                    }
                    else
                    {
                        rdoGenderAllSub3.Checked = true;
                    }

                    if (p_StaffList[4].GenderHope == "1")
                    {
                        rdoGenderWomanSub4.Checked = true;
                    }
                    else if (p_StaffList[4].GenderHope == "2")
                    {
                        rdoGenderManSub4.Checked = true;
                    }
                    else
                    {
                        rdoGenderAllSub4.Checked = true;
                    }

                    if (p_StaffList[5].GenderHope == "1")
                    {
                        rdoGenderWomanSub5.Checked = true;
                    }
                    else if (p_StaffList[5].GenderHope == "2")
                    {
                        rdoGenderManSub5.Checked = true;
                    }
                    else
                    {
                        rdoGenderAllSub5.Checked = true;
                    }

                    // ASCII apostrophes are replaced with the full-width ’ in the memo and the
                    // comment before display.
                    txtMemo.Text = selDt.Rows[0]["メモ"].ToString().Replace("'", "’");
                    // 売上メモを表示
                    txtComment.Text = selDt.Rows[0]["コメント"].ToString().Replace("'", "’");

                    // クーポン情報取得→表示
                    if (Global.ColumnChk("予約テーブル", "クーポン情報"))
                    {
                        SbSqlSelect = new StringBuilder();
                        SbSqlSelect.Append(@"
select
    クーポン情報
from
    予約テーブル WITH(NOLOCK)
where
    予約コード = @予約コード
");
                        prmWkR = new List<SqlParameter>();
                        prmWkR.Add(Utility.SqlParameterCreate(new SqlParameter("予約コード", SqlDbType.VarChar), p_RsvCode));
                        DataTable dt = new DataTable();
                        // A failing coupon query is logged together with its SQL and parameters
                        // instead of aborting the method. dt then stays empty, and no coupon is
                        // shown.
                        try
                        {
                            Utility.SelectSQL(SbSqlSelect, dt, prmWkR);
                        }
                        catch (Exception ex)
                        {
                            Utility.ErrLog(ex.ToString());
                            Utility.Log(SbSqlSelect.ToString(), "SQL", prmWkR, null);
                        }
                        if (dt.Rows.Count > 0)
                        {
                            txtKupon.Text = dt.Rows[0]["クーポン情報"].ToString();
                            // Normalizes line breaks by collapsing CRLF to LF and then expanding
                            // every LF to CRLF. For example, "a\nb\r\nc" becomes "a\r\nb\r\nc",
                            // which the text box displays on separate lines.
                            txtKupon.Text = txtKupon.Text.Replace("\r\n", "\n");
                            txtKupon.Text = txtKupon.Text.Replace("\n", "\r\n");
                            if (txtKupon.Text != "")
                            {
                                // In the normal layout the coupon panel is moved to a fixed
                                // position and tmKupon is started. In the wide layout only the
                                // panel and icon are made visible.
                                if (!p_RsvScreenSize)
                                {
                                    pnlKupon.Location = new System.Drawing.Point(20, 165);
                                    tmKupon.Enabled = true;
                                }
                                pnlKupon.Visible = true;
                                picKupon.Visible = true;
                            }
                        }
                    }

                    p_PCMail = selDt.Rows[0]["PCe_mailアドレス"].ToString();

                    // Resets btnComing's font to the size that matches the screen mode, as earlier
                    // in the method, and sets its text color to black.
                    if (!p_RsvScreenSize)
                    {
                        btnComing.Font = new System.Drawing.Font("Meiryo UI", 9F, FontStyle.Regular);
                    }
                    else
                    {
                        btnComing.Font = new System.Drawing.Font("Meiryo UI", 15.75F, FontStyle.Regular);
                    }

                    btnComing.ForeColor = Color.Black;

                    // Cloud予約区分 is read only when both checks are true. Otherwise p_CloudRsvKbn
                    // keeps its earlier value.
                    if (p_ClmChk_予約テーブル_Cloud予約区分 && p_ClmChk_Web_予約テーブル_Cloud予約区分)
                    {
                        p_CloudRsvKbn = selDt.Rows[0]["Cloud予約区分"].ToString();
                    }

                    // Customer codes of eight or ten zeros put the form into a restricted mode.
                    // Name, kana and phone become read-only, the customer-related buttons are
                    // disabled, and both gender buttons end white and disabled.
                    if (txtCusCode.Text == "00000000" || txtCusCode.Text == "0000000000")
                    {
                        txtCusName.ReadOnly = true;
                        txtKana.ReadOnly = true;
                        picBall.Visible = false;
                        lblLevel.Visible = false;
                        lblAsmobi.Visible = false;

                        // These gender colors are set from the mandatory flag and setting 61004,
                        // then replaced a few lines later by white on both buttons.
                        if (p_GenderSelectMust)
                        {
                            btnWoman.BackColor = Color.White;
                            btnMan.BackColor = Color.White;
                        }
                        else if (Global.GetHensuData("61004") == "1")
                        {
                            btnWoman.BackColor = Color.White;
                            btnMan.BackColor = Color.LightSkyBlue;
                        }
                        else
                        {
                            btnWoman.BackColor = Color.Pink;
                            btnMan.BackColor = Color.White;
                        }

                        if (txtTel.Visible)
                        {
                            txtTel.ReadOnly = true;
                        }

                        btnComing.Enabled = false;
                        btnCustomerInfo.Enabled = false;
                        btnKarte.Enabled = false;
                        btnIntroducer.Enabled = false;
                        btnIntroducer.ForeColor = SystemColors.ControlText;
                        btnPayment.Enabled = false;

                        btnRsvReg.Enabled = false;

                        btnComingHistory.Enabled = false;
                        btnComingHistoryPrint.Enabled = false;

                        // DigestionCheck here receives the text box value, whereas the
                        // existing-customer path passes p_CusCode.
                        DigestionCheck(txtCusCode.Text);

                        // Cancelling stays possible even in restricted mode, while registering and
                        // payment are disabled.
                        btnRsvCancel.Enabled = true;

                        btnWoman.BackColor = Color.White;
                        btnMan.BackColor = Color.White;
                        btnWoman.Enabled = false;
                        btnMan.Enabled = false;
                    }
                }
                else
                {
                    // With no reservation row, only the main slot is prepared: it takes
                    // p_StaffCode and that staff member's frame count, which defaults to 1 when
                    // NULL.
                    p_StaffList[0].Code = p_StaffCode;

                    ArrStaffWaku = new DataTable();
                    StaffWakuSql = new StringBuilder();

                    StaffWakuSql.Append("SELECT ISNULL(枠数, 1) AS 枠数 FROM 従業者マスタ WITH(NOLOCK) WHERE 従業者コード = @従業者コード");

                    prmArray = new List<SqlParameter>();
                    prmArray.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.Char), p_StaffList[0].Code));
                    Utility.SelectSQL(StaffWakuSql, ArrStaffWaku, prmArray);

                    // If the staff code matches no row, Waku keeps its previous value.
                    if (ArrStaffWaku.Rows.Count > 0) p_StaffList[0].Waku = int.Parse(ArrStaffWaku.Rows[0]["枠数"].ToString());

                    // token読込時に代入
                    if (p_CusCode != "")
                    {
                        // A pending customer code is moved into the text box and then cleared, so
                        // it is applied only once. The key-up handler is called directly with null
                        // sender and arguments.
                        txtCusCode.Text = p_CusCode;

                        p_CusCode = "";

                        txtCusCode_KeyUp(null, null);
                    }

                }

                // p_FirstSetup is cleared before RsvRegCheck_DataSet runs, so the check runs only
                // on the first call. It runs after both branches, whether or not a reservation was
                // found.
                if (p_FirstSetup)
                {
                    p_FirstSetup = false;
                    RsvRegCheck_DataSet();
                }
            }
            finally
            {
                SetAppCodeButton();
            }
        }
    }
}
