using System;
using System.Collections.Generic;
using System.Globalization;

namespace Raldatro.LocationService.Infrastructure.Data
{
    /// <summary>
    /// Keys of a device's hourly records (track points, alarms, mileage, ...): "yyyyMMddHH:macid",
    /// the hour in UTC. The archive keeps them in one store per UTC day; the cache (Redis) holds
    /// the latest hours.
    /// </summary>
    public class EquipmentKey
    {
        private const string HourFormat = "yyyyMMddHH";

        /// <summary>The device and hour that a key names.</summary>
        public class KeyTimeHH
        {
            public string Macid { get; set; }
            public DateTime TimeHH { get; set; }
        }

        /// <summary>The time cut to its hour: 10:47:12 gives 10:00:00 of the same day.</summary>
        public DateTime GetTimeHH(DateTime time)
        {
            return time.Date.AddHours(time.Hour);
        }

        /// <summary>The key of the device's record for the hour of the time.</summary>
        public string GetKey(string macid, DateTime time)
        {
            return string.Format("{0}:{1}", GetTimeHH(time).ToString(HourFormat, CultureInfo.InvariantCulture), macid);
        }

        /// <summary>
        /// The keys of the hours from beginTime to endTime that the cache may still hold alone:
        /// the current hour and the one before it, no later than now.
        /// </summary>
        public List<string> GetCacheKey(string macid, DateTime beginTime, DateTime endTime)
        {
            var now = GetTimeHH(DateTime.UtcNow);
            var from = GetTimeHH(beginTime);
            if (from < now.AddHours(-1))
                from = now.AddHours(-1);
            var to = GetTimeHH(endTime);
            if (to > now)
                to = now;
            var keys = new List<string>();
            for (var hour = from; hour <= to; hour = hour.AddHours(1))
                keys.Add(GetKey(macid, hour));
            return keys;
        }

        /// <summary>
        /// The keys of the hours from beginTime to endTime, no later than now, by the UTC day (at
        /// midnight) whose store holds them.
        /// </summary>
        public Dictionary<DateTime, List<string>> GetDayKey(string macid, DateTime beginTime, DateTime endTime)
        {
            var days = new Dictionary<DateTime, List<string>>();
            var to = GetTimeHH(endTime);
            var now = GetTimeHH(DateTime.UtcNow);
            if (to > now)
                to = now;
            for (var hour = GetTimeHH(beginTime); hour <= to; hour = hour.AddHours(1))
            {
                List<string> keys;
                if (!days.TryGetValue(hour.Date, out keys))
                {
                    keys = new List<string>();
                    days.Add(hour.Date, keys);
                }
                keys.Add(GetKey(macid, hour));
            }
            return days;
        }

        /// <summary>The device and hour of a key made by GetKey.</summary>
        public KeyTimeHH GetKeyMacidTimeHH(string key)
        {
            var at = key.IndexOf(':');
            return new KeyTimeHH
            {
                TimeHH = ParseHour(key.Substring(0, at)),
                Macid = key.Substring(at + 1)
            };
        }

        /// <summary>The hour (UTC) of a key made by GetKey.</summary>
        public DateTime GetKeyTimeHH(string key)
        {
            return ParseHour(key.Substring(0, key.IndexOf(':')));
        }

        private static DateTime ParseHour(string hour)
        {
            return DateTime.SpecifyKind(DateTime.ParseExact(hour, HourFormat, CultureInfo.InvariantCulture), DateTimeKind.Utc);
        }
    }
}
