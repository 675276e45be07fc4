/*
 * Deletes the customer record with the given Guid id. It returns success when
 * KBallServerbll.KBcustomerInfoDelete reports 成功, and otherwise that ApiErrDto value as the
 * failure code.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using System;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 删除二级合作商接口
    /// </summary>
    [VerifyAuth(true)]
    public class KBcustomerInfoDelete : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.KBcustomerInfoDelete;

        protected override object HandleRequest()
        {
            // Guid.Parse throws on a missing or malformed id rather than producing a failure
            // response.
            Guid id = Guid.Parse(GetParameters("id"));

            var info = new KBallServerbll().KBcustomerInfoDelete(id);
            if (info == ApiErrDto.成功) return Response.Success("");
            return Response.Fail("", (int)info);
        }
    }
}
