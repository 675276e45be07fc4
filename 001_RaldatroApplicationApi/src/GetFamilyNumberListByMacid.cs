/*
 * Returns the family numbers stored for a device given directly by Macid.
 * FamilyNumberBll.QueryByMacid supplies the list, which is sent as an array.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel.States;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// GetFamilyNumberListByMacid,通过macid获取亲情号码
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class GetFamilyNumberListByMacid : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetFamilyNumberListByMacid;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var Macid = GetParameters("Macid");
            // An empty Macid, or one with no user, returns success with an empty payload rather
            // than an empty array.
            if (string.IsNullOrEmpty(Macid) || new BabyInfo().GetUserByMacid(Macid) == null)
            { return Response.Success(""); }

            FamilyNumberBll bll = new FamilyNumberBll();
            List<FamilyNumberList> list = bll.QueryByMacid(Macid);
            // ToArray throws ArgumentNullException if QueryByMacid returns null.
            return Response.Success("", list.ToArray());
        }
    }
}
