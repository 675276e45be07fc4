#region

using System;
using System.Linq;
using DBAccess.Entity;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;

#endregion

namespace Raldatro.GpsBasicsBll.Alarm
{
    public class ServiceRecordBll
    {
        /// <summary>
        /// Records a car-wash check-in (reg_Record 0) or a waxing check-in (reg_Record 1) for the
        /// device. It returns 0 when the decremented count, a record and a notice were saved. It returns 1 when the
        /// allowance was already used up or reg_Record was neither 0 nor 1. It returns 2 when no 4S
        /// user row matches macid.
        /// </summary>
        public int serviceRecord(string macid, int reg_Record, string reg_Type, Guid id)
        {
            var dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortRepo = repoFactory.CreateGpsUserSort();
            var DalGpsSzccbRecordRepo=dalFactory.CreateDal<gpsSzccbRecord>();
            var DalGpsMassesInfoRepo=dalFactory.CreateDal<gpsMassesInfo>();
            var gpsuser4s=dalFactory.CreateDal<gpsuser4s>().Query().Where(row => row.macid == macid).ToList();
            var gpsUserSort = gpsUserSortRepo.Load(id);
            var flag = 0;
            var wash = 0;
            var wax = 0;
            //签到时根据imei去查询用户剩余次数,用户表里要存数量
            if (gpsuser4s.Count() > 0)
            {
                // Single throws if more than one row shares the macid.
                var gpsuser = gpsuser4s.Single();
                wash = (gpsuser.carWashNumber.HasValue) ? gpsuser.carWashNumber.Value : 0;
                wax =  (gpsuser.WaxingNumber.HasValue)? gpsuser.WaxingNumber.Value : 0;
                // flag keeps the count from before the decrement, so a count of 1 still passes the
                // check below and is stored as 0. A missing, zero or negative count saves nothing.
                if (reg_Record == 0)
                {
                    flag = wash;
                    gpsuser.carWashNumber = wash <= 0 ? 0 : wash - 1;
                }
                else if (reg_Record == 1)
                {
                    flag = wax;
                    gpsuser.WaxingNumber = wax <= 0 ? 0 : wax - 1;
                }
                // Any other reg_Record leaves flag at 0, so the call falls through to return 1.
                if (flag > 0)
                {
                    dalFactory.CreateDal<gpsuser4s>().Update(gpsuser);
                    var gpsSzccbRecord = new gpsSzccbRecord();
                    gpsSzccbRecord.macid = macid;
                    gpsSzccbRecord.type = reg_Record;
                    gpsSzccbRecord.addtime = DateTime.UtcNow;
                    gpsSzccbRecord.username = gpsUserSort.deptname;
                    gpsSzccbRecord.describe = "";
                    DalGpsSzccbRecordRepo.Insert(gpsSzccbRecord); //插入打卡记录表，用户消息推送
                    //插入消息群发
                    var gpsMassesInfo = new gpsMassesInfo();
                    // The notice goes to the group loaded from id, and that group's deptname is
                    // written as the record's username.
                    gpsMassesInfo.SortID = gpsUserSort.Id;
                    gpsMassesInfo.title = reg_Type;
                    gpsMassesInfo.context = reg_Type;
                    gpsMassesInfo.sendTime = DateTime.UtcNow;
                    gpsMassesInfo.macid = macid;
                    gpsMassesInfo.phone = "";
                    gpsMassesInfo.states = 0;
                    gpsMassesInfo.sendCount = 0;
                    gpsMassesInfo.infoType = "5";
                    gpsMassesInfo.sync = 1;
                    gpsMassesInfo.isWeChatPush = 1;
                    gpsMassesInfo.isAppPush = 0;
                    DalGpsMassesInfoRepo.Insert(gpsMassesInfo);
                    dalFactory.GetUnitOfWork().Commit();
                    return 0;
                }
                else { return 1; }
            }
            return 2;
        }
    }
}
