/*
 * Writes one key/value configuration entry for a device through SketServerBll.SetEquipmentConfig.
 * It returns success for ApiErrDto.Ok, and otherwise a failure whose code is that ApiErrDto's
 * integer value.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Dtos.ErrEnumDto;
    using Raldatro.LocationService.Infrastructure;
    using System;

    //设置终端工作参数接口
    [VerifyAuthAttribute(true)]

    public class SetEquipmentConfig : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.SetEquipmentConfig;
            }
        }
        protected override object HandleRequest()
        {
            // Only the key is trimmed; value and macid are passed exactly as received.
            string key = GetParameters("key").Trim();

            string value = GetParameters("value");
            string macid = GetParameters("macid");

            ApiErrDto result = new SketServerBll().SetEquipmentConfig(macid, key, value);
            if (result != ApiErrDto.Ok)
                return Response.Fail("", (int)result);
            return Response.Success("");
        }
    }
}
