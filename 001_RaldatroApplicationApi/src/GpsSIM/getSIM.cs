/*
 * Looks up a SIM record by IMSI together with the logged-in user's id through GetSIMBll. It
 * returns the record on success, or an empty-description failure when nothing comes back.
 */
using Raldatro.GpsBasicsBll.GpsSIM;
using Raldatro.LocationService.Dtos.GpsSIM;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using System;

namespace Raldatro.Application.Api.GpsSIM
{
    /// <summary>
    /// 使用SQL已过期接口
    /// </summary>
    [VerifyAuth(true),Obsolete("使用SQL已过期接口")]
    public class getSIM : ResponseOutput
    {
        /// <summary>
        /// 接口qurryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.getSIM; }
        }

        /// <summary>
        /// 处理结果信息
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            GetSIMBll getSIMBll = new GetSIMBll();
            string iMSI = GetParameters("IMSI");//SIM卡IMSI标识
            // The id comes from the session rather than from the request, so the caller cannot
            // choose it.
            Guid sortID = LogingSession.id;
            GetSIMDto gsd = getSIMBll.GetSIM(sortID, iMSI);//查找车辆设备表
            if (gsd != null)
                return Response.Success("", gsd);
            else
                return Response.Fail("");
        }
    }
}
