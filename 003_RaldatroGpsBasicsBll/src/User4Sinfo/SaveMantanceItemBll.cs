/*
 * Adds, removes or adjusts s4ItemProject rows through a repository and unit of work from the
 * service locator's DAL factory, with dto.itemType choosing the action. Changes are written only
 * by the final Commit, and the method returns true only when Commit reports more than zero
 * affected rows.
 */
using DBAccess.Entity;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    /// <summary>
    /// 保存模型2
    /// </summary>
    [Obsolete("使用SQL")]
    public class SaveMantanceItemBll
    {
        public bool SaveMantanceItem(SaveMantanceItemDto dto)
        {

            IDalFactory dalfactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var repository = dalfactory.CreateDal<s4ItemProject>();
            // itemType 1 inserts a row, 2 deletes the row whose id is mantanceId, and any other
            // value deletes that row and then shifts the next row's mileage.
            if (dto.itemType == 1)
            {
                s4ItemProject model = new s4ItemProject();
                model.uName = dto.custId;
                model.carTypeID = dto.mantanceId;
                model.mil = dto.mantanceMil;
                model.items = dto.mantanceObj;
                repository.Insert(model);
            }
            else if(dto.itemType == 2)
            {
                // Single throws if no row or more than one row has this id.
                s4ItemProject yy = repository.Query().Where(row => row.id == dto.mantanceId).Single();
                repository.Delete(yy);
            }
            else
            {
                s4ItemProject aa = repository.Query().Where(o => o.id == dto.mantanceId).Single();
                repository.Delete(aa);
                // At least one row of the same car type above dto.mil must exist, or First throws.
                // The nearest such row's mileage is reduced by mantanceMil.
                s4ItemProject bb = repository.Query().Where(o => o.carTypeID == dto.itemid && o.mil > dto.mil).OrderBy(o => o.mil).First();
                // For example, a next row at 15000 with mantanceMil 5000 is saved as 10000.
                bb.mil = bb.mil - dto.mantanceMil;
                repository.Update(bb);
            }
            if (dalfactory.GetUnitOfWork().Commit() > 0)
                return true;
            else
                return false;
        }
    }
}
