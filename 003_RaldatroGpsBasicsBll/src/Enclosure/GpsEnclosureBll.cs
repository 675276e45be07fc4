/*
 * Loads fence (enclosure) records by Guid, one at a time or in a batch. Any id not found becomes a
 * new, unsaved GpsEnclosure that carries only that Id, so callers get a non-null record for each
 * non-empty id. Nothing is written back to the repository.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Enclosure
{
    public class GpsEnclosureBll
    {
        /// <summary>
        /// 加载或生成
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public GpsEnclosure LoadOrDefault(Guid id)
        {
            // Guid.Empty is the only input that yields null.
            if (id == Guid.Empty)
                return null;
            IRepositoryFactory repFy = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repGpsEnclosure = repFy.CreateGpsEnclosure();
            GpsEnclosure item = repGpsEnclosure.Load(id);
            GpsEnclosure result;
            if (item != null)
                result = item;
            else
            {
                result = new GpsEnclosure();
                result.Id = id;
            }
            return result;
        }
        public List<GpsEnclosure> LoadOrDefault(Guid[] ids)
        {
            // An empty array returns an empty list without touching the repository.
            if (ids.Length == 0)
                return new List<GpsEnclosure>();
            IRepositoryFactory repFy = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var list = repFy.CreateGpsEnclosure().Load(ids).ToList();
            // Indexes list by position, so Load(ids) must return one slot per id in the same
            // order, with null for misses; e.g. ids {A,B} with only B stored gives [new{Id=A}, B].
            for (int i = 0; i < ids.Length; i++)
            {
                if (list[i] == null)
                {
                    list[i] = new GpsEnclosure()
                    {
                        Id = ids[i]
                    };
                }
            }
            return list;
        }
    }
}
