using System.Collections.Generic;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// GPS_Info_DayIndex ：设备日志位置索引记录
    /// </summary>		
    public class GpsInfo_DayIndex
    {
        /// <summary>
        /// Starts DayList empty so days can be added without a null check. Each entry covers a
        /// single Macid, Year and Month.
        /// </summary>
        public GpsInfo_DayIndex()
        {
            // Empty means no days are recorded for that month.
            DayList = new List<int>();
        }

        /// <summary>
        /// ID		
        /// </summary>		
        public string Id { get; set; }

        /// <summary>
        /// 设备编号		
        /// </summary>		
        public string Macid { get; set; }

        /// <summary>
        /// 年份		
        /// </summary>		
        public int Year { get; set; }

        /// <summary>
        /// 月份		
        /// </summary>		
        public int Month { get; set; }

        /// <summary>
        /// 天数数组	
        /// </summary>		
        public List<int> DayList { get; set; }
    }
}
