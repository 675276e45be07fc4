/*
 * Lists the move-car messages of the logged-in account as an array, but only after CheckIsBinding
 * confirms a bound QR code. An unbound account gets code 28, and a null list gets code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using System.Collections.Generic;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 获得个人挪车消息
    /// </summary
    [VerifyAuth(true)]
    public class getMoveCarMessage : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.getMoveCarMessage; } }
        protected override object HandleRequest()
        {
            // The binding check runs before the lookup, so an unbound account never queries
            // messages.
            bool returnFlag = new CheckIsBinding().IsBinding(LogingSession.id);
            if (!returnFlag)
            {
                return Response.Fail("未绑定二维码", 28);
            }
            getMoveCarMessageBll bll = new getMoveCarMessageBll();
            List<GetMoveCarMessageDto> result = bll.getMoveCarMessage(LogingSession.id);
            if (result != null)
            { return Response.Success("", result.ToArray()); }

            else return Response.Fail("", 500);

        }
    }
}
