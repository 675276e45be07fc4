namespace Raldatro.LocationService.Dtos.CarHardWare
{
    /// <summary>
    /// One extended reading of a vehicle: its key, number and value with unit, as text.
    /// </summary>
    public class ExtendedSpecialDto
    {
        public string Key { get; set; }
        public string Number { get; set; }
        public string Value { get; set; }
    }
}
