/*
 * Stores the alarm sound switch state from the state parameter for the logged-in account, keyed by
 * session id and login type.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(true)]
    public class AlarmSoundSwitchSetting:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AlarmSoundSwitchSetting; }
        }
        protected override object HandleRequest()
        {
            // int.Parse throws on a missing or non-numeric state. Any ApiErrDto other than 成功 is
            // returned as its numeric failure code.
            int state= int.Parse(GetParameters("state"));
            ApiErrDto res =new AlarmSoundSwitchBll().Set(LogingSession.id, state, LogingSession.LoginType);
            if (res == ApiErrDto.成功) return Raldatro.Application.Api.Response.Success("");
            else return Raldatro.Application.Api.Response.Fail("", (int)res);
        }
    }
}
