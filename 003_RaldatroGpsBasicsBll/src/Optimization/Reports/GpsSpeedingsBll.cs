/*
 * Reads cached speeding records from Redis as one string and turns each non-empty segment, split
 * on semicolons, into a SpeedData. The key is GpsSpeeding's full type name, a colon and the
 * caller's key. A missing key returns null rather than an empty list.
 */
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsModel.Reports;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Optimization.Reports
{
    class GpsSpeedingsBll
    {
        /// <summary>
        /// The prefix comes from GpsSpeeding, but the parsed items are SpeedData.
        /// </summary>
        static readonly string Key = string.Format("{0}:{1}", typeof(GpsSpeeding).FullName, "{0}");
        static readonly string ConnectionName = Config.GpsSpeedingsConnectionString;

        public string GetKey(string key)
        {
            return string.Format(Key, key);
        }

        public List<SpeedData> Get(string key)
        {
            var redis = new RedisString(ConnectionName);
            var data = redis.Get(GetKey(key));

            if (data == null)
                return null;

            // Trailing or doubled semicolons leave empty segments, and the loop skips those.
            var strs = data.Split(new char[] { ';' });
            var list = new List<SpeedData>();

            foreach (var str in strs)
            {
                if (string.IsNullOrEmpty(str))
                {
                    continue;
                }

                list.Add(SpeedData.ToObject(str));
            }

            return list;
        }
    }
}
