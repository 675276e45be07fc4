/*
 * Returns one device's track for a time range after first checking that the device has not
 * expired. Any exception is logged and turned into a 500 failure.
 */
using Raldatro.GpsBasicsBll.Account;
using Raldatro.GpsBasicsBll.GpsTracks;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    [VerifyAttribute.VerifyAuth]
    public class getOneHistoryTravel : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getOneHistoryTravel; }
        }

        protected override object HandleRequest()
        {
            try
            {
                string macid = GetParameters("macid");
                // The expiry check runs before anything else is read; an expired device gets
                // failure code 516.
                if (!ProvingServerBll.ProvingDeviceExpire(macid)) return Response.Fail("", 516);

                string from = GetParameters("from");
                string to = GetParameters("to");
                string mapType = GetParameters("mapType");
                bool playLBS = false;

                // Defaults to false when playLBS is absent or not a boolean.
                Boolean.TryParse(GetParameters("playLBS"), out playLBS);

                GetHistoryMByMUtcBll getHistory = new GetHistoryMByMUtcBll();
                // from and to are converted with Extend.GetDateTime before the call; the business
                // method name suggests a limited span.
                string Tracks = getHistory.GetTracksInfo_OneDayAHarf(macid,
                    LogingSession.language, mapType,
                     Extend.GetDateTime(from),
                     Extend.GetDateTime(to), playLBS);

                return Response.Success("", new { Tracks = Tracks });
            }
            catch (Exception ex)
            {
                Framework.Log.Logger.Error(ex.Message, ex);
                return Response.Fail("", 500);
            }
        }
    }
}
