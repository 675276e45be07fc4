/*
 * Queries a SIM card's state from the sim, iccid and userid parameters through
 * YueXiangSimQueryBll.GetSimState, and wraps whatever it returns in a success response.
 */
using System;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.SIM;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// 月享SIM卡状态查询
    /// </summary>
    [VerifyAuth]
    public class YueXiangSimQuery : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.YueXiangSimQuery; } }

        protected override object HandleRequest()
        {
            var mobile = GetParameters("sim");
            var iccid= GetParameters("iccid");
            // Guid.Parse throws on a missing or malformed userid before the query runs.
            var userid = Guid.Parse(GetParameters("userid"));
            var resultSTr = new YueXiangSimQueryBll().GetSimState(mobile, iccid,userid);

            return Response.Success("", resultSTr);
        }
    }
}
