using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    /// <summary>
    /// Paged QR code list. rows and summary are pre-created, so an empty result still serialises
    /// with an empty list and a zeroed summary.
    /// </summary>
    public class GetQRCodeInfoListDto
    {
        public GetQRCodeInfoListDto()
        {
            this.rows = new List<QRCodeInfoDto>();
            this.summary = new Summary();
        }
        /// <summary>
        /// 总条数
        /// </summary>
        public int total { get; set; }

        public List<QRCodeInfoDto> rows { get; set; }
        public Summary summary { get; set; }
    }

    /// <summary>
    /// One QR code row. AddTime and ActiveTime are preformatted strings.
    /// </summary>
    public class QRCodeInfoDto
    {
        /// <summary>
        /// 标识
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 车牌
        /// </summary>
        public string PlateNumber { get; set; }

        /// <summary>
        /// 二维码编号
        /// </summary>
        public long QRcodeId { get; set; }

        /// <summary>
        /// 联系方式
        /// </summary>
        public string LinkTel { get; set; }

        /// <summary>
        /// 生成时间
        /// </summary>
        public string AddTime { get; set; }

        /// <summary>
        /// 激活源
        /// </summary>
        public string ActiveTime { get; set; }

        /// <summary>
        /// 二维码类型
        /// </summary>
        public string QRCodeType { get; set; }

    }

    /// <summary>
    /// Paging metadata. totalPageCount is the total divided by pageSize, rounded up; for example,
    /// 45 rows at 20 per page gives 3 pages.
    /// </summary>
    public class Summary
    {
        /// <summary>
        /// 当前页
        /// </summary>
        public int currentPage { get; set; }

        /// <summary>
        /// 总条数
        /// </summary>
        public int totalCount { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int totalPageCount { get; set; }

        /// <summary>
        /// 每页显示级别
        /// </summary>
        public int pageSize { get; set; }
    }

    /// <summary>
    /// Row layout for spreadsheet export. QRCode is a string here, while QRcodeId in QRCodeInfoDto
    /// is a long.
    /// </summary>
    public class QRCodeInfoManageToExcelDto
    {
        /// <summary>
        /// Sequence number for the exported row.
        /// </summary>
        public int NumberId { get; set; }
        /// <summary>
        /// 标识
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 二维码编号
        /// </summary>
        public string QRCode { get; set; }

        /// <summary>
        /// 生成时间
        /// </summary>
        public string AddTime { get; set; }

        /// <summary>
        /// 激活源
        /// </summary>
        public string ActiveTime { get; set; }
    }
}
