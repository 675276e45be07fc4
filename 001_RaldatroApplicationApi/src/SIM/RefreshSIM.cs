/*
 * Refreshes SIM data for a company id and returns the message that RefreshSIMBll writes through
 * its ref parameter.
 */
using System;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.SIM;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// RefreshSIM
    /// </summary>
    [VerifyAuth]
    public class RefreshSIM : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.RefreshSIM; } }

        protected override object HandleRequest()
        {
            string strMessage = "";

            Guid custid = string.IsNullOrEmpty(GetParameters("custid")) ? Guid.Empty : new Guid(GetParameters("custid"));//公司id

            new RefreshSIMBll().RefreshSIM(custid, ref strMessage);

                // Success is returned in every case that does not throw, carrying strMessage as
                // data. An empty custid passes Guid.Empty.
                return Response.Success("", strMessage);
        }
    }
}
