/*
 * Reads cached fuel-oil records from Redis. The key is FuelOil's full type name, a colon and a
 * key. The stored string is split on semicolons, and each non-empty piece is parsed by
 * FuelOil.ToObject. A missing key returns null.
 */
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsModel;
using Raldatro.GpsModel.ReportsState;
using System;
using System.Collections.Generic;

using Raldatro.LocationService.Infrastructure.Data;

namespace Raldatro.GpsBasicsBll.Optimization.ReportsState
{
    public class GpsFuelOilBll
    {
        static string ConnectionName = Config.GpsFuelOilConnectionString;
        static readonly string Key = typeof(FuelOil).FullName;

        /// <summary>
        /// Builds the same prefix around the key that EquipmentKey derives from a device id and a
        /// time.
        /// </summary>
        private string GetKey(string macid, DateTime time)
        {
            return string.Format("{0}:{1}", Key, new EquipmentKey().GetKey(macid, time));
        }

        private string GetKey(string key)
        {
            return string.Format("{0}:{1}", Key, key);
        }

        public List<FuelOil> Get(string key)
        {
            var redisString = new RedisString(ConnectionName);
            var data = redisString.Get(this.GetKey(key));

            // Null, not an empty list, signals that no entry exists under this key.
            if (data == null)
                return null;

            var strs = data.Split(new char[] { ';' });
            var list = new List<FuelOil>();

            foreach (var str in strs)
            {
                if (string.IsNullOrEmpty(str))
                {
                    continue;
                }

                list.Add(FuelOil.ToObject(str));
            }

            return list;
        }
    }
}
