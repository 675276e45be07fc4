/*
 * Returns the enclosure data that PolygonFenceReportBll loads for the customer id in custid,
 * wrapped in a success response. Guid.Parse throws on a missing or malformed id.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.PolygonFence;
using Raldatro.GpsBasicsBll.Report;
using System;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    /// 取围栏信息
    /// </summary>
    [VerifyAuth(true)]
    public class GetEnclosure : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetEnclosure; }
        }
        protected override object HandleRequest()
        {
            var custid = Guid.Parse(GetParameters("custid"));
            PolygonFenceReportBll PolygonFenceBLL=new PolygonFenceReportBll();
            return Response.Success("", PolygonFenceBLL.GetEnclosure(custid));
           
        }
    }
}
