/*
 * Updates one family number of a baby's device. BabyId is resolved to a Macid and FamilyNumberId
 * picks the entry. Data is deserialized into a FamilyNumberList, which FamilyNumberBll.Update
 * writes against that Macid and id.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 修改亲情号码
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class ModifyFamilyNumber : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.ModifyFamilyNumber;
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
            // No Macid, or no user behind it, returns success with an empty payload and updates
            // nothing.
            if (string.IsNullOrEmpty(macid) || baby.GetUserByMacid(macid) == null) { return Response.Success(""); }
            var bll = new FamilyNumberBll();
            // Both ids go through Guid.Parse, so a malformed one throws FormatException.
            // FamilyNumberId is parsed only after the check passes.
            var id = Guid.Parse(GetParameters("FamilyNumberId"));
            var data = GetParameters("Data");
            var ALWI = Extend.ToObject<FamilyNumberList>(data);
            int i = bll.Update(macid, id, ALWI);
            // A result below 1 is reported as a 500 failure.
            if (i < 1) { return Response.Fail("", 500); }
            return Response.Success("");

        }
    }
}
