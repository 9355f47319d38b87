namespace GarvaRo.Classes
{
    public static partial class Global
    {
        #region 勤怠の区分
        /// <summary>
        /// 勤怠シフト登録で選んでいる区分（画面に ToString() で表示する）
        /// </summary>
        public enum enumKintaKbn
        {
            公休一括, 公休, 有休, 出張ヘルプ, 有休特別, 有休季節, 有休休職, 有休退職, 欠勤, クリア, 出張クリア, なし,
            定休日, 選択解除, 出張_ヘルプ, 特休, 削除, TIPTOP有休, 取消, 出張, 時間変更, シフト1, シフト2, シフト3,
            シフト4, シフト5, シフト6, シフト7, シフト8, シフト9, シフト10, シフト11, シフト12, シフト13, シフト14, シフト15,
            シフト16, シフト17, シフト18, シフト19, シフト20, 該当なし, 特別休, 季節休, 休職, 退職, 出勤, 時間クリア,
            // 勤務時間のパターン（開始_時間_休憩）
            AM09_00_03_00_00_30, AM09_00_06_00_01_00, AM10_00_02_00_00_30, AM10_00_03_00_00_30, AM10_00_05_00_01_00,
            AM09_30_03_00_00_30, AM09_30_04_00_00_30, AM09_30_05_00_00_30, AM09_30_06_00_00_30, AM09_30_06_30_01_00,
            AM10_30_06_00_01_30, AM10_30_04_00_00_30, AM11_00_05_30_01_30, AM11_00_04_30_01_00, AM09_00_06_00_01_30,
            AM11_00_06_30_02_00, AM12_00_05_30_01_30, AM12_00_04_30_01_00, PM12_00_03_30_00_30, PM1200_0400_休憩1,
            PM12_30_04_30_01_00, AM08_30_02_30_01_00, AM08_30_02_30_01_30, AM09_00_02_30_01_30, AM09_30_03_30_02_00,
            AM10_00_03_30_02_00, AM10_30_05_30_02_30, AM11_00_06_30_02_30, PM12_30_05_30_02_00, PM01_00_06_30_02_30,
        }
        #endregion

        #region 付箋の色
        /// <summary>
        /// 付箋の色。予約登録の画面ごとに書き方が違うので、同じ色の書き方は同じ値にしてある
        /// </summary>
        public enum enumFusenColor
        {
            White, Red, Orange, Yellow, Green, Blue, Purple, Pink, skyBlue,
            白色 = White, 未選択 = White, NON = White,
            赤色 = Red, 赤 = Red, RED = Red, red = Red, RedFusen = Red,
            橙色 = Orange, 橙 = Orange, ORANGE = Orange, OrangeFusen = Orange,
            黄色 = Yellow, YELLOW = Yellow, yellow = Yellow, KyndorFusen = Yellow,
            緑色 = Green, 緑 = Green, GREEN = Green, green = Green, GreenFusen = Green,
            青色 = Blue, 青 = Blue, BLUE = Blue, blue = Blue, BlueFusen = Blue,
            紫色 = Purple, purple = Purple,
            桃 = Pink, PinkFusen = Pink,
        }
        #endregion
    }
}
