/*
 * A plain property bag with no behaviour of its own. Every string property starts as an empty
 * string rather than null, so callers can compare or concatenate without null checks. Frame starts
 * at 1, FrameForYoyakukinshi at 0, and Label stays null until a header label is attached.
 */
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 予約表のスタッフ列（椅子横表示では椅子の行）1つ
    /// </summary>
    public class StaffInfo
    {
        public string StaffCode { get; set; } = "";
        public string StaffName { get; set; } = "";
        public string Gender { get; set; } = "";
        public string Color { get; set; } = "";         // 色コード
        public string RsvDate { get; set; } = "";       // 列の予約日（担当者個人表示では日ごとの列）
        public string ShiftStart { get; set; } = "";    // シフト開始（H:mm）
        public string ShiftEnd { get; set; } = "";      // シフト終了（H:mm）
        public int Frame { get; set; } = 1;             // 枠数
        public int FrameForYoyakukinshi { get; set; }   // 予約禁止枠の幅
        public Label Label { get; set; }                // 見出しのラベル
    }
}
