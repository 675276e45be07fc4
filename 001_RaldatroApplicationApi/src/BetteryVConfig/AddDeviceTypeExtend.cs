/*
 * Stores a key/value extension for a device through DeviceTypeExtendBll.Add. It answers success
 * when Add returns true and code 500 otherwise.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GpsDeviceType;

namespace Raldatro.Application.Api.BetteryVConfig
{
    [VerifyAuth(true)]
    public class AddDeviceTypeExtend : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.AddDeviceTypeExtend; } }
        protected override object HandleRequest()
        {
            string macname = GetParameters("macName");
            // A missing or empty key or value is normalised to an empty string before it is
            // stored. macName gets no such normalising and is passed on as it was read.
            string key = string.IsNullOrEmpty(GetParameters("key")) ? "" : GetParameters("key");
            string value = string.IsNullOrEmpty(GetParameters("value")) ? "" : GetParameters("value");
            DeviceTypeExtendBll bll = new DeviceTypeExtendBll();
            bool flag = bll.Add(macname, key, value);
            if (flag)
            {
                return Response.Success("");
            }
            return Response.Fail("", 500);
        }
    }
}
