/*
 * Returns the route line report list. It parses the customer id, an optional user id, xianluType,
 * a time range and a line name, and passes them to GRouteLineBll.GetReportList.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.Report
{
    ///<summary>路线报表列表</summary>
    [VerifyAuth(true)]
    public class GRouteLineReportList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GRouteLineReportList; }
        }

        protected override object HandleRequest()
        {
            Guid custid = Guid.Parse(GetParameters("custid"));
            // When userid is empty, the customer id is passed in its place.
            Guid userid = string.IsNullOrEmpty(GetParameters("userid")) ? custid : Guid.Parse(GetParameters("userid"));
            int xianluType = int.Parse(GetParameters("xianluType"));
            DateTime beginTime = Extend.GetDateTime(GetParameters("beginTime"));
            DateTime endTime = Extend.GetDateTime(GetParameters("endTime"));
            string linename = GetParameters("linename");
            return Response.Success("",new GRouteLineBll().GetReportList(userid, xianluType,beginTime,endTime,linename));
        }
    }
}
