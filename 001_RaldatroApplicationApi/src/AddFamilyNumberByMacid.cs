/*
 * Adds a family number for a device given by its Macid. An empty Macid, or one with no matching
 * user, returns success with no data. A caller without rights to that equipment is refused with
 * code 50019. Otherwise the Data parameter is parsed into a FamilyNumberList, inserted, and the
 * new Id is returned.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 添加亲情号码,通过macid
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class AddFamilyNumberByMacid : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.AddFamilyNumberByMacid;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var Macid = GetParameters("Macid");
            // An unknown or empty Macid is answered as success rather than an error, so nothing is
            // inserted.
            if (string.IsNullOrEmpty(Macid) || new BabyInfo().GetUserByMacid(Macid) == null)
            { return Response.Success(""); }
            if (new Raldatro.GpsBasicsBll.Authe.BusinessVerification().IsUseEquipment(LogingSession, Macid) == Raldatro.GpsBasicsBll.Authe.VerificationEnum.NoPower)
                return Response.Fail(lang("loginCk"), 50019);

            var bll = new FamilyNumberBll();
            var data = GetParameters("Data");
            // Data is expected to be a serialized FamilyNumberList; ToObject turns it into the
            // object that Insert stores.
            var ALWI = Extend.ToObject<FamilyNumberList>(data);
            // The starting Guid.Empty is always replaced, because Insert must assign its out
            // parameter.
            Guid Id = Guid.Empty;
            var i = bll.Insert(Macid, ALWI, out Id);
            // Insert reports an affected count, and anything below 1 is treated as a failed
            // insert.
            if (i < 1) { return Response.Fail("", 500); }
            return Response.Success("", new { Id });
        }
    }
}
