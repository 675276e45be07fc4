/*
 * Handles an authenticated request that updates one quiet-time entry on the device bound to a
 * baby. The baby's Macid is looked up first. Only when it is set and maps to a user is the Data
 * JSON turned into an EquipmentQuietTime and passed with QuietTimeId to QuietPeriodBll.Update.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    public class ModifyQuietPeriod : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.ModifyQuietPeriod; }
        }

        protected override object HandleRequest()
        {
            Guid babyId = Guid.Parse(GetParameters("BabyId"));
            BabyInfo bll = new BabyInfo();
            string Macid = bll.Get(babyId).Macid;
            // A baby with no bound device, or a device with no user, gets a success response with
            // no update attempted.
            if (string.IsNullOrEmpty(Macid) || bll.GetUserByMacid(Macid) == null) return Response.Success("");

            string Data = GetParameters("Data");
            Guid Id = Guid.Parse(GetParameters("QuietTimeId"));

            QuietPeriodBll qpBll = new QuietPeriodBll();
            EquipmentQuietTime EquitFence = Data.ToObject<EquipmentQuietTime>();
            // An Update result above 0 is success; 0 or less gives failure 500.
            if (qpBll.Update(Macid, Id, EquitFence) > 0)
            {
                return Response.Success("");
            }
            else
            {
                return Response.Fail("", 500);
            }
        }
    }
}
