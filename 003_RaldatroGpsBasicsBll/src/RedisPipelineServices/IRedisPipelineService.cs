using ServiceStack.Redis;

using System.Collections.Generic;
using System;
namespace Raldatro.GpsBasicsBll.RedisPipelineServices
{
    /// <summary>
    /// TaskQueue管道服务
    /// 使用redis的批量操作特性，让多个指令同时提交，减少网络消耗和服务器交互次数
    /// </summary>
    public interface IRedisPipelineService
    {
        /// <summary>
        /// 获取格式化后的管道指令日志
        /// </summary>
        /// <returns>管道指令日志</returns>
        string GetOutputLog();

        /// <summary>
        /// 把指定的redis指令(Action)添加到管道指令中，以“查询”模式执行
        /// </summary>
        /// <param name="connectionName">redis连接名</param>
        /// <param name="command">redis指令</param>
        void QueueCommand(string connectionName, Action<IRedisClient> command);

        /// <summary>
        /// 把指定的redis指令(Func，类型T，返回值true/false表示指令的处理是否成功)添加到管道指令中，以“查询”模式执行。
        /// 如果返回值不为空字符串且指令处理成功，则执行用户自定义的更新处理
        /// </summary>
        /// <param name="connectionName">redis连接名</param>
        /// <param name="command">redis指令</param>
        /// <param name="onSuccess">基于命令的更新处理指令</param>
        void QueueCommand(string connectionName, Func<IRedisClient, string> command, Action<string> onSuccess);

        /// <summary>
        /// 把指定的redis指令(Func，类型List，返回值true/false表示指令的处理是否成功)添加到管道指令中，以“查询”模式执行。
        /// 如果返回值不为空且指令处理成功，则执行用户自定义的更新处理
        /// </summary>
        /// <param name="connectionName">redis连接名</param>
        /// <param name="command">redis指令</param>
        /// <param name="onSuccess">基于命令的更新处理指令</param>
        void QueueCommand(string connectionName, Func<IRedisClient, List<string>> command, Action<List<string>> onSuccess);

        /// <summary>
        /// 执行所有queued的redis指令
        /// </summary>
        /// <returns>执行指令的总数</returns>
        int Execute();
    }
}
