/*
 * Loads one device's details by whichever identifier the request supplies, with user_id first,
 * then macid, then platenumber, and always returns a success envelope.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.UserInfo;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 标准版根据Macid查询设备信息
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class loadUser : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.loadUser; }
        }

        protected override object HandleRequest()
        {
            string parameter = "";
            string parameterType = "";
            // Only the first non-empty identifier is used; parameterType tells the business layer
            // which kind it is.
            if (!string.IsNullOrEmpty(GetParameters("user_id")))
            {
                parameter = GetParameters("user_id");
                parameterType = "id";
            }
            else if (!string.IsNullOrEmpty(GetParameters("macid")))
            {
                parameter = GetParameters("macid");
                parameterType = "macid";
            }
            else if (!string.IsNullOrEmpty(GetParameters("platenumber")))
            {
                parameter = GetParameters("platenumber");
                parameterType = "platenumber";
            }
            // If none of the three is given, parameter and parameterType are both "".
            LoadUserBll loadUserBll = new LoadUserBll();
            // The session time zone is passed so that times can be localised.
            LoadUserDto user = loadUserBll.LoadUser(parameter, LogingSession.timeZone, parameterType);

            // Returned as a success even when user is null.
            return Response.Success("", user);
        }
    }
}
