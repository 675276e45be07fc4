/*
 * Keeps a Redis set of mortgage point Guids for each user, stored as strings under a key built
 * from a fixed prefix and the user id. Every method builds that key with GetKey, queues one
 * command on a new RedisPipeline opened with that same prefix as its connection name, and then
 * calls Commit. GetAll reads the set back into a HashSet, Set adds one member, and Remove with a
 * mortgage id drops one member. Remove with only a user id deletes the user's whole set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Raldatro.Framework.Repositories.Extended;
using ServiceStack.Redis;

namespace Raldatro.GpsBasicsBll.Optimization
{
    /// <summary>
    /// 抵押点redis集合
    /// </summary>
    public class MortgagePoint
    {
        /// <summary>
        /// redis key的prefix
        /// </summary>
        private static readonly string connectionName = "Raldatro.MortgagePoint.Set";

        /// <summary>
        /// 创建一个redis set key
        /// </summary>
        /// <param name="userId">用户id</param>
        /// <returns></returns>
        private string GetKey(Guid userId)
        {
            // Keys look like "Raldatro.MortgagePoint.Set:" followed by the user Guid in its
            // default "D" format, the form that ToString gives.
            return string.Format("{0}:{1}", connectionName, userId);
        }

        /// <summary>
        /// 获取用户id创建的抵押点集合
        /// </summary>
        /// <param name="userId">用户id</param>
        /// <returns></returns>
        public HashSet<Guid> GetAll(Guid userId)
        {
            string key = this.GetKey(userId);
            HashSet<Guid> set = new HashSet<Guid>();

            RedisPipeline rp = new RedisPipeline(connectionName);
            // The first callback reads the set from Redis, and the second receives that list and
            // fills set, which is returned after Commit.
            rp.Pipeline.QueueCommand(
                (client) =>
                {
                    return client.GetAllItemsFromSet(key).ToList();
                },
                (list) =>
                {
                    foreach (var item in list)
                    {
                        // Empty members are skipped, but any other member that is not a Guid
                        // string makes new Guid throw a FormatException.
                        if (string.IsNullOrEmpty(item))
                            continue;

                        set.Add(new Guid(item));
                    }
                });
            rp.Commit();
            return set;
        }

        /// <summary>
        /// 添加一个抵押点到redis集合
        /// </summary>
        /// <param name="userId">用户id</param>
        /// <param name="mortgageId">抵押点id</param>
        public void Set(Guid userId, Guid mortgageId)
        {
            string key = this.GetKey(userId);
            string value = mortgageId.ToString();

            RedisPipeline rp = new RedisPipeline(connectionName);
            rp.Pipeline.QueueCommand(
                (clinet) =>
                {
                    // Adding a member that is already in the set leaves it unchanged, because
                    // Redis sets hold no duplicates.
                    clinet.AddItemToSet(key, value);
                });
            rp.Commit();
        }

        /// <summary>
        /// 集合中移除一个抵押点
        /// </summary>
        /// <param name="userId">用户id</param>
        /// <param name="mortgageId">抵押点id</param>
        public void Remove(Guid userId, Guid mortgageId)
        {
            string key = this.GetKey(userId);
            string value = mortgageId.ToString();

            RedisPipeline rp = new RedisPipeline(connectionName);
            rp.Pipeline.QueueCommand(
                (clinet) =>
                {
                    // Removing a member that is not in the set does nothing.
                    clinet.RemoveItemFromSet(key, value);
                });
            rp.Commit();
        }

        public void Remove(Guid userId)
        {
            string key = this.GetKey(userId);

            RedisPipeline rp = new RedisPipeline(connectionName);
            rp.Pipeline.QueueCommand(
                (clinet) =>
                {
                    // Deletes the whole key, so a later GetAll for this user returns an empty set.
                    clinet.Remove(key);
                });
            rp.Commit();
        }
    }
}
