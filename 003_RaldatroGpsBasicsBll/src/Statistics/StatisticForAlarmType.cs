/*
 * Sums stored counters for one customer by reading each requested name as a field of a single
 * Redis hash, with all lookups sent in one pipeline.
 */
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Repositories.Extended;
using ServiceStack.Redis;

namespace Raldatro.GpsBasicsBll.Statistics
{
    /// <summary>
    /// 风控报警类型统计
    /// </summary>
    public class StatisticForAlarmType
    {
        #region 私有方法
        private static readonly string ConnectionString = "Raldatro.RiskControl.WarnCount";

        /// <summary>
        /// 获取Redis键
        /// </summary>
        /// <param name="custid"></param>
        /// <returns></returns>
        private string GetKey(System.Guid custid)
        {
            return string.Format("D.Warn.EquipmentCount:{0}", custid.ToString("n"));
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 获取风控报警类型统计
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public int Get(System.Guid custid, string[] keys)
        {
            var key = GetKey(custid);
            var pipeline = new RedisPipeline(ConnectionString);

            int count = 0;

            foreach (var item in keys)
            {
                pipeline.Pipeline.QueueCommand(client => client.GetValueFromHash(key, item), (value) =>
                {
                    // A field that does not exist comes back null and adds nothing, so fields A=3,
                    // B missing and C=5 total 8; an empty keys array returns 0, and a non-integer
                    // value makes int.Parse throw during Commit.
                    if (value != null)
                    {
                        count += int.Parse(value);
                    }
                });
            }

            pipeline.Commit();

            return count;
        }

        #endregion
    }
}
