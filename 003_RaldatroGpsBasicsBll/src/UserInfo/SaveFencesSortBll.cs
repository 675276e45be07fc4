/*
 * Converts each coordinate pair of a flat array with Revision.MarsToLatLong for the map type and
 * language and writes the results back into the array. It also tracks their bounding box, then
 * updates the fence named by dto.fenceid or inserts one owned by dto.sortid. The method returns
 * the fence id only when the commit affected rows, and Guid.Empty otherwise.
 */
using Raldatro.Framework.Http;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.GpsModel.Enclosure;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;
using System.Web;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class SaveFencesSortBll
    {
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="language"></param>
        /// <param name="ParamAryStr"></param>
        /// <returns></returns>
        public Guid SaveFencesSort(SaveFencesSortDto dto, string language, string[] ParamAryStr)
        {
            var reposi = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            // The sentinels lie outside valid coordinates so the first point replaces them; an
            // empty array leaves max -181 and min 181 on the fence.
            double maxLon = -181;
            double minLon = 181;
            double maxLat = -181;
            double minLat = 181;
            double reLon = 0;
            double reLat = 0;

            GpsEnclosure gpsEnc;
            // Values are taken in pairs, so an odd length throws IndexOutOfRangeException, and
            // double.Parse throws on non-numeric text.
            for (int i = 0; i < ParamAryStr.Length; i += 2)
            {
                PointD pd = Revision.MarsToLatLong(double.Parse(ParamAryStr[i]), double.Parse(ParamAryStr[i + 1]), dto.mapType, language);
                reLon = pd.Longitude;
                reLat = pd.Latitude;
                // The caller's array is overwritten with seven-decimal text, e.g. 113.12345678
                // becomes "113.1234568", with Longitude at the even index.
                ParamAryStr[i] = pd.Longitude.ToString("f7");
                ParamAryStr[i + 1] = pd.Latitude.ToString("f7");
                // Points (10,20) and (12,18) give MinLon 10, MaxLon 12, MinLat 18, MaxLat 20.
                maxLon = Math.Max(reLon, maxLon);
                minLon = Math.Min(reLon, minLon);
                maxLat = Math.Max(reLat, maxLat);
                minLat = Math.Min(reLat, minLat);
            }
            var iRepository = reposi.CreateGpsEnclosure();
            // Only the insert path sets UserId and Addtime, so an edit keeps the stored owner and
            // creation time.
            if (dto.fenceid != null && dto.fenceid != Guid.Empty)
            {
                gpsEnc = iRepository.Load(dto.fenceid.Value);
                gpsEnc.FenceName = dto.fenceName;
                gpsEnc.DefenceStatus = (Raldatro.GpsModel.Enclosure.DefenceStatusEnum)dto.fenceStatus;
                gpsEnc.DeType = dto.fenceType;
                gpsEnc.PolygonParam = string.Join(",", ParamAryStr);
                gpsEnc.MaxLat = maxLat;
                gpsEnc.MaxLon = maxLon;
                gpsEnc.MinLat = minLat;
                gpsEnc.MinLon = minLon;
                iRepository.Update(gpsEnc);
            }
            else
            {
                gpsEnc = new GpsEnclosure();
                gpsEnc.UserId = dto.sortid;
                gpsEnc.FenceName = dto.fenceName;
                gpsEnc.DefenceStatus = (Raldatro.GpsModel.Enclosure.DefenceStatusEnum)dto.fenceStatus;
                gpsEnc.DeType = dto.fenceType;
                gpsEnc.PolygonParam = string.Join(",", ParamAryStr);
                gpsEnc.MaxLat = maxLat;
                gpsEnc.MaxLon = maxLon;
                gpsEnc.MinLat = minLat;
                gpsEnc.MinLon = minLon;
                gpsEnc.Addtime = DateTime.UtcNow;
                iRepository.Insert(gpsEnc);
            }
            int count = reposi.GetUnitOfWork().Commit();
            // dto.fenceid is set even when the commit changed nothing, so the caller's dto carries
            // the id either way.
            dto.fenceid = gpsEnc.Id;

            if (count > 0)
            {
                return dto.fenceid.Value;
            }
            else
            {
                return Guid.Empty;
            }
        }
    }
}
