using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// 批量添加设备
    /// </summary>
    public class BatchImportDto
    {
        /// <summary>
        /// 失败列表
        /// </summary>
        public List<long> FailList { set; get; }

        /// <summary>
        /// 成功数量
        /// </summary>
        public int SuccessCount { set; get; }

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsOk { set; get; }

        /// <summary>
        /// 报错信息
        /// </summary>
        public string Err { set; get; }
        /// <summary>
        /// 失败 IMEI 列表
        /// </summary>
        public List<string> FailListT { set; get; }
    }
}
