/*
 * Records a battery-voltage setting for one device and user. It parses four request parameters and
 * hands them to BetteryVConfigBll.AddBetteryVConfig, then reports success once that call returns.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GpsDeviceType;
using System;

namespace Raldatro.Application.Api.BetteryVConfig
{
    [VerifyAuth(true)]
    public class AddBetteryVConfig : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.AddBetteryVConfig; } }
        protected override object HandleRequest()
        {
            string macname = GetParameters("macName");
            // Guid.Parse and double.Parse throw on a missing or malformed value, so bad input
            // never reaches the business layer.
            Guid userid = Guid.Parse(GetParameters("userid"));
            double value = double.Parse(GetParameters("value"));
            double BetteryV = double.Parse(GetParameters("BetteryV"));
            BetteryVConfigBll bll = new BetteryVConfigBll();
            bll.AddBetteryVConfig(userid, macname, value, BetteryV);
            return Response.Success("");
        }
    }
}
