/*
 * Loads GpsStatus records by macid, singly or in batches. Each method resolves the repository
 * factory from the service locator on every call. The methods differ in how a missing record is
 * handled. They may return an unsaved entity holding only the macid, insert and commit a new one,
 * or return null. The batch methods index the loaded list by the same positions as the input
 * array. They therefore depend on Load(macids) returning one entry per requested macid, in order,
 * with null for a missing record.
 */
using Raldatro.GpsModel.States;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Status
{
    public class GpsStatusBll
    {
        /// <summary>
        /// 单个,不存在则返回一个默认实体
        /// </summary>
        public GpsStatus LoadOrDefault(string macid)
        {
            // A null or empty macid returns null even though the method otherwise never returns
            // null.
            if (string.IsNullOrEmpty(macid))
                return null;
            var repositoryFactory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();

            var ent = repositoryFactory.CreateGpsStatus().Load(macid);
            if (ent == null)
            {
                // The default entity is not saved. It only carries the macid so callers can read
                // it safely.
                ent = new GpsStatus();
                ent.Macid = macid;
            }
            return ent;
        }
        /// <summary>
        /// 单个，不存在则添加后返回
        /// </summary>
        public GpsStatus LoadOrAdd(string macid)
        {
            if (string.IsNullOrEmpty(macid))
                return null;
            var repositoryFactory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();

            var repository = repositoryFactory.CreateGpsStatus();

            var ent = repository.Load(macid);
            if (ent == null)
            {
                ent = new GpsStatus { Macid = macid };
                // A missing record is inserted and committed at once, so this lookup writes to the
                // store.
                repository.Insert(ent);
                repositoryFactory.GetUnitOfWork().Commit();
            }
            return ent;
        }

        /// <summary>
        /// 单个,不存在则返回NULL
        /// </summary>
        public GpsStatus LoadOrNull(string macid)
        {
            if (string.IsNullOrEmpty(macid))
                return null;

            var repositoryFactory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();

            var repository = repositoryFactory.CreateGpsStatus();

            return repository.Load(macid);

        }

        /// <summary>
        /// 批量，不存在则返回默认实体
        /// </summary>
        public List<GpsStatus> LoadOrDefault(string[] macids)
        {
            // An empty array returns an empty list without touching the repository.
            if (macids.Length == 0)
                return new List<GpsStatus>();
            var repositoryFactory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();

            var list = repositoryFactory.CreateGpsStatus().Load(macids).ToList();
            // Missing records are filled in by position. For macids ["a","b"], a Load result of
            // [s, null] becomes [s, new GpsStatus with Macid "b"].
            for (int i = 0; i < macids.Length; i++)
            {
                if (list[i] == null)
                {
                    list[i] = new GpsStatus { Macid = macids[i] };
                }
            }
            return list;
        }

        /// <summary>
        /// 批量，不存在则返回默认实体
        /// </summary>
        public IDictionary<string, GpsStatus> LoadDict(string[] macids)
        {
            // Keyed by the requested macid. A macid repeated in the input yields one entry, and
            // the last position wins.
            var res = new Dictionary<string, GpsStatus>();
            if (macids.Length == 0)
                return res;

            var repositoryFactory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();

            var list = repositoryFactory.CreateGpsStatus().Load(macids).ToList();
            for (int i = 0; i < macids.Length; i++)
            {
                if (list[i] == null)
                {
                    res[macids[i]] = new GpsStatus { Macid = macids[i] };
                }

                else
                    res[macids[i]] = list[i];
            }
            return res;
        }
        /// <summary>
        /// 批量,不存在则返回NULL
        /// </summary>
        public List<GpsStatus> LoadOrDefaultNull(string[] macids)
        {
            if (macids.Length == 0)
                return new List<GpsStatus>();

            var repositoryFactory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();

            var repository = repositoryFactory.CreateGpsStatus();

            // Nulls for missing records are left in the list at their positions.
            return repository.Load(macids).ToList();

        }
    }
}
