/*
 * Lists the signal-level settings for a device name by calling GsmLevelConfigBll and returning its
 * enumerable unchanged in a success response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GpsDeviceType;
using System;
using System.Collections.Generic;
using Raldatro.LocationService.Dtos.GsmLevelConfig;

namespace Raldatro.Application.Api.GsmLevelConfig
{
    /// <summary>
    /// 查询信号配置
    /// </summary>
    [VerifyAuth(true)]
    public class GetGsmLevelConfig : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetGsmLevelConfig; }
        }

        protected override object HandleRequest()
        {
            string macName = GetParameters("macName");
            // Guid.Parse throws on a missing or malformed userid, so the request fails before the
            // query, even though only macName reaches the business layer.
            Guid userid = Guid.Parse(GetParameters("userid"));
            GsmLevelConfigBll bll = new GsmLevelConfigBll();
            IEnumerable<GsmLevelConfigDto> list = bll.GetGsmLevelConfig(macName);
            return Response.Success("", list);
        }
    }
}
