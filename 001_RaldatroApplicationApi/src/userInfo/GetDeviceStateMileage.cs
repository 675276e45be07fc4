/*
 * Returns the mileage value from AdvancedSettingBll.GetDeviceMileage for one device, wrapped in an
 * object under the name stateMileage.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 获取设备状态里程
    /// </summary>
    [VerifyAuth(true)]
    public class GetDeviceStateMileage : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetDeviceStateMileage; }
        }

        protected override object HandleRequest()
        {
            // The parameter is read as "Macid", with a capital M.
            string Macid = GetParameters("Macid");
            return Response.Success("", new { stateMileage = new AdvancedSettingBll().GetDeviceMileage(Macid) });
        }
    }
}
