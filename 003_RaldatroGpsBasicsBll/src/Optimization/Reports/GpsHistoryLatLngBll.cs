/*
 * Reads several Redis sets in one pipeline and returns the union of their members as distinct
 * strings. Each set id is the shared prefix joined to one of the given keys, and an empty keys
 * list gives an empty result.
 */
using Raldatro.Framework.Repositories.Extended;
using ServiceStack.Redis;
using ServiceStack.Redis.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Optimization.Reports
{
    public class GpsHistoryLatLngBll
    {
        protected static readonly string ConnectionString = "Raldatro.LostSearch.Set";
        /// <summary>
        /// The set ids use this prefix, not the connection name, so key "a" is read from set
        /// "D.LS.Set:a".
        /// </summary>
        protected static readonly string Prefix = "D.LS.Set";
        
        private string GetSetId(string key)
        {
            return string.Format("{0}:{1}", Prefix, key);
        }

        public HashSet<string> Get(List<string> keys)
        {
            var result = new HashSet<string>();

            RedisPipeline rp = new RedisPipeline(ConnectionString);
            foreach (var key in keys)
            {
                // setId is declared inside the loop, so each queued lambda keeps its own id rather
                // than the last one.
                var setId = this.GetSetId(key);
                rp.Pipeline.QueueCommand(
                    (client) =>
                    {
                        return client.GetAllItemsFromSet(setId).ToList();
                    },
                    (list) =>
                    {
                        if (list.Count == 0)
                            return;

                        foreach (var item in list)
                        {
                            // A member found in several sets is kept once: if the sets for keys a
                            // and b hold {x, y} and {y, z}, the result is {x, y, z}.
                            if (result.Contains(item))
                                continue;
                            else
                                result.Add(item);
                        }
                    });
            }
            rp.Commit();
            return result;
        }
    }
}
