/*
 * Fetches a device's details by macid and returns them as a success, or a 500 failure when the
 * lookup gives null.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.UserInfo;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// loadUser
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class loadUserV3 : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.loadUserV3; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            LoadUserV3Bll bll = new LoadUserV3Bll();
            // A null DTO is the only failure case.
            LoadUserV3Dto userData = bll.GetLoadUser(macid);
            if (userData == null)
                return Response.Fail("", 500);

            return Response.Success("", userData);
        }
    }
}
