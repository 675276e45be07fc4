/*
 * Lists customer records for the logged-in user's id one page at a time through
 * KBallServerbll.KBcustomerInfoList. The list can optionally be filtered by searchInput.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 客户下的的二级合作商列表接口
    /// </summary>
    [VerifyAuth(true)]
    public class KBcustomerInfoList : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.KBcustomerInfoList;

        protected override object HandleRequest()
        {
            // page and limit are required, and int.Parse throws if either is missing or
            // non-numeric.
            int page = int.Parse(GetParameters("page"));

            int limit = int.Parse(GetParameters("limit"));

            string searchInput = string.IsNullOrEmpty(GetParameters("searchInput")) ? "" : GetParameters("searchInput");

            return Response.Success(new KBallServerbll().KBcustomerInfoList(LogingSession.id, page, limit,searchInput));
        }
    }
}
