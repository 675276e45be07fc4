/*
 * Edits, adds or deletes an operationGuide entry. An empty typeGuide means save: if model.id is
 * above zero, that row's title and context are updated; otherwise a new row is inserted under
 * SortID id with the current UTC time. Any other typeGuide deletes the row with model.id.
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
    /// 设置操作指南
    /// </summary>
    [Obsolete("使用SQL")]
    public class SetGuideBll
    {
        public bool SetGuide(SetGuideDto model, Guid id)
        {
            IDalFactory dalfactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var repository = dalfactory.CreateDal<operationGuide>();
            // A null typeGuide is not equal to "" and so takes the delete branch.
            if (model.typeGuide == "")
            {
                if (model.id > 0)
                {
                    // Single throws unless exactly one guide has this id.
                    var lol = repository.Query().Where(o => o.id == model.id).Single();
                    lol.title = model.title;
                    lol.context = model.context;
                    repository.Update(lol);
                }
                else
                {
                    operationGuide ob = new operationGuide();
                    ob.title = model.title;
                    ob.context = model.context;
                    // The time is stored in UTC, not local time.
                    ob.addTime = DateTime.UtcNow;
                    ob.SortID = id;
                    repository.Insert(ob);
                }
            }
            else
            {
                operationGuide old = repository.Query().Where(o => o.id == model.id).Single();
                repository.Delete(old);
            }
            if (dalfactory.GetUnitOfWork().Commit() > 0)
                return true;
            else
                return false;

        }
    }
}
