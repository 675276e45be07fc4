using System;

namespace Raldatro.LocationService.Dtos
{
    /// <summary>
    /// 车辆档案列表
    /// </summary>
    public class SafetyFileDto
    {
        /// <summary>
        /// Id is a Guid, but the purchase and filing dates are strings, so callers format and parse
        /// them on each side.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 车辆类型
        /// </summary>
        public string CarType { get; set; }
        /// <summary>
        /// 车辆品牌
        /// </summary>
        public string CarBrand { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// Macid
        /// </summary>
        public string MacId { get; set; }
        /// <summary>
        /// 车辆识别码
        /// </summary>
        public string FrameNumber { get; set; }
        /// <summary>
        /// 发动机号
        /// </summary>
        public string MotorNo { get; set; }
        /// <summary>
        /// 车辆颜色
        /// </summary>
        public string CarColor { get; set; }
        /// <summary>
        /// 购车时间
        /// </summary>
        public string TimeBuying { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IDNumber { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 详细地址
        /// </summary>
        public string DetailedAddress { get; set; }
        /// <summary>
        /// 备案时间
        /// </summary>
        public string FilingTime { get; set; }
        /// <summary>
        /// 安装人员
        /// </summary>
        public string InstallationPersonnel { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
    }
    /// <summary>
    /// 车辆档案列表
    /// </summary>
    public class SafetyFileListDto
    {
        /// <summary>
        /// The records of the page.
        /// </summary>
        public System.Collections.Generic.List<SafetyFileDto> rows { get; set; }
        /// <summary>
        /// totalCount is set on its own and is never derived from rows.
        /// </summary>
        public int totalCount { get; set; }
    }
}
