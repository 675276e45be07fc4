/*
 * Removes the package configuration identified by the pair GoodsId and Packageid through
 * PackageConfigDelBll. It returns success on 成功 and otherwise the ApiErrDto code.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;
using System;

using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 套餐配置删除
    /// </summary>
    [VerifyAuth(true)]
    public class PackageConfigDel : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.PackageConfigDel;

        protected override object HandleRequest()
        {
            // Both ids must be valid Guid strings, or Guid.Parse throws. The request keys are
            // spelled GoodsId and Packageid.
            Guid Goodsid = Guid.Parse(GetParameters("GoodsId"));
            Guid Packageid = Guid.Parse(GetParameters("Packageid"));
            var err = new PackageConfigDelBll().PackageConfigDel(Goodsid, Packageid);
            if (err == ApiErrDto.成功) return Response.Success("");
            return Response.Fail("", (int)err);
        }
    }
}
