/*
 * Updates an existing customer record. The Guid id selects the record, and the rest of the
 * request, bound to KBcustomerInfoDto, supplies the new values for
 * KBallServerbll.KBcustomerInfoEdit.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;
using Raldatro.LocationService.Dtos.DriveringDtos;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using System;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 修改二级合作商接口
    /// </summary>
    [VerifyAuth(true)]
    public class KBcustomerInfoEdit : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.KBcustomerInfoEdit;

        protected override object HandleRequest()
        {
            // A missing or malformed id makes Guid.Parse throw before the body is bound.
            Guid id = Guid.Parse(GetParameters("id"));
            var data = GetParameters<KBcustomerInfoDto>();

            ApiErrDto info = new KBallServerbll().KBcustomerInfoEdit(id, data);
            if (info == ApiErrDto.成功) return Response.Success("");
            return Response.Fail("", (int)info);
        }
    }
}
