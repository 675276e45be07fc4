/*
 * Stores GPS warnings in two Redis areas: per-device history strings, where each warning is
 * appended after a ';' separator, and per-user lists of formatted warning entries. History reads
 * split the stored string back into warning objects. User-list operations load the whole list and
 * parse each entry. Delete and mark-as-read then remove entries by their formatted text.
 * Mark-as-read runs two pipelines, first removing the loaded entries and then re-adding rewritten
 * ones, so the commits must keep that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Log;
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsModel.Warn;
using Raldatro.LocationService.Infrastructure.Data;

namespace Raldatro.GpsBasicsBll.Optimization.Alarm
{
    /// <summary>
    /// 报警BLL
    /// </summary>
    public class GpsWarningBll
    {
        private static readonly string StatConnectionName = Config.GpsWarningStatConnectionString;
        /// <summary>
        /// The literal "{0}" survives the outer format, so the key template is itself a format
        /// string. GetStatKey fills it with the Guid in "n" form, which is 32 hex digits without
        /// hyphens.
        /// </summary>
        private static readonly string StatKey = string.Format("{0}:{1}", typeof(GpsWarn).FullName, "{0}");
        private static readonly string HisConnectionName = Config.GpsWarningHisConnectionString;

        /// <summary>
        /// Same template pattern as the stat key, but for history string keys.
        /// </summary>
        private static readonly string Key = string.Format("{0}:{1}", typeof(GpsWarningHis).FullName, "{0}");

        public string GetStatKey(Guid id)
        {
            return string.Format(StatKey, id.ToString("n"));
        }

        public string GetKey(string key)
        {
            return string.Format(Key, key);
        }

        public string GetKey(string macid, DateTime time)
        {
            return string.Format(Key, new EquipmentKey().GetKey(macid, time));
        }

        public void Add(GpsWarn warn, DateTime time)
        {
            try
            {

                var key = GetKey(warn.Macid, time);
            {
                var redis = new RedisString(HisConnectionName);
                // Leading separator: with warnings A and B appended, the value is ";A;B". Get
                // splits this into "", "A" and "B", skips the empty piece and returns two
                // warnings.
                redis.Append(key, string.Format(";{0}", warn.ToFormatString()));
                // The expiry is reset to 5 hours 30 minutes on every append, so the key lives that
                // long after its latest warning.
                redis.ExpireEntryIn(key, new TimeSpan(5, 30, 0));
            }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the warning is dropped and the caller is not told.
                Logger.Fatal(ex.Message,ex);
            }
        }

        public List<GpsWarn> Get(string key)
        {
            var redis = new RedisString(HisConnectionName);
            var value = redis.Get(GetKey(key));
            // A missing or expired key yields null, unlike GetList, which returns an empty list.
            if (value == null) return null;
            var strs = value.Split(new[] {';'});
            var list = new List<GpsWarn>();
            foreach (var str in strs)
            {
                if (string.IsNullOrEmpty(str))
                {
                    continue;
                }
                list.Add(GpsWarn.ToObject(str));
            }
            return list;
        }

        public bool DeleteAll(Guid userId)
        {
            var key = GetStatKey(userId);
            var redis = new RedisList(StatConnectionName, key);
            redis.RemoveKeys(new[] {key});
            return true;
        }

        public bool Delete(Guid userId, Guid warnId)
        {
            var count = 0;
            var warns = GetList(userId);
            // Every entry carrying the id is removed, not just the first.
            var dels = warns.Where(row => row.Id == warnId).ToList();
            var key = GetStatKey(userId);
            foreach (var warn in dels)
            {
                var redis = new RedisList(StatConnectionName, key);
                // Removal matches on re-serialized text, and count tallies removal calls rather
                // than confirmed removals.
                redis.Remove(warn.ToFormatString());
                count++;
            }
            return count>0;
        }
        
        public bool SetAllRead(Guid userId)
        {
            var item = GetAll(userId);
            var key = GetStatKey(userId);
            //先整体删除
            var pipe = new RedisPipeline(StatConnectionName);
            foreach (var row in item.List)
            {
                string itemStr;
                // Source holds the raw stored text, so removal uses the exact string read from
                // Redis rather than a re-serialized one.
                if (!item.Source.TryGetValue(row.Id, out itemStr))
                {
                    continue;
                }
                // itemStr is declared inside the loop, so each queued closure captures its own
                // value.
                pipe.Pipeline.QueueCommand(client =>
                {
                    client.RemoveItemFromList(key, itemStr);
                });
            }
            // Removal is committed before any re-add; queued together, a rewritten entry with the
            // same text as an old one could be deleted.
            pipe.Commit();
           
            pipe = new RedisPipeline(StatConnectionName);

            //再逐个插入
            foreach (var row in item.List)
            {
                // Appends "|1" to the existing note before re-serializing the entry.
                row.Notea = string.Format("{0}|1", row.GetNotea());
                var itemStr = row.ToFormatString();
                pipe.Pipeline.QueueCommand(client =>
                {
                    client.AddItemToList(key, itemStr);
                });
            }
            pipe.Commit();
            return true;
        }

        /// <summary>
        /// Pairs parsed warnings with their raw entry text by Id; a duplicate Id keeps the later
        /// entry's text.
        /// </summary>
        private class GpsWarns
        {
            public GpsWarns()
            {
                List = new List<GpsWarn>();
                Source = new Dictionary<Guid, string>();
            }

            public List<GpsWarn> List { get; set; }

            public Dictionary<Guid, string> Source { get; set; }
        }

        private GpsWarns GetAll(Guid userId)
        {
            var warns = new GpsWarns();
            var key = GetStatKey(userId);
            var redis = new RedisList(StatConnectionName, key);
            var result = redis.GetAll();
            // A missing or empty list yields an empty holder, so SetAllRead queues nothing.
            if (result == null || result.Count==0) return warns;
            foreach (var row in result)
            {
                if(string.IsNullOrEmpty(row)) continue;
                var model = GpsWarn.ToObject(row);
                warns.List.Add(model);
                warns.Source[model.Id] = row;
            }
            return warns;
        }
        
        public List<GpsWarn> GetList(Guid userId)
        {
            var key = GetStatKey(userId);
            var redis = new RedisList(StatConnectionName, key);
            var result = redis.GetAll();
            var list = new List<GpsWarn>();
            if (result == null || result.Count == 0) return list;
            foreach (var row in result)
            {
                if(string.IsNullOrEmpty(row)) continue;
                list.Add(GpsWarn.ToObject(row));
            }
            return list;
        }
    }
}
