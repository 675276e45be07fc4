/*
 * Moves a customer to a new parent within a school. It reads the parent, customer and school
 * GUIDs, refuses the move unless the logged-in session has power over both the parent and the
 * school company, then has MoveCustomBll do the move and turns its integer result into a response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using System;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    [VerifyExperience(IsFilter = true)]
    [VerifyCompanyOperation("custId")]
    public class moveCustom : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.moveCustom; }
        }

        protected override object HandleRequest()
        {
            Guid parentId = new Guid(GetParameters("parentId"));
            Guid custId = new Guid(GetParameters("custId"));
            Guid schoolId = new Guid(GetParameters("schoolId"));
            var verification = new Raldatro.GpsBasicsBll.Authe.BusinessVerification();
            // The parent is checked first; if it already returns NoPower, the school check is
            // skipped and the request fails with code 50019.
            if (verification.IsUseCompany(LogingSession, parentId) == Raldatro.GpsBasicsBll.Authe.VerificationEnum.NoPower
                || verification.IsUseCompany(LogingSession, schoolId) == Raldatro.GpsBasicsBll.Authe.VerificationEnum.NoPower)
                return Response.Fail(lang("loginCk"), 50019);

            MoveCustomBll moveInfo = new MoveCustomBll();
            int ismove = moveInfo.MoveCustomInfo(parentId, custId, schoolId);
            // Any result other than 1 is still reported as success, with the raw code attached:
            // for example, 0 gives Success("", 0).
            if (ismove == 1)
            {
                return Response.Success("");
            }
            else
            {
                return Response.Success("", (object)ismove);
            }

        }
    }
}
