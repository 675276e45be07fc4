/*
 * Stops the current alarm sound of a device given by Macid. It sends the integer in BeepSwitch to
 * AlarmSwitch.Stop and maps a positive result to success.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsBasicsBll.BridaTia;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 停止当前产生的警报
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class StopThisAlarmSound : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.StopThisAlarmSound;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var Macid = GetParameters("Macid");
            // An empty Macid, or one with no user, returns success with an empty payload and stops
            // nothing.
            if (string.IsNullOrEmpty(Macid) || new BabyInfo().GetUserByMacid(Macid) == null)
            { return Response.Success(""); }
            var Beep = 0;
            // A missing or non-integer BeepSwitch becomes 0, because int.TryParse writes 0 on
            // failure, and 0 is then sent to Stop.
            int.TryParse(GetParameters("BeepSwitch"), out Beep);
            var Switch = new AlarmSwitch();

            // Zero or a negative result from Stop is reported as a 500 failure.
            if (Switch.Stop(Macid, Beep) > 0)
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
