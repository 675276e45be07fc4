/*
 * Updates a supplier from the data parameter, converted into a SuppplierDto by Extend.ToObject,
 * and maps ModifySupplierBll's boolean to success or a 500 failure.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.SIM;
using Raldatro.LocationService.Dtos.SIMDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// 修改供应商
    /// </summary>
    [VerifyAuth]
    public class ModifySupplier : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.ModifySupplier; } }

        protected override object HandleRequest()
        {
            // The dto's own contents decide which supplier is changed; no separate id parameter is
            // read.
            SuppplierDto dto = Extend.ToObject<SuppplierDto>(GetParameters("data"));
            bool contex = new ModifySupplierBll().ModifySupplier(dto);

            if (contex)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
