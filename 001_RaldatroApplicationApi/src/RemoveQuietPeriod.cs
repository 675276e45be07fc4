/*
 * Deletes one quiet-time entry of a baby's device. BabyId is resolved to a Macid, and
 * QuietPeriodBll.Delete removes the entry named by QuietTimeId for that Macid.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 删除静音区域
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class RemoveQuietPeriod :ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.RemoveQuietPeriod;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            Guid babyId = Guid.Parse(GetParameters("BabyId"));
            var baby = new BabyInfo();
            var Macid = baby.Get(babyId).Macid;
            // No Macid, or no user behind it, returns success with an empty payload and removes
            // nothing.
            if (string.IsNullOrEmpty(Macid) || baby.GetUserByMacid(Macid) == null) { return Response.Success(""); }
            // Guid.Parse throws FormatException on a malformed QuietTimeId, which is read only
            // after the check.
            Guid id = Guid.Parse(GetParameters("QuietTimeId"));
            var bll = new QuietPeriodBll();
            int n = bll.Delete(Macid, id);
            // Only a positive count is success; zero or below is a 500 failure.
            if (n > 0)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
