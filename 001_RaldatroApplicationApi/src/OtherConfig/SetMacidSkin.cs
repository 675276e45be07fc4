/*
 * Sets the display icon of the device given by macid through AppLevelBll.SetSkin, returning an
 * empty success or failure code 500 from its boolean result.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using System.Web;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(true)]
    public class SetMacidSkin:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetMacidSkin; }
        }
        protected override object HandleRequest()
        {
            string macid = this.GetParameters("macid");
            string icon = this.GetParameters("icon");
            bool result = new AppLevelBll().SetSkin(macid,icon);
            if (result) return Raldatro.Application.Api.Response.Success("");
            else return Raldatro.Application.Api.Response.Fail("", 500);
        }
    }
}
