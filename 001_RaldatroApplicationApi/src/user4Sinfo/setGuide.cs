/*
 * Saves a guide entry with a title, context and type through SetGuideBll, together with the
 * session user's id. A true result becomes Response.Success and false becomes Response.Fail with
 * code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class setGuide : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.setGuide; }
        }

        protected override object HandleRequest()
        {
            var guideBll = new SetGuideBll();
            var guide = new SetGuideDto();
            // A null or empty custid becomes -1 instead of an exception. A non-numeric one still
            // throws from int.Parse.
            guide.id = string.IsNullOrEmpty(GetParameters("custid")) ? -1 : int.Parse(GetParameters("custid"));
            guide.title = GetParameters("title");
            guide.context = GetParameters("context");
            // typeGuide is normalized so that null becomes "", while title, context and callback
            // keep whatever GetParameters returned.
            guide.typeGuide = string.IsNullOrEmpty(GetParameters("typeGuide")) ? "" : GetParameters("typeGuide");
            guide.callback = GetParameters("callback");
            var result = guideBll.SetGuide(guide, LogingSession.id);
            if (result)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
