/*
 * Returns a GetParentAndPathDto built by GetParentAndPathBll for the logged-in user's id, narrowed
 * by an optional search string and a vco value.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;
using Raldatro.LocationService.Dtos.DriveringDtos;

namespace Raldatro.Application.Api.Drivering
{
   /// <summary>
   /// 分组架构
   /// </summary>
    [VerifyAuth(true)]
    public class GetParentAndPath : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.GetParentAndPath;

        protected override object HandleRequest()
        {
            string searchInput = GetParameters("searchInput");

            // vco falls back to "gps" when the parameter is missing or empty.
            string vco = string.IsNullOrEmpty(GetParameters("vco")) ? "gps" : GetParameters("vco");

            GetParentAndPathDto data = new GetParentAndPathBll().GetData(LogingSession.id, searchInput, vco);


            return Response.Success("", data);
        }
    }
}
