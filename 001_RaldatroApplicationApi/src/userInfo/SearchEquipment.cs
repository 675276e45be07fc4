/*
 * Searches the session account's devices using the query text and an integer limit. It returns
 * SearchEquipmentBll.Search's result directly rather than through Response.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.GpsModel.Responses;
    using System;


    [VerifyAuthAttribute(true)]
    public class SearchEquipment : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SearchEquipment; }
        }

        protected override object HandleRequest()
        {
            Guid sortid = LogingSession.id;
            string query = GetParameters("query");
            // limit is required; a missing or non-numeric value throws in int.Parse.
            int limit = int.Parse(GetParameters("limit"));

            return new SearchEquipmentBll().Search(sortid, limit, query);
        }
    }
}
