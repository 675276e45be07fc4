/*
 * Returns the licence plate details for the vehicle named by VINNumber, through
 * MachineServerBll.GetMachineLicenseInfo, wrapped in a success response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 查看牌照信息
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class MachineLicenseInfoGet : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.MachineLicenseInfoGet; }
        }
        /// <summary>
        /// 车辆详细信息
        /// </summary>
        protected override object HandleRequest()
        {
            string VINNumber = GetParameters("VINNumber");
            // The VIN is passed on unchanged, with no format check in this handler.
            return Response.Success(new MachineServerBll().GetMachineLicenseInfo(VINNumber));
        }
    }
}
