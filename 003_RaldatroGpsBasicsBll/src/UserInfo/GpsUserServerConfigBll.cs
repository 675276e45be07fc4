/*
 * Reads and creates per-device server configuration records (GpsUserServerConfig) keyed by macid,
 * each method fetching the repository factory from ServiceLocator on every call. Lookups either
 * return stored records, fill gaps with in-memory defaults that are never saved, or, in LoadOrAdd,
 * persist default pressure and temperature thresholds. The single-macid methods return null for a
 * null or empty macid, while the array overloads expect a non-null array.
 */
using System.Linq;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GpsUserServerConfigBll
    {
        /// <summary>
        /// 加载用户服务器配置
        /// </summary>
        /// <param name="macid">Macid</param>
        /// <returns></returns>
        public GpsModel.States.GpsUserServerConfig LoadOrDefault(string macid)
        {
            // A null or empty macid short-circuits to null, so this overload can still return null
            // even though missing records are otherwise replaced.
            if (string.IsNullOrEmpty(macid)) return null;
            var rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var load = rep.CreateGpsUserServerConfig().Load(macid);
            if (load != null) return load;
            // The fallback object carries only Macid and is not inserted, so callers can read its
            // nullable settings without first checking the record itself for null.
            return new GpsModel.States.GpsUserServerConfig()
            {
                Macid = macid
            };
        }

        /// <summary>
        /// 加载用户服务器配置 为NULL 返回null
        /// </summary>
        /// <param name="macid">Macid</param>
        /// <returns></returns>
        public GpsModel.States.GpsUserServerConfig LoadOrDefaultNull(string macid)
        {
            if (string.IsNullOrEmpty(macid)) return null;
            var rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var load = rep.CreateGpsUserServerConfig().Load(macid);
            // Unlike LoadOrDefault, a missing record is passed through as null.
            return load;
        }


        /// <summary>
        /// 加载用户服务器配置
        /// </summary>
        /// <param name="macid">Macid</param>
        /// <returns></returns>
        public GpsModel.States.GpsUserServerConfig LoadOrAdd(string macid)
        {
            if (string.IsNullOrEmpty(macid)) return null;
            var rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var r = rep.CreateGpsUserServerConfig();
            var load = r.Load(macid);
            if (load == null)
            {
                // Thresholds used when no record exists are HighPressure 3.2, LowPressure 1.8 and
                // HighTem 75; the insert is committed at once, so the returned object is already
                // persisted.
                load = new GpsModel.States.GpsUserServerConfig()
                {
                    Macid = macid,
                    HighPressure = 3.2,
                    LowPressure = 1.8,
                    HighTem = 75
                };
                r.Insert(load);
                rep.GetUnitOfWork().Commit();
            }
            else if (load.HighPressure == 0)
            {
                // A stored HighPressure of exactly 0 is treated as never configured, so all three
                // thresholds are reset to the same defaults and saved; a record with any other
                // HighPressure is returned unchanged.
                load.HighPressure = 3.2;
                load.LowPressure = 1.8;
                load.HighTem = 75;
                r.Update(load);
                rep.GetUnitOfWork().Commit();
            }

            return load;
        }

        /// <summary>
        /// 加载用户服务器配置
        /// </summary>
        /// <param name="macids">Macid</param>
        /// <returns></returns>
        public System.Collections.Generic.List
            <GpsModel.States.GpsUserServerConfig> LoadOrDefault(string[] macids)
        {
            if (macids.Length == 0) return new System.Collections.Generic.List<GpsModel.States.GpsUserServerConfig>();
            var rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var load = rep.CreateGpsUserServerConfig().Load(macids).ToList();

            // Indexes load by position, so it relies on Load(macids) returning one entry per macid
            // in the same order, with null where no record exists; for [A, B] with only B stored,
            // load[0] becomes a new object with Macid A.
            for (var i = 0; i < macids.Length; i++)
            {
                if (load[i] == null)
                {
                    load[i] = new GpsModel.States.GpsUserServerConfig()
                    {
                        Macid = macids[i]
                    };
                }
            }
            return load;
        }

        /// <summary>
        /// 加载用户服务器配置 字典
        /// </summary>
        /// <param name="macids">Macid</param>
        /// <returns></returns>
        public System.Collections.Generic.Dictionary
            <string,GpsModel.States.GpsUserServerConfig> LoadOrDefaultDict(string[] macids)
        {
            var result = new System.Collections.Generic.Dictionary<string, GpsModel.States.GpsUserServerConfig>();
            if (macids.Length == 0) return result;
            var rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var load = rep.CreateGpsUserServerConfig().Load(macids);
            // Null entries are skipped, so macids without a record are absent from the dictionary
            // rather than mapped to defaults; a repeated Macid keeps the last item seen.
            foreach (var item in load)
            {
                if (item == null)
                {
                    continue;
                }
                result[item.Macid] = item;
            }
            return result;
        }
    }
}
