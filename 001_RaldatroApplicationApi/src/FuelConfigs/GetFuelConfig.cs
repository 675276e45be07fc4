/*
 * Reads the fuel configuration for a group ID and tank type from FuelConfigBll and returns it as
 * the success data.
 */
using Raldatro.GpsBasicsBll.FuelConfigs;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using System;

namespace Raldatro.Application.Api.FuelConfigs
{
    /// <summary>
    /// 查询油量配置信息
    /// </summary>
    [VerifyAuth(true)]
    public class GetFuelConfig : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.GetFuelConfig; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var fuelType = GetParameters("fuelType");//油箱类型
            var id = Guid.Parse(GetParameters("userid"));//分组ID
            var bll = new FuelConfigBll();
            var fuelConfigDto = bll.GetFuelConfig(id, fuelType);
            // There is no failure branch: whatever GetFuelConfig returns, null included, is sent
            // as a successful result.
            return Response.Success("", fuelConfigDto);
        }
    }
}
