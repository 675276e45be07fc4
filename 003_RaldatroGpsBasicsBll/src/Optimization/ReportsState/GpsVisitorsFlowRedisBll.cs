/*
 * Reads cached visitor-flow records from Redis. It uses the same fixed connection name as the
 * air-quality reader, but its keys carry VisitorsFlowData's full type name, a colon and the
 * caller's key. The stored string is split on semicolons, and each non-empty piece is parsed by
 * VisitorsFlowData.ToObject.
 */
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsModel.ReportsState;
using System;
using System.Collections.Generic;
namespace Raldatro.GpsBasicsBll.Optimization.ReportsState
{
    /// <summary>
    /// 功能描述：客流量redis相关方法集合
    /// </summary>
    public class GpsVisitorsFlowRedisBll
    {
        /// <summary>
        /// Shares this connection name with the air-quality reader, so only the key prefix
        /// separates the two kinds of data.
        /// </summary>
        private string ConnectionName { get { return "Raldatro.GpsModel.ReportsState.TempData"; } }
        static readonly string Key = typeof(VisitorsFlowData).FullName;

        /// <summary>
        /// 通过redisString方式.加入VisitorsFlowData键头
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private string GetKey(string key)
        {
            return string.Format("{0}:{1}", Key, key);
        }
        /// <summary>
        /// 获取VisitorsFlowData集合
        /// </summary>
        /// <param name="key">键头+编号</param>
        /// <returns></returns>
        public List<VisitorsFlowData> Get(string key)
        {
            var redis = new RedisString(ConnectionName);
            var data = redis.Get(GetKey(key));

            // A missing key returns null. A value made only of semicolons returns an empty list.
            if (data == null)
                return null;

            var strs = data.Split(new char[] { ';' });
            var list = new List<VisitorsFlowData>();

            foreach (var str in strs)
            {
                if (string.IsNullOrEmpty(str))
                {
                    continue;
                }

                list.Add(VisitorsFlowData.ToObject(str));
            }

            return list;
        }
    }
}
