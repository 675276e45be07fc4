/*
 * Returns the second-charge settings for the logged-in account. They are keyed by LogingSession.id
 * and not by any request parameter, so the request carries no id.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 获取二次收费设置
    /// </summary>
      [VerifyAuth(true)]
    public class GetSystemTwoCharge : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetSystemTwoCharge; }
        }
        protected override object HandleRequest()
        {
            return Response.Success("", new TwoPledgeBll().GetSystemTwoCharge(LogingSession.id));
        }
    }
}
