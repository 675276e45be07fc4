/*
 * Vehicle standard-info shapes with no behaviour: StandardInfoDto carries a full record with brand
 * and model ids and their names, SetStandardInfoDto is a narrower shape keyed by macid that holds
 * ids but no brand or model names, and IconNameDto pairs an organisation name with an objico
 * value.
 */
using System;

namespace Raldatro.LocationService.Dtos.GpsUserDtos
{
    public class IconNameDto
    {
        public string fullName { get; set; }

        public string objico { get; set; }
    }

    public class StandardInfoDto
    {
        /// <summary>
        /// 车牌号
        /// </summary>
        public string platenumber { get; set; }

        /// <summary>
        /// 年审时间
        /// </summary>
        public string annualAuditDate { get; set; }

        /// <summary>
        /// 保险到期时间
        /// </summary>
        public string insuranceDate { get; set; }

        /// <summary>
        /// 机构名称
        /// </summary>
        public string fullName { get; set; }

        public string username { get; set; }

        public string engineNumber { get; set; }

        public string frameno { get; set; }

        /// <summary>
        /// Nullable, unlike the string-typed annualAuditDate and insuranceDate above, so a null
        /// here means unset.
        /// </summary>
        public DateTime? aTime { set; get; }

        public DateTime? iTime { set; get; }

        /// <summary>
        /// 品牌名称
        /// </summary>
        public string bname { get; set; }

        /// <summary>
        /// 型号名称
        /// </summary>
        public string brandmodel { get; set; }

        /// <summary>
        /// 排量
        /// </summary>
        public string displacement { get; set; }

        /// <summary>
        /// 年款
        /// </summary>
        public string era { get; set; }

        /// <summary>
        /// 品牌ID
        /// </summary>
        public int bid { get; set; }

        /// <summary>
        /// 型号ID
        /// </summary>
        public int modelid { get; set; }

        public string warnPhone { get; set; }

        public string sim { set; get; }

        public string macid { set; get; }
    }


    public class SetStandardInfoDto
    {
        /// <summary>
        /// 设备号
        /// </summary>
        public string macid { set; get; }

        public DateTime? atime { set; get; }

        public DateTime? itime { set; get; }

        public string platenumber { set; get; }

        /// <summary>
        /// Named engineno here but engineNumber in StandardInfoDto, so copying by property name
        /// will not carry it across; the same holds for brand and bid, and for model and modelid.
        /// </summary>
        public string engineno { set; get; }

        public string frameno { set; get; }

        /// <summary>
        /// Nullable, so an omitted brand stays null instead of the 0 that StandardInfoDto.bid takes
        /// when unset.
        /// </summary>
        public int? brand { set; get; }

        public int? model { set; get; }

        public string displacement { set; get; }

        public string era { set; get; }

        public string fullName { set; get; }

        public string warnPhone { set; get; }
    }
}
