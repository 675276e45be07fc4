/*
 * Creates a rescue request for a device from its latest status. The same timestamps, position,
 * speed and classify 25 go into both an alarm row and a warning-push row. The call succeeds only
 * if both the data-access and repository commits write rows. GetCarLocationBll later finds this
 * alarm as the newest unvisited classify 25 entry.
 */
using System;
using DBAccess.Entity;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsModel.Alarm;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.Alarm
{
    public class SubmitRescueBll
    {
        /// <summary>
        /// 申请救援接口
        /// </summary>
        /// <param name="macid">macid</param>
        /// <param name="alarmTime">alarmTime</param>
        /// <returns></returns>
        public bool SubmitRescue(string macid, DateTime alarmTime)
        {

            var dalfactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsStatusBll = new GpsStatusBll();
            // Because status comes from LoadOrDefault, the device id written is
            // gpsStatusModel.Macid rather than the macid argument.
            var gpsStatusModel = gpsStatusBll.LoadOrDefault(macid);
            var gpsAlarmRepo = repoFactory.CreateGpsAlarm(alarmTime);
            var dalgpswarningPushRepo = dalfactory.CreateDal<gpswarningPush>();
            var gpsAlarmModel = new GpsAlarm();
            var gpswarningPushModel = new gpswarningPush();
            gpsAlarmModel.AddTime = DateTime.UtcNow;
            gpswarningPushModel.addtime = DateTime.UtcNow;
            gpsAlarmModel.Ptime = DateTime.UtcNow;
            gpswarningPushModel.ptime = DateTime.UtcNow;
            gpsAlarmModel.Macid = gpsStatusModel.Macid;
            gpswarningPushModel.macid = gpsStatusModel.Macid;
            // Point coordinates hold longitude at index 0 and latitude at index 1. Missing values
            // become 0.0 in the alarm, while the push row keeps them nullable.
            gpsAlarmModel.Point.coordinates[1] = gpsStatusModel.Lat.HasValue ? (double) gpsStatusModel.Lat  : 0.0;
            gpswarningPushModel.lat = gpsStatusModel.Lat;
            gpsAlarmModel.Point.coordinates[0] = gpsStatusModel.Lon.HasValue ? (double)gpsStatusModel.Lon : 0.0;
            gpswarningPushModel.lon = gpsStatusModel.Lon;
            gpsAlarmModel.Speed = gpsStatusModel.Speed.HasValue ? (double)gpsStatusModel.Speed : 0.0;
            gpswarningPushModel.speed = gpsStatusModel.Speed;
            gpsAlarmModel.Visited = false;
            gpswarningPushModel.visited = false;
            gpsAlarmModel.Classify = 25;
            gpswarningPushModel.classify = 25;
            gpswarningPushModel.isAppPush = 0;
            // Only the push row carries push flags: WeChat on, app off.
            gpswarningPushModel.isWeChatPush = 1;//企业微信推送
            gpsAlarmRepo.Insert(gpsAlarmModel);
            dalgpswarningPushRepo.Insert(gpswarningPushModel);
            // The DAL commit runs first; if it writes nothing, && skips the repository commit and
            // false is returned.
            if (dalfactory.GetUnitOfWork().Commit() > 0 && repoFactory.GetUnitOfWork().Commit() > 0) return true;
            else return false;
        }
    }
}
