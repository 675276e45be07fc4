/*
 * Returns the logged-in account's profile as a getLCBUserInfoDto. When it is null, the failure
 * reply uses the message and code that the business layer wrote through its out parameters.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using Raldatro.LocationService.Dtos.DraveNexDtos;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 获得和车了么当前账户的个人信息
    /// </summary>
    [VerifyAuth(true)]
    public class getLCBUserInfo : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.getLCBUserInfo; } }
        protected override object HandleRequest()
        {
            // These starting values are always overwritten by the out call before they are used.
            string strErrorMes = "";
            int intErrorCode = 500;
            getLCBUserInfoBll bll = new getLCBUserInfoBll();
            getLCBUserInfoDto result = bll.getLCBUserInfo(LogingSession.id, out strErrorMes, out intErrorCode);
            if (result != null)
            {
                return Response.Success("", result);
            }
            return Response.Fail(strErrorMes, intErrorCode);

        }
    }
}
