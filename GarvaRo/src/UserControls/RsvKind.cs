/*
 * Reservation kinds with values 0 to 7; two extra names share value 0.
 */
namespace GarvaRo.UserControls
{
    /// <summary>
    /// 予約種別
    /// </summary>
    public enum RsvKind
    {
        未来店 = 0,
        来店中 = 1,
        仮登録 = 2,
        退店済 = 3,
        予約禁止 = 4,
        当日未読 = 5,
        全未読 = 6,
        キャンセル未読 = 7,
        // 未来店の別名（予約の表示・まだ種別を決めていない予約情報）
        予約 = 未来店,
        /// <summary>
        /// Equal to 未来店, so comparisons cannot tell these two apart.
        /// </summary>
        未設定 = 未来店
    }
}
