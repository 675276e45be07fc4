/*
 * Reads cached temperature records from Redis. The key is TempData's full type name, a colon and
 * the caller's key. The stored string is split on semicolons, and each non-empty piece is parsed
 * by TempData.ToObject, with null returned when the key is missing.
 */
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsModel.ReportsState;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Optimization.ReportsState
{
    public class GpsTempBll
    {
        static string ConnectionName = Config.GpsTempConnectionString;
        static readonly string Key = typeof(TempData).FullName;

        private string GetKey(string key)
        {
            return string.Format("{0}:{1}", Key, key);
        }

        public List<TempData> Get(string key)
        {
            var redisString = new RedisString(ConnectionName);
            var data = redisString.Get(this.GetKey(key));

            if (data == null)
                return null;

            // Example: "r1;;r2" splits into three pieces; the empty middle one is skipped, leaving
            // two records.
            var strs = data.Split(new char[] { ';' });
            var list = new List<TempData>();

            foreach (var str in strs)
            {
                if (string.IsNullOrEmpty(str))
                {
                    continue;
                }

                list.Add(TempData.ToObject(str));
            }

            return list;
        }
    }
}
