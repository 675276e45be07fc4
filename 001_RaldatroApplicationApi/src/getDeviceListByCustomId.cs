/*
 * Returns the user and GPS device data for the customer given by "id". VerifyCompanyOperation is
 * applied to that parameter. It fills in a map type, a selection mode and an optional current id,
 * then calls one of two TrackManage methods depending on the request host.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using System;
using System.Web;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api
{
    [VerifyAuth(true)]
    [VerifyCompanyOperation("id")]
    public class getDeviceListByCustomId : ResponseOutput
    {
        #region 属性
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.getDeviceListByCustomId;
            }
        }
        #endregion
        protected override object HandleRequest()
        {

            Guid id = LogingSession.id;
            // new Guid throws if "id" is missing or malformed.
            Guid UserID = new Guid(GetParameters("id"));
            Guid currentId = Guid.Empty;
            // If "currentid" does not parse, TryParse sets currentId to Guid.Empty, which is
            // passed on as-is.
            Guid.TryParse(GetParameters("currentid"), out currentId);
            string Language = LogingSession.language;
            string maType = GetParameters("mapType");
            // With no mapType, a session language of "cn" or "CN" selects "BAIDU" and any other
            // language selects "GOOGLE".
            maType = string.IsNullOrEmpty(maType) ? (Language.ToUpper() == "CN" ? "BAIDU" : "GOOGLE") : maType;
            string Selected = string.IsNullOrEmpty(GetParameters("Selected")) ? "device" : GetParameters("Selected");

            TrackManage tm = new TrackManage();
            // 该地址为美国服务器，获取不到java的所有组的数据，会导致内存溢出，此时会返回所有的设备
            if (RequestUrl == "203.0.113.10:8011") {

                var data = tm.GetUserAndGPSInfoUtcMin(maType, Language, UserID, Selected, currentId);
                return Response.Success("", data);
            }
            else
            {
                // Both branches pass the same arguments and wrap the result in Response.Success.
                var data = tm.GetUserAndGPSInfoUtc(maType, Language, UserID, Selected, currentId);
                return Response.Success("", data);
            }
        }
    }
}
