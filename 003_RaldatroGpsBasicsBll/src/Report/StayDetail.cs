/*
 * Produces a device's stop records for a time range, formatted for display. GetMongo loads stops
 * from day-keyed repositories, and GetRedis adds stops from cache keys when the range ends within
 * an hour of the current hour. Both sources are filtered on each stop's end time, merged and
 * sorted by begin time. Each stop then becomes a TravelDto with time-zone-shifted dates,
 * optionally converted coordinates and a localized duration text from GetStopDate. The second
 * GetStayDetailList overload also skips zero begin times and stops shorter than a given filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using Raldatro.Framework.Log;
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.GpsBasicsBll.Optimization.Reports;
using Raldatro.GpsModel.Reports;
using Raldatro.GpsModel;

namespace Raldatro.GpsBasicsBll.Report
{
    public class StayDetail
    {
        /// <summary>
        /// 获取停留时长
        /// </summary>
        /// <param name="stopTime"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public string GetStopDate(int stopTime, string language)
        {

            string stopTimeSpan = "";
            //停车时长
            int stopTimeRemainder = 0;
            int stopTimeDay = 0;
            int stopTimeMod = 0;
            int stopTimeHour = 0;
            int stopTimeMinute = 0;
            int stopTimeSecond = 0;
            stopTimeSpan = "";
            //停车时长
            stopTimeRemainder = stopTime % 86400;
            stopTimeDay = stopTime / 86400;
            stopTimeMod = stopTimeRemainder % 3600;
            stopTimeHour = stopTimeRemainder / 3600;
            stopTimeMinute = stopTimeMod / 60;
            stopTimeSecond = stopTimeMod % 60;
            // Days and hours appear only when positive, but minutes and seconds are always
            // written, so 59 gives 0 minutes and 59 seconds. An input of -30 gives 0 minutes and
            // -30 seconds, because C# division and remainder keep the sign.
            if (stopTimeDay > 0)
            {
                // Unit labels come from XMLAPI.langs for the requested language and are placed
                // directly after each number.
                stopTimeSpan = stopTimeDay.ToString() + Raldatro.XMLSystem.XMLAPI.langs(language, "day");
            }
            if (stopTimeHour > 0)
            {
                stopTimeSpan = stopTimeSpan + stopTimeHour.ToString() + Raldatro.XMLSystem.XMLAPI.langs(language, "Hour");
            }
            stopTimeSpan = stopTimeSpan + stopTimeMinute.ToString() + Raldatro.XMLSystem.XMLAPI.langs(language, "Minute")
                    + stopTimeSecond.ToString() + Raldatro.XMLSystem.XMLAPI.langs(language, "second");

          
            return stopTimeSpan;
        }
        /// <summary>
        /// 停留点列表
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="user"></param>
        /// <param name="language"></param>
        /// <param name="timeZone"></param>
        /// <param name="mapType"></param>
        /// <returns></returns>
        public List<Raldatro.LocationService.Dtos.report.TravelDto> GetStayDetailList(DateTime beginTime, DateTime endTime, Raldatro.GpsModel.GpsUser user, string language, double timeZone, string mapType)
        {
            // Any exception is logged and null is returned instead of a list, so callers must tell
            // null apart from an empty result.
            try
            {
                int num = 0;
                List<Raldatro.LocationService.Dtos.report.TravelDto> travelDTOs = new List<Raldatro.LocationService.Dtos.report.TravelDto>();
                var key = new Raldatro.LocationService.Infrastructure.Data.EquipmentKey();
                // The end is pushed 59 minutes 59 seconds later before the day keys, cache keys
                // and filters are built; the filter overload uses endTime as given.
                endTime = endTime.AddMinutes(59).AddSeconds(59);
                var keyList = key.GetDayKey(user.macid, beginTime, endTime);
                var listMongo = GetMongo(beginTime, endTime, keyList);
                var current = key.GetTimeHH(DateTime.UtcNow);

                var eTime = key.GetTimeHH(endTime);
                // Cached stops are merged only when GetTimeHH of now is at most one hour past
                // GetTimeHH of the end; an end later than now gives a negative difference and also
                // qualifies.
                if (current.Subtract(eTime).TotalHours <= 1)
                {
                    var list = GetRedis(beginTime, endTime, key.GetCacheKey(user.macid, beginTime, endTime));
                    listMongo.AddRange(list);
                }
                // Sorting after the merge interleaves stored and cached stops by begin time, which
                // sets the numbering below.
                listMongo = listMongo.OrderBy(row => row.BeginDate).ToList();
                //计算停车时长
                foreach (Raldatro.GpsModel.Reports.StopData row in listMongo)
                {
                    double Latitude = row.Lat;
                    double Longitude = row.Lon;
                    // Coordinates are converted with Revision.LatLongToMars only when a map type
                    // is given; otherwise the stored latitude and longitude are returned.
                    if (!string.IsNullOrEmpty(mapType))
                    {
                        PointD marsPos = Revision.LatLongToMars(row.Lon, row.Lat, mapType, language);
                        Latitude = marsPos.Latitude;
                        Longitude = marsPos.Longitude;
                    }

                    // id is the 1-based position in the sorted list, not a stored identifier.
                    num++;
                    Raldatro.LocationService.Dtos.report.TravelDto travelDTO = new Raldatro.LocationService.Dtos.report.TravelDto();
                    DateTime dtendtime = row.EndDate.GetTimeOrSeconds();
                    DateTime dtstarttime = row.BeginDate.GetTimeOrSeconds();
                    // The time zone is applied as an hour offset, and DateTime.ToString formats
                    // the result, so the text follows the current culture.
                    travelDTO.beginDate = dtstarttime.AddHours(timeZone).ToString();
                    travelDTO.endDate = dtendtime.AddHours(timeZone).ToString();
                    travelDTO.fullName = user.fullName;
                    travelDTO.id = num;
                    travelDTO.lat = Latitude;
                    travelDTO.lon = Longitude;
                    // Duration in whole seconds, truncated by the int cast.
                    travelDTO.stopCar = GetStopDate((int)(dtendtime - dtstarttime).TotalSeconds, language);
                    travelDTOs.Add(travelDTO);

                }
                return travelDTOs;
            }
            catch (Exception e)
            {
                Raldatro.Framework.Log.Logger.Error(e.Message, e);
                return null;
            }
        }



        /// <summary>
        /// 获取历史停留数据
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="keyList"></param>
        /// <returns></returns>
        public List<StopData> GetMongo(DateTime beginTime, DateTime endTime, Dictionary<DateTime, List<string>> keyList)
        {
            var list = new List<StopData>();
            var begin = beginTime.GetTime();
            var end = endTime.GetTime();
            // For each day key, a repository created for that key's date loads the documents named
            // in the key's list; null documents are skipped.
            foreach (KeyValuePair<DateTime, List<string>> item in keyList)
            {
                var repFactory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repository = repFactory.CreateGpsStops(item.Key);
                var dataList = repository.Load(item.Value.ToArray());
                foreach (var deviceData in dataList)
                {
                    if (deviceData == null)
                        continue;

                    foreach (StopData stopData in deviceData.Data)
                    {
                        // Stops are kept by end time only, so a stop that began before the range
                        // but ended inside it is included.
                        if (!stopData.EndDate.IsLegalTime(begin, end))
                            continue;

                        list.Add(stopData);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 获取Redis 停留数据
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="keys"></param>
        /// <returns></returns>
        public List<StopData> GetRedis(DateTime beginTime, DateTime endTime, List<string> keys)
        {
            var list = new List<StopData>();
            var bll = new GpsStopsBll();
            var begin = beginTime.GetTime();
            var end = endTime.GetTime();
            // Same end-time filter as GetMongo, applied to each cache key's stops; a key for which
            // Get returns null is skipped.
            foreach (var key in keys)
            {
                var dataList = bll.Get(key);
                if (dataList == null)
                    continue;

                foreach (StopData stopData in dataList)
                {
                    if (!stopData.EndDate.IsLegalTime(begin, end))
                        continue;
                    list.Add(stopData);
                }
            }
            return list;
        }

        //（停留时间）改版
        public List<Raldatro.LocationService.Dtos.report.TravelDto> GetStayDetailList(DateTime beginTime, DateTime endTime, Raldatro.GpsModel.GpsUser user, string language, double timeZone, string mapType, int filter = 0)
        {
            // A call with exactly six arguments binds to the overload above, since C# prefers the
            // candidate that needs no default value; this overload runs only when filter is
            // passed.
            try
            {
                int num = 0;
                List<Raldatro.LocationService.Dtos.report.TravelDto> travelDTOs = new List<Raldatro.LocationService.Dtos.report.TravelDto>();
                var key = new Raldatro.LocationService.Infrastructure.Data.EquipmentKey();
                var keyList = key.GetDayKey(user.macid, beginTime, endTime);
                var listMongo = GetMongo(beginTime, endTime, keyList);
                var current = key.GetTimeHH(DateTime.UtcNow);

                var eTime = key.GetTimeHH(endTime);
                if (current.Subtract(eTime).TotalHours <= 1)
                {
                    var redis = GetRedis(beginTime, endTime, key.GetCacheKey(user.macid, beginTime, endTime));
                    listMongo.AddRange(redis);
                }
                listMongo = listMongo.OrderBy(row => row.BeginDate).ToList();

                foreach (Raldatro.GpsModel.Reports.StopData row in listMongo)
                {
                    // Rows with a zero begin time are dropped before any duration is computed.
                    if (row.BeginDate == 0) continue;
                    DateTime dtendtime = row.EndDate.GetTimeOrSeconds();
                    DateTime dtstarttime = row.BeginDate.GetTimeOrSeconds();
                    //总停留时间
                    int ms = (int)(dtendtime - dtstarttime).TotalSeconds;
                    // filter is in seconds, and 0 turns it off; with filter 300, a 240-second stop
                    // is skipped and a 300-second one is kept.
                    if (filter != 0 && ms < filter) continue;

                    //计算数据转换
                    double Latitude = row.Lat;
                    double Longitude = row.Lon;
                    if (!string.IsNullOrEmpty(mapType))
                    {
                        PointD marsPos = Revision.LatLongToMars(row.Lon, row.Lat, mapType, language);
                        Latitude = marsPos.Latitude;
                        Longitude = marsPos.Longitude;
                    }

                    num++;
                    Raldatro.LocationService.Dtos.report.TravelDto travelDTO = new Raldatro.LocationService.Dtos.report.TravelDto();
                    travelDTO.beginDate = dtstarttime.AddHours(timeZone).ToString();
                    travelDTO.endDate = dtendtime.AddHours(timeZone).ToString();
                    travelDTO.fullName = user.fullName;
                    travelDTO.id = num;
                    travelDTO.lat = Latitude;
                    travelDTO.lon = Longitude;
                    // olat and olon keep the unconverted coordinates, and beginDateL and endDateL
                    // keep the raw stored values, next to the converted and formatted ones.
                    travelDTO.olat = row.Lat;
                    travelDTO.olon = row.Lon;
                    travelDTO.stopCar = GetStopDate(ms, language);
                    travelDTO.beginDateL = row.BeginDate;
                    travelDTO.endDateL = row.EndDate;
                    travelDTO.second = ms;

                    travelDTOs.Add(travelDTO);

                }
                return travelDTOs;
            }
            catch (Exception e)
            {
                Raldatro.Framework.Log.Logger.Error(e.Message, e);
                return null;
            }
        }
    }
}
