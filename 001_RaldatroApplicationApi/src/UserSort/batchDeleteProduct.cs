/*
 * Deletes a batch of devices listed in sim_ids under a customer. Besides login, it requires the
 * company check on custid, the DeviceDelete operation right and VerifyExperience(true).
 * BatchDeleteProductBll.BatchDeleteInfo's integer result decides success.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.Framework.Log;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(true)]
    [VerifyExperience(true)]
    [VerifyCompanyOperation("custid")]
    [VerifyModularOperation(GpsModel.OperationAuthorityType.DeviceDelete)]
    public class batchDeleteProduct : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.batchDeleteProduct; }
        }

        protected override object HandleRequest()
        {
            string str_sim = GetParameters("sim_ids");
            // custid and logn_id use the Guid constructor and throw if missing or malformed;
            // VerifyCompanyOperationAttribute reads the same custid key.
            Guid UId = new Guid(GetParameters("custid"));
            Guid lognId = new Guid(GetParameters("logn_id"));

            BatchDeleteProductBll bdpbll = new BatchDeleteProductBll();
            int codes = bdpbll.BatchDeleteInfo(LogingSession.id,str_sim, UId, lognId);

            // Only a code of 0 counts as failure; any other value, negative included, reports
            // success "true".
            if (codes == 0)
            {
                return new { success = "false" };
            }

            return new { success = "true" };

        }
    }
}
