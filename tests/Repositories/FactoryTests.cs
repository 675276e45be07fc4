using System;
using System.Linq;
using Raldatro.GpsModel.States;
using Raldatro.GpsModel.Tracks;
using Raldatro.LocationService.Repositories;
using Xunit;

namespace Raldatro.Tests.Repositories
{
    public class FactoryTests
    {
        [Fact]
        public void TracksAreStoredInTheTableOfTheirDay()
        {
            var day = new DateTime(2024, 3, 5, 0, 0, 0, DateTimeKind.Utc);
            var macid = "T" + Guid.NewGuid().ToString("N");
            var writer = new Factory();
            var track = new GpsTracks { Id = Guid.NewGuid(), Macid = macid, GpsTime = day.AddHours(3), Speed = 42 };
            track.Point.coordinates = new[] { 113.5, 22.25 };
            writer.CreateGpsTracks(day).Insert(track);
            Assert.True(writer.GetUnitOfWork().Commit() > 0);

            var reader = new Factory();
            var found = reader.CreateGpsTracks(day).Query().Where(c => c.Macid == macid).ToList();
            Assert.Single(found);
            Assert.Equal(42, found[0].Speed);
            Assert.Equal(new[] { 113.5, 22.25 }, found[0].Point.coordinates);
            Assert.Empty(reader.CreateGpsTracks(day.AddDays(1)).Query().Where(c => c.Macid == macid).ToList());
        }

        [Fact]
        public void EquipmentIsStoredInRedisByMacid()
        {
            var macid = "E" + Guid.NewGuid().ToString("N");
            var writer = new Factory();
            var equipment = new GpsEquipment { Macid = macid, macname = "GT06", timeZone = 8, ViewFlag = true };
            equipment.filterAlarmTypes.Add(16);
            equipment.SetExtDataInfo("bleRootKey", "00AA");
            writer.CreateGpsEquipment().Insert(equipment);
            writer.GetUnitOfWork().Commit();

            var store = new Factory().CreateGpsEquipment();
            var loaded = store.Load(macid);
            Assert.Equal("GT06", loaded.macname);
            Assert.Equal(8, loaded.timeZone);
            Assert.True(loaded.ViewFlag);
            Assert.Equal(new[] { 16 }, loaded.filterAlarmTypes);
            Assert.Equal("00AA", loaded.GetExtDataInfo("bleRootKey"));

            var remover = new Factory();
            remover.CreateGpsEquipment().Delete(loaded);
            remover.GetUnitOfWork().Commit();
            Assert.Null(new Factory().CreateGpsEquipment().Load(macid));
        }
    }
}
