/*
 * Reads two kinds of cached ACC data from the same Redis connection. These are AccStatus records,
 * keyed under AccStatus's full type name, and AccMil records, keyed under AccMil's full type name.
 * Each is stored as one semicolon-separated string. Both readers return an empty list when the key
 * is missing, so callers of this class need no null check, unlike the other report readers.
 */
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsModel.ReportsState;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Optimization.ReportsState
{
    /// <summary>
    /// Acc状态的状态
    /// </summary>
    public class GpsAccStatusBll
    {
        static string ConnectionName = Config.GpsAccStatusConnectionString;
        /// <summary>
        /// 键头是AccStatus
        /// </summary>
        static readonly string Key = typeof(AccStatus).FullName;
        /// <summary>
        /// A second key prefix on the same connection, used only by GetmKey and GetMil.
        /// </summary>
        static readonly string mKey = typeof(AccMil).FullName;

        /// <summary>
        /// 通过redisString方式.加入AccStatus键头
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private string GetKey(string key)
        {
            return string.Format("{0}:{1}", Key, key);
        }
        /// <summary>
        /// 获取AccStatus集合
        /// </summary>
        /// <param name="key">键头+编号</param>
        /// <returns></returns>
        public List<AccStatus> Get(string key)
        {
            var redis = new RedisString(ConnectionName);
            var data = redis.Get(GetKey(key));
            // A missing key gives an empty list, so "no data" and "data with no records" look the
            // same to the caller.
            if (data == null)
                return new List<AccStatus>();

            var strs = data.Split(new char[] { ';' });
            var list = new List<AccStatus>();

            foreach (var str in strs)
            {
                if (string.IsNullOrEmpty(str))
                {
                    continue;
                }

                list.Add(AccStatus.ToObject(str));
            }

            return list;
        }

        /// <summary>
        /// Same pattern as GetKey, but with the AccMil prefix. The same caller key therefore points
        /// to a different Redis entry.
        /// </summary>
        private string GetmKey(string key)
        {
            return string.Format("{0}:{1}", mKey, key);
        }

        public List<AccMil> GetMil(string key)
        {
            var redis = new RedisString(ConnectionName);
            var data = redis.Get(GetmKey(key));
            // Like Get, a missing key returns an empty list rather than null.
            if (data == null)
                return new List<AccMil>();

            var strs = data.Split(new char[] { ';' });
            var list = new List<AccMil>();

            foreach (var str in strs)
            {
                if (string.IsNullOrEmpty(str))
                {
                    continue;
                }

                list.Add(AccMil.ToObject(str));
            }

            return list;
        }
    }
}
