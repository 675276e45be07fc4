/*
 * Grants a request only when the session holds the operation right given to the constructor, for
 * example DeviceDelete on batchDeleteProduct or MortgagePoint on DeletePledge and SaveTwoPoints.
 */
using System;
using Raldatro.GpsBasicsBll.Authe;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.VerifyAttribute
{
    public class VerifyModularOperationAttribute : Attribute, IVerifyAttribute
    {
        OperationAuthorityType OperationAuthority { get; set; }
        public VerifyModularOperationAttribute(OperationAuthorityType operationAuthority)
        {
            OperationAuthority = operationAuthority;
        }

        public VerificationEnum IsUse(LogingSession session, ResponseOutput repHttp)
        {
            // The decision rests only on the session's CamOperation; repHttp is not consulted, so
            // request parameters cannot change the result.
            if (session.CamOperation(OperationAuthority))
            {
                return VerificationEnum.Success;
            }
            else
            {
                return VerificationEnum.NoPower;
            }
        }
    }
}
