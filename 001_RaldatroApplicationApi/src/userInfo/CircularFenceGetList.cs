/*
 * Lists circular fences for a device: a fresh CircularFenceDto holding only MacId and MapType is
 * passed with the session language to CircularFenceBll.GetList.
 */
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 获取圆形电子围栏列表
    /// </summary>
            [VerifyAuth(true)]
    public class CircularFenceGetList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.CircularFenceGetList; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("MacId");
            string mapType = GetParameters("MapType");          
            CircularFenceBll bll = new CircularFenceBll();
            // Unlike save, modify and delete, this DTO carries no UserId; the list is wrapped in a
            // success response as returned.
            return Response.Success("", bll.GetList(new LocationService.Dtos.UserInfo.CircularFenceDto() { MacId = macid, MapType = mapType }, LogingSession.language));

        }
    }
}
