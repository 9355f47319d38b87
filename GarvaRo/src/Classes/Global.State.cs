/*
 * Loads shop information once and exposes it through read-only static properties. The sources are
 * the management table, the other-shop master and the [INIT] section of Astaff2.ini. Every
 * property getter calls LoadShopInfo(false), so the first read of any of them loads all the
 * fields, and later reads return the cached values. shopCode also marks whether the load is done,
 * because it stays null until the load finishes. The rest of the file is static fields that
 * screens set and read to pass values to each other, such as the reservation table display kind
 * and the reading-search flags.
 */
using System.Diagnostics;
using System.Text;

namespace GarvaRo.Classes
{
    public static partial class Global
    {
        #region 店舗情報（管理テーブル・他店舗マスタ・Astaff2.ini から読む）
        /// <summary>
        /// shopCode has no initializer, so null means "not loaded yet". dPortName starts at "0",
        /// the same value ReadIni falls back to, meaning no drawer port.
        /// </summary>
        private static string shopCode, shopName = "", treatKind = "", dPortName = "0";
        private static bool networkStop;

        /// <summary>業態 DORRIRIA</summary>
        public const string TREATKIND_DORRIRIA = "DORRIRIA";

        /// <summary>店舗コード（管理テーブルの会員番号）</summary>
        public static string g_ShopCode { get { LoadShopInfo(false); return shopCode; } }

        /// <summary>店舗名（他店舗マスタの会員名）</summary>
        public static string g_ShopName { get { LoadShopInfo(false); return shopName; } }

        /// <summary>業態（Astaff2.ini [INIT] TreatKind。DORRIRIA, MUGEI など）</summary>
        public static string g_TreatKind { get { LoadShopInfo(false); return treatKind; } }

        /// <summary>ドロアのCOMポート番号（Astaff2.ini [INIT] DPortName。"0"は無し）</summary>
        public static string g_DPortName { get { LoadShopInfo(false); return dPortName; } }

        /// <summary>WEBを使わない（管理テーブルの緊急停止が空でない）</summary>
        public static bool g_NetworkStop { get { LoadShopInfo(false); return networkStop; } }

        /// <summary>椅子の呼び方（変数61007が空か"0"なら椅子を使わないので空文字）</summary>
        public static string g_ChairName
        {
            // This value is read on every access and is not cached with the other shop fields. A
            // value of "" or "0" for 61007 gives an empty name, and any other value, e.g. "1",
            // gives 椅子.
            get { string use = GetHensuData("61007"); return use == "" || use == "0" ? "" : "椅子"; }
        }

        /// <summary>技術商品コードの範囲（施術品歴）</summary>
        public static string g_ItemCode_Start = "00000", g_OtherCode_End = "99999";

        /// <summary>
        /// 店舗情報を読み込む（reloadがfalseなら未読込の時だけ）
        /// </summary>
        private static void LoadShopInfo(bool reload)
        {
            // Returns early once shopCode is set, unless reload forces a fresh read. shopCode is
            // assigned last, so if any earlier query throws, it stays null and the next property
            // read retries the whole load.
            if (shopCode != null && !reload) return;
            string code = getdata_managementTable("会員番号");
            // Any non-empty 緊急停止 value sets networkStop to true, whatever its content.
            networkStop = getdata_managementTable("緊急停止") != "";
            // The name is looked up with the code just read, not with the cached shopCode, which
            // is still null on the first load.
            shopName = SelectValue(false, "SELECT 会員名 FROM 他店舗マスタ WITH(NOLOCK) WHERE 会員番号 = @会員番号", Prm("会員番号", code));
            treatKind = ReadIni("TreatKind", "");
            dPortName = ReadIni("DPortName", "0");
            shopCode = code;
        }

        /// <summary>
        /// Reads one key from the [INIT] section of Astaff2.ini in the g_IniFilePath folder, and
        /// returns def when the key is absent.
        /// </summary>
        private static string ReadIni(string key, string def)
        {
            // The 256-character buffer's capacity is also passed as the size limit, so a longer
            // value cannot overflow the buffer.
            StringBuilder sb = new StringBuilder(256);
            Utility.GetPrivateProfileString("INIT", key, def, sb, sb.Capacity, g_IniFilePath + "Astaff2.ini");
            return sb.ToString();
        }
        #endregion

        #region 予約表の表示種類
        /// <summary>担当者別</summary>
        public const string RSV_TABLE_KIND_担当者 = "担当者";

        /// <summary>担当者個人（1人の数日分）</summary>
        public const string RSV_TABLE_KIND_担当者個人 = "担当者個人";

        /// <summary>椅子横</summary>
        public const string RSV_TABLE_KIND_椅子横 = "椅子横";

        /// <summary>設定の表示種類（Astaff2.ini YoyakuDisp）・切替中の表示種類・担当者個人の従業者コード</summary>
        public static string TableKind = "", TableKindSwitch = "", TableKindStaffCode = "";
        #endregion

        #region 画面間で受け渡す値
        /// <summary>お客様表示の機種（変数70003）</summary>
        public static string p_Disp_name = "";

        /// <summary>予約一覧に渡す予約日・最後に開いた予約日・バーコードの種類（変数90005）</summary>
        public static string ReservationDate = "", g_RsvDate = "", g_BarMode = "";

        /// <summary>犬の同伴予約の元の予約コード</summary>
        public static string p_RsvCode_Dog_Copy = "";

        /// <summary>読み検索で選んだ反響顧客コード（空なら通常の顧客）</summary>
        public static string HankyoCustomerCode = "";

        /// <summary>読み検索で情報を読んだ・反響から読んだ・家族情報がある</summary>
        public static bool ReadSearchInfo, HankyoReadFlg, FamilyFLG;

        /// <summary>Enterキーで次へ進める・CTI画面を開いている</summary>
        public static bool EnterFLG, CTIOpenFLG;

        /// <summary>WEBのペットマスタ_顧客に家族コードがあるか</summary>
        public static bool p_ClmChk_Web_ペットマスタ_顧客_家族コード;

        /// <summary>起動時に開いたプロセス</summary>
        public static Process p;
        #endregion
    }
}
