/*
 * Keeps each user's followed terminals as a Redis set of macid strings, with one set per user
 * under a key built from a fixed prefix and the user id. Each method opens a RedisPipeline, queues
 * its set command and calls Commit. Read results are copied into local variables by queued
 * callbacks, so they are only filled once Commit has run.
 */
namespace Raldatro.GpsBasicsBll.UserInfo
{
    using Raldatro.Framework.Repositories.Extended;
    using Raldatro.GpsModel;
    using Raldatro.LocationService.Infrastructure;
    using ServiceStack.Redis;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    /// <summary>
    /// 我的关注列表
    /// </summary>
    public class FollowBll
    {
        /// <summary>
        /// The key is the prefix plus the id in 32-digit "n" format, e.g.
        /// Raldatro.FollowList:0f8fad5bd9cb469fa16570867728950e.
        /// </summary>
        private string GetKey(Guid userid)
        {
            return string.Format("{0}:{1}", connectionString, userid.ToString("n"));
        }
        /// <summary>
        /// Serves both as the key prefix and as the name passed to RedisPipeline.
        /// </summary>
        private const string connectionString = "Raldatro.FollowList";

        public HashSet<string> GetAll(Guid userid)
        {
            var hash = new HashSet<string>();
            var conn = new RedisPipeline(connectionString);
            var setId = GetKey(userid);
            conn.Pipeline.QueueCommand(client =>
            {
                return client.GetAllItemsFromSet(setId).ToList();
            }, values =>
            {
                // A missing or empty set leaves the returned HashSet empty rather than null.
                if (values == null || values.Count == 0)
                {
                    return;
                };

                foreach (var value in values)
                {
                    hash.Add(value);
                }
            });
            conn.Commit();
            return hash;
        }
        public void Remove(Guid userid, HashSet<string> hash)
        {
            var conn = new RedisPipeline(connectionString);
            var setId = GetKey(userid);
            // One removal is queued per item, and all of them go out in a single Commit. An empty
            // hash queues nothing.
            foreach (var item in hash)
            {
                conn.Pipeline.QueueCommand(client =>
                {
                    client.RemoveItemFromSet(setId, item);
                });
            }
            conn.Commit();
        }
		/// <summary>
		/// 获取关注的总数
		/// </summary>
		/// <param name="userid">用户ID</param>
		public int Count(Guid userid)
		{
			var count = 0;
			var conn = new RedisPipeline(connectionString);
			var setId = GetKey(userid);
			conn.Pipeline.QueueCommand(client =>
			{
				return client.GetSetCount(setId);
			}, value =>
			{
				// The set size arrives as a long and is narrowed to int.
				count = (int)value;
			});
			conn.Commit();
			return count;
		}
        /// <summary>
        /// 添加关注
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <param name="macid">终端号</param>
        public bool Set(Guid userid, string macid)
        {
            var conn = new RedisPipeline(connectionString);
            var setId = GetKey(userid);
            conn.Pipeline.QueueCommand(client =>
            {
                // Adding a macid already in the set leaves the set unchanged, and the method
                // returns true either way.
                client.AddItemToSet(setId, macid);
            });
            conn.Commit();
            return true;
        }
        /// <summary>
        /// 取消关注
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <param name="macid">终端号</param>
        public bool Remove(Guid userid, string macid)
        {
            var conn = new RedisPipeline(connectionString);
            var setId = GetKey(userid);
            conn.Pipeline.QueueCommand(client =>
            {
                // Removing a macid that is not followed is not an error, and true is returned
                // regardless.
                client.RemoveItemFromSet(setId, macid);
            });
            conn.Commit();
            return true;
        }
    }

}
