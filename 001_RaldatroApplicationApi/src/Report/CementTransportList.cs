/*
 * Lists validation records for a customer within a date range, paged and filtered, by passing the
 * parsed parameters to ValidationVehicleInfoBll.CementTransportList and wrapping the result in a
 * success response.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.Report
{
    ///<summary>泥头车管理列表</summary>
    [VerifyAuth(true)]
    public class CementTransportList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.CementTransportList; }
        }

        protected override object HandleRequest()
        {
            DateTime beginTime = Extend.GetDateTime((GetParameters("beginTime")));
            DateTime endTime = Extend.GetDateTime((GetParameters("endTime")));
            // The end is moved forward by 23 hours 59 minutes, so an endTime of 00:00 becomes
            // 23:59 the same day and that last day is included up to that minute.
            endTime = endTime.AddHours(23);
            endTime = endTime.AddMinutes(59);
            // page, limit and custid have no defaults and throw when empty; the three filter flags
            // default to 0 and searchInput to an empty string.
            int pageIndex = int.Parse(GetParameters("page"));
            int pageSize = int.Parse(GetParameters("limit"));
            Guid custid = Guid.Parse(GetParameters("custid"));
            int completeT = string.IsNullOrEmpty(GetParameters("completeT")) ? 0 : int.Parse(GetParameters("completeT"));
            int packT = string.IsNullOrEmpty(GetParameters("packT")) ? 0 : int.Parse(GetParameters("packT"));
            int searchT = string.IsNullOrEmpty(GetParameters("searchT")) ? 0 : int.Parse(GetParameters("searchT"));
            string searchInput = string.IsNullOrEmpty(GetParameters("searchInput")) ? "" : GetParameters("searchInput");
            return  Response.Success(new ValidationVehicleInfoBll().CementTransportList(custid,pageIndex,pageSize,beginTime,endTime,searchInput,completeT,packT,searchT));
        }
    }
}
