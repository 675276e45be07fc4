/*
 * Returns the real-time battery state for the device given by macid, taken straight from
 * BMSserverBll.RealTimeState and wrapped in a success response, with no error handling here.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.Application.Api.ZDBMS
{
    /// <summary>
    /// 电池状态查询
    /// </summary>
    [VerifyAuth(true)]
    [VerifyDeviceOperation("macid")]
    public class BMSStateZD : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.BMSStateZD; }
        }

        protected override object HandleRequest()
        {
            string macid = this.GetParameters("macid");
            var bmsServe = new BMSserverBll();
            return Response.Success("", bmsServe.RealTimeState(macid));
        }
    }
}
