/*
 * Returns BMSserverBll.VoltageList for the requested macid as a success without any null check, so
 * every outcome, including null, is reported as success.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.UserInfo;
using System.Collections.Concurrent;

namespace Raldatro.Application.Api.userInfo
{
    //获取电压列表
    [VerifyAuth(true)]
    public class GetVoltageListKB : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetVoltageListKB; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            return Response.Success("", new BMSserverBll().VoltageList(macid));
        }
    }
}
