using DBAccess.Entity;
using Raldatro.LocationService.Dtos.AppBlue;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    /// <summary>
    /// 旧版APP：车辆的保险、年审与保养信息
    /// </summary>
    public class getServiceBll
    {
        /// <summary>
        /// 设备4S记录中的到期日期、保养里程与服务电话；没有记录时为null
        /// </summary>
        public getServiceDtos Get(string macid)
        {
            var dal = ServiceLocator.Instance.GetService<IDalFactory>().CreateDal<gpsuser4s>();
            var row = dal.Query().FirstOrDefault(c => c.macid == macid);
            if (row == null)
                return null;
            return new getServiceDtos
            {
                insuranceDate = row.insuranceDate ?? DateTime.MinValue,
                annualAuditDate = row.annualAuditDate ?? DateTime.MinValue,
                nextMantanceDate = row.nextMantanceDate ?? DateTime.MinValue,
                nextMantanceMil = row.nextMantanceMil.HasValue ? row.nextMantanceMil.Value.ToString("F0") : "",
                stel = row.stel
            };
        }
    }
}
