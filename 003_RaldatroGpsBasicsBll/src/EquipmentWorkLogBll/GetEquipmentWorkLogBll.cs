/*
 * Returns one device's work log entries whose Addtime falls strictly between the two times. Both
 * bounds are exclusive. The entries are then copied into DTOs by DataMapper.
 */
using Raldatro.Framework.Data;
using Raldatro.LocationService.Dtos.EquipmentWorkLogDto;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.EquipmentWorkLogBll
{
    public class GetEquipmentWorkLogBll
    {
        public List<EquipmentWorkLogDto> GetEquipmentWorkLogList(string macid, DateTime startTime, DateTime EndTime)
        {
            var RFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            // Strict comparisons mean an entry stamped exactly at startTime or EndTime is left
            // out.
            var EquipmentWorkLog = RFactory.CreateEquipmentWorkLog().Query().Where(c => c.Macid == macid && c.Addtime > startTime && c.Addtime < EndTime).ToList();
            List<EquipmentWorkLogDto> list = new List<EquipmentWorkLogDto>();
            Raldatro.Framework.Data.DataMapper Mapper = new DataMapper(false);
            Mapper.Copy(EquipmentWorkLog, list);
            return list;
        }
    }
}
