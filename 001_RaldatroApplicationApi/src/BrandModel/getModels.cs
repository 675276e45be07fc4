/*
 * Returns the vehicle models of one brand. The brand request parameter is parsed as an integer and
 * passed to GetModelsBll. The resulting list is sent as an array, or as a failure when it is null.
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
    /// 查询车辆型号列表
    /// </summary>
    [VerifyAuth(true)]
    public class getModels : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.getModels; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            GetModelsBll Losbll = new GetModelsBll();
            string brand = GetParameters("brand");
            // int.Parse throws on a missing or non-numeric brand such as "12a", so such a request
            // never reaches GetList.
            List<BrandModelsDto> bmDL = Losbll.GetList(int.Parse(brand));
            if (bmDL != null)
                return Response.Success("", bmDL.ToArray());
            else
                return Response.Fail("");
        }
    }
}
