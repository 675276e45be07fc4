/*
 * Reads a device's circular fence and speed limit and returns them as a GpsUserDefenceDto. The
 * stored center is converted for the requested map type and language through
 * Revision.LatLongToMars. The fence binding and the server config both come from LoadOrAdd calls
 * keyed by macid. When the binding names a division, GetRegionName turns its Guid into a readable
 * name, joining the province, city and district with hyphens, and caches it for thirty minutes.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;
using Raldatro.GpsModel.States;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.GpsUserDto;
using System;
using System.Linq;
using Raldatro.Framework.ToolKit.Cache;
using System.Web;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 获取gps用户自定义防区
    /// </summary>
    public class GetGpsUserDefenceBll
    {
        /// <summary>
        /// 获取gps用户自定义防区
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public GpsUserDefenceDto GetGpsUserDefence(string macid, string mapType, string language)
        {

            // Only an exact empty string returns null here; a null macid passes this check.
            if (macid == string.Empty)
            {
                return null;
            }
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            GpsEquipmentFenceBindingBll userBll = new GpsEquipmentFenceBindingBll();
            GpsEquipmentFenceBinding gpsUser = userBll.LoadOrAdd(macid);
            GpsUserServerConfigBll serverConfigBll = new GpsUserServerConfigBll();
            GpsUserServerConfig gpsUserServerConfig = serverConfigBll.LoadOrAdd(macid);
            // A missing Protection is filled with a new object on this in-memory config only;
            // nothing in this method saves it.
            if (gpsUserServerConfig.Protec == null)
            {
                gpsUserServerConfig.Protec = new Protection();
            }
            GpsUserDefenceDto dto = new GpsUserDefenceDto();
            double latitude = 0;
            double longitude = 0;

            // LatLongToMars takes longitude first, then latitude, and the returned point's
            // Latitude and Longitude are copied to the DTO.
            var result = Revision.LatLongToMars(gpsUser.Circle.Lng, gpsUser.Circle.Lat, mapType, language);
            latitude = result.Latitude;
            longitude = result.Longitude;
            dto.DefenceLat = latitude;
            dto.DefenceLon = longitude;
            dto.DefenceRad = gpsUser.Circle.Radius;
            // Status true maps to 1 and false to 0.
            dto.DefenceStatus = gpsUser.Circle.Status ? 1 : 0;
            dto.SpeedLimit = gpsUserServerConfig.SpeedLimit;
            // Only a non-empty division Guid yields an Id and a region name; otherwise both are
            // set to empty strings.
            if (gpsUser.Division != null && gpsUser.Division.Id != null && gpsUser.Division.Id != Guid.Empty)
            {
                dto.Id = gpsUser.Division.Id.ToString();
                dto.RegionName = GetRegionName(gpsUser.Division.Id);
            }
            else
            {
                dto.Id = "";
                dto.RegionName = "";
            }
            return dto;
        }

        public string GetRegionName(Guid id)
        {
            // The key combines this type's full name with the Guid, so each division is cached
            // separately for thirty minutes. A cached empty string is returned as it is.
            string key = string.Format("{0}:GetRegionName:{1}", GetType().FullName, id);
            CacheObjExpirePool cache = new CacheObjExpirePool();
            object cacheObj = cache.Get(key);
            if (cacheObj != null)
            {
                return cacheObj as string;
            }
            string result = "";
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsCityCenter = factory.CreateGpsCityCenter();
            var sort = gpsCityCenter.Load(id);
            // Province and community-village levels use the stored name alone. City becomes
            // Province-City and district becomes Province-City-District. Any other level leaves
            // the result empty, and that empty value is cached as well.
            switch (sort.Level)
            {
                case LevelEnum.Province:
                    result = sort.Name;
                    break;
                case LevelEnum.City:
                    result = GetCityName(sort.ProvinceCode, sort.Name);
                    break;
                case LevelEnum.District:
                    result = GetDistrictName(sort.CityCode, sort.ProvinceCode, sort.Name);
                    break;
                case LevelEnum.CommunityVillage:
                    result = sort.Name;
                    break;
            }

            cache.Set(key, result, new TimeSpan(0, 30, 0));
            return result;
        }

        private string GetDistrictName(string cityCode, string provinceCode, string districtName)
        {
            string result = districtName;
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsCityCenter = factory.CreateGpsCityCenter();
            // The district's city and province are found by code among records of the matching
            // level, taking the first match for each.
            var city = gpsCityCenter.Query().Where(c => c.Level == LevelEnum.City && cityCode == c.CityCode).FirstOrDefault();
            var province = gpsCityCenter.Query().Where(c => c.Level == LevelEnum.Province && provinceCode == c.ProvinceCode).FirstOrDefault();
            // For a province named A, a city B and a district C, the result is A-B-C.
            result = string.Format("{0}-{1}-{2}", province.Name, city.Name, districtName);
            return result;
        }

        private string GetCityName(string provinceCode, string cityName)
        {
            string result = cityName;
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsCityCenter = factory.CreateGpsCityCenter();
            // The first province record with the given code supplies the prefix, so a city named B
            // under province A yields A-B.
            var province = gpsCityCenter.Query().Where(c => c.Level == LevelEnum.Province && provinceCode == c.ProvinceCode).FirstOrDefault();
            result = string.Format("{0}-{1}", province.Name, cityName);
            return result;
        }
    }
}
