/*
 * Handles an authenticated request that updates one white-list entry, chosen by WhiteListId, on
 * the device bound to a baby. The entry's new content comes from the Data JSON.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    public class ModifyWhiteList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.ModifyWhiteList; }
        }

        protected override object HandleRequest()
        {
            Guid babyId = Guid.Parse(GetParameters("BabyId"));

            BabyInfo bll = new BabyInfo();
            string Macid = bll.Get(babyId).Macid;
            // With no bound Macid, or no user for it, the request returns success and no update is
            // made.
            if (string.IsNullOrEmpty(Macid) || bll.GetUserByMacid(Macid) == null) return Response.Success("");

            WhiteListBll wlBll = new WhiteListBll();
            Guid Id = Guid.Parse(GetParameters("WhiteListId"));
            string Data = GetParameters("Data");
            WhiteList whiteList = Data.ToObject<WhiteList>();
            // An Update result below 1 is reported as failure 500.
            if (wlBll.Update(Macid, Id, whiteList) < 1) return Response.Fail("", 500);

            return Response.Success("");
        }
    }
}
