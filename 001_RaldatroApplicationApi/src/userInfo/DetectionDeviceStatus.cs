/*
 * Checks a device's status by macid through DeviceNumberRegisterAccountBll.DetectionStatus; the
 * class carries VerifyAuth(false).
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 检测设备状态
    /// </summary>
    [VerifyAuth(false)]
    public class DetectionDeviceStatus : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DetectionDeviceStatus; }
        }

        protected override object HandleRequest()
        {
            var macid = GetParameters("macid");

            var deviceNumberRegisterAccountBll = new DeviceNumberRegisterAccountBll();
            var dto = deviceNumberRegisterAccountBll.DetectionStatus(macid);
            // The returned enum counts as success only when its numeric value is 200; any other
            // value is sent back as the failure code.
            if ((int)dto != 200)
            {
                return Response.Fail("", (int) dto);
            }
            else
            {
                return Response.Success("");
            }
        }
    }
}
