namespace Raldatro.LocationService.Dtos.OtherConfig
{
    /// <summary>
    /// Leave-the-factory record of a truck load; times are Unix milliseconds.
    /// </summary>
    public class OutOrderRecordDto
    {
        public string BillNumber { get; set; }
        public string PlateNumber { get; set; }
        public string OrderNumber { get; set; }
        public string Area { get; set; }
        public string City { get; set; }
        public string Detailed { get; set; }
        public string CustomerName { get; set; }
        public string CustomerCode { get; set; }
        public string MaterialName { get; set; }
        public string MaterialType { get; set; }
        public double PickupNum { get; set; }
        public int EnclosureType { get; set; }
        public long FactoryTime { get; set; }
        public long CompleteTime { get; set; }
    }
}
