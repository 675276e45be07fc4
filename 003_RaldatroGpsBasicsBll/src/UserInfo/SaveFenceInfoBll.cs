/*
 * Saves a circular fence for one device: SaveFence splits the shape string and passes the parts to
 * saveCircleFenceInfo, which converts the centre for the given map type and language, loads the
 * device user by Guid to get its macid, and writes the circle onto that macid's equipment fence
 * binding.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel.Enclosure;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Web;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class SaveFenceInfoBll
    {
        /// <summary>
        /// 保存围栏信息
        /// </summary>
        /// <param name="user_id">设备id</param>
        /// <param name="mapType">地图类型</param>
        /// <param name="shape">有半径（先经度，后纬度，再半径， 113.40051912,23.177302,500）</param>
        /// <param name="id">排序id（树结构id）</param>
        /// <returns></returns>
        public bool SaveFence(string user_id, string mapType, string shape, Guid id, string language)
        {
            double lat = 0;
            double lng = 0;
            // shapes[0] is longitude, shapes[1] latitude and shapes[2] radius; fewer than three
            // parts throws IndexOutOfRangeException, and double.Parse uses the current culture's
            // number format.
            string[] shapes = shape.Split(',');
            FenceInfoManage fenceInfoMg = new FenceInfoManage();
            lat = double.Parse(shapes[1]);
            lng = double.Parse(shapes[0]);
            // Latitude is passed before longitude here, the reverse of the order in the shape
            // string.
            bool flag = saveCircleFenceInfo(lat, lng, double.Parse(shapes[2]), new Guid(user_id), mapType, language);
            return flag;
        }


        private bool saveCircleFenceInfo(double lat, double lng, double radius, Guid user_id, string mapType, string language)
        {
            var rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var ru = rep.CreateGpsUser();
            var reb = rep.CreateGpsEquipmentFenceBinding();
            // MarsToLatLong takes longitude first; its result replaces both inputs before anything
            // is stored.
            Framework.ToolKit.GpsRepair.PointD model = Revision.MarsToLatLong(lng, lat, mapType, language);
            lng = model.Longitude;
            lat = model.Latitude;
            var gpsUser = ru.Load(user_id);
            var egbBll = new GpsBasicsBll.Enclosure.GpsEquipmentFenceBindingBll();
            // LoadOrAdd supplies the binding record for the macid; its single Circle is
            // overwritten and switched on, so a new save replaces the device's previous circle.
            var fenceModels = egbBll.LoadOrAdd(gpsUser.macid);
            fenceModels.Circle.Lat = lat;
            fenceModels.Circle.Lng = lng;
            fenceModels.Circle.Radius = radius;
            fenceModels.Circle.Status = true;
            reb.Update(fenceModels);
            // True only when the commit affects at least one row.
            return rep.GetUnitOfWork().Commit() > 0 ? true : false;
        }
    }
}
