/*
 * Saves edited loan details. It binds the body to a MachineLoanInfoDto, takes the vehicle from
 * VINNumber, and returns MachineServerBll.SetMachineLoanInfo's result cast to int.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 编辑贷款信息
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class MachineLoanInfoSet : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.MachineLoanInfoSet; }
        }
        /// <summary>
        /// 编辑车辆信息
        /// </summary>
        protected override object HandleRequest()
        {
            Raldatro.LocationService.Dtos.User4Sinfo.MachineLoanInfoDto machineLoanInfoDto = this.GetParameters<Raldatro.LocationService.Dtos.User4Sinfo.MachineLoanInfoDto>();
            string VINNumber = GetParameters("VINNumber");
            // Every outcome is wrapped in Response.Success, so the numeric value is the only sign
            // of success or failure.
            return Response.Success((int)new MachineServerBll().SetMachineLoanInfo(machineLoanInfoDto, VINNumber));
        }
    }
}
