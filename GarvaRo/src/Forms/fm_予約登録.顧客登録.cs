/*
 * Adds a new customer row to the 顧客マスタ table from the reservation form's input. The values come
 * from the form's controls and from p_-prefixed values held elsewhere in the same partial class. A
 * customer code is taken first, either the one already in txtCusCode or a new one from
 * Global.Select顧客コードNEW. Then one named parameter is built for each column, with a rule for each
 * field, and Utility.UpdateSQL runs the single INSERT. Some values depend on settings read through
 * Global.GetHensuData, and some on which controls are visible or which screen layout is active.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;

namespace GarvaRo.Forms {
    public partial class fm_予約登録 : fm_ベース用フォーム {
        /// <summary>
        /// Builds and runs the INSERT, then returns true. No result from Utility.UpdateSQL is
        /// checked, so true only means the call returned without throwing. The caller gets no
        /// inserted key back. The code it wrote is left in txtCusCode.Text, which the caller can
        /// read afterwards.
        /// </summary>
        private bool Insert顧客マスタ() {
            // 顧客コード新規取得
            if(txtCusCode.Text == "") txtCusCode.Text = Global.Select顧客コードNEW();
            
            StringBuilder query = new StringBuilder();
            List<SqlParameter> listParam = new List<SqlParameter>();
            DataTable dtTemp = new DataTable();
            string strRsvHankyoCode = "";

            // 顧客IDありで、webから見てきている場合、反響コードを判断
            if(p_RsvCusID != "" && p_WebRsvKbn != "" && p_WebRsvKbn.ToLower().Contains("kanzashi")) strRsvHankyoCode = Global.Selectかんざし経路名(p_WebRsvKbn);

            // The column list and the VALUES list are paired by position. Each @name placeholder
            // also needs a parameter with the same name added to listParam below. Adding, removing
            // or reordering a column means changing the column list, the VALUES list and the
            // matching listParam entry together.
            query.Append(@"
INSERT INTO
    顧客マスタ
(
    顧客コード,
    顧客名,
    カナ名,
    電話番号,
    初来店日,
    性別,
    紹介者コード,
    紹介者,
    誕生年,
    誕生月,
    誕生日,
    DM停止,
    買上ポイント,
    来店回数,
    本年売上累計,
    本年技術売上累計,
    本年商品売上累計,
    前年売上累計,
    前年技術売上累計,
    前年商品売上累計,
    結婚区分,
    PC送信区分,
    携帯送信区分,
    携帯種別,
    携帯カラー,
    携帯インターネット閲覧,
    携帯画像表示,
    登録日,
    売上累計額,
    技術売上累計額,
    BLANCOポイント,
    FAIRYポイント,
    来店動機,
    メッセージ表示区分,
    カード停止,
    CTI電話番号,
    CTI携帯番号,
    PCe_mailアドレス,
    携帯e_mailアドレス,
    携帯番号,
    メモ1,
    郵便番号,
    住所１,
    住所2,
    住所3,
    反響顧客コード,
    家族1_氏名,
    家族1_生年月日_年,
    家族1_生年月日_月,
    家族1_生年月日_日,
    家族1_性別,
    家族1_趣味嗜好コード,
    家族2_氏名,
    家族2_生年月日_年,
    家族2_生年月日_月,
    家族2_生年月日_日,
    家族2_性別,
    家族2_趣味嗜好コード,
    家族3_氏名,
    家族3_生年月日_年,
    家族3_生年月日_月,
    家族3_生年月日_日,
    家族3_性別,
    家族3_趣味嗜好コード,
    家族4_氏名,
    家族4_生年月日_年,
    家族4_生年月日_月,
    家族4_生年月日_日,
    家族4_性別,
    家族4_趣味嗜好コード,
    家族5_氏名,
    家族5_生年月日_年,
    家族5_生年月日_月,
    家族5_生年月日_日,
    家族5_性別,
    家族5_趣味嗜好コード,
    家族6_氏名,
    家族6_生年月日_年,
    家族6_生年月日_月,
    家族6_生年月日_日,
    家族6_性別,
    家族6_趣味嗜好コード,
    家族7_氏名,
    家族7_生年月日_年,
    家族7_生年月日_月,
    家族7_生年月日_日,
    家族7_性別,
    家族7_趣味嗜好コード,
    家族8_氏名,
    家族8_生年月日_年,
    家族8_生年月日_月,
    家族8_生年月日_日,
    家族8_性別,
    家族8_趣味嗜好コード
)
    VALUES
(
    @顧客コード,
    @顧客名,
    @カナ名,
    @電話番号,
    @初来店日,
    @性別,
    @紹介者コード,
    @紹介者,
    @誕生年,
    @誕生月,
    @誕生日,
    @DM停止,
    @買上ポイント,
    @来店回数,
    @本年売上累計,
    @本年技術売上累計,
    @本年商品売上累計,
    @前年売上累計,
    @前年技術売上累計,
    @前年商品売上累計,
    @結婚区分,
    @PC送信区分,
    @携帯送信区分,
    @携帯種別,
    @携帯カラー,
    @携帯インターネット閲覧,
    @携帯画像表示,
    @登録日,
    @売上累計額,
    @技術売上累計額,
    @BLANCOポイント,
    @FAIRYポイント,
    @来店動機,
    @メッセージ表示区分,
    @カード停止,
    @CTI電話番号,
    @CTI携帯番号,
    @PCe_mailアドレス,
    @携帯e_mailアドレス,
    @携帯番号,
    @メモ1,
    @郵便番号,
    @住所１,
    @住所2,
    @住所3,
    @反響顧客コード,
    @家族1_氏名,
    @家族1_生年月日_年,
    @家族1_生年月日_月,
    @家族1_生年月日_日,
    @家族1_性別,
    @家族1_趣味嗜好コード,
    @家族2_氏名,
    @家族2_生年月日_年,
    @家族2_生年月日_月,
    @家族2_生年月日_日,
    @家族2_性別,
    @家族2_趣味嗜好コード,
    @家族3_氏名,
    @家族3_生年月日_年,
    @家族3_生年月日_月,
    @家族3_生年月日_日,
    @家族3_性別,
    @家族3_趣味嗜好コード,
    @家族4_氏名,
    @家族4_生年月日_年,
    @家族4_生年月日_月,
    @家族4_生年月日_日,
    @家族4_性別,
    @家族4_趣味嗜好コード,
    @家族5_氏名,
    @家族5_生年月日_年,
    @家族5_生年月日_月,
    @家族5_生年月日_日,
    @家族5_性別,
    @家族5_趣味嗜好コード,
    @家族6_氏名,
    @家族6_生年月日_年,
    @家族6_生年月日_月,
    @家族6_生年月日_日,
    @家族6_性別,
    @家族6_趣味嗜好コード,
    @家族7_氏名,
    @家族7_生年月日_年,
    @家族7_生年月日_月,
    @家族7_生年月日_日,
    @家族7_性別,
    @家族7_趣味嗜好コード,
    @家族8_氏名,
    @家族8_生年月日_年,
    @家族8_生年月日_月,
    @家族8_生年月日_日,
    @家族8_性別,
    @家族8_趣味嗜好コード
)
");
            DataTable dtTest = new DataTable();
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("顧客コード", SqlDbType.Char), txtCusCode.Text, 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("顧客名"        , SqlDbType.Char), txtCusName.Text   , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("カナ名"          , SqlDbType.Char), txtKana.Text       , 0, 0));
            // When txtTel is hidden, the number comes from p_TelHidden. The visible text box and
            // the hidden value are never combined. The same visibility test picks the source for
            // CTI電話番号 further down, so both columns always use the same source.
            if (txtTel.Visible) {
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号"          , SqlDbType.Char), Utility.DbNullChk(txtTel.Text)        , 0, 0));
            } else {
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("電話番号"          , SqlDbType.Char), Utility.DbNullChk(p_TelHidden)        , 0, 0));
            }
            DateTime temp;
            temp = new DateTime();
            // All three first-visit combos must be non-empty, and the joined "year/month/day"
            // string must parse. If any combo is blank or the date is impossible, for example day
            // 31 in a 30-day month, the column gets the blank value from DbNullChk(string.Empty).
            // TryParse follows the current culture's date rules.
            if (cmbFirstComingYear.Text != "" && cmbFirstComingMonth.Text != "" && cmbFirstComingDay.Text != "" && DateTime.TryParse(cmbFirstComingYear.Text + "/" + cmbFirstComingMonth.Text + "/" + cmbFirstComingDay.Text, out temp)) {
                // Re-formatting the parsed date pads month and day to two digits, so combo text
                // "7" for the month is stored as "07". This keeps the stored text in one fixed
                // yyyy/MM/dd shape, however the combos show it.
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("初来店日"      , SqlDbType.Char), temp.ToString("yyyy/MM/dd")    , 0, 0));
            } else {
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("初来店日"      , SqlDbType.Char), Utility.DbNullChk(string.Empty)    , 0, 0));
            }
            // The gender buttons' BackColor serves as the selection state. LightSkyBlue on btnMan
            // gives "1", and Pink on btnWoman gives "0". btnMan is tested first, so if both
            // buttons are highlighted, "1" wins. Any code that changes these highlight colors must
            // keep these exact Color values, or the selection is not seen here.
            if(btnMan.BackColor == Color.LightSkyBlue) {
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("性別"              , SqlDbType.Char), "1"                 , 0, 0));
            } else if(btnWoman.BackColor == Color.Pink) {
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("性別"              , SqlDbType.Char), "0"                 , 0, 0));
            } else if(p_GenderSelectMust) {
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("性別"              , SqlDbType.Char), Utility.DbNullChk(string.Empty)        , 0, 0));
            } else {
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("性別"              , SqlDbType.Char), "0"                 , 0, 0));
            }
            
            // p_RsvScreenSize picks between two introducer-code boxes, txtIntroducerCodeW and
            // txtIntroducerCode. Only the box for the active layout is read, so text typed in the
            // other box is ignored.
            if(p_RsvScreenSize) {
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者コード"      , SqlDbType.Char), Utility.DbNullChk(txtIntroducerCodeW.Text)     , 0, 0));
            } else {
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者コード"      , SqlDbType.Char), Utility.DbNullChk(txtIntroducerCode.Text)     , 0, 0));
            }
            // The introducer name is not read from a control. It comes from p_IntroducerName,
            // which is set elsewhere in the class, so it can differ from the code box if the two
            // were filled separately.
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("紹介者"            , SqlDbType.Char), Utility.DbNullChk(p_IntroducerName)   , 0, 0));

            // SetYear runs before the three birth combos are read, so whatever it changes in them
            // is what gets stored. Moving this call below the birth parameters would store the
            // combo values from before it ran.
            SetYear();
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("誕生年"            , SqlDbType.Char), Utility.DbNullChk(cmbBirthYear.Text)  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("誕生月"            , SqlDbType.Char), Utility.DbNullChk(cmbBirthMonth.Text) , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("誕生日"            , SqlDbType.Char), Utility.DbNullChk(cmbBirthDay.Text)   , 0, 0));

            // DM停止 depends on the setting returned by GetHensuData("90056"). Only the exact string
            // "1" makes new customers start with DM停止 "1". Any other value, including an empty
            // one, stores the blank value.
            if(Global.GetHensuData("90056") == "1") {
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("DM停止"            , SqlDbType.Char), "1"                         , 0, 0));
            } else {
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("DM停止"            , SqlDbType.Char), Utility.DbNullChk(string.Empty)           , 0, 0));
            }
            // Visit counts and purchase points start at "0" as text, because these parameters are
            // typed as Char, unlike the totals below.
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("買上ポイント"      , SqlDbType.Char), "0"                    , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("来店回数"          , SqlDbType.Char), "0"                    , 0, 0));
            // The running sales totals for this year, last year and overall are typed as Money and
            // start at integer 0. A new customer has no sales yet, and other code is expected to
            // add to these columns.
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("本年売上累計"      , SqlDbType.Money), 0                  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("本年技術売上累計"  , SqlDbType.Money), 0                  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("本年商品売上累計"  , SqlDbType.Money), 0                  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("前年売上累計"      , SqlDbType.Money), 0                  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("前年技術売上累計"  , SqlDbType.Money), 0                  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("前年商品売上累計"  , SqlDbType.Money), 0                  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("売上累計額"        , SqlDbType.Money), 0                  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("技術売上累計額"    , SqlDbType.Money), 0                  , 0, 0));
            // Fixed starting values for the marriage flag and the mail and mobile preference
            // flags. 携帯種別 and 携帯カラー start at "1", and the two mobile display flags start at "2".
            // They are never taken from the form.
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("結婚区分"          , SqlDbType.Char), "0"                    , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("PC送信区分"        , SqlDbType.Char), "0"                    , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("携帯送信区分"      , SqlDbType.Char), "0"                    , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("携帯種別"          , SqlDbType.Char), "1"                    , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("携帯カラー"        , SqlDbType.Char), "1"                    , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("携帯インターネット閲覧"  , SqlDbType.Char), "2"              , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("携帯画像表示"      , SqlDbType.Char), "2"                    , 0, 0));
            // 登録日 is DateTime.Now turned into text with the culture's default format. The time is
            // included, and the layout can change with the machine's regional settings. This
            // differs from 初来店日, which uses an explicit yyyy/MM/dd format.
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("登録日"            , SqlDbType.Char), System.DateTime.Now.ToString()    , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("BLANCOポイント"    , SqlDbType.Char), "0"                  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("FAIRYポイント"     , SqlDbType.Char), "0"                   , 0, 0));
            // The visit-reason code comes from p_ComingCode, which is set elsewhere in the class,
            // not from a control read here.
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("来店動機"          , SqlDbType.Char), Utility.DbNullChk(p_ComingCode)       , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("メッセージ表示区分", SqlDbType.Char), "0"                    , 0, 0));

            // カード停止 uses the same rule as DM停止, but with the setting keyed "61016". Only "1"
            // stores "1", and anything else stores the blank value.
            if(Global.GetHensuData("61016") == "1") {
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("カード停止"        , SqlDbType.Char), "1"                   , 0, 0));
            } else {
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("カード停止"        , SqlDbType.Char), Utility.DbNullChk(string.Empty)          , 0, 0));
            }
            // CTI電話番号 stores the same phone text with hyphens, half-width spaces and full-width
            // spaces removed. For example, "090-0000 0000" becomes "09000000000". The source
            // follows the same txtTel.Visible rule as 電話番号.
            if (txtTel.Visible) {
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("CTI電話番号"           , SqlDbType.Char), Utility.DbNullChk(txtTel.Text.Replace("-", "").Replace(" ", "").Replace("　", "")), 0, 0));
            } else {
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("CTI電話番号"           , SqlDbType.Char), Utility.DbNullChk(p_TelHidden.Replace("-", "").Replace(" ", "").Replace("　", "")), 0, 0));
            }
            // Neither the CTI mobile number nor the mobile number column is filled from input.
            // Both always get the blank value, so a new customer starts with no mobile number
            // stored.
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("CTI携帯番号"          , SqlDbType.Char), Utility.DbNullChk(string.Empty)    , 0, 0));


            // The one mail address p_PCMail goes to the mobile-mail column only in one case:
            // p_WebRsvKbn is exactly "PC", p_AsmobiRegFlg is set, and the address is non-empty. In
            // that case the PC column is blank. The "PC" test is case-sensitive, unlike the
            // lower-cased check near the top, so "pc" falls to the next branch.
            if(p_WebRsvKbn == "PC" && p_AsmobiRegFlg && p_PCMail != "") {
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("PCe_mailアドレス"      , SqlDbType.Char), Utility.DbNullChk(string.Empty)    , 0, 0));
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("携帯e_mailアドレス"    , SqlDbType.Char), Utility.DbNullChk(p_PCMail), 0, 0));
            } else if(p_PCMail != "") {
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("PCe_mailアドレス"      , SqlDbType.Char), Utility.DbNullChk(p_PCMail), 0, 0));
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("携帯e_mailアドレス"    , SqlDbType.Char), Utility.DbNullChk(string.Empty), 0, 0));
            } else {
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("PCe_mailアドレス"      , SqlDbType.Char), Utility.DbNullChk(string.Empty)    , 0, 0));
                listParam.Add(Utility.SqlParameterCreate(new SqlParameter("携帯e_mailアドレス"    , SqlDbType.Char), Utility.DbNullChk(string.Empty)    , 0, 0));
            }
            
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("携帯番号"              , SqlDbType.Char), Utility.DbNullChk(string.Empty)    , 0, 0));
            // Memo, postal code, address lines and 反響顧客コード are read from labels, not editable
            // boxes. These columns store whatever text other code last put into those labels.
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("メモ1"                 , SqlDbType.Char), Utility.DbNullChk(lblMemo1.Text)   , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("郵便番号"              , SqlDbType.Char), Utility.DbNullChk(lblPost.Text)    , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("住所１"                , SqlDbType.Char), Utility.DbNullChk(lblAddress1.Text), 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("住所2"                 , SqlDbType.Char), Utility.DbNullChk(lblAddress2.Text), 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("住所3"                 , SqlDbType.Char), Utility.DbNullChk(lblAddress3.Text), 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("反響顧客コード"        , SqlDbType.Char), Utility.DbNullChk(lblCusHankyo.Text) , 0, 0));

            // Eight family slots are always sent, six parameters each, from the matching p_Family
            // fields. A slot with no family member still needs all six parameters, because the
            // INSERT names all 48 placeholders. Empty values go through DbNullChk like the other
            // optional text.
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族1_氏名"              , SqlDbType.Char), Utility.DbNullChk(p_FamilyName1) , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族1_生年月日_年"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyYear1) , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族1_生年月日_月"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth1), 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族1_生年月日_日"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyDay1)  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族1_性別"              , SqlDbType.Char), Utility.DbNullChk(p_FamilySex1)  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族1_趣味嗜好コード"    , SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby1), 0, 0));
                                                                                                                         
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族2_氏名"              , SqlDbType.Char), Utility.DbNullChk(p_FamilyName2) , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族2_生年月日_年"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyYear2) , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族2_生年月日_月"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth2), 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族2_生年月日_日"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyDay2)  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族2_性別"              , SqlDbType.Char), Utility.DbNullChk(p_FamilySex2)  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族2_趣味嗜好コード"    , SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby2), 0, 0));
                                                                                                                         
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族3_氏名"              , SqlDbType.Char), Utility.DbNullChk(p_FamilyName3) , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族3_生年月日_年"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyYear3) , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族3_生年月日_月"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth3), 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族3_生年月日_日"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyDay3)  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族3_性別"              , SqlDbType.Char), Utility.DbNullChk(p_FamilySex3)  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族3_趣味嗜好コード"    , SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby3), 0, 0));
                                                                                                                         
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族4_氏名"              , SqlDbType.Char), Utility.DbNullChk(p_FamilyName4) , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族4_生年月日_年"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyYear4) , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族4_生年月日_月"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth4), 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族4_生年月日_日"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyDay4)  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族4_性別"              , SqlDbType.Char), Utility.DbNullChk(p_FamilySex4)  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族4_趣味嗜好コード"    , SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby4), 0, 0));
                                                                                                                         
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族5_氏名"              , SqlDbType.Char), Utility.DbNullChk(p_FamilyName5) , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族5_生年月日_年"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyYear5) , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族5_生年月日_月"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth5), 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族5_生年月日_日"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyDay5)  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族5_性別"              , SqlDbType.Char), Utility.DbNullChk(p_FamilySex5)  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族5_趣味嗜好コード"    , SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby5), 0, 0));
                                                                                                                         
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族6_氏名"              , SqlDbType.Char), Utility.DbNullChk(p_FamilyName6) , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族6_生年月日_年"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyYear6) , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族6_生年月日_月"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth6), 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族6_生年月日_日"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyDay6)  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族6_性別"              , SqlDbType.Char), Utility.DbNullChk(p_FamilySex6)  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族6_趣味嗜好コード"    , SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby6), 0, 0));
                                                                                                                         
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族7_氏名"              , SqlDbType.Char), Utility.DbNullChk(p_FamilyName7) , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族7_生年月日_年"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyYear7) , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族7_生年月日_月"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth7), 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族7_生年月日_日"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyDay7)  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族7_性別"              , SqlDbType.Char), Utility.DbNullChk(p_FamilySex7)  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族7_趣味嗜好コード"    , SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby7), 0, 0));
                                                                                                                         
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族8_氏名"              , SqlDbType.Char), Utility.DbNullChk(p_FamilyName8) , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族8_生年月日_年"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyYear8) , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族8_生年月日_月"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyMonth8), 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族8_生年月日_日"       , SqlDbType.Char), Utility.DbNullChk(p_FamilyDay8)  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族8_性別"              , SqlDbType.Char), Utility.DbNullChk(p_FamilySex8)  , 0, 0));
            listParam.Add(Utility.SqlParameterCreate(new SqlParameter("家族8_趣味嗜好コード"    , SqlDbType.Char), Utility.DbNullChk(p_FamilyHobby8), 0, 0));

            // Runs the INSERT with the collected parameters. There is no transaction or existence
            // check in this method. If the code in txtCusCode already exists, the outcome depends
            // on the table's constraints and on how UpdateSQL handles the error.
            Utility.UpdateSQL(query, listParam);

            // Reached only after UpdateSQL returns, and this is the method's only return. A caller
            // that treats false as failure will never see false from this method.
            return true;
        }

    }
}
