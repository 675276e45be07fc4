/*
 * Adds one family number to the device bound to a baby. The baby's Macid is looked up from BabyId,
 * and the Data parameter is deserialized into a FamilyNumberList and handed to
 * FamilyNumberBll.Insert. The generated Id is read out but not returned to the caller.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 添加亲情号码
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class AddFamilyNumber : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.AddFamilyNumber;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // Guid.Parse throws FormatException when BabyId is not a valid GUID, so a malformed id
            // ends the request before any lookup.
            var babyId = Guid.Parse(GetParameters("BabyId"));
            var bll = new FamilyNumberBll();
            var data = GetParameters("Data");
            var baby = new BabyInfo();
            var macid = baby.Get(babyId).Macid;
            // With no Macid, or no user found for it, the call answers success with an empty
            // payload and inserts nothing.
            if (string.IsNullOrEmpty(macid) || baby.GetUserByMacid(macid) == null) { return Response.Success(""); }
            var ALWI = Extend.ToObject<FamilyNumberList>(data);
            Guid Id = Guid.Empty;
            var i = bll.Insert(macid, ALWI, out Id);
            if (i < 1) { return Response.Fail("", 500); }
            return Response.Success("");
        }
    }
}
