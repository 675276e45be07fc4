/*
 * Updates a device type from the data parameter, converted with ToObject into a GpsDeviceTypeDto,
 * and returns success only when SetDeviceTypeBll reports the update.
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
    /// 设置GPS设备类型表
    /// </summary>
    [VerifyAuth(true)]
    public class SetDeviceType : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.SetDeviceType; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var bll = new SetDeviceTypeBll();
            var data = GetParameters("data");
            var setData = GetParameters("data").ToObject<GpsDeviceTypeDto>();
            // A null dto fails at once with an empty description, which is the same response as a
            // rejected update.
            if (setData == null)
                return Response.Fail("");
            if (bll.SetDeviceType(setData))
                return Response.Success("");
            return Response.Fail("");
        }
    }
}
