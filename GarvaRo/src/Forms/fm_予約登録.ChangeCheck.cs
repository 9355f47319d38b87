/*
 * Decides whether the reservation form still matches the snapshot held in the RsvRegCheck_ fields
 * by comparing each snapshot value with the current control text, radio state, button colour or p_
 * property. It returns false at the first difference and true only when every check passes. The
 * snapshot fields are only read here, so they must be filled before this runs. Checks go in order:
 * customer header, the main reservation (p_StaffList[0]), sub rows 1 to 5 (p_StaffList[1] to [5]),
 * then visit, new/existing, first-visit date, memo and comment. Hour combos have their "翌 " and "前
 * " prefixes removed before comparison, so "翌 02" is compared as "02".
 */
using GarvaRo.Classes;
using GarvaRo.Classes.Entity;
using GarvaRo.Classes.ReservationForm;
using GarvaRo.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 予約登録画面
    /// </summary>
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        /// <summary>
        /// Returns true when no difference is found and false otherwise. When the
        /// RsvRegCheck_ChangeCheck flag is set, it returns false at once without comparing
        /// anything, so the result is the same as for a real difference. Flag-type snapshot values
        /// are strings such as "0" and "1", and each is mapped to a control state: a radio being
        /// checked, a BackColor such as Pink or LightSkyBlue, or a ForeColor of Red or Black. The
        /// method also has a side effect on the form, because SetYear is called partway through.
        /// </summary>
        private bool ChangeCheck()
        {

            // 変更有のチェックが入っている場合、以下チェックを行わずにメソッドを脱出
            if (RsvRegCheck_ChangeCheck == true) return false;

            // お客様ID
            if (RsvRegCheck_CusCode != txtCusCode.Text) return false;

            // お客様名
            if (RsvRegCheck_CusName != txtCusName.Text) return false;

            //付箋欄色
            if (RsvRegCheck_PostitColor != FusenColor) return false;

            // ●付箋本文 (お客様管理.付箋内容)
            if (RsvRegCheck_PostitText != p_FusenText) return false;

            // フリガナ
            if (RsvRegCheck_Kana != txtKana.Text) return false;

            // 電話番号
            if (RsvRegCheck_Tel != txtTel.Text) return false;

            // ★紹介者情報
            // ■フルサイズ画面対象利用
            if (this.p_RsvScreenSize == true)
            {
                // 紹介者コード
                if (RsvRegCheck_IntroducerCode != txtIntroducerCodeW.Text) return false;
            }
            // ■簡易画面利用
            else
            {
                // 紹介者コード
                if (RsvRegCheck_IntroducerCode != txtIntroducerCode.Text) return false;
            }
            // 紹介者名
            if (RsvRegCheck_IntroducerName != p_IntroducerName ) return false;

            // 生年月日(年)
            this.SetYear();
            // SetYear runs before the birth-year text is read, so if it changes cmbBirthYear, the
            // changed value is what gets compared. Moving the call after this line would compare a
            // different value. The gender check that follows only tests the button for the stored
            // flag. "0" requires btnWoman to be Pink and "1" requires btnMan to be LightSkyBlue.
            // Any other value skips the gender check entirely.
            if (RsvRegCheck_BirthYear != cmbBirthYear.Text) return false;

            // 生年月日(月)
            if (RsvRegCheck_BirthMonth != cmbBirthMonth.Text) return false;

            // 生年月日(日)
            if (RsvRegCheck_BirthDay != cmbBirthDay.Text) return false;

            // 性別
            if (RsvRegCheck_Gender == "0" && btnWoman.BackColor != Color.Pink) return false;
            else if (RsvRegCheck_Gender == "1" && btnMan.BackColor != Color.LightSkyBlue) return false;

            // 動機付けコード
            if (RsvRegCheck_ComingIncentiveCode != this.p_ComingCode) return false;

            // 受付担当者コード
            if (RsvRegCheck_ReceptionNameCode != this.p_ReceptionCode) return false;

            // 早期割引
            if (RsvRegCheck_EarlyDiscount == "1" && rdoEarlyDiscountYes.Checked == false) return false;
            else if (RsvRegCheck_EarlyDiscount == "0" && rdoEarlyDiscountNo.Checked == false) return false;

            // 修理案件
            // ■修理ありフラグtrue場合
            if (RsvRegCheck_Repair == "1" && btnRepair.ForeColor != Color.Red) return false;
            // ■修理ありフラグ false の場合
            else if (RsvRegCheck_Repair == "0" && btnRepair.ForeColor != Color.Black) return false;

            // ★本予約
            // 予約日
            if (RsvRegCheck_RsvDate != p_RsvDate) return false;

            // 開始時刻(時)
            if (RsvRegCheck_RsvHourMain != cmbRsvHourMain.Text.Replace("翌 ", "").Replace("前 ", "")) return false;

            // 開始時刻(分)
            if (RsvRegCheck_RsvMinuteMain != cmbRsvMinuteMain.Text) return false;

            // 施術メニューコード
            if (RsvRegCheck_MenuCodeMain.Count != p_StaffList[0].MenuCode.Count) return false;
            // The count check just above guarantees every index used here is valid for
            // p_StaffList[0].MenuCode, so it must stay before the loop. Codes are compared by
            // position, so order matters. For example, snapshot [A, B] against current [B, A] has
            // equal counts but fails at i = 0 and returns false. Because this method reads
            // p_StaffList at indices 0 to 5, the list must hold at least six entries.
            for (int i = 0; i < RsvRegCheck_MenuCodeMain.Count; i++)
            {
                // The first mismatch ends the whole method, so later items are never compared.
                if (RsvRegCheck_MenuCodeMain[i] != p_StaffList[0].MenuCode[i]) return false;
            }

            // 施術メニュー時間
            if (RsvRegCheck_TimeMain != txtTimeMain.Text) return false;

            // 追加料金コード
            if (RsvRegCheck_MenuDetailCode.Count != p_MenuDetailCode.Count) return false;

            // Each additional-charge list is checked the same way: its length first, then each
            // element by position. Every list is compared on its own, so a difference in any one
            // of them, such as only the unit prices, is enough to return false.
            for (int i = 0; i < RsvRegCheck_MenuDetailCode.Count; i++)
            {
                // The index is safe because the snapshot and current lists were just shown to have
                // the same count.
                if (RsvRegCheck_MenuDetailCode[i] != p_MenuDetailCode[i]) return false;
            }
            // 追加料金名称
            if (RsvRegCheck_MenuDetailName.Count != p_MenuDetailName.Count) return false;
            // Names are compared separately from codes, so a renamed charge with an unchanged code
            // still counts as a difference.
            for (int i = 0; i < RsvRegCheck_MenuDetailName.Count; i++)
            {
                // Same positional rule: equal-length lists holding the same names in another order
                // do not match.
                if (RsvRegCheck_MenuDetailName[i] != p_MenuDetailName[i]) return false;
            }
            // 追加料金番号
            if (RsvRegCheck_MenuDetailNum.Count != p_MenuDetailNum.Count) return false;
            // The count check for the charge numbers sits on the line above, so the loop index
            // stays in range for p_MenuDetailNum.
            for (int i = 0; i < RsvRegCheck_MenuDetailNum.Count; i++)
            {
                // A length difference was already rejected, so only a differing value at the same
                // index returns here.
                if (RsvRegCheck_MenuDetailNum[i] != p_MenuDetailNum[i]) return false;
            }

            // 追加料金数量
            if (RsvRegCheck_MenuDetailCount.Count != p_MenuDetailCount.Count) return false;
            // For quantities, a snapshot list of [1, 2] against a current list of [1, 3] fails at
            // i = 1.
            for (int i = 0; i < RsvRegCheck_MenuDetailCount.Count; i++)
            {
                // Returns at the first differing quantity.
                if (RsvRegCheck_MenuDetailCount[i] != p_MenuDetailCount[i]) return false;
            }

            // 追加料金単価
            if (RsvRegCheck_MenuDetailUnitPrice.Count != p_MenuDetailUnitPrice.Count) return false;
            // Unit prices follow the same rule: length checked above, then values by position.
            for (int i = 0; i < RsvRegCheck_MenuDetailUnitPrice.Count; i++)
            {
                // Returns at the first differing unit price.
                if (RsvRegCheck_MenuDetailUnitPrice[i] != p_MenuDetailUnitPrice[i]) return false;
            }

            // 追加料金セットコード
            if (RsvRegCheck_MenuDetailSetCode.Count != p_MenuDetailSetCode.Count) return false;
            // Set codes are checked as a separate list from the plain charge codes.
            for (int i = 0; i < RsvRegCheck_MenuDetailSetCode.Count; i++)
            {
                // Returns at the first differing set code.
                if (RsvRegCheck_MenuDetailSetCode[i] != p_MenuDetailSetCode[i]) return false;
            }

            // 追加料金セット番号
            if (RsvRegCheck_MenuDetailSetNum.Count != p_MenuDetailSetNum.Count) return false;
            // Set numbers use the same length-then-position comparison.
            for (int i = 0; i < RsvRegCheck_MenuDetailSetNum.Count; i++)
            {
                // Returns at the first differing set number.
                if (RsvRegCheck_MenuDetailSetNum[i] != p_MenuDetailSetNum[i]) return false;
            }

            // 追加料金金額
            if (RsvRegCheck_MenuDetailPrice.Count != p_MenuDetailPrice.Count) return false;
            // The charge amounts are the last list compared. After them come the reservation,
            // designation and gender radios.
            for (int i = 0; i < RsvRegCheck_MenuDetailPrice.Count; i++)
            {
                // Returns at the first differing amount. The reservation and designation flags
                // that follow use "0" for the Yes radio and "1" for the No radio. Any other value
                // skips those checks.
                if (RsvRegCheck_MenuDetailPrice[i] != p_MenuDetailPrice[i]) return false;
            }

            // 予約 
            if (RsvRegCheck_Reservation == "0" && rdoReservationYes.Checked == false) return false;
            else if (RsvRegCheck_Reservation == "1" && rdoReservationNo.Checked == false) return false;

            // 指名 
            if (RsvRegCheck_Designation == "0" && rdoDesignationYes.Checked == false) return false;
            else if (RsvRegCheck_Designation == "1" && rdoDesignationNo.Checked == false) return false;

            //本予約：指定性別
            if (RsvRegCheck_GenderMain == "0" && rdoGenderWomanMain.Checked == false) return false;
            else if (RsvRegCheck_GenderMain == "1" && rdoGenderManMain.Checked == false) return false;
            else if (RsvRegCheck_GenderMain == "" && (rdoGenderWomanMain.Checked == true || rdoGenderManMain.Checked == true))
            {
                // An empty gender flag means no gender was stored, so either gender radio now
                // being checked counts as a change. Values other than "0", "1" and "" skip all
                // three branches.
                return false;
            }

            // 本予約：スタッフコード
            if (RsvRegCheck_StaffCodeMain != p_StaffList[0].Code) return false;

            // 本予約：施術台ID
            if (RsvRegCheck_ChairCodeMain != p_StaffList[0].ChairCode) return false;

            // 本予約：家族番号
            if (RsvRegCheck_FamilyNoMain != p_StaffList[0].FamilyNo) return false;

            // サブ1

            // 予約者用 開始時刻(時)
            if (RsvRegCheck_RsvHourSub1 != cmbRsvHourSub1.Text.Replace("翌 ", "").Replace("前 ", "")) return false;

            // 予約者用 開始時刻(分)
            if (RsvRegCheck_RsvMinuteSub1 != cmbRsvMinuteSub1.Text) return false;

            // 施術メニューコード
            if (RsvRegCheck_MenuCodeSub1.Count != p_StaffList[1].MenuCode.Count) return false;
            // Sub row 1 repeats the main row's pattern against p_StaffList[1] and its own Sub1
            // controls. The count check above must stay before the loop to keep the index in
            // range. There are no reservation or designation radios for sub rows.
            for (int i = 0; i < RsvRegCheck_MenuCodeSub1.Count; i++)
            {
                // Positional match of menu codes for p_StaffList[1], where the first difference
                // returns false.
                if (RsvRegCheck_MenuCodeSub1[i] != p_StaffList[1].MenuCode[i]) return false;
            }

            // 施術メニュー時間
            if (RsvRegCheck_TimeSub1 != txtTimeSub1.Text) return false;

            // サブ1（会員候補者）性別
            if (RsvRegCheck_GenderSub1 == "0" && rdoGenderWomanSub1.Checked == false) return false;
            else if (RsvRegCheck_GenderSub1 == "1" && rdoGenderManSub1.Checked == false) return false;
            else if (RsvRegCheck_GenderSub1 == "" && (rdoGenderWomanSub1.Checked == true ||
                                                    rdoGenderManSub1.Checked == true))
            {
                // Same empty-flag rule as the main row: no stored gender, but a radio is now
                // checked.
                return false;
            }

            // サブ1（会員候補者）スタッフコード
            if (RsvRegCheck_StaffCodeSub1 != p_StaffList[1].Code) return false;

            // サブ1（会員候補者）施術台ID
            if (RsvRegCheck_ChairCodeSub1 != p_StaffList[1].ChairCode) return false;

            // サブ1（会員候補者）家族番号
            if (RsvRegCheck_FamilyNoSub1 != p_StaffList[1].FamilyNo) return false;

            // サブ2

            // 予約者用 開始時刻(時)
            if (RsvRegCheck_RsvHourSub2 != cmbRsvHourSub2.Text.Replace("翌 ", "").Replace("前 ", "")) return false;

            // 予約者用 開始時刻(分)
            if (RsvRegCheck_RsvMinuteSub2 != cmbRsvMinuteSub2.Text) return false;

            // 施術メニューコード
            if (RsvRegCheck_MenuCodeSub2.Count != p_StaffList[2].MenuCode.Count) return false;
            // Sub row 2 reads p_StaffList[2] and the Sub2 controls, with the count check above
            // guarding the index.
            for (int i = 0; i < RsvRegCheck_MenuCodeSub2.Count; i++)
            {
                // Returns at the first differing menu code for sub row 2.
                if (RsvRegCheck_MenuCodeSub2[i] != p_StaffList[2].MenuCode[i]) return false;
            }

            // 施術メニュー時間
            if (RsvRegCheck_TimeSub2 != txtTimeSub2.Text) return false;

            // サブ2（会員候補者）性別
            if (RsvRegCheck_GenderSub2 == "0" && rdoGenderWomanSub2.Checked == false) return false;
            else if (RsvRegCheck_GenderSub2 == "1" && rdoGenderManSub2.Checked == false) return false;
            else if (RsvRegCheck_GenderSub2 == "" && (rdoGenderWomanSub2.Checked == true ||
                                                    rdoGenderManSub2.Checked == true))
            {
                // With no gender stored for sub row 2, either checked radio is treated as a
                // change.
                return false;
            }

            // サブ2（会員候補者）スタッフコード
            if (RsvRegCheck_StaffCodeSub2 != p_StaffList[2].Code) return false;

            // サブ2（会員候補者）施術台ID
            if (RsvRegCheck_ChairCodeSub2 != p_StaffList[2].ChairCode) return false;

            // サブ2（会員候補者）家族番号
            if (RsvRegCheck_FamilyNoSub2 != p_StaffList[2].FamilyNo) return false;


            // サブ3

            // 予約者用 開始時刻(時)
            if (RsvRegCheck_RsvHourSub3 != cmbRsvHourSub3.Text.Replace("翌 ", "").Replace("前 ", "")) return false;

            // 予約者用 開始時刻(分)
            if (RsvRegCheck_RsvMinuteSub3 != cmbRsvMinuteSub3.Text) return false;

            // 施術メニューコード
            if (RsvRegCheck_MenuCodeSub3.Count != p_StaffList[3].MenuCode.Count) return false;
            // Sub row 3 reads p_StaffList[3] and the Sub3 controls. The count check above keeps
            // the loop index valid.
            for (int i = 0; i < RsvRegCheck_MenuCodeSub3.Count; i++)
            {
                // Returns at the first differing menu code for sub row 3.
                if (RsvRegCheck_MenuCodeSub3[i] != p_StaffList[3].MenuCode[i]) return false;
            }

            // サブ3（会員候補者）施術メニュー時間
            if (RsvRegCheck_TimeSub3 != txtTimeSub3.Text) return false;

            // サブ3（会員候補者）の性別
            if (RsvRegCheck_GenderSub3 == "0" && rdoGenderWomanSub3.Checked == false) return false;
            else if (RsvRegCheck_GenderSub3 == "1" && rdoGenderManSub3.Checked == false) return false;
            else if (RsvRegCheck_GenderSub3 == "" && (rdoGenderWomanSub3.Checked == true ||
                                                    rdoGenderManSub3.Checked == true))
            {
                // With no gender stored for sub row 3, any checked gender radio is treated as a
                // change.
                return false;
            }

            // サブ3（会員候補者）スタッフコード
            if (RsvRegCheck_StaffCodeSub3 != p_StaffList[3].Code) return false;

            // サブ3（会員候補者）施術台ID
            if (RsvRegCheck_ChairCodeSub3 != p_StaffList[3].ChairCode) return false;

            // サブ3（会員候補者）家族番号
            if (RsvRegCheck_FamilyNoSub3 != p_StaffList[3].FamilyNo) return false;


            // サブ4

            // 予約者用 開始時刻(時)
            if (RsvRegCheck_RsvHourSub4 != cmbRsvHourSub4.Text.Replace("翌 ", "").Replace("前 ", "")) return false;

            // 予約者用 開始時刻(分)
            if (RsvRegCheck_RsvMinuteSub4 != cmbRsvMinuteSub4.Text) return false;

            // 施術メニューコード
            if (RsvRegCheck_MenuCodeSub4.Count != p_StaffList[4].MenuCode.Count) return false;
            // Sub row 4 reads p_StaffList[4] and the Sub4 controls, compared the same way as the
            // earlier rows.
            for (int i = 0; i < RsvRegCheck_MenuCodeSub4.Count; i++)
            {
                // Returns at the first differing menu code for sub row 4.
                if (RsvRegCheck_MenuCodeSub4[i] != p_StaffList[4].MenuCode[i]) return false;
            }

            // 施術メニュー時間
            if (RsvRegCheck_TimeSub4 != txtTimeSub4.Text) return false;

            // サブ4（会員候補者）性別
            if (RsvRegCheck_GenderSub4 == "0" && rdoGenderWomanSub4.Checked == false) return false;
            else if (RsvRegCheck_GenderSub4 == "1" && rdoGenderManSub4.Checked == false) return false;
            else if (RsvRegCheck_GenderSub4 == "" && (rdoGenderWomanSub4.Checked == true ||
                                                     rdoGenderManSub4.Checked == true))
            {
                // With no gender stored for sub row 4, either checked radio is treated as a
                // change.
                return false;
            }

            // サブ4（会員候補者）スタッフコード
            if (RsvRegCheck_StaffCodeSub4 != p_StaffList[4].Code) return false;

            // サブ4（会員候補者）施術台ID
            if (RsvRegCheck_ChairCodeSub4 != p_StaffList[4].ChairCode) return false;

            // サブ4（会員候補者）家族番号
            if (RsvRegCheck_FamilyNoSub4 != p_StaffList[4].FamilyNo) return false;


            // サブ5

            // 予約者用 開始時刻(時)
            if (RsvRegCheck_RsvHourSub5 != cmbRsvHourSub5.Text.Replace("翌 ", "").Replace("前 ", "")) return false;

            // 予約者用 開始時刻(分)
            if (RsvRegCheck_RsvMinuteSub5 != cmbRsvMinuteSub5.Text) return false;

            // 施術メニューコード
            if (RsvRegCheck_MenuCodeSub5.Count != p_StaffList[5].MenuCode.Count) return false;
            // Sub row 5 reads p_StaffList[5], the highest index this method uses. After this row
            // come the visit button, the visit time, new/existing, the first-visit date, memo and
            // comment.
            for (int i = 0; i < RsvRegCheck_MenuCodeSub5.Count; i++)
            {
                // Returns at the first differing menu code for sub row 5.
                if (RsvRegCheck_MenuCodeSub5[i] != p_StaffList[5].MenuCode[i]) return false;
            }

            // 施術メニュー時間
            if (RsvRegCheck_TimeSub5 != txtTimeSub5.Text) return false;

            // サブ5（会員候補者）性別
            if (RsvRegCheck_GenderSub5 == "0" && rdoGenderWomanSub5.Checked == false) return false;
            else if (RsvRegCheck_GenderSub5 == "1" && rdoGenderManSub5.Checked == false) return false;
            else if (RsvRegCheck_GenderSub5 == "" && (rdoGenderWomanSub5.Checked == true ||
                                                     rdoGenderManSub5.Checked == true))
            {
                // With no gender stored for sub row 5, either checked radio is treated as a
                // change. The visit button check below maps "1" to a ForeColor of Red and "0" to
                // Black, the same as the repair button.
                return false;
            }

            // サブ5（会員候補者）スタッフコード
            if (RsvRegCheck_StaffCodeSub5 != p_StaffList[5].Code) return false;

            // サブ5（会員候補者）施術台ID
            if (RsvRegCheck_ChairCodeSub5 != p_StaffList[5].ChairCode) return false;

            // サブ5（会員候補者）家族番号
            if (RsvRegCheck_FamilyNoSub5 != p_StaffList[5].FamilyNo) return false;

            // 来店ボタン
            if (RsvRegCheck_Coming == "1" && btnComing.ForeColor != Color.Red) return false;
            else if (RsvRegCheck_Coming == "0" && btnComing.ForeColor != Color.Black) return false;

            // 来店ボタンをクリックされた時の時刻(時)
            if (RsvRegCheck_ComingHour != cmbComingHour.Text.Replace("翌 ", "").Replace("前 ", "")) return false;

            // 来店ボタンをクリックされた時の時刻(分)
            if (RsvRegCheck_ComingMinute != cmbComingMinute.Text) return false;

            // 新規既存
            if (RsvRegCheck_NewExisting == "0" && rdoNew.Checked == false) return false;
            else if (RsvRegCheck_NewExisting == "1" && rdoExisting.Checked == false) return false;

            // 初回来店(年)
            if (RsvRegCheck_FirstComingYear != cmbFirstComingYear.Text) return false;

            // 初回来店(月)
            if (RsvRegCheck_FirstComingMonth != cmbFirstComingMonth.Text) return false;

            // 初回来店(日)
            if (RsvRegCheck_FirstComingDay != cmbFirstComingDay.Text) return false;

            // 備考
            if (RsvRegCheck_Memo != txtMemo.Text) return false;

            // コメント
            if (RsvRegCheck_Comment != txtComment.Text) return false;

            // This line is reached only when no check returned false. A flag value outside its
            // expected set skips that item's check, so true does not mean that item was verified.
            return true;


        }
    }
}
