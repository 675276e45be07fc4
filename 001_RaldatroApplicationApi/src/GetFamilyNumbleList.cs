/*
 * Returns the family numbers of a baby's device. BabyId is resolved to a Macid, and
 * FamilyNumberBll.QueryByMacid returns the entries, sent as an array. It matches
 * GetFamilyNumberListByMacid except for how the Macid is found.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel.States;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 获取亲情号码列表
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class GetFamilyNumbleList : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetFamilyNumbleList;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // Guid.Parse throws FormatException on a malformed BabyId.
            var babyId = Guid.Parse(GetParameters("BabyId"));
            var baby = new BabyInfo();
            var macid = baby.Get(babyId).Macid;
            // A missing Macid, or no user behind it, gives success with an empty payload, not an
            // empty array.
            if (string.IsNullOrEmpty(macid) || baby.GetUserByMacid(macid) == null) { return Response.Success(""); }
            FamilyNumberBll bll = new FamilyNumberBll();
            List<FamilyNumberList> list = bll.QueryByMacid(macid);
            return Response.Success("", list.ToArray());
        }
    }
}
