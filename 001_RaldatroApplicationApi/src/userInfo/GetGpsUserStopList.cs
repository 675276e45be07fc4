/*
 * Lists stationary devices under a group id (sortid) and returns them as an array. It uses the
 * same flow as the offline list, plus a fixed speed threshold that is handed to the business
 * layer.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.GpsUserDto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 获取静止设备
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class GetGpsUserStopList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetGpsUserStopList; }
        }

        protected override object HandleRequest()
        {
            GetGpsUserStopListBll gpsuserstoplist = new GetGpsUserStopListBll();
            // Guid.Parse throws on a missing or malformed sortid.
            var sortid = Guid.Parse(GetParameters("sortid"));
            var mapType = GetParameters("mapType");
            var language = GetParameters("language");
            // Fixed threshold handed to GetList; no request parameter can change it.
            int speedLimit = 5;
            List<GpsUserStopDto> list = gpsuserstoplist.GetList(sortid, speedLimit, mapType, language);
            // A null list gives a 500; an empty list is returned as an empty array.
            if (list != null)
                return Response.Success("", list.ToArray());
            else
                return Response.Fail("", 500);
        }
    }
}
