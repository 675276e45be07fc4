/*
 * Converts stored fences for map display. GetFenceData takes a comma-separated list of fence ids
 * and returns each enclosure's polygon and bounding corners converted by Revision.LatLongToMars
 * for the requested map type and language. GetMacidBingFenc finds the fences bound to one device
 * and returns each one's points as RoutePoint objects, with its name and alarm type.
 */
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;
using Raldatro.GpsModel.Route;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GetFenceDataBll
    {
        public List<GetFenceDataDto> GetFenceData(string fence, string mapType, int option, string language)
        {
            var result = new List<GetFenceDataDto>();
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsEnclosure = repositoryFactory.CreateGpsEnclosure();
            // Every element must parse as a Guid: an empty input or a trailing comma produces an
            // empty element, and Guid.Parse throws FormatException on it, aborting the call.
            string[] arrFences = fence.Split(',');
            List<Guid> listFence = new List<Guid>();
            foreach (string f in arrFences)
            {

                listFence.Add(Guid.Parse(f));
            }
        
            // All requested enclosures are loaded in one call from the parsed id array.
            var gpsEnclousure = gpsEnclosure.Load(listFence.ToArray());

            foreach (GpsEnclosure enc in gpsEnclousure)
            {
                {

                    // Pairs are read as longitude,latitude, the same order used for the
                    // MaxLon/MaxLat corner below, and written back as Longitude then Latitude, so
                    // param keeps the stored order. An odd number of values makes str[i + 1] go
                    // out of range.
                    string[] str = enc.PolygonParam.Split(',');
                    for (int i = 0; i < str.Length; i += 2)
                    {
                        PointD corType = Revision.LatLongToMars(double.Parse(str[i]), double.Parse(str[i + 1]), mapType, language);
                        str[i] = corType.Longitude.ToString();
                        str[i + 1] = corType.Latitude.ToString();
                    }


                    PointD neLatLon = Revision.LatLongToMars(enc.MaxLon, enc.MaxLat, mapType,language);
                    PointD swLatLon = Revision.LatLongToMars(enc.MinLon, enc.MinLat, mapType, language);



                    GetFenceDataDto newenc = new GetFenceDataDto();
                    newenc.id = enc.Id;
                    newenc.fenceName = enc.FenceName;
                    newenc.fenceType = enc.DeType;
                    newenc.param = string.Join(",", str);
                    newenc.deType = enc.DeType;//围栏颜色
                    newenc.defenceStatus = (Raldatro.LocationService.Dtos.UserInfo.FenceTypeEnum)enc.DefenceStatus; //报警策略
                    // NorthEast and SouthWest are "latitude,longitude" strings, the reverse of the
                    // pair order in param.
                    newenc.NorthEast = neLatLon.Latitude + "," + neLatLon.Longitude;//渲染视野的东北方向点
                    newenc.SouthWest = swLatLon.Latitude + "," + swLatLon.Longitude; //渲染视野的西南方向点
                    result.Add(newenc);
                }
            }
        
            return result;

        }
        /// <summary>
        /// Returns the device's fences as point lists; a device with no binding, or a binding with
        /// no fences, gets an empty list.
        /// </summary>
        public List<GetMacidBingFencDto> GetMacidBingFenc(String macid, String mapType)
        {
            var binding = new GpsEquipmentFenceBindingBll().LoadOrDefault(macid);
            var fencAry = binding == null ? null : binding.Polygons;
            var res = new List<GetMacidBingFencDto>();
            if (fencAry == null || fencAry.Count == 0)
                return res;
               var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsEnclosure = repositoryFactory.CreateGpsEnclosure();
            // Only enclosures whose Id is in the binding's Polygons are fetched, in a single
            // query.
            List<GpsEnclosure> gpsEnclosureAry = gpsEnclosure.Query().Where(row => fencAry.Contains(row.Id)).ToList();
            foreach (var row in gpsEnclosureAry)
            {
                
                var pointList = new List<RoutePoint>();
                var ps = row.PolygonParam.Split(',');
                for (var i = 0; i < ps.Length; i += 2)
                {
                    // Each pair becomes one RoutePoint with Lat and Lon set by name; this call
                    // passes an empty string as the language instead of a caller value.
                    var p = Revision.LatLongToMars(Double.Parse(ps[i]), Double.Parse(ps[i + 1]), mapType,"");
                    pointList.Add(new RoutePoint { Lat = p.Latitude, Lon = p.Longitude });
                
                }
                // Types carries the numeric DefenceStatus, not DeType.
                res.Add(new GetMacidBingFencDto { Id = row.Id, Name = row.FenceName, Types = (int)row.DefenceStatus, Points = pointList });
            }
            return res;
        }
    }
}
