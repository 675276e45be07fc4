namespace Raldatro.LocationService.Dtos.RegistereDtos
{
    /// <summary>
    /// Extra sign-up fields kept for the FY platform.
    /// </summary>
    public class RegistereFY
    {
        public string birthDate { get; set; }
        public int gender { get; set; }
        public string mailbox { get; set; }
        public string vinNum { get; set; }
    }
}
