/*
 * Records pending and finished device commands in two Redis sorted sets, keyed by command Id and
 * device Macid. Add files each command in the add set, and Delete moves it from the add set into
 * the delete set. Both methods build one pipeline per call, only queue commands inside the loop,
 * and send them together with Commit. The member text is built the same way in both methods, which
 * lets Delete remove exactly the member that Add wrote.
 */
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using ServiceStack.Redis;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Command
{
    public class CmdQueueService
    {
        /// <summary>
        /// 操作的连接字符串名 
        /// </summary>
        readonly string ConnectionString = "Raldatro.LocationService.Repositories.PersistentCache.EuipmentCmdQueueMapping"; //连接字符串
        private string AddQueueName { get; set; } = "Raldatro.CmdQueue:Add"; //添加指令的队列名称 ，SortedSet<string>
        private string DeleteQueueName { get; set; } = "Raldatro.CmdQueue:Delete"; //删除(执行)指令的队列名称 ，SortedSet<string>
        /// <summary>
        /// 添加指令到缓存队列 ，设备终端发出数据时候调用
        /// </summary>
        /// <param name="cmdCacheDto"></param>
        public void Add(IEnumerable<CmdCacheDto> cmdCacheDto)
        {
            var redisOperatePipeline = new RedisPipeline(ConnectionString);
            foreach (var item in cmdCacheDto)
            {
                // Members look like "{Id}:{Macid}", so an Id with two different Macid values gives
                // two separate entries.
                string addKey = string.Format("{0}:{1}", item.Id, item.Macid);
                redisOperatePipeline.Pipeline.QueueCommand(client =>
                {
                    // The score is the current UTC time passed through GetTime. Adding a member
                    // that is already present updates its score, so the set never holds
                    // duplicates.
                    client.AddItemToSortedSet(AddQueueName, addKey, DateTime.UtcNow.GetTime());
                });
            }
            // An empty input still creates and commits a pipeline with no commands in it.
            redisOperatePipeline.Commit();
        }
        /// <summary>
        /// 从缓存队列删去指令，指令过期或者终端回复后执行
        /// </summary>
        /// <param name="cmdCacheDto"></param>
        public void Delete(IEnumerable<CmdCacheDto> cmdCacheDto)
        {
            var redisOperatePipeline = new RedisPipeline(ConnectionString);
            foreach (var item in cmdCacheDto)
            {
                string delKey = string.Format("{0}:{1}", item.Id, item.Macid);
                redisOperatePipeline.Pipeline.QueueCommand(client =>
                {
                    // The command is first filed in the delete set with the current time as its
                    // score, and then removed from the add set, all within the same pipeline.
                    client.AddItemToSortedSet(DeleteQueueName, delKey, DateTime.UtcNow.GetTime());
                });

                string addKey = string.Format("{0}:{1}", item.Id, item.Macid);
                redisOperatePipeline.Pipeline.QueueCommand(client =>
                {
                    client.RemoveItemFromSortedSet(AddQueueName, addKey);
                });
            }
            redisOperatePipeline.Commit();
        }
    }

    public class CmdCacheDto
    {
        public string Macid { get; set; }
        public Guid Id { get; set; }
    }
}
