/*
 * Binds a device Macid to one of the signed-in user's babies after checking the device password.
 * BabyInfo.validateMacidPassAndBayBoundMac does the validation and binding, and returns a status
 * code that this handler relays.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 宝贝绑定与解绑
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class BindingMacid : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.BindingMacid;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // The user comes from the session, not from a request parameter.
            Guid UserId = LogingSession.id;
            var Macid = GetParameters("Macid");
            var PassWord = GetParameters("PassWord");
            Guid BabyId = Guid.Parse(GetParameters("BabyId"));
            BabyInfo t_bll = new BabyInfo();

            var res = t_bll.validateMacidPassAndBayBoundMac(UserId, Macid, PassWord, BabyId);
            // 200 means success. Any other code is passed as the failure code unchanged, so the
            // client sees the exact value returned.
            if (res != 200)
            {

                return Response.Fail("", res);
            }

            return Response.Success("ok");
        }
    }
}
