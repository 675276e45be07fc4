/*
 * Deletes one resident location, by its id, for the user in the userid parameter through
 * ResidentServerBll.DeleteResident; a false result becomes a 500 failure.
 */
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;
using System;
using Raldatro.Authe;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 删除常驻地
    /// </summary>
    [VerifyAuth(true)]
    [VerifyModularOperation(OperationAuthorityType.Resident)]
    public class DeleteResident : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeleteResident; }
        }

        protected override object HandleRequest()
        {
            Guid id= new Guid(GetParameters("id"));
            Guid userId = new Guid(GetParameters("userid"));
            // The BLL takes the user id first and the record id second; both ids come from new
            // Guid, which throws on malformed text.
            if (!new ResidentServerBll().DeleteResident( userId,id))
            {
                return Response.Fail("", 500);
            }
            else
            {
                return Response.Success("");
            }
        }
    }
}
