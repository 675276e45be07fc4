/*
 * Handles an authenticated request that unbinds device Macid from baby BabyId for the session
 * account and turns the result of UnBoundMacid into a response code.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using System;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    public class UnbundlingMacid : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.UnbundlingMacid; }
        }

        protected override object HandleRequest()
        {
            Guid id = LogingSession.id;
            string Macid = GetParameters("Macid");
            Guid babyId = Guid.Parse(GetParameters("BabyId"));

            BabyInfo bll = new BabyInfo();
            int result = bll.UnBoundMacid(Macid, babyId, id);
            // Any result above 0 other than 500 becomes 200; 0, negative values and 500 are passed
            // through as the failure code, so 1 gives success and -1 gives Fail with code -1.
            result = !(result <= 0 || result == 500) ? 200 : result;
            if (result != 200)
            {
                return Response.Fail("", result);
            }
            return Response.Success("ok");
        }
    }
}
