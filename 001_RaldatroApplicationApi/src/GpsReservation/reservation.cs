/*
 * Records a store-visit reservation for a device. It fills a ReservationDto from request
 * parameters and the session's user id, sets reserveStatus to false, and saves the dto through
 * ReservationBll. The boolean result of that save becomes success or failure.
 */
using Raldatro.GpsBasicsBll.GpsReservation;
using Raldatro.LocationService.Dtos.GpsReservationDtos;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using System;

namespace Raldatro.Application.Api.GpsReservation
{
    /// <summary>
    /// 车辆进店预约
    /// </summary>
    [VerifyAuth(true)]
    public class reservation : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.reservation; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            ReservationDto reservationDto = new ReservationDto();
            ReservationBll bll = new ReservationBll();

            // A missing or empty macid becomes "", and the request fails before any other
            // parameter is read.
            reservationDto.macid = string.IsNullOrEmpty(GetParameters("macid")) ? "" : GetParameters("macid");//设备ID
            if (reservationDto.macid == "")
                return Response.Fail("");
            reservationDto.linktel = GetParameters("linktel");
            reservationDto.linkman = GetParameters("linkman");
            reservationDto.reserveType = GetParameters("serviceType");
            // appointmentTime is moved back eight hours, so 10:00 becomes 02:00 the same day.
            // DateTime.Parse throws on a missing or malformed value.
            reservationDto.reserveTime = DateTime.Parse(GetParameters("appointmentTime")).AddHours(-8);//预约时间
            // The submit time is taken in UTC at the moment of the request, not from the client.
            reservationDto.submitTime = DateTime.UtcNow;//提交时间
            reservationDto.SortID = LogingSession.id;
            reservationDto.reserveStatus = false;
            if (bll.Reservation(reservationDto))
                return Response.Success("");
            else
                return Response.Fail("");
        }
    }
}
