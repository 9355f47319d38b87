/*
 * Eleven icon kinds numbered 0 to 10; the two 会 variants follow 会 directly.
 */
namespace GarvaRo.UserControls
{
    /// <summary>
    /// アイコン種別
    /// </summary>
    public enum IconKind
    {
        女 = 0,
        男 = 1,
        予 = 2,
        会 = 3,
        会_入会 = 4,
        会_更新 = 5,
        誕 = 6,
        早 = 7,
        未 = 8,
        既 = 9,
        コ = 10
    }
}
