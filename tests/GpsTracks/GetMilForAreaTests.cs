using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsBasicsBll.GpsTracks;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Tracks;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using Raldatro.LocationService.Repositories;
using Xunit;
using Point = Raldatro.Framework.ToolKit.GPS.PtintInPolygon.Point;

namespace Raldatro.Tests.Tracks
{
    public class GetMilForAreaTests
    {
        [Fact]
        public void GetMongoForArea_KeepsFixesInsideTheAreaAndTime_LbsOnlyWhenAsked()
        {
            ServiceLocator.Instance.Register<IRepositoryFactory>(() => new Factory());
            var macid = "M" + Guid.NewGuid().ToString("N");
            var hour = new DateTime(2024, 5, 6, 10, 0, 0, DateTimeKind.Utc);
            Func<int, double, SignalTypeEnum, Route> at = (minute, lon, type) =>
                new Route { GpsTime = hour.AddMinutes(minute).GetTime(), Lat = 22.5, Lon = lon, SType = type };
            var factory = new Factory();
            factory.CreateGpsHistory(hour).Insert(new GpsHistory
            {
                Id = new EquipmentKey().GetKey(macid, hour),
                Data = new List<Route>
                {
                    at(5, 113.5, SignalTypeEnum.GPS),
                    at(10, 113.5, SignalTypeEnum.LBS),
                    at(15, 113.5, SignalTypeEnum.MileageAlarm),
                    at(20, 114.5, SignalTypeEnum.GPS),
                    at(50, 113.5, SignalTypeEnum.GPS),
                }
            });
            factory.GetUnitOfWork().Commit();
            var area = new[]
            {
                new Point { Lng = 113, Lat = 22 }, new Point { Lng = 114, Lat = 22 },
                new Point { Lng = 114, Lat = 23 }, new Point { Lng = 113, Lat = 23 },
            };
            var bll = new GetMilForAreaBll();

            var gps = bll.GetMongoForArea(hour, hour.AddMinutes(30), macid, area).ToList();
            var all = bll.GetMongoForArea(hour, hour.AddMinutes(30), macid, area, true).ToList();

            Assert.Equal(new[] { 5 }, gps.Select(r => (int)(r.GpsTime.GetDateTime() - hour).TotalMinutes));
            Assert.Equal(new[] { 5, 10, 15 }, all.Select(r => (int)(r.GpsTime.GetDateTime() - hour).TotalMinutes));
        }
    }
}
