/*
 * Adds a supplier from the data parameter, converted into a SuppplierDto by Extend.ToObject, and
 * maps InsertSupplierBll's boolean to success or a 500 failure.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.SIM;
using Raldatro.LocationService.Dtos.SIMDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// 添加供应商
    /// </summary>
    [VerifyAuth]
    public class InsertSupplier : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.InsertSupplier; } }

        protected override object HandleRequest()
        {
            InsertSupplierBll _InsertSupplierBll = new InsertSupplierBll();
            // All supplier fields arrive in this one parameter; no other request values are read
            // before the insert.
            SuppplierDto dto = Extend.ToObject<SuppplierDto>(GetParameters("data"));
            bool contex = _InsertSupplierBll.InsertSupplier(dto);

            if (contex)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
