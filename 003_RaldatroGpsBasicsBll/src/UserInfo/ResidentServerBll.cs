/*
 * Manages a device user's stored fences (ResidenceDataList) and offline timeout, both kept on the
 * GpsUserServerConfig found by the user's macid. Each write loads the config and changes it in
 * memory. It then passes the config to the repository's Update and commits the unit of work from
 * the same factory, reporting success when Commit returns more than 0. Incoming coordinates are
 * converted with Revision.MarsToLatLong before they are stored. Outgoing ones pass through
 * LatLongToMars for the map type the caller asks for.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.Exts.Base;
using Raldatro.GpsModel.States;
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 手表围栏
    /// </summary>
    public class ResidentServerBll
    {
        /// <summary>
        /// 添加围栏
        /// </summary>
        /// <param name="data"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public bool AddResident(AddResidentDto data, Guid userid, string language)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserServerConfigRepository = factory.CreateGpsUserServerConfig();
            GpsUserBll gpsUserLLBll = new GpsUserBll();
            var gpsUser = gpsUserLLBll.LoadById(userid);
            // LoadOrAdd creates the config when the device has none, so a first fence can be
            // added. The user must exist, since gpsUser is dereferenced without a check.
            GpsUserServerConfig config = new GpsUserServerConfigBll().LoadOrAdd(gpsUser.macid);
            var model = config.ResidenceDataList;
            // The caller's map type and language drive the conversion, and the converted latitude
            // and longitude are what get stored.
            var points = Revision.MarsToLatLong(data.Lon, data.Lat, data.MapType, language);
            ResidenceData residenceData = new ResidenceData();
            residenceData.ResidenceName = data.ResidenceName;
            residenceData.ResidenceType = data.ResidenceType;
            residenceData.Lat = points.Latitude;
            residenceData.Lon = points.Longitude;
            residenceData.Radius = data.Radius;
            residenceData.Remarks = data.Remarks;
            model.Add(residenceData);
            gpsUserServerConfigRepository.Update(config);
            return factory.GetUnitOfWork().Commit() > 0;
        }
        /// <summary>
        /// 围栏列表
        /// </summary>
        /// <param name="useridStr"></param>
        /// <param name="mapType"></param>
        /// <returns></returns>
        public object GetResidentList(string useridStr, string mapType, string language, ref int total)
        {
            // useridStr must be a valid Guid string, otherwise the Guid constructor throws.
            Guid useri = new Guid(useridStr);
            GpsUserBll gpsUserLLBll = new GpsUserBll();
            GpsUser gpsUser = gpsUserLLBll.LoadById(useri);
            // Reading uses LoadOrDefault. A null fence list is handled below, giving an empty list
            // and total 0.
            GpsUserServerConfig config = new GpsUserServerConfigBll().LoadOrDefault(gpsUser.macid);
            var model = config.ResidenceDataList;
            var result = new System.Collections.Generic.List<ResidentListDto>();
            if (model != null)
            {
                foreach (var item in model)
                {
                    // Each stored point is converted back into the requested map type before it is
                    // returned.
                    var points = Revision.LatLongToMars(item.Lon, item.Lat, mapType, language);
                    result.Add(new ResidentListDto()
                    {
                        Id = item.Id,
                        Lat = points.Latitude,
                        Lon = points.Longitude,
                        ResidenceName = item.ResidenceName,
                        ResidenceType = item.ResidenceType,
                        Radius = item.Radius,
                        Remarks = item.Remarks.TrimNull()
                    });
                }
            }
            // total is the number of stored fences, which equals the number of rows returned.
            total = model == null ? 0 : model.Count();
            // The list is returned wrapped in an ObjectResult, typed as object.
            ObjectResult<System.Collections.Generic.List<ResidentListDto>> a = new ObjectResult<System.Collections.Generic.List<ResidentListDto>>(result);
            return a;
        }
        /// <summary>
        /// 删除围栏
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteResident(Guid userid, Guid id)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserServerConfigRepository = factory.CreateGpsUserServerConfig();
            GpsUserBll gpsUserLLBll = new GpsUserBll();
            var gpsUser = gpsUserLLBll.LoadById(userid);
            GpsUserServerConfig config = new GpsUserServerConfigBll().LoadOrDefault(gpsUser.macid);
            var model = config.ResidenceDataList;
            // Only the first fence with the matching Id is removed. The break ends the loop right
            // after Remove, so enumeration does not continue over the changed collection. When no
            // Id matches, the config is still updated and committed.
            foreach (var r in model)
            {
                if (r.Id == id)
                {
                    model.Remove(r);
                    break;
                }
            }
            gpsUserServerConfigRepository.Update(config);
            return factory.GetUnitOfWork().Commit() > 0;
        }
        /// <summary>
        /// 获取离线超时时长
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public int GetTimeout(Guid userid)
        {
            GpsUser gpsUser = new GpsUserBll().LoadById(userid);
            GpsUserServerConfig config = new GpsUserServerConfigBll().LoadOrDefault(gpsUser.macid);
            // A stored 0 means unset and is reported as the default of 24.
            return config.TimeoutTime == 0 ? 24 : config.TimeoutTime;
        }
        /// <summary>
        /// 设置离线超时时长
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool SetTimeout(Guid userId, int time)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserServerConfigRepository = factory.CreateGpsUserServerConfig();
            GpsUserBll gpsUserLLBll = new GpsUserBll();
            var gpsUser = gpsUserLLBll.LoadById(userId);
            GpsUserServerConfig config = new GpsUserServerConfigBll().LoadOrDefault(gpsUser.macid);
            // The value is stored as given, so setting 0 later reads back as 24 through
            // GetTimeout.
            config.TimeoutTime = time;
            gpsUserServerConfigRepository.Update(config);
            return factory.GetUnitOfWork().Commit() > 0;
        }
    }
}
