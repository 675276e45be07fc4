/*
 * Returns every fence owned by the given group id, with its polygon and bounding corners converted
 * by Revision.LatLongToMars for the requested map type and language.
 */
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GetFenceDataAllBll
    {
        public List<GetFenceDataDto> GetFenceDataAll(Guid sortid, string mapType, int option,string language)
        {

            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsEnclosure = repositoryFactory.CreateGpsEnclosure();
            var gpsEnclousure = gpsEnclosure.Query().Where(o => o.UserId == sortid).ToList();//查询集团下所有围栏

            List<GetFenceDataDto> result = new List<GetFenceDataDto>();
            foreach (GpsEnclosure enc in gpsEnclousure)
            {
                {

                    // PolygonParam is a flat comma list read as longitude,latitude pairs, the same
                    // order passed for the corners below, and each converted pair is written back
                    // in that order. An odd element count makes str[i + 1] go out of range, and
                    // double.Parse uses the current culture.
                    string[] str = enc.PolygonParam.Split(',');
                    for (int i = 0; i < str.Length; i += 2)
                    {
                        PointD corType = Revision.LatLongToMars(double.Parse(str[i]), double.Parse(str[i + 1]), mapType,language);
                        str[i] = corType.Longitude.ToString();
                        str[i + 1] = corType.Latitude.ToString();
                    }

                    // The corners are built as "latitude,longitude" strings, the reverse of the
                    // pair order in param.
                    PointD neLatLon = Revision.LatLongToMars(enc.MaxLon, enc.MaxLat, mapType,language);
                    PointD swLatLon = Revision.LatLongToMars(enc.MinLon, enc.MinLat, mapType,language);



                    GetFenceDataDto newenc = new GetFenceDataDto();
                    newenc.id = enc.Id;
                    newenc.fenceName = enc.FenceName;
                    newenc.fenceType = enc.DeType;
                    newenc.param = string.Join(",", str);
                    newenc.deType = enc.DeType;//围栏颜色
                    // DefenceStatus is cast straight to the DTO enum, so their numeric values must
                    // line up.
                    newenc.defenceStatus = (Raldatro.LocationService.Dtos.UserInfo.FenceTypeEnum)enc.DefenceStatus; //报警策略
                    newenc.NorthEast = neLatLon.Latitude + "," + neLatLon.Longitude;//渲染视野的东北方向点
                    newenc.SouthWest = swLatLon.Latitude + "," + swLatLon.Longitude; //渲染视野的西南方向点
                    result.Add(newenc);
                }

            }
            return result;
        }
    }
}
