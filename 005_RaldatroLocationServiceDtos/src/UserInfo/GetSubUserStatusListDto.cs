/*
 * Shapes a sub-user status list. GetSubUserStatusListDto wraps a return code and message, a data
 * list of GetSubUserStatusListDataDto and a Model summary, while
 * GetSubUserStatusListDataToExcelDto is the flat row used for export.
 */
namespace Raldatro.LocationService.Dtos.UserInfo
{
    using System.Collections.Generic;

    public class GetSubUserStatusListDataToExcelDto
    {
        public int id { get; set; }
        public string carNo { get; set; }
        public System.Guid custId { get; set; }
        public string custMobile { get; set; }
        public string custName { get; set; }
        public string imei { get; set; }
        public string platformExpire { get; set; }
        public string productType { get; set; }
        public string status { get; set; }
        public string userExpire { get; set; }
        public System.Guid userId { get; set; }
        public string userName { get; set; }
        public string heart_time { set; get; }
        public string sim { set; get; }

    }
    public class GetSubUserStatusListDto
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public GetSubUserStatusListDto()
        {
            // Filling data and summary here lets callers add rows and set paging without null
            // checks.
            data = new List<GetSubUserStatusListDataDto>();
            summary = new Model();
        }
        /// <summary>
        /// 返回码：0 表示成功
        /// </summary>
        public string retcode { get; set; }
        /// <summary>
        /// 返回码描述
        /// </summary>
        public string retmsg { get; set; }
        public List<GetSubUserStatusListDataDto> data { get; set; }
        public Model summary { get; set; }
    }
    public class Model
    {
        /// <summary>
        /// total and pageCount are nullable, so a new Model reports them as null, while pageNo and
        /// pageSize start at 0.
        /// </summary>
        public int? total { get; set; }
        public int? pageCount { get; set; }
        public int pageNo { get; set; }
        public int pageSize { get; set; }
    }

}
