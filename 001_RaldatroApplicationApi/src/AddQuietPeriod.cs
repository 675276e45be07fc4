/*
 * Adds a quiet-time entry for the device of a baby. BabyId is resolved to the device Macid, the
 * Data parameter becomes an EquipmentQuietTime, and QuietPeriodBll.Insert stores it against that
 * Macid.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 添加静音区域
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class AddQuietPeriod : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.AddQuietPeriod;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // Guid.Parse throws FormatException on a malformed BabyId before any lookup runs.
            Guid babyId = Guid.Parse(GetParameters("BabyId"));
            var baby = new BabyInfo();
            var Macid = baby.Get(babyId).Macid;
            // No Macid, or no user owning it, returns success with nothing stored.
            if (string.IsNullOrEmpty(Macid) || baby.GetUserByMacid(Macid) == null) { return Response.Success(""); }
            var data = GetParameters("Data");
            var bll = new QuietPeriodBll();
            var ALWI = Extend.ToObject<EquipmentQuietTime>(data);
            // Only a positive result from Insert counts as success; zero or below yields a 500
            // failure.
            if (bll.Insert(Macid, ALWI) > 0)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
