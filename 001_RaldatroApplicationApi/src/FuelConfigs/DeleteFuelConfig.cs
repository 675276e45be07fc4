/*
 * Removes the fuel configuration identified by group ID, tank type and capacity value through
 * FuelConfigBll.DeleteFuelConfig.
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
    /// 删除油量配置信息(强）
    /// </summary>
    [VerifyAuth(true)]
    public class DeleteFuelConfig : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.DeleteFuelConfig; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var fuelType = GetParameters("fuelType");//油箱类型
            // value and userid go through double.Parse and Guid.Parse, so a missing or malformed
            // value throws before the delete is attempted.
            var value = double.Parse(GetParameters("value"));//容量数值
            var id = Guid.Parse(GetParameters("userid"));//分组ID
            var bll = new FuelConfigBll();
            var b = bll.DeleteFuelConfig(id, fuelType, value);
            // Success is returned whatever DeleteFuelConfig reports.
            return Response.Success("");
        }
    }
}
