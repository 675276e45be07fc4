/*
 * Works like VerifyCompanyOperationAttribute but for equipment: the parameter named by UserIdKey
 * must parse as a GUID, which BusinessVerification.IsUseEquipment then checks against the session.
 */
using System;
using Raldatro.GpsBasicsBll.Authe;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.VerifyAttribute
{
    [AttributeUsage(AttributeTargets.Class)]
    public class VerifyDeviceIdOperationAttribute : Attribute, IVerifyAttribute
    {
        string UserIdKey { get; set; }

        public VerifyDeviceIdOperationAttribute(string userIdKey)
        {
            UserIdKey = userIdKey;
        }

        public VerificationEnum IsUse(LogingSession session, ResponseOutput repHttp)
        {
            Guid equipmentId = Guid.Empty;
            // An absent or unparsable value yields NoPower without calling IsUseEquipment.
            if (Guid.TryParse(repHttp.GetParameters(UserIdKey), out equipmentId))
            {
                return new BusinessVerification().IsUseEquipment(session,equipmentId);
            }
            else
            {
                return VerificationEnum.NoPower;
            }
        }
    }
}
