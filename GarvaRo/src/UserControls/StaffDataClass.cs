/*
 * Holds the working data for one staff member on a reservation, main or sub. It stores the start
 * as hour and minute, the treatment length, packed start and end integers, the end time and the
 * slot count, plus the chosen menus. Nothing here computes one value from another; the numbers
 * must be kept in step by whoever fills them.
 */
using System;
using System.Collections.Generic;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// 予約の担当者1人分（主担当者とサブ担当者）：時間・椅子・メニュー
    /// </summary>
    public class StaffDataClass
    {
        public string Kind { get; set; } = "";          // 主担当者／サブ担当者n
        public string Code { get; set; } = "";          // 担当者コード
        public string Name { get; set; } = "";
        public string Gender { get; set; } = "";
        public string GenderHope { get; set; } = "";    // 男女指名
        public string ChairCode { get; set; } = "";
        public string ChairName { get; set; } = "";
        public string FamilyNo { get; set; } = "";      // 家族情報
        public string DogName { get; set; } = "";
        public string DogBreed { get; set; } = "";
        public int Hour { get; set; }                   // 開始時
        public int Minute { get; set; }                 // 開始分
        public int Time { get; set; }                   // 施術時間（分）
        /// <summary>
        /// In this form 9:30 is stored as 930, so plain integer comparison orders times within a
        /// day.
        /// </summary>
        public int Start { get; set; }                  // 開始（Hmm）
        /// <summary>
        /// Following the (H+24)mm form noted beside it, an end at 1:15 the next morning would read
        /// 2515, so it still compares greater than a 930 start.
        /// </summary>
        public int End { get; set; }                    // 終了（(H+24)mm）
        public DateTime dtEnd { get; set; }             // 終了時刻
        public int Waku { get; set; }                   // 枠数
        /// <summary>
        /// The three menu lists start empty rather than null, so they can be added to without a
        /// check.
        /// </summary>
        public List<string> MenuCode { get; set; } = new List<string>();
        public List<string> MenuName { get; set; } = new List<string>();
        public List<int> MenuTime { get; set; } = new List<int>();
    }
}
