/*
 * Looks up s4MantanceDefine rows by id through a data-access object from the service-located
 * IDalFactory.
 */
using DBAccess.Entity;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Raldatro.GpsBasicsBll
{
    /// <summary>
    /// 只针对数据库中使用了s4mantancedefine表的查询
    /// </summary>
    public class s4MantanceDefineBll
    {
        public s4MantanceDefine GetById(int id)
        {
            var dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var s4MantanceDefineDal = dalFactory.CreateDal<s4MantanceDefine>();
            // Single throws unless exactly one row matches.
            return s4MantanceDefineDal.Query().Where(row => row.id == id).Single();
        }

        public List<s4MantanceDefine> GetByIds(IEnumerable<int> ids)
        {
            var dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var s4MantanceDefineDal = dalFactory.CreateDal<s4MantanceDefine>();
            // An empty ids sequence gives an empty list, and repeated ids don't repeat rows.
            return s4MantanceDefineDal.Query().Where(row => ids.Contains(row.id)).ToList();
        }
    }
}
