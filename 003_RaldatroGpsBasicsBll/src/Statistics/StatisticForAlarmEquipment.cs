/*
 * Counts and pages risk-control alarm entries for each customer and alarm type, held in Redis
 * sorted sets with one key per customer and type. GetKey builds that key, and the private Get
 * counts the set members whose score lies between beginTime and endTime. The public methods count
 * several types, count one type, or page through one type's set.
 */
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Repositories.Extended;
using ServiceStack.Redis;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Statistics
{
    /// <summary>
    /// 风控报警-车辆统计
    /// </summary>
    public class StatisticForAlarmEquipment
    {
        #region 私有方法
        private static readonly string ConnectionString = "Raldatro.RiskControl.WarnCount";

        /// <summary>
        /// 获取Redis键
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="alarmType"></param>
        /// <returns></returns>
        private string GetKey(System.Guid custid, string alarmType)
        {
            // Guid format "n" gives 32 hex digits with no hyphens, so for alarm type X the key
            // reads D.Warn.Tyep:<32 hex digits>:X; the count and paging methods use this spelling
            // to reach the same sets.
            return string.Format("D.Warn.Tyep:{0}:{1}", custid.ToString("n"), alarmType);
        }

        private int Get(string key, long beginTime, long endTime)
        {
            int result = 0;
            var pipeline = new RedisPipeline(ConnectionString);
            pipeline.Pipeline.QueueCommand(client => client.GetSortedSetCount(key, beginTime, endTime), (value) =>
            {
                // The queued callback runs only when the pipeline is committed, so result stays 0
                // until Commit; the long count is narrowed to int here.
                result = (int)value;
            });
            pipeline.Commit();
            return result;
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 获取风控报警类型统计 车辆统计
        /// </summary>
        public Dictionary<string, int> Get(System.Guid custid, string[] alarmTypes, long beginTime, long endTime)
        {
            Dictionary<string, int> dict = new Dictionary<string, int>();

            // Each type opens its own pipeline and makes its own round trip; an empty array gives
            // an empty dictionary, and a repeated type keeps only one entry.
            foreach (var alarmType in alarmTypes)
            {
                var key = GetKey(custid, alarmType);
                int count = Get(key, beginTime, endTime);
                dict[alarmType] = count;
            }

            return dict;
        }
        /// <summary>
        /// 风控报警——分页
        /// </summary>
        public IDictionary<string, double> Paging(System.Guid custid, string alarmType, long beginTime, long endTime, int skip, int take)
        {
            var key = GetKey(custid, alarmType);
            var sortedSet = new RedisSortedSet(ConnectionString, key);

            // The paging call uses the same key and score window as the counts, with skip and take
            // choosing the slice.
            return sortedSet.GetRangeDesc(beginTime, endTime, skip, take);
        }
        /// <summary>
        /// 获取风控报警类型统计 车辆统计
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public int Get(System.Guid custid, string alarmType, long beginTime, long endTime)
        {
            var key = GetKey(custid, alarmType);
            return Get(key, beginTime, endTime);

        }
        #endregion
    }
}
