/*
 * Manages risk pledge points and an account's two-stay alert setting. Points are stored in plain
 * latitude and longitude: SetPledgeInfo converts incoming map coordinates before inserting, and
 * GetPledgeList converts them back for the requested map type. Adding or deleting a point
 * publishes an event on EventBus only after the commit reports changed rows, so listeners hear
 * only of saved changes. The two-stay setting lives in the account's GpsUserSortConfig, which both
 * of its methods obtain through GpsUserSortConfigBll.LoadOrAdd.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.GpsModel.RiskPledgePoin;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.Events.Datas;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.TwoCharge;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 风险抵押点
    /// </summary>
    public class TwoPledgeBll
    {
        /// <summary>
        /// 添加风险抵押点
        /// </summary>
        /// <param name="data"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public bool SetPledgeInfo(SaveTwoPointsDto data, string language)
        {
            var _repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var _repositoryPges = _repositoryFactory.CreateGpsPledge();
            //转换火星坐标
            PointD PD = Revision.MarsToLatLong(data.Lon, data.Lat, data.mapType,language);
            var addPges = new GpsPledge();
            // The id is made here rather than by the store, so it is already known when the add
            // event is built after the commit.
            addPges.Id = Guid.NewGuid();
            addPges.Lat = PD.Latitude;
            addPges.Lon = PD.Longitude;
            addPges.AlertType = data.AlertType;
            addPges.PledgeName = data.PledgeName;
            addPges.PointType = data.PointType;
            addPges.Radius = data.Radius;
            addPges.Remarks = data.Remarks;
            addPges.TimeoutDwellTime = data.TimeoutDwellTime;
            addPges.UserId = data.UserId;
            _repositoryPges.Insert(addPges);
            var res= _repositoryFactory.GetUnitOfWork().Commit()>0;
            if(res)
            {
                EventNotice(new AddGpsPledgeEvent()
                {
                    SortId = data.UserId,
                    GpsPledgeId = addPges.Id
                });
            }
            return res;
        }
        /// <summary>
        /// Overload chosen by event type; DeletePledge calls the one taking DeleteGpsPledgeEvent.
        /// </summary>
        private void EventNotice(AddGpsPledgeEvent addGpsPledgeEvent)
        {
            EventBus.Instance.Publish(addGpsPledgeEvent);
        }
        /// <summary>
        /// 获取风险抵押点列表
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="sortId"></param>
        /// <param name="mapType"></param>
        /// <param name="language"></param>
        /// <param name="total"></param>
        public object GetPledgeList(int type ,Guid sortId, string mapType, string language, ref int total)
        {
            var _repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            //风险抵押点
            var pledgeRepository = _repositoryFactory.CreateGpsPledge();
            var list = new List<GpsPledge>();
            // Type 0 lists every point of the account; any other value keeps only points with that
            // PointType.
            if (type == 0)
            { list = pledgeRepository.Query().Where(o => o.UserId == sortId).ToList(); }
            else { list = pledgeRepository.Query().Where(o => o.UserId == sortId && o.PointType == type).ToList(); }
            var res = new List<GetPledgeListDto>();
            foreach (var item in list)
            {
                // Each stored point is converted into the caller's map coordinates, the reverse of
                // the step in SetPledgeInfo.
                PointD PD = Revision.LatLongToMars(item.Lon, item.Lat, mapType, language);
                var pd = new GetPledgeListDto();
                pd.Id = item.Id;
                pd.Lat = PD.Latitude;
                pd.Lon = PD.Longitude;
                pd.PledgeName = item.PledgeName;
                pd.PointType = item.PointType;
                res.Add(pd);
            }
            // Total is the full match count; there is no paging, so it equals the number of items
            // in data.
            total = list.Count();
            // Wrapped in an anonymous object whose single data property holds the list.
            object Pagein = new
            {
                data = res
            };
            return Pagein;
        }
        /// <summary>
        /// 删除风险抵押点
        /// </summary>
        /// <param name="pledge">风险抵押点id</param>
        /// <returns></returns>
        public bool DeletePledge(Guid pledge)
        {
            var _repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var _repositoryPges = _repositoryFactory.CreateGpsPledge();
            // The point is loaded first so its UserId and Id are still at hand for the delete
            // event once the row is gone.
            var model = _repositoryPges.Query().Where(o => o.Id == pledge).FirstOrDefault();
            _repositoryPges.Delete(model);
            var res = _repositoryFactory.GetUnitOfWork().Commit() > 0;
            if(res)
            {
                EventNotice(new DeleteGpsPledgeEvent()
                {
                    SortId=model.UserId,
                    GpsPledgeId=model.Id
                });
            }
            return res;
        }
        private void EventNotice(DeleteGpsPledgeEvent deleteGpsPledgeEvent)
        {
            EventBus.Instance.Publish(deleteGpsPledgeEvent);
        }
        /// <summary>
        /// 设置安防系统两次驻留
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="isOn"></param>
        /// <param name="residenceTime"></param>
        /// <param name="alertType"></param>
        /// <returns></returns>
        public bool SetSystemTwoCharge(Guid loginId, int isOn, int residenceTime, int alertType)
        {
            var _repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            //安防系统两次驻留
            var securitySystemTwoChargeRepository = _repositoryFactory.CreateGpsUserSortConfig();
            GpsUserSortConfigBll gpsUserSortConfigBll = new GpsUserSortConfigBll();
            // The account's config comes from LoadOrAdd, then its SMPConfig is replaced as a
            // whole, so all three settings are overwritten together.
            var model = gpsUserSortConfigBll.LoadOrAdd(loginId);
            var SMPConfig = new MortgagePointConfig();
            SMPConfig.Open = isOn;
            SMPConfig.Time = residenceTime;
            SMPConfig.AType = alertType;
            model.SMPConfig = SMPConfig;
            securitySystemTwoChargeRepository.Update(model);
            return _repositoryFactory.GetUnitOfWork().Commit() > 0 ? true : false;
        }
        /// <summary>
        /// 获取安防系统两次驻留
        /// </summary>
        /// <param name="loginId"></param>
        /// <returns>是否开启、驻留时间、报警类型</returns>
        public SystemTwoChargeDto GetSystemTwoCharge(Guid loginId)
        {
            var _repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            //安防系统两次驻留
            var securitySystemTwoChargeRepository = _repositoryFactory.CreateGpsUserSortConfig();
            GpsUserSortConfigBll gpsUserSortConfigBll = new GpsUserSortConfigBll();
            // Read only: nothing is committed here, and the three values are copied from SMPConfig
            // into the result.
            var model = gpsUserSortConfigBll.LoadOrAdd(loginId);
            return new SystemTwoChargeDto()
            {
                Open = model.SMPConfig.Open,//是否开启
                Time = model.SMPConfig.Time,//驻留时间
                AType= model.SMPConfig.AType//报警类型

            };
        }
    }
}
