using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.AlarmDtos
{
    /// <summary>
    /// 告警概述信息导出excel
    /// </summary>
    public class AlarmOverviewInfoDto
    {
        /// <summary>
        /// Created empty so counting code can add keys straight away. The key is the alarm category
        /// as text and the value is its count.
        /// </summary>
        public AlarmOverviewInfoDto()
        {
            classifyCount = new Dictionary<string, int>();
        }
        /// <summary>
        /// 设备号
        /// </summary>
        public string macid { get; set; }
        /// <summary>
        /// 设备名
        /// </summary>
        public string fullname { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public string addtime { get; set; }
        /// <summary>
        /// Keys are unique, so adding the same category twice throws. Update an existing entry with
        /// the indexer instead.
        /// </summary>
        public Dictionary<string, int> classifyCount { get; set; }

    }
    /// <summary>
    /// 告警概述导出Excel列表
    /// </summary>
    public class AlarmOverviewToExcel
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int NumberId { get; set; }
        /// <summary>
        /// 设备号
        /// </summary>
        public string macid { get; set; }
        /// <summary>
        /// 设备名
        /// </summary>
        public string fullname { get; set; }        
        /// <summary>
        /// 报警信息
        /// </summary>
        public string Describe { get; set; }
    }


    /// <summary>
    /// 告警指标之统计active==5导出Excel列表
    /// </summary>
    public class AlarmIndexToExcelDto
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int NumberId { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        public string Date { get; set; }
        /// <summary>
        /// 报警信息
        /// </summary>
        public string Describe { get; set; }

    }

}
