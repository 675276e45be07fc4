/*
 * Cancels the SOS alarm for a device identified by its macid parameter. The boolean from
 * CancelSOSWarnBLL.CancelSOSByMacid becomes either success or a 500 failure.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 取消sos报警,通过macid
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class CancelSOSWarnByMacid : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.CancelSOSWarnByMacid;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // The macid is passed on as received; unlike the other Macid-based handlers, no user
            // lookup runs before the cancel call.
            var macid = GetParameters("macid");
            CancelSOSWarnBLL csbll = new CancelSOSWarnBLL();
            if (csbll.CancelSOSByMacid(macid))
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
