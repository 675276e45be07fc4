/*
 * Saves edited maintenance settings. It loads the s4MantanceDefine row whose id matches the DTO,
 * copies the DTO's values onto it with DataMapper, and commits through the factory's unit of work.
 */
using System;
using System.Linq;
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Infrastructure;
using DBAccess.Entity;
using Raldatro.Framework.Data;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    [Obsolete("使用SQL", false)]
    public class SaveConditionDataBll
    {
        /// <summary>
        /// 保存保养设置信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SaveConditionInfo(GetConditionDataDto data)
        {
            var dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();

            var gpsuserDal = dalFactory.CreateDal<s4MantanceDefine>();
            // Single throws when the id matches no row or several rows, so in that case nothing is
            // copied or committed.
            var gpsuserData = gpsuserDal.Query().Where(o => o.id == data.id).Single();
            new DataMapper(false).Copy<s4MantanceDefine>(data, gpsuserData);
            gpsuserDal.Update(gpsuserData);

            // Success depends on the commit count alone: any positive count gives true, and a
            // commit returning 0 gives false.
            if (dalFactory.GetUnitOfWork().Commit() > 0)
                return true;
            return false;
        }
    }
}
