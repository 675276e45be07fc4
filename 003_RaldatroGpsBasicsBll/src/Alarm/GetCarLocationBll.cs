/*
 * Reports where a device is by reading its last status, converting the coordinates with
 * Revision.LatLongToMars for the requested map type and language, and returning them. The first
 * overload also finds the device's newest unvisited alarm of classify 25, using the alarm
 * repository created from alarmTime. It adds that alarm's time, shifted by timeZone, to the
 * result.
 */
using System.Linq;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsModel.Alarm;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.Alarm
{
    public class GetCarLocationBll
    {
        /// <summary>
        /// 判断车辆位置
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="mapType"></param>
        /// <param name="language"></param>
        /// <param name="timeZone"></param>
        /// <param name="alarmTime"></param>
        /// <returns></returns>
        public GetCarLocationDto GetCarLocationInfo(string macid, string mapType, string language, double timeZone,
            System.DateTime alarmTime)

        {
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsStatusBll = new GpsStatusBll();
            var gpsStatusModel = gpsStatusBll.LoadOrDefault(macid);
            // A missing longitude or latitude becomes 0.0 and is still passed to the conversion,
            // so a device without a stored position still gets a result.
            var Lon = gpsStatusModel.Lon.HasValue ? gpsStatusModel.Lon.Value : 0.0;
            var Lat = gpsStatusModel.Lat.HasValue ? gpsStatusModel.Lat.Value : 0.0;
            var lonLatResult = Revision.LatLongToMars(Lon, Lat, mapType, language);
            Lon = lonLatResult.Longitude;
            Lat = lonLatResult.Latitude;
            // The alarm repository is built from alarmTime rather than from the current time.
            var gpsAlarmRepo = repoFactory.CreateGpsAlarm(alarmTime);
            // Only unvisited alarms qualify, and the newest Ptime wins. When none is found,
            // visited is false and ptime is an empty string.
            var gpsAlarm =
                gpsAlarmRepo.Query()
                    .Where(o => o.Classify == 25 && o.Macid == macid && o.Visited == false)
                    .OrderByDescending(o => o.Ptime)
                    .FirstOrDefault();
            // ptime adds timeZone hours to Ptime and is formatted with the current culture. For
            // example, 08:00 with timeZone 8 becomes 16:00.
            var dto = new GetCarLocationDto
            {
                success = true,
                lat = Lat,
                lon = Lon,
                visited = gpsAlarm != null ? gpsAlarm.Visited : false,
                ptime = gpsAlarm != null ? gpsAlarm.Ptime.AddHours(timeZone).ToString() : string.Empty
            };
            return dto;
        }

        /// <summary>
        /// 判断车辆位置
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="mapType"></param>
        /// <param name="language"></param>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public object GetCarLocationInfo(string macid, string mapType, string language, double timeZone)

        {
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsStatusBll = new GpsStatusBll();
            var gpsStatusModel = gpsStatusBll.LoadOrDefault(macid);
            var Lon = gpsStatusModel.Lon.HasValue ? gpsStatusModel.Lon.Value : 0.0;
            var Lat = gpsStatusModel.Lat.HasValue ? gpsStatusModel.Lat.Value : 0.0;
            var lonLatResult = Revision.LatLongToMars(Lon, Lat, mapType, language);
            Lon = lonLatResult.Longitude;
            Lat = lonLatResult.Latitude;
            // Unlike the first overload, success is the string "true" and no alarm is read.
            return new
            {
                success = "true",
                lat = Lat,
                lon = Lon
            };
        }
    }
}
