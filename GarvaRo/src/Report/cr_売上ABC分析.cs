using CrystalDecisions.CrystalReports.Engine;

namespace GarvaRo.Report
{
    /// <summary>
    /// 売上ABC分析 (全店) の帳票。表 0 が見出し (ABCHeader)、表 1 が明細 (ABCTable)。
    /// </summary>
    public class cr_売上ABC分析 : ReportClass
    {
        public cr_売上ABC分析() : base("ABCHeader", "ABCTable") { }
    }
}
