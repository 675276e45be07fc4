/*
 * Deletes an authorization by the EmpowerId Guid, passing the session id alongside it to
 * EmpowerServerBll.Delete; a false result gives a 500 failure.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;
using System;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 删除授权
    /// </summary>
    [VerifyAuth(true)]
    public class EmpowerDelete : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.EmpowerDelete; }
        }

        protected override object HandleRequest()
        {
            // A missing or malformed EmpowerId makes Guid.Parse throw.
            Guid EmpowerId = Guid.Parse(GetParameters("EmpowerId"));
            EmpowerServerBll bll = new EmpowerServerBll();
            if (bll.Delete(EmpowerId, LogingSession.id))
            {
                return Response.Success("");
            }
            else
            {
                return Response.Fail("", 500);
            }
        }
    }
}
