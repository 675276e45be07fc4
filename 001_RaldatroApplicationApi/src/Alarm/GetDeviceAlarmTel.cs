/*
 * Reads the alarm-receiving phone settings of one device for the logged-in account through
 * DeviceAlarmTel.Get and returns them unchanged.
 */
using Raldatro.Application.Api.VerifyAttribute;
using RaldatroKit.Lib.RenrinexException;
using System;
using Raldatro.GpsBasicsBll.Alarm;
using RaldatroKit.Lib.Json;

namespace Raldatro.Application.Api.Alarm
{
    /// <summary>
    /// 获取设备报警信息接收电话
    /// </summary>
    [VerifyAuth(true)]
    [VerifyDeviceIdOperation("user_id")]
    public class GetDeviceAlarmTel : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetDeviceAlarmTel; }
        }

        protected override object HandleRequest()
        {
            // Guid.Parse throws when login_id or user_id is missing or malformed, so the request
            // fails instead of returning empty data.
            var loginId = Guid.Parse(GetParameters("login_id"));
            var userId = Guid.Parse(GetParameters("user_id"));
            var rule = new DeviceAlarmTel();
            var result = rule.Get(loginId, userId);
            return Response.Success(result);
        }
    }
}
