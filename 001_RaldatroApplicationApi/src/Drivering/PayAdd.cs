/*
 * Stores a payment configuration by reading pay type, app id, merchant id, both keys and an
 * annotation from the request and passing them to PayAddBll.PayAdd. Its return value is sent back
 * as success data.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 配置支付接口
    /// </summary>
    [VerifyAuth(true)]
    public class PayAdd : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.PayAdd;

        protected override object HandleRequest()
        {
            
            // PayType defaults to 1 when absent. The string fields below are passed through
            // without checks.
            int PayType= string.IsNullOrEmpty(GetParameters("PayType")) ? 1 : int.Parse(GetParameters("PayType"));
            string AppId = GetParameters("AppId");
            string MerchantsId = GetParameters("MerchantsId");
            string PayKey = GetParameters("PayKey");
            string PrivateKey = GetParameters("PrivateKey");
            string Annotation = GetParameters("Annotation");

            return Response.Success("", new PayAddBll().PayAdd(PayType, AppId, MerchantsId, PayKey, PrivateKey, Annotation));
           
        }
    }
}
