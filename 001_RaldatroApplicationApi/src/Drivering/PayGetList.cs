/*
 * Returns one page of payment configurations from PayGetListBll.PayGetList. page and limit are
 * required, and int.Parse throws if either is missing or non-numeric.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 获取支付配置列表
    /// </summary>
    [VerifyAuth(true)]
    public class PayGetList : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.PayGetList;

        protected override object HandleRequest()
        {

            int page = int.Parse(GetParameters("page"));
            int limit = int.Parse(GetParameters("limit")); ;           

            return Response.Success("", new PayGetListBll().PayGetList(page, limit));
        }
    }
}
