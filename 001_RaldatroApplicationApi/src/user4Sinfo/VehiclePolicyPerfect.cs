/*
 * Completes a vehicle's insurance record with a policy number and expiry time. It parses the
 * expiry text, marks it as UTC, and calls VehiclePolicyBll.PolicyPerfect. The result maps to
 * success or code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 补充保险信息--完善保险信息
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class VehiclePolicyPerfect : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.VehiclePolicyPerfect; }
        }
        /// <summary>
        /// 补充保险信息--完善保险信息
        /// </summary>
        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            string policyNo = GetParameters("policyNo");
            // DateTime.Parse reads the text using the server's current culture. SpecifyKind then
            // labels the value as UTC without shifting it, so a parsed 08:00 stays 08:00. A
            // missing or unparseable value throws.
            DateTime expiryTime = DateTime.SpecifyKind(DateTime.Parse(GetParameters("expiryTime")), DateTimeKind.Utc);
            var result = new VehiclePolicyBll().PolicyPerfect(macid, policyNo, expiryTime);
            // Non-Success results all collapse to failure code 500.
            if (result == LocationService.Dtos.ErrEnumDto.ApiErrDto.Success)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
