/*
 * Returns the device count data for a customer and an expiry date straight from the business
 * layer, with no success wrapper.
 */
using System;
using System.Web;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.UserInfo;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 获取设备总数
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class getMacCounr : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getMacCounr; }
        }

        protected override object HandleRequest()
        {
            // Int32.Parse throws when custid is missing or not numeric.
            var customerId = Int32.Parse(GetParameters("custid"));
            var expireDate = GetParameters("expireDate");
            GetMacCounrBll bll = new GetMacCounrBll();
            // The business-layer result is the response body as it stands.
            return bll.GetMacCounrInfo(customerId, expireDate);
        }
    }
}
