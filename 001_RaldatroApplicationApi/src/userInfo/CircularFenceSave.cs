/*
 * Saves a new circular fence from the bound CircularFenceDto through CircularFenceBll.Save with
 * the session language; true gives success and false gives a 500 failure.
 */
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 保存圆形电子围栏
    /// </summary>
            [VerifyAuth(true)]
    public class CircularFenceSave : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.CircularFenceSave; }
        }

        protected override object HandleRequest()
        {
            CircularFenceDto dto = this.GetParameters<CircularFenceDto>();
            // The session id replaces any UserId sent in the request, so the fence is always saved
            // for the caller.
            dto.UserId = LogingSession.id;
            CircularFenceBll bll = new CircularFenceBll();
            if (bll.Save(dto, LogingSession.language))
            {
                return Response.Success("");
            }
            else
            {
                return Response.Fail("", 500);
            }
            
        }
    }
}
