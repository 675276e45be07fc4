/*
 * Resets the password of the device account user_id for the logged-in account and returns the new
 * password from ResetUserPWDBll.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using System;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    [VerifyExperience(IsFilter = true)]
    [VerifyDeviceIdOperation("user_id")]
    public class resetUserPWD : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.resetUserPWD; }
        }

        protected override object HandleRequest()
        {
            // new Guid throws if user_id is missing or malformed.
            Guid user_id = new Guid(GetParameters("user_id"));

            ResetUserPWDBll resetUserPWDBll = new ResetUserPWDBll();
            string pwdd = resetUserPWDBll.ResetUserPWDInfo(user_id, LogingSession.id);


            // issuccess depends only on whether the returned string is null or empty; pwd carries
            // that string unchanged.
            return new { issuccess = string.IsNullOrEmpty(pwdd) ? false : true, pwd = pwdd };
        }
    }
}
