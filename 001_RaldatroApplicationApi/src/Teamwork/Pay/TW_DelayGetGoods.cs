/*
 * Fetches goods from TW_DelayBll for a user GUID and an apply string. If the lookup returns null,
 * it answers with Response.Fail and code 3000 instead of the 500 used by its sibling handlers.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Teamwork.Pay;
using Raldatro.LocationService.Dtos.Teamwork.Pay;
using System;

namespace Raldatro.Application.Api.Teamwork.Pay
{
    [VerifyAuth(true)]
    public class TW_DelayGetGoods : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.TW_DelayGetGoods; }
        }

        protected override object HandleRequest()
        {
            // Guid.Parse throws before the lookup runs when userId is not a valid GUID.
            var userid = Guid.Parse(GetParameters("userId"));
            var apply = GetParameters("apply");
            var dts = new TW_DelayBll().GetGoods(userid, apply);
            if (dts == null)
                return Response.Fail("", 3000);
            return Response.Success(dts);
        }
    }
}
