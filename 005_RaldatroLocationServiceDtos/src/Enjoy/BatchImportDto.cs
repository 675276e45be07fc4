using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.Enjoy
{
    /// <summary>
    /// 批量导入
    /// </summary>
    public class BatchImportDto
    {
        /// <summary>
        /// 失败的IMEI列表
        /// </summary>
       public List<string> FailList { get; set; }
        /// <summary>
        /// 成功总数
        /// </summary>
       public int SuccessCount { get; set; }
       /// <summary>
       /// 是否都正确
       /// </summary>
       public bool IsOk { get; set; }
    }
}
