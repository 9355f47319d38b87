/*
 * Selects which data view to display, from basic customer data and applications through visit
 * prediction, trend customers, sales counts, RFM and customer share.
 */
namespace GarvaRo.UserControls
{
    /// <summary>
    /// データ表示選択用の型定義
    /// </summary>
    public enum DisplayName
    {
        CUSTOMERBASIC = 0,
        CUSTOMERAPPLICATION = 1,
        MAILADDRESS = 2,
        DESIGNATIONANDRESERVATION = 3,
        COMINGSTOREPLANNER = 4,
        APPROACH = 5,
        COMINGSTOREPREDICTION = 6,
        AGAINNEWCUSTOMER = 7,
        TRENDCUSTOMER = 8,
        SALESTIMES = 9,
        NEWRFM = 10,
        CUSTOMERSHARE = 11
    }
}
