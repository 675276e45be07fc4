/*
 * Passes the session id, an integer limit and a query string to SearchUserSortBll.Search and
 * returns its result unchanged, without a Response wrapper.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.XMLSystem;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 查询设备或组信息
    /// </summary>
    [VerifyAuth(true)]
    public class SearchUserSort : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SearchUserSort ; }
        }
        protected override object HandleRequest()
        {
            string query = GetParameters("query");
            // limit must be an integer string, or int.Parse throws; the session id, not a
            // parameter, identifies the account searched for.
            int limit = int.Parse(GetParameters("limit"));

            return new SearchUserSortBll().Search(LogingSession.id,limit,query);
        }
    }
}
