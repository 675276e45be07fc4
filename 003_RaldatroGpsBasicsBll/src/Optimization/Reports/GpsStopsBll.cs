/*
 * Reads cached stop records from Redis as one string and parses them into StopData. The key is
 * StopData's full type name, a colon and the caller's key. The stored value is split on
 * semicolons, and each non-empty segment becomes one stop.
 */
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsModel.Reports;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Optimization.Reports
{
    class GpsStopsBll
    {
        /// <summary>
        /// The "{0}" placeholder stays in the template for GetKey to fill later.
        /// </summary>
        static readonly string Key = string.Format("{0}:{1}", typeof(StopData).FullName, "{0}");
        static readonly string ConnectionName = Config.GpsStopsConnectionString;

        public string GetKey(string key)
        {
            return string.Format(Key, key);
        }

        public List<StopData> Get(string key)
        {
            var redis = new RedisString(ConnectionName);
            var data = redis.Get(GetKey(key));

            // Null, not an empty list, tells the caller that no cache entry exists for this key.
            if (data == null)
                return null;

            var strs = data.Split(new char[] { ';' });
            var list = new List<StopData>();

            foreach (var str in strs)
            {
                if (string.IsNullOrEmpty(str))
                {
                    continue;
                }

                list.Add(StopData.ToObject(str));
            }

            return list;
        }
    }
}
