/*
 * Keeps one registry, shared by all instances, that maps a method name to a factory for
 * IHandleResponse handlers. Subclasses register handlers through Add, TryGetValue builds a fresh
 * handler for each lookup, and Stat runs every factory once on a background thread and logs any
 * failure.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using Raldatro.Framework.Log;

namespace Raldatro.Application.Api
{
    public class ApiServers
    {
        /// <summary>
        /// 服务字典
        /// Func生成处理对象
        /// </summary>
        private static ConcurrentDictionary<string, Func<IHandleResponse>> ServersDict { get; set; }
        static ApiServers()
        {
            ServersDict = new ConcurrentDictionary<string, Func<IHandleResponse>>();
        }
        /// <summary>
        /// 添加
        /// </summary>
        protected static void Add<THandle>(MethodEnum method) where THandle : IHandleResponse, new()
        {
            var key = method.ToString();
            // On a duplicate the error is logged and the first registration is kept.
            if (ServersDict.ContainsKey(key))
            {
                Logger.ErrorFormat("添加重复接口[{0}],必需修正。", method);
                return;
            }
            ServersDict.TryAdd(key, () => new THandle());
        }
        /// <summary>
        /// 获取接口
        /// </summary>
        public bool TryGetValue(string method, out IHandleResponse handleResponse)
        {
            Func<IHandleResponse> va;
            if (ServersDict.TryGetValue(method, out va))
            {
                // The factory runs on every lookup, so each caller gets a new handler.
                handleResponse = va();
                return true;
            }
            handleResponse = null;
            return false;
        }
        /// <summary>
        /// 统计
        /// </summary>
        public void Stat()
        {
            Thread thread = new Thread(() =>
            {
                foreach (var fl in ServersDict)
                {
                    try
                    {
                        // The handler built here is thrown away, so only its constructor runs. A
                        // failure is logged and the loop moves on to the next entry.
                        fl.Value();
                    }
                    catch (Exception err)
                    {
                        Logger.FatalFormat("初始化后启动:{0}", err);
                    }
                }
            });
            thread.Start();
        }
    }
}
