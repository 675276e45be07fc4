/*
 * Finds franchisees of the requested types near a point and maps them to DTOs for the client's map
 * type. The scheme and host of the current HttpContext request form the base of each picture URL.
 * The requested types are parsed to integers and used as the filter of a spherical GeoNear query
 * on the Mongo repository. Hit coordinates are converted back with Revision.LatLongToMars, using
 * the same mapType and language as the input conversion.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.Franchisee;
using Raldatro.GpsModel.Responses;
using Raldatro.Framework.Repositories;
using Raldatro.Framework.ToolKit;
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.FranchiseeDtos;
using Raldatro.LocationService.Infrastructure;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Raldatro.GpsBasicsBll.Franchisee
{
    public class GetFranchiseeBll
    {
        public List<GetFranchiseeDto> GetFranchisee(string[] franciseeTypes, string mapType, string language, double lat, double lon, ref string errorInfo, string mds, double range)
        {
            HttpContext request = HttpContext.Current;
            string showpicurl = string.Format("{0}://{1}", request.Request.Url.Scheme, request.Request.Url.Host);
            try
            {
                IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repositoryfranchisee = repositoryFactory.CreateFranchisee() as Framework.Repositories.MongoRepository<Raldatro.GpsModel.Franchisee.Franchisee, Guid>;
                List<int> franciseeTypeList = new List<int>();
                for (int i = 0; i < franciseeTypes.Length; i++)
                {
                    // int.Parse throws on a non-numeric type; the catch below logs it and returns
                    // null with the message in errorInfo.
                    franciseeTypeList.Add(int.Parse(franciseeTypes[i]));
                }
                var query = new QueryBuilder<Raldatro.GpsModel.Franchisee.Franchisee>().Where(c => franciseeTypeList.Contains((int)c.FranchiseeType));
                Raldatro.Framework.ToolKit.GpsRepair.PointD pointBD = Revision.MarsToLatLong(lon, lat, mapType, language);
                // MaxDistance divides range by the 6378137 m radius to get radians, so range 5000
                // gives about 0.000784; DistanceMultiplier turns result distances back into
                // metres. At most 100 hits are returned.
                var args = new GeoNearArgs() { Near = new XYPoint(pointBD.Longitude, pointBD.Latitude), Limit = 100, MaxDistance = (range) / 6378137, Spherical = true, DistanceMultiplier = 6378137, Query = query };
                GeoNearResult<Raldatro.GpsModel.Franchisee.Franchisee> data = null;
                repositoryfranchisee.DoNow(client => data = client.GeoNear(args));
                List<GetFranchiseeDto> franchiseelist = new List<GetFranchiseeDto>();
                // With no hits an empty list is returned, so callers can tell no results (empty)
                // from a failure (null).
                if (data.Hits.ToList().Count > 0)
                {
                    foreach (var item in data.Hits.ToList())
                    {
                        GetFranchiseeDto dto = new GetFranchiseeDto();
                        dto.FranchiseeName = item.Document.FranchiseeNmae;
                        dto.FranchiseeType = (int)item.Document.FranchiseeType;

                        Raldatro.Framework.ToolKit.GpsRepair.PointD pointD = Revision.LatLongToMars(item.Document.Point.coordinates[0], item.Document.Point.coordinates[1], mapType, language);
                        dto.Lon = pointD.Longitude;
                        dto.Lat = pointD.Latitude;
                        dto.LinkNumber = item.Document.LinkNumber;
                        // The picture link points at the DownloadPic method of
                        // GetDateServices.asmx on the current host, passing the stored file name
                        // and the caller's mds value.
                        dto.FacadePic = showpicurl + "/GetDateServices.asmx/GetDate?method=DownloadPic&fileName=" + item.Document.FacadePic + "&mds=" + mds;
                        dto.FranchiseeAddr = string.IsNullOrEmpty(item.Document.FranchiseeAddr) ? "" : item.Document.FranchiseeAddr;
                        franchiseelist.Add(dto);
                    }
                }
                return franchiseelist;
            }
            catch (Exception ex)
            {
                Raldatro.Framework.Log.Logger.Error(ex.Message, ex);
                errorInfo = ex.Message;
                return null;
            }

        }
    }
}
