/*
 * Returns the extension entries of the app level record whose Guid is in the id parameter.
 * Guid.Parse throws when id is missing or malformed.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using System;
using System.Web;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(true)]
    public class AppLevelExtendGet:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AppLevelExtendGet; }
        }
        protected override object HandleRequest()
        {
            Guid id = Guid.Parse(this.GetParameters("id"));
            var res =new AppLevelBll().ExtendGet(id);
            return Raldatro.Application.Api.Response.Success("", res);
        }
    }
}
