/*
 * Returns the logged-in user's balance as a double under the key balances, read through
 * CLBGetBalancesBll. This handler has no fail branch of its own.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using Raldatro.LocationService.Dtos.DraveNexDtos;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 订单查询
    /// </summary>
    [VerifyAuth(true)]
    public class CLBGetBalances : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.CLBGetBalances;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            
            // The user comes from the session and not from request parameters, so a caller only
            // reads their own balance.
            double balances = new CLBGetBalancesBll().CLBGetBalances(LogingSession.id);
            return Response.Success("", new { balances = balances });
            
        }
    }
}
