/*
 * Passes macid and key to BMSserverBll.TemporaryData and always returns the outcome as a success.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Infrastructure;
    //获取温度传感器数据

    [VerifyAuthAttribute(true)]
    public class GetTemporaryData : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetTemporaryData; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            string key = GetParameters("key");
            // The result sits inside an anonymous object under data, even when it is null.
            return Response.Success("", new { data = new BMSserverBll().TemporaryData(macid, key) });
        }
    }
}
