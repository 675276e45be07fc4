/*
 * Adds or edits an app password level record deserialized from the data parameter with
 * Extend.ToObject, choosing the operation by the integer type parameter.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.LocationService.Dtos.OtherConfig;
using Raldatro.LocationService.Infrastructure;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(true)]
    /// <summary>
    /// 编辑App密码等级
    /// </summary>
    public class AppLevelEdit:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AppLevelEdit; }
        }

        protected override object HandleRequest()
        {
            int type =int.Parse(this.GetParameters("type"));
            var s = this.GetParameters("data");
            AppLevelDto data = Raldatro.LocationService.Infrastructure.Extend.ToObject<AppLevelDto>(this.GetParameters("data"));
            // When ToObject yields null, the request fails with 500 before any write is attempted.
            if (data == null) return Raldatro.Application.Api.Response.Fail("",500);
            bool result = false;
            // Only type 0 adds, and every other integer, negatives included, edits. A missing or
            // non-numeric type has already thrown at int.Parse.
            if (type == 0)
            {
                result = new AppLevelBll().Add(data);
            }
            else
            {
                result = new AppLevelBll().Edit(data);
            }
            if (result) return Raldatro.Application.Api.Response.Success("");
            else return Raldatro.Application.Api.Response.Fail("", 500);
        }
    }
}
