/*
 * Returns the latest driving detail for a device for the WeChat client: the macid, a parsed time
 * and the way value are passed with the session time zone to RunIndexWechatMaxBll.GetData.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    ///查询微信端查询明细获取最新
    /// </summary>
    [VerifyAuth(true)]
    public class RunIndexWechatMax : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.RunIndexWechatMax; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            DateTime btime = Extend.GetDateTime(GetParameters("time"));
            // way has no default; int.Parse throws when it is empty.
            int writtenWay = int.Parse(GetParameters("way"));
            RunIndexWechatMaxBll api = new RunIndexWechatMaxBll();
            //获取数据
            return Response.Success("",api.GetData(macid,btime,writtenWay, LogingSession.timeZone));
        }
    }
}
