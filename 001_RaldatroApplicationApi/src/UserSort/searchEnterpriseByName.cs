/*
 * Searches by name among the companies for the logged-in account and returns the Bll's list
 * directly.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using System;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    public class searchEnterpriseByName : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.searchEnterpriseByName; }
        }

        protected override object HandleRequest()
        {
            // new Guid throws if school_id is missing or malformed.
            Guid school_id = new Guid(GetParameters("school_id"));
            // A missing name becomes an empty string.
            string name = string.IsNullOrEmpty(GetParameters("name")) ? "" : GetParameters("name");

            SearchEnterpriseByNameBll searchInfo = new SearchEnterpriseByNameBll();
            // The session id fills both the first and the last argument.
            var list = searchInfo.SearchEnterpriseByName(LogingSession.id, name, LogingSession.id);
            return list;
        }
    }
}
