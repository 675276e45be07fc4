/*
 * Handles an authenticated request that calls BabyInfo.SetRingDownCmd for the baby given by
 * BabyId. It answers success whenever that call returns, because the outcome is not examined.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using System;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    public class SetRingDown : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetRingDown; }
        }

        protected override object HandleRequest()
        {
            Guid babyId = Guid.Parse(GetParameters("BabyId"));

            BabyInfo bll = new BabyInfo();
            bll.SetRingDownCmd(babyId);

            return Response.Success("");
        }
    }
}
