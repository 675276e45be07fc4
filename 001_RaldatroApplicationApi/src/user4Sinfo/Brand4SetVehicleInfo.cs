/*
 * Saves edited vehicle details for the dealer vehicle list. It binds the body to a
 * Brand4SetVehicleInfoDto, takes VINNumber from its own parameter, and returns the int-cast result
 * of Brand4SServerBll.SetVehicleInfo.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 车商用车辆列表--编辑车辆信息
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class Brand4SetVehicleInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.Brand4SetVehicleInfo; }
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        protected override object HandleRequest()
        {
            Raldatro.LocationService.Dtos.User4Sinfo.Brand4SetVehicleInfoDto vehicleInfo = this.GetParameters<Raldatro.LocationService.Dtos.User4Sinfo.Brand4SetVehicleInfoDto>();
            string VINNumber = GetParameters("VINNumber");
            // Response.Success is used whatever SetVehicleInfo returns, so its numeric value is
            // the only signal of the outcome.
            return Response.Success((int)new Raldatro.GpsBasicsBll.User4Sinfo.Brand4SServerBll().SetVehicleInfo(vehicleInfo, VINNumber));
        }
    }
}
