/*
 * Registers an installed device through GpsBusServerBll from appkey, macid and macName under
 * VerifyAuth(false), and returns that call's result directly instead of a Response wrapper.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using System.Web;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    /// <summary>
    /// 装完设备提交设备信息，添加设备及设备和附属数据绑定
    /// </summary>
    [VerifyAuth(false)]
    public class AddingEquipment : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AddingEquipment; }
        }

        protected override object HandleRequest()
        {
            string appkey = this.GetParameters("appkey");
            string macid = this.GetParameters("macid");
            // An empty or missing macid returns a plain false without calling the business layer.
            if (string.IsNullOrEmpty(macid)) return false;
            string macName = this.GetParameters("macName");
            return new GpsBusServerBll().AddingEquipment(appkey, macid, macName);
        }

    }
}
