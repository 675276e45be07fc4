/*
 * Builds paged alert reports for three kinds of records (pledge-point entries and exits, device
 * separation, and long stays in one place), each read from its own report repository. Every method
 * follows the same path. A userid overrides the customer id. The repository is filtered by an
 * exclusive time window, the owner list and the alert type, then ordered by alert time and paged.
 * The page's device owners are then loaded in one batch. Each record becomes a DTO carrying the
 * owner's full name, the name of its sort group (cached per call by SortID), optionally converted
 * coordinates, and an alert time shifted by the time-zone offset while the stamp stays unshifted.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Raldatro.GpsModel.RiskPledgePoin;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Repositories;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.report;
using Raldatro.GpsModel;
using Raldatro.Framework.Data;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel.RiskDeviceSeparation;
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.GpsModel.RiskResidence;

namespace Raldatro.GpsBasicsBll.Report
{
    /// <summary>
    /// 历史指定位置+设备分离
    /// </summary>
    public class MortgagePointRecordBll
    {
        #region 根据客户条件查询进出点记录
        /// <summary>
        /// 质押点
        /// </summary>
        public List<MortgagePointRecordDto> GetMortgagePointRecord(Guid custid, int currentPage, int ppage, DateTime beginTime, DateTime endTime, int type, double timeZone, out int total, string language,Guid userid, string mapType, string name)
        {

            // A non-empty userid replaces custid, so the UserIdList filter matches that user
            // instead of the passed customer.
            if (userid != Guid.Empty)
            {
                custid = userid;
            }
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateGpsPledgeReport();
            // total is reset before paging; GetResult fills it by ref with the full match count,
            // independent of ppage.
            total = 0;
            //查询数据
            var pageList = repository
                .Page()
                .Where(row => row.AlertTime > beginTime && row.AlertTime < endTime && row.UserIdList.Contains(custid) && row.AlertType == type);
            // Both time bounds are exclusive, so a record exactly at beginTime or endTime is left
            // out. A null or empty name skips the pledge-name filter; otherwise only exact name
            // matches stay.
            if (!string.IsNullOrEmpty(name))
            {
                pageList = pageList.Where(row => row.PledgeName == name);
            }
            // Ordering by AlertTime ascending comes before Size and GetResult, so page currentPage
            // holds at most ppage rows in time order.
            var list = pageList.OrderBy(row => row.AlertTime).Size(ppage).GetResult(ref total, currentPage);

            //结果
            var resultList = new List<MortgagePointRecordDto>();

            //获取客户
            var tempSortDic = new Dictionary<Guid, GpsUserSort>();
            // Owners for the whole page are fetched in one call keyed by Macid. A record whose
            // Macid is absent keeps its raw Macid and an empty customer.
            var tempUserDic = new GpsUserBll().LoadDictByMacids(list.Select(o => o.Macid).ToArray());

            foreach (var report in list)
            {
                var sort = "";
                var mac = report.Macid;
                GpsUser gpsUser = null;
                if (tempUserDic.TryGetValue(report.Macid, out gpsUser))
                {
                    mac = gpsUser.fullName;

                    GpsUserSort gpsUserSortObj = null;
                    // tempSortDic lives only for this call. A null Load leaves sort empty and
                    // caches nothing, so another record with the same SortID queries again.
                    if (!tempSortDic.TryGetValue(gpsUser.SortID, out gpsUserSortObj))
                    {
                        var s = new GpsUserSortBll().Load(gpsUser.SortID);
                        if (s != null)
                        {
                            tempSortDic[gpsUser.SortID] = s;
                            sort = s.deptname;
                        }
                    }
                    else
                    {
                        sort = gpsUserSortObj.deptname;
                    }
                }
                var mapper = new DataMapper();
                var dto = new MortgagePointRecordDto();
                mapper.Copy(report, dto);
                // Only the empty string skips conversion; a null mapType still reaches
                // LatLongToMars. When skipped, this method sets Lat and Lon no further than Copy
                // did, whereas the other two methods assign them explicitly.
                if (mapType != "")
                {
                    var mars = Revision.LatLongToMars(report.Lon, report.Lat, mapType, language);
                    dto.Lat = mars.Latitude;
                    dto.Lon = mars.Longitude;
                }
                dto.Customer = sort;
                // AlertTime is shifted by timeZone hours for display, e.g. 02:00 with 8 gives
                // 10:00, while UtcStamp is computed from the unshifted value.
                dto.AlertTime = report.AlertTime.AddHours(timeZone);
                dto.UtcStamp = report.AlertTime.GetTime();
                dto.Macid = mac;
                resultList.Add(dto);
            }
            return resultList;
        }
        #endregion

        #region 设备分离报警
        /// <summary>
        /// 设备分离报警
        /// </summary>
        public List<SubmachineAlarmDto> GetSubmachineAlarm(Guid custid, int currentPage, int ppage, DateTime beginTime, DateTime endTime, int type, double timeZone, out int total, string language, Guid userid,string mapType = "")
        {
            // Same user override, filtering, ordering, paging and owner lookup as the pledge-point
            // report, run against the device-separation repository with no name filter.
            if (userid != Guid.Empty)
            {
                custid = userid;
            }
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateGpsDeviceSeparationReport();

            total = 0;
            //查询数据
            var list = repository.Page().Where(row => row.AlertTime > beginTime && row.AlertTime < endTime && row.UserIdList.Contains(custid) && row.AlertType == type).OrderBy(row => row.AlertTime).Size(ppage).GetResult(ref total, currentPage);

            //结果
            var resultList = new List<SubmachineAlarmDto>();

            //获取客户
            var tempSortDic = new Dictionary<Guid, GpsUserSort>();
            var tempUserDic = new GpsUserBll().LoadDictByMacids(list.Select(o => o.Macid).ToArray());

            foreach (var report in list)
            {
                var sort = "";
                var mac = report.Macid;
                GpsUser gpsUser = null;
                if (tempUserDic.TryGetValue(report.Macid, out gpsUser))
                {
                    mac = gpsUser.fullName;

                    GpsUserSort gpsUserSortObj = null;
                    if (!tempSortDic.TryGetValue(gpsUser.SortID, out gpsUserSortObj))
                    {
                        var s = new GpsUserSortBll().Load(gpsUser.SortID);
                        if (s != null)
                        {
                            tempSortDic[gpsUser.SortID] = s;
                            sort = s.deptname;
                        }
                    }
                    else
                    {
                        sort = gpsUserSortObj.deptname;
                    }
                }
                var dto = new SubmachineAlarmDto();
                dto.Customer = sort;
                dto.Macid = mac;
                // Here both branches set the coordinates, converting through LatLongToMars only
                // when mapType is not the empty string.
                if (mapType != "")
                {
                    var mars = Revision.LatLongToMars(report.Lon, report.Lat, mapType, language);
                    dto.Lat = mars.Latitude;
                    dto.Lon = mars.Longitude;
                }
                else
                {
                    dto.Lat = report.Lat;
                    dto.Lon = report.Lon;
                }
                // The separated device ids are flattened into one comma-separated string, e.g. [A,
                // B] becomes "A,B".
                dto.MacIds = string.Join(",", report.MacIds);
                dto.AlertTime = report.AlertTime.AddHours(timeZone);
                dto.UtcStamp = report.AlertTime.GetTime();
                resultList.Add(dto);
            }
            return resultList;
        }
        #endregion

        #region 长时间原地停留
        /// <summary>
        /// 长时间原地停留
        /// </summary>
        public List<ResidentAlarmDto> GetResidentAlarm(Guid custid, int currentPage, int ppage, DateTime beginTime, DateTime endTime, int type, double timeZone, out int total, string language, Guid userid, string mapType = "")
        {
            // Same flow again against the residence repository. The only extra fields are
            // ResidenceCount and TimeoutTime, which are passed through unchanged.
            if (userid != Guid.Empty)
            {
                custid = userid;
            }
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateGpsResidenceReport();

            total = 0;
            //查询数据
            var list = repository.Page().Where(row => row.AlertTime > beginTime && row.AlertTime < endTime && row.UserIdList.Contains(custid) && row.AlertType == type)
                .OrderBy(row => row.AlertTime).Size(ppage).GetResult(ref total, currentPage);

            //结果
            var resultList = new List<ResidentAlarmDto>();

            //获取客户
            var tempSortDic = new Dictionary<Guid, GpsUserSort>();
            var tempUserDic = new GpsUserBll().LoadDictByMacids(list.Select(o => o.Macid).ToArray());

            foreach (var report in list)
            {
                var sort = "";
                var mac = report.Macid;
                GpsUser gpsUser = null;
                if (tempUserDic.TryGetValue(report.Macid, out gpsUser))
                {
                    mac = gpsUser.fullName;

                    GpsUserSort gpsUserSortObj = null;
                    if (!tempSortDic.TryGetValue(gpsUser.SortID, out gpsUserSortObj))
                    {
                        var s = new GpsUserSortBll().Load(gpsUser.SortID);
                        if (s != null)
                        {
                            tempSortDic[gpsUser.SortID] = s;
                            sort = s.deptname;
                        }
                    }
                    else
                    {
                        sort = gpsUserSortObj.deptname;
                    }
                }
                var dto = new ResidentAlarmDto();
                
                dto.Customer = sort;
                dto.Macid = mac;
                dto.ResidenceCount = report.ResidenceCount;
                dto.TimeoutTime = report.TimeoutTime;
                if (mapType != "")
                {
                    var mars = Revision.LatLongToMars(report.Lon, report.Lat, mapType, language);
                    dto.Lat = mars.Latitude;
                    dto.Lon = mars.Longitude;
                }
                else
                {
                    dto.Lat = report.Lat;
                    dto.Lon = report.Lon;
                }
                dto.AlertTime = report.AlertTime.AddHours(timeZone);
                dto.UtcStamp = report.AlertTime.GetTime();
                resultList.Add(dto);
            }
            return resultList;
        }
        #endregion

    }
}
