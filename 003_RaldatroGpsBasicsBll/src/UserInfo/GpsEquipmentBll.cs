/*
 * Loads GPS equipment records by macid from the repository it gets from the service locator. The
 * variants differ in what they do when a record is missing: return Load's result, return an
 * unsaved placeholder holding only the macid, or insert and commit a new record. The batch and
 * dictionary paths put found records into an expiring entity cache keyed by macid, and
 * LoadOrDefaultDictCache reads that cache first, querying the repository only for the misses.
 */
using Raldatro.Framework.ToolKit.Cache;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GpsEquipmentBll
    {
        /// <summary>
        /// An empty or null macid gives null. A macid with no stored record gives an unsaved
        /// GpsEquipment carrying only Macid, so any non-empty id yields an object.
        /// </summary>
        public GpsEquipment LoadOrDefault(string macid)
        {
            if (string.IsNullOrEmpty(macid)) return null;

            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var equipmentRep = repositoryFactory.CreateGpsEquipment();
            var equipment = equipmentRep.Load(macid);
            if (equipment != null) return equipment;
            return new GpsEquipment { Macid = macid };
        }
        /// <summary>
        /// Same lookup with no fallback: Load's result is returned as is, with no placeholder.
        /// </summary>
        public GpsEquipment LoadOrDefaultNull(string macid)
        {
            if (string.IsNullOrEmpty(macid)) return null;

            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var equipmentRep = repositoryFactory.CreateGpsEquipment();
            return equipmentRep.Load(macid);
        }
        /// <summary>
        /// Unlike LoadOrDefault, a missing record is inserted and committed at once, so the
        /// returned equipment is persisted; an empty macid still returns null without touching the
        /// repository.
        /// </summary>
        public GpsEquipment LoadOrDefaultAdd(string macid)
        {
            if (string.IsNullOrEmpty(macid)) return null;

            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var equipmentRep = repositoryFactory.CreateGpsEquipment();
            var equipment = equipmentRep.Load(macid);
            if (equipment == null)
            {
                equipment = new GpsEquipment {Macid = macid};
                equipmentRep.Insert(equipment);
                repositoryFactory.GetUnitOfWork().Commit();
            }
            return equipment;
        }
        /// <summary>
        /// Pairs Load's results with macids by index, so the repository must return one entry per
        /// macid in the same order, with null where none exists. Nulls become placeholders in
        /// place, found records are cached, and an empty array returns an empty list without a
        /// query.
        /// </summary>
        public List<GpsEquipment> LoadOrDefault(string[] macids)
        {
            if (macids.Length == 0) return new List<GpsEquipment>();

            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var equipmentRep = repositoryFactory.CreateGpsEquipment();
            var equipments = equipmentRep.Load(macids).ToList();
            for (int i = 0; i < macids.Length; i++)
            {
                if (equipments[i] == null)
                {
                    equipments[i] = new GpsEquipment {Macid = macids[i]};
                }
                else
                {
                    AddAppCache(equipments[i]);
                }
            }
            return equipments;
        }

        /// <summary>
        /// Reads the cache first. On a miss it loads from the repository and caches the record, but
        /// a missing record returns an uncached placeholder, so later calls for that macid query
        /// the repository again.
        /// </summary>
        public GpsEquipment LoadOrDefaultAddCache(string macid)
        {
            CacheTntityExpirePool<GpsEquipment> cacheGpsDate = new CacheTntityExpirePool<GpsEquipment>();
            GpsEquipment gps = cacheGpsDate.Get(macid);

            if (gps != null) return gps;
            gps = new GpsEquipmentBll().LoadOrDefaultNull(macid);
            if (gps == null) return new GpsEquipment{Macid = macid};
            cacheGpsDate.Set(macid,gps, CacheTime);

            return gps;
        }

        /// <summary>
        /// Expiry value, 600, passed to every cache Set in this class.
        /// </summary>
        int CacheTime = 10 * 60;

        /// <summary>
        ///  缓存定位数据
        /// </summary>
        /// <param name="macids"></param>
        /// <param name="notMacids"></param>
        /// <returns></returns>
        List<GpsEquipment> LoadAppCaches(string[] macids, out List<string> notMacids)
        {
            // Splits macids into cache hits, returned in input order, and misses collected in
            // notMacids for the caller to load; a repeated macid is checked and added each time.
            notMacids = new List<string>();

            CacheTntityExpirePool<GpsEquipment> cacheGpsDate = new CacheTntityExpirePool<GpsEquipment>();

            List<GpsEquipment>  gpsDates = new List<GpsEquipment>();
            foreach (string macid in macids)
            {
                GpsEquipment gps = cacheGpsDate.Get(macid);

                if (gps != null)
                {
                    gpsDates.Add(gps);
                }
                else
                    notMacids.Add(macid);
            }
            return gpsDates;
        }

        /// <summary>
        ///  缓存定位数据
        /// </summary>
        /// <param name="equipment"></param>
        public void AddAppCache(GpsEquipment equipment)
        {
            CacheTntityExpirePool<GpsEquipment> cacheGpsDate = new CacheTntityExpirePool<GpsEquipment>();
            cacheGpsDate.Set(equipment.Macid, equipment, CacheTime);
        }


        #region 调度相关方法

        /// <summary>
        /// 获取设备定位信息（查询缓存）
        /// </summary>
        /// <param name="macids"></param>
        /// <returns></returns>
        public Dictionary<string, GpsEquipment> LoadOrDefaultDictCache(string[] macids)
        {
            Dictionary<string, GpsEquipment> dict = new Dictionary<string, GpsEquipment>();
            if (macids.Length == 0) return dict;

            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            List<string> notMacids;
            var equipments = LoadAppCaches(macids,out notMacids);
            // Only the misses are queried; each record found is cached and appended, and null
            // results are skipped so they get placeholders below.
            if (notMacids.Count > 0)
            {
                var nequipments = repositoryFactory.CreateGpsEquipment().Load(notMacids.ToArray()).ToList();
                foreach (var nequipment in nequipments)
                {
                    if (nequipment == null) continue;
                    AddAppCache(nequipment);
                    equipments.Add(nequipment);
                }

            }

            // The map is keyed by each equipment's Macid, so a repeated key keeps the last
            // equipment seen.
            foreach (var equipment in equipments)
            {
                if (equipment == null) continue;
                dict[equipment.Macid] = equipment;
            }
            // Every requested macid ends up as a key: those with no cached or stored record get an
            // unsaved placeholder, which is not cached here.
            foreach (var macid in macids)
            {
                if (dict.ContainsKey(macid)) continue;
                dict[macid] = new GpsEquipment {Macid = macid};
            }
            return dict;
        }

        /// <summary>
        /// 获取设备定位信息
        /// </summary>
        /// <param name="macids"></param>
        /// <returns></returns>
        public Dictionary<string, GpsEquipment> LoadOrDefaultDict(string[] macids)
        {
            Dictionary<string, GpsEquipment> dict = new Dictionary<string, GpsEquipment>();
            if (macids.Length == 0) return dict;

            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            // Always queries the repository and ignores the cache, then refreshes the cache with
            // each found record while walking macids.
            var equipments = repositoryFactory.CreateGpsEquipment().Load(macids).ToList();
            foreach (var equipment in equipments)
            {
                if (equipment == null) continue;
                dict[equipment.Macid] = equipment;
            }
            foreach (var macid in macids)
            {
                GpsEquipment equipment = null;
                if (dict.TryGetValue(macid, out equipment))
                { 
                    AddAppCache(equipment);   
                    continue;
                
                }
                // A macid with no stored record gets an unsaved placeholder; the key is then
                // present, so a repeat of that macid later in the array takes the branch above.
                dict[macid] = new GpsEquipment {Macid = macid};
            }
            return dict;
        }

        /// <summary>
        /// Returns only macids that have a stored record; unknown macids are left out instead of
        /// getting placeholders, and nothing is cached.
        /// </summary>
        public Dictionary<string, GpsEquipment> LoadOrDefaultDictNotNull(string[] macids)
        {
            Dictionary<string, GpsEquipment> dict = new Dictionary<string, GpsEquipment>();
            if (macids.Length == 0) return dict;

            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var equipments = repositoryFactory.CreateGpsEquipment().Load(macids);
            foreach (var equipment in equipments)
            {
                if (equipment == null) continue;
                dict[equipment.Macid] = equipment;
            }
            return dict;
        }
        #endregion
    }
}
