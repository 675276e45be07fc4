namespace Raldatro.LocationService.Dtos.OtherConfig
{
    /// <summary>
    /// Request for a receipt number to reset a password: the login name (a customer's user name or a
    /// device's macid) and the answers to its two security questions.
    /// </summary>
    public class ReceiptNumberParamDto
    {
        public string username { get; set; }
        public string answer0 { get; set; }
        public string answer1 { get; set; }
    }
}
