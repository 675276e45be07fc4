/*
 * Builds a time-ordered list of track points for one device over a time range, capped at pageSize
 * points. TimeWhere splits the range into windows, each naming a table and a start and end time,
 * and each table is queried in turn. Each point is converted by Revision.LatLongToMars for the
 * given mapType and option, and the running pageCount stops the walk once the cap is reached.
 */
using Raldatro.LocationService.Dtos.TracksDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using Raldatro.Framework.ToolKit.GpsRepair;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.GpsTracks
{
    public class GetGpsTracksInfoBll
    {
        public List<GpsTracksDtoInfo> GetGpsTracksInfo(string macid, string option, string mapType, System.DateTime statTime, System.DateTime endTime, int pageSize)
        {
            List<Raldatro.LocationService.Infrastructure.Data.TimeWhere> timeWheres = Raldatro.LocationService.Infrastructure.Data.TimeWhere.GetTimeWhere(statTime, endTime);
            List<GpsTracksDtoInfo> gpsTracksList = new List<GpsTracksDtoInfo>();
            int pageCount = 0;
            // Windows are visited in list order, so earlier tables fill the page first; the strict
            // > and < bounds drop points stamped exactly on a window's start or end.
            foreach (var item in timeWheres)
            {
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repository = repositoryFactory.CreateGpsTracks(item.TableName);
                // OrderBy comes before Take, so each table's points are sorted first and then
                // limited; pageSize minus pageCount bounds the total across tables.
                var gpsTracks = repository.Query().Where(c => c.Macid == macid && c.GpsTime > item.StartTime && c.GpsTime < item.EndTime).OrderBy(o => o.GpsTime).Take(pageSize - pageCount).ToList();
                pageCount += gpsTracks.Count();
                foreach (var dr in gpsTracks)
                {
                    var point = Revision.LatLongToMars(dr.Point.coordinates[0], dr.Point.coordinates[1], mapType, option);
                    GpsTracksDtoInfo gpsTrack = new GpsTracksDtoInfo();
                    gpsTrack.Lat = point.Latitude;
                    gpsTrack.Lon = point.Longitude;
                    gpsTrack.GpsTime = dr.GpsTime.GetTime();
                    gpsTrack.Speed = dr.Speed;
                    gpsTrack.Dir = dr.Dir;
                    gpsTracksList.Add(gpsTrack);
                }
                // With pageSize 100 and 60 points from the first table, the second table is asked
                // for at most 40, and reaching 100 ends the loop. A pageSize of zero or less gives
                // an empty list, because Take returns nothing and the check breaks at once.
                if (pageCount >= pageSize)
                    break;
            }
            return gpsTracksList;
        }
    }
}
