/*
 * Loads GpsUserSortConfig rows keyed by user id, with three ways of handling a missing row: return
 * an unsaved default, insert and commit a default, or fill the gaps in a batch load with unsaved
 * defaults. Other classes in this folder call LoadOrAdd before they change and update a config.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 用户的配置信息
    /// </summary>
    public class GpsUserSortConfigBll
    {
        /// <summary>
        /// 如果不存在，不做任何插入操作，返回一个默认的对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public GpsUserSortConfig LoadOrDefault(Guid id)
        {
            IRepositoryFactory rFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = rFactory.CreateGpsUserSortConfig();
            var model = repo.Load(id);
            if (model == null)
            {
                // The default carries only UserId and is not written, so this read never changes
                // the table.
                model = new GpsUserSortConfig { UserId = id };
            }
            return model;
        }

        /// <summary>
        /// 如果不存在，将插入
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public GpsUserSortConfig LoadOrAdd(Guid id)
        {
            // Guid.Empty returns null without resolving the repository, so callers that use the
            // result need a non-empty id.
            if (id == Guid.Empty) return null;
            IRepositoryFactory rFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = rFactory.CreateGpsUserSortConfig();
            var model = repo.Load(id);
            if (model == null)
            {
                model = new GpsUserSortConfig { UserId = id };
                // Insert and Commit run at once, so the row exists before a caller changes and
                // updates it.
                repo.Insert(model);
                rFactory.GetUnitOfWork().Commit();
            }
            return model;
        }

        public List<GpsUserSortConfig> LoadList(Guid[] ids)
        {
            // An empty array returns early without resolving the repository.
            if (ids.Length == 0) return new List<GpsUserSortConfig>();
            IRepositoryFactory rFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = rFactory.CreateGpsUserSortConfig();
            // The loop matches models to ids by position. It relies on Load returning one slot per
            // id, in the same order, with null for a missing row. For example, ids [a, b] with
            // only b stored gives [default a, b].
            var models = repo.Load(ids).ToList();
            for (int i = 0; i < ids.Length; i++)
            {
                if (models[i] == null)
                {
                    models[i] = new GpsUserSortConfig { UserId = ids[i] };
                }
            }
            return models;
        }
    }
}
