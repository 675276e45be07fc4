/*
 * Deletes one case record by id through MechanicsDocumentBll.MachineZHDelete. The ApiErrDto result
 * becomes either an empty success or a failure that carries that error's numeric value.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.MechanicsDocument;
using Raldatro.GpsModel;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 机主综合服务-->技术档案-->删除案件
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class MachineZHDelete : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.MachineZHDelete; }
        }
        /// <summary>
        /// 机主综合服务--技术档案-->案件管理
        /// </summary>
        protected override object HandleRequest()
        {
            // id is required: Guid.Parse throws when it is missing or malformed, before any delete
            // is attempted.
            Guid id = Guid.Parse(GetParameters("id"));
            var resulet = new MechanicsDocumentBll().MachineZHDelete(id);
            // Any result other than Success is passed through as the failure code.
            if (resulet == LocationService.Dtos.ErrEnumDto.ApiErrDto.Success)
                return Response.Success("");
            else
                return Response.Fail("", (int)resulet);
        }
    }
}
