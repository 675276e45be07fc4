/*
 * Stores one key/value extension entry for a device through LoadUserBll.SetGpsExtendInfo.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.Application.Api.userInfo
{
    [VerifyAuth(true)]
    //设置拓展信息   
    public class SetGpsExtendInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetGpsExtendInfo; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            string key = GetParameters("key");
            string value = GetParameters("value");

            ApiErrDto resut = new LoadUserBll().SetGpsExtendInfo(macid, key, value);

            // Any result other than OK becomes a 500 failure, so the specific ApiErrDto value does
            // not reach the caller.
            if (resut == ApiErrDto.OK)
            {
                return Response.Success("");
            }
            else
            {
                return Response.Fail("", 500);
            }
        }

    }
}
