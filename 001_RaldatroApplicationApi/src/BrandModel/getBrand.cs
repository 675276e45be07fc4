/*
 * Returns every vehicle brand from GetBrandBll as an array, or a failure with an empty description
 * when the business layer returns null.
 */
using Raldatro.GpsBasicsBll.BrandModel;
using Raldatro.LocationService.Dtos.BrandModelsDtos;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api.BrandModel
{
    /// <summary>
    /// 查询车辆品牌列表
    /// </summary>
    [VerifyAuth(true)]
    public class getBrand : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.getBrand; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            GetBrandBll BrandBll = new GetBrandBll();
            List<BrandsDto> brands = BrandBll.GetList();
            // Only null is treated as failure, so an empty brand list is sent as a successful,
            // empty result.
            if (brands != null)
                return Response.Success("", brands.ToArray());
            else
                return Response.Fail("");
        }
    }
}
