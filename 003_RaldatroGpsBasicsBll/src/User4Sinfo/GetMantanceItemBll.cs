/*
 * Builds a maintenance summary from the first template row whose carTypeID equals the given
 * mantanceId. That row's items value is passed to sp_s4GetMantanceItem with id 0, the reverse of
 * GetMantanceInfoBll, which passes an id and an empty string. Every returned MantanceItem name is
 * joined into one string and returned with the row's id and mil. Null is returned when no template
 * row matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Repositories;
using DBAccess.Context;
using DBAccess.Entity;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    [Obsolete("使用SQL", false)]
    /// <summary>
    /// 从保养项目表中查出保养项目设备,这个是输入保养项目编号
    /// </summary>
    public class GetMantanceItemBll
    {
        public GetMantanceItemDto GetMantanceInfo(int mantanceId,string callback)
        {
            IDalFactory dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            ///根据保养项目编号从模板表中查出保养项目
            IRepository<s4ItemProject, int> itemProject = dalFactory.CreateDal<s4ItemProject>();
            List<s4ItemProject> itemProjectDate = itemProject.Query().Where(o => o.carTypeID == mantanceId).ToList();

            string project = "";
            foreach (var dateOfItemProject in itemProjectDate)
            {
                using (DataRaldatroVMSDataContext condat = new DataRaldatroVMSDataContext())
                {
                    ///这个方法就是从模板中查出的保养项目中连接保养方式的表查出保养项目
                    var s = condat.sp_s4GetMantanceItem(0, dateOfItemProject.items).ToList();
                    foreach (var item in s)
                    {
                        // Each name is followed by a comma, so items Oil and Filter give
                        // "Oil,Filter," with a trailing comma, and a procedure that returns no
                        // rows leaves the string empty.
                        project = project + item.MantanceItem + ",";
                    }
                }
                // Returning inside the loop ends the method after the first template row, so any
                // further matching rows are never queried.
                return new GetMantanceItemDto()
                {
                    id = dateOfItemProject.id,
                    mil = dateOfItemProject.mil,
                    mantanceItem = project
                };
            }
            return null;
        }
    }
}
