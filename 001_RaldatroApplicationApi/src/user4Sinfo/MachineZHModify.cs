/*
 * Updates an existing case record. The record id comes from the id parameter and the new values
 * from the body, bound to a MechanicsDocumentDto. MechanicsDocumentBll.MachineZHModify applies the
 * change, and its ApiErrDto result is mapped to the response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.MechanicsDocument;
using Raldatro.GpsModel;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 机主综合服务--技术档案-->案件管理
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class MachineZHModify : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.MachineZHModify; }
        }
        /// <summary>
        /// 机主综合服务--技术档案-->案件管理->修改案件
        /// </summary>
        protected override object HandleRequest()
        {
            // The id names the record to change. Guid.Parse throws on a missing or malformed value
            // before the body is even bound.
            Guid id = Guid.Parse(GetParameters("id"));
            LocationService.Dtos.MechanicsDocumentDtos.MechanicsDocumentDto dto = this.GetParameters<LocationService.Dtos.MechanicsDocumentDtos.MechanicsDocumentDto>();
            var resulet= new MechanicsDocumentBll().MachineZHModify(id,dto);
            // Success gives an empty success response. Every other ApiErrDto value is returned as
            // the failure code.
            if (resulet== LocationService.Dtos.ErrEnumDto.ApiErrDto.Success)
                return Response.Success("");
            else
                return Response.Fail("", (int)resulet);
        }
    }
}
