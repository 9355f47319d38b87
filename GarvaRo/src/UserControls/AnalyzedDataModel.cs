/*
 * Holds analysis data with no logic of its own: a header of string settings, rows with ranking,
 * quantity, amount and ratio figures, a per-staff grouping of rows, and an integer key/value pair.
 */
using System.Collections.Generic;

namespace GarvaRo.UserControls
{
    public class AnalyzedDataHeaderModel
    {
        public string StrDateFrom { get; set; }
        public string StrDateTo { get; set; }
        public string StaffName { get; set; }
        public string Object { get; set; }
        public string ProfitType { get; set; }
        public string PrintMode { get; set; }
        public string Order { get; set; }
        public string TaxMode { get; set; }
        public string RankA { get; set; }
        public string RankB { get; set; }
        public string RankC { get; set; }
    }
    public class AnalyzedDataModel
    {
        public int Order { get; set; }
        public string Rank { get; set; }
        public string ObjectCode { get; set; }
        public string ObjectName { get; set; }
        public decimal Quantity { get; set; }
        public decimal Amount { get; set; }
        public decimal CompositionRatio { get; set; }
        /// <summary>
        /// Only stored here; nothing in these classes computes it from CompositionRatio or checks
        /// the two against each other.
        /// </summary>
        public decimal CumulativeCompositionRatio { get; set; }
        public string SetHidden { get; set; }
        public string StaffCode { get; set; }
        public string StaffName { get; set; }

    }
    public class AnalyzedDataModelExt
    {
        /// <summary>
        /// Not initialised, so it stays null until a caller assigns a list.
        /// </summary>
        public List<AnalyzedDataModel> AnalyzedDatas { get; set; }
        public string StaffCode { get; set; }
        public string StaffName { get; set; }
    }
    public class ComboItem
    {
        public int Key { get; set; }
        public int Value { get; set; }
        /// <summary>
        /// Declaring this constructor removes the parameterless one, so every ComboItem must be
        /// created with both integers.
        /// </summary>
        public ComboItem(int key, int value)
        {
            this.Key = key;
            this.Value = value;
        }
    }
}
