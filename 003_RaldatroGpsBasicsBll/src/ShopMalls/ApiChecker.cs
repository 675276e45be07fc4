/*
 * Signs and checks API requests with a shared key: Create hashes path-and-query, key and time with
 * the HashSHA256 extension, and Verify rebuilds that hash to compare before checking the request's
 * age.
 */
using System;

namespace Raldatro.GpsBasicsBll.ShopMalls
{
    /// <summary>
    /// API校验类
    /// </summary>
    public class ApiChecker
    {
        private string Key { get; set; }
        /// <summary>
        /// 签名名称
        /// </summary>
        public static readonly string ApiSign = "api-sign";
        /// <summary>
        /// 时间名称
        /// </summary>
        public static readonly string ApiTime = "api-time";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="key"></param>
        public ApiChecker(string key)
        {
            Key = key;
        }

        /// <summary>
        /// 创建签名秘钥
        /// </summary>
        /// <param name="pathAndQuery">参数路径</param>
        /// <param name="time">时间（毫秒）</param>
        /// <returns></returns>
        public string Create(string pathAndQuery, long time)
        {
            // Both sides must join the parts in this same order, path, key, then time; for example
            // "/a?x=1", key and 1000 become "/a?x=1" + key + "1000".
            var source = pathAndQuery + Key + time;
            return source.HashSHA256();
        }

        public CheckState Verify(string hash, string pathAndQuery, long time)
        {
            if (string.IsNullOrWhiteSpace(hash))
                return CheckState.NoMatch;

            // The hash is compared before the age, so a wrong hash reports NoMatch even when the
            // time is also stale.
            if (hash != Create(pathAndQuery, time))
                return CheckState.NoMatch;
            // Only an age over 30 minutes gives Timeover; a time in the future yields negative
            // minutes and passes.
            if (DateTime.Now.Subtract(time.GetTime()).TotalMinutes > 30)//超时30分钟
                return CheckState.Timeover;
            return CheckState.Success;
        }

        /// <summary>
        /// 验证状态
        /// </summary>
        public enum CheckState
        {
            Success,
            Timeover,
            NoMatch,
            Missing,
            ErrorFormat
        }
    }
}
