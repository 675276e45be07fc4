/*
 * Inserts a contact text for a customer when infoModelsType is 1, and otherwise deletes the
 * cntactInfo row with dto.id. It returns whether Commit changed any rows.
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
    /// 保存模型1
    /// </summary>
    [Obsolete("使用SQL")]
    public class SetInfoModelsBll
    {
        public bool SetInfoModel(SetInfoModelsDto dto)
        {
            IDalFactory dalfactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var repository = dalfactory.CreateDal<cntactInfo>();
            if (dto.infoModelsType == 1)
            {
                cntactInfo model = new cntactInfo();
                model.cntactText = dto.text;
                model.uIdName = dto.custId;
                repository.Insert(model);
            }
            else
            {
                // Any type other than 1 removes the row. Single throws when the id matches no row
                // or several.
                cntactInfo del = repository.Query().Where(o => o.id == dto.id).Single();
                repository.Delete(del);
            }
            if (dalfactory.GetUnitOfWork().Commit() > 0)
                return true;
            else
                return false;

        }
    }
}
