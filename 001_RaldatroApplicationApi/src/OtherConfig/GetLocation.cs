/*
 * Returns device locations for the listed macids under an appkey, paged by page and limit, by
 * delegating to GpsBusServerBll and returning its result unwrapped.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using System.Web;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(false)]
    /// <summary>
    /// 获取位置信息
    /// </summary>
    public class GetLocation : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetLocation; }
        }
        protected override object HandleRequest()
        {
            string appkey = this.GetParameters("appkey");
            string macids = this.GetParameters("macids");
            // page and limit are required: int.Parse throws when either one is missing or
            // non-numeric.
            int page = int.Parse(this.GetParameters("page"));
            int limit = int.Parse(this.GetParameters("limit"));
            // An empty mapType defaults to BAIDU.
            string mapType = string.IsNullOrEmpty(this.GetParameters("mapType")) ? "BAIDU" : this.GetParameters("mapType");
            return new GpsBusServerBll().GetLocation(appkey, macids, mapType, page, limit);
        }
    }


}
