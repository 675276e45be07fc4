using System.Collections.Generic;
using Raldatro.LocationService.Dtos.Enterprise;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// This is a page of policy rows. Page comes from the Enterprise DTO namespace.
    /// </summary>
    public class PolicyListDto
    {
        public PolicyListDto()
        {
            // rows and page are created up front, so neither is null unless it is reassigned.
            rows = new List<PolicyInfoDto>();
            page = new Page();
        }

        /// <summary>
        /// 这一个Page里面总共的数据条数
        /// </summary>
        public int total { set; get; }
        /// <summary>
        /// 每一条数据
        /// </summary>
        public List<PolicyInfoDto> rows { set; get; }
        /// <summary>
        /// 该页分页数据
        /// </summary>
        public Page page { set; get; }
    }

    /// <summary>
    /// Dates and the age limit are longs here. UserId travels as text so the client always finds
    /// the field.
    /// </summary>
    public class PolicyInfoDto
    {
        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 车辆识别码
        /// </summary>
        public string VINNumber { get; set; }
        /// <summary>
        /// 车主姓名
        /// </summary>
        public string OwnerName { get; set; }
        /// <summary>
        /// 车主电话
        /// </summary>
        public string OwnerTel { get; set; }
        /// <summary>
        /// 行驶里程
        /// </summary>
        public double CurrentMill { get; set; }
        /// <summary>
        /// 保养里程
        /// </summary>
        public int MaintenanceMil { get; set; }
        /// <summary>
        /// 购买时间
        /// </summary>
        public long PurchaseDate { get; set; }
        /// <summary>
        /// 保险金额
        /// </summary>
        public string PolicyAmount { get; set; }
        /// <summary>
        /// 保险年限
        /// </summary>
        public long PolicyAgeLimit { get; set; }
        /// <summary>
        /// 所属4s店
        /// </summary>
        public string ThatShop { get; set; }
        /// <summary>
        /// 处理日期
        /// </summary>
        public long ServerTime { set; get; }
        /// <summary>
        /// 防止前台获取数据时异常
        /// </summary>
        public string UserId { get; set; }
    }

    /// <summary>
    /// This is the Excel variant. It adds Num, turns PurchaseDate and PolicyAgeLimit into strings,
    /// and drops ServerTime and UserId.
    /// </summary>
    public class PolicyInfoToExcelDto
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int Num { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 车辆识别码
        /// </summary>
        public string VINNumber { get; set; }
        /// <summary>
        /// 车主姓名
        /// </summary>
        public string OwnerName { get; set; }
        /// <summary>
        /// 车主电话
        /// </summary>
        public string OwnerTel { get; set; }
        /// <summary>
        /// 行驶里程
        /// </summary>
        public double CurrentMill { get; set; }
        /// <summary>
        /// 保养里程
        /// </summary>
        public int MaintenanceMil { get; set; }
        /// <summary>
        /// 购买时间
        /// </summary>
        public string PurchaseDate { get; set; }
        /// <summary>
        /// 保险金额
        /// </summary>
        public string PolicyAmount { get; set; }
        /// <summary>
        /// 保险年限
        /// </summary>
        public string PolicyAgeLimit { get; set; }
        /// <summary>
        /// 所属4s店
        /// </summary>
        public string ThatShop { get; set; }
    }
}
