/*
 * Stores a device's circular fence given in map coordinates. The center is converted back with
 * Revision.MarsToLatLong, written with the radius and on/off status to the fence binding, and
 * saved through the factory's unit of work. Returns true only when the commit reports at least one
 * changed row.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;
using Raldatro.GpsModel.States;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 设置gps用户自定义防区
    /// </summary>
    public class SetGpsUserDefenceBll
    {
        /// <summary>
        /// 设置gps用户自定义防区
        /// </summary>
        /// <param name="macid"></param>
        ///<param name="defenceLat"></param>
        ///<param name="defenceLon"></param>
        ///<param name="defenceRad"></param>
        ///<param name="defenceStatus"></param>
        /// <returns></returns>
        public bool SetGpsUserDefence(string macid, double defenceLat, double defenceLon, double defenceRad, int defenceStatus, string language, string mapType)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserFenceBindingRepository = factory.CreateGpsEquipmentFenceBinding();
            GpsEquipmentFenceBindingBll userBll = new GpsEquipmentFenceBindingBll();
            var gpsUser = userBll.LoadOrAdd(macid);
            // MarsToLatLong takes longitude first, then latitude, in the same order as
            // LatLongToMars on the read side.
            var result = Revision.MarsToLatLong(defenceLon, defenceLat, mapType, language);
            gpsUser.Circle.Lat = result.Latitude;
            gpsUser.Circle.Lng = result.Longitude;
            gpsUser.Circle.Radius = defenceRad;
            // Only defenceStatus 1 turns the fence on; 0, 2 or any other value turns it off.
            gpsUser.Circle.Status = defenceStatus == 1 ? true : false;
            gpsUserFenceBindingRepository.Update(gpsUser);
            if (factory.GetUnitOfWork().Commit() > 0)
            {
                return true;
            }
            return false;
        }
    }
}
