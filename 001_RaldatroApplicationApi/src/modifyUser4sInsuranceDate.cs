/*
 * Sets a device's insurance expiry date. It converts the "InsuranceDate" text with
 * Extend.GetDateTime and passes it to User4sConfigBll.UpdateInsuranceInfo.
 */
using System;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsModel.User4s;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 修改保险到期时间
    /// </summary>
    [VerifyAuth(true)]
    public class modifyUser4sInsuranceDate : ResponseOutput
    {

        #region 属性
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.modifyUser4sInsuranceDate;
            }
        }
        #endregion
        protected override object HandleRequest()
        {

            string macid = GetParameters("macid");
            DateTime dt = LocationService.Infrastructure.Extend.GetDateTime(GetParameters("InsuranceDate"));
            User4sConfigBll obj = new User4sConfigBll();

            // The update's boolean result decides the response: false gives a 500 failure and true
            // gives a success message.
            bool warehousingFlag = obj.UpdateInsuranceInfo(macid, dt);
            if (!warehousingFlag) { return Response.Fail("修改保险到期时间失败", 500); }

            return Response.Success("修改保险到期时间成功");
        }
    }
}
