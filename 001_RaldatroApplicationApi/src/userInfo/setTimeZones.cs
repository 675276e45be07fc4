/*
 * Sets the time zone of the object identified by objectid through SetTimeZonesBll. It returns an
 * anonymous object whose success property holds that result, without the Response wrapper.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Infrastructure;
    using System;

    /// <summary>
    /// 设置时区
    /// </summary>
    [VerifyAuth(true)]
    public class setTimeZones : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.setTimeZones; }
        }

        protected override object HandleRequest()
        {
            SetTimeZonesBll setTimeZonesBll = new SetTimeZonesBll();
            // new Guid throws on a missing or malformed objectid, so nothing is changed.
            Guid objectid = new Guid(GetParameters("objectid"));
            string timeZone = GetParameters("timeZone");

            return new { success = setTimeZonesBll.SetTimeZones(objectid, timeZone) };
        }
    }
}
