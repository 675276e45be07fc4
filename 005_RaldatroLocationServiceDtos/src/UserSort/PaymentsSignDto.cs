namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 微信支付调起参数 (App payment), signed over its fields.
    /// </summary>
    public class PaymentsSignDto
    {
        public string appid { get; set; }
        public string partnerid { get; set; }
        public string prepayid { get; set; }
        public string package { get; set; }
        public string noncestr { get; set; }
        public string timestamp { get; set; }
        public string sign { get; set; }
    }
}
