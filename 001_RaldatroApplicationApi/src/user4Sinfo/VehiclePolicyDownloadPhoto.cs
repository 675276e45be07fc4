/*
 * Returns insurance document photos for a vehicle. It splits the comma-separated keys parameter,
 * reads the LOGIN_SITE configuration value, and passes these to VehiclePolicyBll.DownloadPhoto
 * with macid and the session's mds value.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 下载保险资料
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class VehiclePolicyDownloadPhoto : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.VehiclePolicyDownloadPhoto; }
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            // The keys are split on commas with no trimming, so "a, b" yields "a" and " b". An
            // empty string yields a single empty key.
            string[] key = GetParameters("keys").Split(',');
            // The site value comes from configuration on each request, not from the client.
            string site= Raldatro.XMLSystem.XMLAPI.confings("LOGIN_SITE");
            return Response.Success("",new VehiclePolicyBll().DownloadPhoto(macid, site, LogingSession.mds, key));
        }
    }
}
