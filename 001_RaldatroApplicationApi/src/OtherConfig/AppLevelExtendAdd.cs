/*
 * Adds a key/value extension entry to the app level record identified by the id parameter through
 * AppLevelBll.ExtendAdd, mapping a false result to failure code 500.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(true)]
    public class AppLevelExtendAdd : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AppLevelExtendAdd; }
        }
        protected override object HandleRequest()
        {
            Guid id = Guid.Parse(this.GetParameters("id"));
            // A missing key or value becomes an empty string instead of null, so ExtendAdd always
            // receives non-null strings.
            string key = string.IsNullOrEmpty(this.GetParameters("key")) ? "" : this.GetParameters("key");
            string value = string.IsNullOrEmpty(this.GetParameters("value")) ? "" : this.GetParameters("value");
            bool result = new AppLevelBll().ExtendAdd(id, key, value);
            if (result) return Raldatro.Application.Api.Response.Success("");
            else return Raldatro.Application.Api.Response.Fail("", 500);
        }
    }
}
