/*
 * Returns the count of new alarm notices for the logged-in account, computed by
 * AlarmSignBll.GetSignNum from the session id and wrapped as an object with a num field.
 */
using Raldatro.GpsBasicsBll.Optimization.Alarm;
using Raldatro.GpsBasicsBll.OtherConfig;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    /// <summary>
    /// 报警新消息提示
    /// </summary>
    [VerifyAuth(true)]
    public class GetAlarmSignNum : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetAlarmSignNum; }
        }
        protected override object HandleRequest()
        {
            return Raldatro.Application.Api.Response.Success("", new
            {
                num = new AlarmSignBll().GetSignNum(LogingSession.id)
            });
        }
    }
}
