/*
 * Extends service for a batch of devices. sim_ids, the new out_time, a synchro flag and agelimit
 * go to SellBatchExtensionBll together with the session id, and the size of the returned
 * collection decides the response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using System;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    public class sellBatchExtension : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.sellBatchExtension; }
        }

        protected override object HandleRequest()
        {
            string[] sim_ids = this.GetParameters("sim_ids").Split(',');
            // A blank synchro becomes 0; non-numeric text makes int.Parse throw.
            int synchro = string.IsNullOrEmpty(GetParameters("synchro")) ? 0 : int.Parse(GetParameters("synchro"));
            string out_time = this.GetParameters("out_time");
            // agelimit falls back to "0" only for an exact empty string, e.g. "" gives 0 and "3"
            // gives 3.
            int agelimit = int.Parse(this.GetParameters("agelimit") == "" ? "0" : this.GetParameters("agelimit"));
            SellBatchExtensionBll SellBatchExtension = new SellBatchExtensionBll();
            var repeat = SellBatchExtension.SellBatchExtensionInfo(sim_ids, synchro, out_time, LogingSession.id, agelimit);

            // A non-empty result gives code 6 with the items as an array; an empty result gives
            // code -1.
            if (repeat.Count > 0)
                return new { status = "true", code = 6, data = repeat.ToArray() };
            else
                return new { status = false, code = -1, data = repeat };
        }
    }
}
