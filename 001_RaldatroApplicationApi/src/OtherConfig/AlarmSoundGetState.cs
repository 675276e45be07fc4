/*
 * Returns the alarm sound switch state of the logged-in account, read by AlarmSoundSwitchBll from
 * the session id and login type, as an object with a single state field.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using System.Web;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(true)]
    public class AlarmSoundGetState:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AlarmSoundGetState; }
        }
        protected override object HandleRequest()
        {
            int res = new AlarmSoundSwitchBll().GetState(LogingSession.id, LogingSession.LoginType);
            return Raldatro.Application.Api.Response.Success("", new { state = res });
        }
    }
}
