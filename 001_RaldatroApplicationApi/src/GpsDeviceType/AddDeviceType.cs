/*
 * Creates a device type from the data parameter, converted with ToObject into a GpsDeviceTypeDto,
 * and reports whether AddDeviceTypeBll accepted it.
 */
using Raldatro.GpsBasicsBll.GpsDeviceType;
using Raldatro.LocationService.Dtos.GpsDeviceTypeDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.GpsDeviceType
{
    /// <summary>
    /// 添加设备类型表
    /// </summary>
    [VerifyAuth(true)]
    public class AddDeviceType : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.AddDeviceType; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var bll = new AddDeviceTypeBll();
            var data = GetParameters("data").ToObject<GpsDeviceTypeDto>();//data
            // When ToObject gives null, the request fails before the business layer is called.
            // Both failure paths return the same empty description, so the client cannot tell a
            // bad payload from a rejected insert.
            if (data == null)
                return Response.Fail("");
            if (bll.AddDeviceType(data))
                return Response.Success("");
            return Response.Fail("");
        }
    }
}
