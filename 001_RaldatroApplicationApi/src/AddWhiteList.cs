/*
 * Adds a white-list entry to the device of a baby. BabyId is resolved to a Macid, Data is
 * deserialized into a WhiteList, and WhiteListBll.Insert stores it for that Macid.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 添加白名单
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class AddWhiteList : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.AddWhiteList;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // Guid.Parse throws FormatException on a malformed BabyId before any lookup runs.
            var babyId = Guid.Parse(GetParameters("BabyId"));
            var baby = new BabyInfo();
            var macid = baby.Get(babyId).Macid;
            // A missing Macid, or no user behind it, yields success with an empty payload and no
            // insert.
            if (string.IsNullOrEmpty(macid)|| baby.GetUserByMacid(macid) == null) { return Response.Success(""); }
            var bll = new WhiteListBll();
            var data = GetParameters("Data");
            var ALWI = Extend.ToObject<WhiteList>(data);
            // A result below 1 is reported as a 500 failure.
            var i = bll.Insert(macid, ALWI);
            if (i < 1) { return Response.Fail("", 500); }
            return Response.Success("");
        }
    }
}
