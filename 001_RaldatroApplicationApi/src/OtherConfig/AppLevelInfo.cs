/*
 * Returns one app password level record fetched by AppLevelBll.Get. The id parameter goes through
 * Guid.Parse, which throws on a missing or malformed value.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(true)]
    /// <summary>
    /// 获取App密码等级相当应信息
    /// </summary>
    public class AppLevelInfo:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AppLevelInfo; }
        }

        protected override object HandleRequest()
        {
            return Raldatro.Application.Api.Response.Success("",new AppLevelBll().Get( Guid.Parse( this.GetParameters("id"))));
        }
    }
}
