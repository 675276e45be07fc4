/*
 * Returns the extension entries for the device type named by macName, taken from
 * DeviceTypeExtendBll.Get and sent in Response.Success with an empty message. There is no failure
 * branch, so an empty sequence is still a success.
 */
using System.Collections.Generic;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GpsDeviceType;
using Raldatro.LocationService.Dtos.BetteryVConfig;

namespace Raldatro.Application.Api.BetteryVConfig
{
    [VerifyAuth(true)]
    public class GetDeviceTypeExtend:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetDeviceTypeExtend; }
        }

        protected override object HandleRequest()
        {
            string MacName = GetParameters("macName");

            DeviceTypeExtendBll deviceTypeExtendBll = new DeviceTypeExtendBll();

            IEnumerable<DeviceTypeExtendDto> value = deviceTypeExtendBll.Get(MacName);
            return Response.Success("", value);
        }
    }
}
