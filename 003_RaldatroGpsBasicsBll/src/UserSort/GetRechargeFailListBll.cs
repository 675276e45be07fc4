/*
 * Lists every RechargeFail record as a DTO. For each one it adds the operator's deptname, loaded
 * from the group referenced by UserId. It also shifts AddTime by the given number of hours before
 * turning it into a string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Payments;

using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 获取充值流水失败表记录
    /// </summary>
    public class GetRechargeFailListBll
    {  
        public List<RechargeFailListDto> GetRechargeFailList(double timeZone)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<RechargeFail, Guid> rechargeFailRepository = factory.CreateRechargeFail();
            IRepository<GpsUserSort, Guid> gpsUserRepository = factory.CreateGpsUserSort();
            // All rows are read at once, with no paging or filter.
            var query = rechargeFailRepository.Query().ToList();
            List<RechargeFailListDto> list = new List<RechargeFailListDto>();
            foreach (RechargeFail row in query)
            {
                RechargeFailListDto obj = new RechargeFailListDto();
                obj.Id = row.Id;
                // The group is loaded once per row. If a UserId has no group, the call throws.
                obj.OperateName = gpsUserRepository.Load(row.UserId).deptname;
                obj.WeChatOrderId = row.WeChatOrderId;
                // For example, with timeZone 8, an AddTime of 00:30 is shown as 08:30 in the
                // current culture's format.
                obj.AddTime = row.AddTime.AddHours(timeZone).ToString();
                obj.Count = row.TotalFee;
                obj.BillType = (int)row.BillType;
                list.Add(obj);
            }
            return list;
        }
    }
}
