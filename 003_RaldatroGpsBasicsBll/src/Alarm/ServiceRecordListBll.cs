/*
 * Lists a device's service check-in records. Each gpsSzccbRecord row for the macid is copied field
 * by field into a ServiceRecordDtoList, in the order the query returns them.
 */
#region

using System.Collections.Generic;
using System.Linq;
using System.Text;
using DBAccess.Entity;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.LocationService.Infrastructure;

#endregion

namespace Raldatro.GpsBasicsBll.Alarm
{
    public class ServiceRecordListBll
    {
        public List<ServiceRecordDtoList> serviceRecordList(string macid, double timeZone)
        {
            var dalfactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var strBuilder = new StringBuilder();
            //签到记录
            var signs = dalfactory.CreateDal<gpsSzccbRecord>().Query().Where(o => o.macid == macid).ToList();
            var serviceRecord = new List<ServiceRecordDtoList>();
            foreach (var sign in signs)
            {
                var signDto = new ServiceRecordDtoList();
                signDto.id = sign.id;
                signDto.macid = sign.macid;
                signDto.type = sign.type;
                signDto.addtime = sign.addtime;
                signDto.username = sign.username;
                signDto.describe = sign.describe;
                serviceRecord.Add(signDto);
            }
            // A macid with no records yields an empty list, not null.
            return serviceRecord;
        }
    }
}
