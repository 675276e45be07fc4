/*
 * Passes the macid to UnbundlingDeviceBll.GetUnbundlingDevice and turns its boolean into a success
 * or a 500 failure.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;

    [VerifyAuth(true)]
    public class unbundlingDevice : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.unbundlingDevice; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            UnbundlingDeviceBll unbundling = new UnbundlingDeviceBll();
            bool answer = unbundling.GetUnbundlingDevice(macid);

            // Both outcomes carry a fixed message text, written in Chinese, which callers may
            // display as it stands.
            if (!answer)
                return Response.Fail("解绑失败！", 500);
            else
                return Response.Success("解绑成功！");
        }
    }
}
