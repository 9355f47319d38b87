using CrystalDecisions.CrystalReports.Engine;

namespace GarvaRo.Report
{
    /// <summary>
    /// 売上ABC分析 (担当者別) の帳票。表 0 が見出し (ABCHeader)、表 1 が明細 (ABCTable、担当者コード・担当者名入り)。
    /// </summary>
    public class cr_売上ABC分析_担当者 : ReportClass
    {
        public cr_売上ABC分析_担当者() : base("ABCHeader", "ABCTable") { }
    }
}
