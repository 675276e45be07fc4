/*
 * Saves edited insurance details. The body binds to a MachineSecureInfoDto, the vehicle is chosen
 * by the VINNumber parameter, and MachineServerBll.SetMachineSecureInfo's result is cast to int
 * and returned.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 编辑保险信息
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class MachineSecureInfoSet : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.MachineSecureInfoSet; }
        }
        /// <summary>
        /// 编辑车辆信息
        /// </summary>
        protected override object HandleRequest()
        {
            Raldatro.LocationService.Dtos.User4Sinfo.MachineSecureInfoDto machineSecureInfoDto = this.GetParameters<Raldatro.LocationService.Dtos.User4Sinfo.MachineSecureInfoDto>();
            string VINNumber = GetParameters("VINNumber");
            // The handler never returns a failure response itself; the outcome lives only in the
            // integer result.
            return Response.Success((int)new MachineServerBll().SetMachineSecureInfo(machineSecureInfoDto, VINNumber));
        }
    }
}
