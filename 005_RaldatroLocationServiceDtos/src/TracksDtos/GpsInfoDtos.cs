/*
 * Track point shapes. GpsTracksDto holds a full fix with signal type, heading, validity flag, ACC
 * state, position and extended data. StateRecordDto is a lighter record with battery voltage.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.Tracks;
using System;

namespace Raldatro.LocationService.Dtos.TracksDtos
{
    public class GpsTracksDto
    {
        public Guid Id { get; set; }
        public string Macid { get; set; }
        public SignalTypeEnum SignalType { get; set; }
        public double Speed { get; set; }
        public double Dir { get; set; }
        public DateTime GpsTime { get; set; }
        public DateTime AddTime { get; set; }
        public bool IsValid { get; set; }
        public bool AccState { get; set; }
        public Position Point { get; set; }
        public TracksExtendedData ExtendedData { get; set; }
    }
    public class StateRecordDto
    {
        /// <summary>
        /// Lng and Lat are nullable, so a record can carry speed and battery voltage without a
        /// position.
        /// </summary>
        public double? Lng { get; set; }
        public double? Lat { get; set; }
        public double Speed { get; set; }
        public DateTime GpsTime { get; set; }
        public DateTime AddTime { get; set; }
        public double BatteryV { get; set; }
        public SignalTypeEnum SignalType { get; set; }
    }
}
