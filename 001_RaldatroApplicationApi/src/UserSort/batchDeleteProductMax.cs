/*
 * Performs the same batch device delete as batchDeleteProduct, but calls BatchDeleteInfoMax and
 * carries no VerifyExperience attribute; it still requires the company check on custid and the
 * DeviceDelete operation right.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(true)]
    [VerifyCompanyOperation("custid")]
    [VerifyModularOperation(GpsModel.OperationAuthorityType.DeviceDelete)]
    public class batchDeleteProductMax : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.batchDeleteProductMax; }
        }

        protected override object HandleRequest()
        {
            string str_sim = GetParameters("sim_ids");
            Guid UId = new Guid(GetParameters("custid"));
            Guid lognId = new Guid(GetParameters("logn_id"));

            BatchDeleteProductBll bdpbll = new BatchDeleteProductBll();
            // sim_ids is passed as the raw unsplit string, together with the session id, the
            // customer and logn_id.
            int codes = bdpbll.BatchDeleteInfoMax(LogingSession.id, str_sim, UId, lognId);

            // Only a code of 0 means failure; both results are plain objects with success as a
            // string.
            if (codes == 0)
            {
                return new { success = "false" };
            }

            return new { success = "true" };
        }
    }
}
