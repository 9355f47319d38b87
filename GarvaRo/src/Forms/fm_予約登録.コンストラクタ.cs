/*
 * Prepares the reservation-entry form before it is shown. The field block holds the values shared
 * by the form's handlers: what the previous screen passes in, flags recording which database
 * columns exist, discount and menu-detail values, and a snapshot of entered values taken for
 * registration checks. The constructor first reads RsvScreenSize from Astaff2.ini and places every
 * control at one of two fixed geometries. It then records which columns exist locally and, when a
 * network connection is found, on the Web side. Next it copies its arguments into fields, reads
 * more ini and GetHensuData switches, and keeps between zero and five sub-staff tabs. Last it
 * seeds the staff list, holiday marks and combo boxes, and shows or hides the chair controls.
 * Several placement choices read flags set earlier in the same constructor, so the order of steps
 * matters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CyroTix.Win.Control;
using Microsoft.VisualBasic;
using C1.Win.C1Input;
using Classes;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 予約登録
    /// </summary>
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        #region フォーム内で使用する宣言
        // 前画面から引き継ぎ
        public string p_RsvDate = "";              // 予約日
        public string p_RsvTime = "";              // スケジュール上の時間
        /// <summary>
        /// Set from strRsvCode by the constructor. A non-empty value also makes the constructor
        /// pass it to Global.MultiInsert2.
        /// </summary>
        public string p_RsvCode = "";              // 予約コード
        /// <summary>
        /// Set from strCusCode. The constructor treats both "新規" and "" as meaning no existing
        /// customer, and leaves p_CusKizon false in those cases.
        /// </summary>
        public string p_CusCode = "";              // 顧客コード
        public string p_CusName = "";              // 顧客名
        /// <summary>
        /// Set from strStaffCode. When Global.TableKindSwitch equals RSV_TABLE_KIND_椅子横, a
        /// non-empty YoyakuTanCd value from Astaff2.ini replaces it.
        /// </summary>
        public string p_StaffCode = "";      　     // 主担当者コード
        /// <summary>
        /// Set from strChairCode. The constructor does not check it against p_ChairUse.
        /// </summary>
        public string p_ChairCode = "";             // 椅子コード
        public string p_DogNameBreed = "";          // 犬名／犬種
        public string p_DogName = "";          // 前回の犬名 かんざしＩＤ読込時使用
        public string p_DogBreed = "";          // 前回の犬種 かんざしＩＤ読込時使用
        /// <summary>
        /// Kept as the caller's string; the constructor does not parse it as a number.
        /// </summary>
        public string p_Sub = "";                   // サブ数 
        /// <summary>
        /// Holds strCTITel, which defaults to "" when the caller omits it. The hasCTITel flag is a
        /// separate field and is not set from this value in the constructor.
        /// </summary>
        public string p_CtiTel = "";                // CTI着信電話番号
        /// <summary>
        /// Public and starts at 閉じる, so a caller that reads it after the form closes sees 閉じる
        /// unless another handler has assigned a different value.
        /// </summary>
        public enumReturn p_EnumRet = enumReturn.閉じる;    // 戻り値

        public bool kanaiFLG = false;

        /// <summary>
        /// かんざし予約ID
        /// </summary>
        public string p_RsvCode_Dog = "";

        /// <summary>
        /// 初回描画フラグ
        /// </summary>
        private bool p_FirstSetup = true;

        /// <summary>
        /// 顧客選択済みフラグ
        /// </summary>
        private bool p_CusKizon = false;

        /// <summary>
        /// PC側メールアドレス
        /// </summary>
        private string p_PCMail = "";

        /// <summary>
        /// ひとりごと1行目
        /// </summary>
        private string p_ComingHistory1 = "";

        /// <summary>
        /// 付箋の内容
        /// </summary>
        private string p_FusenText = "";

        /// <summary>
        /// 付箋の色
        /// </summary>
        private Global.enumFusenColor FusenColor = Global.enumFusenColor.White;

        /// <summary>
        /// These code and name fields start empty. The constructor does not fill them; they start
        /// blank for the form's other handlers.
        /// </summary>
        private string p_ComingCode = "";             // 来店動機コード
        private string p_FirstComingCode = "";        // 初回来店日
        private string p_ReceptionCode = "";          // 受付名
        private string p_FirstComing = "";            // 初回来店日
        private string p_IntroducerName = "";         // 紹介者名

        /// <summary>
        /// Public, so the opening screen or other classes can read or set it directly. It starts
        /// false.
        /// </summary>
        public bool p_AsmobiRegFlg = false;                  // Asmobi登録フラグ

        private string p_WebRsvKbn = "";       // Web予約区分

        /// <summary>
        /// These identifier strings start empty, and the constructor leaves them untouched.
        /// </summary>
        private string p_RsvCusID = "";             // FollowupId
        private string p_KanzashiRsvID = "";
        private string p_KanzashiLogID = "";
        /// <summary>
        /// Cloud予約Kind
        /// </summary>
        private string p_CloudRsvKbn = "";

        /// <summary>
        /// Each p_ClmChk flag records whether one table has one column. Names without Web are
        /// filled from Global.ColumnChk and names with Web from Global.ColumnChkWeb. Every flag
        /// starts false, so a probe the constructor skips leaves that column treated as absent.
        /// </summary>
        private bool p_ClmChk_予約テーブル_かんざし予約ID = false;
        /// <summary>
        /// This Web flag and its WEB予約削除テーブル siblings are probed only when NetworkConnectCheck
        /// returns true; otherwise they stay false.
        /// </summary>
        private bool p_ClmChk_Web_予約テーブル_かんざし予約ID = false;
        private bool p_ClmChk_Web_WEB予約削除テーブル_かんざし予約ID = false;
        /// <summary>
        /// The local かんざしログID flag is probed unconditionally, right after the local かんざし予約ID flag.
        /// </summary>
        private bool p_ClmChk_予約テーブル_かんざしログID = false;
        private bool p_ClmChk_Web_予約テーブル_かんざしログID = false;
        private bool p_ClmChk_Web_WEB予約削除テーブル_かんざしログID = false;

        /// <summary>
        /// The local Cloud flags are probed only when GetHensuData("90110") returns "1". With any
        /// other value they keep their false initial value.
        /// </summary>
        private bool p_ClmChk_予約テーブル_Cloud予約区分 = false;
        private bool p_ClmChk_Web_予約テーブル_Cloud予約区分 = false;
        /// <summary>
        /// Probed under the same 90110 condition as the 予約テーブル Cloud flag; both stay false together
        /// when that setting is off.
        /// </summary>
        private bool p_ClmChk_予約更新履歴テーブル_Cloud予約区分 = false;
        /// <summary>
        /// The Web Cloud flags need two conditions at once: a network connection and
        /// GetHensuData("90110") equal to "1".
        /// </summary>
        private bool p_ClmChk_Web_予約更新履歴テーブル_Cloud予約区分 = false;
        /// <summary>
        /// Filled only on the Web path, from 予約更新履歴テーブル. No local flag is paired with it.
        /// </summary>
        private bool p_ClmChk_Web_予約更新履歴テーブル_Cloud予約表示日時 = false;
        /// <summary>
        /// Probed on the Web path under the 90110 condition, against Cloud予約削除テーブル.
        /// </summary>
        private bool p_ClmChk_Web_Cloud予約削除テーブル_Cloud予約区分 = false;
        private bool p_ClmChk_Web_Cloud予約削除テーブル_かんざし予約ID = false;
        private bool p_ClmChk_Web_Cloud予約削除テーブル_かんざしログID = false;

        /// <summary>
        /// Six local and six Web flags, one pair per 予約施術 column suffix: none, then 1 to 5. The
        /// local six are probed always; the Web six only with a network connection.
        /// </summary>
        private bool p_ClmChk_予約テーブル_予約施術 = false;
        private bool p_ClmChk_予約テーブル_Web_予約施術 = false;
        private bool p_ClmChk_予約テーブル_予約施術1 = false;
        private bool p_ClmChk_予約テーブル_Web_予約施術1 = false;
        private bool p_ClmChk_予約テーブル_予約施術2 = false;
        private bool p_ClmChk_予約テーブル_Web_予約施術2 = false;
        private bool p_ClmChk_予約テーブル_予約施術3 = false;
        private bool p_ClmChk_予約テーブル_Web_予約施術3 = false;
        private bool p_ClmChk_予約テーブル_予約施術4 = false;
        private bool p_ClmChk_予約テーブル_Web_予約施術4 = false;
        private bool p_ClmChk_予約テーブル_予約施術5 = false;
        private bool p_ClmChk_予約テーブル_Web_予約施術5 = false;

        /// <summary>
        /// Both 早予約FLG flags are probed inside the network-connected block, so without a connection
        /// even this local flag stays false.
        /// </summary>
        private bool p_ClmChk_予約テーブル_早予約FLG = false;
        private bool p_ClmChk_予約テーブル_Web_早予約FLG = false;

        /// <summary>
        /// Probed twice by the constructor, at its start and again near its end. The first probe is
        /// the value the large-screen dog-button code reads, so that probe must stay ahead of the
        /// placement branch.
        /// </summary>
        private bool p_ClmChk_予約テーブル_家族情報 = false;
        private bool p_ClmChk_予約登録_画面情報_家族情報 = false;
        private bool p_ClmChk_Web_予約テーブル_家族情報 = false;
        private bool p_ClmChk_Web_ペットマスタ_反響_家族コード = false;

        /// <summary>
        /// True only when the YoyakuShift ini value is exactly "1". The default when the key is
        /// missing is "2", which gives false.
        /// </summary>
        private bool p_DispShift = false;         // シフト表示

        /// <summary>
        /// Starts empty; the constructor does not set it.
        /// </summary>
        private string p_CusCodeChangeCheck = "";   // 顧客情報変更チェック用のもの

        private string p_DefaultMenuCode = ""; // デフォルトメニューコード
        private string p_DefaultMenuName = ""; // デフォルトメニュー名
        private int p_DefaultMenuMinute = 0;   // デフォルトメニュー時間

        /// <summary>
        /// Starts false and is not touched by the constructor.
        /// </summary>
        private bool FocusControl = false;     // フォーカスセット先コントロール整理

        // 予約完了レシート レシートイメージクラス
        private int p_Receipt_Wide = 0;     // 1行あたり最大幅
        /// <summary>
        /// Start empty; the constructor does not set the receipt lines.
        /// </summary>
        private string p_Receipt_Line1 = "";   // 行1
        private string p_Receipt_Line2 = "";   // 行2
        private int p_Receipt_MaxByte = 0;  // 行1と行2のうち大きい方の長さを保持

        // メニュー明細情報クラス
        private List<string> p_MenuDetailCode = new List<string>();         // メニューコード
        /// <summary>
        /// Public, unlike p_MenuDetailCode, so other classes can read or replace these lists. All
        /// start as empty lists, never null.
        /// </summary>
        public List<string> p_MenuDetailName = new List<string>();         // メニュー名
        public List<string> p_MenuDetailNum = new List<string>();          // 予約施術
        /// <summary>
        /// Holds integers, while the name and code lists beside it hold strings.
        /// </summary>
        public List<int> p_MenuDetailCount = new List<int>();          // 推搬回数
        /// <summary>
        /// Both unit price and amount use decimal.
        /// </summary>
        public List<decimal> p_MenuDetailUnitPrice = new List<decimal>();     // 単価
        public List<string> p_MenuDetailSetCode = new List<string>();       // セットメニューコード
        public List<string> p_MenuDetailSetNum = new List<string>();          // 予約施術
        /// <summary>
        /// Starts as an empty list like the other menu-detail lists.
        /// </summary>
        public List<decimal> p_MenuDetailPrice = new List<decimal>();        // 金額

        // スタッフ情報クラス
        private List<StaffData> p_StaffList = new List<StaffData>();

        /// <summary>
        /// Starts at -1, which cannot be a clock hour. p_ComingMinute starts at 0 instead.
        /// </summary>
        private int p_ComingHour = -1;               // 来店時間
        private int p_ComingMinute = 0;               // 来店時間
        /// <summary>
        /// The constructor sets this to the 開店時間 value minus 5. For example, 10 gives 5, the same
        /// value stored in iStartHour.
        /// </summary>
        private int p_StartHour = 0;                  // 予約時間開始
                                                      // 重複ワーニング
        private int p_StaffOverlap = 0;
        /// <summary>
        /// This initial true is always overwritten in the constructor. It becomes true only when
        /// the YoyakuInStaffW ini value is "1"; the missing-key default "2" gives false.
        /// </summary>
        private bool p_RsvStaffOverlap = true;        // 予約可能なスタッフの場合Trueにして、不可能ならアラートを表示させる
                                                      // 男女必須
        private bool p_GenderRequest = true;
        /// <summary>
        /// Starts false; the constructor does not change it.
        /// </summary>
        private bool p_AutoDiscountMsgFlg = false;            // 割引情報のお知らせがされたかどうか
        /// <summary>
        /// Filled from GetHensuData("90238") as returned, without conversion.
        /// </summary>
        private string p_AutoDiscountFlg = "";                 // 情報のお知らせの割引登録フラグが1で登録の場合
        /// <summary>
        /// Filled from GetHensuData("90222") as returned.
        /// </summary>
        private string p_DoubleDiscountFlg = "";               // 二重割引を許可するかしないか
        private string p_TelHidden = "";
        /// <summary>
        /// Filled from the YoyakuTimeHosei ini value with int.TryParse. The missing-key default is
        /// "0". A non-numeric value leaves 0, because TryParse writes 0 to its out argument on
        /// failure.
        /// </summary>
        private int iTimeAdjust = 0;                  // 予約時間調整用 管理情報のYoyakutejij
        // 性別選択必須
        private bool p_GenderSelectMust = false;
        /// <summary>顧客コードキーアップ制御</summary>
        private bool p_CusCodeKeyUpControl = false;
        /// <summary>
        /// Starts false; the constructor does not change it.
        /// </summary>
        private bool p_NewVisible = false;

        /// <summary>
        /// 手動受付番号入力モード 2019/09/11
        /// </summary>
        private bool p_ManualNumber = false;

        /// <summary>
        /// CTI着信情報が存在する場合は true
        /// </summary>
        public bool hasCTITel = false;

        /// <summary>
        /// Two parallel discount sets, 1 and 2. Each has an amount, a rate, a kind and a target
        /// code, and there is one shared p_DiscountedValue. Amounts and rates are long and start at
        /// 0.
        /// </summary>
        private long p_DiscountValue = 0;             // 割引額
        private long p_DiscountInput = 0;             // 割引率
        private string p_DiscountKbn = "";                             //割引区分１
        private string p_DiscountCode = "";            // 割引対象コード
        /// <summary>
        /// The second set mirrors the first field by field, with its own kind and code strings.
        /// </summary>
        private long p_DiscountValue2 = 0;            // ２の割引額
        private long p_DiscountInput2 = 0;            // ２の割引率
        private string p_DiscountKbn2 = "";                            //割引区分２
        private string p_DiscountCode2 = "";          // ２の割引対象コード
        /// <summary>
        /// Starts at 0 like the other discount amounts.
        /// </summary>
        private long p_DiscountedValue = 0;           // 値引き額

        // 予約登録時チェック用
        private bool RsvRegCheck_ChangeCheck = false;
        /// <summary>
        /// The RsvRegCheck fields form a snapshot of customer, schedule, menu and staff values kept
        /// for checks at registration. All strings start empty, and the constructor does not fill
        /// them.
        /// </summary>
        private string RsvRegCheck_CusCode = "";
        private string RsvRegCheck_CusName = "";
        private string RsvRegCheck_PostitText = "";
        private string RsvRegCheck_Kana = "";
        private string RsvRegCheck_Tel = "";
        private string RsvRegCheck_IntroducerCode = "";
        private string RsvRegCheck_IntroducerName = "";
        private string RsvRegCheck_BirthYear = "";
        private string RsvRegCheck_BirthMonth = "";
        private string RsvRegCheck_BirthDay = "";
        private string RsvRegCheck_Gender = "";
        private string RsvRegCheck_ComingIncentiveCode = "";
        private string RsvRegCheck_ReceptionNameCode = "";
        private string RsvRegCheck_EarlyDiscount = "";
        private string RsvRegCheck_Repair = "";
        private string RsvRegCheck_RsvDate = "";
        private string RsvRegCheck_RsvHourMain = "";
        private string RsvRegCheck_RsvMinuteMain = "";
        /// <summary>
        /// The list-typed snapshot fields use empty collection initializers, so they are never null
        /// even before anything is stored.
        /// </summary>
        private List<string> RsvRegCheck_MenuCodeMain = new List<string> { };
        private string RsvRegCheck_TimeMain = "";
        /// <summary>
        /// These snapshot lists match the element types of the live menu-detail lists: string, int
        /// and decimal.
        /// </summary>
        private List<string> RsvRegCheck_MenuDetailCode = new List<string> { };
        private List<string> RsvRegCheck_MenuDetailName = new List<string> { };
        private List<string> RsvRegCheck_MenuDetailNum = new List<string> { };
        private List<int> RsvRegCheck_MenuDetailCount = new List<int> { };
        private List<decimal> RsvRegCheck_MenuDetailUnitPrice = new List<decimal> { };
        private List<string> RsvRegCheck_MenuDetailSetCode = new List<string> { };
        private List<string> RsvRegCheck_MenuDetailSetNum = new List<string> { };
        private List<decimal> RsvRegCheck_MenuDetailPrice = new List<decimal> { };
        private string RsvRegCheck_Reservation = "";
        private string RsvRegCheck_Designation = "";
        private string RsvRegCheck_GenderMain = "";
        private string RsvRegCheck_StaffCodeMain = "";
        private string RsvRegCheck_ChairCodeMain = "";
        private string RsvRegCheck_FamilyNoMain = "";
        /// <summary>
        /// Sub1 to Sub5 each repeat the Main group: hour, minute, menu code list, time, gender,
        /// staff, chair and family number.
        /// </summary>
        private string RsvRegCheck_RsvHourSub1 = "";
        private string RsvRegCheck_RsvMinuteSub1 = "";
        private List<string> RsvRegCheck_MenuCodeSub1 = new List<string> { };
        private string RsvRegCheck_TimeSub1 = "";
        private string RsvRegCheck_GenderSub1 = "";
        private string RsvRegCheck_StaffCodeSub1 = "";
        private string RsvRegCheck_ChairCodeSub1 = "";
        private string RsvRegCheck_FamilyNoSub1 = "";
        private string RsvRegCheck_RsvHourSub2 = "";
        private string RsvRegCheck_RsvMinuteSub2 = "";
        private List<string> RsvRegCheck_MenuCodeSub2 = new List<string> { };
        private string RsvRegCheck_TimeSub2 = "";
        private string RsvRegCheck_GenderSub2 = "";
        private string RsvRegCheck_StaffCodeSub2 = "";
        private string RsvRegCheck_ChairCodeSub2 = "";
        private string RsvRegCheck_FamilyNoSub2 = "";
        private string RsvRegCheck_RsvHourSub3 = "";
        private string RsvRegCheck_RsvMinuteSub3 = "";
        private List<string> RsvRegCheck_MenuCodeSub3 = new List<string> { };
        private string RsvRegCheck_TimeSub3 = "";
        private string RsvRegCheck_GenderSub3 = "";
        private string RsvRegCheck_StaffCodeSub3 = "";
        private string RsvRegCheck_ChairCodeSub3 = "";
        private string RsvRegCheck_FamilyNoSub3 = "";
        private string RsvRegCheck_RsvHourSub4 = "";
        private string RsvRegCheck_RsvMinuteSub4 = "";
        private List<string> RsvRegCheck_MenuCodeSub4 = new List<string> { };
        private string RsvRegCheck_TimeSub4 = "";
        private string RsvRegCheck_GenderSub4 = "";
        private string RsvRegCheck_StaffCodeSub4 = "";
        private string RsvRegCheck_ChairCodeSub4 = "";
        private string RsvRegCheck_FamilyNoSub4 = "";
        private string RsvRegCheck_RsvHourSub5 = "";
        private string RsvRegCheck_RsvMinuteSub5 = "";
        private List<string> RsvRegCheck_MenuCodeSub5 = new List<string> { };
        private string RsvRegCheck_TimeSub5 = "";
        private string RsvRegCheck_GenderSub5 = "";
        private string RsvRegCheck_StaffCodeSub5 = "";
        private string RsvRegCheck_ChairCodeSub5 = "";
        private string RsvRegCheck_FamilyNoSub5 = "";
        /// <summary>
        /// The visit, first-visit date, memo and comment snapshot fields are all strings, including
        /// the year, month and day parts.
        /// </summary>
        private string RsvRegCheck_Coming = "";
        private string RsvRegCheck_ComingHour = "";
        private string RsvRegCheck_ComingMinute = "";
        private string RsvRegCheck_NewExisting = "";
        private string RsvRegCheck_FirstComingYear = "";
        private string RsvRegCheck_FirstComingMonth = "";
        private string RsvRegCheck_FirstComingDay = "";
        private string RsvRegCheck_Memo = "";
        private string RsvRegCheck_Comment = "";

        /// <summary>
        /// These fields have no access modifier, so they are private. The strings start empty, the
        /// birth parts start at 0 and p_MatchingStart starts false.
        /// </summary>
        string p_MatchingCusName = "";    // 顧客検索のための変数
        string p_MatchingTel = "";
        int p_MatchingBirthY = 0;
        int p_MatchingBirthM = 0;
        int p_MatchingBirthD = 0;
        /// <summary>
        /// Starts false; the constructor does not change it.
        /// </summary>
        bool p_MatchingStart = false;

        // 顧客コードキーアップコントロール
        /// <summary>
        /// 顧客コードキーアップコントロールフラグ
        /// </summary>
        private bool p_CusCodeKeyUpFlg = false;

        // 予約可能な椅子かどうかの判別フラグ
        /// <summary>
        /// 予約ボタン押下時にその時間帯に予約可能な椅子かどうか
        /// 確認を行うかどうかのフラグ
        /// </summary>
        private bool p_ChairUse = false;

        /// <summary>
        /// 開店時間
        /// </summary>
        private int iOpenTime = 0;

        /// <summary>
        /// 開始時間
        /// </summary>
        private int iStartHour = 0;

        /// <summary>
        /// 予約時間設定の時の登録済み予約日時チェックの制御用フラグ
        /// </summary>
        private bool p_RsvDateCheck = false;

        /// <summary>
        /// 大画面表示フラグ
        /// </summary>
        private bool p_RsvScreenSize = false;

        /// <summary>
        /// Customer code digit count. It stays 8 unless GetHensuData("90080") returns "1", in which
        /// case the constructor sets it to 10.
        /// </summary>
        private int p_CusDigit = 8;

        private string p_SearchReadDog = "0"; //かんざしIDからの犬名／犬種読込フラグ 読みとる場合は"1"

        /// <summary>
        /// These fields have no access modifier, so they are private, and they start empty.
        /// </summary>
        private string p_Post = "";       // Get家族情報で使用する項目
        private string p_Address1 = "";
        private string p_Address2 = "";
        private string p_Address3 = "";
        private string p_Memo1 = "";
        private string p_Sex = "";

        /// <summary>
        /// 顧客マスタ反響:家族情報
        /// </summary>
        private bool p_ClmChk_顧客マスタ反響_家族情報 = false;
        /// <summary>
        /// 顧客マスタ:家族情報
        /// </summary>
        private bool p_ClmChk_顧客マスタ_家族情報 = false;
        /// <summary>
        /// 顧客マスタ:趣味嗜好コード
        /// </summary>
        private bool p_ClmChk_顧客マスタ_趣味嗜好コード = false;

        /// <summary>
        /// Eight family slots numbered 1 to 8, each with name, year, month, day, sex and hobby
        /// strings. All are private by default and start empty.
        /// </summary>
        string p_FamilyName1 = "";
        string p_FamilyYear1 = "";
        string p_FamilyMonth1 = "";
        string p_FamilyDay1 = "";
        string p_FamilySex1 = "";
        string p_FamilyHobby1 = "";
        string p_FamilyName2 = "";
        string p_FamilyYear2 = "";
        string p_FamilyMonth2 = "";
        string p_FamilyDay2 = "";
        string p_FamilySex2 = "";
        string p_FamilyHobby2 = "";
        string p_FamilyName3 = "";
        string p_FamilyYear3 = "";
        string p_FamilyMonth3 = "";
        string p_FamilyDay3 = "";
        string p_FamilySex3 = "";
        string p_FamilyHobby3 = "";
        string p_FamilyName4 = "";
        string p_FamilyYear4 = "";
        string p_FamilyMonth4 = "";
        string p_FamilyDay4 = "";
        string p_FamilySex4 = "";
        string p_FamilyHobby4 = "";
        string p_FamilyName5 = "";
        string p_FamilyYear5 = "";
        string p_FamilyMonth5 = "";
        string p_FamilyDay5 = "";
        string p_FamilySex5 = "";
        string p_FamilyHobby5 = "";
        string p_FamilyName6 = "";
        string p_FamilyYear6 = "";
        string p_FamilyMonth6 = "";
        string p_FamilyDay6 = "";
        string p_FamilySex6 = "";
        string p_FamilyHobby6 = "";
        string p_FamilyName7 = "";
        string p_FamilyYear7 = "";
        string p_FamilyMonth7 = "";
        string p_FamilyDay7 = "";
        string p_FamilySex7 = "";
        string p_FamilyHobby7 = "";
        string p_FamilyName8 = "";
        string p_FamilyYear8 = "";
        string p_FamilyMonth8 = "";
        string p_FamilyDay8 = "";
        string p_FamilySex8 = "";
        string p_FamilyHobby8 = "";

        /// <summary>
        /// 本日来院リストから来た場合 true
        /// </summary>
        private bool p_TodayComingList = false;

        /// <summary>
        /// 暗号化状態の電話番号を格納しておきます
        /// </summary>
        string strEncTel_Yoyaku = "";
        /// <summary>
        /// 暗号化状態の生年月日を格納しておきます
        /// </summary>
        string strEncYear_Yoyaku = "";
        /// <summary>
        /// 暗号化状態の生年月日を格納しておきます
        /// </summary>
        string strEncMonth_Yoyaku = "";
        /// <summary>
        /// 暗号化状態の生年月日を格納しておきます
        /// </summary>
        string strEncDay_Yoyaku = "";
        /// <summary>
        /// 暗号化状態の紹介者情報を格納しておきます
        /// </summary>
        string strEncIntroduce_Yoyaku = "";
        #endregion

        // ------------------------------------
        // -- イベント
        // ------------------------------------

        public fm_予約登録(string strDate, string strTime, string strRsvCode, string strCusCode, string strStaffCode, string strChairCode, string strSub, string strDogNameBreed, bool bRsvCopy = false, string strCTITel = "")
        {
            // この呼び出しはデザイナーで必要です。
            InitializeComponent();

            // 表示サイズ設定:INI内容
            System.Text.StringBuilder sbIni = new System.Text.StringBuilder(256);

            // 顧客:家族情報・生年月日以外は管理情報の顧客マスタ暗号化フラグでチェックしています
            // 予約テーブル:家族情報
            p_ClmChk_予約テーブル_家族情報 = Global.ColumnChk("予約テーブル", "家族情報");
            // 顧客マスタ反響：家族情報
            p_ClmChk_顧客マスタ反響_家族情報 = Global.ColumnChkWeb("顧客マスタ_反響", "家族1_氏名");
            // 顧客マスタ：家族情報
            p_ClmChk_顧客マスタ_家族情報 = Global.ColumnChkWeb("顧客マスタ", "家族1_氏名");
            // 顧客マスタ：趣味嗜好コード
            p_ClmChk_顧客マスタ_趣味嗜好コード = Global.ColumnChkWeb("顧客マスタ", "家族1_趣味嗜好コード");
            // ペットマスタ_顧客:家族コード
            Global.p_ClmChk_Web_ペットマスタ_顧客_家族コード = Global.ColumnChkWeb("ペットマスタ_顧客", "家族コード");

            // Set false explicitly at the start of construction, before any setting or layout
            // work.
            p_TodayComingList = false;

            // 表示サイズ設定
            sbIni = new StringBuilder(256);
            // Reads RsvScreenSize from Astaff2.ini in the folder held by Global.g_IniFilePath,
            // with an empty default. The buffer is 256 characters, so a longer value arrives
            // truncated.
            Utility.GetPrivateProfileString("INIT", "RsvScreenSize", "", sbIni, sbIni.Capacity, Global.g_IniFilePath + "Astaff2.ini");
            // Only the exact value "2" selects the large geometry. A missing key, an empty value
            // or any other value uses the smaller branch below.
            if (sbIni.Length > 0 && sbIni.ToString() == "2")
            {
                // Later steps read this flag: the introducer-name visibility block and, through
                // it, lblIntroducerName2.
                this.p_RsvScreenSize = true;
                // Size is set first and ClientSize second. The ClientSize assignment resizes the
                // window again, so the client area ends up 1011 by 664.
                this.Size = new Size(1011, 704);
                this.ClientSize = new Size(1011, 664);
                // 子フォームの左上に
                this.Location = new Point(0, 0);
                // 予約登録の右側にピリオド
                this.pnlDate.Location = new Point(1015, 10);
                // 来店月
                this.label58.Size = new Size(90, 55);
                // The large branch uses 12-point and 15.75-point Meiryo UI for headers and key
                // fields. The small branch uses 9-point fonts for the same controls.
                this.label58.Font = new Font("Meiryo UI", 12, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 来店日付
                this.label50.Location = new Point(99, 10);
                // The customer-code frame runs from x 99 to 409. btnNew (349 to 403) and btnSearch
                // sit inside its right end, stacked at y 12 and 39.
                this.label50.Size = new Size(310, 55);
                // 追加
                this.btnNew.Location = new Point(349, 12);
                // The add button shares the frame's right end with btnSearch, one above the other.
                this.btnNew.Size = new Size(54, 24);
                this.btnNew.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 新規
                this.lblNew.Location = new Point(104, 24);
                // lblNew and lblNewCode sit on the same strip as txtCusCode, starting at x 104 and
                // 158 over a text box that starts at 102.
                this.lblNew.Size = new Size(54, 26);
                this.lblNew.Font = new Font("Meiryo UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 顧客コードテキスト
                this.txtCusCode.Location = new Point(102, 21);
                // The text box ends at x 319, leaving room for lblLevel at 322 before the buttons
                // at 349.
                this.txtCusCode.Size = new Size(217, 34);
                this.txtCusCode.Font = new Font("Meiryo UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 顧客コード
                this.lblNewCode.Location = new Point(158, 24);
                // lblNewCode spans x 158 to 300, inside the text box's width.
                this.lblNewCode.Size = new Size(142, 26);
                this.lblNewCode.Font = new Font("Meiryo UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // レベル
                this.lblLevel.Location = new Point(322, 28);
                // lblLevel fits between the text box (ends at 319) and the buttons (start at 349).
                this.lblLevel.Size = new Size(25, 18);
                // 検索
                this.btnSearch.Location = new Point(349, 39);
                // btnSearch sits under btnNew at the same x, 27 pixels lower.
                this.btnSearch.Size = new Size(54, 24);
                this.btnSearch.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 顧客名
                this.label145.Location = new Point(10, 64);
                // The name row starts at y 64, right under the 55-pixel customer-code row that
                // starts at 10, so the two frames touch with a 1-pixel overlap.
                this.label145.Size = new Size(90, 55);
                this.label145.Font = new Font("Meiryo UI", 12, FontStyle.Regular, GraphicsUnit.Point, 128);
                // テキストボックスを内包したパネルにしました
                this.label144.Location = new Point(99, 64);
                // The frame spans y 64 to 119. The kana row starting at 118 overlaps it by one
                // pixel.
                this.label144.Size = new Size(310, 55);
                // テキストボックスを内包する領域にセットすると和漢サイズが適正になります
                this.txtCusName.Location = new Point(102, 67);
                // txtCusName is 49 pixels tall, filling most of the 55-pixel frame.
                this.txtCusName.Size = new Size(160, 49);
                this.txtCusName.Font = new Font("Meiryo UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // Centering vertically, with 8 pixels of left padding, keeps the 15.75-point name
                // off the top edge. The small branch uses top alignment instead.
                this.txtCusName.VerticalAlign = VerticalAlignEnum.Center;
                // The small branch uses only 1 pixel of left padding, to match its narrower box.
                this.txtCusName.Padding = new Padding(8, 0, 0, 0);
                // 様
                this.label3.Location = new Point(264, 82);
                // 様 sits at x 264, just past the name box, which ends at 262.
                this.label3.Size = new Size(21, 17);
                this.label3.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 青丸
                this.picBall.Location = new Point(294, 82);
                // picBall at x 294 comes after the 様 label, which ends at 285.
                this.picBall.Size = new Size(15, 18);
                // 付箋
                this.picPostit.Location = new Point(354, 99);
                // ＴＥＬ履歴ボタン
                this.btnTelHistory.Location = new Point(354, 68);
                // The phone-history button (354 to 403) aligns with btnNew and btnSearch at the
                // right end of the frames. picPostit sits below it at y 99.
                this.btnTelHistory.Size = new Size(49, 28);
                // カナ
                this.label143.Location = new Point(10, 118);
                // From the kana row down, rows step 27 pixels with 28-pixel frames: 118, 145, 172.
                // Each frame overlaps the next by one pixel, so the borders coincide.
                this.label143.Size = new Size(90, 28);
                this.label143.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // テキストボックスを内包したパネルにしました
                this.label142.Location = new Point(99, 118);
                // The kana frame has the same 310-pixel width as the name and code frames above
                // it.
                this.label142.Size = new Size(310, 28);
                // カナテキスト
                this.txtKana.Location = new Point(102, 121);
                // The kana box matches txtCusName's width of 160 but is only 22 pixels tall.
                this.txtKana.Size = new Size(160, 22);
                this.txtKana.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // asmobi
                this.lblAsmobi.Location = new Point(268, 121);
                // lblAsmobi starts at x 268, just right of the kana box, which ends at 262.
                this.lblAsmobi.Size = new Size(121, 22);
                this.lblAsmobi.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // ＴＥＬ
                this.label140.Location = new Point(10, 145);
                this.label140.Size = new Size(90, 28);
                // The TEL row uses the same 90-pixel header width as every other row in the left
                // column.
                this.label140.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // テキストボックスを内包したパネルにしました
                this.label136.Location = new Point(99, 145);
                // The frame spans x 99 to 409 at y 145.
                this.label136.Size = new Size(310, 28);
                // パネルサイズを少し狭く変えました
                this.txtTel.Location = new Point(102, 148);
                // The phone box has the same width as the kana box above it.
                this.txtTel.Size = new Size(160, 22);
                this.txtTel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // Five pixels of left padding here, against 1 pixel in the small branch.
                this.txtTel.Padding = new Padding(5, 0, 0, 0);
                // asmobi
                this.panel2.Location = new Point(288, 148);
                // panel2 holds picAsmobiHope at (0,1) in panel coordinates, so the picture's
                // screen position follows panel2.
                this.picAsmobiHope.Location = new Point(0, 1);
                // The picture is 76 by 23 and sits inside panel2 beside the phone box.
                this.picAsmobiHope.Size = new Size(76, 23);
                // 紹介者コード
                this.label110.Location = new Point(10, 172);
                // The introducer header is 49 pixels tall so that it covers both the code line (y
                // 174) and the name line (y 200).
                this.label110.Size = new Size(90, 49);
                this.label110.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 紹介者名サイズ調整
                this.lblIntroducerName.Location = new Point(99, 172);
                // The introducer frame also runs y 172 to 221, ending just above the button row at
                // y 223.
                this.lblIntroducerName.Size = new Size(310, 49);
                this.lblIntroducerName.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // White text here. The introducer-visibility block later in the constructor sets
                // White again when setting 90019 is not "1"; when it is "1", this White stays.
                this.lblIntroducerName.ForeColor = Color.White;
                // 紹介者コードパターンサイズ調整
                this.pnlIntroducerCode.Visible = true;
                this.pnlIntroducerCode.Location = new Point(102, 174);
                this.pnlIntroducerCode.Size = new Size(160, 24);
                // The W text box gets its font here; it is positioned by its parent panel, which
                // is moved just above.
                this.txtIntroducerCodeW.Visible = true;
                this.txtIntroducerCodeW.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.txtIntroducerCode.Visible = false;
                // The hidden plain code box still gets a position and font, matching the panel's
                // origin at (102,174).
                this.txtIntroducerCode.Location = new Point(102, 174);
                this.txtIntroducerName.Size = new Size(160, 19);
                // The hidden plain code box gets the same font as the visible W box.
                this.txtIntroducerCode.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 検索ボタンサイズ調整
                this.btnIntroducerSearch.Location = new Point(349, 177);
                // The introducer search button lines up with the other 54-pixel right-edge buttons
                // at x 349.
                this.btnIntroducerSearch.Size = new Size(54, 24);
                this.btnIntroducerSearch.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                //　紹介者名サイズ位置調整
                this.txtIntroducerName.Visible = false;
                // The name panel sits at y 200, 26 pixels below the code panel, inside the
                // 49-pixel introducer frame.
                this.pnlIntroducerName.Location = new Point(102, 200);
                this.pnlIntroducerName.Size = new Size(160, 19);
                // Shown here, but the introducer-visibility block later hides it again when
                // GetHensuData("90019") returns "1".
                this.txtIntroducerNameW.Visible = true;
                this.txtIntroducerNameW.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 様
                this.lblIntroducerSama.Location = new Point(264, 200);
                this.lblIntroducerSama.Size = new Size(21, 17);
                this.lblIntroducerSama.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 紹介者名2
                this.lblIntroducerName2.Location = new Point(106, 202);
                this.lblIntroducerName2.Size = new Size(160, 16);
                this.lblIntroducerName2.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 生年月日
                this.label120.Location = new Point(420, 10);
                this.label120.Size = new Size(90, 28);
                this.label120.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠サイズ調整
                this.label116.Location = new Point(509, 10);
                // The birth-date frame is 55 pixels tall. It covers the combo line at y 12 and the
                // age and mark line at about y 42.
                this.label116.Size = new Size(252, 55);
                // 生年月日選択パネル
                this.btnEra.Location = new Point(512, 12);
                // btnEra is sized here. Its text, 西暦, is set later, when the year combo is filled.
                this.btnEra.Size = new Size(54, 24);
                this.btnEra.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 年
                this.cmbBirthYear.Location = new Point(571, 12);
                // The year combo is 56 pixels wide and needs four digits; the month and day combos
                // are 40 pixels.
                this.cmbBirthYear.Size = new Size(56, 22);
                this.cmbBirthYear.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label61.Location = new Point(627, 17);
                this.label61.Size = new Size(21, 17);
                // The large branch labels the parts 年, 月 and 日. The small branch replaces these
                // with "/" separators and an empty day label.
                this.label61.Text = "年";
                this.label61.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 月
                this.cmbBirthMonth.Location = new Point(646, 12);
                // The month combo starts at x 646, just after the 年 label, which ends at 648.
                this.cmbBirthMonth.Size = new Size(40, 22);
                this.cmbBirthMonth.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label60.Location = new Point(685, 17);
                this.label60.Size = new Size(21, 17);
                this.label60.Text = "月";
                this.label60.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 日
                this.cmbBirthDay.Location = new Point(702, 12);
                // The day combo at x 702 and its 日 label end at 760, inside the frame's right edge
                // at 761.
                this.cmbBirthDay.Size = new Size(40, 22);
                this.cmbBirthDay.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label59.Location = new Point(739, 17);
                this.label59.Size = new Size(21, 17);
                this.label59.Text = "日";
                this.label59.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 年齢
                this.lblAge.Location = new Point(634, 42);
                this.lblAge.Size = new Size(58, 18);
                this.lblAge.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 誕生日マーク
                this.lblBirthdayMark.Location = new Point(705, 41);
                this.lblBirthdayMark.Size = new Size(45, 21);
                // The birthday mark is the only bold label in this column.
                this.lblBirthdayMark.Font = new Font("Meiryo UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 128);

                // 性別
                this.label130.Location = new Point(420, 37);
                // The gender row at y 37 falls inside the 55-pixel birth frame's vertical span but
                // uses its own frame, label126.
                this.label130.Size = new Size(90, 28);
                this.label130.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 性別ラベル
                this.label126.Location = new Point(509, 37);
                // label126 is 120 wide, just enough for the two 54-pixel gender buttons at x 512
                // and 571.
                this.label126.Size = new Size(120, 28);
                // 性別ボタン
                this.btnWoman.Location = new Point(512, 40);
                this.btnWoman.Size = new Size(54, 22);
                this.btnMan.Location = new Point(571, 40);
                // btnMan sits 59 pixels right of btnWoman, leaving a 5-pixel gap.
                this.btnMan.Size = new Size(54, 22);

                // 来店誘引
                this.label2.Location = new Point(420, 64);
                this.label2.Size = new Size(90, 28);
                // label2 uses 9 points, slightly smaller than the 9.75 points of the other
                // headers.
                this.label2.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // ラベル
                this.lblFirstComingIncentiveName.Location = new Point(509, 64);
                // This value frame spans x 509 to 761, the right edge shared by the whole column.
                this.lblFirstComingIncentiveName.Size = new Size(252, 28);
                this.lblFirstComingIncentiveName.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 来店動機
                this.label99.Location = new Point(420, 91);
                this.label99.Size = new Size(90, 28);
                this.label99.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // ラベル
                this.lblComingIncentiveName.Location = new Point(509, 91);
                // The incentive name label and the combo below share the same frame area at y 91.
                this.lblComingIncentiveName.Size = new Size(252, 28);
                // コンボ
                this.cmbComingIncentive.Location = new Point(512, 93);
                // The combo (512 to 758) fills the frame, leaving 3 pixels on each side.
                this.cmbComingIncentive.Size = new Size(246, 22);
                this.cmbComingIncentive.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 顧客会員
                this.label88.Location = new Point(420, 118);
                this.label88.Size = new Size(90, 28);
                this.label88.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠サイズ調整
                this.lblMemberKbnName.Location = new Point(509, 118);
                // The member-kind frame is a display-only label; this branch places no button on
                // it.
                this.lblMemberKbnName.Size = new Size(252, 28);
                this.lblMemberKbnName.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 受付名
                this.label71.Location = new Point(420, 145);
                this.label71.Size = new Size(90, 28);
                this.label71.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠サイズ調整
                this.lblReceptionName.Location = new Point(509, 145);
                // The reception frame contains btnReception at its right end, from x 695 to 749.
                this.lblReceptionName.Size = new Size(252, 28);
                this.lblReceptionName.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 検索ボタン
                this.btnReception.Location = new Point(695, 147);
                // This button matches the other 54 by 24 right-end buttons.
                this.btnReception.Size = new Size(54, 24);
                this.btnReception.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 早割・次回予約
                this.lblEarlyDiscountTitle.Location = new Point(420, 172);
                // The early-discount row is placed here, but whether it shows is decided later,
                // from g_TreatKind and setting 90097.
                this.lblEarlyDiscountTitle.Size = new Size(90, 28);
                this.lblEarlyDiscountTitle.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠サイズ調整
                this.lblEarlyDiscountBack.Location = new Point(509, 172);
                this.lblEarlyDiscountBack.Size = new Size(252, 28);
                // 早割選択パネルのサイズ調整
                this.pnlEarlyDiscount.Location = new Point(512, 174);
                // The radio panel (512 to 750) sits inside the 252-pixel frame.
                this.pnlEarlyDiscount.Size = new Size(238, 24);
                // 早割テキスト
                this.rdoEarlyDiscountYes.Location = new Point(5, 0);
                // Yes and No are 70 pixels wide at panel x 5 and 86, leaving an 11-pixel gap.
                this.rdoEarlyDiscountYes.Size = new Size(70, 24);
                this.rdoEarlyDiscountYes.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 早割の有無
                this.rdoEarlyDiscountNo.Location = new Point(86, 0);
                this.rdoEarlyDiscountNo.Size = new Size(70, 24);
                this.rdoEarlyDiscountNo.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 主要コントロール
                this.tcStaff.Location = new Point(10, 224);
                // tcStaff starts at y 224 and is 172 tall, so it ends at 396. The other tab
                // control, tcOther, starts at y 397, directly below.
                this.tcStaff.Size = new Size(752, 172);
                this.tcStaff.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 主要コントロール
                this.tabMain.Size = new Size(744, 142);
                // 予約日
                this.label166.Size = new Size(90, 28);
                this.label166.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.lblRsvDate.Location = new Point(91, 3);
                // The date frame spans x 91 to 395. btnDate (307 to 390) sits at its right end.
                this.lblRsvDate.Size = new Size(304, 28);
                this.lblRsvDate.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // カレンダーパネル位置調整
                this.btnDate.Location = new Point(307, 6);
                this.btnDate.Size = new Size(83, 24);
                // 時間枠
                this.label164.Location = new Point(2, 30);
                // Main-tab rows are at y 3, 30, 57, 84 and 111 with 28-pixel frames, so the last
                // row ends at 139, inside the 142-pixel page.
                this.label164.Size = new Size(90, 28);
                this.label164.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label163.Location = new Point(91, 30);
                // The time frame has the same width as the date frame, 304 pixels.
                this.label163.Size = new Size(304, 28);
                // 時間枠自体
                this.cmbRsvHourMain.Location = new Point(94, 32);
                // Hour combo, unit label, minute combo, unit label run left to right: 94, 133,
                // 154, 194.
                this.cmbRsvHourMain.Size = new Size(40, 22);
                this.cmbRsvHourMain.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label45.Location = new Point(133, 35);
                this.label45.Size = new Size(21, 17);
                this.label45.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The minute combo starts at x 154, one pixel past the hour unit label's right
                // edge.
                this.cmbRsvMinuteMain.Location = new Point(154, 32);
                this.cmbRsvMinuteMain.Size = new Size(40, 22);
                this.cmbRsvMinuteMain.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The minute unit label ends at x 215, well before btnCurrentTime at 307.
                this.label43.Location = new Point(194, 35);
                this.label43.Size = new Size(21, 17);
                this.label43.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 現在時刻取得・メニュー詳細取得ボタン
                this.btnCurrentTime.Location = new Point(307, 32);
                // btnCurrentTime shares the 83-pixel right-end column with btnDate, btnMenuMain
                // and btnMenuDetail.
                this.btnCurrentTime.Size = new Size(83, 24);
                this.btnCurrentTime.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 主要メニュー
                this.label160.Location = new Point(2, 57);
                // The main-menu row sits at y 57, one 27-pixel step below the time row.
                this.label160.Size = new Size(90, 28);
                this.label160.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label159.Location = new Point(91, 57);
                // This frame also spans x 91 to 395.
                this.label159.Size = new Size(304, 28);
                // メニュー表示
                this.lblMenuMainName.Location = new Point(94, 60);
                // The menu name label (94 to 289) stops before the button at 307.
                this.lblMenuMainName.Size = new Size(195, 22);
                this.lblMenuMainName.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // btnMenuMain uses the same 83-pixel right column as btnDate.
                this.btnMenuMain.Location = new Point(307, 59);
                this.btnMenuMain.Size = new Size(83, 24);
                this.btnMenuMain.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 施術時間
                this.label162.Location = new Point(2, 84);
                // The treatment-time row sits at y 84.
                this.label162.Size = new Size(90, 28);
                this.label162.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label161.Location = new Point(91, 84);
                // This frame also spans x 91 to 395.
                this.label161.Size = new Size(304, 28);
                // 施術時間テキスト
                this.txtTimeMain.Location = new Point(94, 87);
                // The minutes box is 41 pixels wide; its unit label follows at x 136.
                this.txtTimeMain.Size = new Size(41, 22);
                this.txtTimeMain.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label62.Location = new Point(136, 90);
                // The unit label ends at x 157, inside the frame.
                this.label62.Size = new Size(21, 17);
                this.label62.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // メニュー詳細
                this.label158.Location = new Point(2, 111);
                // The menu-detail row is the last row of the left half, at y 111.
                this.label158.Size = new Size(90, 28);
                this.label158.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label157.Location = new Point(91, 111);
                // This frame ends at y 139, inside the 142-pixel tab page.
                this.label157.Size = new Size(304, 28);
                // メニュー表示
                this.lblMenuDetailName.Location = new Point(94, 114);
                // The detail name label is wider than the main menu label (211 against 195). It
                // ends at 305, just before btnMenuDetail at 307.
                this.lblMenuDetailName.Size = new Size(211, 22);
                this.lblMenuDetailName.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // btnMenuDetail is the last of the four 83-pixel right-column buttons.
                this.btnMenuDetail.Location = new Point(307, 113);
                this.btnMenuDetail.Size = new Size(83, 24);
                this.btnMenuDetail.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 予約
                this.label156.Location = new Point(406, 3);
                // The right half of the main tab starts at x 406. Its frames start at x 495 and
                // are 245 wide, ending at 740.
                this.label156.Size = new Size(90, 28);
                this.label156.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label155.Location = new Point(495, 3);
                // This frame sits at y 3, level with the date row on the left.
                this.label155.Size = new Size(245, 28);
                // 予約選択パネルのサイズ調整
                this.panel5.Location = new Point(499, 5);
                // The radio panel (499 to 737) sits inside the frame (495 to 740).
                this.panel5.Size = new Size(238, 24);
                // 予約テキスト
                this.rdoReservationYes.Location = new Point(5, 0);
                // The yes and no radios follow the same 70-pixel, x 5 and x 86 pattern as the
                // early-discount radios.
                this.rdoReservationYes.Size = new Size(70, 24);
                this.rdoReservationYes.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 予約の有無
                this.rdoReservationNo.Location = new Point(86, 0);
                this.rdoReservationNo.Size = new Size(70, 24);
                this.rdoReservationNo.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 指名
                this.label151.Location = new Point(406, 30);
                // The designation row sits at y 30, level with the time row.
                this.label151.Size = new Size(90, 28);
                this.label151.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label154.Location = new Point(495, 30);
                // This frame spans x 495 to 740.
                this.label154.Size = new Size(245, 28);
                // 指名選択パネルのサイズ調整
                this.panel6.Location = new Point(499, 32);
                // The same 238 by 24 radio panel as the reservation row.
                this.panel6.Size = new Size(238, 24);
                // 指名テキスト
                this.rdoDesignationYes.Location = new Point(5, 0);
                // The same 70-pixel radio pattern again.
                this.rdoDesignationYes.Size = new Size(70, 24);
                this.rdoDesignationYes.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 指名の有無
                this.rdoDesignationNo.Location = new Point(86, 0);
                this.rdoDesignationNo.Size = new Size(70, 24);
                this.rdoDesignationNo.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 男女希望 犬名／犬種
                this.label149.Location = new Point(406, 57);
                // This header is shared: its text becomes either a gender-preference label or a
                // dog-name label, depending on setting 90274 below.
                this.label149.Size = new Size(90, 28);
                this.label149.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label153.Location = new Point(495, 57);
                // The value frame behind both the gender panel and the dog button.
                this.label153.Size = new Size(245, 28);
                // Only this frame and its sub-tab counterparts get a font, so any text shown on
                // the frame uses Meiryo UI.
                this.label153.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 選択パネルのサイズ調整
                this.pnlGender.Location = new Point(499, 59);
                // The gender panel holds three 70-pixel radios at panel x 5, 86 and 167. The last
                // one ends at 237, inside the 238-pixel panel.
                this.pnlGender.Size = new Size(238, 24);
                // 全部テキスト
                this.rdoGenderAllMain.Location = new Point(5, 0);
                // The all option at panel x 5.
                this.rdoGenderAllMain.Size = new Size(70, 24);
                this.rdoGenderAllMain.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 女
                this.rdoGenderWomanMain.Location = new Point(86, 0);
                // The woman option at panel x 86.
                this.rdoGenderWomanMain.Size = new Size(70, 24);
                this.rdoGenderWomanMain.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 男
                this.rdoGenderManMain.Location = new Point(167, 0);
                // The man option at panel x 167, ending at 237.
                this.rdoGenderManMain.Size = new Size(70, 24);
                this.rdoGenderManMain.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 犬名犬種
                this.btnDogMain.Location = new Point(682, 59);
                this.btnDogMain.Size = new Size(54, 24);
                this.btnDogMain.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 男女希望・犬名／犬種の切替
                if (Global.GetHensuData("90274") != "1")
                {
                    this.label149.Text = "男女希望";
                    this.pnlGender.Visible = true;
                    this.btnDogMain.Visible = false;
                }
                else
                {
                    // With 90274 equal to "1" the gender panel is always hidden. Whether the dog
                    // button appears then depends on the 家族情報 column flag probed at the start of
                    // the constructor.
                    this.label149.Text = "犬名／犬種";
                    this.pnlGender.Visible = false;
                    if (this.p_ClmChk_予約テーブル_家族情報)
                    {
                        // Shown but disabled. Other handlers must enable it; the constructor never
                        // does.
                        this.btnDogMain.Visible = true;
                        this.btnDogMain.Enabled = false;
                    }
                    else
                    {
                        // Without the 家族情報 column the row shows neither the gender panel nor the
                        // dog button.
                        this.btnDogMain.Visible = false;
                    }
                }

                // スタッフ
                this.label152.Location = new Point(406, 84);
                // The staff row sits at y 84, level with the treatment-time row.
                this.label152.Size = new Size(90, 28);
                this.label152.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.lblStaffMainName.Location = new Point(495, 84);
                // The staff frame spans x 495 to 740 and holds the name label and the search
                // button.
                this.lblStaffMainName.Size = new Size(245, 28);
                this.lblStaffMainName.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // lblStaffMainNameR overlays the frame at (497,89). At 150 pixels wide it ends at
                // 647, before the button at 682.
                this.lblStaffMainNameR.Location = new Point(497, 89);
                this.lblStaffMainNameR.Size = new Size(150, 22);
                this.lblStaffMainNameR.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 検索ボタン
                this.btnStaffMain.Location = new Point(682, 86);
                this.btnStaffMain.Size = new Size(54, 24);
                this.btnStaffMain.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 椅子
                this.lblChairMainTitle.Location = new Point(406, 111);
                // The chair row sits at y 111, the last row on the right. Its visibility is
                // decided at the end of the constructor from p_ChairUse.
                this.lblChairMainTitle.Size = new Size(90, 28);
                this.lblChairMainTitle.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.lblChairMainName.Location = new Point(495, 111);
                // The chair frame holds two buttons, select at 625 and cancel at 682.
                this.lblChairMainName.Size = new Size(245, 28);
                this.lblChairMainName.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairMain.Location = new Point(625, 113);
                // The select button sits 57 pixels left of cancel.
                this.btnChairMain.Size = new Size(54, 24);
                this.btnChairMain.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairMainCancel.Location = new Point(682, 113);
                // Cancel ends at 736, inside the frame's right edge at 740.
                this.btnChairMainCancel.Size = new Size(54, 24);
                this.btnChairMainCancel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);


                // Each sub tab page and its panel get the same 744-pixel width as tabMain. Each
                // panel is 139 tall, inside the 142-pixel page.
                tabSub1.Size = new Size(744, 142);

                // サブ
                this.pnlSub1.Size = new Size(744, 139);
                // 予約日
                this.label87.Size = new Size(90, 28);
                // Sub tabs drop the date and menu-detail rows. Their first row is the time frame
                // at y 3, not a date.
                this.label87.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label86.Location = new Point(91, 3);
                // The sub time frame spans x 91 to 395, like the main-tab frames.
                this.label86.Size = new Size(304, 28);
                // 時間枠自体
                this.cmbRsvHourSub1.Location = new Point(94, 5);
                // Sub-tab combos sit 2 pixels lower (y 5) and the minute combo 2 pixels further
                // right (156) than on the main tab.
                this.cmbRsvHourSub1.Size = new Size(40, 22);
                this.cmbRsvHourSub1.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label47.Location = new Point(133, 9);
                this.label47.Size = new Size(21, 17);
                this.label47.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The minute combo starts at 156; the hour unit label before it ends at 154.
                this.cmbRsvMinuteSub1.Location = new Point(156, 5);
                this.cmbRsvMinuteSub1.Size = new Size(40, 22);
                this.cmbRsvMinuteSub1.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The minute unit label ends at 217.
                this.label46.Location = new Point(196, 9);
                this.label46.Size = new Size(21, 17);
                this.label46.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 次の施術者決定ボタン・メニュー詳細取得ボタン
                this.btnNextSub1.Location = new Point(276, 5);
                // btnNextSub1 is 114 wide (276 to 390). It ends at the same x as the two 54-pixel
                // menu buttons below.
                this.btnNextSub1.Size = new Size(114, 24);
                this.btnNextSub1.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 主要メニュー
                this.label89.Location = new Point(2, 30);
                // The sub menu row sits at y 30, one step below the time row.
                this.label89.Size = new Size(90, 28);
                this.label89.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label42.Location = new Point(91, 30);
                // This frame spans x 91 to 395.
                this.label42.Size = new Size(304, 28);
                // メニュー表示
                this.lblMenuSub1Name.Location = new Point(94, 33);
                // The sub menu name label is 186 wide (94 to 280), narrower than the main one
                // because select and cancel share the right end.
                this.lblMenuSub1Name.Size = new Size(186, 22);
                this.lblMenuSub1Name.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // Select at 276 and cancel at 336, 54 pixels each. Cancel ends at 390, like the
                // other right-end buttons.
                this.btnMenuSub1.Location = new Point(276, 33);
                this.btnMenuSub1.Size = new Size(54, 24);
                this.btnMenuSub1.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The cancel button sits 60 pixels right of select.
                this.btnMenuSub1Cancel.Location = new Point(336, 33);
                this.btnMenuSub1Cancel.Size = new Size(54, 24);
                this.btnMenuSub1Cancel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 施術時間
                this.label91.Location = new Point(2, 57);
                // The sub treatment-time row sits at y 57.
                this.label91.Size = new Size(90, 28);
                this.label91.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label90.Location = new Point(91, 57);
                // This is the last frame on the sub tab's left half. It ends at y 85.
                this.label90.Size = new Size(304, 28);
                // 施術時間テキスト
                this.txtTimeSub1.Location = new Point(94, 60);
                // The sub minutes box is 43 wide, 2 more than the main tab's 41, and its unit
                // label moves to 140 to match.
                this.txtTimeSub1.Size = new Size(43, 22);
                this.txtTimeSub1.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label63.Location = new Point(140, 63);
                // The unit label ends at x 161.
                this.label63.Size = new Size(21, 17);
                this.label63.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 予約
                this.label98.Location = new Point(406, 3);
                // Sub tabs reuse the right half's 406 and 495 columns. The first right row holds
                // the gender-or-dog control, moved up to y 3.
                this.label98.Size = new Size(90, 28);
                this.label98.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label97.Location = new Point(495, 3);
                this.label97.Size = new Size(245, 28);
                // This frame gets a font here, like label153 on the main tab.
                this.label97.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 選択パネルのサイズ調整
                this.pnlGender1.Location = new Point(499, 5);
                // The same 238 by 24 gender panel as the main tab, moved up to y 5.
                this.pnlGender1.Size = new Size(238, 24);
                // 全部テキスト
                this.rdoGenderAllSub1.Location = new Point(5, 0);
                // The same three-radio pattern at panel x 5, 86 and 167.
                this.rdoGenderAllSub1.Size = new Size(70, 24);
                this.rdoGenderAllSub1.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 女
                this.rdoGenderWomanSub1.Location = new Point(86, 0);
                // The woman option at panel x 86.
                this.rdoGenderWomanSub1.Size = new Size(70, 24);
                this.rdoGenderWomanSub1.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 男
                this.rdoGenderManSub1.Location = new Point(167, 0);
                // The man option at panel x 167.
                this.rdoGenderManSub1.Size = new Size(70, 24);
                this.rdoGenderManSub1.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 犬名犬種
                this.btnDogSub1.Location = new Point(682, 5);
                // The sub dog button sits at y 5, level with the gender panel, at the same x 682
                // as the main tab's.
                this.btnDogSub1.Size = new Size(54, 24);
                this.btnDogSub1.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The same 90274 toggle as on the main tab, applied to label98, pnlGender1 and
                // btnDogSub1.
                if (Global.GetHensuData("90274") != "1")
                {
                    this.label98.Text = "男女希望";
                    this.pnlGender1.Visible = true;
                    this.btnDogSub1.Visible = false;
                }
                else
                {
                    this.label98.Text = "犬名／犬種";
                    this.pnlGender1.Visible = false;
                    // The same column flag decides whether the sub dog button appears, shown but
                    // disabled.
                    if (this.p_ClmChk_予約テーブル_家族情報)
                    {
                        this.btnDogSub1.Visible = true;
                        this.btnDogSub1.Enabled = false;
                    }
                    else
                    {
                        // Without the column the first sub row shows neither control.
                        this.btnDogSub1.Visible = false;
                    }
                }

                // スタッフ
                this.label93.Location = new Point(406, 30);
                // The sub staff row sits at y 30.
                this.label93.Size = new Size(90, 28);
                this.label93.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.lblStaffSub1Name.Location = new Point(495, 30);
                // The sub staff frame holds both select (625) and cancel (682) buttons, unlike the
                // main staff frame, which has only a search button.
                this.lblStaffSub1Name.Size = new Size(245, 28);
                this.lblStaffSub1Name.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.lblStaffSub1NameR.Location = new Point(497, 35);
                // The sub staff name overlay is 120 wide (497 to 617), so it ends before the
                // select button at 625.
                this.lblStaffSub1NameR.Size = new Size(120, 22);
                this.lblStaffSub1NameR.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 検索ボタン
                this.btnStaffSub1.Location = new Point(625, 32);
                // Select and cancel follow the same 625 and 682 pair as the chair buttons.
                this.btnStaffSub1.Size = new Size(54, 24);
                this.btnStaffSub1.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // Cancel ends at 736.
                this.btnStaffSub1Cancel.Location = new Point(682, 32);
                this.btnStaffSub1Cancel.Size = new Size(54, 24);
                this.btnStaffSub1Cancel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 椅子
                this.lblChairSub1Title.Location = new Point(406, 57);
                // The sub chair row sits at y 57. It is shown or hidden by the p_ChairUse step
                // like the main chair row.
                this.lblChairSub1Title.Size = new Size(90, 28);
                this.lblChairSub1Title.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボックス
                this.lblChairSub1Name.Location = new Point(495, 57);
                // This frame spans x 495 to 740.
                this.lblChairSub1Name.Size = new Size(245, 28);
                this.lblChairSub1Name.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub1.Location = new Point(625, 59);
                // The same select and cancel pair at 625 and 682.
                this.btnChairSub1.Size = new Size(54, 24);
                this.btnChairSub1.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub1Cancel.Location = new Point(682, 59);
                // Cancel at 682, ending at 736.
                this.btnChairSub1Cancel.Size = new Size(54, 24);
                this.btnChairSub1Cancel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // Sub tab 2 repeats sub tab 1's geometry exactly; only the control names change.
                tabSub2.Size = new Size(744, 142);

                // サブ
                this.pnlSub2.Size = new Size(744, 139);
                // 予約日
                this.label11.Size = new Size(90, 28);
                // The same 90 by 28 header as sub tab 1.
                this.label11.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label10.Location = new Point(91, 3);
                // The same frame as sub tab 1, spanning x 91 to 395.
                this.label10.Size = new Size(304, 28);

                // 時間枠自体
                this.cmbRsvHourSub2.Location = new Point(94, 5);
                // The same combo positions as sub tab 1.
                this.cmbRsvHourSub2.Size = new Size(40, 22);
                this.cmbRsvHourSub2.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label49.Location = new Point(133, 9);
                this.label49.Size = new Size(21, 17);
                this.label49.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.cmbRsvMinuteSub2.Location = new Point(156, 5);
                this.cmbRsvMinuteSub2.Size = new Size(40, 22);
                this.cmbRsvMinuteSub2.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label48.Location = new Point(196, 9);
                this.label48.Size = new Size(21, 17);
                this.label48.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 次の施術者決定ボタン・メニュー詳細取得ボタン
                this.btnNextSub2.Location = new Point(276, 5);
                // The same 114-pixel next button as sub tab 1.
                this.btnNextSub2.Size = new Size(114, 24);
                this.btnNextSub2.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 主要メニュー
                this.label9.Location = new Point(2, 30);
                this.label9.Size = new Size(90, 28);
                this.label9.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label8.Location = new Point(91, 30);
                this.label8.Size = new Size(304, 28);
                // メニュー表示
                this.lblMenuSub2Name.Location = new Point(94, 33);
                // The same 186-pixel menu name label as sub tab 1.
                this.lblMenuSub2Name.Size = new Size(186, 22);
                this.lblMenuSub2Name.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnMenuSub2.Location = new Point(276, 33);
                this.btnMenuSub2.Size = new Size(54, 24);
                this.btnMenuSub2.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnMenuSub2Cancel.Location = new Point(336, 33);
                this.btnMenuSub2Cancel.Size = new Size(54, 24);
                this.btnMenuSub2Cancel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 施術時間
                this.label7.Location = new Point(2, 57);
                this.label7.Size = new Size(90, 28);
                this.label7.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label6.Location = new Point(91, 57);
                this.label6.Size = new Size(304, 28);
                // 施術時間テキスト
                this.txtTimeSub2.Location = new Point(94, 60);
                // The same 43-pixel minutes box as sub tab 1.
                this.txtTimeSub2.Size = new Size(43, 22);
                this.txtTimeSub2.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label65.Location = new Point(140, 63);
                this.label65.Size = new Size(21, 17);
                this.label65.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 予約
                this.label1.Location = new Point(406, 3);
                this.label1.Size = new Size(90, 28);
                this.label1.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label5.Location = new Point(495, 3);
                this.label5.Size = new Size(245, 28);
                this.label5.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 選択パネルのサイズ調整
                this.pnlGender2.Location = new Point(499, 5);
                // The same gender panel position as sub tab 1.
                this.pnlGender2.Size = new Size(238, 24);
                // 全部テキスト
                this.rdoGenderAllSub2.Location = new Point(5, 0);
                this.rdoGenderAllSub2.Size = new Size(70, 24);
                this.rdoGenderAllSub2.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 女
                this.rdoGenderWomanSub2.Location = new Point(86, 0);
                this.rdoGenderWomanSub2.Size = new Size(70, 24);
                this.rdoGenderWomanSub2.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 男
                this.rdoGenderManSub2.Location = new Point(167, 0);
                this.rdoGenderManSub2.Size = new Size(70, 24);
                this.rdoGenderManSub2.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 犬名犬種
                this.btnDogSub2.Location = new Point(682, 5);
                this.btnDogSub2.Size = new Size(54, 24);
                this.btnDogSub2.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The 90274 toggle again, for label1, pnlGender2 and btnDogSub2.
                if (Global.GetHensuData("90274") != "1")
                {
                    this.label1.Text = "男女希望";
                    this.pnlGender2.Visible = true;
                    this.btnDogSub2.Visible = false;
                }
                else
                {
                    this.label1.Text = "犬名／犬種";
                    this.pnlGender2.Visible = false;
                    // The dog button's visibility again depends on the 家族情報 column flag.
                    if (this.p_ClmChk_予約テーブル_家族情報)
                    {
                        this.btnDogSub2.Visible = true;
                        this.btnDogSub2.Enabled = false;
                    }
                    else
                    {
                        this.btnDogSub2.Visible = false;
                    }
                }

                // スタッフ
                this.label4.Location = new Point(406, 30);
                this.label4.Size = new Size(90, 28);
                this.label4.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.lblStaffSub2Name.Location = new Point(495, 30);
                // The same staff frame as sub tab 1.
                this.lblStaffSub2Name.Size = new Size(245, 28);
                this.lblStaffSub2Name.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.lblStaffSub2NameR.Location = new Point(497, 35);
                this.lblStaffSub2NameR.Size = new Size(120, 22);
                this.lblStaffSub2NameR.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 検索ボタン
                this.btnStaffSub2.Location = new Point(625, 32);
                this.btnStaffSub2.Size = new Size(54, 24);
                this.btnStaffSub2.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnStaffSub2Cancel.Location = new Point(682, 32);
                this.btnStaffSub2Cancel.Size = new Size(54, 24);
                this.btnStaffSub2Cancel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 椅子
                this.lblChairSub2Title.Location = new Point(406, 57);
                this.lblChairSub2Title.Size = new Size(90, 28);
                this.lblChairSub2Title.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボックス
                this.lblChairSub2Name.Location = new Point(495, 57);
                // The same chair frame as sub tab 1.
                this.lblChairSub2Name.Size = new Size(245, 28);
                this.lblChairSub2Name.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub2.Location = new Point(625, 59);
                this.btnChairSub2.Size = new Size(54, 24);
                this.btnChairSub2.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub2Cancel.Location = new Point(682, 59);
                this.btnChairSub2Cancel.Size = new Size(54, 24);
                this.btnChairSub2Cancel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // Sub tab 3 repeats the same geometry.
                tabSub3.Size = new Size(744, 142);

                // サブ
                this.pnlSub3.Size = new Size(744, 139);
                // 予約日
                this.label21.Size = new Size(90, 28);
                this.label21.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label20.Location = new Point(91, 3);
                this.label20.Size = new Size(304, 28);
                // 時間枠自体
                this.cmbRsvHourSub3.Location = new Point(94, 5);
                // The same combo positions as the earlier sub tabs.
                this.cmbRsvHourSub3.Size = new Size(40, 22);
                this.cmbRsvHourSub3.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label52.Location = new Point(133, 9);
                this.label52.Size = new Size(21, 17);
                this.label52.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.cmbRsvMinuteSub3.Location = new Point(156, 5);
                this.cmbRsvMinuteSub3.Size = new Size(40, 22);
                this.cmbRsvMinuteSub3.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label51.Location = new Point(196, 9);
                this.label51.Size = new Size(21, 17);
                this.label51.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 次の施術者決定ボタン・メニュー詳細取得ボタン
                this.btnNextSub3.Location = new Point(276, 5);
                this.btnNextSub3.Size = new Size(114, 24);
                this.btnNextSub3.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 主要メニュー
                this.label19.Location = new Point(2, 30);
                this.label19.Size = new Size(90, 28);
                this.label19.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label18.Location = new Point(91, 30);
                this.label18.Size = new Size(304, 28);
                // メニュー表示
                this.lblMenuSub3Name.Location = new Point(94, 33);
                // The same 186-pixel menu name label.
                this.lblMenuSub3Name.Size = new Size(186, 22);
                this.lblMenuSub3Name.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnMenuSub3.Location = new Point(276, 33);
                this.btnMenuSub3.Size = new Size(54, 24);
                this.btnMenuSub3.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnMenuSub3Cancel.Location = new Point(336, 33);
                this.btnMenuSub3Cancel.Size = new Size(54, 24);
                this.btnMenuSub3Cancel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 施術時間
                this.label17.Location = new Point(2, 57);
                this.label17.Size = new Size(90, 28);
                this.label17.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label16.Location = new Point(91, 57);
                this.label16.Size = new Size(304, 28);
                // 施術時間テキスト
                this.txtTimeSub3.Location = new Point(94, 60);
                this.txtTimeSub3.Size = new Size(43, 22);
                this.txtTimeSub3.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label66.Location = new Point(140, 63);
                this.label66.Size = new Size(21, 17);
                this.label66.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 予約
                this.label12.Location = new Point(406, 3);
                this.label12.Size = new Size(90, 28);
                this.label12.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label44.Location = new Point(495, 3);
                this.label44.Size = new Size(245, 28);
                this.label44.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 選択パネルのサイズ調整
                this.pnlGender3.Location = new Point(499, 5);
                // The same gender panel position.
                this.pnlGender3.Size = new Size(238, 24);
                // 全部テキスト
                this.rdoGenderAllSub3.Location = new Point(5, 0);
                this.rdoGenderAllSub3.Size = new Size(70, 24);
                this.rdoGenderAllSub3.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 女
                this.rdoGenderWomanSub3.Location = new Point(86, 0);
                this.rdoGenderWomanSub3.Size = new Size(70, 24);
                this.rdoGenderWomanSub3.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 男
                this.rdoGenderManSub3.Location = new Point(167, 0);
                this.rdoGenderManSub3.Size = new Size(70, 24);
                this.rdoGenderManSub3.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 犬名犬種
                this.btnDogSub3.Location = new Point(682, 5);
                this.btnDogSub3.Size = new Size(54, 24);
                this.btnDogSub3.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The 90274 toggle for label12, pnlGender3 and btnDogSub3.
                if (Global.GetHensuData("90274") != "1")
                {
                    this.label12.Text = "男女希望";
                    this.pnlGender3.Visible = true;
                    this.btnDogSub3.Visible = false;
                }
                else
                {
                    this.label12.Text = "犬名／犬種";
                    this.pnlGender3.Visible = false;
                    // The column flag gate again.
                    if (this.p_ClmChk_予約テーブル_家族情報)
                    {
                        this.btnDogSub3.Visible = true;
                        this.btnDogSub3.Enabled = false;
                    }
                    else
                    {
                        this.btnDogSub3.Visible = false;
                    }
                }

                // スタッフ
                this.label14.Location = new Point(406, 30);
                this.label14.Size = new Size(90, 28);
                this.label14.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.lblStaffSub3Name.Location = new Point(495, 30);
                // The same staff frame.
                this.lblStaffSub3Name.Size = new Size(245, 28);
                this.lblStaffSub3Name.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.lblStaffSub3NameR.Location = new Point(497, 35);
                this.lblStaffSub3NameR.Size = new Size(120, 22);
                this.lblStaffSub3NameR.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 検索ボタン
                this.btnStaffSub3.Location = new Point(625, 32);
                this.btnStaffSub3.Size = new Size(54, 24);
                this.btnStaffSub3.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnStaffSub3Cancel.Location = new Point(682, 32);
                this.btnStaffSub3Cancel.Size = new Size(54, 24);
                this.btnStaffSub3Cancel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 椅子
                this.lblChairSub3Title.Location = new Point(406, 57);
                this.lblChairSub3Title.Size = new Size(90, 28);
                this.lblChairSub3Title.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボックス
                this.lblChairSub3Name.Location = new Point(495, 57);
                // The same chair frame.
                this.lblChairSub3Name.Size = new Size(245, 28);
                this.lblChairSub3Name.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub3.Location = new Point(625, 59);
                this.btnChairSub3.Size = new Size(54, 24);
                this.btnChairSub3.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub3Cancel.Location = new Point(682, 59);
                this.btnChairSub3Cancel.Size = new Size(54, 24);
                this.btnChairSub3Cancel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // Sub tab 4 repeats the same geometry.
                tabSub4.Size = new Size(744, 142);

                // サブ
                this.pnlSub4.Size = new Size(744, 139);
                // 予約日
                this.label31.Size = new Size(90, 28);
                this.label31.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label30.Location = new Point(91, 3);
                this.label30.Size = new Size(304, 28);
                // 時間枠自体
                this.cmbRsvHourSub4.Location = new Point(94, 5);
                // The same combo positions.
                this.cmbRsvHourSub4.Size = new Size(40, 22);
                this.cmbRsvHourSub4.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label54.Location = new Point(133, 9);
                this.label54.Size = new Size(21, 17);
                this.label54.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.cmbRsvMinuteSub4.Location = new Point(156, 5);
                this.cmbRsvMinuteSub4.Size = new Size(40, 22);
                this.cmbRsvMinuteSub4.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label53.Location = new Point(196, 9);
                this.label53.Size = new Size(21, 17);
                this.label53.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 次の施術者決定ボタン・メニュー詳細取得ボタン
                this.btnNextSub4.Location = new Point(276, 5);
                this.btnNextSub4.Size = new Size(114, 24);
                this.btnNextSub4.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 主要メニュー
                this.label29.Location = new Point(2, 30);
                this.label29.Size = new Size(90, 28);
                this.label29.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label28.Location = new Point(91, 30);
                this.label28.Size = new Size(304, 28);
                // メニュー表示
                this.lblMenuSub4Name.Location = new Point(94, 33);
                // The same 186-pixel menu name label.
                this.lblMenuSub4Name.Size = new Size(186, 22);
                this.lblMenuSub4Name.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnMenuSub4.Location = new Point(276, 33);
                this.btnMenuSub4.Size = new Size(54, 24);
                this.btnMenuSub4.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnMenuSub4Cancel.Location = new Point(336, 33);
                this.btnMenuSub4Cancel.Size = new Size(54, 24);
                this.btnMenuSub4Cancel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 施術時間
                this.label27.Location = new Point(2, 57);
                this.label27.Size = new Size(90, 28);
                this.label27.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label26.Location = new Point(91, 57);
                this.label26.Size = new Size(304, 28);
                // 施術時間テキスト
                this.txtTimeSub4.Location = new Point(94, 60);
                this.txtTimeSub4.Size = new Size(43, 22);
                this.txtTimeSub4.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label67.Location = new Point(140, 63);
                this.label67.Size = new Size(21, 17);
                this.label67.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 予約
                this.label22.Location = new Point(406, 3);
                this.label22.Size = new Size(90, 28);
                this.label22.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label25.Location = new Point(495, 3);
                this.label25.Size = new Size(245, 28);
                this.label25.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 選択パネルのサイズ調整
                this.pnlGender4.Location = new Point(499, 5);
                // The same gender panel position.
                this.pnlGender4.Size = new Size(238, 24);
                // 全部テキスト
                this.rdoGenderAllSub4.Location = new Point(5, 0);
                this.rdoGenderAllSub4.Size = new Size(70, 24);
                this.rdoGenderAllSub4.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 女
                this.rdoGenderWomanSub4.Location = new Point(86, 0);
                this.rdoGenderWomanSub4.Size = new Size(70, 24);
                this.rdoGenderWomanSub4.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 男
                this.rdoGenderManSub4.Location = new Point(167, 0);
                this.rdoGenderManSub4.Size = new Size(70, 24);
                this.rdoGenderManSub4.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 犬名犬種
                this.btnDogSub4.Location = new Point(682, 5);
                this.btnDogSub4.Size = new Size(54, 24);
                this.btnDogSub4.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The 90274 toggle for label22, pnlGender4 and btnDogSub4.
                if (Global.GetHensuData("90274") != "1")
                {
                    this.label22.Text = "男女希望";
                    this.pnlGender4.Visible = true;
                    this.btnDogSub4.Visible = false;
                }
                else
                {
                    this.label22.Text = "犬名／犬種";
                    this.pnlGender4.Visible = false;
                    // The column flag gate again.
                    if (this.p_ClmChk_予約テーブル_家族情報)
                    {
                        this.btnDogSub4.Visible = true;
                        this.btnDogSub4.Enabled = false;
                    }
                    else
                    {
                        this.btnDogSub4.Visible = false;
                    }
                }

                // スタッフ
                this.label24.Location = new Point(406, 30);
                this.label24.Size = new Size(90, 28);
                this.label24.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.lblStaffSub4Name.Location = new Point(495, 30);
                // The same staff frame.
                this.lblStaffSub4Name.Size = new Size(245, 28);
                this.lblStaffSub4Name.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.lblStaffSub4NameR.Location = new Point(497, 35);
                this.lblStaffSub4NameR.Size = new Size(120, 22);
                this.lblStaffSub4NameR.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 検索ボタン
                this.btnStaffSub4.Location = new Point(625, 32);
                this.btnStaffSub4.Size = new Size(54, 24);
                this.btnStaffSub4.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnStaffSub4Cancel.Location = new Point(682, 32);
                this.btnStaffSub4Cancel.Size = new Size(54, 24);
                this.btnStaffSub4Cancel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 椅子
                this.lblChairSub4Title.Location = new Point(406, 57);
                this.lblChairSub4Title.Size = new Size(90, 28);
                this.lblChairSub4Title.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボックス
                this.lblChairSub4Name.Location = new Point(495, 57);
                // The same chair frame.
                this.lblChairSub4Name.Size = new Size(245, 28);
                this.lblChairSub4Name.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub4.Location = new Point(625, 59);
                this.btnChairSub4.Size = new Size(54, 24);
                this.btnChairSub4.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub4Cancel.Location = new Point(682, 59);
                this.btnChairSub4Cancel.Size = new Size(54, 24);
                this.btnChairSub4Cancel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // Sub tab 5, the last, repeats the same geometry.
                tabSub5.Size = new Size(744, 142);

                // サブ
                this.pnlSub5.Size = new Size(744, 139);
                // 予約日
                this.label41.Size = new Size(90, 28);
                this.label41.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label40.Location = new Point(91, 3);
                this.label40.Size = new Size(304, 28);
                // 時間枠自体
                this.cmbRsvHourSub5.Location = new Point(94, 5);
                // The same combo positions.
                this.cmbRsvHourSub5.Size = new Size(40, 22);
                this.cmbRsvHourSub5.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label56.Location = new Point(133, 9);
                this.label56.Size = new Size(21, 17);
                this.label56.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.cmbRsvMinuteSub5.Location = new Point(156, 5);
                this.cmbRsvMinuteSub5.Size = new Size(40, 22);
                this.cmbRsvMinuteSub5.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label55.Location = new Point(196, 9);
                this.label55.Size = new Size(21, 17);
                this.label55.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 次の施術者決定ボタン・メニュー詳細取得ボタン
                this.btnNextSub5.Location = new Point(276, 5);
                this.btnNextSub5.Size = new Size(114, 24);
                this.btnNextSub5.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 主要メニュー
                this.label39.Location = new Point(2, 30);
                this.label39.Size = new Size(90, 28);
                this.label39.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label38.Location = new Point(91, 30);
                this.label38.Size = new Size(304, 28);
                // メニュー表示
                this.lblMenuSub5Name.Location = new Point(94, 33);
                // The same 186-pixel menu name label.
                this.lblMenuSub5Name.Size = new Size(186, 22);
                this.lblMenuSub5Name.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnMenuSub5.Location = new Point(276, 33);
                this.btnMenuSub5.Size = new Size(54, 24);
                this.btnMenuSub5.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnMenuSub5Cancel.Location = new Point(336, 33);
                this.btnMenuSub5Cancel.Size = new Size(54, 24);
                this.btnMenuSub5Cancel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 施術時間
                this.label37.Location = new Point(2, 57);
                this.label37.Size = new Size(90, 28);
                this.label37.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label36.Location = new Point(91, 57);
                this.label36.Size = new Size(304, 28);
                // 施術時間テキスト
                this.txtTimeSub5.Location = new Point(94, 60);
                this.txtTimeSub5.Size = new Size(43, 22);
                this.txtTimeSub5.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label68.Location = new Point(140, 63);
                this.label68.Size = new Size(21, 17);
                this.label68.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 予約
                this.label32.Location = new Point(406, 3);
                this.label32.Size = new Size(90, 28);
                this.label32.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label35.Location = new Point(495, 3);
                this.label35.Size = new Size(245, 28);
                this.label35.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 選択パネルのサイズ調整
                this.pnlGender5.Location = new Point(499, 5);
                // The same gender panel position.
                this.pnlGender5.Size = new Size(238, 24);
                // 全部テキスト
                this.rdoGenderAllSub5.Location = new Point(5, 0);
                this.rdoGenderAllSub5.Size = new Size(70, 24);
                this.rdoGenderAllSub5.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 女
                this.rdoGenderWomanSub5.Location = new Point(86, 0);
                this.rdoGenderWomanSub5.Size = new Size(70, 24);
                this.rdoGenderWomanSub5.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 男
                this.rdoGenderManSub5.Location = new Point(167, 0);
                this.rdoGenderManSub5.Size = new Size(70, 24);
                this.rdoGenderManSub5.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 犬名犬種
                this.btnDogSub5.Location = new Point(682, 5);
                this.btnDogSub5.Size = new Size(54, 24);
                this.btnDogSub5.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The 90274 toggle for label32, pnlGender5 and btnDogSub5.
                if (Global.GetHensuData("90274") != "1")
                {
                    this.label32.Text = "男女希望";
                    this.pnlGender5.Visible = true;
                    this.btnDogSub5.Visible = false;
                }
                else
                {
                    this.label32.Text = "犬名／犬種";
                    this.pnlGender5.Visible = false;
                    // The column flag gate again.
                    if (this.p_ClmChk_予約テーブル_家族情報)
                    {
                        this.btnDogSub5.Visible = true;
                        this.btnDogSub5.Enabled = false;
                    }
                    else
                    {
                        this.btnDogSub5.Visible = false;
                    }
                }

                // スタッフ
                this.label34.Location = new Point(406, 30);
                this.label34.Size = new Size(90, 28);
                this.label34.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.lblStaffSub5Name.Location = new Point(495, 30);
                // The same staff frame.
                this.lblStaffSub5Name.Size = new Size(245, 28);
                this.lblStaffSub5Name.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.lblStaffSub5NameR.Location = new Point(497, 35);
                this.lblStaffSub5NameR.Size = new Size(120, 22);
                this.lblStaffSub5NameR.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 検索ボタン
                this.btnStaffSub5.Location = new Point(625, 32);
                this.btnStaffSub5.Size = new Size(54, 24);
                this.btnStaffSub5.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnStaffSub5Cancel.Location = new Point(682, 32);
                this.btnStaffSub5Cancel.Size = new Size(54, 24);
                this.btnStaffSub5Cancel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 椅子
                this.lblChairSub5Title.Location = new Point(406, 57);
                this.lblChairSub5Title.Size = new Size(90, 28);
                this.lblChairSub5Title.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボックス
                this.lblChairSub5Name.Location = new Point(495, 57);
                // The same chair frame.
                this.lblChairSub5Name.Size = new Size(245, 28);
                this.lblChairSub5Name.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub5.Location = new Point(625, 59);
                this.btnChairSub5.Size = new Size(54, 24);
                this.btnChairSub5.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub5Cancel.Location = new Point(682, 59);
                this.btnChairSub5Cancel.Size = new Size(54, 24);
                this.btnChairSub5Cancel.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // その他
                this.tcOther.Location = new Point(10, 397);
                // tcOther spans y 397 to 624 in the left half. It starts right under tcStaff and
                // stops just above the button bar at 627.
                this.tcOther.Size = new Size(407, 227);
                this.tcOther.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 前回スタッフ
                this.tabPage11.Size = new Size(399, 196);
                this.label224.Location = new Point(1, 2);
                // The page uses a 90-pixel header with a value label from x 90. Rows at y 2 and 29
                // overlap by one pixel.
                this.label224.Size = new Size(90, 28);
                this.label224.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 前回来店日
                this.lblLastComing.Location = new Point(90, 2);
                // The value label spans x 90 to 395.
                this.lblLastComing.Size = new Size(305, 28);
                this.lblLastComing.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 主担当
                this.label222.Location = new Point(1, 29);
                // The main-staff header is sized but, unlike its neighbours, keeps its font from
                // InitializeComponent.
                this.label222.Size = new Size(90, 28);
                // 前回主担当者
                this.lblLastMainStaff.Location = new Point(90, 29);
                // The value label spans x 90 to 395.
                this.lblLastMainStaff.Size = new Size(305, 28);
                this.lblLastMainStaff.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 指名
                this.lblNominateMark.Location = new Point(351, 30);
                // The nomination mark overlays the right end of lblLastMainStaff, from x 351 to
                // 394, inside that label's right edge at 395.
                this.lblNominateMark.Size = new Size(43, 26);
                this.lblNominateMark.Font = new Font("Meiryo UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
                //履歴リスト
                this.dgvLastMenu.Location = new Point(1, 58);
                // The grid fills the rest of the page from y 58, 130 tall, ending at 188.
                this.dgvLastMenu.Size = new Size(394, 130);

                // The large branch fixes this column at 172 pixels with autosizing off. The small
                // branch switches it back to AllCells.
                this.dataGridViewTextBoxColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.dataGridViewTextBoxColumn4.Width = 172;

                // 予約データ
                this.tabPage12.Size = new Size(399, 196);
                // Each grid fills its page with one pixel spare on each side.
                this.dgvRsvSituation.Size = new Size(397, 194);
                // The reservation grid's columns total 72+59+72+72+98 = 373 pixels, inside the
                // 397-pixel grid.
                this.予約状況_予約日.Width = 72;
                this.予約状況_時間.Width = 59;
                this.予約状況_主担当.Width = 72;
                this.予約状況_メニュー.Width = 72;
                // The cancel-date column is the widest at 98.
                this.予約状況_キャンセル日.Width = 98;

                // 店販カルテ
                this.tabPage13.Size = new Size(399, 196);
                // The same 397 by 194 grid size as the reservation page.
                this.dgvItemHistory.Size = new Size(397, 194);
                // The sales-history columns total 72+72+59+59+59 = 321 pixels.
                this.店販履歴_売上日.Width = 72;
                this.店販履歴_商品名.Width = 72;
                this.店販履歴_数量.Width = 59;
                this.店販履歴_金額.Width = 59;
                // Quantity, amount and consumption share the narrower width of 59.
                this.店販履歴_消化.Width = 59;

                //来店
                this.label228.Location = new Point(420, 422);
                // The visit block begins at y 422 in the right half. Its 38-pixel row, taller than
                // the rest, holds the large visit button.
                this.label228.Size = new Size(90, 38);
                this.label228.Font = new Font("Meiryo UI", 12, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label227.Location = new Point(509, 422);
                // The visit frame spans x 509 to 761, like the upper right column.
                this.label227.Size = new Size(252, 38);

                //来店確認
                // 来店ボタンパネル
                this.panel1.Location = new Point(512, 424);
                // The button panel (512 to 634) is followed directly by the hour combo at 635.
                this.panel1.Size = new Size(122, 34);
                // 来店ボタン
                this.btnComing.Location = new Point(5, 0);
                // btnComing is 112 by 34 at panel x 5, so it ends at 117, inside the 122-pixel
                // panel.
                this.btnComing.Size = new Size(112, 34);
                // The visit button gets a large 15.75-point font.
                this.btnComing.Font = new Font("Meiryo UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 来店時間
                this.cmbComingHour.Location = new Point(635, 428);
                // Hour combo, unit label, minute combo, unit label run at x 635, 674, 695 and 734.
                // The last label ends at 755.
                this.cmbComingHour.Size = new Size(40, 22);
                this.cmbComingHour.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.lblComingHour.Location = new Point(674, 431);
                this.lblComingHour.Size = new Size(21, 17);
                this.lblComingHour.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The minute combo starts at 695, just past the hour unit label.
                this.cmbComingMinute.Location = new Point(695, 428);
                this.cmbComingMinute.Size = new Size(40, 22);
                this.cmbComingMinute.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The minute unit label ends at 755.
                this.lblComingMinute.Location = new Point(734, 431);
                this.lblComingMinute.Size = new Size(21, 17);
                this.lblComingMinute.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                //新規
                this.label218.Location = new Point(420, 459);
                // The new-or-existing row sits at y 459, one pixel above the visit row's bottom
                // edge at 460.
                this.label218.Size = new Size(90, 28);
                this.label218.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label217.Location = new Point(509, 459);
                // This frame spans x 509 to 761.
                this.label217.Size = new Size(252, 28);
                // 新規既存選択パネルのサイズ調整
                this.panel13.Location = new Point(512, 461);
                // The radio panel (512 to 749) sits inside the frame.
                this.panel13.Size = new Size(237, 24);
                // 新規
                this.rdoNew.Location = new Point(5, 0);
                // New at panel x 5.
                this.rdoNew.Size = new Size(70, 24);
                this.rdoNew.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 既存
                this.rdoExisting.Location = new Point(91, 0);
                this.rdoExisting.Size = new Size(70, 24);
                this.rdoExisting.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                //初回来店日
                this.label226.Location = new Point(420, 486);
                // The first-visit date row sits at y 486.
                this.label226.Size = new Size(90, 28);
                this.label226.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label13.Location = new Point(509, 486);
                // This frame spans x 509 to 761.
                this.label13.Size = new Size(252, 28);
                // 初回来店日年
                this.cmbFirstComingYear.Location = new Point(513, 488);
                // Year, month and day combos with unit labels run left to right. The last label
                // ends at 705.
                this.cmbFirstComingYear.Size = new Size(56, 22);
                this.cmbFirstComingYear.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label33.Location = new Point(568, 492);
                this.label33.Size = new Size(21, 17);
                this.label33.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 初回来店日月
                this.cmbFirstComingMonth.Location = new Point(587, 488);
                // Month at x 587, after the year unit label.
                this.cmbFirstComingMonth.Size = new Size(40, 22);
                this.cmbFirstComingMonth.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label15.Location = new Point(626, 492);
                this.label15.Size = new Size(21, 17);
                this.label15.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 初回来店日日
                this.cmbFirstComingDay.Location = new Point(645, 488);
                // Day at x 645.
                this.cmbFirstComingDay.Size = new Size(40, 22);
                this.cmbFirstComingDay.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label57.Location = new Point(684, 492);
                this.label57.Size = new Size(21, 17);
                this.label57.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                //メモ
                this.label229.Location = new Point(420, 513);
                // The memo, comment and message rows grow to 42 pixels for multi-line boxes: memo
                // at 513, comment at 554, message at 595.
                this.label229.Size = new Size(90, 42);
                this.label229.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label230.Location = new Point(509, 513);
                // The memo frame spans y 513 to 555.
                this.label230.Size = new Size(252, 42);
                // メモ
                this.txtMemo.Location = new Point(513, 515);
                // The memo box is 244 by 39 inside the 252 by 42 frame.
                this.txtMemo.Size = new Size(244, 39);
                this.txtMemo.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                //会話リスト
                this.label231.Location = new Point(420, 554);
                // The comment row starts at y 554.
                this.label231.Size = new Size(90, 42);
                this.label231.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label232.Location = new Point(509, 554);
                // The comment frame spans y 554 to 596.
                this.label232.Size = new Size(252, 42);

                // コメント
                this.txtComment.Location = new Point(513, 556);
                // The same 244 by 39 size as the memo box.
                this.txtComment.Size = new Size(244, 39);
                this.txtComment.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);

                this.lblTitleMessage.Location = new Point(420, 595);
                // The message row uses a 28-pixel frame, not 42.
                this.lblTitleMessage.Size = new Size(90, 28);
                this.lblTitleMessage.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label23.Location = new Point(509, 595);
                // The frame spans y 595 to 623, ending just above the button bar at 627.
                this.label23.Size = new Size(252, 28);

                // メッセージ
                this.txtMessage.Location = new Point(513, 597);
                // The message box is only 25 tall here.
                this.txtMessage.Size = new Size(244, 25);
                this.txtMessage.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // No scroll bars in the large branch. The small branch gives this box a vertical
                // scroll bar.
                this.txtMessage.ScrollBars = ScrollBars.None;

                // ボタンバー
                this.pnlFunction.Location = new Point(0, 627);
                // The bar is 995 wide and ends at x 995, inside the 1011-pixel client width.
                this.pnlFunction.Size = new Size(995, 40); // 余裕を持たせました
                // btnCustomerInfo keeps its position from InitializeComponent; only its size
                // changes.
                this.btnCustomerInfo.Size = new Size(80, 38);
                // Footer buttons are 80 wide on an 81-pixel step (85, 166, 247 and so on), so each
                // button leaves one pixel before the next.
                this.btnPayment.Location = new Point(85, 1);
                this.btnPayment.Size = new Size(80, 38);
                // The register button sits in the third slot at x 166.
                this.btnRsvReg.Location = new Point(166, 1);
                this.btnRsvReg.Size = new Size(80, 38);
                this.btnIntroducer.Location = new Point(247, 1);
                this.btnIntroducer.Size = new Size(80, 38);
                // Reservation cancel is in the fifth slot at 328.
                this.btnRsvCancel.Location = new Point(328, 1);
                this.btnRsvCancel.Size = new Size(80, 38);
                this.btnKarte.Location = new Point(409, 1);
                this.btnKarte.Size = new Size(80, 38);
                this.btnComingHistory.Location = new Point(490, 1);
                this.btnComingHistory.Size = new Size(80, 38);
                // btnClose sits in the eighth slot at 571, directly after the visit-history
                // button.
                this.btnClose.Location = new Point(571, 1);
                this.btnClose.Size = new Size(80, 38);
                // In the large branch F9 to F12 are visible and continue the 81-pixel step to x
                // 895. The last one ends at 975, inside the 995-pixel bar. The small branch hides
                // them.
                this.btn_F9.Visible = true;
                this.btn_F9.Location = new Point(652, 1);
                this.btn_F9.Size = new Size(80, 38);
                // F10 at 733.
                this.btn_F10.Visible = true;
                this.btn_F10.Location = new Point(733, 1);
                this.btn_F10.Size = new Size(80, 38);
                // F11 at 814.
                this.btn_F11.Visible = true;
                this.btn_F11.Location = new Point(814, 1);
                this.btn_F11.Size = new Size(80, 38);
                // F12 at 895.
                this.btn_F12.Visible = true;
                this.btn_F12.Location = new Point(895, 1);
                this.btn_F12.Size = new Size(80, 38);
                // クーポン表示位置
                this.picKupon.Location = new Point(841, 10);
                // ポップアップパネルを拡大
                this.pnlKupon.Location = new Point(774, 65);
                // The coupon panel spans x 774 to 995 and y 65 to 622. That fills the right strip
                // between the top icons and the button bar.
                this.pnlKupon.Size = new Size(221, 557);
                // The text box is 210 by 541 inside the 221 by 557 panel.
                this.txtKupon.Size = new Size(210, 541);

                // The web-reservation info button is shown only when GetHensuData("90015") returns
                // "1". Its position is set in both cases.
                if (Global.GetHensuData("90015").ToString() == "1")
                {
                    this.btnWebYInfo.Visible = true;
                }
                else
                {
                    this.btnWebYInfo.Visible = false;
                }

                // The extra buttons row sits at y 223, between the customer block (ends at 221)
                // and tcStaff (starts at 224).
                this.btnWebYInfo.Location = new Point(230, 223);
                this.btnWebYInfo.Size = new Size(101, 24);
                this.btnWebYInfo.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // Prepaid balance at x 332, 101 wide, ending at 433.
                this.btnPrepaidZan.Location = new Point(332, 223);
                this.btnPrepaidZan.Size = new Size(101, 24);
                this.btnPrepaidZan.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The today's-visits button spans x 444 to 557.
                this.btnTodayComingList.Location = new Point(444, 223);
                this.btnTodayComingList.Size = new Size(113, 24);
                this.btnTodayComingList.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // Reservation ban at 565 and repair at 659, each 90 wide. Repair ends at 749.
                this.btnRsvBan.Location = new Point(565, 223);
                this.btnRsvBan.Size = new Size(90, 24);
                this.btnRsvBan.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // Repair ends at x 749.
                this.btnRepair.Location = new Point(659, 223);
                this.btnRepair.Size = new Size(90, 24);
                this.btnRepair.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // btnUsedCheck sits at y 397, level with the top of tcOther, at x 222 inside
                // tcOther's width.
                this.btnUsedCheck.Location = new Point(222, 397);
                this.btnUsedCheck.Size = new Size(84, 24);
                this.btnUsedCheck.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // btnAppCode (895 to 950) and btnComingHistoryPrint (774 to 829) are 55-pixel
                // squares on the top row. picKupon sits between them at x 841.
                this.btnAppCode.Location = new Point(895, 10);
                this.btnAppCode.Size = new Size(55, 55);
                // btnComingHistoryPrint at x 774 lines up with the left edge of the coupon panel
                // below.
                this.btnComingHistoryPrint.Location = new Point(774, 10);
                this.btnComingHistoryPrint.Size = new Size(55, 55);
            }
            else
            {
                // The smaller geometry runs for any RsvScreenSize value other than "2".
                this.p_RsvScreenSize = false;
                // 見慣れたサイズに戻す
                this.Size = new Size(580, 685);
                // ClientSize is assigned after Size and so decides the final window size. The
                // 564-pixel client width equals the bar width set later in this branch.
                this.ClientSize = new Size(564, 648);
                // 予約登録の右側にピリオド
                this.pnlDate.Location = new Point(584, 10);
                // 来店月
                this.label58.Size = new Size(60, 25);
                // This branch uses 9-point fonts where the large branch uses 12 or 9.75.
                this.label58.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 来店日付
                this.label50.Location = new Point(69, 10);
                // The code frame spans x 69 to 300 and is 25 tall. Rows in this column step 24
                // pixels: 10, 34, 58, 82, 106.
                this.label50.Size = new Size(231, 25);
                // 追加
                this.btnNew.Location = new Point(72, 11);
                // btnNew sits at the frame's left end, x 72, here, unlike its right-end place in
                // the large branch.
                this.btnNew.Size = new Size(40, 23);
                this.btnNew.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 新規
                this.lblNew.Location = new Point(114, 15);
                // lblNew (114 to 145) and lblNewCode (145 to 222) overlap the txtCusCode strip
                // (113 to 223).
                this.lblNew.Size = new Size(31, 15);
                this.lblNew.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 顧客コードテキスト
                this.txtCusCode.Location = new Point(113, 12);
                // The code box spans x 113 to 223.
                this.txtCusCode.Size = new Size(110, 21);
                this.txtCusCode.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 顧客コード
                this.lblNewCode.Location = new Point(145, 15);
                // lblNewCode spans x 145 to 222.
                this.lblNewCode.Size = new Size(77, 15);
                this.lblNewCode.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // レベル
                this.lblLevel.Location = new Point(225, 13);
                // lblLevel at x 225, just right of the code box.
                this.lblLevel.Size = new Size(25, 19);
                // 検索
                this.btnSearch.Location = new Point(252, 11);
                // btnSearch spans x 252 to 298, inside the frame's right edge at 300.
                this.btnSearch.Size = new Size(46, 23);
                this.btnSearch.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 顧客名
                this.label145.Location = new Point(10, 34);
                // The name row starts at y 34, one 24-pixel step down.
                this.label145.Size = new Size(60, 25);
                this.label145.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // テキストボックスを内包したパネルにしました
                this.label144.Location = new Point(69, 34);
                // The name frame spans x 69 to 300.
                this.label144.Size = new Size(231, 25);
                // テキストボックスを内包する領域にセットすると和漢サイズが適正になります
                this.txtCusName.Location = new Point(72, 36);
                // The name box is 126 by 21.
                this.txtCusName.Size = new Size(126, 21);
                this.txtCusName.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // Top alignment with 1 pixel of padding suits the 21-pixel box. The large branch
                // centers a 49-pixel box instead.
                this.txtCusName.VerticalAlign = VerticalAlignEnum.Top;
                this.txtCusName.Padding = new Padding(1, 0, 0, 0);
                // 様
                this.label3.Location = new Point(198, 40);
                // 様 at x 198, where the name box ends.
                this.label3.Size = new Size(19, 15);
                this.label3.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 青丸
                this.picBall.Location = new Point(216, 40);
                // picBall at x 216, then picPostit at 234 and btnTelHistory at 262 to 297 along
                // the name row.
                this.picBall.Size = new Size(15, 14);
                // 付箋
                this.picPostit.Location = new Point(234, 38);
                // ＴＥＬ履歴ボタン
                this.btnTelHistory.Location = new Point(262, 36);
                // The phone-history button is 35 by 21.
                this.btnTelHistory.Size = new Size(35, 21);
                // カナ
                this.label143.Location = new Point(10, 58);
                // The kana row sits at y 58.
                this.label143.Size = new Size(60, 25);
                this.label143.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // テキストボックスを内包したパネルにしました
                this.label142.Location = new Point(69, 58);
                // The kana frame spans x 69 to 300.
                this.label142.Size = new Size(231, 25);
                // カナテキスト
                this.txtKana.Location = new Point(72, 60);
                // The kana box matches the name box, 126 by 21.
                this.txtKana.Size = new Size(126, 21);
                this.txtKana.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // asmobi
                this.lblAsmobi.Location = new Point(206, 61);
                // lblAsmobi uses 8.25 points, the smallest font in this branch.
                this.lblAsmobi.Size = new Size(90, 19);
                this.lblAsmobi.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // ＴＥＬ
                this.label140.Location = new Point(10, 82);
                // The TEL row sits at y 82.
                this.label140.Size = new Size(60, 25);
                this.label140.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // テキストボックスを内包したパネルにしました
                this.label136.Location = new Point(69, 82);
                // The TEL frame spans x 69 to 300.
                this.label136.Size = new Size(231, 25);
                // パネルサイズを少し狭く変えました
                this.txtTel.Location = new Point(72, 84);
                // The phone box is 126 by 21.
                this.txtTel.Size = new Size(126, 21);
                this.txtTel.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // One pixel of left padding against 5 in the large branch.
                this.txtTel.Padding = new Padding(1, 0, 0, 0);
                // asmobi
                this.panel2.Location = new Point(223, 84);
                // picAsmobiHope sits at panel2's origin, and panel2 starts at x 223, after the
                // phone box.
                this.picAsmobiHope.Location = new Point(0, 0);
                this.picAsmobiHope.Size = new Size(75, 21);
                // 紹介者コード
                this.label110.Location = new Point(10, 106);
                // The introducer header and frame are 49 tall, spanning y 106 to 155. The code box
                // sits on the upper half and the name box on the lower.
                this.label110.Size = new Size(60, 49);
                this.label110.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 紹介者名サイズ調整
                this.lblIntroducerName.Location = new Point(69, 106);
                // The frame spans x 69 to 300.
                this.lblIntroducerName.Size = new Size(231, 49);
                this.lblIntroducerName.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // Black text here, but the introducer-visibility block later sets White whenever
                // GetHensuData("90019") is not "1". Black stays only when it is "1".
                this.lblIntroducerName.ForeColor = Color.Black;
                // A 27-pixel top padding pushes this label's own text into the lower half of the
                // 49-pixel frame, below the code box.
                this.lblIntroducerName.Padding = new Padding(1, 27, 0, 0);
                // 紹介者コードパターンサイズ調整
                this.pnlIntroducerCode.Visible = false;
                this.txtIntroducerCodeW.Visible = false;
                this.txtIntroducerCode.Location = new Point(72, 108);
                // The plain code box is 126 by 21.
                this.txtIntroducerCode.Size = new Size(126, 21);
                this.txtIntroducerCode.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 検索ボタンサイズ調整
                this.btnIntroducerSearch.Location = new Point(239, 107);
                // The search button spans x 239 to 298.
                this.btnIntroducerSearch.Size = new Size(59, 23);
                this.btnIntroducerSearch.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 紹介者名サイズ位置調整
                this.txtIntroducerName.Location = new Point(72, 131);
                this.txtIntroducerName.Size = new Size(126, 21);
                this.txtIntroducerName.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 様
                this.lblIntroducerSama.Location = new Point(198, 135);
                // 様 at x 198, the same column as the customer-name 様.
                this.lblIntroducerSama.Size = new Size(19, 15);
                this.lblIntroducerSama.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 生年月日
                this.label120.Location = new Point(305, 10);
                // The right column in this branch starts at x 305, with value frames from x 362 or
                // 381 depending on the row.
                this.label120.Size = new Size(58, 25);
                this.label120.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠サイズ調整
                this.label116.Location = new Point(362, 10);
                // The birth frame is 192 by 49 and ends at x 554, which is also where the other
                // right-column frames end.
                this.label116.Size = new Size(192, 49);
                // 生年月日選択パネル
                this.btnEra.Location = new Point(364, 11);
                // The era button is 39 by 23.
                this.btnEra.Size = new Size(39, 23);
                this.btnEra.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 年
                this.cmbBirthYear.Location = new Point(405, 11);
                // The year combo is 52 wide.
                this.cmbBirthYear.Size = new Size(52, 21);
                this.cmbBirthYear.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label61.Location = new Point(457, 15);
                this.label61.Size = new Size(19, 15);
                // This branch replaces the 年 and 月 labels with "/" separators.
                this.label61.Text = "/";
                this.label61.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 月
                this.cmbBirthMonth.Location = new Point(467, 11);
                this.cmbBirthMonth.Size = new Size(38, 21);
                this.cmbBirthMonth.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label60.Location = new Point(504, 15);
                // The month separator label is narrowed to 12 pixels.
                this.label60.Size = new Size(12, 15);
                this.label60.Text = "/";
                this.label60.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 日
                this.cmbBirthDay.Location = new Point(515, 11);
                this.cmbBirthDay.Size = new Size(38, 21);
                this.cmbBirthDay.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label59.Location = new Point(534, 15);
                this.label59.Size = new Size(19, 15);
                // The day label is emptied, so the date reads as year/month/day with nothing after
                // the day.
                this.label59.Text = "";
                this.label59.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 年齢
                this.lblAge.Location = new Point(471, 37);
                // Age sits under the combos at y 37, with the birthday mark at x 512.
                this.lblAge.Size = new Size(40, 18);
                this.lblAge.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 誕生日マーク
                this.lblBirthdayMark.Location = new Point(512, 36);
                // The birthday mark stays bold in both branches.
                this.lblBirthdayMark.Size = new Size(35, 21);
                this.lblBirthdayMark.Font = new Font("Meiryo UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);

                // 性別
                this.label130.Location = new Point(305, 34);
                // The gender header is 77 wide. Right-column headers here use 77 (or 58 for the
                // birth header) against 90 in the large branch.
                this.label130.Size = new Size(77, 25);
                this.label130.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 性別ラベル
                this.label126.Location = new Point(381, 34);
                // The gender frame is 88 wide, enough for two 40-pixel buttons at 384 and 426.
                this.label126.Size = new Size(88, 25);
                // 性別ボタン
                this.btnWoman.Location = new Point(384, 36);
                this.btnWoman.Size = new Size(40, 21);
                this.btnMan.Location = new Point(426, 36);
                // btnMan at x 426, 2 pixels after btnWoman ends at 424.
                this.btnMan.Size = new Size(40, 21);

                // 来店誘引
                this.label2.Location = new Point(305, 58);
                this.label2.Size = new Size(77, 25);
                // label2 uses 8.25 points in this branch.
                this.label2.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // ラベル
                this.lblFirstComingIncentiveName.Location = new Point(381, 58);
                // This frame spans x 381 to 554.
                this.lblFirstComingIncentiveName.Size = new Size(173, 25);
                this.lblFirstComingIncentiveName.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 来店動機
                this.label99.Location = new Point(305, 82);
                // The incentive row sits at y 82.
                this.label99.Size = new Size(77, 25);
                this.label99.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // ラベル
                this.lblComingIncentiveName.Location = new Point(381, 82);
                // This frame spans x 381 to 554.
                this.lblComingIncentiveName.Size = new Size(173, 25);
                // コンボ
                this.cmbComingIncentive.Location = new Point(384, 83);
                // The combo is 129 wide (384 to 513), well short of the frame's right edge.
                this.cmbComingIncentive.Size = new Size(129, 21);
                this.cmbComingIncentive.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 顧客会員
                this.label88.Location = new Point(305, 106);
                this.label88.Size = new Size(77, 25);
                this.label88.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠サイズ調整
                this.lblMemberKbnName.Location = new Point(381, 106);
                // This frame spans x 381 to 554.
                this.lblMemberKbnName.Size = new Size(173, 25);
                this.lblMemberKbnName.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 受付名
                this.label71.Location = new Point(305, 130);
                // The reception row sits at y 130.
                this.label71.Size = new Size(77, 25);
                this.label71.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠サイズ調整
                this.lblReceptionName.Location = new Point(381, 130);
                // This frame spans x 381 to 554.
                this.lblReceptionName.Size = new Size(173, 25);
                this.lblReceptionName.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 検索ボタン
                this.btnReception.Location = new Point(493, 131);
                // btnReception spans x 493 to 552 and uses 8.25 points.
                this.btnReception.Size = new Size(59, 23);
                this.btnReception.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 早割・次回予約
                this.lblEarlyDiscountTitle.Location = new Point(305, 154);
                this.lblEarlyDiscountTitle.Size = new Size(77, 25);
                this.lblEarlyDiscountTitle.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠サイズ調整
                this.lblEarlyDiscountBack.Location = new Point(381, 154);
                // This frame spans x 381 to 554.
                this.lblEarlyDiscountBack.Size = new Size(173, 25);
                // 早割選択パネルのサイズ調整
                this.pnlEarlyDiscount.Location = new Point(382, 155);
                // The panel is 152 by 23.
                this.pnlEarlyDiscount.Size = new Size(152, 23);
                // 早割テキスト
                this.rdoEarlyDiscountYes.Location = new Point(1, 0);
                // The radios are 59 wide at panel x 1 and 60, so they touch.
                this.rdoEarlyDiscountYes.Size = new Size(59, 23);
                this.rdoEarlyDiscountYes.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 早割の有無
                this.rdoEarlyDiscountNo.Location = new Point(60, 0);
                this.rdoEarlyDiscountNo.Size = new Size(59, 23);
                this.rdoEarlyDiscountNo.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 主要コントロール
                this.tcStaff.Location = new Point(10, 195);
                // tcStaff spans y 195 to 353 and x 10 to 555.
                this.tcStaff.Size = new Size(545, 158);
                this.tcStaff.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 主要コントロール
                this.tabMain.Size = new Size(537, 126);
                // 予約日
                this.label166.Size = new Size(70, 25);
                // Main-tab rows in this branch step 24 pixels from y 3, with 25-pixel frames. The
                // fifth row ends at 124, inside the 126-pixel page.
                this.label166.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.lblRsvDate.Location = new Point(71, 3);
                // The left frames span x 71 to 272, and buttons at x 206 to 270 sit at their right
                // ends.
                this.lblRsvDate.Size = new Size(201, 25);
                this.lblRsvDate.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // カレンダーパネル位置調整
                this.btnDate.Location = new Point(206, 4);
                // btnDate is 64 by 23 at x 206.
                this.btnDate.Size = new Size(64, 23);
                // 時間枠
                this.label164.Location = new Point(2, 27);
                // The time row sits at y 27.
                this.label164.Size = new Size(70, 25);
                this.label164.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label163.Location = new Point(71, 27);
                // This frame spans x 71 to 272.
                this.label163.Size = new Size(201, 25);
                // 時間枠自体
                this.cmbRsvHourMain.Location = new Point(74, 28);
                // Hour combo at 74, unit label at 111, minute combo at 129, unit label at 166.
                this.cmbRsvHourMain.Size = new Size(38, 21);
                this.cmbRsvHourMain.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label45.Location = new Point(111, 32);
                this.label45.Size = new Size(19, 15);
                this.label45.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The minute combo at x 129.
                this.cmbRsvMinuteMain.Location = new Point(129, 28);
                this.cmbRsvMinuteMain.Size = new Size(38, 21);
                this.cmbRsvMinuteMain.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The minute unit label ends at 185.
                this.label43.Location = new Point(166, 32);
                this.label43.Size = new Size(19, 15);
                this.label43.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 現在時刻取得・メニュー詳細取得ボタン
                this.btnCurrentTime.Location = new Point(206, 28);
                // btnCurrentTime is 64 by 23, the same as btnDate.
                this.btnCurrentTime.Size = new Size(64, 23);
                this.btnCurrentTime.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 主要メニュー
                this.label160.Location = new Point(2, 51);
                // The main-menu row sits at y 51.
                this.label160.Size = new Size(70, 25);
                this.label160.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label159.Location = new Point(71, 51);
                // This frame spans x 71 to 272.
                this.label159.Size = new Size(201, 25);
                // メニュー表示
                this.lblMenuMainName.Location = new Point(73, 54);
                // The menu name label spans 73 to 206, where btnMenuMain begins.
                this.lblMenuMainName.Size = new Size(133, 21);
                this.lblMenuMainName.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // btnMenuMain at x 206.
                this.btnMenuMain.Location = new Point(206, 52);
                this.btnMenuMain.Size = new Size(64, 23);
                this.btnMenuMain.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 施術時間
                this.label162.Location = new Point(2, 75);
                // The treatment-time row sits at y 75.
                this.label162.Size = new Size(70, 25);
                this.label162.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label161.Location = new Point(71, 75);
                // This frame spans x 71 to 272.
                this.label161.Size = new Size(201, 25);
                // 施術時間テキスト
                this.txtTimeMain.Location = new Point(74, 77);
                // The minutes box is 34 wide, with its unit label at 108.
                this.txtTimeMain.Size = new Size(34, 21);
                this.txtTimeMain.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label62.Location = new Point(108, 80);
                // The unit label is 19 by 15.
                this.label62.Size = new Size(19, 15);
                this.label62.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // メニュー詳細
                this.label158.Location = new Point(2, 99);
                // The menu-detail row sits at y 99.
                this.label158.Size = new Size(70, 25);
                this.label158.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label157.Location = new Point(71, 99);
                // This frame spans x 71 to 272.
                this.label157.Size = new Size(201, 25);
                // メニュー表示
                this.lblMenuDetailName.Location = new Point(73, 102);
                // The detail label also spans 73 to 206.
                this.lblMenuDetailName.Size = new Size(133, 21);
                this.lblMenuDetailName.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // btnMenuDetail at x 206.
                this.btnMenuDetail.Location = new Point(206, 100);
                this.btnMenuDetail.Size = new Size(64, 23);
                this.btnMenuDetail.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 予約
                this.label156.Location = new Point(277, 3);
                // The right half starts at x 277, with frames from 351 that are 181 wide, ending
                // at 532 inside the 537-pixel page.
                this.label156.Size = new Size(75, 25);
                this.label156.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label155.Location = new Point(351, 3);
                // This frame spans x 351 to 532.
                this.label155.Size = new Size(181, 25);
                // 予約選択パネルのサイズ調整
                this.panel5.Location = new Point(352, 4);
                // The reservation radio panel is 126 wide.
                this.panel5.Size = new Size(126, 23);
                // 予約テキスト
                this.rdoReservationYes.Location = new Point(1, 0);
                // Yes at panel x 1 and No at 60, 59 pixels each, so they touch.
                this.rdoReservationYes.Size = new Size(59, 23);
                this.rdoReservationYes.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 予約の有無
                this.rdoReservationNo.Location = new Point(60, 0);
                this.rdoReservationNo.Size = new Size(59, 23);
                this.rdoReservationNo.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 指名
                this.label151.Location = new Point(277, 27);
                // The designation row sits at y 27.
                this.label151.Size = new Size(75, 25);
                this.label151.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label154.Location = new Point(351, 27);
                // This frame spans x 351 to 532.
                this.label154.Size = new Size(181, 25);
                // 指名選択パネルのサイズ調整
                this.panel6.Location = new Point(352, 28);
                // The same 126 by 23 panel as the reservation row.
                this.panel6.Size = new Size(126, 23);
                // 指名テキスト
                this.rdoDesignationYes.Location = new Point(1, 0);
                // The same radio pattern as the reservation row.
                this.rdoDesignationYes.Size = new Size(59, 23);
                this.rdoDesignationYes.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 指名の有無
                this.rdoDesignationNo.Location = new Point(60, 0);
                this.rdoDesignationNo.Size = new Size(59, 23);
                this.rdoDesignationNo.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 男女希望 犬名／犬種
                this.label149.Location = new Point(277, 51);
                // The row at y 51 is the shared gender-or-dog row.
                this.label149.Size = new Size(75, 25);
                this.label149.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label153.Location = new Point(351, 51);
                this.label153.Size = new Size(181, 25);
                // This font call omits the unit and character-set arguments, so the Font
                // constructor's defaults apply to this frame.
                this.label153.Font = new Font("Meiryo UI", 9F, FontStyle.Regular);
                // 選択パネルのサイズ調整
                this.pnlGender.Location = new Point(352, 52);
                // The gender panel is 179 wide for three 59-pixel radios at 1, 60 and 119. The
                // last ends at 178.
                this.pnlGender.Size = new Size(179, 23);
                // 全部テキスト
                this.rdoGenderAllMain.Location = new Point(1, 0);
                // All at panel x 1.
                this.rdoGenderAllMain.Size = new Size(59, 23);
                this.rdoGenderAllMain.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 女
                this.rdoGenderWomanMain.Location = new Point(60, 0);
                // Woman at panel x 60.
                this.rdoGenderWomanMain.Size = new Size(59, 23);
                this.rdoGenderWomanMain.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 男
                this.rdoGenderManMain.Location = new Point(119, 0);
                // Man at panel x 119.
                this.rdoGenderManMain.Size = new Size(59, 23);
                this.rdoGenderManMain.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 犬名犬種
                this.btnDogMain.Location = new Point(471, 52);
                this.btnDogMain.Size = new Size(59, 23);
                this.btnDogMain.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 男女希望・犬名／犬種の切替
                if (Global.GetHensuData("90274") != "1")
                {
                    this.label149.Text = "男女希望";
                    this.pnlGender.Visible = true;
                    this.btnDogMain.Visible = false;
                }
                else
                {
                    // Unlike the large branch, this branch shows the dog button without checking
                    // the 家族情報 column flag and does not disable it.
                    this.label149.Text = "犬名／犬種";
                    this.pnlGender.Visible = false;
                    this.btnDogMain.Visible = true;
                }

                // スタッフ
                this.label152.Location = new Point(277, 75);
                // The staff row sits at y 75.
                this.label152.Size = new Size(75, 25);
                this.label152.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.lblStaffMainName.Location = new Point(351, 75);
                // This frame spans x 351 to 532.
                this.lblStaffMainName.Size = new Size(181, 25);
                this.lblStaffMainName.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.lblStaffMainNameR.Location = new Point(353, 78);
                // The staff name overlay is 110 wide and ends at 463, before btnStaffMain at 471.
                this.lblStaffMainNameR.Size = new Size(110, 20);
                this.lblStaffMainNameR.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 検索ボタン
                this.btnStaffMain.Location = new Point(471, 76);
                // btnStaffMain spans x 471 to 530.
                this.btnStaffMain.Size = new Size(59, 23);
                this.btnStaffMain.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 椅子
                this.lblChairMainTitle.Location = new Point(277, 99);
                // The chair row sits at y 99.
                this.lblChairMainTitle.Size = new Size(75, 25);
                this.lblChairMainTitle.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.lblChairMainName.Location = new Point(351, 99);
                // This frame spans x 351 to 532.
                this.lblChairMainName.Size = new Size(181, 25);
                this.lblChairMainName.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairMain.Location = new Point(440, 100);
                // Chair select at 440 and cancel at 485, 45 pixels each, so they touch and end at
                // 530.
                this.btnChairMain.Size = new Size(45, 23);
                this.btnChairMain.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairMainCancel.Location = new Point(485, 100);
                // Cancel at x 485.
                this.btnChairMainCancel.Size = new Size(45, 23);
                this.btnChairMainCancel.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);


                // Sub pages and panels here are both 537 by 126. The large branch makes the panels
                // 3 pixels shorter than their pages.
                this.tabSub1.Size = new Size(537, 126);

                // サブ
                this.pnlSub1.Size = new Size(537, 126);
                // 予約日
                this.label87.Size = new Size(70, 25);
                // The same 70 by 25 header size as the main tab.
                this.label87.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label86.Location = new Point(71, 3);
                // The sub time frame spans x 71 to 272.
                this.label86.Size = new Size(201, 25);
                // 時間枠自体
                this.cmbRsvHourSub1.Location = new Point(74, 4);
                // Sub-tab combos sit one pixel higher (y 4) than on the main tab.
                this.cmbRsvHourSub1.Size = new Size(38, 21);
                this.cmbRsvHourSub1.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label47.Location = new Point(111, 8);
                this.label47.Size = new Size(19, 15);
                this.label47.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The minute combo at x 129.
                this.cmbRsvMinuteSub1.Location = new Point(129, 4);
                this.cmbRsvMinuteSub1.Size = new Size(38, 21);
                this.cmbRsvMinuteSub1.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The minute unit label ends at 185.
                this.label46.Location = new Point(166, 8);
                this.label46.Size = new Size(19, 15);
                this.label46.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 次の施術者決定ボタン・メニュー詳細取得ボタン
                this.btnNextSub1.Location = new Point(184, 4);
                // The next button spans x 184 to 270.
                this.btnNextSub1.Size = new Size(86, 23);
                this.btnNextSub1.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 主要メニュー
                this.label89.Location = new Point(2, 27);
                // The sub menu row sits at y 27.
                this.label89.Size = new Size(70, 25);
                this.label89.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label42.Location = new Point(71, 27);
                // This frame spans x 71 to 272.
                this.label42.Size = new Size(201, 25);
                // メニュー表示
                this.lblMenuSub1Name.Location = new Point(73, 29);
                // The sub menu name label is only 98 wide (73 to 171), leaving room for select
                // (184) and cancel (227).
                this.lblMenuSub1Name.Size = new Size(98, 21);
                this.lblMenuSub1Name.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The select button at x 184.
                this.btnMenuSub1.Location = new Point(184, 28);
                this.btnMenuSub1.Size = new Size(43, 23);
                this.btnMenuSub1.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // Cancel at 227, ending at 270.
                this.btnMenuSub1Cancel.Location = new Point(227, 28);
                this.btnMenuSub1Cancel.Size = new Size(43, 23);
                this.btnMenuSub1Cancel.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 施術時間
                this.label91.Location = new Point(2, 51);
                // The sub treatment-time row sits at y 51.
                this.label91.Size = new Size(70, 25);
                this.label91.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label90.Location = new Point(71, 51);
                // This frame spans x 71 to 272.
                this.label90.Size = new Size(201, 25);
                // 施術時間テキスト
                this.txtTimeSub1.Location = new Point(74, 53);
                // The minutes box is 34 wide.
                this.txtTimeSub1.Size = new Size(34, 21);
                this.txtTimeSub1.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label63.Location = new Point(108, 56);
                // The unit label is 19 by 15.
                this.label63.Size = new Size(19, 15);
                this.label63.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 予約
                this.label98.Location = new Point(277, 3);
                // The gender-or-dog row moves to y 3 on sub tabs.
                this.label98.Size = new Size(75, 25);
                this.label98.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label97.Location = new Point(351, 3);
                this.label97.Size = new Size(181, 25);
                // Only the family and size are given, so the rest of this font comes from the Font
                // constructor's defaults.
                this.label97.Font = new Font("Meiryo UI", 9F);
                // 選択パネルのサイズ調整
                this.pnlGender1.Location = new Point(349, 4);
                // Sub gender panels start at x 349, two pixels left of the frame, and are 182
                // wide. Radios sit at 4, 63 and 122.
                this.pnlGender1.Size = new Size(182, 23);
                // 全部テキスト
                this.rdoGenderAllSub1.Location = new Point(4, 0);
                // All at panel x 4.
                this.rdoGenderAllSub1.Size = new Size(59, 23);
                this.rdoGenderAllSub1.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 女
                this.rdoGenderWomanSub1.Location = new Point(63, 0);
                // Woman at panel x 63.
                this.rdoGenderWomanSub1.Size = new Size(59, 23);
                this.rdoGenderWomanSub1.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 男
                this.rdoGenderManSub1.Location = new Point(122, 0);
                // Man at panel x 122.
                this.rdoGenderManSub1.Size = new Size(59, 23);
                this.rdoGenderManSub1.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 犬名犬種
                this.btnDogSub1.Location = new Point(485, 4);
                this.btnDogSub1.Size = new Size(45, 23);
                this.btnDogSub1.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The same 90274 toggle. Like the main row in this branch, the dog button is shown
                // without the column check.
                if (Global.GetHensuData("90274") != "1")
                {
                    this.label98.Text = "男女希望";
                    this.pnlGender1.Visible = true;
                    this.btnDogSub1.Visible = false;
                }
                else
                {
                    this.label98.Text = "犬名／犬種";
                    this.pnlGender1.Visible = false;
                    this.btnDogSub1.Visible = true;
                }

                // スタッフ
                this.label93.Location = new Point(277, 27);
                // The sub staff row sits at y 27.
                this.label93.Size = new Size(75, 25);
                this.label93.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.lblStaffSub1Name.Location = new Point(351, 27);
                // This frame spans x 351 to 532.
                this.lblStaffSub1Name.Size = new Size(181, 25);
                this.lblStaffSub1Name.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.lblStaffSub1NameR.Location = new Point(353, 30);
                // The sub staff name overlay is 88 wide, ending at 441, where the select button
                // starts.
                this.lblStaffSub1NameR.Size = new Size(88, 20);
                this.lblStaffSub1NameR.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 検索ボタン
                this.btnStaffSub1.Location = new Point(440, 28);
                // Select at 440 and cancel at 485.
                this.btnStaffSub1.Size = new Size(45, 23);
                this.btnStaffSub1.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // Cancel at x 485.
                this.btnStaffSub1Cancel.Location = new Point(485, 28);
                this.btnStaffSub1Cancel.Size = new Size(45, 23);
                this.btnStaffSub1Cancel.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 椅子
                this.lblChairSub1Title.Location = new Point(277, 51);
                // The sub chair row sits at y 51.
                this.lblChairSub1Title.Size = new Size(75, 25);
                this.lblChairSub1Title.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボックス
                this.lblChairSub1Name.Location = new Point(351, 51);
                // This frame spans x 351 to 532.
                this.lblChairSub1Name.Size = new Size(181, 25);
                this.lblChairSub1Name.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub1.Location = new Point(440, 52);
                // The chair select and cancel pair at 440 and 485.
                this.btnChairSub1.Size = new Size(45, 23);
                this.btnChairSub1.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub1Cancel.Location = new Point(485, 52);
                // Cancel at x 485.
                this.btnChairSub1Cancel.Size = new Size(45, 23);
                this.btnChairSub1Cancel.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // Sub tab 2 repeats sub tab 1's smaller geometry.
                this.tabSub2.Size = new Size(537, 126);

                // サブ
                this.pnlSub2.Size = new Size(537, 126);
                // 予約日
                this.label11.Size = new Size(70, 25);
                this.label11.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label10.Location = new Point(71, 3);
                this.label10.Size = new Size(201, 25);
                // 時間枠自体
                this.cmbRsvHourSub2.Location = new Point(74, 4);
                // The same combo positions as sub tab 1.
                this.cmbRsvHourSub2.Size = new Size(38, 21);
                this.cmbRsvHourSub2.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label49.Location = new Point(111, 8);
                this.label49.Size = new Size(19, 15);
                this.label49.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.cmbRsvMinuteSub2.Location = new Point(129, 4);
                this.cmbRsvMinuteSub2.Size = new Size(38, 21);
                this.cmbRsvMinuteSub2.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label48.Location = new Point(166, 8);
                this.label48.Size = new Size(19, 15);
                this.label48.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 次の施術者決定ボタン・メニュー詳細取得ボタン
                this.btnNextSub2.Location = new Point(184, 4);
                // The same next button as sub tab 1.
                this.btnNextSub2.Size = new Size(86, 23);
                this.btnNextSub2.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 主要メニュー
                this.label9.Location = new Point(2, 27);
                this.label9.Size = new Size(70, 25);
                this.label9.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label8.Location = new Point(71, 27);
                this.label8.Size = new Size(201, 25);
                // メニュー表示
                this.lblMenuSub2Name.Location = new Point(73, 29);
                // The same 98-pixel menu name label.
                this.lblMenuSub2Name.Size = new Size(98, 21);
                this.lblMenuSub2Name.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnMenuSub2.Location = new Point(184, 28);
                this.btnMenuSub2.Size = new Size(43, 23);
                this.btnMenuSub2.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnMenuSub2Cancel.Location = new Point(227, 28);
                this.btnMenuSub2Cancel.Size = new Size(43, 23);
                this.btnMenuSub2Cancel.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 施術時間
                this.label7.Location = new Point(2, 51);
                this.label7.Size = new Size(70, 25);
                this.label7.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label6.Location = new Point(71, 51);
                this.label6.Size = new Size(201, 25);
                // 施術時間テキスト
                this.txtTimeSub2.Location = new Point(74, 53);
                // The same 34-pixel minutes box.
                this.txtTimeSub2.Size = new Size(34, 21);
                this.txtTimeSub2.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label65.Location = new Point(108, 56);
                this.label65.Size = new Size(19, 15);
                this.label65.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 予約
                this.label1.Location = new Point(277, 3);
                this.label1.Size = new Size(75, 25);
                this.label1.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label5.Location = new Point(351, 3);
                this.label5.Size = new Size(181, 25);
                // A two-argument font, as on sub tab 1's frame.
                this.label5.Font = new Font("Meiryo UI", 9F);
                // 選択パネルのサイズ調整
                this.pnlGender2.Location = new Point(349, 4);
                // The same gender panel position.
                this.pnlGender2.Size = new Size(182, 23);
                // 全部テキスト
                this.rdoGenderAllSub2.Location = new Point(4, 0);
                this.rdoGenderAllSub2.Size = new Size(59, 23);
                this.rdoGenderAllSub2.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 女
                this.rdoGenderWomanSub2.Location = new Point(63, 0);
                this.rdoGenderWomanSub2.Size = new Size(59, 23);
                this.rdoGenderWomanSub2.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 男
                this.rdoGenderManSub2.Location = new Point(122, 0);
                this.rdoGenderManSub2.Size = new Size(59, 23);
                this.rdoGenderManSub2.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // スタッフ
                this.label4.Location = new Point(277, 27);
                this.label4.Size = new Size(75, 25);
                this.label4.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.lblStaffSub2Name.Location = new Point(351, 27);
                // The same staff frame.
                this.lblStaffSub2Name.Size = new Size(181, 25);
                this.lblStaffSub2Name.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.lblStaffSub2NameR.Location = new Point(353, 30);
                this.lblStaffSub2NameR.Size = new Size(88, 20);
                this.lblStaffSub2NameR.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 検索ボタン
                this.btnStaffSub2.Location = new Point(440, 28);
                this.btnStaffSub2.Size = new Size(45, 23);
                this.btnStaffSub2.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnStaffSub2Cancel.Location = new Point(485, 28);
                this.btnStaffSub2Cancel.Size = new Size(45, 23);
                this.btnStaffSub2Cancel.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 犬名犬種
                this.btnDogSub2.Location = new Point(485, 4);
                this.btnDogSub2.Size = new Size(45, 23);
                this.btnDogSub2.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The same unconditional-dog-button toggle for sub tab 2.
                if (Global.GetHensuData("90274") != "1")
                {
                    this.label1.Text = "男女希望";
                    this.pnlGender2.Visible = true;
                    this.btnDogSub2.Visible = false;
                }
                else
                {
                    this.label1.Text = "犬名／犬種";
                    this.pnlGender2.Visible = false;
                    this.btnDogSub2.Visible = true;
                }

                // 椅子
                this.lblChairSub2Title.Location = new Point(277, 51);
                this.lblChairSub2Title.Size = new Size(75, 25);
                this.lblChairSub2Title.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボックス
                this.lblChairSub2Name.Location = new Point(351, 51);
                // The same chair frame.
                this.lblChairSub2Name.Size = new Size(181, 25);
                this.lblChairSub2Name.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub2.Location = new Point(440, 52);
                this.btnChairSub2.Size = new Size(45, 23);
                this.btnChairSub2.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub2Cancel.Location = new Point(485, 52);
                this.btnChairSub2Cancel.Size = new Size(45, 23);
                this.btnChairSub2Cancel.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // Sub tab 3 repeats the same geometry.
                this.tabSub3.Size = new Size(537, 126);

                // サブ
                this.pnlSub3.Size = new Size(537, 126);
                // 予約日
                this.label21.Size = new Size(70, 25);
                this.label21.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label20.Location = new Point(71, 3);
                this.label20.Size = new Size(201, 25);
                // 時間枠自体
                this.cmbRsvHourSub3.Location = new Point(74, 4);
                // The same combo positions.
                this.cmbRsvHourSub3.Size = new Size(38, 21);
                this.cmbRsvHourSub3.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label52.Location = new Point(111, 8);
                this.label52.Size = new Size(19, 15);
                this.label52.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.cmbRsvMinuteSub3.Location = new Point(129, 4);
                this.cmbRsvMinuteSub3.Size = new Size(38, 21);
                this.cmbRsvMinuteSub3.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label51.Location = new Point(166, 8);
                this.label51.Size = new Size(19, 15);
                this.label51.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 次の施術者決定ボタン・メニュー詳細取得ボタン
                this.btnNextSub3.Location = new Point(184, 4);
                this.btnNextSub3.Size = new Size(86, 23);
                this.btnNextSub3.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 主要メニュー
                this.label19.Location = new Point(2, 27);
                this.label19.Size = new Size(70, 25);
                this.label19.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label18.Location = new Point(71, 27);
                this.label18.Size = new Size(201, 25);
                // メニュー表示
                this.lblMenuSub3Name.Location = new Point(73, 29);
                // The same 98-pixel menu name label.
                this.lblMenuSub3Name.Size = new Size(98, 21);
                this.lblMenuSub3Name.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnMenuSub3.Location = new Point(184, 28);
                this.btnMenuSub3.Size = new Size(43, 23);
                this.btnMenuSub3.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnMenuSub3Cancel.Location = new Point(227, 28);
                this.btnMenuSub3Cancel.Size = new Size(43, 23);
                this.btnMenuSub3Cancel.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 施術時間
                this.label17.Location = new Point(2, 51);
                this.label17.Size = new Size(70, 25);
                this.label17.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label16.Location = new Point(71, 51);
                this.label16.Size = new Size(201, 25);
                // 施術時間テキスト
                this.txtTimeSub3.Location = new Point(74, 53);
                this.txtTimeSub3.Size = new Size(34, 21);
                this.txtTimeSub3.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label66.Location = new Point(108, 56);
                this.label66.Size = new Size(19, 15);
                this.label66.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 予約
                this.label12.Location = new Point(277, 3);
                this.label12.Size = new Size(75, 25);
                this.label12.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label44.Location = new Point(351, 3);
                this.label44.Size = new Size(181, 25);
                // A two-argument font again.
                this.label44.Font = new Font("Meiryo UI", 9F);
                // 選択パネルのサイズ調整
                this.pnlGender3.Location = new Point(349, 4);
                // The same gender panel position.
                this.pnlGender3.Size = new Size(182, 23);
                // 全部テキスト
                this.rdoGenderAllSub3.Location = new Point(4, 0);
                this.rdoGenderAllSub3.Size = new Size(59, 23);
                this.rdoGenderAllSub3.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 女
                this.rdoGenderWomanSub3.Location = new Point(63, 0);
                this.rdoGenderWomanSub3.Size = new Size(59, 23);
                this.rdoGenderWomanSub3.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 男
                this.rdoGenderManSub3.Location = new Point(122, 0);
                this.rdoGenderManSub3.Size = new Size(59, 23);
                this.rdoGenderManSub3.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 犬名犬種
                this.btnDogSub3.Location = new Point(485, 4);
                this.btnDogSub3.Size = new Size(45, 23);
                this.btnDogSub3.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The same toggle for sub tab 3.
                if (Global.GetHensuData("90274") != "1")
                {
                    this.label12.Text = "男女希望";
                    this.pnlGender3.Visible = true;
                    this.btnDogSub3.Visible = false;
                }
                else
                {
                    this.label12.Text = "犬名／犬種";
                    this.pnlGender3.Visible = false;
                    this.btnDogSub3.Visible = true;
                }

                // スタッフ
                this.label14.Location = new Point(277, 27);
                this.label14.Size = new Size(75, 25);
                this.label14.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.lblStaffSub3Name.Location = new Point(351, 27);
                // The same staff frame.
                this.lblStaffSub3Name.Size = new Size(181, 25);
                this.lblStaffSub3Name.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.lblStaffSub3NameR.Location = new Point(353, 30);
                this.lblStaffSub3NameR.Size = new Size(88, 20);
                this.lblStaffSub3NameR.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 検索ボタン
                this.btnStaffSub3.Location = new Point(440, 28);
                this.btnStaffSub3.Size = new Size(45, 23);
                this.btnStaffSub3.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnStaffSub3Cancel.Location = new Point(485, 28);
                this.btnStaffSub3Cancel.Size = new Size(45, 23);
                this.btnStaffSub3Cancel.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 椅子
                this.lblChairSub3Title.Location = new Point(277, 51);
                this.lblChairSub3Title.Size = new Size(75, 25);
                this.lblChairSub3Title.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボックス
                this.lblChairSub3Name.Location = new Point(351, 51);
                // The same chair frame.
                this.lblChairSub3Name.Size = new Size(181, 25);
                this.lblChairSub3Name.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub3.Location = new Point(440, 52);
                this.btnChairSub3.Size = new Size(45, 23);
                this.btnChairSub3.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub3Cancel.Location = new Point(485, 52);
                this.btnChairSub3Cancel.Size = new Size(45, 23);
                this.btnChairSub3Cancel.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // Sub tab 4 repeats the same geometry.
                this.tabSub4.Size = new Size(537, 126);

                // サブ
                this.pnlSub4.Size = new Size(537, 126);
                // 予約日
                this.label31.Size = new Size(70, 25);
                this.label31.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label30.Location = new Point(71, 3);
                this.label30.Size = new Size(201, 25);
                // 時間枠自体
                this.cmbRsvHourSub4.Location = new Point(74, 4);
                // The same combo positions.
                this.cmbRsvHourSub4.Size = new Size(38, 21);
                this.cmbRsvHourSub4.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label54.Location = new Point(111, 8);
                this.label54.Size = new Size(19, 15);
                this.label54.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.cmbRsvMinuteSub4.Location = new Point(129, 4);
                this.cmbRsvMinuteSub4.Size = new Size(38, 21);
                this.cmbRsvMinuteSub4.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label53.Location = new Point(166, 8);
                this.label53.Size = new Size(19, 15);
                this.label53.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 次の施術者決定ボタン・メニュー詳細取得ボタン
                this.btnNextSub4.Location = new Point(184, 4);
                this.btnNextSub4.Size = new Size(86, 23);
                this.btnNextSub4.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 主要メニュー
                this.label29.Location = new Point(2, 27);
                this.label29.Size = new Size(70, 25);
                this.label29.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label28.Location = new Point(71, 27);
                this.label28.Size = new Size(201, 25);
                // メニュー表示
                this.lblMenuSub4Name.Location = new Point(73, 29);
                // The same 98-pixel menu name label.
                this.lblMenuSub4Name.Size = new Size(98, 21);
                this.lblMenuSub4Name.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnMenuSub4.Location = new Point(184, 28);
                this.btnMenuSub4.Size = new Size(43, 23);
                this.btnMenuSub4.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnMenuSub4Cancel.Location = new Point(227, 28);
                this.btnMenuSub4Cancel.Size = new Size(43, 23);
                this.btnMenuSub4Cancel.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 施術時間
                this.label27.Location = new Point(2, 51);
                this.label27.Size = new Size(70, 25);
                this.label27.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label26.Location = new Point(71, 51);
                this.label26.Size = new Size(201, 25);
                // 施術時間テキスト
                this.txtTimeSub4.Location = new Point(74, 53);
                this.txtTimeSub4.Size = new Size(34, 21);
                this.txtTimeSub4.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label67.Location = new Point(108, 56);
                this.label67.Size = new Size(19, 15);
                this.label67.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 予約
                this.label22.Location = new Point(277, 3);
                this.label22.Size = new Size(75, 25);
                this.label22.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label25.Location = new Point(351, 3);
                this.label25.Size = new Size(181, 25);
                // A two-argument font again.
                this.label25.Font = new Font("Meiryo UI", 9F);
                // 選択パネルのサイズ調整
                this.pnlGender4.Location = new Point(349, 4);
                // The same gender panel position.
                this.pnlGender4.Size = new Size(182, 23);
                // 全部テキスト
                this.rdoGenderAllSub4.Location = new Point(4, 0);
                this.rdoGenderAllSub4.Size = new Size(59, 23);
                this.rdoGenderAllSub4.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 女
                this.rdoGenderWomanSub4.Location = new Point(63, 0);
                this.rdoGenderWomanSub4.Size = new Size(59, 23);
                this.rdoGenderWomanSub4.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 男
                this.rdoGenderManSub4.Location = new Point(122, 0);
                this.rdoGenderManSub4.Size = new Size(59, 23);
                this.rdoGenderManSub4.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 犬名犬種
                this.btnDogSub4.Location = new Point(485, 4);
                this.btnDogSub4.Size = new Size(45, 23);
                this.btnDogSub4.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The same toggle for sub tab 4.
                if (Global.GetHensuData("90274") != "1")
                {
                    this.label22.Text = "男女希望";
                    this.pnlGender4.Visible = true;
                    this.btnDogSub4.Visible = false;
                }
                else
                {
                    this.label22.Text = "犬名／犬種";
                    this.pnlGender4.Visible = false;
                    this.btnDogSub4.Visible = true;
                }

                // スタッフ
                this.label24.Location = new Point(277, 27);
                this.label24.Size = new Size(75, 25);
                this.label24.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.lblStaffSub4Name.Location = new Point(351, 27);
                // The same staff frame.
                this.lblStaffSub4Name.Size = new Size(181, 25);
                this.lblStaffSub4Name.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.lblStaffSub4NameR.Location = new Point(353, 30);
                this.lblStaffSub4NameR.Size = new Size(88, 20);
                this.lblStaffSub4NameR.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 検索ボタン
                this.btnStaffSub4.Location = new Point(440, 28);
                this.btnStaffSub4.Size = new Size(45, 23);
                this.btnStaffSub4.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnStaffSub4Cancel.Location = new Point(485, 28);
                this.btnStaffSub4Cancel.Size = new Size(45, 23);
                this.btnStaffSub4Cancel.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 椅子
                this.lblChairSub4Title.Location = new Point(277, 51);
                this.lblChairSub4Title.Size = new Size(75, 25);
                this.lblChairSub4Title.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボックス
                this.lblChairSub4Name.Location = new Point(351, 51);
                // The same chair frame.
                this.lblChairSub4Name.Size = new Size(181, 25);
                this.lblChairSub4Name.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub4.Location = new Point(440, 52);
                this.btnChairSub4.Size = new Size(45, 23);
                this.btnChairSub4.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub4Cancel.Location = new Point(485, 52);
                this.btnChairSub4Cancel.Size = new Size(45, 23);
                this.btnChairSub4Cancel.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // Sub tab 5 repeats the same geometry.
                this.tabSub5.Size = new Size(537, 126);

                // サブ
                this.pnlSub5.Size = new Size(537, 126);
                // 予約日
                this.label41.Size = new Size(70, 25);
                this.label41.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label40.Location = new Point(71, 3);
                this.label40.Size = new Size(201, 25);
                // 時間枠自体
                this.cmbRsvHourSub5.Location = new Point(74, 4);
                // The same combo positions.
                this.cmbRsvHourSub5.Size = new Size(38, 21);
                this.cmbRsvHourSub5.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label56.Location = new Point(111, 8);
                this.label56.Size = new Size(19, 15);
                this.label56.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.cmbRsvMinuteSub5.Location = new Point(129, 4);
                this.cmbRsvMinuteSub5.Size = new Size(38, 21);
                this.cmbRsvMinuteSub5.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label55.Location = new Point(166, 8);
                this.label55.Size = new Size(19, 15);
                this.label55.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 次の施術者決定ボタン・メニュー詳細取得ボタン
                this.btnNextSub5.Location = new Point(184, 4);
                this.btnNextSub5.Size = new Size(86, 23);
                this.btnNextSub5.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 主要メニュー
                this.label39.Location = new Point(2, 27);
                this.label39.Size = new Size(70, 25);
                this.label39.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label38.Location = new Point(71, 27);
                this.label38.Size = new Size(201, 25);
                // メニュー表示
                this.lblMenuSub5Name.Location = new Point(73, 29);
                // The same 98-pixel menu name label.
                this.lblMenuSub5Name.Size = new Size(98, 21);
                this.lblMenuSub5Name.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnMenuSub5.Location = new Point(184, 28);
                this.btnMenuSub5.Size = new Size(43, 23);
                this.btnMenuSub5.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnMenuSub5Cancel.Location = new Point(227, 28);
                this.btnMenuSub5Cancel.Size = new Size(43, 23);
                this.btnMenuSub5Cancel.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 施術時間
                this.label37.Location = new Point(2, 51);
                this.label37.Size = new Size(70, 25);
                this.label37.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label36.Location = new Point(71, 51);
                this.label36.Size = new Size(201, 25);
                // 施術時間テキスト
                this.txtTimeSub5.Location = new Point(74, 53);
                this.txtTimeSub5.Size = new Size(34, 21);
                this.txtTimeSub5.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label68.Location = new Point(108, 56);
                this.label68.Size = new Size(19, 15);
                this.label68.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 予約
                this.label32.Location = new Point(277, 3);
                this.label32.Size = new Size(75, 25);
                this.label32.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label35.Location = new Point(351, 3);
                this.label35.Size = new Size(181, 25);
                // A two-argument font again.
                this.label35.Font = new Font("Meiryo UI", 9F);
                // 選択パネルのサイズ調整
                this.pnlGender5.Location = new Point(349, 4);
                // The same gender panel position.
                this.pnlGender5.Size = new Size(182, 23);
                // 全部テキスト
                this.rdoGenderAllSub5.Location = new Point(4, 0);
                this.rdoGenderAllSub5.Size = new Size(59, 23);
                this.rdoGenderAllSub5.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 女
                this.rdoGenderWomanSub5.Location = new Point(63, 0);
                this.rdoGenderWomanSub5.Size = new Size(59, 23);
                this.rdoGenderWomanSub5.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 男
                this.rdoGenderManSub5.Location = new Point(122, 0);
                this.rdoGenderManSub5.Size = new Size(59, 23);
                this.rdoGenderManSub5.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 犬名犬種
                this.btnDogSub5.Location = new Point(485, 4);
                this.btnDogSub5.Size = new Size(45, 23);
                this.btnDogSub5.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The same toggle for sub tab 5.
                if (Global.GetHensuData("90274") != "1")
                {
                    this.label32.Text = "男女希望";
                    this.pnlGender5.Visible = true;
                    this.btnDogSub5.Visible = false;
                }
                else
                {
                    this.label32.Text = "犬名／犬種";
                    this.pnlGender5.Visible = false;
                    this.btnDogSub5.Visible = true;
                }

                // スタッフ
                this.label34.Location = new Point(277, 27);
                this.label34.Size = new Size(75, 25);
                this.label34.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.lblStaffSub5Name.Location = new Point(351, 27);
                // The same staff frame.
                this.lblStaffSub5Name.Size = new Size(181, 25);
                this.lblStaffSub5Name.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.lblStaffSub5NameR.Location = new Point(353, 30);
                this.lblStaffSub5NameR.Size = new Size(88, 20);
                this.lblStaffSub5NameR.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 検索ボタン
                this.btnStaffSub5.Location = new Point(440, 28);
                this.btnStaffSub5.Size = new Size(45, 23);
                this.btnStaffSub5.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.btnStaffSub5Cancel.Location = new Point(485, 28);
                this.btnStaffSub5Cancel.Size = new Size(45, 23);
                this.btnStaffSub5Cancel.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 椅子
                this.lblChairSub5Title.Location = new Point(277, 51);
                this.lblChairSub5Title.Size = new Size(75, 25);
                this.lblChairSub5Title.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボックス
                this.lblChairSub5Name.Location = new Point(351, 51);
                // The same chair frame.
                this.lblChairSub5Name.Size = new Size(181, 25);
                this.lblChairSub5Name.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub5.Location = new Point(440, 52);
                this.btnChairSub5.Size = new Size(45, 23);
                this.btnChairSub5.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 椅子ボタン
                this.btnChairSub5Cancel.Location = new Point(485, 52);
                this.btnChairSub5Cancel.Size = new Size(45, 23);
                this.btnChairSub5Cancel.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // その他
                this.tcOther.Location = new Point(10, 361);
                // tcOther spans y 361 to 585 in the left half, 8 pixels below tcStaff's bottom at
                // 353.
                this.tcOther.Size = new Size(274, 224);
                this.tcOther.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                // 前回スタッフ
                this.tabPage11.Size = new Size(266, 192);
                this.label224.Location = new Point(1, 1);
                // The header is 82 wide and the value labels start at x 82. Rows at y 1 and 25
                // step 24 pixels.
                this.label224.Size = new Size(82, 25);
                this.label224.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 前回来店日
                this.lblLastComing.Location = new Point(82, 1);
                // The value label spans x 82 to 265.
                this.lblLastComing.Size = new Size(183, 25);
                this.lblLastComing.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 主担当
                this.label222.Location = new Point(1, 25);
                // Unlike the large branch, this branch also sets this header's font.
                this.label222.Size = new Size(82, 25);
                this.label222.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 前回主担当者
                this.lblLastMainStaff.Location = new Point(82, 25);
                // The value label spans x 82 to 265.
                this.lblLastMainStaff.Size = new Size(183, 25);
                this.lblLastMainStaff.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 指名
                this.lblNominateMark.Location = new Point(220, 27);
                // The nomination mark spans x 220 to 263, inside lblLastMainStaff's right edge at
                // 265.
                this.lblNominateMark.Size = new Size(43, 21);
                this.lblNominateMark.Font = new Font("Meiryo UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
                //履歴リスト
                this.dgvLastMenu.Location = new Point(1, 52);
                // The grid starts at y 52 and is 139 tall, ending at 191.
                this.dgvLastMenu.Size = new Size(264, 139);

                // AllCells sizes this column to its content; the large branch fixes it at 172.
                this.dataGridViewTextBoxColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                // 予約データ
                this.tabPage12.Size = new Size(266, 192);
                // The grid is 264 by 190.
                this.dgvRsvSituation.Size = new Size(264, 190);
                // The reservation columns total 68+56+68+67+91 = 350 pixels, which is more than
                // the 264-pixel grid, so not all columns fit in view at once.
                this.予約状況_予約日.Width = 68;
                this.予約状況_時間.Width = 56;
                this.予約状況_主担当.Width = 68;
                this.予約状況_メニュー.Width = 67;
                // The cancel-date column is the widest here too, at 91.
                this.予約状況_キャンセル日.Width = 91;

                // 店販カルテ
                this.tabPage13.Size = new Size(266, 192);
                // The same 264 by 190 grid size.
                this.dgvItemHistory.Size = new Size(264, 190);
                // The sales-history columns total 68+68+56+56+56 = 304 pixels, also more than the
                // 264-pixel grid.
                this.店販履歴_売上日.Width = 68;
                this.店販履歴_商品名.Width = 68;
                this.店販履歴_数量.Width = 56;
                this.店販履歴_金額.Width = 56;
                this.店販履歴_消化.Width = 56;

                //来店
                this.label228.Location = new Point(289, 362);
                // The visit block starts at y 362 with a normal 25-pixel row, not the 38-pixel row
                // of the large branch.
                this.label228.Size = new Size(80, 25);
                this.label228.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label227.Location = new Point(368, 362);
                // This frame spans x 368 to 554.
                this.label227.Size = new Size(186, 25);

                //来店確認
                // 来店ボタンパネル
                this.panel1.Location = new Point(369, 363);
                // The button panel is 71 by 23.
                this.panel1.Size = new Size(71, 23);
                // 来店ボタン
                this.btnComing.Location = new Point(1, 0);
                // The visit button is only 70 by 23, with a 9-point font.
                this.btnComing.Size = new Size(70, 23);
                this.btnComing.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 来店時間
                this.cmbComingHour.Location = new Point(442, 363);
                // Hour combo at 442, unit label 479, minute combo 497, unit label 534 to 553.
                this.cmbComingHour.Size = new Size(38, 21);
                this.cmbComingHour.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.lblComingHour.Location = new Point(479, 367);
                this.lblComingHour.Size = new Size(19, 15);
                this.lblComingHour.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The minute combo at x 497.
                this.cmbComingMinute.Location = new Point(497, 363);
                this.cmbComingMinute.Size = new Size(38, 21);
                this.cmbComingMinute.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The minute unit label at x 534.
                this.lblComingMinute.Location = new Point(534, 367);
                this.lblComingMinute.Size = new Size(19, 15);
                this.lblComingMinute.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                //新規
                this.label218.Location = new Point(289, 386);
                // The new-or-existing row sits at y 386.
                this.label218.Size = new Size(80, 25);
                this.label218.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label217.Location = new Point(368, 386);
                // This frame spans x 368 to 554.
                this.label217.Size = new Size(186, 25);
                // 新規既存選択パネルのサイズ調整
                this.panel13.Location = new Point(369, 387);
                // The radio panel is 184 by 23.
                this.panel13.Size = new Size(184, 23);
                // 新規
                this.rdoNew.Location = new Point(1, 0);
                // New at panel x 1.
                this.rdoNew.Size = new Size(59, 23);
                this.rdoNew.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 既存
                this.rdoExisting.Location = new Point(60, 0);
                this.rdoExisting.Size = new Size(59, 23);
                this.rdoExisting.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                //初回来店日
                this.label226.Location = new Point(289, 410);
                // The first-visit date row sits at y 410.
                this.label226.Size = new Size(80, 25);
                this.label226.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label13.Location = new Point(368, 410);
                // This frame spans x 368 to 554.
                this.label13.Size = new Size(186, 25);
                // 初回来店日年
                this.cmbFirstComingYear.Location = new Point(371, 411);
                // Year at 371, month at 442, day at 498, with unit labels after each.
                this.cmbFirstComingYear.Size = new Size(54, 21);
                this.cmbFirstComingYear.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label33.Location = new Point(424, 415);
                this.label33.Size = new Size(19, 15);
                this.label33.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 初回来店日月
                this.cmbFirstComingMonth.Location = new Point(442, 411);
                // The month combo at x 442.
                this.cmbFirstComingMonth.Size = new Size(38, 21);
                this.cmbFirstComingMonth.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label15.Location = new Point(479, 415);
                this.label15.Size = new Size(19, 15);
                this.label15.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 初回来店日日
                this.cmbFirstComingDay.Location = new Point(498, 411);
                // The day combo at x 498.
                this.cmbFirstComingDay.Size = new Size(38, 21);
                this.cmbFirstComingDay.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                this.label57.Location = new Point(534, 415);
                this.label57.Size = new Size(19, 15);
                this.label57.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                //メモ
                this.label229.Location = new Point(289, 434);
                // Memo, comment and message rows are each 41 tall, at y 434, 474 and 514, ending
                // at 555.
                this.label229.Size = new Size(80, 41);
                this.label229.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label230.Location = new Point(368, 434);
                // The memo frame spans y 434 to 475.
                this.label230.Size = new Size(186, 41);
                // メモ
                this.txtMemo.Location = new Point(371, 436);
                // The memo box is 180 by 37.
                this.txtMemo.Size = new Size(180, 37);
                this.txtMemo.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                //会話リスト
                this.label231.Location = new Point(289, 474);
                // The comment row at y 474.
                this.label231.Size = new Size(80, 41);
                this.label231.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label232.Location = new Point(368, 474);
                // The comment frame spans y 474 to 515.
                this.label232.Size = new Size(186, 41);

                // コメント
                this.txtComment.Location = new Point(371, 476);
                // The same 180 by 37 size as the memo box.
                this.txtComment.Size = new Size(180, 37);
                this.txtComment.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);

                this.lblTitleMessage.Location = new Point(289, 514);
                // Here the message row is also 41 tall, unlike the 28-pixel row in the large
                // branch.
                this.lblTitleMessage.Size = new Size(80, 41);
                this.lblTitleMessage.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // 枠余裕サイズ調整
                this.label23.Location = new Point(368, 514);
                // The message frame spans y 514 to 555.
                this.label23.Size = new Size(186, 41);

                // メッセージ
                this.txtMessage.Location = new Point(371, 516);
                // The message box gets the same 180 by 37 size as memo and comment.
                this.txtMessage.Size = new Size(180, 37);
                this.txtMessage.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // A vertical scroll bar here, against none in the large branch.
                this.txtMessage.ScrollBars = ScrollBars.Vertical;

                // ボタンバー
                this.pnlFunction.Location = new Point(0, 608);
                // The bar spans y 608 to 648, exactly the bottom of the 648-pixel client height,
                // and is as wide as the client area.
                this.pnlFunction.Size = new Size(564, 40);
                // btnCustomerInfo keeps its position from InitializeComponent here too; only its
                // size changes.
                this.btnCustomerInfo.Size = new Size(65, 38);
                // Buttons are 65 wide at x 67, 130, 193, 256, 319 and 382.
                this.btnPayment.Location = new Point(67, 1);
                this.btnPayment.Size = new Size(65, 38);
                this.btnRsvReg.Location = new Point(130, 1);
                this.btnRsvReg.Size = new Size(65, 38);
                this.btnIntroducer.Location = new Point(193, 1);
                this.btnIntroducer.Size = new Size(65, 38);
                this.btnRsvCancel.Location = new Point(256, 1);
                this.btnRsvCancel.Size = new Size(65, 38);
                this.btnKarte.Location = new Point(319, 1);
                this.btnKarte.Size = new Size(65, 38);
                this.btnComingHistory.Location = new Point(382, 1);
                this.btnComingHistory.Size = new Size(65, 38);
                // btnClose is wider (78) and sits at 483, ending at 561, inside the 564-pixel bar.
                this.btnClose.Location = new Point(483, 1);
                this.btnClose.Size = new Size(78, 38);
                // F9 to F12 are hidden and shrunk to 10 by 18 in a two-by-two block at x 450 to
                // 470, y 1 to 37, between the visit-history and close buttons.
                this.btn_F9.Visible = false;
                this.btn_F9.Location = new Point(450, 1);
                this.btn_F9.Size = new Size(10, 18);
                // F10 at x 460.
                this.btn_F10.Visible = false;
                this.btn_F10.Location = new Point(460, 1);
                this.btn_F10.Size = new Size(10, 18);
                // F11 at y 19 under F9.
                this.btn_F11.Visible = false;
                this.btn_F11.Location = new Point(450, 19);
                this.btn_F11.Size = new Size(10, 18);
                // F12 at (460,19).
                this.btn_F12.Visible = false;
                this.btn_F12.Location = new Point(460, 19);
                this.btn_F12.Size = new Size(10, 18);
                // クーポン表示位置
                this.picKupon.Location = new Point(11, 158);
                // ポップアップパネルを拡大
                this.pnlKupon.Location = new Point(20, -1650);
                this.pnlKupon.Size = new Size(467, 422);
                // The text box is 451 by 406 inside the 467 by 422 panel.
                this.txtKupon.Size = new Size(451, 406);

                // The same 90015 visibility rule as in the large branch.
                if (Global.GetHensuData("90015").ToString() == "1")
                {
                    this.btnWebYInfo.Visible = true;
                }
                else
                {
                    this.btnWebYInfo.Visible = false;
                }

                // The extra buttons sit at y 156, between the customer block (ends at 155) and
                // tcStaff (starts at 195).
                this.btnWebYInfo.Location = new Point(60, 156);
                this.btnWebYInfo.Size = new Size(70, 23);
                this.btnWebYInfo.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // Prepaid balance at x 130.
                this.btnPrepaidZan.Location = new Point(130, 156);
                this.btnPrepaidZan.Size = new Size(70, 23);
                this.btnPrepaidZan.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // The today's-visits button spans x 201 to 301.
                this.btnTodayComingList.Location = new Point(201, 156);
                this.btnTodayComingList.Size = new Size(100, 23);
                this.btnTodayComingList.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // Reservation ban and repair move to a second line at y 186. Repair ends at 554,
                // the right column's edge.
                this.btnRsvBan.Location = new Point(395, 186);
                this.btnRsvBan.Size = new Size(77, 28);
                this.btnRsvBan.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // Repair at x 477.
                this.btnRepair.Location = new Point(477, 186);
                this.btnRepair.Size = new Size(77, 28);
                this.btnRepair.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // btnUsedCheck at (201,360), just above tcOther's top at 361.
                this.btnUsedCheck.Location = new Point(201, 360);
                this.btnUsedCheck.Size = new Size(79, 25);
                this.btnUsedCheck.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
                // btnAppCode and btnComingHistoryPrint move to the bottom right at y 561, ending
                // at 601 above the button bar at 608.
                this.btnAppCode.Location = new Point(435, 561);
                this.btnAppCode.Size = new Size(58, 40);
                // btnComingHistoryPrint at x 496, ending at 554.
                this.btnComingHistoryPrint.Location = new Point(496, 561);
                this.btnComingHistoryPrint.Size = new Size(58, 40);
            }

            // 予約テーブル：かんざしID
            this.p_ClmChk_予約テーブル_かんざし予約ID = Global.ColumnChk("予約テーブル", "かんざし予約ID");
            // 予約テーブル：かんざしログID
            this.p_ClmChk_予約テーブル_かんざしログID = Global.ColumnChk("予約テーブル", "かんざしログID");
            // Cloud
            if (Global.GetHensuData("90110") == "1")
            {
                // 予約テーブル：Cloud予約区分
                this.p_ClmChk_予約テーブル_Cloud予約区分 = Global.ColumnChk("予約テーブル", "Cloud予約区分");
                // 予約更新履歴テーブル：Cloud予約区分
                this.p_ClmChk_予約更新履歴テーブル_Cloud予約区分 = Global.ColumnChk("予約更新履歴テーブル", "Cloud予約区分");
            }

            // 予約テーブル：予約施術
            this.p_ClmChk_予約テーブル_予約施術 = Global.ColumnChk("予約テーブル", "予約施術");
            // 予約テーブル：予約施術
            this.p_ClmChk_予約テーブル_予約施術1 = Global.ColumnChk("予約テーブル", "予約施術1");
            // 予約テーブル：予約施術
            this.p_ClmChk_予約テーブル_予約施術2 = Global.ColumnChk("予約テーブル", "予約施術2");
            // 予約テーブル：予約施術
            this.p_ClmChk_予約テーブル_予約施術3 = Global.ColumnChk("予約テーブル", "予約施術3");
            // 予約テーブル：予約施術
            this.p_ClmChk_予約テーブル_予約施術4 = Global.ColumnChk("予約テーブル", "予約施術4");
            // 予約テーブル：予約施術
            this.p_ClmChk_予約テーブル_予約施術5 = Global.ColumnChk("予約テーブル", "予約施術5");

            //ネットワーク接続している場合
            if (this.NetworkConnectCheck())
            {
                // 予約テーブル：かんざしID
                this.p_ClmChk_Web_予約テーブル_かんざし予約ID = Global.ColumnChkWeb("予約テーブル", "かんざし予約ID");
                //WEB予約削除テーブル：かんざしID
                this.p_ClmChk_Web_WEB予約削除テーブル_かんざし予約ID = Global.ColumnChkWeb("WEB予約削除テーブル", "かんざし予約ID");

                // 予約テーブル：かんざしログID
                this.p_ClmChk_Web_予約テーブル_かんざしログID = Global.ColumnChkWeb("予約テーブル", "かんざしログID");
                //WEB予約削除テーブル：かんざしログID
                this.p_ClmChk_Web_WEB予約削除テーブル_かんざしログID = Global.ColumnChkWeb("WEB予約削除テーブル", "かんざしログID");

                // Cloud
                if (Global.GetHensuData("90110") == "1")
                {
                    // 予約テーブル：Cloud予約区分
                    this.p_ClmChk_Web_予約テーブル_Cloud予約区分 = Global.ColumnChkWeb("予約テーブル", "Cloud予約区分");
                    // Cloud予約削除テーブル：Cloud予約区分
                    this.p_ClmChk_Web_Cloud予約削除テーブル_Cloud予約区分 = Global.ColumnChkWeb("Cloud予約削除テーブル", "Cloud予約区分");
                    // 予約更新履歴テーブル：Cloud予約区分
                    this.p_ClmChk_Web_予約更新履歴テーブル_Cloud予約区分 = Global.ColumnChkWeb("予約更新履歴テーブル", "Cloud予約区分");
                    // The only Cloud probe with no local counterpart; it runs only when both the
                    // network and the 90110 conditions hold.
                    this.p_ClmChk_Web_予約更新履歴テーブル_Cloud予約表示日時 = Global.ColumnChkWeb("予約更新履歴テーブル", "Cloud予約表示日時");
                }

                // 予約テーブル：予約施術
                this.p_ClmChk_予約テーブル_Web_予約施術 = Global.ColumnChkWeb("予約テーブル", "予約施術");
                // 予約テーブル：予約施術
                this.p_ClmChk_予約テーブル_Web_予約施術1 = Global.ColumnChkWeb("予約テーブル", "予約施術1");
                // 予約テーブル：予約施術
                this.p_ClmChk_予約テーブル_Web_予約施術2 = Global.ColumnChkWeb("予約テーブル", "予約施術2");
                // 予約テーブル：予約施術
                this.p_ClmChk_予約テーブル_Web_予約施術3 = Global.ColumnChkWeb("予約テーブル", "予約施術3");
                // 予約テーブル：予約施術
                this.p_ClmChk_予約テーブル_Web_予約施術4 = Global.ColumnChkWeb("予約テーブル", "予約施術4");
                // 予約テーブル：予約施術
                this.p_ClmChk_予約テーブル_Web_予約施術5 = Global.ColumnChkWeb("予約テーブル", "予約施術5");

                // 予約テーブル：早予約FLG
                this.p_ClmChk_予約テーブル_早予約FLG = Global.ColumnChk("予約テーブル", "早予約FLG");
                // The local 早予約FLG probe just above and this Web probe both sit inside the
                // network-connected block, so without a connection both stay false.
                this.p_ClmChk_予約テーブル_Web_早予約FLG = Global.ColumnChkWeb("予約テーブル", "早予約FLG");
            }
            // 予約テーブル：家族情報
            this.p_ClmChk_予約テーブル_家族情報 = Global.ColumnChk("予約テーブル", "家族情報");

            // Chair handling is on when setting 61007 is neither empty nor "0". For example, "0"
            // and "" turn it off and "1" turns it on. The chair-control visibility step at the end
            // of the constructor reads this flag.
            this.p_ChairUse = Global.GetHensuData("61007") != "" && Global.GetHensuData("61007") != "0";

            // int.Parse throws if 開店時間 is not an integer string, which aborts construction. For
            // example, 10 gives iStartHour 5.
            this.iOpenTime = int.Parse(Global.getdata_managementTable("開店時間"));
            // The earliest hour is five hours before the opening hour; 9 gives 4.
            this.iStartHour = iOpenTime - 5;
            // フッタボタン現時点
            this.btnCustomerInfo.Text = "F1" + System.Environment.NewLine + "顧客情報";
            // Footer buttons F1 to F8 get a key label and a caption on two lines. F9 to F12 keep
            // their text from InitializeComponent.
            this.btnPayment.Text = "F2" + System.Environment.NewLine + "会計";
            this.btnRsvReg.Text = "F3" + System.Environment.NewLine + "登録";
            this.btnIntroducer.Text = "F4" + System.Environment.NewLine + "紹介者";
            this.btnRsvCancel.Text = "F5" + System.Environment.NewLine + "予約取消";
            this.btnKarte.Text = "F6" + System.Environment.NewLine + "カルテ";
            this.btnComingHistory.Text = "F7" + System.Environment.NewLine + "来店履歴";
            this.btnClose.Text = "F8" + System.Environment.NewLine + "戻る";
            // Top 40 and Left 0 are applied after the placement branches, so they override the
            // (0,0) location the large branch set.
            this.Top = 40;
            this.Left = 0;
            // Uses the non-short-circuit &, so both comparisons always run. Any code other than
            // "新規" and "" marks the customer as existing.
            if (strCusCode != "新規" & strCusCode != "")
                this.p_CusKizon = true;
            // Stores the raw 90238 setting for later discount handling.
            this.p_AutoDiscountFlg = Global.GetHensuData("90238");
            // Stores the raw 90222 setting.
            this.p_DoubleDiscountFlg = Global.GetHensuData("90222");
            // Only "1" makes gender selection mandatory; the field otherwise stays false.
            if (Global.GetHensuData("90058") == "1")
            {
                this.p_GenderSelectMust = true;
            }
            // "1" widens customer codes to 10 digits; otherwise they stay at 8.
            if (Global.GetHensuData("90080") == "1")
            {
                this.p_CusDigit = 10;
            }
            // With 90019 equal to "1" every introducer-name input and its 様 label is hidden. In
            // the large layout lblIntroducerName2 takes their place.
            if (Global.GetHensuData("90019") == "1")
            {
                this.txtIntroducerName.Visible = false;
                this.pnlIntroducerName.Visible = false;
                this.txtIntroducerNameW.Visible = false;
                this.lblIntroducerSama.Visible = false;
                // The label appears only in the large layout. In the small layout nothing replaces
                // the hidden inputs.
                if (this.p_RsvScreenSize)
                {
                    this.lblIntroducerName2.Visible = true;
                }
            }
            else
            {
                // Otherwise the name input for the current layout is shown: the panel and W box
                // for large, the plain box for small.
                if (this.p_RsvScreenSize)
                {
                    this.pnlIntroducerName.Visible = true;
                    this.txtIntroducerNameW.Visible = true;
                }
                else
                {
                    // In the small layout the plain box is shown, and the W variants stay hidden
                    // as set earlier.
                    this.txtIntroducerName.Visible = true;
                }
                // 様 is shown whenever the name inputs are shown.
                this.lblIntroducerSama.Visible = true;
                // This overrides the Black text the small layout set. With 90019 not equal to "1",
                // both layouts end with white introducer text.
                this.lblIntroducerName.ForeColor = Color.White;
            }

            // 顧客コードクリア
            this.lblNewCode.Text = "";

            // The date is also copied into Global.g_RsvDate, where code outside this form can read
            // it.
            this.p_RsvDate = strDate;
            // Global state is set during construction, even if the form is never shown.
            Global.g_RsvDate = strDate;
            // 予約日付の表示
            DateTime _with1;
            // TryParse overwrites this default; it only needs a value for the out argument.
            _with1 = default(DateTime);
            // The date label is filled only when the string parses as a date and the form is not
            // opened for a reservation copy. A copy always starts with a blank date.
            if (DateTime.TryParse(this.p_RsvDate, out _with1) && !bRsvCopy)
            {
                // Parses again and formats as year, month, day with the abbreviated weekday from
                // the current culture, for example 2024年05月03日(金).
                this.lblRsvDate.Text = DateTime.Parse(this.p_RsvDate).ToString("yyyy年MM月dd日(ddd)");
            }
            else
            {
                // An unparseable date, or any copy, leaves the label empty.
                this.lblRsvDate.Text = "";
            }

            // Kept as passed; the constructor does not parse the time.
            this.p_RsvTime = strTime;

            // An empty code means no existing reservation, and MultiInsert2 is skipped.
            this.p_RsvCode = strRsvCode;
            // Only a non-empty reservation code is passed to Global.MultiInsert2.
            if (this.p_RsvCode != "")
                Global.MultiInsert2(this.p_RsvCode);
            // These assignments come after the date handling; nothing before them reads these
            // fields.
            this.p_CtiTel = strCTITel;
            this.p_CusCode = strCusCode;
            this.p_StaffCode = strStaffCode;
            this.p_ChairCode = strChairCode;
            // For the 椅子横 table kind, YoyakuTanCd in Astaff2.ini overrides the caller's staff code
            // when it is non-empty. An empty key leaves strStaffCode in place.
            if (Global.TableKindSwitch == Global.RSV_TABLE_KIND_椅子横)
            {
                sbIni = new StringBuilder(256);
                // The buffer is replaced before this read, so the previous ini value cannot leak
                // into the result.
                Utility.GetPrivateProfileString("INIT", "YoyakuTanCd", "", sbIni, sbIni.Capacity, Global.g_IniFilePath + "Astaff2.ini");
                if (sbIni.Length > 0 && sbIni.ToString() != "")
                    this.p_StaffCode = sbIni.ToString();
            }
            // The sub count stays a string, as passed.
            this.p_Sub = strSub;
            // この変数２つはあまり活用していないらしい
            this.p_StartHour = int.Parse(Global.getdata_managementTable("開店時間")) - 5;

            //条件：　2重３重ワーニング表示設定　ini
            sbIni = new StringBuilder(256);
            // The default here is "1", unlike the "2" default of the other switches, so a missing
            // key gives an overlap level of 1.
            Utility.GetPrivateProfileString("INIT", "YoyakuStaffW", "1", sbIni, sbIni.Capacity, Global.g_IniFilePath + "Astaff2.ini");

            // Exactly "2" or "3" selects that level; every other value, including "1", falls to 1.
            if (sbIni.Length > 0 && sbIni.ToString() == "2")
            {
                this.p_StaffOverlap = 2;
            }
            else if (sbIni.Length > 0 && sbIni.ToString() == "3")
            {
                this.p_StaffOverlap = 3;
            }
            else
            {
                this.p_StaffOverlap = 1;
            }

            //条件：　予約画面内シフト起動設定　ini
            sbIni = new StringBuilder(256);
            // YoyakuShift defaults to "2", so the shift view is off unless the key is set to "1".
            Utility.GetPrivateProfileString("INIT", "YoyakuShift", "2", sbIni, sbIni.Capacity, Global.g_IniFilePath + "Astaff2.ini");
            // A plain boolean test; any value other than "1" gives false.
            this.p_DispShift = sbIni.Length > 0 && sbIni.ToString() == "1";

            // サブ担当者パネルを一旦退避
            this.Controls.Add(this.pnlSub1);
            // All five sub panels are first attached to the form itself. Adding a control to
            // another Controls collection removes it from its previous parent, so later adds to
            // tab pages move them again.
            this.Controls.Add(this.pnlSub2);
            this.Controls.Add(this.pnlSub3);
            this.Controls.Add(this.pnlSub4);
            this.Controls.Add(this.pnlSub5);
            // Top -500 parks each panel above the client area. Panels left here by the style step
            // stay out of view.
            this.pnlSub1.Top = -500;
            this.pnlSub2.Top = -500;
            this.pnlSub3.Top = -500;
            this.pnlSub4.Top = -500;
            this.pnlSub5.Top = -500;
            // Parked panels are also disabled, so their controls cannot take focus while hidden.
            this.pnlSub1.Enabled = false;
            this.pnlSub2.Enabled = false;
            this.pnlSub3.Enabled = false;
            this.pnlSub4.Enabled = false;
            this.pnlSub5.Enabled = false;

            //条件：　サブスタイルを選択させる ini
            sbIni = new StringBuilder(256);
            // YoyakuSubUse defaults to "2", which keeps two sub tabs.
            Utility.GetPrivateProfileString("INIT", "YoyakuSubUse", "2", sbIni, sbIni.Capacity, Global.g_IniFilePath + "Astaff2.ini");
            // The string is captured here, but the branches below compare sbIni directly.
            string strStyle = sbIni.ToString();

            // An empty value skips the whole step: all six tabs stay, and every sub panel remains
            // parked and disabled.
            if (sbIni.Length > 0)
            {
                if (sbIni.ToString() == "0")
                {
                    // Tabs are removed from the highest index down, so each index still refers to
                    // the intended page. Style "0" leaves only the main tab at index 0.
                    this.tcStaff.TabPages.Remove(this.tcStaff.TabPages[5]);
                    this.tcStaff.TabPages.Remove(this.tcStaff.TabPages[4]);
                    this.tcStaff.TabPages.Remove(this.tcStaff.TabPages[3]);
                    this.tcStaff.TabPages.Remove(this.tcStaff.TabPages[2]);
                    this.tcStaff.TabPages.Remove(this.tcStaff.TabPages[1]);
                }
                else if (sbIni.ToString() == "1")
                {
                    this.tcStaff.TabPages.Remove(this.tcStaff.TabPages[5]);
                    this.tcStaff.TabPages.Remove(this.tcStaff.TabPages[4]);
                    this.tcStaff.TabPages.Remove(this.tcStaff.TabPages[3]);
                    this.tcStaff.TabPages.Remove(this.tcStaff.TabPages[2]);

                    // Each kept tab gets its panel back at Top 0 and enabled. Style "1" keeps the
                    // main tab plus sub tab 1.
                    this.tabSub1.Controls.Add(this.pnlSub1);
                    this.pnlSub1.Top = 0;
                    this.pnlSub1.Enabled = true;
                }
                else if (sbIni.ToString() == "2")
                {
                    // Style "2" removes tabs 5, 4 and 3, keeping main plus subs 1 and 2.
                    this.tcStaff.TabPages.Remove(this.tcStaff.TabPages[5]);
                    this.tcStaff.TabPages.Remove(this.tcStaff.TabPages[4]);
                    this.tcStaff.TabPages.Remove(this.tcStaff.TabPages[3]);

                    this.tabSub2.Controls.Add(this.pnlSub2);
                    this.tabSub1.Controls.Add(this.pnlSub1);
                    this.pnlSub2.Top = 0;
                    this.pnlSub1.Top = 0;
                    this.pnlSub2.Enabled = true;
                    this.pnlSub1.Enabled = true;
                }
                else if (sbIni.ToString() == "3")
                {

                    // Style "3" removes tabs 5 and 4.
                    this.tcStaff.TabPages.Remove(this.tcStaff.TabPages[5]);
                    this.tcStaff.TabPages.Remove(this.tcStaff.TabPages[4]);

                    this.tabSub3.Controls.Add(this.pnlSub3);
                    this.tabSub2.Controls.Add(this.pnlSub2);
                    this.tabSub1.Controls.Add(this.pnlSub1);
                    this.pnlSub3.Top = 0;
                    this.pnlSub2.Top = 0;
                    this.pnlSub1.Top = 0;
                    this.pnlSub3.Enabled = true;
                    this.pnlSub2.Enabled = true;
                    this.pnlSub1.Enabled = true;
                }
                else if (sbIni.ToString() == "4")
                {
                    // Style "4" removes only tab 5.
                    this.tcStaff.TabPages.Remove(this.tcStaff.TabPages[5]);

                    this.tabSub4.Controls.Add(this.pnlSub4);
                    this.tabSub3.Controls.Add(this.pnlSub3);
                    this.tabSub2.Controls.Add(this.pnlSub2);
                    this.tabSub1.Controls.Add(this.pnlSub1);
                    this.pnlSub4.Top = 0;
                    this.pnlSub3.Top = 0;
                    this.pnlSub2.Top = 0;
                    this.pnlSub1.Top = 0;
                    this.pnlSub4.Enabled = true;
                    this.pnlSub3.Enabled = true;
                    this.pnlSub2.Enabled = true;
                    this.pnlSub1.Enabled = true;
                }
                else
                {
                    // Any other non-empty value, such as "5" or text, keeps all six tabs and
                    // returns all five panels to their pages.
                    this.tabSub5.Controls.Add(this.pnlSub5);
                    this.tabSub4.Controls.Add(this.pnlSub4);
                    this.tabSub3.Controls.Add(this.pnlSub3);
                    this.tabSub2.Controls.Add(this.pnlSub2);
                    this.tabSub1.Controls.Add(this.pnlSub1);
                    this.pnlSub5.Top = 0;
                    this.pnlSub4.Top = 0;
                    this.pnlSub3.Top = 0;
                    this.pnlSub2.Top = 0;
                    this.pnlSub1.Top = 0;
                    this.pnlSub5.Enabled = true;
                    this.pnlSub4.Enabled = true;
                    this.pnlSub3.Enabled = true;
                    this.pnlSub2.Enabled = true;
                    this.pnlSub1.Enabled = true;
                }
            }

            //条件：　予約可能外のスタッフも含めて選択させる設定ON/OFF ini
            sbIni = new StringBuilder(256);
            // YoyakuInStaffW defaults to "2".
            Utility.GetPrivateProfileString("INIT", "YoyakuInStaffW", "2", sbIni, sbIni.Capacity, Global.g_IniFilePath + "Astaff2.ini");
            // The field becomes true only for "1", replacing its true initializer.
            this.p_RsvStaffOverlap = sbIni.Length > 0 && sbIni.ToString() == "1";

            //条件：　男女必須ON/OFF ini
            sbIni = new StringBuilder(256);
            // Seibetumust defaults to "2".
            Utility.GetPrivateProfileString("INIT", "Seibetumust", "2", sbIni, sbIni.Capacity, Global.g_IniFilePath + "Astaff2.ini");
            // The empty check guards against a key that is present with no value.
            if (sbIni.Length > 0)
            {
                // "1" turns the gender requirement off; any other value keeps it on.
                this.p_GenderRequest = !(sbIni.ToString() == "1");
            }
            else
            {
                // An empty value also keeps the requirement on.
                this.p_GenderRequest = true;
            }


            // The phone-history button stays visible only when 90014 is "1" or "2"; any other
            // value, including empty, hides it.
            if (Global.GetHensuData("90014") != "1" && Global.GetHensuData("90014") != "2")
                this.btnTelHistory.Visible = false;

            // The early-booking row appears for the DORRIRIA treat kind or when setting 90097 is
            // "1". The title reads "早割" for DORRIRIA and "次回予約" otherwise.
            if (Global.g_TreatKind == "DORRIRIA" || Global.GetHensuData("90097") == "1")
            {
                // The title text depends only on the treat kind, so a non-DORRIRIA shop that
                // enables 90097 sees 次回予約.
                this.lblEarlyDiscountTitle.Text = Global.g_TreatKind == "DORRIRIA" ? "早割" : "次回予約";
                this.lblEarlyDiscountTitle.Visible = true;
                this.pnlEarlyDiscount.Visible = true;
                this.lblEarlyDiscountBack.Visible = true;
                // When the row is shown, No starts selected.
                this.rdoEarlyDiscountNo.Checked = true;
            }
            else
            {
                // All three parts of the row are hidden together, so no frame is left behind.
                this.lblEarlyDiscountTitle.Visible = false;
                this.pnlEarlyDiscount.Visible = false;
                this.lblEarlyDiscountBack.Visible = false;
            }

            //条件：　予約時間調整ini
            sbIni = new StringBuilder(256);
            // YoyakuTimeHosei defaults to "0".
            Utility.GetPrivateProfileString("INIT", "YoyakuTimeHosei", "0", sbIni, sbIni.Capacity, Global.g_IniFilePath + "Astaff2.ini");
            // If the key is present but empty, TryParse is skipped and iTimeAdjust keeps its
            // initial 0.
            if (sbIni.Length > 0)
                int.TryParse(sbIni.ToString(), out this.iTimeAdjust);

            // The list is rebuilt with six entries in a fixed order: index 0 is 主担当者 and indices 1
            // to 5 are サブ担当者1 to 5. Index-based access therefore lines up with the main tab and
            // the five sub tabs.
            this.p_StaffList = new List<StaffData>();
            StaffData staffData;
            // A new StaffData is created for each entry, so the six list items are separate
            // objects.
            staffData = new StaffData();
            staffData.Kind = "主担当者";
            this.p_StaffList.Add(staffData);
            staffData = new StaffData();
            staffData.Kind = "サブ担当者1";
            this.p_StaffList.Add(staffData);
            staffData = new StaffData();
            staffData.Kind = "サブ担当者2";
            this.p_StaffList.Add(staffData);
            staffData = new StaffData();
            staffData.Kind = "サブ担当者3";
            this.p_StaffList.Add(staffData);
            staffData = new StaffData();
            staffData.Kind = "サブ担当者4";
            this.p_StaffList.Add(staffData);
            staffData = new StaffData();
            staffData.Kind = "サブ担当者5";
            this.p_StaffList.Add(staffData);

            // A pink RGB(254,208,224) colour, passed with Color.Red when each holiday is marked on
            // cldRsvDate.
            Color color = Color.FromArgb(254, 208, 224);

            // 祝日
            sbIni = new StringBuilder(256);
            // GetFrontDate is parsed with DateTime.Parse, which throws if the string is not a
            // date.
            int iYear = DateTime.Parse(Global.GetFrontDate()).Year;

            // Holiday.ini is read for seven years, from three before to three after the front
            // date's year. Each year is a key under INIT.
            for (int i = -3; i <= 3; i++)
            {
                // The same buffer is reused on every pass. A missing year key returns the empty
                // default, and that year is skipped.
                Utility.GetPrivateProfileString("INIT", (DateTime.Parse(Global.GetFrontDate()).Year + i).ToString(), "", sbIni, sbIni.Capacity, Global.g_IniFilePath + "Holiday.ini");
                if (sbIni.Length > 0)
                {
                    // The value is split on commas. Each part is prefixed with the year and a
                    // slash before parsing, so a part "M/D" becomes "Y/M/D". A part that does not
                    // parse makes DateTime.Parse throw.
                    string[] result = sbIni.ToString().Split(new char[]{','});
                    // Each holiday is added as a single-item CustomDate array, one call per date.
                    for (int i1 = 0; i1 <= result.Length - 1; i1++)
                        this.cldRsvDate.CustomDateAdd(new CustomDate[]{new CustomDate(DateTime.Parse((DateTime.Parse(Global.GetFrontDate()).Year + i) + "/" + result[i1]), color, Color.Red, "")});
                }
            }

            // 生年月日
            this.btnEra.Text = "西暦";
            // Clearing first keeps repeated setups from duplicating years.
            this.cmbBirthYear.Items.Clear();
            // The blank first item lets the year stay unselected.
            this.cmbBirthYear.Items.Add("");
            // Years 1900 through the current year follow, so the list has one blank item plus
            // (current year - 1899) years.
            for (int i = 1900; i <= System.DateTime.Now.Year; i++)
                this.cmbBirthYear.Items.Add(i.ToString());

            // 初回来店日
            this.cmbFirstComingYear.Items.Clear();
            // The first-visit years run from 20 years ago to this year, 21 items, with no blank
            // entry.
            for (int i = -20; i <= 0; i++)
                this.cmbFirstComingYear.Items.Add((System.DateTime.Now.Year + i).ToString());

            // 来店誘引
            this.cmbComingIncentive.Items.Clear();
            // The incentive list also starts with an empty code and name pair, so no incentive is
            // a valid choice.
            Classes.ComboBoxItem2 cbi = new Classes.ComboBoxItem2("","");
            this.cmbComingIncentive.Items.Add(cbi);
            System.Data.DataTable dt = new System.Data.DataTable();
            List<System.Data.SqlClient.SqlParameter> sqlParam = new List<SqlParameter>();
            StringBuilder sbSql = new StringBuilder();
            // Only rows with FLG '1' are loaded, ordered by 表示順 and then by code for equal display
            // orders. The WITH(NOLOCK) hint reads without waiting for locks held by other
            // sessions.
            sbSql.Append(" SELECT 来店動機コード, 来店動機 FROM 来店動機マスタ WITH(NOLOCK) WHERE FLG = '1' ORDER BY 表示順, 来店動機コード ");
            // The parameter list is empty because the query has no parameters.
            Classes.Utility.SelectSQL(sbSql, dt, sqlParam);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each row becomes a ComboBoxItem2 built from its code and name text.
                cbi = new Classes.ComboBoxItem2(dt.Rows[i]["来店動機コード"].ToString(), dt.Rows[i]["来店動機"].ToString());
                this.cmbComingIncentive.Items.Add(cbi);
            }

            // A fresh buffer for the RsvDateCheck read.
            sbIni = new StringBuilder(256);
            // RsvDateCheck has an empty default.
            Utility.GetPrivateProfileString("INIT", "RsvDateCheck", "", sbIni, sbIni.Capacity, Global.g_IniFilePath + "Astaff2.ini");
            // Only "1" turns the check on; the field otherwise stays false.
            if (sbIni.Length > 0 && sbIni.ToString() == "1")
                this.p_RsvDateCheck = true;

            // 入力モードの初期化と設定
            this.p_ManualNumber = false;
            // Only "1" turns manual-number mode on, after the explicit reset to false just above.
            if (Global.GetHensuData("50002") == "1")
                this.p_ManualNumber = true;

            // Runs after the placement branches, so this visibility wins over anything set for the
            // chair controls earlier. It covers the main row and all five sub rows, whether or not
            // their tabs were kept.
            if (p_ChairUse == true)
            {
                this.lblChairMainTitle.Visible = true;
                this.lblChairSub1Title.Visible = true;
                this.lblChairSub2Title.Visible = true;
                this.lblChairSub3Title.Visible = true;
                this.lblChairSub4Title.Visible = true;
                this.lblChairSub5Title.Visible = true;
                this.lblChairMainName.Visible = true;
                this.lblChairSub1Name.Visible = true;
                this.lblChairSub2Name.Visible = true;
                this.lblChairSub3Name.Visible = true;
                this.lblChairSub4Name.Visible = true;
                this.lblChairSub5Name.Visible = true;
                this.btnChairMain.Visible = true;
                this.btnChairSub1.Visible = true;
                this.btnChairSub2.Visible = true;
                this.btnChairSub3.Visible = true;
                this.btnChairSub4.Visible = true;
                this.btnChairSub5.Visible = true;
                this.btnChairMainCancel.Visible = true;
                this.btnChairSub1Cancel.Visible = true;
                this.btnChairSub2Cancel.Visible = true;
                this.btnChairSub3Cancel.Visible = true;
                this.btnChairSub4Cancel.Visible = true;
                this.btnChairSub5Cancel.Visible = true;
                // Every chair title takes its text from Global.g_ChairName, so all six rows show
                // the same wording.
                this.lblChairMainTitle.Text = Global.g_ChairName;
                this.lblChairSub1Title.Text = Global.g_ChairName;
                this.lblChairSub2Title.Text = Global.g_ChairName;
                this.lblChairSub3Title.Text = Global.g_ChairName;
                this.lblChairSub4Title.Text = Global.g_ChairName;
                this.lblChairSub5Title.Text = Global.g_ChairName;
            }
            else
            {
                // With chairs off, the titles keep their earlier text but are hidden along with
                // their frames and buttons.
                this.lblChairMainTitle.Visible = false;
                this.lblChairSub1Title.Visible = false;
                this.lblChairSub2Title.Visible = false;
                this.lblChairSub3Title.Visible = false;
                this.lblChairSub4Title.Visible = false;
                this.lblChairSub5Title.Visible = false;
                this.lblChairMainName.Visible = false;
                this.lblChairSub1Name.Visible = false;
                this.lblChairSub2Name.Visible = false;
                this.lblChairSub3Name.Visible = false;
                this.lblChairSub4Name.Visible = false;
                this.lblChairSub5Name.Visible = false;
                this.btnChairMain.Visible = false;
                this.btnChairSub1.Visible = false;
                this.btnChairSub2.Visible = false;
                this.btnChairSub3.Visible = false;
                this.btnChairSub4.Visible = false;
                this.btnChairSub5.Visible = false;
                this.btnChairMainCancel.Visible = false;
                this.btnChairSub1Cancel.Visible = false;
                this.btnChairSub2Cancel.Visible = false;
                this.btnChairSub3Cancel.Visible = false;
                this.btnChairSub4Cancel.Visible = false;
                this.btnChairSub5Cancel.Visible = false;
            }
        }
    }
}
namespace GarvaRo.Forms {
    partial class fm_予約登録 {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
