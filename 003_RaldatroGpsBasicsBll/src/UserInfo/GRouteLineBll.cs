/*
 * Manages saved routes for a user: creating, listing, loading and deleting route lines, binding
 * devices to them and unbinding them, and reporting route alarms. Coordinates are converted on the
 * way in and out. SetGpsRouteLine stores the points after passing them through
 * Revision.MarsToLatLong. GetSingle and GetMacidBingLine pass the stored points through
 * Revision.LatLongToMars before returning them. Deleting, binding and unbinding are not done here:
 * after checking that the route or binding exists, each method publishes an event on EventBus for
 * a handler to act on. Each method gets a fresh repository from the IRepositoryFactory found
 * through ServiceLocator, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.Route;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel.States;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.LocationService.Dtos.report;
using Raldatro.GpsModel;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 路线管理
    /// </summary>
    public class GRouteLineBll
    {
        /// <summary>
        /// 创建路线
        /// </summary>
        /// <param name="xianluName">线路名称</param>
        /// <param name="xianluType">路线类型</param>
        /// <param name="xianluSpeed">路线速度</param>
        /// <param name="xianluRemarks">路线备注</param>
        /// <param name="latLons">坐标列表(未矫正坐标)</param>
        /// <param name="mapType">地图类型</param>
        /// <param name="sortid">用户ID</param>
        /// <returns></returns>
        public bool SetGpsRouteLine(string xianluName, int xianluType, int xianluSpeed, string xianluRemarks, List<RoutePoint> latLons, string mapType, Guid sortid, string language, int startRadiu, int endRadiu)
        {
            // The unit of work is taken from this same factory, so the Commit below applies to the
            // Insert on this repository.
            var repFac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repFac.CreateGpsRouteLine();
            // Only the converted points are stored in Data.
            var latList = this.BatchConversionCoordinate(latLons, mapType, language);
            var model = new GpsRouteLine //创建实体
            {
                UserId = sortid,
                Name = xianluName,
                AlarmType = xianluType,
                OverSpeed = xianluSpeed,
                Remark = xianluRemarks,
                Data = latList,
                Mil = this.GetAllDistance(latLons.ToArray()),
                StartRadiu = startRadiu,
                EndRadiu = endRadiu,
            };
            rep.Insert(model);
            // Returns true only when the commit reports at least one affected row.
            return repFac.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// 批量转换坐标
        /// </summary>
        /// <param name="latLons">坐标列表(火星)</param>
        /// <param name="mapType">地图类型</param>
        /// <returns>转换后的坐标</returns>
        public List<RoutePoint> BatchConversionCoordinate(List<RoutePoint> latLons, string mapType, string language)
        {
            // Builds a new list with one point per input point, in the same order, so an empty
            // input gives an empty list.
            List<RoutePoint> list = new List<RoutePoint>();
            foreach (RoutePoint point in latLons)
            {
                // Revision takes longitude before latitude, the reverse of the field order on
                // RoutePoint.
                var pd = Revision.MarsToLatLong(point.Lon, point.Lat, mapType, language);
                list.Add(new RoutePoint { Lat = pd.Latitude, Lon = pd.Longitude });
            }
            return list;
        }

        /// <summary>
        /// 批量转换坐标 GPS---》火星
        /// </summary>
        /// <param name="latLons">坐标列表(GPS)</param>
        /// <param name="mapType">地图类型</param>
        /// <returns>转换后的坐标</returns>
        public List<RoutePoint> BatchConversionMars(List<RoutePoint> latLons, string mapType, string language)
        {
            List<RoutePoint> list = new List<RoutePoint>();
            foreach (RoutePoint point in latLons)
            {
                // This is the reverse of BatchConversionCoordinate and has the same argument
                // order; GetSingle uses it to return stored points in the caller's map
                // coordinates.
                var pd = Revision.LatLongToMars(point.Lon, point.Lat, mapType, language);
                list.Add(new RoutePoint { Lat = pd.Latitude, Lon = pd.Longitude });
            }
            return list;
        }

        /// <summary>
        /// 获取线路总距离
        /// </summary>
        /// <param name="latLons">坐标要素</param>
        /// <returns>线路总距离</returns>
        public int GetAllDistance(RoutePoint[] latLons)
        {
            // Sums the MapDistance.GetDistance of each pair of neighbouring points. An empty array
            // or a single point skips the loop and gives 0.
            double distance = 0;
            for (int i = 0; i < latLons.Length - 1; i++)
            {
                double temp = RaldatroKit.Lib.GPS.MapDistance.GetDistance(latLons[i].Lat, latLons[i].Lon, latLons[i + 1].Lat, latLons[i + 1].Lon); 
                distance += temp;
            }
            // Rounds the sum to a whole number before parsing it as an int, so 120.4 + 80.3 =
            // 200.7 gives 201. Math.Round rounds a midpoint to the even number by default, so
            // 200.5 gives 200.
            return int.Parse(Math.Round(distance, 0).ToString());
        }

        /// <summary>
        /// 获取线路列表
        /// </summary>
        /// <param name="sortId">当前用户ID</param>
        /// <param name="param">查询参数</param>
        /// <returns></returns>
        public object GetGpsRouteLineList(Guid sortId, string mapType, string language, string param,ref int total)
        {
            var repFac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repFac.CreateGpsRouteLine();
            // By default the filter matches only the caller's routes.
            Expression<Func<GpsRouteLine, bool>> fun = (row) => row.UserId == sortId;
            if (!string.IsNullOrEmpty(param))
            {
                // When a search text is given, the filter is replaced by one that repeats the user
                // check and adds a match on part of the name.
                fun = (row) => row.UserId == sortId && row.Name.Contains(param);
            }
            // Every matching row is loaded, with no paging.
            var list = rep.Query().Where(fun).ToList();
            List<GRouteLineDto> model = new List<GRouteLineDto>();
            GRouteLineDto dr;
            if (list != null)
            {
                foreach (GpsRouteLine dt in list)
                {
                    dr = new GRouteLineDto();
                    dr.Id = dt.Id;
                    dr.Name = dt.Name;
                    dr.OverSpeed = dt.OverSpeed;
                    dr.AlarmType = dt.AlarmType;
                    dr.Mil = dt.Mil;
                    dr.Remark = dt.Remark;
                    // The list view leaves the points out and sends an empty list; GetSingle is
                    // the call that returns them.
                    dr.Data = new List<RoutePoint>();
                    dr.StartRadiu = dt.StartRadiu;
                    dr.EndRadiu = dt.EndRadiu;
                    model.Add(dr);
                }
            }
            // total is the full number of matches, given back to the caller through ref.
            total = list.Count;
            // The rows are wrapped in an anonymous object under an "info" property.
            var adc = new { info = model };
            return adc;
        }
        
        /// <summary>
        /// 获取单条数据
        /// </summary>
        /// <param name="gpsRouteId"></param>
        /// <param name="mapType"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public GRouteLineDto GetSingle(Guid gpsRouteId, string mapType, string language)
        {
            var repFac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repFac.CreateGpsRouteLine();

            // When the id is not found, an empty DTO is returned rather than null.
            GRouteLineDto dr = new GRouteLineDto();
            var dt = rep.Query().Where(o => o.Id == gpsRouteId).FirstOrDefault();
            if (dt != null)
            {
                dr.Id = dt.Id;
                dr.Name = dt.Name;
                dr.OverSpeed = dt.OverSpeed;
                dr.AlarmType = dt.AlarmType;
                dr.Mil = dt.Mil;
                dr.Remark = dt.Remark;
                dr.Data = this.BatchConversionMars(dt.Data, mapType, language);
                dr.StartRadiu = dt.StartRadiu;
                dr.EndRadiu = dt.EndRadiu;
            }
            return dr;
        }

        /// <summary>
        /// 删除路线
        /// </summary>
        /// <param name="gpsRouteId"></param>
        /// <param name="sortid"></param>
        /// <returns></returns>
        public bool DeleteGpsRouteLine(Guid gpsRouteId,Guid sortid)
        {
            var repFac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repFac.CreateGpsRouteLine();
            var model = rep.Query().Where(o => o.Id == gpsRouteId).FirstOrDefault();
            // A route is only deleted when it exists and belongs to the caller; otherwise the
            // method returns false.
            if (model != null && model.UserId==sortid)
            {
                // The deletion itself is left to whatever handles the DeleteGpsRouteLine event.
                // Returning true only means the event was published.
                EventBus.Instance.Publish(new DeleteGpsRouteLine { GpsRouteId=gpsRouteId });
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 线路绑定
        /// </summary>
        /// <param name="gpsRouteId"></param>
        /// <param name="macids"></param>
        /// <returns></returns>
        public GRouteLineBindDto LineBinding(Guid sortid,Guid gpsRouteId, string macids)
        {
            var repFac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repFac.CreateGpsRouteLine();
            var bnt = repFac.CreateGpsCarBindRoute();
            var model = rep.Query().Where(o => o.Id == gpsRouteId).FirstOrDefault();
            //返回结果对象
            GRouteLineBindDto dr = new GRouteLineBindDto();
            // A route that is missing and a route owned by someone else give the same "线路不存在"
            // message, and the counts and lists on the DTO are left unset.
            if (model == null || model.UserId != sortid)
            {
                dr.ErrorMessage = "线路不存在";
                return dr;
            }
            else
            {
                //绑定列表设备号
                string[] bindsArray = macids.Split(new char[] { ',' });
                // Entries are split only on commas and are not trimmed. The set drops repeated
                // device numbers, so "A,A,B" gives two entries.
                var hashList = new HashSet<string>();

                foreach (var item in bindsArray)
                {
                    //相同的设备号只能绑定一次
                    if (hashList.Contains(item))
                        continue;
                    // 添加  
                    hashList.Add(item);
                }
                //储存绑定失败的IEMI
                List<string> listMacid = new List<string>();
                //储存已经绑定的线路
                var list = bnt.Query().Where(o => o.RouteId == gpsRouteId).ToList();
                //储存已经绑定的IEMI
                var lMacid = list.Select(o => o.MacId).ToArray();
                // For example, with "A,A,B", where A is already bound to this route and B exists:
                // A goes into FailList, B is published, TotalNumber is 2, SuccessNumber is 1 and
                // ErrorMessage stays empty.
                int success = 0;
                //循环添加绑定
                foreach (var item in hashList)
                {
                    //如果存在绑定过的 就忽略
                    if (lMacid.Contains(item))
                    {
                        // A device already bound to this route counts as a failure. lMacid is read
                        // once before the loop, so bindings published during this call are not
                        // part of it.
                        listMacid.Add(item);
                        // An error message is only given when exactly one distinct device was
                        // sent; for several devices the caller must read FailList.
                        if (hashList.Count == 1)
                        {
                            dr.ErrorMessage = "重复绑定";
                        }
                        continue;
                    }
                    //检查IEMI是否存在
                    if (!this.ValidationExists(item))
                    {
                        // Devices with no equipment record are failures as well.
                        listMacid.Add(item);
                        if (hashList.Count == 1)
                        {
                            dr.ErrorMessage = "设备号不存在";
                        }
                        continue;
                    }
                    // The binding is created by the BindGpsRouteLine event handler, and success
                    // counts published events.
                    EventBus.Instance.Publish(new BindGpsRouteLine { Macid = item, GpsRouteId = gpsRouteId });
                    success++;
                }
                //返回绑定失败的IEMI
                dr.FailList = listMacid;
                //返回TotalNumber
                dr.TotalNumber = hashList.Count();
                dr.SuccessNumber = success;
                return dr;
            }
        }
        /// <summary>
        /// 检查设备号是否存在
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public bool ValidationExists(string macid)
        {
            // A device exists when the equipment repository loads a record for this macid as its
            // key.
            var repFac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repFac.CreateGpsEquipment();
            var gpsEquipment = rep.Load(macid);
            return gpsEquipment == null ? false : true;
        }

        /// <summary>
        /// 获取线路绑定信息 (调度端 线程绑定车辆列表的查询)
        /// </summary>
        /// <param name="gpsRouteId">线路ID</param>
        /// <param name="total">数量返回 </param>
        /// <returns>绑定车辆</returns>
        public List<LineBindInformationDto> GetLineBindInformation(Guid gpsRouteId, ref int total)
        {
            var repFac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repFac.CreateGpsCarBindRoute();
            var model = new List<LineBindInformationDto>();
            // Bindings are looked up by route id only; route ownership is not checked here.
            var list = rep.Query().Where(o => o.RouteId == gpsRouteId).ToList();
            if (list != null && list.Count != 0)
            {
                // total is only assigned when bindings are found, so with none it keeps whatever
                // value the caller passed in.
                total = list.Count();
                
                foreach (var item in list)
                {
                    string PlateNumber = "";
                    // The user is looked up once for each binding. A device with no user gets an
                    // empty plate number.
                    GpsUser gu = new GpsUserBll().LoadByMacid(item.MacId);
                    if (gu != null)
                        PlateNumber = gu.platenumber.TrimNull();
                    model.Add(new LineBindInformationDto { Id = item.Id, MacId = item.MacId, PlateNumber = PlateNumber });
                }
            }
            return model;
        }

        /// <summary>
        /// 解绑某一辆车
        /// </summary>
        /// <param name="bindId">绑定ID</param>
        /// <returns></returns>
        public bool GpsRouteLineUnbind(Guid bindId)
        {
            var repFac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repFac.CreateGpsCarBindRoute();
            // The binding is loaded so that the unbind event can carry its device and route ids
            // along with the binding id.
            var bind = rep.Query().Where(o => o.Id == bindId).FirstOrDefault();
            if (bind != null)
            {
                EventBus.Instance.Publish(new UnBindGpsRouteLine { BindId = bindId,Macid=bind.MacId,GpsRouteId=bind.RouteId });
                return true;
            }
            else
                return false;


        }
        /// <summary>
        /// 获取线路报警列表查询
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="xianluType"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="linename"></param>
        /// <returns></returns>
        public List<GetReportListDto> GetReportList(Guid userid, int xianluType, DateTime beginTime, DateTime endTime, string linename)
        {
            var repFac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repFac.CreateGpsRouteLineReport();
            // Both time bounds are exclusive: an alert at exactly beginTime or endTime is left
            // out.
            var lista = rep.Query().Where(row => row.UserIds.Contains(userid) && row.AlertTime > beginTime && row.AlertTime < endTime);
            // 1 keeps event 66, 2 keeps 65, 3 keeps both, and 4 keeps 77. Any other value leaves
            // the event type unfiltered.
            switch (xianluType)
            {
                case 1:
                    lista = lista.Where(row => row.EventType == 66);
                    break;
                case 2:
                    lista = lista.Where(row => row.EventType == 65);
                    break;
                case 3:
                    lista = lista.Where(row => row.EventType == 65 || row.EventType == 66);
                    break;
                case 4:
                    lista = lista.Where(row => row.EventType == 77);
                    break;
            }
            if (!string.IsNullOrEmpty(linename))
            {
                // The line name must match exactly, unlike the partial match in
                // GetGpsRouteLineList.
                lista = lista.Where(row => row.Name == linename);
            }
            var list = lista.OrderBy(o => o.AlertTime).ToList();
            // The users of all devices in the result are loaded in one batch, keyed by macid.
            var dicModels = new GpsUserBll().LoadDictByMacids(list.Select(o => o.Macid).ToArray());
            // Caches each user's sort by SortID, so each distinct sort is loaded at most once per
            // call.
            var dicUserSortModels = new Dictionary<Guid, Raldatro.GpsModel.GpsUserSort>();
            List<GetReportListDto> model = new List<GetReportListDto>();
            foreach (GpsRouteRecord dr in list)
            {
                GpsUser gpsUser;
                GpsUserSort gpsUserSort;
                if (dicModels.TryGetValue(dr.Macid, out gpsUser))
                {
                    if (!dicUserSortModels.TryGetValue(gpsUser.SortID, out gpsUserSort))
                    {
                        gpsUserSort = new GpsUserSortBll().Load(gpsUser.SortID);
                        if (gpsUserSort == null)
                        {
                            // A sort that cannot be loaded is replaced by one with an empty
                            // deptname. It is cached too, so it is not loaded again.
                            gpsUserSort = new GpsUserSort { Id = gpsUser.SortID, deptname = "" };
                        }
                        dicUserSortModels[gpsUserSort.Id] = gpsUserSort;
                    }
                }
                else
                {
                    // A record whose device has no user shows the macid as its name and an empty
                    // account.
                    gpsUser = new GpsUser { fullName = dr.Macid };
                    gpsUserSort = new GpsUserSort { deptname = "" };
                }
                // The AlarmType label is "路线偏移" for event type 65 and "路线限速" for every other type,
                // including 77.
                model.Add(new GetReportListDto
                {
                    Id = dr.Id,
                    Account = gpsUserSort.deptname,
                    TagName = gpsUser.fullName,
                    LinePlanName = dr.Name,
                    AlarmType = dr.EventType == 65 ? "路线偏移" : "路线限速",
                    Speed = dr.Speed,
                    Dwtime = dr.AlertTime.GetTime().ToString(),
                    Lon=dr.AlertPoint.Lon,
                    Lat=dr.AlertPoint.Lat
                });
            }
            return model;
        }

        /// <summary>
        /// 获取设备绑定的路线
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="mapType"></param>
        /// <returns></returns>
        public List<GetMacidBingLineDto> GetMacidBingLine(string macid, string mapType)
        {

            // A device's bound routes are read from its server config as a set of route ids.
            GpsUserServerConfig gpsUserServerConfig = new GpsUserServerConfigBll().LoadOrDefault(macid);
            HashSet<Guid> lineAry = gpsUserServerConfig.RouteList;
            //添加到model 集合
            List<GetMacidBingLineDto> model = new List<GetMacidBingLineDto>();
            // With no bound routes, an empty list is returned before any repository is created.
            if (lineAry == null || lineAry.Count == 0) return model;
            var repFac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repFac.CreateGpsRouteLine();
            var list = rep.Query().Where(o => lineAry.Contains(o.Id)).ToList();
            foreach (var item in list)
            {
                //线路坐标
                List<RoutePoint> listRoutePoint = new List<RoutePoint>();
                foreach (var item1 in item.Data)
                {
                    // The stored points are converted back the same way as in BatchConversionMars,
                    // but the language is passed as "".
                    var pd = Revision.LatLongToMars(item1.Lon, item1.Lat, mapType, "");
                    listRoutePoint.Add(new RoutePoint { Lat = pd.Latitude, Lon = pd.Longitude });
                }
                model.Add(new GetMacidBingLineDto { Id = item.Id, Name = item.Name, Speed = item.OverSpeed, Points = listRoutePoint });
            }
            return model;
        }
        
    }
}
