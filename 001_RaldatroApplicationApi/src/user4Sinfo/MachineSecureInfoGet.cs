/*
 * Returns the insurance details for the vehicle named by VINNumber, fetched with
 * MachineServerBll.GetMachineSecureInfo and wrapped in a success response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 查看保险信息
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class MachineSecureInfoGet : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.MachineSecureInfoGet; }
        }
        /// <summary>
        /// 车辆保险信息
        /// </summary>
        protected override object HandleRequest()
        {
            string VINNumber = GetParameters("VINNumber");
            // The VIN string goes to the business layer unchanged, with no format check in this
            // handler.
            return Response.Success(new MachineServerBll().GetMachineSecureInfo(VINNumber));
        }
    }
}
