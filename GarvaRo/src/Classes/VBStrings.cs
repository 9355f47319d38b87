/*
 * Returns the last length characters of a string: Right("12345", 2) gives "45", a shorter string
 * comes back whole, and null gives empty.
 */
namespace GarvaRo.Classes
{
    /// <summary>
    /// 文字列処理
    /// </summary>
    public static class VBStrings
    {
        /// <summary>
        /// 右からlength文字を返す（文字列が短ければそのまま）
        /// </summary>
        public static string Right(string str, int length)
        {
            if (str == null) return "";
            return str.Length <= length ? str : str.Substring(str.Length - length);
        }
    }
}
