/*
 * Returns a device's real-time state together with its BMS settings for the macid parameter.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 设备运行状态
    /// </summary>
    [VerifyAuth(true)]
    [VerifyDeviceOperation("macid")]
    public class BMSrealTimeState : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.BMSrealTimeState; }
        }

        protected override object HandleRequest()
        {
            string macid = this.GetParameters("macid");

            // Two separate BMSserverBll instances make two independent calls, and their results
            // appear under sets and metaInfo.
            return Response.Success("", new { sets = new BMSserverBll().RealTimeState(macid), metaInfo = new BMSserverBll().BmsSets(macid)});

                
        }
    }
}
