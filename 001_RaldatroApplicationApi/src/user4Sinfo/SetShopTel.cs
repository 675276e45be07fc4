/*
 * Stores the rescue and appointment phone numbers for the given id through
 * ShopTelBll.SetRescueAndAppointmentTel. The boolean result is turned into an empty success
 * response or a failure with code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsModel;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 设置道路救援电话和预约电话 
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class SetShopTel : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetShopTel; }
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        protected override object HandleRequest()
        {
            Guid id = Guid.Empty;
            // A missing or malformed id leaves Guid.Empty, and the update is still attempted with
            // that value.
            Guid.TryParse(GetParameters("id"), out id);
            string rescueTel = GetParameters("rescueTel");
            string orderTel = GetParameters("orderTel");
            bool ret = new Raldatro.GpsBasicsBll.User4Sinfo.ShopTelBll().SetRescueAndAppointmentTel(id, rescueTel, orderTel);
            // A false result from the business layer is reported as failure code 500 with an empty
            // message.
            if (!ret)
                return Response.Fail("", 500);
            else
                return Response.Success("");
        }
    }
}
