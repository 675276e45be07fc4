/*
 * Looks up SIM card information for the ICCID parameter via GetCardPackageBll.GetSimInfo,
 * returning it on success or a 500 failure when nothing comes back.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.WeiXin;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.SIM;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// SIM卡信息查询（接口）
    /// </summary>
    [VerifyAuth(false)]
    public class QuerySimInfos : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.QuerySimInfos; } }

        protected override object HandleRequest()
        {
            // The ICCID value is held in a variable named mobile and passed on unchanged.
            var mobile = GetParameters("ICCID");
            var userInfo=new GetCardPackageBll().GetSimInfo(mobile);
            if (userInfo != null)
                return Response.Success("", userInfo);
            else
                return Response.Fail("", 500);
        }
    }
}
