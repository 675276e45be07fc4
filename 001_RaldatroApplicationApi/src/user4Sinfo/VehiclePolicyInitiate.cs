/*
 * Starts a customer-initiated request for supplementary insurance. The vehicle macid and the
 * session user id go to VehiclePolicyBll.PolicyInitiate, which can set an error message by
 * reference. That message is then sent back on failure.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 客户自行发起补充保险申请接口，发送 参数给 走保险录入流程
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class VehiclePolicyInitiate : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.VehiclePolicyInitiate; }
        }
        /// <summary>
        /// 补充保险信息
        /// </summary>
        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            // The message starts empty and is filled only if PolicyInitiate writes to it through
            // the ref argument.
            string errMsg = "";
            var result= new VehiclePolicyBll().PolicyInitiate(macid, LogingSession.id,ref errMsg);
            // On failure the code is always 500, and the text is whatever PolicyInitiate left in
            // errMsg, possibly still empty.
            if (result == LocationService.Dtos.ErrEnumDto.ApiErrDto.Success)
                return Response.Success("");
            else
                return Response.Fail(errMsg, 500);
        }
    }
}
