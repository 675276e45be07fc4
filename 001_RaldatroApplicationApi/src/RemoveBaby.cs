/*
 * Handles an authenticated request that deletes the baby given by BabyId, returning failure 500
 * when DeleteBaby reports fewer than one affected row.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using System;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    public class RemoveBaby : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.RemoveBaby; }
        }

        protected override object HandleRequest()
        {
            // Guid.Parse throws if BabyId is missing or is not a valid Guid.
            Guid babyId = Guid.Parse(GetParameters("BabyId"));

            BabyInfo bll = new BabyInfo();
            if (bll.DeleteBaby(babyId)<1) return Response.Fail("", 500);

            return Response.Success("");
        }
    }
}
