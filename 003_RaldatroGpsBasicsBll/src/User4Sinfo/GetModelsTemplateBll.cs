/*
 * Reads one maintenance template record by id through a repository from the service-located
 * IDalFactory. It copies that record's maintenance rate and mileage into a GetModelsTemplateDto.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Repositories;
using DBAccess.Entity;
using DBAccess.Context;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    [Obsolete("使用SQL", false)]
    public class GetModelsTemplateBll
    {
        public GetModelsTemplateDto GetModelsInfo(int id)
        {
            IDalFactory dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            IRepository<s4MantanceDefine, int> checkModelsById = dalFactory.CreateDal<s4MantanceDefine>();
            //从保养模板表中查出数据
            s4MantanceDefine checkModels = checkModelsById.Query().Where(o => o.id == id).First();

            List<String[]> modelsInfo = new List<string[]>();
            ///将查出的数据赋到dto模板中
            GetModelsTemplateDto mantance = new GetModelsTemplateDto();
            ///将查出的数据赋到前台定义的类中
            mantance.mantanceRate = checkModels.mantanceRate ?? 0;
            // As with the rate above, a null mileage becomes 0, so the DTO cannot tell a missing
            // value from a real zero.
            mantance.mantanceMil = checkModels.mantanceMil ?? 0;

            return mantance;
        }
    }
}
