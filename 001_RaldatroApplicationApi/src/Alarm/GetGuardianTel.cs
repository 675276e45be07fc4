/*
 * Returns the guardian phone stored in a device's push settings. It first checks that the device
 * has a user and that the session may use the device.
 */
using RaldatroKit.Lib.Json;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.Alarm
{
    /// <summary>
    /// 获取监护人电话
    /// </summary>
    [VerifyAuth(true)]
    public class GetGuardianTel : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetGuardianTel; }
        }

        protected override object HandleRequest()
        {
            var macid = GetParameters("Macid");
            var bll = new GpsBasicsBll.GuanAiBao.BabyInfo();
            // An empty Macid, or one with no user, is answered as a success with empty data, not
            // as an error.
            if (string.IsNullOrEmpty(macid) || bll.GetUserByMacid(macid) == null)
                return Response.Success("", "");
            // Sessions judged NoPower fail with code 50019 before any settings are read.
            if (new GpsBasicsBll.Authe.BusinessVerification().IsUseEquipment(LogingSession, macid) == GpsBasicsBll.Authe.VerificationEnum.NoPower)
                return Response.Fail(lang("loginCk"), 50019);
            var pushSetting = new GpsBasicsBll.UserInfo.GpsUserPushConfigBll().LoadOrAdd(macid);
            // A null or empty PushTel comes back as an empty string.
            return Response.Success("", new { tel = string.IsNullOrEmpty(pushSetting.PushTel) ? "" : pushSetting.PushTel });
        }
    }
}
