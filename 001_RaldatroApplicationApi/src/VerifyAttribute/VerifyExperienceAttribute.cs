/*
 * Marks a handler whose callers are checked for experience accounts: IsExperience asks
 * BusinessVerification.IsExperienceAccount when the switch is on.
 */
using System;
using Raldatro.GpsBasicsBll.Authe;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.VerifyAttribute
{
    [AttributeUsage(AttributeTargets.Class)]
    public class VerifyExperienceAttribute : Attribute
    {
        /// <summary>
        /// Backing property for IsFilter; the constructor's default of true turns the check on.
        /// </summary>
        bool _IsExperience { get; set; }

        /// <summary>
        /// Whether experience (trial) accounts are turned away: the switch the constructor sets
        /// </summary>
        public bool IsFilter { get { return _IsExperience; } set { _IsExperience = value; } }

        public VerifyExperienceAttribute(bool isExperience = true)
        {
            _IsExperience = isExperience;
        }

        public VerificationEnum IsExperience(LogingSession session)
        {
            // With the switch off, the result is Success without any lookup of the session.
            if (_IsExperience)
                return new BusinessVerification().IsExperienceAccount(session);
            else
                return VerificationEnum.Success;
        }
    }
}
