/*
 * Returns the basic details of one case record by id, using MechanicsDocumentBll.MachineZHsingle.
 * The result is sent as success data with an empty message.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.MechanicsDocument;
using Raldatro.GpsModel;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 机主综合服务--技术档案-->案件管理-->查看基本详细资料
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class MachineZHsingle : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.MachineZHsingle; }
        }
        /// <summary>
        /// 机主综合服务--技术档案-->案件管理
        /// </summary>
        protected override object HandleRequest()
        {
            // A missing or malformed id makes Guid.Parse throw before the lookup.
            Guid id = Guid.Parse(GetParameters("id"));
            return Response.Success("",new MechanicsDocumentBll().MachineZHsingle(id));
        }
    }
}
