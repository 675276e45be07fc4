/*
 * Holds one ACC state interval and serialises it as start,end,state.
 */
using System;

namespace Raldatro.GpsModel.ReportsState
{
    /// <summary>
    /// Acc状态
    /// </summary>
    public class AccStatus
    {
        public long StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public long EndTime { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public bool AccState { get; set; }

        public string ToFormatString()
        {
            // The bool is written as True or False, and bool.Parse accepts both.
            return string.Format("{0},{1},{2}", StartTime, EndTime,AccState);
        }

        public static AccStatus ToObject(string data)
        {
            var item = data.Split(',');
            int i = 0;
            var uploadTimes = new AccStatus();
            uploadTimes.StartTime = long.Parse(item[i++]);
            uploadTimes.EndTime = long.Parse(item[i++]);
            // The state field is optional. A two-field line such as 10,20 leaves AccState false.
            if (item.Length > i)
                uploadTimes.AccState = bool.Parse(item[i]);
            return uploadTimes;
        }
    }
}
