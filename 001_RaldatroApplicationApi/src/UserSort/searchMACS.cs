/*
 * Looks up several devices from the macids text within the company school_id for the logged-in
 * account and returns them as an array.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using System;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    public class searchMACS : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.searchMACS; }
        }

        protected override object HandleRequest()
        {
            Guid school_id = new Guid(GetParameters("school_id"));
            string macids = GetParameters("macids");

            SearchMACSBll macBll = new SearchMACSBll();
            var mac = macBll.SearchMACSInfo(school_id, macids, LogingSession.id);


            // isSuccess is the string "true", not a boolean.
            return new { isSuccess = "true", data = mac.ToArray() };
        }
    }
}
