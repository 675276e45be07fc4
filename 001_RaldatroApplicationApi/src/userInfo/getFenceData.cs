/*
 * Fetches fence data for the given fence value, map type and option, and returns it in an object
 * with a result array. The language comes from the login session, not from the request.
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
    public class getFenceData : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getFenceData; }
        }

        protected override object HandleRequest()
        {
            GetFenceDataBll getFenceData = new GetFenceDataBll();

            var fence = GetParameters("fence");
            var mapType = GetParameters("mapType");
            // Int32.Parse throws if option is missing or not numeric.
            var option = Int32.Parse(GetParameters("option"));
            var language = LogingSession.language;
            List<GetFenceDataDto> result = getFenceData.GetFenceData(fence, mapType, option, language);
            // Wrapped in an anonymous object rather than Response.Success, so there is no success
            // flag in the response.
            return new { result = result.ToArray() };
        }
    }
}
