/*
 * Sets the alarm switch of a device given by Macid to the integer in AlarmSwitch through
 * AlarmSwitch.Set. A positive result maps to success.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsBasicsBll.BridaTia;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 设置闹不开关
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class SetAlarmSwitch : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.SetAlarmSwitch;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {

            var Macid = GetParameters("Macid");
            // An empty Macid, or one with no user, returns success with an empty payload and
            // changes nothing.
            if (string.IsNullOrEmpty(Macid) || new BabyInfo().GetUserByMacid(Macid) == null)
            { return Response.Success(""); }
            var alarmSwitch = 0;
            // A missing or non-integer AlarmSwitch becomes 0, because int.TryParse writes 0 on
            // failure, and 0 is then sent to Set.
            int.TryParse(GetParameters("AlarmSwitch"), out alarmSwitch);
            var Switch = new AlarmSwitch();

            // Zero or a negative result from Set is reported as a 500 failure.
            if (Switch.Set(Macid, alarmSwitch) > 0)
            {
                return Response.Success("");
            }
            else
            {
                return Response.Fail("", 500);
            }

        }
    }
}
