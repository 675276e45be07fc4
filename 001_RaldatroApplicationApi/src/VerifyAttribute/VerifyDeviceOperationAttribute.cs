/*
 * Authorizes a request against a device named by a macid string: the parameter named by MacidKey
 * is read from the handler and passed to the string overload of
 * BusinessVerification.IsUseEquipment.
 */
using System;
using Raldatro.GpsBasicsBll.Authe;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.VerifyAttribute
{
    [AttributeUsage(AttributeTargets.Class)]
    public class VerifyDeviceOperationAttribute : Attribute, IVerifyAttribute
    {

        string MacidKey { get; set; }

        public VerifyDeviceOperationAttribute(string macidKey)
        {
            MacidKey = macidKey;
        }

        public VerificationEnum IsUse(LogingSession session, ResponseOutput repHttp)
        {
            var macid = repHttp.GetParameters(MacidKey);
            // Only null or empty counts as missing and yields NoPower; whitespace or unknown
            // macids go to the check as they are.
            if (!String.IsNullOrEmpty(macid))
            {
                return new BusinessVerification().IsUseEquipment(session, macid);
            }
            else
            {
                return VerificationEnum.NoPower;
            }
        }
    }
}
