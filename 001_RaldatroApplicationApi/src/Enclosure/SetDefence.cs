/*
 * Saves a user's protection switch by passing user_id, ProtectionSwitch, mapType and the session
 * language to SetDefenceBll.SetDefence. Its boolean result chooses between success and Error500.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.Application.Api.Enclosure
{
    /// <summary>
    /// 手机端添加或修改防盗开启控制状态
    /// </summary>
    [VerifyAuth(true)]
    public class SetDefence : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.SetDefence;

        protected override object HandleRequest()
        {
            SetDefenceBll setDefence = new SetDefenceBll();

            Guid user_id= new Guid(GetParameters("user_id"));

            // ProtectionSwitch is required, and int.Parse throws instead of returning a failure
            // response if it is absent or non-numeric.
            int ProtectionSwitch= int.Parse(GetParameters("ProtectionSwitch"));

            string mapType = GetParameters("mapType");

            if(setDefence.SetDefence(user_id, ProtectionSwitch, mapType,LogingSession.language)) return Response.Success("");

            return Response.Fail("",(int)ApiErrEnum.Error500);

        }
    }
}
