/*
 * Removes the extension entry under the given key from the app level record identified by id,
 * returning 500 when AppLevelBll.ExtendDelete reports false.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(true)]
    public class AppLevelExtendDelete:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AppLevelExtendDelete; }
        }
        protected override object HandleRequest()
        {
            Guid id = Guid.Parse(this.GetParameters("id"));
            // A missing key becomes an empty string, so the delete is still attempted with that
            // empty key.
            string key = string.IsNullOrEmpty(this.GetParameters("key")) ? "" : this.GetParameters("key");
            bool result = new AppLevelBll().ExtendDelete(id, key);
            if(result) return Raldatro.Application.Api.Response.Success("");
            else return Raldatro.Application.Api.Response.Fail("", 500);
        }
    }
}
