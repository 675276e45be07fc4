/*
 * Adds a payment package under the record identified by id. The request is bound to a PayPackage
 * and passed with that Guid to PackageConfigAddBll.PackageConfigAdd, whose ApiErrDto result
 * decides the response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;
using static Raldatro.GpsModel.VerifyMessage.PaymentManage;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using System;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 套餐配置添加
    /// </summary>
    [VerifyAuth(true)]
    public class PackageConfigAdd : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.PackageConfigAdd;

        protected override object HandleRequest()
        {

            // Guid.Parse throws if id is missing or malformed, before the body is bound.
            Guid id = Guid.Parse(GetParameters("id"));
            var Data = GetParameters<PayPackage>();           
            var err= new PackageConfigAddBll().PackageConfigAdd(id, Data);
            if (err == ApiErrDto.成功) return Response.Success("");
            return Response.Fail("", (int)err);
        }
    }
}
