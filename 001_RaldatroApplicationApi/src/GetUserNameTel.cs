/*
 * Returns the contact name and telephone of the logged-in account, loaded by session id through
 * GpsUserSortBll. Here name comes from contact, not deptname, and it is sent as a single object
 * rather than a list.
 */
using Raldatro.GpsBasicsBll.UserSort;
using System.Web;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    public class GetUserNameTel : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetUserNameTel; }
        }
        protected override object HandleRequest()
        {
            var userId = LogingSession.id;
            var userSort = new GpsUserSortBll().Load(userId);
            return Response.Success("", new { name = userSort.contact, phone = userSort.tel });
        }
    }
}
