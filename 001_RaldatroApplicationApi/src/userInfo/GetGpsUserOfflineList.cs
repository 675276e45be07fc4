/*
 * Lists the offline devices under a group id (sortid) and returns them as an array. A null list
 * gives a 500 failure, while an empty list is still a success with an empty array.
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
    /// 获取离线设备
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class GetGpsUserOfflineList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetGpsUserOfflineList; }
        }

        protected override object HandleRequest()
        {
            GetGpsUserOfflineListBll gpsuserofflinelist = new GetGpsUserOfflineListBll();
            // Guid.Parse throws a FormatException for a missing or malformed sortid, so the
            // request fails before any lookup.
            var sortid = Guid.Parse(GetParameters("sortid"));
            var mapType = GetParameters("mapType");
            var language = GetParameters("language");
            List<GpsUserOfflineDto> list = gpsuserofflinelist.GetList(sortid, mapType, language);
            // The null check separates a failed lookup from an empty one; list.ToArray then
            // serialises the result as a plain array.
            if (list != null)
                return Response.Success("", list.ToArray());
            else
                return Response.Fail("", 500);
        }
    }
}
