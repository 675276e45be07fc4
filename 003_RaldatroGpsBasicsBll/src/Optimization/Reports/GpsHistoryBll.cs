/*
 * Reads a cached track history from Redis as a single string and turns it into a list of Route
 * objects. The key is GpsHistory's full type name, a colon and the caller's key. A missing key
 * gives null, and an existing one gives a route for each non-empty segment separated by
 * semicolons.
 */
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsModel.Tracks;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Optimization.Reports
{
    class GpsHistoryBll
    {
        /// <summary>
        /// The "{0}" is left in on purpose, so that GetKey can fill it later with string.Format.
        /// </summary>
        static readonly string Key = string.Format("{0}:{1}", typeof(GpsHistory).FullName, "{0}");
        static readonly string ConnectionName = Config.GpsHistoryConnectionString;

        public string GetKey(string key)
        {
            return string.Format(Key, key);
        }

        public List<Route> Get(string key)
        {
            var redisString = new RedisString(ConnectionName);
            var data = redisString.Get(GetKey(key));

            if (data == null)
                return null;

            // Example: "a;b;" splits into "a", "b" and an empty tail, which is skipped, giving two
            // routes.
            var strs = data.Split(new char[] { ';' });
            var list = new List<Route>();

            foreach (var str in strs)
            {
                if (string.IsNullOrEmpty(str))
                {
                    continue;
                }

                list.Add(Route.ToObject(str));
            }

            return list;
        }
    }
}
