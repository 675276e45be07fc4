/*
 * Loads the user sort record of the logged-in account and returns it in a success response. The id
 * comes from the session, not from request parameters. Failure code 500 is returned when no record
 * comes back.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
namespace Raldatro.Application.Api.UserSort
{
    public class loadUsersort : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.loadUsersort; }
        }

        protected override object HandleRequest()
        {
            LoadUsersortBll loadUserSortBll = new LoadUsersortBll();
            Guid id = LogingSession.id;
            
            var dto = loadUserSortBll.LoadUsersort(id);
            if (dto != null)
                return Response.Success("", dto);
            else
                return Response.Fail("", 500);
        }
    }
}
