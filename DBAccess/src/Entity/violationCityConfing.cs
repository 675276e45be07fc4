using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// City of the traffic violation service and the fields it asks for
    /// </summary>
    public class violationCityConfing
    {
        public int id { get; set; }
        public string city_code { get; set; }
        public string city_name { get; set; }
        public int? classa { get; set; }
        public int? classno { get; set; }
        public int? engine { get; set; }
        public int? engineno { get; set; }
        public string abbr { get; set; }
        public string keys { get; set; }
        public string province { get; set; }
        public int? regist { get; set; }
        public int? registno { get; set; }
        public DateTime? addtime { get; set; }
    }
}
