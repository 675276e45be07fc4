/*
 * Reports both switch states of a device, AlarmSwitch and BeepSwitch, reading each through one
 * AlarmSwitch object for the given Macid.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsBasicsBll.BridaTia;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 获取当前开关的状态(主开关和静音开关)
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class GetAlarmSwitch : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetAlarmSwitch;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {

            var Macid = GetParameters("Macid");
            // An empty Macid, or one with no user, returns success with an empty payload, so the
            // reply then lacks both switch fields.
            if (string.IsNullOrEmpty(Macid) || new BabyInfo().GetUserByMacid(Macid) == null)
            { return Response.Success(""); }
            var Switch = new AlarmSwitch();
            return Response.Success("", new { AlarmSwitch = Switch.GetAlarmSwitch(Macid), BeepSwitch = Switch.GetBeepSwitch(Macid) });
        }
    }
}
