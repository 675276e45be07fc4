/*
 * Serves the vehicle search: the position parameter is split on semicolons into an array and
 * passed, with a time range, the map type and the session id, to LostArticleSearch.Search.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.Report
{
    ///<summary>寻车</summary>
    [VerifyAuth(true)]
    public class LostArticleSearch : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.LostArticleSearch; }
        }

        protected override object HandleRequest()
        {
            // Empty entries are kept, so "a;b;" gives three items, the last one empty.
            string[] ids = GetParameters("position").Split(';');
            DateTime beginTime = Extend.GetDateTime(GetParameters("beginTime"));
            DateTime endTime = Extend.GetDateTime(GetParameters("endTime"));
            string mapType = GetParameters("mapType");
            return Response.Success("",new LostArticleSearchBll().Search(LogingSession.id, ids,beginTime,endTime,mapType));
        }
    }
}
