/*
 * Stores and reads an area code and a dossier number on an account's GpsUserSortConfig. Both
 * methods go through LoadOrAdd, so a default config row is inserted first when none exists.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class LeaseMangeBll
    {
        /// <summary>
        /// 设置区域编码和备案号
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool SetInfo(Guid id, string areaCode, string dossierNumber)
        {
            IRepositoryFactory rFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = rFactory.CreateGpsUserSortConfig();
            var model = new GpsUserSortConfigBll().LoadOrAdd(id);
            model.AreaCode = areaCode;
            // When the area code contains the substring 110000 anywhere, an empty dossier number
            // is stored and the supplied value is ignored. For example, "110000" and
            // "110000,120000" clear it, while "120000" keeps it.
            if (areaCode.IndexOf("110000") > -1)
            {
                model.DossierNumber = "";
            }
            else
            {
                model.DossierNumber = dossierNumber;
            }
            repo.Update(model);
            // True only when the commit reports a positive count.
            return rFactory.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// 获取区域编码和备案号
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public LeaseMangeDto GetInfo(Guid id)
        {
            // Reading also inserts a default config for an unknown id, so the values returned then
            // come from the new row.
            var model = new GpsUserSortConfigBll().LoadOrAdd(id);
            return new LeaseMangeDto { AreaCode = model.AreaCode, DossierNumber = model.DossierNumber };
        }

    }
}
