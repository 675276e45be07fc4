/*
 * Returns a device's track history between from and to for the given map type and session
 * language, fetched by GetHistoryMByMUtcBll and wrapped as data in a success object.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.GpsTracks;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    public class getHistoryMByMUtcNew : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getHistoryMByMUtcNew; }
        }
        protected override object HandleRequest()
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var userRepository = repositoryFactory.CreateGpsUser();
            string userID = GetParameters("userID"), macid = GetParameters("macid"), from = GetParameters("from"), to = GetParameters("to"), mapType = GetParameters("mapType"), option = GetParameters("option");
            Guid sortid = LogingSession.id;
            bool playLBS = false; //是否加载LBS属性
            // bool.TryParse accepts "true" or "True"; an absent or invalid value leaves playLBS
            // false.
            if (!bool.TryParse(GetParameters("playLBS"), out playLBS))
            {
                playLBS = false;
            }
            var ret = new GetHistoryMByMUtcBll();
            var data = ret.GetHistoryInfo(userID, macid, from, to, mapType, LogingSession.language, playLBS, "", -1);
            // Only building the response is inside the try, so an exception from GetHistoryInfo
            // above is not caught here. A caught exception is logged and answered with code 500.
            try
            {
                return Response.Success("", new { data = data });
            }
            catch (Exception ex)
            {
                Framework.Log.Logger.Error(ex.Message, ex);
                return Response.Fail("", 500);
            }
        }
    }
}
