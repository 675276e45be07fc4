using System;

namespace Raldatro.Application.Api.VerifyAttribute
{
    [AttributeUsage(AttributeTargets.Class)]
    public class VerifyAuthAttribute : Attribute
    {
        bool _IsAuth = false;

        // isAdmin is taken as written; ResponseOutput checks only IsAuth, which it keeps (true by default).
        public VerifyAuthAttribute(bool isAuth = true, bool isAdmin = false)
        {
            _IsAuth = isAuth;
        }

        public bool IsAuth
        {
            get { return _IsAuth; }
        }

        /// <summary>
        /// Set to false where a call needs no login (registering, resetting a password): the same switch as IsAuth
        /// </summary>
        public bool IsExperienceAccount
        {
            get { return _IsAuth; }
            set { _IsAuth = value; }
        }
    }
}
