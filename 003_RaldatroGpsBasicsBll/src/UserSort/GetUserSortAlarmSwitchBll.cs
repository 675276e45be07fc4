/*
 * Reports whether an account's alarm switch is on, as 1 or 0, for a GpsUserSort id.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.GpsUserDto;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GetUserSortAlarmSwitchBll
    {
        /// <summary>
        /// 获取账户设置按钮报警状态
        /// </summary>
        /// <param name="sortid"></param>
        /// <returns></returns>
        public GpsUserSortAlarmSwitchDto GetUserSortAlarmSwitch(Guid sortid)
        {
            // Guid.Empty and a missing row both return null instead of a DTO, so callers must
            // handle null separately from 0.
            if (sortid == Guid.Empty) return null;
            IRepositoryFactory lFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var lRepo = lFactory.CreateGpsUserSort();
            var model = lRepo.Load(sortid);
            if (model == null) return null;
            var dto = new GpsUserSortAlarmSwitchDto();
            // A null or false alarmSwitch maps to 0; only true maps to 1.
            dto.AlarmSwitch = model.alarmSwitch == true ? 1 : 0;
            if (dto != null)
            {
                return dto;
            }
            return null;
        }
    }
}
