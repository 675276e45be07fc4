/*
 * Resets the password of the company account school_id for the logged-in account and returns the
 * new password from ModifyEnterprisePwdBll to the caller.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using System;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    [VerifyExperience(IsFilter = true)]
    [VerifyCompanyOperation("school_id")]
    public class resetCustomerPWD : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.resetCustomerPWD; }
        }

        protected override object HandleRequest()
        {
            // new Guid throws if school_id is missing or malformed.
            Guid school_id = new Guid(GetParameters("school_id"));
            ModifyEnterprisePwdBll modify = new ModifyEnterprisePwdBll();
            string pwd = modify.ResetPassWord(LogingSession.id, school_id);
            // A null or empty result counts as failure; otherwise the generated password is
            // returned in pwd.
            if (!string.IsNullOrEmpty(pwd))
            {
                return new { issuccess = true, pwd = pwd };
            }
            else
            {
                return new { issuccess = false, pwd = "" };
            }
        }
    }
}
