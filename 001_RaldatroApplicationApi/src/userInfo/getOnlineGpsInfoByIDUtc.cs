/*
 * Returns live position data for one device, taking its id from the userIDs list and passing the
 * map type only for sessions whose language is CN.
 */
using Raldatro.GpsBasicsBll;
using System;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 获取实时设备信息
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class getOnlineGpsInfoByIDUtc : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getOnlineGpsInfoByIDUtc; }
        }

        protected override object HandleRequest()
        {
            // Only the first comma-separated id is used: "a,b" uses a. new Guid throws if that
            // first part is not a GUID.
            Guid objectId = new Guid(GetParameters("userIDs").Split(',')[0]);
            string mapType = GetParameters("mapType");
            string option = GetParameters("option");
            TrackManage trackManage = new TrackManage();
            // The language check is case-insensitive; a non-CN session passes an empty map type.
            var data = trackManage.GetOnlineGpsInfoByIDUtc(objectId, option, LogingSession.language.ToUpper() == "CN" ? mapType : "");
            return Response.Success("", data);
        }
    }
}
