/*
 * Handles the supplier-list request: loads suppliers through the business layer and returns them
 * as an array on success, or a failure coded 500.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.SIM;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// 获取供应商列表
    /// </summary>
    [VerifyAuth]
    public class GetSupplierList : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.GetSupplierList; } }

        protected override object HandleRequest()
        {
            GetSupplierListBll _GetSupplierListBll = new GetSupplierListBll();
            var SupplierList = _GetSupplierListBll.GetSupplierList();

            // Only null counts as failure; an empty list still returns success with an empty
            // array.
            if (SupplierList != null)
                return Response.Success("",SupplierList.ToArray());
            else
                return Response.Fail("", 500);
        }
    }
}
