/*
 * Passes the time value as the timeout for userid to ResidentServerBll.SetTimeout and returns that
 * call's result as a success, whatever its value.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using System;

namespace Raldatro.Application.Api.userInfo
{
    //设置常驻设备接收超时
    [VerifyAuthAttribute(true)]
    public class SetResidentTimeout : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetResidentTimeout; }
        }
        protected override object HandleRequest()
        {
            // time must be an integer, or the request throws.
            int time = int.Parse(GetParameters("time"));
            Guid userid = Guid.Parse(GetParameters("userid"));

            return Response.Success(new ResidentServerBll().SetTimeout(userid, time));
        }
    }
}
