/*
 * Returns the configuration entries for one device type name: the IEnumerable of BetteryVConfigDto
 * from BetteryVConfigBll.GetBetteryVConfig is sent in Response.Success with an empty message.
 */
using System;
using System.Collections.Generic;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GpsDeviceType;
using Raldatro.LocationService.Dtos.BetteryVConfig;

namespace Raldatro.Application.Api.BetteryVConfig
{
    [VerifyAuth(true)]
    public class GetBetteryVConfig : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetBetteryVConfig; }
        }

        protected override object HandleRequest()
        {
            
            string MacName = GetParameters("macName");
            Guid userid =Guid.Parse( GetParameters("userid"));

            BetteryVConfigBll betteryVConfigBll = new BetteryVConfigBll();

           // There is no null or empty check, so whatever the BLL returns is sent as the success
           // payload.
           IEnumerable< BetteryVConfigDto> value=betteryVConfigBll.GetBetteryVConfig(MacName);

           return Response.Success("", value);
          
        }
    }
}
