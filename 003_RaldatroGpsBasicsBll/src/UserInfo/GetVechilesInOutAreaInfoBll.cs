/*
 * Lists the enclosure enter and exit records of the chosen vehicles between two times, ordered by
 * record time. The vehicle set is chosen the same way as the recent-vehicle query. Each record is
 * labelled with the vehicle's plate number and the category name of its enclosure, looked up
 * through DeTypeDic.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GetVechilesInOutAreaInfoBll
    {
        /// <summary>
        /// This maps enclosure DeType codes 0 to 11 to display category names. Codes outside this
        /// table make GetInOutArea drop the record.
        /// </summary>
        private static Dictionary<int, string> DeTypeDic = new Dictionary<int, string>() {
            { 0, "所有分类" },
            { 1, "仓库" },
            { 2, "公司企业" },
            { 3, "工厂" },
            { 4, "口岸" },
            { 5, "收费站" },
            { 6, "码头" },
            { 7, "物流园" },
            { 8, "跟踪点" },
            { 9, "网点" },
            { 10, "其他" },
            { 11, "未知" }
        };
        public List<GetVechilesInOutAreaInfoDto> GetInOutAreaInfo(string[] vehicles, DateTime btime, DateTime etime, Guid id)
        {
            var bllGpsUser = new GpsUserBll();
            var userInfoDic = new Dictionary<string, GpsModel.GpsUser>();
            // A first element of "-1" means all vehicles of the sort given by id. The array must
            // not be empty.
            if (vehicles[0] == "-1")
            {
                userInfoDic = bllGpsUser.LoadByUserSort(id);
            }
            else
            {
                userInfoDic = bllGpsUser.LoadByPlatenumber(vehicles);
            }
            return GetInOutArea(btime, etime, userInfoDic);
        }

        private List<GetVechilesInOutAreaInfoDto> GetInOutArea(DateTime btime, DateTime etime, Dictionary<string, GpsModel.GpsUser> userInfoDic)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repoGpsEnclosureRecord = factory.CreateGpsEnclosureRecord();
            var repoGpsEnclosure = factory.CreateGpsEnclosure();
            var list = new List<GetVechilesInOutAreaInfoDto>();
            // Both time bounds are exclusive, so a record exactly at btime or etime is not
            // returned.
            var match = repoGpsEnclosureRecord.Query().Where(c => userInfoDic.Keys.Contains(c.Macid) && c.Addtime > btime && c.Addtime < etime).OrderBy(c => c.Addtime).ToList();
            foreach (var item in match)
            {
                // EnclosureId must be a GUID string, or the Guid constructor throws
                // FormatException.
                var gpsEnclo = repoGpsEnclosure.Load(new Guid(item.EnclosureId));
                var catepory = "未知";
                // A record whose enclosure no longer loads keeps the "未知" category. A loaded
                // enclosure with an unlisted DeType, such as 12, causes the record to be skipped.
                if (gpsEnclo != null)
                {
                    if (!DeTypeDic.TryGetValue(gpsEnclo.DeType, out catepory))
                    {
                        catepory = "未知";
                        continue;
                    }
                }
                var data = new GetVechilesInOutAreaInfoDto();
                GpsUser user = new GpsModel.GpsUser();
                // Records were filtered to the dictionary's keys, so the macid is expected to be
                // found here.
                userInfoDic.TryGetValue(item.Macid, out user);
                data.Vehicle = user.platenumber;
                // The record time is shifted by +8 hours and formatted to the second.
                data.GPSTime = item.Addtime.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss");
                data.Lon = item.Lon.ToString();
                data.Lat = item.Lat.ToString();
                data.CustomArea = item.EnclosureName;
                // A State of 0 is reported as PassType "2", and every other state as "1".
                data.PassType = item.State == 0 ? "2" : "1";
                data.CategoryName = catepory;
                data.AreaID = item.EnclosureId;
                data.AreaCode = "";
                data.Odometer = "";
                list.Add(data);
            }
            return list;
        }
    }
}
