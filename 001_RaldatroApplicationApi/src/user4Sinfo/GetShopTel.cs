/*
 * Looks up the rescue and appointment phone numbers for the given id. The current session's login
 * type is passed to ShopTelBll.GetRescueAndAppointmentTel together with the id, and the returned
 * object is sent back as is.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsModel;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 获取道路救援电话和预约电话 
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class GetShopTel : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetShopTel; }
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        protected override object HandleRequest()
        {
            Guid id = Guid.Empty;
            // TryParse leaves id as Guid.Empty when the parameter is absent or malformed. The
            // lookup then still runs, with that value, instead of throwing.
            Guid.TryParse(GetParameters("id"), out id);
            LoginTypeEnum loginType= LogingSession.LoginType;
            var loginTypeDto = new Raldatro.GpsBasicsBll.User4Sinfo.ShopTelBll().GetRescueAndAppointmentTel(id,loginType);
            return Response.Success(loginTypeDto);
        }
    }
}
