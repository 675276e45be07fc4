/*
 * Buffers Redis commands per connection name and sends them in pipelined batches. The QueueCommand
 * overloads wrap each delegate in a command object and raise a shared pending counter; nothing is
 * sent until Execute runs. Execute drains each named queue up to a per-call cap, collects up to
 * ConcurrentCount connections, and runs each collection in parallel, one pipeline per connection.
 * Queues, counters and limits are static, so all instances share them with Instance, and the
 * limits are read once from AppSettings when the type is first used.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Raldatro.Framework.Log;
using Raldatro.Framework.Repositories.Extended;
using ServiceStack.Redis;
using ServiceStack.Redis.Pipeline;

namespace Raldatro.GpsBasicsBll.RedisPipelineServices
{
    /// <summary>
    /// 管道服务
    /// </summary>
    /// 
    public class QueueCommandAction : IQueueCommandParam
    {
        public Action<IRedisClient> Command { get; set; }
    }
    /// <summary>
    /// Carries a command whose string reply goes to OnSuccess through the pipeline; the list
    /// variant below does the same for List&lt;string&gt; replies.
    /// </summary>
    public class QueueCommandFuncString : IQueueCommandParam
    {
        public Action<string> OnSuccess { get; set; }
        public Func<IRedisClient, string> Command { get; set; }
    }
    public class QueueCommandFuncStringList : IQueueCommandParam
    {

        public Action<List<string>> OnSuccess { get; set; }
        public Func<IRedisClient, List<string>> Command { get; set; }
    }

    public class RedisPipelineService : IRedisPipelineService
    {
        public static IRedisPipelineService Instance { get; } = new RedisPipelineService();
        /// <summary>
        /// Maps each connection name to its own pending queue; entries are never removed, so a name
        /// keeps the same queue for later commands.
        /// </summary>
        private static ConcurrentDictionary<string, ConcurrentQueue<IQueueCommandParam>> ConcurrentDict { get; set; }
        static RedisPipelineService()
        {
            ConcurrentDict = new ConcurrentDictionary<string, ConcurrentQueue<IQueueCommandParam>>();
            try
            {
                // Int32.Parse throws on a missing or non-numeric setting, which falls into the
                // catch and the default of 4 connections processed at once.
                ConcurrentCount = Int32.Parse(ConfigurationManager.AppSettings["PipelineConcurrentCount"]);
                Logger.ErrorFormat("管道服务并发[{0}]个", ConcurrentCount);
            }
            catch
            {
                ConcurrentCount = 4;
                Logger.ErrorFormat("管道服务未配置 AppSettings [PipelineConcurrentCount] 并发数默认[{0}]个", ConcurrentCount);
            }

            try
            {
                // Same pattern: caps how many commands one connection's queue gives up per Execute
                // call, with a default of 4000.
                RedisSingleProcessCount = Int32.Parse(ConfigurationManager.AppSettings["RedisSingleProcessCount"]);
                Logger.ErrorFormat("Redis单次最大处理数[{0}]个", RedisSingleProcessCount);
            }
            catch
            {
                RedisSingleProcessCount = 4000;
                Logger.ErrorFormat("Redis单次最大处理数未配置 AppSettings [RedisSingleProcessCount] 默认处理数[{0}]个", RedisSingleProcessCount);
            }
        }

        public string GetOutputLog()
        {
            return String.Format("管道任务队列:处理数[{0}],剩余数[{1}],单次最大提交数[{2}],单次最大获取数[{3}]", ExecuteCount, QueueCount, MaxCount, MaxGetCount);
        }


        private static int ConcurrentCount { get; set; }
        private static long ExecuteCount { get; set; }
        /// <summary>
        /// Pending commands across all queues, changed with Interlocked so concurrent enqueues and
        /// dequeues keep the count consistent.
        /// </summary>
        private static long QueueCount = 0;
        /// <summary>
        /// High-water mark of commands taken in one Execute call, reported by GetOutputLog.
        /// </summary>
        private static int MaxCount { get; set; }
        private static int MaxGetCount { get; set; }
        private static int RedisSingleProcessCount { get; set; }
        private ConcurrentQueue<IQueueCommandParam> GetQueue(string connectionName)
        {
            // GetOrAdd returns the one stored queue for a name, even when threads race on a new name.
            return ConcurrentDict.GetOrAdd(connectionName, _ => new ConcurrentQueue<IQueueCommandParam>());
        }

        public void QueueCommand(string connectionName, Action<IRedisClient> command)
        {
            var queue = GetQueue(connectionName);
            queue.Enqueue(new QueueCommandAction { Command = command });
            Interlocked.Increment(ref QueueCount);
        }

        public void QueueCommand(string connectionName, Func<IRedisClient, string> command, Action<string> OnSuccess) 
        {
            var queue = GetQueue(connectionName);
            queue.Enqueue(new QueueCommandFuncString { Command = command, OnSuccess = OnSuccess });
            Interlocked.Increment(ref QueueCount);
        }
      
        public void QueueCommand(string connectionName, Func<IRedisClient, List<string>> command, Action<List<string>> OnSuccess)
        {
            var queue = GetQueue(connectionName);
            queue.Enqueue(new QueueCommandFuncStringList { Command = command, OnSuccess = OnSuccess });
            Interlocked.Increment(ref QueueCount);
        }

        /// <summary>
        /// Returns how many commands were dequeued in this call; anything beyond a connection's cap
        /// stays queued for the next call.
        /// </summary>
        public int Execute()
        {
            int totalcount = 0;
            // key=connectionName,value=commands
            var dict = new Dictionary<string, List<IQueueCommandParam>>();
            foreach (var item in ConcurrentDict)
            {
                //如果队列没有元素，或者 connecitonName 被操作过了，就跳过
                if (item.Value.IsEmpty || dict.ContainsKey(item.Key))
                    continue;

                IQueueCommandParam objCommand;
                var commandlist = new List<IQueueCommandParam>();
                int tempCount = 0;
                // 当队列里有元素，则出队

                while (item.Value.TryDequeue(out objCommand))
                {
                    // Decremented per dequeued command, so QueueCount falls as soon as a command
                    // is taken, before it has been sent.
                    Interlocked.Decrement(ref QueueCount);
                    //将取出的命令添加到 commandlist 并增加 totalconut 和 execute 数
                    commandlist.Add(objCommand);
                    totalcount++;
                    ExecuteCount++;
                    //如果添加到 commandlist里的元素数量超过 RedisSingleProcessCount 则终止循环
                    if (++tempCount >= RedisSingleProcessCount)
                        break;
                }
                //如果添加到 commandlist里的元素总数不等于0，则用connectionName做索引，发布命令
                if (commandlist.Count > 0)
                {
                    dict[item.Key] = commandlist;
                }

                // Flushes once ConcurrentCount connections are collected: with a limit of 4 and 10
                // non-empty queues, batches of 4 and 4 run inside the loop and the last 2 run
                // after it.
                if (dict.Count >= ConcurrentCount)
                {
                    ThreadExecute(dict);
                }
            }

            if (dict.Count != 0)
                ThreadExecute(dict);

            //取 MaxCount 与 totalcount 的最大值
            MaxCount = Math.Max(MaxCount, totalcount);
            return totalcount;
        }

        private void ThreadExecute(IDictionary<string, List<IQueueCommandParam>> dict)
        {
            // Parallel.ForEach returns only after every connection's pipeline has finished, so two
            // batches never overlap; a failing connection is logged without stopping the others.
            Parallel.ForEach(dict, new ParallelOptions() { MaxDegreeOfParallelism = ConcurrentCount }, item =>
            {
                try
                {
                    Pipeline(item.Key, item.Value);
                }
                catch (Exception e)
                {
                    Logger.Error("并行任务执行", e);
                }

            });


            // Clearing lets Execute keep filling the same dictionary for its next batch.
            dict.Clear();
        }

        private void Pipeline(string connectionName, List<IQueueCommandParam> commandlist)
        {
            try
            {
                DateTime dstart = DateTime.UtcNow;
                // One pipeline per connection per batch; every command is queued onto it and all
                // are sent together at Commit.
                var Pipeline = new RedisPipeline(connectionName);
                foreach (var command in commandlist)
                {
                    // Dispatches by concrete command type; an object of any other
                    // IQueueCommandParam type is passed over.
                    var d1 = (command as QueueCommandAction);
                    if (d1 != null)
                    {
                        Pipeline.Pipeline.QueueCommand(d1.Command);
                        continue;
                    }

                    var d2 = (command as QueueCommandFuncString);
                    if (d2 != null)
                    {
                        Pipeline.Pipeline.QueueCommand(d2.Command, d2.OnSuccess);
                        continue;
                    }

                    var d3 = (command as QueueCommandFuncStringList);
                    if (d3 != null)
                    {
                        Pipeline.Pipeline.QueueCommand(d3.Command, d3.OnSuccess);
                        continue;
                    }

                }
                // Commit sends the queued commands; a batch taking over 2000 ms is logged as fatal
                // with its connection name and size.
                Pipeline.Commit();
                var second = DateTime.UtcNow.Subtract(dstart).TotalMilliseconds;
                if (second > 2000)
                {
                    Logger.FatalFormat("PipelinGet连接[{0}]=>时间[{1}]毫秒=>提交个数[{2}]", connectionName, second, commandlist.Count());
                }
                commandlist.Clear();
            }
            catch (Exception e)
            {
                // The commands were already dequeued, so a failed batch is only logged here and is
                // not put back in the queue.
                Logger.FatalFormat("PipelinSet:{0}=>{1}", connectionName, e);
            }
        }
    }
}
