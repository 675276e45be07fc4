/*
 * Marks an alarm as viewed or not viewed for a device after old-style authentication, and maps the
 * BLL's returned count to the legacy response shape.
 */
using Raldatro.Application.Api.Old;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using Raldatro.XMLSystem;
using RaldatroKit.Lib.RenrinexException;
using Raldatro.GpsBasicsBll.AppBlue;

namespace Raldatro.Application.Api.AppBlue
{
    /// <summary>
    /// 设置报警是否被查看
    /// </summary>
    [VerifyAuth(false)]
    public class setAlarmStatus : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.setAlarmStatus; }
        }

        protected override object HandleRequest()
        {
            // visited goes through int.Parse, so a missing or non-numeric value throws before
            // authentication.
            var visited = int.Parse(GetParameters("visited"));
            var alarmtype = GetParameters("alarmtype");
            // An absent id is sent to the BLL as "0".
            var id = string.IsNullOrEmpty(GetParameters("id")) ? "0" : GetParameters("id");
            var macid = GetParameters("macid");
            var lang = string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language");
            if (!BusinessOldVerification.Authe(this, false))
            {
                throw new RenrinexException(XMLAPI.langs(lang, "userMessage1"));
            }//权限判断
            var bll = new setAlarmStatusBll();
            var dto = bll.SetAlarmStatus(id, macid, alarmtype, visited);

            // Success means dto > 0, and status carries dto itself. So a result of 0 gives success
            // false, message userMessage5 and status 0.
            return new { success = dto > 0, info = dto > 0 ? XMLAPI.langs(lang, "userMessage6") : XMLAPI.langs(lang, "userMessage5"), status = dto, result = "" };
        }
    }
}
