/*
 * Chooses what to clear: everything, all customer information, or held data.
 */
namespace GarvaRo.Forms
{
    public enum enumClear
    {
        全て = 0,
        顧客情報全て = 1,
        保持データ = 2
    }

}
