/*
 * Deletes one pledge record by id through TwoPledgeBll; besides login, the class requires the
 * MortgagePoint operation right, which VerifyModularOperationAttribute checks against the session.
 */
using System;
using System.Net;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 删除授权
    /// </summary>
     [VerifyAuth(true)]
     [VerifyModularOperation(OperationAuthorityType.MortgagePoint)]
    public class DeletePledge : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeletePledge; }
        }
        protected override object HandleRequest()
        {
            // The Guid constructor throws on a missing or malformed pledgeId, so no delete is
            // attempted.
            Guid pledgeId = new Guid(GetParameters("pledgeId"));

            if (!new TwoPledgeBll().DeletePledge(pledgeId)) return Response.Fail("", HttpStatusCode.InternalServerError);

            return Response.Success("");
        }
    }
}
