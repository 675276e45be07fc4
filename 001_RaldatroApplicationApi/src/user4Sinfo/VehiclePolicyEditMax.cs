/*
 * Saves insurance details edited from the large-image view. It binds the same VehiclePolicyEditDto
 * as VehiclePolicyEdit but calls VehiclePolicyBll.PolicyEditMax, without the session user id. The
 * result maps to success or code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 补充保险资料-保险到期提醒-打开大图编辑
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class VehiclePolicyEditMax : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.VehiclePolicyEditMax; }
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        protected override object HandleRequest()
        {
            Raldatro.LocationService.Dtos.User4Sinfo.VehiclePolicyEditDto vehicleInfo = this.GetParameters<Raldatro.LocationService.Dtos.User4Sinfo.VehiclePolicyEditDto>();
            string macid = GetParameters("macid");
            // Unlike VehiclePolicyEdit, no user id is passed here.
            var result = new VehiclePolicyBll().PolicyEditMax(vehicleInfo, macid);
            // Every non-Success result is reported as failure code 500 with an empty message.
            if (result == LocationService.Dtos.ErrEnumDto.ApiErrDto.Success)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
