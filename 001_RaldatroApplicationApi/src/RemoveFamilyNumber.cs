/*
 * Deletes one family number of a baby's device. BabyId is resolved to a Macid, and
 * FamilyNumberBll.Delete removes the entry given by FamilyNumberId for that Macid.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 删除亲情号码
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class RemoveFamilyNumber : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.RemoveFamilyNumber;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var babyId = Guid.Parse(GetParameters("BabyId"));
            var baby = new BabyInfo();
            var macid = baby.Get(babyId).Macid;
            // No Macid, or no user behind it, gives success with an empty payload and deletes
            // nothing.
            if (string.IsNullOrEmpty(macid) || baby.GetUserByMacid(macid) == null) { return Response.Success(""); }
            var bll = new FamilyNumberBll();
            // Guid.Parse throws FormatException on a malformed FamilyNumberId. It runs only after
            // the check passes.
            var id = Guid.Parse(GetParameters("FamilyNumberId"));
            var i = bll.Delete(macid, id);
            // A result below 1 is reported as a 500 failure.
            if (i < 1) { return Response.Fail("", 500); }
            return Response.Success("");
        }
    }
}
