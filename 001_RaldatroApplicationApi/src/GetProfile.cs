/*
 * Returns the profile of the logged-in account as a one-element list, loading the record by
 * session id through GpsUserSortBll.
 */
using Raldatro.GpsBasicsBll.UserSort;
using System.Collections.Generic;
using System.Web;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    public class GetProfile : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetProfile; }
        }
        protected override object HandleRequest()
        {
            var userId = LogingSession.id;
            var userSort = new GpsUserSortBll().Load(userId);
            var list = new List<object>();
            // The stored fields are renamed on the way out: deptname goes out as name, tel as
            // phone and addr as country, the same mapping that ModifyProfile writes back.
            list.Add(new { name = userSort.deptname, phone = userSort.tel, country = userSort.addr });
            return Response.Success("", list);
        }
    }
}
