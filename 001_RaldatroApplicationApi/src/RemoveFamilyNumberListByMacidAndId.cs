/*
 * Deletes one family number when the caller supplies the device Macid and the entry Id directly.
 * This skips the baby lookup that RemoveFamilyNumber performs.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 删除亲情号码,通过macid和id
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class RemoveFamilyNumberListByMacidAndId : ResponseOutput
    {
        /// <summary>
        /// this method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.RemoveFamilyNumberListByMacidAndId;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var Macid = GetParameters("Macid");
            var baby = new BabyInfo();
            // An empty Macid, or one with no user, answers success with an empty payload and
            // deletes nothing.
            if (string.IsNullOrEmpty(Macid) || baby.GetUserByMacid(Macid) == null) { return Response.Success(""); }
            // Guid.Parse throws FormatException on a malformed Id, after the Macid check.
            var Id = Guid.Parse(GetParameters("Id"));
            var bll = new FamilyNumberBll();
            var i = bll.Delete(Macid, Id);
            // Delete must report more than 0 for success; otherwise the reply is a 500 failure.
            if (i > 0) { return Response.Success(""); } else
                return Response.Fail("", 500);
        }
    }
}
