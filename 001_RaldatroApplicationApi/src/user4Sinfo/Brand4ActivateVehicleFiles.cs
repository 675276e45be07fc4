/*
 * Reads a customer id, user id and VIN from the request and hands them to
 * Brand4SServerBll.ActivateVehicleFiles. Its boolean result becomes an empty success response, or
 * a failure with code 500.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 亮锁电子档案
    /// </summary>
    [VerifyAuth(true)]
    public class Brand4ActivateVehicleFiles : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.Brand4ActivateVehicleFiles; }
        }

        protected override object HandleRequest()
        {
            // Both ids go through Guid.Parse, which throws on a missing or malformed value. In
            // that case the exception leaves HandleRequest and ActivateVehicleFiles is never
            // called.
            Guid custid = Guid.Parse(GetParameters("custid"));
            Guid userid = Guid.Parse(GetParameters("userid"));
            var vINNumber = GetParameters("VINNumber");
            var success = new Brand4SServerBll().ActivateVehicleFiles(custid, userid, vINNumber);
            if (!success)
                return Response.Fail("", 500);
            else
                return Response.Success("");
        }
    }
}
