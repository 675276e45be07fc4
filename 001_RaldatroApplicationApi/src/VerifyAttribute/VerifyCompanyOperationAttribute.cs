/*
 * Authorizes a request against a company: the parameter named by UserIdKey is read through the
 * handler's GetParameters, parsed as a GUID, and checked against the session by
 * BusinessVerification.IsUseCompany.
 */
using System;
using Raldatro.GpsBasicsBll.Authe;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.VerifyAttribute
{
    [AttributeUsage(AttributeTargets.Class)]
    public class VerifyCompanyOperationAttribute : Attribute, IVerifyAttribute
    {
        string UserIdKey { get; set; }

        public VerifyCompanyOperationAttribute(string userIdKey)
        {
            UserIdKey = userIdKey;
        }

        public VerificationEnum IsUse(LogingSession session, ResponseOutput repHttp)
        {
            Guid custId = Guid.Empty;
            // A missing or malformed value returns NoPower at once, so IsUseCompany is only ever
            // called with a parsed id.
            if (Guid.TryParse(repHttp.GetParameters(UserIdKey), out custId))
            {
                return new BusinessVerification().IsUseCompany(session, custId);
            }
            else
            {
                return VerificationEnum.NoPower;
            }
        }
    }
}
