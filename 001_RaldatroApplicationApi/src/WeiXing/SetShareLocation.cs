/*
 * Answers SetShareLocation for an authenticated session. It reads a device macid and an integer
 * duration, then asks the business layer to create a share under the session's id. It returns
 * either the new share id or the error code the business layer produced.
 */
using Raldatro.GpsBasicsBll.WeiXin;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using System.Web;

namespace Raldatro.Application.Api.WeiXing
{
    [VerifyAttribute.VerifyAuth(true)]
    public class SetShareLocation : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetShareLocation; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            // int.Parse throws if duration is missing or not numeric.
            int duration =int.Parse(GetParameters("duration"));
            string shareId;
            var result = new SetShareLocationBll().SetShareLocation(macid, duration, LogingSession.id, out shareId);
            if (result != ApiErrDto.Ok)
                return Response.Fail("", (int)result);
            return Response.Success("",new { id = shareId });
        }
    }
}
