/*
 * Turns the offline alarm on or off for userid through AdvancedSettingBll.SetOfflineAlarm. It
 * returns success when that call reports true and failure code 500 otherwise.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using System;

namespace Raldatro.Application.Api.userInfo
{
    //设置离线报警开关
    [VerifyAuthAttribute(true)]
    public class SetOfflineAlarmSwitch : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetOfflineAlarmSwitch; }
        }
        protected override object HandleRequest()
        {
            Guid userid = Guid.Parse(GetParameters("userid"));
            // param 0 means off and any other integer means on; a non-integer param throws before
            // the setting call.
            bool valu = int.Parse(GetParameters("param")) == 0 ? false : true;

            bool result = new AdvancedSettingBll().SetOfflineAlarm(userid, valu);

            if (!result)
                return Response.Fail("", 500);
            return Response.Success("");
        }
    }
}
