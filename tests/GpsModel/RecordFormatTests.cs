using System;
using Raldatro.GpsModel.Reports;
using Raldatro.GpsModel.ReportsState;
using Raldatro.GpsModel.Warn;
using Xunit;

namespace Raldatro.Tests.GpsModel
{
    public class RecordFormatTests
    {
        [Fact]
        public void AlarmRecordSurvivesTheStoreFormatWithCommasInItsNote()
        {
            var warn = new GpsWarn { Id = Guid.NewGuid(), Macid = "860000000000001", PTime = 1700000000, AddTime = 1700000005,
                Lat = 22.5431234, Lon = 114.0579876, Speed = 61.25, Dir = 90, Classify = 3, Describe = 7, Notea = "a,b" };

            var back = GpsWarn.ToObject(warn.ToFormatString());

            Assert.Equal(warn.Id, back.Id);
            Assert.Equal("860000000000001", back.Macid);
            Assert.Equal(22.5431234, back.Lat);
            Assert.Equal(61.25, back.Speed);
            Assert.Equal(7, back.Describe);
            Assert.Equal("a,b", back.Notea);
        }

        [Fact]
        public void FenceMileageIsScaledFromTheStoredCounterAndMissingReadsZero()
        {
            var mileage = new GpsMileage();
            mileage.ExtData["PFencIn"] = 1234567;

            Assert.Equal(12.35, mileage.GetPFencIn());
            Assert.Equal(0, mileage.GetPFencOuter());
        }

        [Fact]
        public void AccRecordWithoutStateReadsAsOff()
        {
            var acc = AccStatus.ToObject("100,200");

            Assert.Equal(100, acc.StartTime);
            Assert.Equal(200, acc.EndTime);
            Assert.False(acc.AccState);
            Assert.True(AccStatus.ToObject(new AccStatus { StartTime = 1, EndTime = 2, AccState = true }.ToFormatString()).AccState);
        }
    }
}
