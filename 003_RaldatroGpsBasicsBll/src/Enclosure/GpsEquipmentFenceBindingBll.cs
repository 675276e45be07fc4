/*
 * Loads the fence-binding record for a device, keyed by its macid string. LoadOrDefault fills a
 * miss with an unsaved record carrying only the Id, while LoadOrAdd inserts that new record and
 * commits it at once. The array overload does a single batch load and fills each gap with an
 * unsaved default. The single-record methods both return null for a null or empty macid.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Enclosure
{
    public class GpsEquipmentFenceBindingBll
    {
        /// <summary>
        /// 加载或生成
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public GpsEquipmentFenceBinding LoadOrDefault(string macid)
        {
            // A null or empty macid returns null before any repository access.
            if (string.IsNullOrEmpty(macid))
                return null;
            IRepositoryFactory repFy = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repGpsEquipmentFenceBinding = repFy.CreateGpsEquipmentFenceBinding();
            GpsEquipmentFenceBinding item = repGpsEquipmentFenceBinding.Load(macid);
            GpsEquipmentFenceBinding result;
            if (item != null)
                result = item;
            else
            {
                result = new GpsEquipmentFenceBinding();
                result.Id = macid;
            }
            return result;
        }

        /// <summary>
        /// 加载或生成
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public GpsEquipmentFenceBinding LoadOrAdd(string macid)
        {
            // Same null/empty guard as LoadOrDefault, so no empty-keyed record is ever inserted.
            if (string.IsNullOrEmpty(macid))
                return null;
            IRepositoryFactory repFy = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repStatus = repFy.CreateGpsEquipmentFenceBinding();
            var status = repStatus.Load(macid);
            // Only a missing record causes a write; an existing one is returned unchanged.
            if(status == null)
            {
                status = new GpsEquipmentFenceBinding()
                {
                    Id = macid,
                };
                repStatus.Insert(status);
                // Commits immediately, so the returned binding is already persisted when LoadOrAdd
                // returns.
                repFy.GetUnitOfWork().Commit();
            }
            return status;
        }
        public List<GpsEquipmentFenceBinding> LoadOrDefault(string[] macids)
        {
            // An empty array returns an empty list and skips the repository.
            if (macids.Length == 0)
                return new List<GpsEquipmentFenceBinding>();
            IRepositoryFactory repFy = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var list = repFy.CreateGpsEquipmentFenceBinding().Load(macids).ToList();
            // Relies on Load(macids) returning results aligned by position with macids, null where
            // absent; e.g. {"a","b"} with only "a" stored gives [a, new{Id="b"}].
            for (int i = 0; i < macids.Length; i++)
            {
                if (list[i] == null)
                {
                    list[i] = new GpsEquipmentFenceBinding()
                    {
                        Id = macids[i]
                    };
                }
            }
            return list;
        }
    }
}
