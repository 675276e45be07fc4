/*
 * Submits a rescue for an alarm given by device macid and alarm time, and maps SubmitRescueBll's
 * boolean result to success or failure.
 */
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.GpsUser4S
{
    /// <summary>
    /// 报警记录救援提交
    /// </summary>
    [VerifyAuth(true)]
    public class submitRescue : ResponseOutput
    {

        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.submitRescue; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var bll = new SubmitRescueBll();
            var macid = GetParameters("macid");//MACID
            // alarmTime is converted with the GetDateTime extension; that value and macid are all
            // that SubmitRescue receives.
            var alarmTime = GetParameters("alarmTime").GetDateTime();//报警时间

            if (bll.SubmitRescue(macid, alarmTime))
                return Response.Success("");
            return Response.Fail("");
        }
    }
}
