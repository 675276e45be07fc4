/*
 * Loads one gpsuser4s record by id and copies its next-maintenance schedule, device macid, brand,
 * template id, and replacement fields into a GetTemplateDto for redisplay. Each nullable numeric
 * or date column is turned into a default value.
 */
using System;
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
    public class GetTemplateBll
    {
        /// <summary>
        /// 回显设备管理显示
        /// </summary>
        /// <param name="id">设备管理的id</param>
        /// <returns>Dto</returns>
        public GetTemplateDto GetTemplateInfo(int id)
        {
            IDalFactory dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            IRepository<gpsuser4s, int> gpsUser4s = dalFactory.CreateDal<gpsuser4s>();
            // Single throws when no record, or more than one record, has this id, so callers get
            // an exception rather than a null DTO.
            var gpsUser4sInfo = gpsUser4s.Query().Where(o => o.id == id).Single();

            GetTemplateDto getTemplateInfo = new GetTemplateDto();

            getTemplateInfo.id = gpsUser4sInfo.id;
            // A missing next maintenance date falls back to a fixed default date rather than
            // staying empty.
            getTemplateInfo.nextMantanceDate = gpsUser4sInfo.nextMantanceDate ?? new DateTime(1990, 1, 1);
            // The mileage is formatted with no decimal places, so 12345.6 becomes "12346" and a
            // null mileage becomes "0".
            getTemplateInfo.nextMantanceMil = (gpsUser4sInfo.nextMantanceMil ?? 0).ToString("F0");
            getTemplateInfo.macid = gpsUser4sInfo.macid;
            getTemplateInfo.brand = gpsUser4sInfo.brand ?? 0;
            getTemplateInfo.mantanceDefineId = gpsUser4sInfo.mantanceDefineId ?? 0;
            getTemplateInfo.oilReplace = gpsUser4sInfo.oilReplace ?? 0;
            getTemplateInfo.brakeReplace = gpsUser4sInfo.brakeReplace ?? 0;
            getTemplateInfo.tireReplace = gpsUser4sInfo.tireReplace ?? 0;

            return getTemplateInfo;
        }
    }
}
