/*
 * Saves edited insurance details for a vehicle. The body binds to a VehiclePolicyEditDto, the
 * vehicle comes from macid, and the session user's id is passed to VehiclePolicyBll.PolicyEdit.
 * The result is reduced to success or code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 补充保险资料-保存
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class VehiclePolicyEdit : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.VehiclePolicyEdit; }
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        protected override object HandleRequest()
        {
           Raldatro.LocationService.Dtos.User4Sinfo.VehiclePolicyEditDto vehicleInfo = this.GetParameters<Raldatro.LocationService.Dtos.User4Sinfo.VehiclePolicyEditDto>();
            string macid = GetParameters("macid");
            // The session user id is supplied by the server, so the editor is taken from the login
            // rather than from request data.
            var result = new VehiclePolicyBll().PolicyEdit(vehicleInfo, macid, LogingSession.id);
            // Any non-Success ApiErrDto becomes the same failure code 500.
            if (result == LocationService.Dtos.ErrEnumDto.ApiErrDto.Success)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
