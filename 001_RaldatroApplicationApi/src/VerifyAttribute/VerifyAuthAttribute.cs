using System;

namespace Raldatro.Application.Api.VerifyAttribute
{
    [AttributeUsage(AttributeTargets.Class)]
    public class VerifyAuthAttribute : Attribute
    {
        bool _IsAuth = false;

        public VerifyAuthAttribute(bool isAuth)
        {
            _IsAuth = isAuth;
        }

        public bool IsAuth
        {
            get { return _IsAuth; }
        }
    }
}
