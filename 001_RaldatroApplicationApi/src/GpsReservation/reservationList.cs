/*
 * Lists reservation records for one device by passing ReservationListBll a condition fragment
 * built from macid, together with the session's time zone.
 */
using Raldatro.GpsBasicsBll.GpsReservation;
using Raldatro.LocationService.Dtos.GpsReservationDtos;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api.GpsReservation
{
    /// <summary>
    /// 进店预约记录列表
    /// </summary>
    [VerifyAuth(true)]
    public class reservationList : ResponseOutput
    {
        /// <summary>
        /// 接口queryiD
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.reservationList; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var bll = new ReservationListBll();
            var macid = GetParameters("macid");//MACID
            var timeZone = LogingSession.timeZone;//时区
            // Single quotes are doubled so the value stays inside the quoted literal; for example,
            // ab'c becomes macid='ab''c'. A null macid becomes an empty string. The fragment
            // starts with " and ".
            var whereCondition = " and macid='" + (macid ?? "").Replace("'", "''") + "'";
            List<ReservationListDto> serviceRecordDto = bll.ReservationList(whereCondition, timeZone);
            if (serviceRecordDto != null)
                return new { success = "true", rows = serviceRecordDto.ToArray() };
            else
                return Response.Fail("");
        }
    }
}
