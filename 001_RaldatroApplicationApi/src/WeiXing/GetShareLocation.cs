/*
 * Returns, always as a success, whatever GetShareLocationBll reports for the device in macid; no
 * parameter check is made here.
 */
using Raldatro.GpsBasicsBll.WeiXin;
using System.Web;

namespace Raldatro.Application.Api.WeiXing
{
    [VerifyAttribute.VerifyAuth(true)]
    public class GetShareLocation : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetShareLocation; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            return Response.Success("", new GetShareLocationBll().GetShareLocation(macid));
        }
    }
}
