/*
 * Reads one Redis string value for a key and turns it into a list of CarHardWareData. The value is
 * split on semicolons, and each non-empty piece is converted with Extend.ToObject.
 */
using Raldatro.Framework.Log;
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using ServiceStack.Redis;
using ServiceStack.Redis.Pipeline;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Optimization.Reports
{
    class GpsOBDHisBll
    {
        /// <summary>
        /// The first Format fills in only the type's full name and leaves a literal "{0}", which
        /// GetKey fills later, so GetKey("42") gives the full name followed by ":42".
        /// </summary>
        static readonly string Key = string.Format("{0}:{1}", typeof(CarHardWareData).FullName, "{0}");
        static readonly string ConnectionName = Config.GpsOBDHisConnectionString;

        public string GetKey(string key)
        {
            return string.Format(Key, key);
        }

        public List<CarHardWareData> Get(string key)
        {
            Logger.DebugFormat("经过redis获OBD取车况项:{0}", key);
            RedisPipeline redisPipeline = new RedisPipeline(ConnectionName);
            var result = string.Empty;
            redisPipeline.Pipeline.QueueCommand(
                 (client) =>
                 {
                     return client.GetValue(this.GetKey(key));
                 },
                (dataStr) =>
                {
                    result = dataStr;
                });
            redisPipeline.Commit();

            // A missing key makes GetValue return null, so Get returns null in that case, while an
            // empty stored value gives an empty list.
            if (result == null)
                return null;

            var strs = result.Split(new char[] { ';' });
            var list = new List<CarHardWareData>();

            foreach (var str in strs)
            {
                // Skips empty pieces, such as the one after a trailing semicolon, so "a;b;" yields
                // two items.
                if (string.IsNullOrEmpty(str))
                {
                    continue;
                }

                list.Add(Extend.ToObject<CarHardWareData>(str));
            }

            return list;
        }
    }
}
