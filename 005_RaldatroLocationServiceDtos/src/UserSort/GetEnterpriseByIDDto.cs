/*
 * Describes an enterprise record with the same field names as GetUserInfoByIdDto, but state, area
 * and credit_grade are strings here, so values need converting when mapping between the two.
 */
using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    public class GetEnterpriseByIDDto
    {
        public Guid id { set; get; }
        public string name { set; get; }
        public string phone { set; get; }
        public string addr { set; get; }
        public string contact { set; get; }
        public string loginName { set; get; }
        public string company { set; get; }
        public string state { set; get; }
        public string area { set; get; }
        /// <summary>
        /// permission, grade and balance are nullable; test for null before arithmetic.
        /// </summary>
        public int? permission { set; get; }
        public int? grade { set; get; }
        public string artificial_person { set; get; }
        public string office_tel { set; get; }
        public string office_phone { set; get; }
        public string credit_grade { set; get; }
        public bool status { set; get; }
        public decimal? balance { set; get; }
        public string helpTel { set; get; }
        public bool alarmSound { set; get; }
    }
}
