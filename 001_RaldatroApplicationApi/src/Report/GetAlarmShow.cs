/*
 * Returns the logged-in account's alarm-type display setting, read by AlarmShowBll for the session
 * id and login type and wrapped under showType; SaveAlarmShow stores it with the same keys.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Report;

namespace Raldatro.Application.Api.Report
{
    ///<summary>获取报警类型展示配置</summary>
    [VerifyAuth(true)]
    public class GetAlarmShow : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetAlarmShow; }
        }

        protected override object HandleRequest()
        {
            return Response.Success("",new { showType = new AlarmShowBll().GetAlarmShow(LogingSession.id, LogingSession.LoginType) });
        }
    }
}
