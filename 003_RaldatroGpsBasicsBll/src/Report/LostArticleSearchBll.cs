/*
 * Finds which tracked devices were recorded near every one of a set of map points within a time
 * range, and builds export rows for chosen devices. Search converts each point to a 3x3 block of
 * geohash cells and gathers device ids per point. When endTime is close to the current hour, it
 * reads recent entries through GetRedis. It always reads daily history stores through GetMongo. It
 * then keeps only ids found at every point and filters the matching users by sort ownership for
 * the caller. GetList separately joins users, live status, equipment and server config into
 * numbered spreadsheet rows.
 */
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.GpsBasicsBll.Optimization.Reports;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.GpsModel.Tracks;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using Raldatro.LocationService.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Report {

    /// <summary>
    /// Holds no fields, so every call builds its own repositories and helper objects.
    /// </summary>
    public class LostArticleSearchBll {

        #region GeoHash 纠偏查寻
        /// <summary>
        /// 获取附近geohash 集合
        /// </summary>
        /// <param name="lat">lat(南北)</param>
        /// <param name="lon">lon(东西)</param>  
        /// <param name="length">geohash 长度</param>
        /// <returns></returns>
        public static List<string> GetStrHashList(double lat, double lon, int length) {
            // The result always has nine entries: the centre cell, then west and east, then the
            // north and south neighbours of each of those three, forming a 3x3 block around the
            // point.
            List<string> hashlistone = new List<string>();
            string hashone = Geohash.Encode(lat, lon, length);
            hashlistone.Add(hashone);
            //计算  西 的hash地址  lon   东西
            string hashtwo = Geohash.CalculateAdjacent(hashone, Geohash.Direction.West);
            hashlistone.Add(hashtwo);
            //计算  东 的hash地址  lon   东西
            string hashthree = Geohash.CalculateAdjacent(hashone, Geohash.Direction.East);
            hashlistone.Add(hashthree);
            // North and south cells are collected in a separate list because adding them to
            // hashlistone inside the foreach would modify the list being enumerated and throw.
            List<string> hashListFour = new List<string>();
            foreach (var item in hashlistone) {
                //计算 北 的hash地址，lat  南北
                hashListFour.Add(Geohash.CalculateAdjacent(item, Geohash.Direction.North));
                //计算 南 的hash地址，lat  南北
                hashListFour.Add(Geohash.CalculateAdjacent(item, Geohash.Direction.South));
            }
            hashlistone.AddRange(hashListFour);
            return hashlistone;
        }
        #endregion

        /// <summary>
        /// Each position string is read as "lat,lon", with element 0 as latitude and element 1 as
        /// longitude. The returned users are those whose macid appears near all positions and whose
        /// sort passes IsOwnOrParentId for userId.
        /// </summary>
        public List<LostArticleSearchDto> Search(Guid userId, string[] position, DateTime statTime, DateTime endTime, string mapType) {

            List<LostArticleSearchDto> data = new List<LostArticleSearchDto>();
            EquipmentKey key = new EquipmentKey();

            // dataDic and posDic share the same integer key, which is the position's order in the
            // input array, so a point's geohash cells and its collected device ids can be matched
            // up.
            Dictionary<int, HashSet<string>> dataDic = new Dictionary<int, HashSet<string>>();
            Dictionary<int, List<string>> posDic = new Dictionary<int, List<string>>();
            int index = 0;
            #region 纠偏
            foreach (string item in position) {
                string[] sitionArr = item.Split(',');
                double lon = double.Parse(sitionArr[1]);
                double lat = double.Parse(sitionArr[0]);
                //火星逆坐标转正常逆坐标
                PointD position2 = Revision.MarsToLatLong(lat, lon, mapType, "");
                posDic.Add(index, GetStrHashList(position2.Latitude, position2.Longitude, 7));
                dataDic.Add(index, new HashSet<string>());//初始化集合
                index++;
            }
            #endregion

            #region GPS 丢失文章数据查询
            //实时查询数据条件

            DateTime dt = key.GetTimeHH(DateTime.UtcNow);
            DateTime dt2 = key.GetTimeHH(endTime);
            // Real-time data is queried only when the hour of endTime is at most one hour before
            // the current UTC hour, as both are returned by GetTimeHH. For example, 10:00 against
            // 09:00 gives 1 and is queried, while 08:00 gives 2 and is skipped. A future endTime
            // gives a negative difference and is also queried.
            if (dt.Subtract(dt2).TotalHours <= 1) {
                foreach (var pos in posDic) {

                    //获取所有
                    List<string> keys = new List<string>();
                    foreach (var item in pos.Value) {
                        keys.AddRange(key.GetCacheKey(item, statTime, endTime));
                    }
                    // The cache keys of all nine cells are sent in one GetRedis call per position.
                    HashSet<string> macdis = GetRedis(keys);

                    #region 去重添加设备
                    foreach (var macidR in macdis) {
                        HashSet<string> hset = dataDic[pos.Key];
                        if (!hset.Contains(macidR)) {
                            hset.Add(macidR);
                        }
                    }
                    #endregion
                }

            }
            foreach (var pos in posDic) {
                // Day keys from all nine cells are merged under their DateTime, so GetMongo opens
                // each day's store once per position instead of once per cell.
                Dictionary<DateTime, List<string>> keyDic = new Dictionary<DateTime, List<string>>();
                foreach (var geoHash in pos.Value) {

                    Dictionary<DateTime, List<string>> keyDic2 = key.GetDayKey(geoHash, statTime, endTime);

                    #region 合并Key
                    foreach (var item2 in keyDic2) {
                        if (!keyDic.ContainsKey(item2.Key)) {
                            keyDic.Add(item2.Key, new List<string>());
                        }
                        keyDic[item2.Key].AddRange(item2.Value);
                    }
                    #endregion
                }
                HashSet<string> macids = GetMongo(keyDic);

                #region 去重添加设备
                foreach (var macid in macids) {
                    HashSet<string> hset = dataDic[pos.Key];
                    if (!hset.Contains(macid)) {
                        hset.Add(macid);
                    }
                }
                #endregion
            }
            #endregion

            // Starts from the first position's set and replaces it with its Intersection with each
            // later set. The result holds devices seen near every point, not just near any of
            // them.
            HashSet<string> existMacids = null;
            foreach (var item in dataDic) {
                if (existMacids == null) {
                    existMacids = item.Value;
                    continue;
                }

                existMacids = existMacids.Intersection(item.Value);
            }

            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = factory.CreateGpsUser();
            var sortRep = factory.CreateGpsUserSort();

            // Only users whose macid is in the surviving set are loaded.
            var macs = rep.Query().Where(row => existMacids.Contains(row.macid)).ToList();

            // Caches each loaded sort by SortID so several users sharing a sort cause one load. A
            // SortID whose load returns null is not cached, and those users are skipped.
            Dictionary<Guid, GpsUserSort> dic = new Dictionary<Guid, GpsUserSort>();
            GpsUserSort sort;
            foreach (var info in macs) {

                if (!dic.TryGetValue(info.SortID, out sort)) {
                    sort = sortRep.Load(info.SortID);
                    if (sort == null) {
                        continue;
                    }
                    dic[info.SortID] = sort;
                }

                // Users whose sort fails IsOwnOrParentId for the caller are left out of the
                // result.
                if (!sort.IsOwnOrParentId(userId)) {
                    continue;
                }

                data.Add(new LostArticleSearchDto { userid = info.Id, platenumber = info.fullName });
            }

            return data;
        }

        #region 根据geohash  得到MongDB数据
        /// <summary>
        /// 获取Mongdb 分库
        /// </summary>
        /// <param name="keyList"></param>
        public HashSet<string> GetMongo(Dictionary<DateTime, List<string>> keyList) {
            // Each DateTime key selects its own history repository through CreateGpsHistoryLatLng,
            // and that day's keys are loaded in one batch.
            HashSet<string> macidList = new HashSet<string>();

            foreach (var item in keyList) {
                var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var rep = factory.CreateGpsHistoryLatLng(item.Key);
                var gpsHistory = rep.Load(item.Value.ToArray()).ToList();
                foreach (GpsHistoryLatLng info in gpsHistory) {
                    if (info == null) {
                        continue;
                    }


                    // MacidStr packs several device ids separated by commas. Splitting and adding
                    // them to the HashSet merges duplicates across cells and days.
                    string[] ss = info.MacidStr.Split(',');

                    #region 去重添加设备
                    foreach (string macid in ss) {
                        if (macidList.Contains(macid)) {
                            continue;
                        }
                        macidList.Add(macid);
                    }
                    #endregion
                }
            }
            return macidList;
        }
        #endregion

        #region 实时数据获取
        /// <summary>
        /// 获取实时 In 的设备
        /// </summary>
        /// <param name="keyList"></param>
        public HashSet<string> GetRedis(List<string> keyList) {
            // Returns whatever GpsHistoryLatLngBll.Get yields for the given cache keys.
            GpsHistoryLatLngBll f = new GpsHistoryLatLngBll();
            return f.Get(keyList);
        }
        #endregion

        /// <summary>
        /// Builds one row per status joined to a user by macid. Users without a matching status are
        /// dropped, and duplicate macids produce one row per pair.
        /// </summary>
        public List<LostArticleToExcelDto> GetList(Guid[] gpsUserIds, double timeZone) {

            GpsStatusBll statusBll = new GpsStatusBll();
            GpsUserServerConfigBll gpsUserServerConfigBll = new GpsUserServerConfigBll();

            //查询出所有用户表数据
            List<GpsUser> gpsUserList = new GpsUserBll().LoadByIds(gpsUserIds);

            //查询出实时数据
            List<string> macids = gpsUserList.Select(o => o.macid).ToList();
            List<GpsStatus> gpsStatusList = statusBll.LoadOrDefault(macids.ToArray());


            List<LostArticleToExcelDto> gpsToExcelList = new List<LostArticleToExcelDto>();

            // Num is a 1-based sequence that follows the join order.
            int index = 1;//序号
            //连接查询实时状态表和用户表
            foreach (var rowStatus in gpsStatusList.Join(gpsUserList, row => row.Macid, row1 => row1.macid, (row, row1) => new { row, row1 }).ToList()) {
                GpsStatus gpsStatus = rowStatus.row;
                GpsUser gpsUser = rowStatus.row1;

                //查询出设备表数据
                GpsEquipment gpsEquipment = new GpsEquipmentBll().LoadOrDefault(gpsStatus.Macid);
                // LoadOrAdd is used for the server config, unlike the LoadOrDefault calls
                // elsewhere in this method.
                GpsUserServerConfig gpsUserServerConfig = new GpsUserServerConfigBll().LoadOrAdd(gpsStatus.Macid);


                // Times are shifted by timeZone hours before the date is taken. For example, a
                // stored 20:00 with timeZone 8 becomes 04:00 on the next day, which changes the
                // printed date. ActivationTime stays empty unless ViewFlag is set and true.
                gpsToExcelList.Add(new LostArticleToExcelDto {
                    ActivationTime = (gpsEquipment.ViewFlag != null && (bool)gpsEquipment.ViewFlag) ? gpsUser.AddTime.AddHours(timeZone).Date.ToString("yyyy/MM/dd") : "",
                    ContactNumber = gpsUser.linktel.TrimNull(),
                    Contacts = gpsUser.linkname.TrimNull(),
                    EquipmentType = gpsEquipment.macname.TrimNull(),
                    FullName = gpsUser.fullName.TrimNull(),
                    Iccid = gpsUserServerConfig.ICCID.TrimNull(),
                    Macid = gpsStatus.Macid.TrimNull(),
                    Num = index++,
                    Remarks = gpsUser.remark.TrimNull(),
                    Sim = gpsUser.sim.TrimNull(),
                    UserExpiration = gpsUser.out_time.AddHours(timeZone).Date.ToString("yyyy/MM/dd")
                });
            }

            return gpsToExcelList;
        }
    }
}
