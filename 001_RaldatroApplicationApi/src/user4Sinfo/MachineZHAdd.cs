/*
 * Creates a new case record in the owner's technical file. It binds the body to a
 * MechanicsDocumentDto and passes it, with the session user's id, to
 * MechanicsDocumentBll.MachineZHAdd. The ApiErrDto result is then mapped to a success or failure
 * response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.MechanicsDocument;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 机主综合服务--技术档案-->案件管理-->新增案件
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class MachineZHAdd : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.MachineZHAdd; }
        }
        /// <summary>
        /// 机主综合服务--技术档案-->案件管理->新增案件
        /// </summary>
        protected override object HandleRequest()
        {
            LocationService.Dtos.MechanicsDocumentDtos.MechanicsDocumentDto dto = this.GetParameters<LocationService.Dtos.MechanicsDocumentDtos.MechanicsDocumentDto>();
            // The session user id is supplied by the server rather than the client, so the new
            // record is tied to whoever is logged in.
            var resulet = new MechanicsDocumentBll().MachineZHAdd(dto, LogingSession.id);
            // Only ApiErrDto.Success gives an empty success response. Any other value is sent back
            // as the failure code, so the client sees the specific business error number.
            if (resulet == LocationService.Dtos.ErrEnumDto.ApiErrDto.Success)
                return Response.Success("");
            else
                return Response.Fail("", (int)resulet);
        }
    }
}
