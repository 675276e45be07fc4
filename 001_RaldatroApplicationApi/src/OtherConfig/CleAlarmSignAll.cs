/*
 * Marks all alarm notices of the logged-in account as read through GpsWarningBll.SetAllRead, using
 * the session id.
 */
using Raldatro.GpsBasicsBll.Optimization.Alarm;
using Raldatro.GpsBasicsBll.OtherConfig;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    /// <summary>
    /// 清空报警新信息提示
    /// </summary>
    [VerifyAuth(true)]
    public class CleAlarmSignAll : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.CleAlarmSignAll; }
        }

        protected override object HandleRequest()
        {

            bool result = new GpsWarningBll().SetAllRead(LogingSession.id);
            // A false result fails with 500 here, so the resutl field in the success payload is
            // always the string "True".
            if (!result) return Raldatro.Application.Api.Response.Fail("", 500);
            return Raldatro.Application.Api.Response.Success("", new
            {
                resutl = result.ToString()
            });
        }
    }
}
