/*
 * Marks an alarm as handled, then logs the handling and queues a notification message for the
 * customer. The alarm update is committed through the repository factory's unit of work first. The
 * log and message rows are then inserted and committed through the DAL factory's own unit of work.
 */
#region

using System;
using System.Linq;
using DBAccess.Entity;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.LocationService.Infrastructure;

#endregion

namespace Raldatro.GpsBasicsBll.Alarm
{
    public class SaveAlarmBll
    {
        public bool SaveAlarm(SaveAlarmDto dto)
        {
            var dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var reposFacory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsAlarmRepo = reposFacory.CreateGpsAlarm(dto.alarmTime);
            var alarmNoticeHandleLogDal = dalFactory.CreateDal<s4NoticeHandleLog>();
            var gpsMassesInfoDal = dalFactory.CreateDal<gpsMassesInfo>();
            // Single requires exactly one alarm with dto.id; none or several throw before anything
            // is saved.
            var gpsAlarm = gpsAlarmRepo.Query().Where(o => o.Id == dto.id).Single();
            gpsAlarm.Visited = true;
            gpsAlarmRepo.Update(gpsAlarm);
            // This commit is separate from the one at the end, so the alarm stays visited even if
            // the log and message are not saved.
            reposFacory.GetUnitOfWork().Commit();
            var noticeHandleLog = new s4NoticeHandleLog();
            noticeHandleLog.macid = dto.macid;
            noticeHandleLog.respname = dto.username;
            noticeHandleLog.notea = dto.notea;
            noticeHandleLog.ntype = dto.classify;
            noticeHandleLog.updatetime = DateTime.UtcNow;
            noticeHandleLog.worker = "";
            noticeHandleLog.branch = "";
            alarmNoticeHandleLogDal.Insert(noticeHandleLog);
            //推送微信信息
            var gpsMassesInfo = new gpsMassesInfo();
            // The message uses the alarm's classify as its title and the handling note as its
            // text.
            gpsMassesInfo.SortID = dto.custId;
            gpsMassesInfo.title = dto.classify.ToString();
            gpsMassesInfo.context = dto.notea;
            gpsMassesInfo.sendTime = DateTime.UtcNow;
            gpsMassesInfo.macid = dto.macid;
            gpsMassesInfo.phone = "";
            gpsMassesInfo.states = 0;
            gpsMassesInfo.sendCount = 0;
            gpsMassesInfo.infoType = "5";
            gpsMassesInfo.sync = 1;
            gpsMassesInfo.isWeChatPush = 0;
            gpsMassesInfo.isAppPush = 0;
            gpsMassesInfoDal.Insert(gpsMassesInfo);
            // The result reflects only the second commit, which covers the log and message
            // inserts.
            if (dalFactory.GetUnitOfWork().Commit() > 0) return true;
            else return false;

        }
    }
}
