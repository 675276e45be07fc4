/*
 * Checks whether a client app version is the latest by passing appName, platform and version to
 * GetIsLastAppVersionBll. The GeLastestAndDownloadUrlDto it builds is returned as success data.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.LocationService.Dtos.OtherConfig;
using System.Web;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(false)]
    /// <summary>
    /// 检测app是否是最新版本方法
    /// </summary>
    public class getIsLastAppVersion : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getIsLastAppVersion; }
        }

        protected override object HandleRequest()
        {
            GetIsLastAppVersionBll GetIsLastAppVersionBll = new GetIsLastAppVersionBll();
            string appName = this.GetParameters("appName");
            string platform = this.GetParameters("platform");
            // The version string is forwarded unparsed, so its format and the comparison are left
            // to the BLL.
            string version = this.GetParameters("version");

            GeLastestAndDownloadUrlDto AsVersionResult = GetIsLastAppVersionBll.GetIsLastAppVersion(appName, platform, version);
            return Raldatro.Application.Api.Response.Success("", AsVersionResult);
        }
    }
}
