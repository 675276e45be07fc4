/*
 * Extends a device's expiry date. VehicleDelay finds the device by macid and checks that its
 * owning sort exists. It then sets both blockdate and out_time to the new date and commits. Only
 * after a successful commit does it publish batch events for the changed block and user expiry.
 * The DTO's ErrorCode is 0 on success, 1 when there is no device, 2 when there is no owning sort,
 * and 4 when the commit wrote nothing.
 */
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class SetVehicleDelayHYBll
    {
        public SetVehicleDelayHYDto VehicleDelay(string macid, DateTime delay)
        {
            SetVehicleDelayHYDto returnDto = new SetVehicleDelayHYDto();
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserrep = repFactory.CreateGpsUser();
            var macidInfo = gpsUserrep.Query().FirstOrDefault(c => c.macid == macid);
            if (macidInfo == null)
            {
                returnDto.ErrorCode = 1;
                returnDto.Describe = "未找到设备号码";
                return returnDto;
            }
            var gpsUserSortrep = repFactory.CreateGpsUserSort();
            var Sortinfo = gpsUserSortrep.Query().Where(o => o.Id == macidInfo.SortID).FirstOrDefault();
            if (Sortinfo == null)
            {
                returnDto.ErrorCode = 2;
                returnDto.Describe = "设备所属用户不存在";
                return returnDto;
            }
            List<ModifyBlockExpirationEvent> eventData2 = new List<ModifyBlockExpirationEvent>();
            List<ModifyUserExpirationEvent> eventData3 = new List<ModifyUserExpirationEvent>();

            // From and To add 8 hours before taking the date, so a time of 20:00 falls on the next
            // day in the returned text; From reads out_time as it was before the update below.
            returnDto.From = macidInfo.out_time.AddHours(8).ToString("yyyy-MM-dd");
            returnDto.To = delay.AddHours(8).ToString("yyyy-MM-dd");
            //更改通知站点os 终端显示的到期时间
            macidInfo.blockdate = delay;
            // Both fields get the same value, and the events built below read them back after this
            // assignment.
            macidInfo.out_time = delay;
            gpsUserrep.Update(macidInfo);

            eventData2.Add(new ModifyBlockExpirationEvent()
            {
                Id = macidInfo.Id,
                Macid = macidInfo.macid,
                SortId = macidInfo.SortID,
                Time =macidInfo.blockdate
            });
            eventData3.Add(new ModifyUserExpirationEvent()
            {
                Id = macidInfo.Id,
                Macid = macidInfo.macid,
                SortId = macidInfo.SortID,
                Time =macidInfo.out_time
            });

            // Commit must report at least one changed row; then ErrorCode 0, a new 32-character
            // hex OrderId (Guid format "n" has no hyphens) and the local time are set, and the
            // events are published.
            if (repFactory.GetUnitOfWork().Commit() > 0)
            {
                returnDto.ErrorCode = 0;
                returnDto.OrderId = Guid.NewGuid().ToString("n");
                returnDto.ExecutionTime = DateTime.Now.ToString();
                returnDto.Describe = "延期成功";
                EventNotice(eventData2);
                EventNotice(eventData3);
            }
            else
            {
                returnDto.ErrorCode = 4;
                returnDto.Describe = "系统出错";
            }
            return returnDto;
        }
        /// <summary>
        /// Wraps the list in one batch event and publishes it; an empty list publishes nothing. The
        /// overload below does the same for user-expiry events.
        /// </summary>
        private void EventNotice(List<ModifyBlockExpirationEvent> eventDatas)
        {
            if (eventDatas.Count > 0)
            {
                ModifyBlockExpirationsEvent eventData = new ModifyBlockExpirationsEvent() { Datas = eventDatas };
                EventBus.Instance.Publish(eventData);
            }
        }
        private void EventNotice(List<ModifyUserExpirationEvent> eventDatas)
        {
            if (eventDatas.Count > 0)
            {
                ModifyUserExpirationsEvent eventData = new ModifyUserExpirationsEvent() { Datas = eventDatas };
                EventBus.Instance.Publish(eventData);
            }
        }
    }
}
