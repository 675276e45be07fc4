/*
 * Applies flow limits to a comma-separated batch of SIM ids and returns the codes that
 * BatchFlowLimitBll produces. This happens only after the caller is shown to have rights on every
 * id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.Framework.Log;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(true)]
    public class batchFlowLimit : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.batchFlowLimit; }
        }

        protected override object HandleRequest()
        {
            // An empty sim_ids value splits into one empty id, which still goes through the rights
            // check.
            string[] str_sim = GetParameters("sim_ids").Split(',');
            string flows = GetParameters("flows");
            // One id without rights fails the whole batch with 50019 before any limit is applied.
            if (str_sim.Any(o => new Raldatro.GpsBasicsBll.Authe.BusinessVerification().IsUseEquipment(LogingSession, o) == Raldatro.GpsBasicsBll.Authe.VerificationEnum.NoPower))
                return Response.Fail(lang("loginCk"), 50019);

            BatchFlowLimitBll bdpbll = new BatchFlowLimitBll();
            List<string> codes = bdpbll.BatchFlowLimitInfo(str_sim, flows);
            
            // The result is built directly rather than through Response.Success, so success is
            // true whatever the codes contain.
            return new { success = true, data = codes.ToArray() };
        }
    }
}
