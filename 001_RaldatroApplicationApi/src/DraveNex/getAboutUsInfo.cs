/*
 * Returns the about-us content for the logged-in account from GetAboutUsInfoBll as an untyped
 * object, or code 500 when it is null. The session id is the only input.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 获得关于我们的内容
    /// </summary>
    [VerifyAuth(true)]
    public class getAboutUsInfo : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.getAboutUsInfo; } }
        protected override object HandleRequest()
        {
            GetAboutUsInfoBll bll = new GetAboutUsInfoBll();
            object result = bll.GetAboutUsInfo(LogingSession.id);
            if (result != null)
            {
              return Response.Success("", result);
            }
            else
                return Response.Fail("", 500);
        }
    }
}
