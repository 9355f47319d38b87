/// <summary>
/// Data holder for one reservation: customer code and name, main staff plus five sub staff codes,
/// and a main place plus five more place codes, all as strings. Date, time and the two WEB values
/// sit in a region labelled as not reflected, apart from the staff and place fields. There is no
/// logic, so any value may be null or empty.
/// </summary>
public class Reservation
{
    public string ReservationCode { get; set; } //予約コード（自動採番）
    public string CustomerCode { get; set; }  // 顧客コード
    public string CustomerName { get; set; }  //顧客名
    #region 反映しないもの
    public string ReservationDate { get; set; }
    public string ReservationTime { get; set; }
    public string ReservationDispWEB { get; set; }
    public string ReservationKindWEB { get; set; }
    #endregion 反映しないもの

    public string ReservationStaffCode { get; set; } //スタッフコード
    public string ReservationSubCode1 { get; set; } //サブ担当スタッフ１
    public string ReservationSubCode2 { get; set; } //サブ担当スタッフ２
    public string ReservationSubCode3 { get; set; } //サブ担当スタッフ３
    public string ReservationSubCode4 { get; set; } //サブ担当スタッフ４
    public string ReservationSubCode5 { get; set; } //サブ担当スタッフ５

    public string ReservationChairCode { get; set; } //メイン施術場所
    public string ReservationChairCode1 { get; set; } //施術場所2
    public string ReservationChairCode2 { get; set; } //施術場所3
    public string ReservationChairCode3 { get; set; } //施術場所4
    public string ReservationChairCode4 { get; set; } //施術場所5
    public string ReservationChairCode5 { get; set; } //施術場所6

}
