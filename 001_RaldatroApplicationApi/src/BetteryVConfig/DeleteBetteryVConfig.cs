/*
 * Removes the battery-voltage setting identified by device name, user id and value through
 * BetteryVConfigBll.DeleteBetteryVConfig, then reports success.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GpsDeviceType;
using System;

namespace Raldatro.Application.Api.BetteryVConfig
{
    [VerifyAuth(true)]
    public class DeleteBetteryVConfig : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.DeleteBetteryVConfig; } }

        protected override object HandleRequest()
        {
            string macname = GetParameters("macName");
            // Both parses throw on malformed input, so the delete is only attempted with a
            // well-formed Guid and number.
            Guid userid = Guid.Parse(GetParameters("userid"));
            double value = double.Parse(GetParameters("value"));
            BetteryVConfigBll bll = new BetteryVConfigBll();
            bll.DeleteBetteryVConfig(userid, macname, value);
            return Response.Success("");
        }
    }
}
