/*
 * Sets the oil price for a device by passing the macid and oilPrice parameters, both as strings,
 * to SetOilPriceBll, and reports its boolean result.
 */
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.GpsUser4S
{
    /// <summary>
    /// 设置价格
    /// </summary>
    [VerifyAuth(true)]
    public class setOilPrice : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.setOilPrice; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var bll = new SetOilPriceBll();
            var macid = GetParameters("macid");//MACID
            // oilPrice stays a string here, and any conversion is left to SetOilPrice.
            var oilPrice = GetParameters("oilPrice");//油价
            if (bll.SetOilPrice(macid, oilPrice))
                return Response.Success("");
            else
                return Response.Fail("");
        }
    }
}
