/*
 * Submits a vehicle's supplementary insurance data for review by calling
 * VehiclePolicyBll.PolicyManual with macid and the session user id. The result is reduced to
 * success or failure code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 补充保险资料--提交审核-入图
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class VehiclePolicyManual : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.VehiclePolicyManual; }
        }
        /// <summary>
        /// 补充保险资料-提交审核-入图
        /// </summary>
        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            var result = new VehiclePolicyBll().PolicyManual(macid, LogingSession.id);
            // Any result other than Success is reported only as code 500; the specific error is
            // not returned.
            if (result == LocationService.Dtos.ErrEnumDto.ApiErrDto.Success)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
