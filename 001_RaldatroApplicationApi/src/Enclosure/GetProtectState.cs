/*
 * Returns the protection state that GetDefenceBll.GetProtectState reports for a macid. It is
 * wrapped under the property name defence, the same shape GetDefence uses for its per-user
 * setting.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Enclosure;

namespace Raldatro.Application.Api.Enclosure
{
    /// <summary>
    /// 获取手机端查询防动开启情况
    /// </summary>
    [VerifyAuth(true)]
    public class GetProtectState : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.GetProtectState;

        protected override object HandleRequest()
        {
            GetDefenceBll getDefenceBll = new GetDefenceBll();
            string macid = GetParameters("macid");
            return Response.Success(new {defence= getDefenceBll.GetProtectState(macid) });
        }
    }
}
