/*
 * Loads GpsWeiXingAccount records by id through the repository factory. LoadOrDefault returns the
 * stored record or an unsaved placeholder that carries only the id. LoadOrAdd instead inserts and
 * commits that placeholder so it persists. The array overload fills the gaps in a batch load the
 * same way. A null or empty id makes both single-id methods return null.
 */
using Raldatro.GpsModel.WeiXin;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    public class GpsWeiXingAccountBll
    {
        public GpsWeiXingAccount LoadOrDefault(string id)
        {
            if (string.IsNullOrEmpty(id)) return null;
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateGpsWeiXingAccount();
            var data = repository.Load(id);
            GpsWeiXingAccount model;
            if (data != null) model = data;
            else
            {
                // The placeholder is not inserted, so changes to it last only if the caller saves
                // it.
                model = new GpsWeiXingAccount();
                model.Id = id;
            }
            return model;
        }
        public GpsWeiXingAccount LoadOrAdd(string id)
        {
            if (string.IsNullOrEmpty(id)) return null;
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateGpsWeiXingAccount();
            var data = repository.Load(id);
            // An existing record returns here without touching the unit of work, so Commit runs
            // only on the insert path.
            if (data != null) return data;
            else
            {
                data = new GpsWeiXingAccount
                {
                    Id = id
                };
                repository.Insert(data);
                repositoryFactory.GetUnitOfWork().Commit();
            }
            return data;
        }
        public List<GpsWeiXingAccount> LoadOrDefault(string[] ids)
        {
            if (ids.Length == 0) return new List<GpsWeiXingAccount>();
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateGpsWeiXingAccount();
            var data = repository.Load(ids).ToList();
            // Each null slot is replaced by a new account holding ids[i], which indexes the loaded
            // list by the same position as ids.
            for (int i = 0; i < ids.Length; i++)
            {
                if (data[i] == null)
                {
                    data[i] = new GpsWeiXingAccount
                    {
                        Id = ids[i]
                    };
                }
            }

            return data;
        }

    }
}
