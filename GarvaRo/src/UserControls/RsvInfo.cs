/*
 * Carries one reservation slot on the reservation board. It holds the reservation's row values as
 * strings and ints, the icon display flags, and references to the WinForms controls built for that
 * slot. It only stores values and has no logic, so keeping the fields consistent, such as the
 * times against RsvMinute, is up to whoever fills them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 予約表の予約枠1つ（予約テーブルの1行と、その枠のコントロール）
    /// </summary>
    public class RsvInfo
    {
        #region 予約情報
        public string RsvCode { get; set; } = "";       // 予約コード
        /// <summary>
        /// Sub is a string, so the main staff member must be tested as "0", not as a number.
        /// </summary>
        public string Sub { get; set; } = "";           // サブ（0:主担当者 1～:サブ担当者）
        public RsvKind RsvKind { get; set; }            // 予約種別
        public string RsvDate { get; set; } = "";       // 予約日
        /// <summary>
        /// H:mm has no leading zero, so compared as strings "10:00" sorts before "9:30"; parse the
        /// value before ordering times.
        /// </summary>
        public string StartTime { get; set; } = "";     // 予約時間（H:mm）
        public string EndTime { get; set; } = "";       // 終了時間（H:mm）
        /// <summary>
        /// Defaults to 0 and is never derived from StartTime and EndTime here.
        /// </summary>
        public int RsvMinute { get; set; }              // 予約分数
        public string StaffCode { get; set; } = "";
        public string StaffName { get; set; } = "";
        public string StaffColor { get; set; } = "";    // 担当者の色コード
        public string ChairCode { get; set; } = "";
        public string GuestCode { get; set; } = "";
        public string GuestName { get; set; } = "";
        public string FamilyNo { get; set; } = "";      // 家族情報
        public string DogName { get; set; } = "";
        public string DogBreed { get; set; } = "";
        public string SlipCode { get; set; } = "";      // 伝票コード
        public string NominateKbn { get; set; } = "";   // 指名区分
        public string NewKbn { get; set; } = "";        // 新規区分
        public string NewDate { get; set; } = "";       // 初来店日
        /// <summary>
        /// Defaults to 0 when the row gives no count.
        /// </summary>
        public int VisitCount { get; set; }             // 来店回数
        public string VisitTime { get; set; } = "";     // 来店時間
        public string GenderSelect { get; set; } = "";  // 男女指名
        public string BirthMonth { get; set; } = "";
        public string BestInsDate { get; set; } = "";   // 会員入会日
        public string BestUpdDate { get; set; } = "";   // 会員更新日
        public string WebRsvKbn { get; set; } = "";     // WEB予約区分
        public string WebRsvDispDate { get; set; } = "";// WEB予約表示日時（空:未読）
        public string Group { get; set; } = "";         // グループ
        public string Comment { get; set; } = "";
        public string RsvTech { get; set; } = "";       // 予約施術
        #endregion

        #region 表示
        // アイコンの表示条件（"0":条件あり ""：なし）
        public string DispSeibetu { get; set; } = "";
        public string DispRsv { get; set; } = "";
        public string DispAsmobi { get; set; } = "";
        public string DispBirthMonth { get; set; } = "";
        public string DispHayawari { get; set; } = "";
        public string DispBrowse { get; set; } = "";
        public string DispComment { get; set; } = "";
        /// <summary>
        /// With no initializer this starts as Color.Empty until it is set.
        /// </summary>
        public Color DispFontColor { get; set; }        // 顧客名の文字色

        /// <summary>
        /// All control references start as null and point at the slot's controls only once they are
        /// assigned.
        /// </summary>
        public Panel Panel { get; set; }                // 予約枠
        public Label BackLabel { get; set; }            // 枠の背景（クリック・ドラッグを受ける）
        public Label ExtendLabel { get; set; }          // 終了時間を伸ばすつまみ
        /// <summary>
        /// Being a LabelNoHit, the color strip lets clicks and drops through to the frame
        /// underneath.
        /// </summary>
        public LabelNoHit StaffColorLabel { get; set; } // 担当者色
        public LabelIcon BrowseLabel { get; set; }      // 既読/未読アイコン
        #endregion
    }
}
