/*
 * Saves the command settings of a device type. The id and data parameters go unchanged to
 * EditDeviceCmdBll, whose boolean result becomes success or failure.
 */
using Raldatro.GpsBasicsBll.GpsDeviceType;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.GpsDeviceType;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.GpsDeviceType
{
    /// <summary>
    /// 设置设备类型参数
    /// </summary>
    [VerifyAuth(true)]
    public class EditDeviceCmd : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.EditDeviceCmd; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var bll = new EditDeviceCmdBll();
            var id = GetParameters("id");//设备类型ID
            // data is passed on as the raw request string. Any parsing or checking of it is left
            // to EditDeviceCmd.
            var data = GetParameters("data");//data参数
            if (bll.EditDeviceCmd(id, data))
                return Response.Success("");
            return Response.Fail("");
        }
    }
}
