/*
 * Saves edited basic details of a case record. The body binds to a MachineZHVehicleDto and the
 * record id comes from the id parameter. Both go to MechanicsDocumentBll.MachineZHvehicleInfoSet,
 * and its ApiErrDto result becomes the response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.MechanicsDocument;
using Raldatro.GpsModel;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 机主综合服务-->技术档案-->案件管理-->修改基本详细资料
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class MachineZHvehicleInfoSet : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.MachineZHvehicleInfoSet; }
        }
        /// <summary>
        /// 机主综合服务--技术档案->案件管理->修改基本详细资料
        /// </summary>
        protected override object HandleRequest()
        {
            // The id is parsed before the body is bound, so a bad id throws without the DTO ever
            // being read.
            Guid id = Guid.Parse(GetParameters("id"));
            LocationService.Dtos.MechanicsDocumentDtos.MachineZHVehicleDto dto = this.GetParameters<LocationService.Dtos.MechanicsDocumentDtos.MachineZHVehicleDto>();
            var resulet = new MechanicsDocumentBll().MachineZHvehicleInfoSet(dto, id);
            // Only Success returns an empty success response. Any other result is echoed as its
            // numeric failure code.
            if (resulet == LocationService.Dtos.ErrEnumDto.ApiErrDto.Success)
                return Response.Success("");
            else
                return Response.Fail("", (int)resulet);
        }
    }
}
