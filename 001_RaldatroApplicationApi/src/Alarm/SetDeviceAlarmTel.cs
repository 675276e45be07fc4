/*
 * Stores the phone number and the Times value that control alarm delivery for one device through
 * DeviceAlarmTel.Set, and reports the outcome as success or a 500 failure.
 */
using Raldatro.Application.Api.VerifyAttribute;
using RaldatroKit.Lib.RenrinexException;
using System;

using Raldatro.GpsBasicsBll.Alarm;

namespace Raldatro.Application.Api.Alarm
{
    /// <summary>
    /// 设置设备报警信息接收电话
    /// </summary>
    [VerifyAuth(true)]
    [VerifyDeviceIdOperation("user_id")]
    public class SetDeviceAlarmTel : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetDeviceAlarmTel; }
        }

        protected override object HandleRequest()
        {
            // Guid.Parse throws on a missing or malformed id, so the setting is never written with
            // a default id.
            var loginId = Guid.Parse(GetParameters("login_id"));
            var userId = Guid.Parse(GetParameters("user_id"));
            var times = GetParameters("Times");
            var alarmTel = GetParameters("AlarmTel");
            var rule = new DeviceAlarmTel();
            var result = rule.Set(loginId, userId, times, alarmTel);
            // Set returns an int; only a positive value counts as success, while zero or less
            // yields Fail with code 500.
            if (result > 0)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
