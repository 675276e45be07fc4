using System;
using System.Collections.Generic;

namespace Raldatro.LocationService.Infrastructure.Data
{
    /// <summary>
    /// The part of a time range that falls on one UTC day, whose records are kept in that day's
    /// table.
    /// </summary>
    public class TimeWhere
    {
        /// <summary>The day whose table holds the part (the date given to the dated repositories).</summary>
        public DateTime TableName { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }

        /// <summary>The range from startTime to endTime split by UTC day, in order.</summary>
        public static List<TimeWhere> GetTimeWhere(DateTime startTime, DateTime endTime)
        {
            var parts = new List<TimeWhere>();
            for (var day = startTime.Date; day < endTime; day = day.AddDays(1))
            {
                var next = day.AddDays(1);
                parts.Add(new TimeWhere
                {
                    TableName = day,
                    StartTime = startTime > day ? startTime : day,
                    EndTime = endTime < next ? endTime : next
                });
            }
            return parts;
        }
    }
}
