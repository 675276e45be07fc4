/*
 * Sends a device id and an alarm classification to the business class with a fixed time window,
 * reporting success or failure 500.
 */
using Raldatro.Application.Api;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Web;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 告警读取
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class setAlarmClassify : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.setAlarmClassify; }
        }

        protected override object HandleRequest()
        {
            var setAlarmClassifyBll = new SetAlarmClassifyBll();
            string macid = GetParameters("macid");
            byte classify =byte.Parse(GetParameters("classify"));
            DateTime bTime,eTime;
            // The window is not taken from the request. It runs from UTC midnight three days ago
            // until now, so at 15:00 UTC it spans three days and fifteen hours.
            bTime = DateTime.UtcNow.Date.AddDays(-3);
            eTime = DateTime.UtcNow;
            if(setAlarmClassifyBll.SetAlarmClassify(macid,classify,bTime,eTime))
                return Response.Success("");else return Response.Fail("", 500);
        }
    }
}
