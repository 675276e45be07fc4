/*
 * Redirects the client to a text file under the configured newappDownloadUrl. iOS clients get
 * app/downloadios.txt. All other clients get app/newdownload_ followed by the autoUpdate value and
 * .txt.
 */
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 获取新app下载地址
    /// </summary>
    [VerifyAuth(false)]
    public class getVersion : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getVersion; }
        }

        protected override object HandleRequest()
        {
            var autoUpdate = GetParameters("autoUpdate");
            // The comparison is case-sensitive, so only "ios" takes this branch; "iOS", for
            // example, falls to the other one.
            if (GetParameters("type") == "ios")
            {
                HttpContext.Current.Response.Redirect(XMLAPI.confings("newappDownloadUrl") + "app/downloadios.txt");
            }
            else
            {
                // autoUpdate is inserted as received, so an autoUpdate of 1 yields
                // app/newdownload_1.txt.
                HttpContext.Current.Response.Redirect(XMLAPI.confings("newappDownloadUrl") + "app/newdownload_" + autoUpdate + ".txt");
            }

            // Response.Redirect(url) ends the response by default in ASP.NET, so this null is not
            // what the client receives.
            return null;
        }
    }
}
