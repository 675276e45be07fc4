/*
 * Deletes a payment model by id through PaymentModelDelBll, whose ApiErrDto value becomes the
 * response code.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.GpsBasicsBll.Drivering;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 删除付费模式
    /// </summary>
     [VerifyAuth(true)]
    public class PaymentModelDel : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.PaymentModelDel; }
        }

        protected override object HandleRequest()
        {
            // Guid.Parse throws when id is missing or malformed.
            System.Guid id = System.Guid.Parse(GetParameters("id"));
            ApiErrDto result = new PaymentModelDelBll().PaymentModelDel(id);
            // 200 means success; any other value is returned as the fail code.
            if ((int)result == 200)
            {
                return Response.Success("");
            }
            return Response.Fail("", (int)result);
        }
    }
}
