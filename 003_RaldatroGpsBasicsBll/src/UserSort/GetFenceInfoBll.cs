/*
 * Returns the circular geofence bound to a user's device as a one-item list. The user is loaded by
 * id to get the macid and remark, and the fence binding is then loaded by that macid. The circle
 * centre is converted with Revision.LatLongToMars for the requested map type and language, then
 * packed with the radius into one text parameter.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Repositories;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel.Enclosure;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GetFenceInfoBll
    {
        public List<LocationService.Dtos.UserSort.GetFenceInfoBllDot> GetFenceList(string user_id, string mapType, string language)
        {
            // new Guid throws FormatException when user_id is not a valid Guid string.
            List<LocationService.Dtos.UserSort.GetFenceInfoBllDot> list = getuserByIDFenceInfo(new Guid(user_id), mapType,language);
            return list;
        }

        public List<LocationService.Dtos.UserSort.GetFenceInfoBllDot> getuserByIDFenceInfo(Guid user_id, string mapType, string language)
        {
            var RepostiryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var circularRepository = RepostiryFactory.CreateGpsCircular();

            GpsUserBll ubll = new GpsUserBll();
            var mac = ubll.LoadById(user_id);
            GpsEquipmentFenceBindingBll bindingbll = new GpsEquipmentFenceBindingBll();
            GpsEquipmentFenceBinding model = bindingbll.LoadOrDefault(mac.macid);
            // Gathers the circle's centre, radius and status together with the user's remark for
            // use below.
            var tmp = new
            {
                lat = model.Circle.Lat,
                lon = model.Circle.Lng,
                Rad = model.Circle.Radius,
                state = model.Circle.Status,
                remark = mac.remark
            };
            double lat = 0.0;
            double lon = 0.0;
            List<LocationService.Dtos.UserSort.GetFenceInfoBllDot> retList = new List<LocationService.Dtos.UserSort.GetFenceInfoBllDot>();
            // LatLongToMars takes longitude first, then latitude.
            var mars = Revision.LatLongToMars(tmp.lon, tmp.lat, mapType, language);
            //火星
            lon = mars.Longitude;
            lat = mars.Latitude;

            // ID and user_id both carry the user id. Shape type "2" is sent with alarm type "0".
            // shape_param is latitude, longitude and radius joined by commas, so a converted
            // centre of 22.51, 114.05 with radius 300 gives "22.51,114.05,300".
            retList.Add(new LocationService.Dtos.UserSort.GetFenceInfoBllDot()
            {
                ID = user_id,
                user_id = user_id,
                shape_type = Convert.ToString(2),
                shape_param = lat.ToString() + "," + lon.ToString() + "," + tmp.Rad.ToString(),
                alarm_type = Convert.ToString(0),
                remark = tmp.remark,
                validate_flag =  tmp.state,
                create_time = "",
                phone_num = ""
            });


            return retList;
        }

    }
}
