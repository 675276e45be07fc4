/*
 * Holds enterprise contact details with the same field names and types as GetUserInfoByIdDto,
 * including int state, area and credit_grade.
 */
using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    public class GetSuperContactInfoDto
    {
        public Guid id { set; get; }
        public string name { set; get; }
        public string phone { set; get; }
        public string addr { set; get; }
        public string contact { set; get; }
        public string loginName { set; get; }
        public string company { set; get; }
        public int state { set; get; }
        public int area { set; get; }
        /// <summary>
        /// permission, grade and balance are nullable; read them with HasValue or null checks
        /// before arithmetic.
        /// </summary>
        public int? permission { set; get; }
        public int? grade { set; get; }
        public string artificial_person { set; get; }
        public string office_tel { set; get; }
        public string office_phone { set; get; }
        public int credit_grade { set; get; }
        public bool status { set; get; }
        public decimal? balance { set; get; }
        public string helpTel { set; get; }
        public bool alarmSound { set; get; }
    }
}
