/*
 * Finds a service provider near a given point. Every user-sort row is loaded with its stored
 * coordinates, and rows with zero latitude are skipped. The rest are converted for the requested
 * map type and measured against the query point. One result DTO is filled from any row closer than
 * the configured RANGE. Because that DTO is overwritten on each match, the last in-range row in
 * query order is what gets returned.
 */
using System;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Log;
using RaldatroKit.Lib.GPS;
using Raldatro.Framework.ToolKit;
using Raldatro.XMLSystem;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 搜索周边服务商
    /// </summary>
    public class ServiceProvidersBll
    {
        public ServiceProvidersDto ServiceProviders(ServiceProvidersParameterDto dto, string language)
        {

            var rp = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            // This read sits outside the try block, so a failure here reaches the caller instead
            // of being logged.
            var range = Convert.ToDouble(XMLAPI.confings("RANGE"));
            ServiceProvidersDto pv = new ServiceProvidersDto();
            try
            {
                IRepository<GpsUserSort, Guid> iGpsUserRepository = rp.CreateGpsUserSort();
                // Null coordinates become 0 so the zero-latitude check below drops them. Trade and
                // email stay empty, and the machine counts start at 0.
                var query = iGpsUserRepository.Query().Select(row => new { id = row.Id, deptname = row.deptname, tel = row.tel, contact = row.contact, trade = "", addr = row.addr, email = "", lat = row.userLat ?? 0, lng = row.userLng ?? 0, totalMacCount = 0, onlinemac = 0, offlinemac = 0 });
                var gpsUserSort = query.ToList();
                double mylat = 0;
                double mylng = 0;
                double distance = 0;
                GpsUserSortBll gst = new GpsUserSortBll();
                foreach (var dr in gpsUserSort)
                {
                    mylat = dr.lat;
                    mylng = dr.lng;
                    // Only latitude is checked, so a row with latitude set and longitude 0 is
                    // still measured.
                    if (mylat == 0)
                    {
                        continue;
                    }
                    // The stored point is converted using the caller's mapType, so both points are
                    // compared in the same map system.
                    var p = Revision.LatLongToMars(mylng, mylat, dto.mapType,language);
                    mylng = p.Longitude;
                    mylat = p.Latitude;
                    distance = LatLonLib.GetDistance(mylat, mylng, dto.lat, dto.lng); //获取距离
                    var zs = gst.GetUserSortCount(dr.id);
                    // The comparison is strict: with RANGE 5, a distance of exactly 5 does not
                    // match.
                    if (distance < range)
                    {
                        pv.id = dr.id;
                        pv.deptname = dr.deptname;
                        pv.tel = dr.tel;
                        pv.contact = dr.contact;
                        pv.lat = mylat;
                        pv.trade = dr.trade;
                        pv.addr = dr.addr;
                        pv.email = dr.email;
                        // Only the total machine count is copied from the per-user counts; the
                        // online and offline counts are not set here.
                        pv.totalMacCount = (int)zs.totalMacCount;
                        pv.lng = mylng;
                        pv.distance = distance;
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
            // If nothing matched, or an exception came before a match, the DTO keeps its default
            // values.
            return pv;
        }
    }
}
