/*
 * Reads the editable basic details of a case record by id through
 * MechanicsDocumentBll.MachineZHvehicleInfoGet. It returns them as success data with an empty
 * message, for use before an edit.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.MechanicsDocument;
using Raldatro.GpsModel;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 机主综合服务-->技术档案-->修改查看基本详细资料
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class MachineZHvehicleInfoGet : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.MachineZHvehicleInfoGet; }
        }
        /// <summary>
        /// 机主综合服务-->技术档案-->案件管理->修改查看基本详细资料
        /// </summary>
        protected override object HandleRequest()
        {
            // Guid.Parse throws when id is missing or malformed.
            Guid id = Guid.Parse(GetParameters("id"));
            return Response.Success("", new MechanicsDocumentBll().MachineZHvehicleInfoGet(id));
        }
    }
}
