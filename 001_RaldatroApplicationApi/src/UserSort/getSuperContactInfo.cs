/*
 * Looks up super contact info for a school, a customer and a username on behalf of the logged-in
 * session, and wraps the lookup result with a res_state flag.
 */
using System;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.CarHardWare;
using Raldatro.GpsBasicsBll.UnReadMsg;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Framework.ToolKit;
using Raldatro.Framework.Log;
namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(true)]
    public class getSuperContactInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getSuperContactInfo; }
        }

        protected override object HandleRequest()
        {
            // An absent or empty parameter falls back to Guid.Empty or an empty string, so all
            // three are optional. A non-empty value that is not a Guid still throws.
            Guid school_id = string.IsNullOrEmpty(GetParameters("school_id")) ? Guid.Empty : new Guid(GetParameters("school_id"));
            Guid custid = string.IsNullOrEmpty(GetParameters("custid")) ? Guid.Empty : new Guid(GetParameters("custid"));
            string username = string.IsNullOrEmpty(GetParameters("username")) ? "" : GetParameters("username");

            
            GetSuperContactInfoBll gscibll = new GetSuperContactInfoBll();
            // res_state is set to true whatever GetSuperContactInfo returns.
            return new
            {
                res_state = true,
                res_result = gscibll.GetSuperContactInfo(school_id, custid, username, LogingSession)
            };
        }
    }
}
