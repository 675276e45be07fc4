/*
 * Stores and serves circular electronic fences for devices and announces fence changes on the
 * event bus. Incoming centre points are converted with Revision.MarsToLatLong, using the caller's
 * map type and language, before they are stored. When fences are read, stored points are converted
 * back with LatLongToMars, so stored coordinates stay in one system while callers work in their
 * own map's coordinates. Each write commits through the repository factory's unit of work and then
 * publishes AddCircularFence or DeleteCircularFence, carrying the fence id and macid.
 */
using Raldatro.Framework.ToolKit.Event;
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.GpsBasicsBll.Events.Datas.TwoCharge;
using Raldatro.GpsModel.Enclosure;
using Raldatro.LocationService.Dtos.UserInfo;
using DefenceStatusEnum = Raldatro.GpsModel.Enclosure.DefenceStatusEnum;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 圆形围栏业务逻辑实现
    /// </summary>
    public class CircularFenceBll
    {

        /// <summary>
        /// 保存一个电子围栏
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool Save(CircularFenceDto data, string language)
        {
            var orkService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsCircularRepository = orkService.CreateGpsCircular();
            // The DTO's point is in the caller's map coordinates; only the converted latitude and
            // longitude are stored.
            PointD pointD = Revision.MarsToLatLong(data.Lng, data.Lat, data.MapType, language);
            GpsCircular model = new GpsCircular();
            model.UserId = data.UserId;
            model.MacId = data.MacId;
            model.FenceName = data.FenceName;
            model.Lat = pointD.Latitude;
            model.Lng = pointD.Longitude;
            model.Radius = data.Radius;
            model.Height = data.Height;
            // Status arrives as an int and is cast directly to DefenceStatusEnum.
            model.Status = (DefenceStatusEnum)data.Status;
            gpsCircularRepository.Insert(model);
            // success is true when the commit reports more than zero affected rows.
            bool success = orkService.GetUnitOfWork().Commit() > 0;
            // A fence saved as Disable is stored, but no add event is raised, so only fences in
            // other states are announced on save.
            if (success && model.Status != DefenceStatusEnum.Disable)
            {
                EventBus.Instance.Publish(new AddCircularFence { Id = model.Id, MacId = data.MacId });
            }
            return success;
        }

        /// <summary>
        /// 删除一个电子围栏
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool Delete(CircularFenceDto data)
        {
            var orkService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsCircularRepository = orkService.CreateGpsCircular();

            // The fence is found by id alone; the DTO's MacId is used only in the published delete
            // event.
            var model = gpsCircularRepository.Query().Where(o => o.Id == data.Id).FirstOrDefault();
            gpsCircularRepository.Delete(model);
            bool res = orkService.GetUnitOfWork().Commit() > 0;
            if (res)
            {
                EventBus.Instance.Publish(new DeleteCircularFence { Id = data.Id, MacId = data.MacId });
            }
            return res;
        }

        /// <summary>
        /// Updates a fence's name, centre, radius, height and status by id. It then publishes a
        /// delete event when the new status is Disable and an add event otherwise. The event is
        /// chosen from the status alone, and the returned flag is the commit result.
        /// </summary>
        public bool Modify(CircularFenceDto data, string language)
        {
            var orkService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsCircularRepository = orkService.CreateGpsCircular();

            PointD pointD = Revision.MarsToLatLong(data.Lng, data.Lat, data.MapType, language);
            // UserId and MacId are left unchanged; only the fields assigned below are overwritten.
            var model = gpsCircularRepository.Query().Where(o => o.Id == data.Id).FirstOrDefault();
            model.FenceName = data.FenceName;
            model.Lat = pointD.Latitude;
            model.Lng = pointD.Longitude;
            model.Radius = data.Radius;
            model.Height = data.Height;
            model.Status = (DefenceStatusEnum)data.Status;
            gpsCircularRepository.Update(model);
            bool success = orkService.GetUnitOfWork().Commit() > 0;
            if (model.Status == DefenceStatusEnum.Disable)
            {
                EventBus.Instance.Publish(new DeleteCircularFence { Id = data.Id, MacId = data.MacId });
            }
            else
            {
                EventBus.Instance.Publish(new AddCircularFence { Id = model.Id, MacId = data.MacId });
            }
            return success;
        }

        /// <summary>
        /// 根据设备的Mac获取所有电子围栏
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<CircularFenceDto> GetList(CircularFenceDto data, string language)
        {
            var orkService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsCircularRepository = orkService.CreateGpsCircular();

            // Every fence for the device is returned, whatever its status.
            var list = gpsCircularRepository.Query().Where(o => o.MacId == data.MacId).ToList();
            var circularFenceDtoList = new List<CircularFenceDto>();

            foreach (var item in list)
            {
                // Each stored point is converted into the requested map type, so the same fence
                // shows different coordinates for different map types.
                var pointD = Revision.LatLongToMars(item.Lng, item.Lat, data.MapType, language);
                var circularFenceDto = new CircularFenceDto();
                circularFenceDto.MacId = item.MacId;
                circularFenceDto.FenceName = item.FenceName;
                circularFenceDto.Height = item.Height;
                circularFenceDto.Id = item.Id;
                circularFenceDto.Lat = pointD.Latitude;
                circularFenceDto.Lng = pointD.Longitude;
                circularFenceDto.Radius = item.Radius;
                circularFenceDto.Status = (int)item.Status;
                circularFenceDtoList.Add(circularFenceDto);
            }
            return circularFenceDtoList;
        }

        /// <summary>
        /// 获取一个指定ID的电子围栏
        /// </summary>
        /// <param name="id"></param>
        /// <param name="mapType"></param>
        /// <returns></returns>
        public CircularFenceDto GetFence(Guid id, string mapType, string lang)
        {
            // Single-fence form of GetList's mapping: the fence is found by id and its centre is
            // converted to the given map type and language.
            var orkService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsCircularRepository = orkService.CreateGpsCircular();
            var dbsql = gpsCircularRepository.Query().Where(o => o.Id == id).FirstOrDefault();

            var pointD = Revision.LatLongToMars(dbsql.Lng, dbsql.Lat, mapType, lang);
            var circularFenceDto = new CircularFenceDto();
            circularFenceDto.MacId = dbsql.MacId;
            circularFenceDto.FenceName = dbsql.FenceName;
            circularFenceDto.Height = dbsql.Height;
            circularFenceDto.Id = dbsql.Id;
            circularFenceDto.Lat = pointD.Latitude;
            circularFenceDto.Lng = pointD.Longitude;
            circularFenceDto.Radius = dbsql.Radius;
            circularFenceDto.Status = (int)dbsql.Status;
            return circularFenceDto;
        }
    }
}
