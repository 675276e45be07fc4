/*
 * Queries a SIM card's status by SIM number through SelectSIMStatusBll.SelectSIMStatusSim. The
 * BLL's ref message is used as the response message in both outcomes.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.SIM;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// 查询SIM卡状态（新）
    /// </summary>
    [VerifyAuth(false)]
    public class SelectSIMStatusSim : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.SelectSIMStatusSim; } }

        protected override object HandleRequest()
        {
            var strMessage = "";
            var sim = GetParameters("sim");
            var messageList = new SelectSIMStatusBll().SelectSIMStatusSim(sim, ref strMessage);

            // A null result maps to a 500 failure; any non-null result, even an empty one, is
            // success.
            if (messageList != null)
                return Response.Success(strMessage, messageList);
            else
                return Response.Fail(strMessage, 500);
        }

    }
}
