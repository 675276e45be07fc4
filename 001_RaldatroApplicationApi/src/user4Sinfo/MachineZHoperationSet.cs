/*
 * Saves warranty and operation data for a spare-part file entry. It binds the body to a
 * MechanicsOperatingDto, takes the entry id from the id parameter, and passes both to
 * MechanicsDocumentBll.MachineZHoperationSet. The ApiErrDto result is then mapped to the response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.MechanicsDocument;
using Raldatro.GpsModel;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 机主综合服务--技术档案-零配件档案-保修信息
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class MachineZHoperationSet : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.MachineZHoperationSet; }
        }
        /// <summary>
        /// 机主综合服务--技术档案-零配件档案-保修信息
        /// </summary>
        protected override object HandleRequest()
        {
            Guid id= Guid.Parse(GetParameters("id"));
            LocationService.Dtos.MechanicsDocumentDtos.MechanicsOperatingDto dto = this.GetParameters<LocationService.Dtos.MechanicsDocumentDtos.MechanicsOperatingDto>();
            // The argument order here is dto then id, unlike MachineZHModify, which passes id
            // first.
            var resulet= new MechanicsDocumentBll().MachineZHoperationSet(dto, id);
            // A non-Success result is returned with its own numeric value as the failure code.
            if (resulet== LocationService.Dtos.ErrEnumDto.ApiErrDto.Success)
                return Response.Success("");
            else
                return Response.Fail("", (int)resulet);
        }
    }
}
