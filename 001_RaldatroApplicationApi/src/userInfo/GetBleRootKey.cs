/*
 * Looks up the root key of a device's Bluetooth key through SketServerBll.GetBleRootKey and
 * returns it as RootKey.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 获取蓝牙钥匙的Rootkey
    /// </summary>
    [VerifyAuth(true)]
    public class GetBleRootKey : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetBleRootKey; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
             string RootKey = new SketServerBll().GetBleRootKey(macid);
            // Only an empty string yields 500; a null value compares unequal to "" and is returned
            // as success.
            if (RootKey != "")
            {
                return Response.Success("", new { RootKey = RootKey });
            }
            else
            {
                return Response.Fail("", 500);
            }
        }
    }
}
