/*
 * Returns the alarm types filtered for a login. An ENTERPRISE login reads filterAlarmTypes from
 * its GpsUserSort, and any other login type reads them from the equipment for the GpsUser's macid.
 * A null list or a missing GpsUser gives an empty list, never null.
 */
using Raldatro.FastTransaction.Data;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GetPushAlarmSwitchBll
    {
        public List<int> GetPushAlarmSwitch(Guid loginId, LoginTypeEnum loginTypeEnum)
        {
            List<int> filterAlarmTypes = new List<int>();
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            if (loginTypeEnum == LoginTypeEnum.ENTERPRISE) //客户登录
            {
                var gpsUserSortRepo = factory.CreateGpsUserSort();
                // The loaded record is used without a null check, so loginId must exist among the
                // GpsUserSort records.
                var gpsUserSort = gpsUserSortRepo.Load(loginId);

                if (gpsUserSort.filterAlarmTypes != null)
                {
                    // AddRange copies the values, so changing the returned list does not touch the
                    // entity's list.
                    filterAlarmTypes.AddRange(gpsUserSort.filterAlarmTypes);
                }
            }
            else
            {
                var gpsUserRepo = factory.CreateGpsUser();
                var gpsUser = gpsUserRepo.Load(loginId);
                if (gpsUser != null)
                {
                    GpsEquipmentBll gpsEquipmentBll = new GpsEquipmentBll();
                    // LoadOrDefault's result is read directly without a null check.
                    var gpsEquipment = gpsEquipmentBll.LoadOrDefault(gpsUser.macid);

                    if (gpsEquipment.filterAlarmTypes != null)
                    {
                        filterAlarmTypes.AddRange(gpsEquipment.filterAlarmTypes);
                    }
                }
            }
            return filterAlarmTypes;
        }
    }
}
