/*
 * Answers the getReservation request: reads the macid parameter, asks GetReservationBll for that
 * device's reservation, and returns the resulting GetReservationDto inside a success response.
 */
using Raldatro.GpsBasicsBll.GpsReservation;
using Raldatro.LocationService.Dtos.GpsReservationDtos;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.GpsReservation
{
    /// <summary>
    /// 查找预约记录
    /// </summary>
    [VerifyAuth(true)]
    public class getReservation : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            // Binds this handler to the getReservation request id in MethodEnum.
            get { return MethodEnum.getReservation; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            GetReservationBll bll = new GetReservationBll();
            string macid = GetParameters("macid");//设备ID
            GetReservationDto dto = bll.GetReservation(macid);
            // No check is made on dto, so success is returned even when the lookup yields null.
            return Response.Success("", dto);
        }
    }
}
