/*
 * Reads the operation data of a spare-part file entry by id through
 * MechanicsDocumentBll.MachineZHoperationGet. The result is returned as the data of a success
 * response with an empty message.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.MechanicsDocument;
using Raldatro.GpsModel;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 机主综合服务--技术档案--零配件档案-->查作业
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class MachineZHoperationGet : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.MachineZHoperationGet; }
        }
        /// <summary>
        /// 机主综合服务--技术档案--零配件档案-->查作业
        /// </summary>
        protected override object HandleRequest()
        {
            // Guid.Parse throws when id is absent or malformed, so no lookup happens in that case.
            Guid id = Guid.Parse(GetParameters("id"));
            return Response.Success("",new MechanicsDocumentBll().MachineZHoperationGet(id));
        }
    }
}
