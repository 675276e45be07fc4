using System;

namespace Raldatro.Framework.Domain
{
    /// <summary>
    /// The calendar time from one date to a later one, in whole years, months and days
    /// (for example 2023-01-15 to 2024-03-02 is 1 year, 1 month and 16 days).
    /// </summary>
    public class PhyIntervalDateTime
    {
        public PhyIntervalDateTime(DateTime maxTime, DateTime minTime)
        {
            int years = maxTime.Year - minTime.Year;
            int months = maxTime.Month - minTime.Month;
            int days = maxTime.Day - minTime.Day;
            if (days < 0)
            {
                var previous = maxTime.AddMonths(-1);
                days += DateTime.DaysInMonth(previous.Year, previous.Month);
                months--;
            }
            if (months < 0)
            {
                months += 12;
                years--;
            }
            PhyYears = years;
            PhyMonths = months;
            PhyDays = days;
        }

        public int PhyYears { get; private set; }
        public int PhyMonths { get; private set; }
        public int PhyDays { get; private set; }
    }
}
