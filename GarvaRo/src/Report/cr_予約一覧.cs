using CrystalDecisions.CrystalReports.Engine;

namespace GarvaRo.Report
{
    /// <summary>
    /// 予約一覧印刷の帳票。表 0 が明細 (YoyakuTable)、表 1 が見出し (YoyakuHeader)。
    /// </summary>
    public class cr_予約一覧 : ReportClass
    {
        public cr_予約一覧() : base("YoyakuTable", "YoyakuHeader") { }
    }
}
