/*
 * Wraps a Redis store for short-lived data: values are serialized to JSON strings on write and
 * parsed back to the requested type on read, and every write carries an expiry. Each public method
 * builds its own pipeline, queues one command per key and commits once, so the batch methods send
 * all their keys in one round trip. Missing or empty entries come back as default(T).
 */
using Raldatro.Framework.Repositories.Extended;
using Raldatro.LocationService.Infrastructure;
using ServiceStack.Redis;
using ServiceStack.Redis.Pipeline;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.TemporaryStore
{
    /// <summary>
    /// 临时存储数据处理类
    /// </summary>
    public class TemporaryDataStore
    {
        /// <summary>
        /// 临时存储Redis连接
        /// </summary>
        private static string ConnectionString = Config.TemporaryStoreConnectionString;
        /// <summary>
        /// 设置键值 以分钟为单位设置指定过期时间
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key">缓存数据id键值</param>
        /// <param name="value">缓存数据主体</param>
        /// <param name="minute">过期时间</param>
        public void Set<T>(string key, T value, int minute)
        {
            var pipeline = new RedisPipeline(ConnectionString);
            // The value is serialized before queuing so the closure captures a finished string;
            // minute fills the minutes slot of TimeSpan, which normalizes it, so 90 becomes one
            // hour thirty minutes.
            var valueStr = value.ToJson();
            pipeline.Pipeline.QueueCommand(client => client.SetEntry(key, valueStr, new TimeSpan(0, minute, 0)));
            pipeline.Commit();
        }
        /// <summary>
        /// 设置键值 设置指定过期时间
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key">缓存数据id键值</param>
        /// <param name="value">缓存数据主体</param>
        /// <param name="timeSpan">过期时间</param>
        public void Set<T>(string key, T value, TimeSpan timeSpan)
        {
            var pipeline = new RedisPipeline(ConnectionString);
            var valueStr = value.ToJson();
            pipeline.Pipeline.QueueCommand(client => client.SetEntry(key, valueStr, timeSpan));
            pipeline.Commit();
        }
        /// <summary>
        /// 指定过期时间批量设置键值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <param name="timeSpan">过期时间</param>
        public void Set<T>(Dictionary<string, T> data, TimeSpan timeSpan)
        {
            var pipeline = new RedisPipeline(ConnectionString);
            foreach (var item in data)
            {
                // All entries share one expiry and are written in a single commit; an empty
                // dictionary commits with nothing queued.
                var valueStr = item.Value.ToJson();//转json
                var key = item.Key;
                pipeline.Pipeline.QueueCommand(client => client.SetEntry(key, valueStr, timeSpan));
            }
            pipeline.Commit();
        }
        /// <summary>
        /// 删除键值
        /// </summary>
        /// <param name="key"></param>
        public void Remove(string key)
        {
            var pipeline = new RedisPipeline(ConnectionString);
            pipeline.Pipeline.QueueCommand(client => client.Remove(key));
            pipeline.Commit();
        }

        /// <summary>
        /// 删除键值
        /// </summary>
        /// <param name="keys"></param>
        public void Remove(string[] keys)
        {
            var pipeline = new RedisPipeline(ConnectionString);
            foreach (var item in keys)
            {
                // Copying the loop variable gives each queued closure its own key.
                var key = item;
                pipeline.Pipeline.QueueCommand(client => client.Remove(key));
            }
            pipeline.Commit();
        }
        /// <summary>
        /// 批量获取Key值数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="keys"></param>
        /// <returns></returns>
        public Dictionary<string, T> Get<T>(string[] keys)
        {
            var pipeline = new RedisPipeline(ConnectionString);
            var result = new Dictionary<string, T>();
            foreach (var item in keys)
            {
                var key = item;
                pipeline.Pipeline.QueueCommand(client => client.GetValue(key)
                    , (dataStr) => result[key] = !string.IsNullOrEmpty(dataStr) ? dataStr.ToObject<T>() : default(T));
            }
            pipeline.Commit();
            return result;
        }
        /// <summary>
        /// 根据key获取缓存数据
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="key"></param>
        /// <returns></returns>
        public T Get<T>(string key)
        {
            var pipeline = new RedisPipeline(ConnectionString);
            var result = string.Empty;
            pipeline.Pipeline.QueueCommand(client =>
            {
                return client.GetValue(key);
            }, (dataStr) =>
            {
                result = dataStr;
            });
            pipeline.Commit();
            // A missing key leaves result null or empty, so default(T) is returned instead of
            // parsing.
            return !string.IsNullOrEmpty(result) ? result.ToObject<T>() : default(T);
        }

    }
}
