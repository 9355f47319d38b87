/*
 * Holds one existing booking's codes, date and start and end times, while FrameCheck declares no
 * members.
 */
namespace GarvaRo.UserControls
{
    /// <summary>
    /// 予約の重なりを調べる既存予約1件（時刻は Hmm の数値）
    /// </summary>
    public class RsvCheck
    {
        public string strRsvCode = "";
        public string strGuestCode = "";
        public string strDate = "";
        public string strSub = "";
        /// <summary>
        /// Times are Hmm integers, so 9:30 is stored as 930 and 14:05 as 1405.
        /// </summary>
        public int iStart;
        public int iEnd;
    }

    /// <summary>
    /// 枠数の確認用（中身を持たない）
    /// </summary>
    public class FrameCheck
    {
    }
}
