/*
 * Keeps each receiver's recent messages in a Redis list under a per-user key, with every message
 * stored as its formatted string. Add appends to the list and then trims it. GetList reads all
 * entries back and parses them into MessageInfo objects. Delete goes through GetList to find
 * matches by Id, then removes each match by its exact serialized string. Removal therefore works
 * only if ToFormatString produces the same text that was stored.
 */
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsModel;
using Raldatro.GpsModel.DraveNex;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 最新信息存储业务处理
    /// </summary>
    public class MessageInfoBll
    {
        /// <summary>
        /// 连接名称
        /// </summary>
        private static readonly string ConnectionName = "Raldatro.DraveNex.MessageInfo";
        /// <summary>Redis池中保存的Key</summary>
        private static readonly string StateKey = string.Format("{0}:{1}", typeof(MessageInfo).FullName, "{0}");

        /// <summary>
        /// 获取Key
        /// </summary>
        /// <param name="userId">用户Id</param>
        public string GetKey(Guid userId)
        {
            // StateKey is the full type name of MessageInfo followed by ":{0}". The user id then
            // fills the placeholder as 32 hex digits without hyphens. The same user therefore
            // always maps to the same key.
            return string.Format(StateKey, userId.ToString("n"));
        }

        /// <summary>
        /// 添加消息
        /// </summary>
        public bool Add(MessageInfo messageInfo)
        {
            try
            {
                // The list key comes from the receiver, so every message is stored under the
                // recipient's id.
                var list = new RedisList(ConnectionName, GetKey(messageInfo.Receiver));
                list.Add(messageInfo.ToFormatString());
                // After every add, the range 0 to 29 is applied, which limits how many entries
                // each key holds.
                list.TrimRemove(0, 29);
                return true;
            }
            catch (Exception ex)
            {
                // A Redis failure is logged and reported as false instead of being thrown.
                Framework.Log.Logger.Fatal(ex.Message, ex);
                return false;
            }
        }
        /// <summary>
        /// 删除信息
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <param name="messageId">信息Id</param>
        public bool Delete(Guid userId, Guid messageId)
        {
            var count = 0;
            var list = GetList(userId);
            // Several stored entries can share one Id, and each match is removed.
            var findList = list.Where(row => row.Id == messageId).ToList();
            var key = GetKey(userId);

            foreach (var item in findList)
            {
                var dist = new RedisList(ConnectionName, key);
                // The entry is removed by its text. An object whose serialized form differs from
                // the stored one will not be removed.
                dist.Remove(item.ToFormatString());
                count++;
            }
            // The result is true when any match was found; it does not confirm that Redis removed
            // it.
            return count > 0;
        }

        /// <summary>
        /// 查询集合
        /// </summary>
        /// <param name="userId">用户Id</param>
        public List<MessageInfo> GetList(Guid userId)
        {
            var key = GetKey(userId);
            var hash = new RedisList(ConnectionName, key);
            var list = hash.GetAll();
            // A missing key or an empty list gives an empty list, never null.
            if (list == null || list.Count == 0)
                return new List<MessageInfo>();
            var result = new List<MessageInfo>();
            foreach (var item in list)
            {
                // Blank entries are skipped before parsing. Other entries are passed to
                // MessageInfo.ToObject as they are.
                if (string.IsNullOrEmpty(item))
                { 
                    continue; 
                }
                result.Add(MessageInfo.ToObject(item));
            }
            return result;
        }
    }
}
