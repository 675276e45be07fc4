namespace Raldatro.LocationService.Dtos.RegistereDtos
{
    /// <summary>
    /// Sign-up request of a user account, optionally with its first device.
    /// </summary>
    public class RegistereReqDto
    {
        public string username { get; set; }
        public string password { get; set; }
        public string deptname { get; set; }
        public string macid { get; set; }
        public string platenumber { get; set; }
        public string addr { get; set; }
        public string contact { get; set; }
        public string tel { get; set; }
        public int grade { get; set; }
        public string birthDate { get; set; }
        public int gender { get; set; }
        public string mailbox { get; set; }
        public string vinNum { get; set; }
    }
}
