/*
 * Returns GPS user information for one or more user ids through
 * TrackManage.GetUserAndGpsInfoByIDsUtc, using the session language and the requested map type.
 * Any exception thrown inside the try block becomes a failure response carrying the exception
 * message and code 500.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll;
    using System;
    /// <summary>
    /// 获取gpsuser信息
    /// </summary>
    [VerifyAuth(true)]
    public class getUserAndGpsInfoByIDsUtcNew : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getUserAndGpsInfoByIDsUtcNew; }
        }

        protected override object HandleRequest()
        {
            try
            {
                string langs = LogingSession.language;
                Guid school_id = Guid.Empty;
                Guid custid = Guid.Empty;
                Guid.TryParse(GetParameters("school_id"), out school_id);
                Guid.TryParse(GetParameters("custid"), out custid);
                string mapType = GetParameters("mapType");
                string option = GetParameters("option");
                // The ids come from userIDs, or from user_id when userIDs is empty. They are
                // passed on as one string, and any splitting is done by GetUserAndGpsInfoByIDsUtc.
                string userIDs = string.IsNullOrEmpty(GetParameters("userIDs")) ? GetParameters("user_id") : GetParameters("userIDs");
                TrackManage tbll = new TrackManage();
                var rows = tbll.GetUserAndGpsInfoByIDsUtc(userIDs, langs, mapType);
                return Response.Success("", rows);
            }
            catch (Exception ex)
            {
                return Response.Fail(ex.Message, 500);
            }
        }
    }
}
