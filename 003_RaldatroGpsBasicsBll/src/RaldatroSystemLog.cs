/*
 * Writes per-module log lines and daily call counts to Redis by queuing commands on
 * RedisPipelineService under the QueueLog connection name; the commands run later in batches. The
 * static constructor creates the single Instance and reads, once, the site name, whether that
 * connection string is configured and how many entries to keep. Each key written gets an eight-day
 * expiry, queued only when no marker for that key is in CacheObjExpirePool.
 */
using Raldatro.Framework.Log;
using Raldatro.Framework.ToolKit.Cache;
using Raldatro.GpsBasicsBll.RedisPipelineServices;
using System;
using System.Web.Hosting;
using System.Configuration;

namespace Raldatro.GpsBasicsBll
{
    /// <summary>
    /// 类别系统日志服务
    /// </summary>
    public class RaldatroSystemLog
    {
        private const String ConnectionString = "Raldatro.System.QueueLog";
        private static bool IsQueueLog { get; set; }

        public static RaldatroSystemLog Instance { get; private set; }
        static RaldatroSystemLog()
        {
            Instance = new RaldatroSystemLog();
            try
            {
                // Outside a hosted site this may fail, and AppName becomes empty, giving keys like
                // "...:web::module".
                AppName = HostingEnvironment.SiteName;
            }
            catch (Exception ex)
            {
                AppName = "";
                Logger.Info("系统日志", ex);
            }
            try
            {
                // A missing connection string makes the indexer return null, so ToString throws
                // and queue logging stays off.
                IsQueueLog = !string.IsNullOrEmpty(ConfigurationManager.ConnectionStrings[ConnectionString].ToString());
            }
            catch
            {
                IsQueueLog = false;
            }
            if (IsQueueLog)
            {
                Logger.Info("队列日志开启");
            }
            else
            {
                Logger.InfoFormat("队列日志未开启,请配置日志数据存储 ConnectionStrings [{0}]", ConnectionString);
            }
            try
            {
                // A missing or non-numeric setting makes int.Parse throw, and the default below is
                // used.
                LogCount = int.Parse(ConfigurationManager.AppSettings["LogCount"]);
                Logger.InfoFormat("配置队列日志条数 AppSettings[LogCount] 为保存[{0}]条", LogCount);
            }
            catch
            {
                // TrimList keeps indexes 0 through LogCount inclusive, so this default keeps 2000
                // entries. A configured value N keeps N+1.
                LogCount = 2000 - 1;
                Logger.InfoFormat("为配置队列日志条数 AppSettings[LogCount] 默认为保存[{0}]条", LogCount);
            }

        }
        private static int LogCount { get; set; }
        private static String AppName { get; set; }
        private string GetId(String modular)
        {
            // For module "login" on site s this gives "Raldatro.System.QueueLog:web:s:login".
            return string.Format("{0}:web:{1}:{2}", ConnectionString, AppName, modular);
        }
        /// <summary>
        /// Returns true only when no marker exists for the key, then sets one with 3600 as its
        /// lifetime. Later calls return false while that marker remains.
        /// </summary>
        private bool IsSetExpireTime(String key)
        {
            var cache = new CacheObjExpirePool();
            var t = cache.Get(key);
            if (t != null)
                return false;
            cache.Set(key, 0, 3600);
            return true;
        }

        /// <summary>
        /// 增加工具调用次数统计
        /// </summary>
        /// <param name="modular"></param>
        public void Increment(String modular)
        {
            // One hash per local calendar day, with one field per module. Unlike Enqueue, this
            // method does not check IsQueueLog and is not wrapped in try.
            var dbkey = "Raldatro.System.QueueLog:Api调用次数:" + DateTime.Now.ToString("yyyyMMdd");
            RedisPipelineService.Instance.QueueCommand(ConnectionString, (client) =>
            {
                client.IncrementValueInHash(dbkey, modular, 1);
            });
            if (IsSetExpireTime(dbkey))
            {
                RedisPipelineService.Instance.QueueCommand(ConnectionString, (client) =>
                {
                    client.ExpireEntryIn(dbkey, TimeSpan.FromDays(8));
                });
            }
        }

        /// <summary>
        /// 类别系统日志
        /// 这里对输入进行入队,其他操作是在批量执行中执行的
        /// </summary>
        public void Enqueue(String modular, String msg)
        {
            try
            {
                // With logging off, nothing is queued.
                if (!IsQueueLog) return;
                var dbkey = GetId(modular);
                var value = string.Format("[{0:yyyy-MM-dd HH:mm:ss,fff}]{1}", DateTime.Now, msg);
                // Prepending puts the newest entry first, so the trim that follows drops the
                // oldest entries beyond LogCount.
                RedisPipelineService.Instance.QueueCommand(ConnectionString, (client) =>
                {
                    client.PrependItemToList(dbkey, value);
                });
                RedisPipelineService.Instance.QueueCommand(ConnectionString, (client) =>
                {
                    client.TrimList(dbkey, 0, LogCount);
                });
                if (IsSetExpireTime(dbkey))
                {
                    RedisPipelineService.Instance.QueueCommand(ConnectionString, (client) =>
                    {
                        client.ExpireEntryIn(dbkey, TimeSpan.FromDays(8));
                    });
                }
            }
            catch
            {
                //注意永远不能因为写日志出现异常而引起程序崩溃
            }
        }
    }
}
