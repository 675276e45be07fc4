/*
 * Stores a fuel configuration for a group by passing the tank type, capacity value and fuel amount
 * to FuelConfigBll.AddFuelConfig.
 */
using Raldatro.GpsBasicsBll.FuelConfigs;
using Raldatro.LocationService.Dtos.FuelConfig;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using System;


namespace Raldatro.Application.Api.FuelConfigs
{
    /// <summary>
    /// 添加油量配置信息
    /// </summary>
    [VerifyAuth(true)]
    public class AddFuelConfig : ResponseOutput
    {
        /// <summary>
        /// 口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.AddFuelConfig; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var fuelType = GetParameters("fuelType");//油箱类型
            // value and fuelOil use double.Parse, so a missing or malformed number throws before
            // anything is stored.
            var value = double.Parse(GetParameters("value"));//容量数值
            var fuelOil = double.Parse(GetParameters("fuelOil"));//油量
            // The userid parameter is parsed as a Guid and used as the group ID. A malformed value
            // throws at this point.
            var id = Guid.Parse(GetParameters("userid"));//分组ID
            var bll = new FuelConfigBll();
            var b = bll.AddFuelConfig(id, fuelType, value, fuelOil);
            // The result of AddFuelConfig is not checked, so the response is a success whenever no
            // exception occurs.
            return Response.Success("");
        }
    }
}
