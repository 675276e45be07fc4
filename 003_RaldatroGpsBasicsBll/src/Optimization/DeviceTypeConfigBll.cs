/*
 * Stores per-device-type lookup tables in a Redis hash keyed ConnectionString:macName, with one
 * JSON field per table (GsmLevelConfig and BetteryVConfig). Setters copy the table in ascending
 * key order, serialise it and overwrite that one field through Set. Getters read the field through
 * Get and return an empty dictionary when it is missing or empty.
 */
using Raldatro.Framework.Log;
using Raldatro.Framework.Repositories;
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;
using System.Linq;


namespace Raldatro.GpsBasicsBll.Optimization
{
    /// <summary>
    /// 设备类型配置文件管理器
    /// </summary>
    public class DeviceTypeConfigBll
    {
        /// <summary>
        /// Serves both as the Redis connection name and as the key prefix in GetKey. For example,
        /// macName A gives Raldatro.GpsModel.DeviceTypeConfig:A.
        /// </summary>
        private static readonly string ConnectionString = "Raldatro.GpsModel.DeviceTypeConfig";
        
        private string GetKey(string macName)
        {
            string key = string.Format("{0}:{1}", ConnectionString, macName);
            return key;
        }

        /// <summary>
        /// result starts as string.Empty and is replaced by whatever value the callback delivers,
        /// which may be null. Callers therefore test the result with IsNullOrEmpty.
        /// </summary>
        private string Get(string macName, string field)
        {
            string result = string.Empty;
            var redisPipe = new RedisPipeline(ConnectionString);
            var key = GetKey(macName);
            redisPipe.Pipeline.QueueCommand(client => client.GetValueFromHash(key, field), value =>
            {
                result = value;
            });
            redisPipe.Commit();

            return result;
        }
        
        /// <summary>
        /// 储存GSM对应信号强度值
        /// </summary>
        /// <param name="macName"></param>
        /// <param name="value"></param>
        public void SetGsmLevelConfig(string macName, Dictionary<double, double> value)
        {
            // Entries are inserted in ascending key order before the table is serialised; for
            // example, keys 3, 1, 2 are inserted as 1, 2, 3.
            Dictionary<double, double> newValue = new Dictionary<double, double>();
            foreach (var v in value.OrderBy(o=>o.Key))
            {
                newValue[v.Key] = v.Value;
            }
            Set(macName, "GsmLevelConfig", newValue.ToJson());
        }

        /// <summary>
        /// 获取GSM对应信号强度值
        /// </summary>
        /// <param name="macName"></param>
        /// <returns></returns>
        public Dictionary<double, double> GetGsmLevelConfig(string macName)
        {
            Dictionary<double, double> value = new Dictionary<double, double>();
            var result = Get(macName, "GsmLevelConfig");
            if (!string.IsNullOrEmpty(result))
            {
                value = result.ToObject<Dictionary<double, double>>();
            }
            return value;
        }
        
        /// <summary>
        /// 储存电压强度值
        /// </summary>
        /// <param name="macName"></param>
        /// <param name="value"></param>
        public void SetBetteryVConfig(string macName, Dictionary<double, double> value)
        {
            // Same ordering as SetGsmLevelConfig, but stored in the BetteryVConfig field.
            Dictionary<double, double> newValue = new Dictionary<double, double>();
            foreach (var v in value.OrderBy(o=>o.Key))
            {
                newValue[v.Key] = v.Value;
            }
            Set(macName, "BetteryVConfig", newValue.ToJson());
        }

        /// <summary>
        /// 获取电压强度值
        /// </summary>
        /// <param name="macName"></param>
        /// <returns></returns>
        public Dictionary<double, double> GetBetteryVConfig(string macName)
        {
            Dictionary<double, double> value = new Dictionary<double, double>();
            var result = Get(macName, "BetteryVConfig");
            if (!string.IsNullOrEmpty(result))
            {
                value = result.ToObject<Dictionary<double, double>>();
            }
            return value;
        }
        
        /// <summary>
        /// Writes one field only; the other table in the same hash is left unchanged.
        /// </summary>
        private void Set(string macName, string field, string value)
        {
            var redisPipe = new RedisPipeline(ConnectionString);
            var key = GetKey(macName);
            redisPipe.Pipeline.QueueCommand(client => client.SetEntryInHash(key, field, value));
            redisPipe.Commit();
        }
    }
}
