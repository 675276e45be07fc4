/*
 * Adds a payment model from the Model and Describe parameters through PaymentModelAddBll and
 * returns its result as the success payload.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.GpsBasicsBll.Drivering;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.Drivering
{
        
    /// <summary>
    /// 新增付费模式
    /// </summary>
     [VerifyAuth(true)]
    public class PaymentModelAdd : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.PaymentModelAdd; }
        }

        protected override object HandleRequest()
        {
            string modle = GetParameters("Model");
            string describe = GetParameters("Describe");
            // Whatever the business layer returns is sent as success; this handler has no fail
            // branch.
            return Response.Success("", new PaymentModelAddBll().PaymentModelAdd(modle, describe));
        }
    }
}
