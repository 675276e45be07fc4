/*
 * Saves a new guardian phone for a device through the push-config logic, and reports success only
 * when that call returns a positive count.
 */
using Raldatro.Application.Api.VerifyAttribute;


namespace Raldatro.Application.Api.Alarm
{
    /// <summary>
    /// 设置监护人电话
    /// </summary>
    [VerifyAuth(true)]
    [VerifyDeviceOperation("Macid")]
    public class SetGuardianTel : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetGuardianTel; }
        }

        protected override object HandleRequest()
        {
            var macid = GetParameters("Macid");
            var tel = GetParameters("GuardianTel");
            var result = new GpsBasicsBll.UserInfo.GpsUserPushConfigBll().ModifyPushTel(macid, tel);
            // ModifyPushTel's count decides the answer: above zero is success, and zero or less
            // fails with code 500.
            if (result > 0)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
