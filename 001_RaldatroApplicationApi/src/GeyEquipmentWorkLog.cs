/*
 * Returns the work log of one device over a time window. The macid, starTime and endTime values
 * come from the request, and GetEquipmentWorkLogBll.GetEquipmentWorkLogList does the lookup. A
 * non-null list is sent back as an array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Wechat;
using Raldatro.GpsModel.Responses;
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsBasicsBll.EquipmentWorkLogBll;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.EquipmentWorkLogDto;
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 此接口用于获取设备工作记录
    /// </summary>
    [VerifyAuth(true)]
    public class GeyEquipmentWorkLog : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GeyEquipmentWorkLog;
            }
        }

        protected override object HandleRequest()
        {
            var bll = new GetEquipmentWorkLogBll();
            string macid = GetParameters("macid");
            // Both times go through DateTime.Parse with the current culture. A missing or
            // unparseable value throws before the lookup runs.
            DateTime starTime =DateTime.Parse( GetParameters("starTime"));
            DateTime endTime = DateTime.Parse(GetParameters("endTime"));
            List<EquipmentWorkLogDto> listWorkLog = bll.GetEquipmentWorkLogList(macid, starTime, endTime);
            // A null list becomes a failure with code 500. An empty list is still a success.
            if (listWorkLog != null)
                return Response.Success("", listWorkLog.ToArray());
            else
                return Response.Fail("", 500);
        }
    }
}
