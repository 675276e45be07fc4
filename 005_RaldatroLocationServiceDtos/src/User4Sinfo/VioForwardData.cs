/*
 * Shapes for the violation service: an order request and its result, callback and lookup
 * parameters, and a paged list of vehicle files. VioGetVehicleFilesDto creates its rows list and
 * Page in the constructor, so an empty page is complete. Vehicle file dates are long values,
 * unlike the string fields of the order result.
 */
using System;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.User4Sinfo
{
    /// <summary>
    /// 违章获取信息
    /// </summary>
    public class VioDelayDto
    {
        public string VINNumber { get; set; }
        public Guid LonginId { get; set; }
        public Guid WareId { get; set; }
        public int DeviceService { get; set; }
        /// <summary>
        /// Price is a double, so fractional amounts pass through unrounded.
        /// </summary>
        public double Price { get; set; }
        public string Ip { get; set; }
    }

    public class VioDelayResultDto
    {
        public string errMag { get; set; }
        /// <summary>
        /// success is a string here, and errMag carries the message text.
        /// </summary>
        public string success { get; set; }
        public string OrderId { get; set; }
    }

    public class VioCallbackParamDto
    {
        public string VINNumber { get; set; }
    }

    public class VioServiceInfoDto
    {
        public string City { get; set; }
        public string VINNumber { get; set; }
        public string EngineNumber { get; set; }
        public string PlateNumber { get; set; }
    }
    /// <summary>
    /// 获取车辆档案返回的结果
    /// </summary>
    public class VioGetVehicleFilesDto
    {
        public VioGetVehicleFilesDto()
        {
            rows = new List<VioVehicleFilesDto>();
            page = new Page();
        }
        public int total { get; set; }
        public List<VioVehicleFilesDto> rows { get; set; }
        public Page page { get; set; }
    }

    /// <summary>
    /// Paging counters; totalPageCount is stored rather than computed from totalCount and pageSize.
    /// </summary>
    public class Page
    {
        public int currentPage { get; set; }
        public int totalCount { get; set; }
        public int totalPageCount { get; set; }
        public int pageSize { get; set; }
    }

    public class VioVehicleFilesDto
    {
        public string VINNumber { get; set; }
        public string OwnerName { get; set; }
        public string OwnerTel { get; set; }
        public string Models { get; set; }
        public string PlateNumber { get; set; }
        /// <summary>
        /// Every date in a file row is a long value, so conversion to a readable time happens
        /// outside this class.
        /// </summary>
        public long LimitedTimeExp { get; set; }
        public long SecureTimeExp { get; set; }
        public long MaintainTimeExp { get; set; }
        public long AddTime { get; set; }
        public long VoiExpiration { get; set; }
        public long ServerTime { get; set; }
        public long UpBrand { get; set; }
        public long PurchaseDate { get; set; }
    }
}
