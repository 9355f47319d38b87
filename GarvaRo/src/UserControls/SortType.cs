/*
 * Sort state where zero, NONE, means unsorted, then ascending and descending.
 */
namespace GarvaRo.UserControls
{
    /// <summary>
    /// ソート昇降用の型定義
    /// </summary>
    public enum SortType
    {
        NONE = 0,
        ASCENDING = 1,
        DESCENDING = 2
    }
}
