/*
 * Passes the user_id Guid and mapType to SwitchFenceBll.GetSwitchFence, mapping true to success
 * and false to a 500 failure.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using System;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 切换电子围栏开关
    /// </summary>
    [VerifyAuth(true)]
    [VerifyDeviceIdOperation("user_id")]
    public class switchFence : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.switchFence; }
        }

        protected override object HandleRequest()
        {
            string callback = GetParameters("callback");
            // user_id is also the parameter named in VerifyDeviceIdOperation; a non-Guid value
            // throws.
            Guid id = new Guid(GetParameters("user_id"));
            string mapType = GetParameters("mapType");

            SwitchFenceBll bll = new SwitchFenceBll();
            var result = bll.GetSwitchFence(id, mapType);
            if (!result)
                return Response.Fail("", 500);
            else
                return Response.Success("");
        }
    }
}
