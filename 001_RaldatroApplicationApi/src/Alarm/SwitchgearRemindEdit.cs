/*
 * Turns the switch reminder on or off and sets its alarm count for the account in the current
 * login session through SwitchgearRemindBll.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using Raldatro.Framework.ToolKit;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Infrastructure;
using RaldatroKit.Lib.RenrinexException;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.XMLSystem;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.AlarmDtos;
using Raldatro.GpsBasicsBll.Alarm;

namespace Raldatro.Application.Api.Alarm
{
    /// <summary>
    /// 设备数开关并设置开关提醒次数
    /// </summary>
    [VerifyAuth(true)]
    public class SwitchgearRemindEdit : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SwitchgearRemindEdit; }
        }

        protected override object HandleRequest()
        {
            // bool.Parse accepts only "true" or "false" in any letter case and throws on anything
            // else, including a missing value.
            var isOpen = bool.Parse(GetParameters("isOpen"));
            // int.Parse throws on a missing or non-numeric alarmNum, so the state is never written
            // with a default count.
            var alarmNum = int.Parse(GetParameters("alarmNum"));
            var bll = new SwitchgearRemindBll();
            // The target is taken from the session id and login type, not from request parameters,
            // so callers can only change their own setting.
            var result = bll.SetState(LogingSession.id, LogingSession.LoginType, isOpen, alarmNum);
            if (result)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
