using System;
using System.Linq;
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.GpsModel.Alarm;
using Raldatro.GpsModel.Warn;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Dal;
using Raldatro.LocationService.Repositories;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class AlarmTests
    {
        [Fact]
        public void AlarmIsListedForItsDeviceAndAccount_AndHandledOnce()
        {
            var mds = Session.SignIn();
            string deviceId;
            var macid = FenceTests.AddDevice(out deviceId);
            // Alarms are written only by the device gateway: it keeps the open alarms of a device,
            // and of each account above it, in a Redis list under that id, one
            // GpsWarn.ToFormatString() an entry. Written here directly into those two lists.
            var now = DateTime.UtcNow;
            var warn = new GpsWarn { Macid = macid, PTime = now.AddMinutes(-5).GetTime(), AddTime = now.GetTime(), Lat = 22.5, Lon = 113.9, Speed = 30, Classify = 1, Notea = "Road 1" };
            foreach (var owner in new[] { deviceId, Session.AccountId })
                new RedisList("Raldatro.Warn.GpsWarnStat", typeof(GpsWarn).FullName + ":" + Guid.Parse(owner).ToString("n")).Add(warn.ToFormatString());

            var row = Assert.Single(ApiSite.Json("GetAlarmList", "mds", mds, "macid", macid, "classify", "1", "pageSize", "10", "timeFormat", "timestamp",
                "minTime", now.GetTime().ToString(), "mapType", "")["rows"]);
            Assert.Equal(warn.Id.ToString(), (string)row["id"]);
            Assert.Equal(30.0, (double)row["speed"]);
            Assert.Equal("Road 1", (string)row["Notea"]);
            var wechat = Assert.Single(ApiSite.Json("WeChatGetAlarmByMacid", "mds", mds, "macid", macid, "minTime", now.GetTime().ToString(), "pageSize", "10", "mapType", "")["data"]);
            Assert.Equal(22.5, (double)wechat["Lat"]);
            Assert.Equal(113.9, (double)wechat["Lon"]);

            Func<bool> listed = () => ApiSite.Json("queryLocalAlarmInfoUtc", "mds", mds, "school_id", Session.AccountId, "max_time", now.AddMinutes(-1).GetTime().ToString(), "mapType", "")
                ["alarmList"].Any(a => (string)a["id"] == warn.Id.ToString());
            Func<bool> handle = () => (bool)ApiSite.Json("processAlarmMessage", "mds", mds, "id", warn.Id.ToString(), "operatorId", Session.AccountId, "ptime", now.GetTime().ToString())["status"];
            Assert.True(listed());
            // another account handles no alarm of the signed-in account's list
            var other = Session.SignInNew("p" + Guid.NewGuid().ToString("N").Substring(0, 8), out _);
            Assert.Equal("50019", (string)ApiSite.Json("processAlarmMessage", "mds", other, "id", warn.Id.ToString(), "operatorId", Session.AccountId, "ptime", now.GetTime().ToString())["errorCode"]);
            Assert.Equal("50019", (string)ApiSite.Json("alarmOperation", "mds", other, "enterprise_id", Session.AccountId, "userid", deviceId, "LoginType", "USER", "alarmType", "1")["errorCode"]);
            Assert.True(listed());
            Assert.True(handle());
            Assert.False(listed());
            Assert.False(handle());
        }

        /// <summary>saveAlarm carries no VerifyAuth, so the site refuses it: its business class is called here.</summary>
        [Fact]
        public void AHandledAlarmIsSavedAsVisited()
        {
            ServiceLocator.Instance.Register<IRepositoryFactory>(() => new Factory());
            ServiceLocator.Instance.Register<IDalFactory>(() => new DalFactory());
            var time = DateTime.UtcNow;
            var alarm = new GpsAlarm { Macid = "a" + time.Ticks, Ptime = time, AddTime = time, Classify = 1 };
            var factory = new Factory();
            factory.CreateGpsAlarm(time).Insert(alarm);
            factory.GetUnitOfWork().Commit();
            Assert.True(new SaveAlarmBll().SaveAlarm(new SaveAlarmDto { id = alarm.Id, alarmTime = time, macid = alarm.Macid, custId = Guid.NewGuid(), classify = 1, notea = "n", username = "u" }));
            Assert.True(new Factory().CreateGpsAlarm(time).Load(alarm.Id).Visited);
        }

        [Fact]
        public void GuardianNumberIsSetAndReadByTheDevicesOwnerOnly()
        {
            var mds = Session.SignIn();
            string deviceId;
            var macid = FenceTests.AddDevice(out deviceId);
            var other = Session.SignInNew("g" + Guid.NewGuid().ToString("N").Substring(0, 8), out _);
            Assert.Equal("true", (string)ApiSite.Json("SetGuardianTel", "mds", mds, "Macid", macid, "GuardianTel", "13900000003")["success"]);
            Assert.Equal("50019", (string)ApiSite.Json("SetGuardianTel", "mds", other, "Macid", macid, "GuardianTel", "13900000004")["errorCode"]);
            Assert.Equal("50019", (string)ApiSite.Json("GetGuardianTel", "mds", other, "Macid", macid)["errorCode"]);
            Assert.Equal("13900000003", (string)ApiSite.Json("GetGuardianTel", "mds", mds, "Macid", macid)["data"][0]["tel"]);
        }

        [Fact]
        public void CarLocationOfADeviceWithoutALocationRequestIsNotVisited()
        {
            string deviceId;
            var macid = FenceTests.AddDevice(out deviceId);
            var answer = ApiSite.Json("getCarLocation", "mds", Session.SignIn(), "macid", macid, "mapType", "", "alarmTime", DateTime.UtcNow.GetTime().ToString());
            Assert.Equal("true", (string)answer["success"]);
            Assert.False((bool)answer["rows"]["visited"]);
        }
    }
}
