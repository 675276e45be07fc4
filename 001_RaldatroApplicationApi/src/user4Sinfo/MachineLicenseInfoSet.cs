/*
 * Saves edited licence plate details. The body binds to a MachineLicenseInfoDto, the target
 * vehicle comes from the VINNumber parameter, and MachineServerBll.SetMachineLicenseInfo's result
 * is cast to int and returned.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 编辑牌照信息
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class MachineLicenseInfoSet : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.MachineLicenseInfoSet; }
        }
        /// <summary>
        /// 编辑车辆信息
        /// </summary>
        protected override object HandleRequest()
        {
            Raldatro.LocationService.Dtos.User4Sinfo.MachineLicenseInfoDto machineLicenseInfoDto = this.GetParameters<Raldatro.LocationService.Dtos.User4Sinfo.MachineLicenseInfoDto>();
            string VINNumber = GetParameters("VINNumber");
            // Response.Success wraps every outcome, so the client must read the integer to tell
            // whether the update applied.
            return Response.Success((int)new MachineServerBll().SetMachineLicenseInfo(machineLicenseInfoDto, VINNumber));
        }
    }
}
