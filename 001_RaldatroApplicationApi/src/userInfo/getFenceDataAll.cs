/*
 * Fetches every fence under a group id (sortid) for the given map type and option, and returns it
 * in an object with a result array, using the session language.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.UserInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    [VerifyAttribute.VerifyAuth]
    public class getFenceDataAll : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getFenceDataAll; }
        }

        protected override object HandleRequest()
        {
            // Throws unless sortid is a valid GUID.
            var sortid = new Guid(GetParameters("sortid"));
            var mapType = GetParameters("mapType");
            // Int32.Parse throws if option is absent or not numeric.
            var option = Int32.Parse(GetParameters("option"));
            var language = LogingSession.language;
            GetFenceDataAllBll allBll = new GetFenceDataAllBll();
            List<GetFenceDataDto> result = allBll.GetFenceDataAll(sortid, mapType, option, language);
            // A bare anonymous wrapper holds the results; no success flag is added.
            return new { result = result.ToArray() };
        }
    }
}
