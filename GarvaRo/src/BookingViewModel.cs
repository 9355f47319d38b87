/// <summary>
/// Property bag of booking display values, all strings or flags; it has no logic or checks, so
/// callers set and read each value directly.
/// </summary>
public class BookingViewModel{

    public string StrDateFrom { get; set; }
    public string StrDateTo { get; set; }
    public string StrTimeFrom { get; set; }
    public string StrTimeTo { get; set; }
    public string StaffName { get; set; }
    public bool IsBookingDate { get; set; }
    public bool IsCancel{ get; set; }
    public bool IsShowSub { get; set; }
    public string BookingStatus { get; set; }
    public string WebBooking { get; set; }
    public string WebBookingType { get; set; }
}
