/*
 * Handles an authenticated request that asks BabyInfo.SetLocationCmd to send a location command
 * for the baby given by BabyId. It answers success whenever that call returns, because the call's
 * outcome is not examined.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using System;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    public class SendLocationCmd : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SendLocationCmd; }
        }

        protected override object HandleRequest()
        {
            Guid babyId = Guid.Parse(GetParameters("BabyId"));

            BabyInfo bll = new BabyInfo();
            bll.SetLocationCmd(babyId);

            return Response.Success("");
        }
    }
}
