using Raldatro.Framework.Repositories.Extended;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.OtherConfig
{
    /// <summary>
    /// 现金记数
    /// </summary>
    public class CurrencyCountBll
    {
        /// <summary>
        /// This name selects the Redis connection and also prefixes every counter key, so changing
        /// it orphans the counters already stored.
        /// </summary>
        private const string ConnectionString = "Raldatro.Equipment.Motion";
        /// <summary>
        /// 唯一键
        /// </summary>
        public enum KeyEnum
        {
            //语音通知次数
            Tts,
            //短信通知次数
            Sms,
        }

        /// <summary>
        /// 获取唯一GetHashId
        /// </summary>
        /// <param name="onlyId"></param>
        /// <returns></returns>
        private static string GetHashId(Guid onlyId)
        {
            // One Redis hash per id holds all counters for it, with one field per KeyEnum name.
            // For example, the Sms count lives in field "Sms" of
            // "Raldatro.Equipment.Motion:Count:{id}".
            return string.Format("{0}:Count:{1}", ConnectionString, onlyId);
        }
        /// <summary>
        /// 获取计数
        /// </summary>
        /// <param name="userId">用户id</param>
        /// <param name="key">键名称</param>
        /// <returns></returns>
        public static long Get(Guid userId, KeyEnum key)
        {
            // A missing field or missing hash reads as 0.
            long result = 0;
            var hashId = GetHashId(userId);
            var pipe = new RedisPipeline(ConnectionString);
            // The callback runs when the pipeline is flushed, so result is only filled after
            // Commit returns.
            pipe.Pipeline.QueueCommand(client => client.GetValueFromHash(hashId, key.ToString()),
                value =>
                {
                    if (!string.IsNullOrEmpty(value))
                        result = long.Parse(value);
                });
            pipe.Commit();
            return result;
        }

        /// <summary>
        /// 递增计数
        /// </summary>
        /// <param name="onlyId">唯一编号</param>
        /// <param name="key">Tts:语音通知,Sms:短信通知</param>
        /// <param name="count">次数</param>
        public static long Increment(Guid onlyId, KeyEnum key, int count)
        {
            long result = 0;
            var hashId = GetHashId(onlyId);
            var pipe = new RedisPipeline(ConnectionString);
            // The hash increment is atomic on the server, so concurrent callers never lose
            // updates. It returns the new total and creates the field at 0 first if it is absent.
            pipe.Pipeline.QueueCommand(client => client.IncrementValueInHash(hashId, key.ToString(), count),
                value =>
                {
                    result = value;
                });
            pipe.Commit();
            return result;
        }

        /// <summary>
        /// 获取唯一，递减
        /// </summary>
        /// <param name="onlyId">唯一键</param>
        /// <param name="key">key类型</param>
        /// <param name="count">要递减的数量</param>
        /// <returns></returns>
        public static long Decrement(Guid onlyId, KeyEnum key, int count)
        {
            long result = 0;
            var hashId = GetHashId(onlyId);
            var pipe = new RedisPipeline(ConnectionString);
            // Decrement is an increment by -count, with no lower bound, so the counter can go
            // below zero.
            pipe.Pipeline.QueueCommand(client => client.IncrementValueInHash(hashId, key.ToString(), -count),
                value =>
                {
                    result = value;
                });
            pipe.Commit();
            return result;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="userId">用户id</param>
        /// <param name="key">键名称</param>
        /// <returns></returns>
        public static void Remove(Guid userId, KeyEnum key)
        {
            var hashId = GetHashId(userId);
            var pipe = new RedisPipeline(ConnectionString);
            // Removes only this field; the other counters in the same hash stay.
            pipe.Pipeline.QueueCommand(client => client.RemoveEntryFromHash(hashId, key.ToString()));
            pipe.Commit();
        }
    }
}
