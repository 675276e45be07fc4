using System;
using Raldatro.GpsBasicsBll.Authe;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.VerifyAttribute
{
    [AttributeUsage(AttributeTargets.Class)]
    public class VerifyExperienceAttribute : Attribute
    {
        bool _IsExperience { get; set; }

        public VerifyExperienceAttribute(bool isExperience)
        {
            _IsExperience = isExperience;
        }

        public VerificationEnum IsExperience(LogingSession session)
        {
            if (_IsExperience)
                return new BusinessVerification().IsExperienceAccount(session);
            else
                return VerificationEnum.Used;
        }
    }
}
