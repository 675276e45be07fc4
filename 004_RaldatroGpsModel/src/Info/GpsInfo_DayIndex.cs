namespace Raldatro.GpsModel.Info
{
    using System.Collections.Generic;
    /// <summary>
    /// GPS定位信息每天数据索引
    /// </summary>
    public class GpsInfo_DayIndex
    {
        /// <summary>
        /// GpsInfo_DayIndex
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="year"></param>
        /// <param name="month"></param>
        public GpsInfo_DayIndex(string macid, int year, int month) : this()
        {
            // Each of year and month is formatted with at least two digits. For example, year
            // 2023, month 5 and macid "A1" give the Id "A1_2023_05".
            Macid = macid;
            Month = month;
            Year = year;
            Id = string.Format("{0}_{1}_{2}", macid, year.ToString("d2"), month.ToString("d2"));
        }
        /// <summary>
        /// Both constructors end up here, so DayList is never null after construction.
        /// </summary>
        public GpsInfo_DayIndex()
        {
            DayList = new List<int>();
        }
        /// <summary>
        /// macid_yyyyMM
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 设备Id
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 年
        /// </summary>
        public int Year { get; set; }
        /// <summary>
        /// 月
        /// </summary>
        public int Month { get; set; }
        /// <summary>
        /// 包括的天数
        /// </summary>
        public List<int> DayList { get; set; }
    }
}
