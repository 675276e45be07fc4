/*
 * Starts a recharge for a user sort. It reads sortId, amount and appId, scales the amount by 100,
 * and lets RechargeBll fill the ref outputs. On success the caller gets qrCode and msgcode; on
 * failure it gets resCode as the message and qrStatus as the status.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using System;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    [VerifyExperience(IsFilter = true)]
    public class Recharge : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.Recharge; }
        }

        protected override object HandleRequest()
        {
            // These are ref outputs that RechargeBll fills in. qrStatus starts at 500, so that is
            // the failure status if the call leaves it unchanged.
            int qrStatus = 500;
            string resCode = "";
            string qrCode = "";
            string msgcode = "";
            // A missing sortId becomes Guid.Empty; a malformed one makes new Guid throw.
            Guid sortId = string.IsNullOrEmpty(GetParameters("sortId")) ? Guid.Empty : new Guid(GetParameters("sortId"));
            // A blank amount becomes 0; non-numeric text makes int.Parse throw.
            int amount = string.IsNullOrEmpty(GetParameters("amount")) ? 0 : int.Parse(GetParameters("amount"));
            string appId = string.IsNullOrEmpty(GetParameters("appId")) ? "YOUR_WECHAT_APP_ID" : GetParameters("appId");
            // The amount is scaled to hundredths, e.g. 12 becomes 1200.
            int total = amount * 100;

            RechargeBll recharge = new RechargeBll();
            bool isRecharge = recharge.Recharge(sortId, total, appId, ref qrStatus, ref resCode, ref qrCode, ref msgcode);
            if (isRecharge)
                return Response.Success("", new { qrCode = qrCode, msgcode = msgcode });
            else
                return Response.Fail(resCode, qrStatus);
        }
    }
}
