/*
 * Deletes a device-type extension entry selected by macName and key through
 * DeviceTypeExtendBll.Delete. A true result gives an empty success response, and false gives a
 * failure with code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GpsDeviceType;

namespace Raldatro.Application.Api.BetteryVConfig
{
    [VerifyAuth(true)]
    public class DeleteDeviceTypeExtend : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeleteDeviceTypeExtend; }
        }

        protected override object HandleRequest()
        {
            string MacName = GetParameters("macName");
            // A null or empty key becomes "", so Delete always gets a non-null key.
            string Key = string.IsNullOrEmpty(GetParameters("key")) ? "" : GetParameters("key");

            DeviceTypeExtendBll deviceTypeExtendBll = new DeviceTypeExtendBll();

            bool flag = deviceTypeExtendBll.Delete(MacName, Key);

            if (flag) return Response.Success("");
            else return Response.Fail("", 500);
        }
    }
}
