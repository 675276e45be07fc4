/*
 * Reads the previous day's regional distribution for a customer from a Redis hash and turns each
 * field into a name/value DTO. It uses two committed pipelines: the first fetches the field names
 * and the second fetches each field's value.
 */
using Raldatro.LocationService.Dtos.Statistics;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Repositories.Extended;
using ServiceStack.Redis;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Statistics
{
    /// <summary>
    /// 分布统计
    /// </summary>
    public class StatisticForCity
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
            // The date part is the day before the server's local current date, formatted yyyyMMdd,
            // so only that day's hash is read.
            return string.Format("D.Distribution:{0}:{1}", DateTime.Now.AddDays(-1).ToString("yyyyMMdd"), custid.ToString("n"));
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 获取地区分布统计
        /// </summary>
        /// <param name="custid"></param>
        /// <returns></returns>
        public List<StatisticForCityDto> Get(System.Guid custid)
        {
            var result = new List<StatisticForCityDto>();
            var pipeline = new RedisPipeline(ConnectionString);
            var key = GetKey(custid);
            var dataKeys = new List<string>();
            pipeline.Pipeline.QueueCommand(client => client.GetHashKeys(key), (value) =>
            {
                dataKeys = value;
            });
            pipeline.Commit();
            // dataKeys is filled only once the first pipeline has committed, so the value lookups
            // go into a fresh pipeline queued afterwards; an empty hash leaves the list empty and
            // no items are returned.
            pipeline = new RedisPipeline(ConnectionString);
            foreach (var item in dataKeys)
            {
                pipeline.Pipeline.QueueCommand(client => client.GetValueFromHash(key, item), (value) =>
                {
                    // int.Parse throws if a field's value is missing or is not an integer.
                    result.Add(new StatisticForCityDto() { name = item, value = int.Parse(value) });
                });
            }
            pipeline.Commit();

            return result;
        }

        #endregion
    }
}
