/*
 * Transfers a batch of devices from a company to the customer cust_id. This happens only when the
 * request's school_id equals the logged-in account's own id; otherwise false is returned.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using System;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    [VerifyExperience(IsFilter = true)]
    [VerifyCompanyOperation("cust_id")]
    public class sellBatchProduct : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.sellBatchProduct; }
        }

        protected override object HandleRequest()
        {
            SellBatchProductBll sellBatch = new SellBatchProductBll();

            // new Guid throws here if school_id is missing or malformed, before any Bll call.
            if (LogingSession.id == new Guid(GetParameters("school_id")))
            {
                // sim_ids is passed to the Bll as the unsplit comma-separated text.
                string sellIds = GetParameters("sim_ids");
                Guid schoolId = new Guid(GetParameters("school_id"));
                Guid custId = new Guid(GetParameters("cust_id"));
                return sellBatch.SellBatchInfo(schoolId, custId, sellIds);
            }
            else
                return false;
        }
    }
}
