/*
 * Reads cached air-quality records from Redis. The key is AirQualityData's full type name, a colon
 * and the caller's key. The stored string is split on semicolons, and each non-empty piece is
 * parsed by AirQualityData.ToObject. A missing key returns null.
 */
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsModel.ReportsState;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Optimization.ReportsState
{
    /// <summary>
    /// 功能描述：空气质量redis相关方法集合
    /// </summary>
   public class GpsAirQualityRedisBll
    {
        /// <summary>
        /// The connection name is a fixed string returned by a property. The visitor-flow reader
        /// uses the same name, and the two are kept apart only by their key prefixes.
        /// </summary>
        private string ConnectionName { get { return "Raldatro.GpsModel.ReportsState.TempData"; } }
       static readonly string Key = typeof(AirQualityData).FullName;

        /// <summary>
        /// 通过redisString方式.加入AirQualityData键头
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private string GetKey(string key)
        {
            return string.Format("{0}:{1}", Key, key);
        }
        /// <summary>
        /// 获取AirQualityData集合
        /// </summary>
        /// <param name="key">键头+编号</param>
        /// <returns></returns>
        public List<AirQualityData> Get(string key)
        {
            var redis = new RedisString(ConnectionName);
            var data = redis.Get(GetKey(key));
            
            // Null here means the key is absent. Callers must tell this apart from an empty list,
            // which comes from a value holding only semicolons.
            if (data == null)
                return null;

            var strs = data.Split(new char[] { ';' });
            var list = new List<AirQualityData>();

            foreach (var str in strs)
            {
                if (string.IsNullOrEmpty(str))
                {
                    continue;
                }

                list.Add(AirQualityData.ToObject(str));
            }

            return list;
        }
    }
}
