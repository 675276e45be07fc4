/*
 * Returns the stored command settings of a device type as a string, read through GetDeviceCmdBll
 * by the id parameter.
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
    /// 查看设置设备类型参数
    /// </summary>
    [VerifyAuth(true)]
    public class GetDeviceCmd : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.GetDeviceCmd; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var bll = new GetDeviceCmdBll();
            var id = GetParameters("id");//设备类型ID

            string data = bll.EditDeviceCmd(id);
            // The cast to object selects the Success overload that takes data. Without it, the
            // string overload would be chosen and the settings would be sent as the description.
            return Response.Success((object)data);
        }
    }
}
