/*
 * Reports whether the logged-in account's number is private, wrapping the value from
 * GetNumberPrivateStatusBll in an object with the field isprivate. It reads no request parameters
 * and has no failure branch.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using Raldatro.GpsBasicsBll.DraveNex;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 获得隐私状态
    /// </summary>
    [VerifyAuth(true)]
    public class GetNumberPrivateStatus : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.GetNumberPrivateStatus; } }
        protected override object HandleRequest()
        {
            GetNumberPrivateStatusBll bll = new GetNumberPrivateStatusBll();
            var isPrivate = bll.GetNumberPrivateStatus(LogingSession.id);
            return Response.Success("", new { isprivate=isPrivate });
        }
    }
}
