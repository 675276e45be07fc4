/*
 * Fetches the 4S service records for a device by passing macid and the session's time zone to
 * ServiceRecordListBll.
 */
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using System.Collections.Generic;

namespace Raldatro.Application.Api.GpsUser4S
{
    /// <summary>
    /// 4s商服务记录列表
    /// </summary>
    [VerifyAuth(true)]
    public class serviceRecordList : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.serviceRecordList; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var bll = new ServiceRecordListBll();
            var macid = GetParameters("macid");//MACID
            var timeZone = LogingSession.timeZone;//时区

            List<ServiceRecordDtoList> serviceRecordDtoList = bll.serviceRecordList(macid, timeZone);
            if (serviceRecordDtoList != null)
                return new OutputRow(true, 200, "", serviceRecordDtoList);
            else
                return Response.Fail("");
        }
    }
}
