/*
 * Deletes a device type by its Id parameter, which is passed as a string to DeleteDeviceTypeBll,
 * and maps the boolean result to success or failure.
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
    /// 删除GPS设备类型表
    /// </summary>
    [VerifyAuth(true)]
    public class DeleteDeviceType : ResponseOutput
    {
        /// <summary>
        /// 接口queryiD
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.DeleteDeviceType; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var bll = new DeleteDeviceTypeBll();
            var Id = GetParameters("Id");//设备类型ID
            // Both outcomes carry an empty description, so the client sees only the success flag
            // and the code.
            if (bll.DeleteDeviceType(Id))
                return Response.Success("");
            return Response.Fail("");
        }
    }
}
