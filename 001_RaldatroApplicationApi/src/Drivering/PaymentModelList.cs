/*
 * Returns one page of payment models from PaymentModelListBll for the page and limit parameters.
 */
using Raldatro.GpsBasicsBll.Drivering;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 付费模式列表
    /// </summary>
     [VerifyAuth(true)]
    public class PaymentModelList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.PaymentModelList; }
        }

        protected override object HandleRequest()
        {
            // Neither parameter has a default, so a missing or non-numeric page or limit makes
            // int.Parse throw.
            int page = int.Parse(GetParameters("page"));
            int limit = int.Parse(GetParameters("limit"));
            return Response.Success("", new PaymentModelListBll().PaymentModelList(page, limit));
        }
    }
}
