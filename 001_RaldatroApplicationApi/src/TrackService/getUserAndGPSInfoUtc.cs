/*
 * Fetches user and device position data from TrackManage for a customer. It passes the map type,
 * session language, selection kind and current id.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using System;
namespace Raldatro.Application.Api.TrackService
{
    [VerifyAuth(true)]
    public class getUserAndGPSInfoUtc:ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.getUserAndGPSInfoUtc;
            }
        }

        protected override object HandleRequest()
        {
            Guid enterprise_id = new Guid(GetParameters("school_id"));
            Guid custid = new Guid(GetParameters("custid"));
            Guid currentId = Guid.Empty;
            // currentid is optional and falls back to Guid.Empty when missing or invalid, whereas
            // school_id and custid must be valid Guids or the constructor throws.
            Guid.TryParse(GetParameters("currentid"), out currentId);
            String mapType = GetParameters("mapType");
            String option = GetParameters("option");
            // Selected falls back to device when it is empty.
            String Selected = string.IsNullOrEmpty(GetParameters("Selected")) ?"device":GetParameters("Selected");
            TrackManage tm = new TrackManage();
            return tm.GetUserAndGPSInfoUtc(mapType, this.LogingSession.language, custid, Selected, currentId);
        }
    }
}
