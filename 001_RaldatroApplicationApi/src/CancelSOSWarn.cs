/*
 * Cancels the SOS alarm for the user id given in the request. The boolean returned by
 * CancelSOSWarnBLL.CancelSOS is mapped to success or to a 500 failure.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.LocationService.Dtos.GetTracksDtos;
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 取消sos报警
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class CancelSOSWarn : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.CancelSOSWarn;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // The id is read from the userid parameter, not from the session. new Guid throws
            // FormatException if the value is not a valid GUID.
            Guid userid = new Guid(GetParameters("userid"));
            CancelSOSWarnBLL csbll = new CancelSOSWarnBLL();
            if (csbll.CancelSOS(userid))
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
