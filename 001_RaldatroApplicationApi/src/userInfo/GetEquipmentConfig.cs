/*
 * Returns configuration entries for one device, selecting the keys named in a comma-separated
 * list, from SketServerBll.GetEquipmentConfig.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;
using System;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 获取设备配置
    /// </summary>
            [VerifyAuth(true)]
    public class GetEquipmentConfig : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetEquipmentConfig; }
        }
        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            // Split keeps empty pieces, so "a,,b" requests three keys, including "".
            string[] keys = GetParameters("keys").Split(new char[] { ',' });
            return Response.Success("",new SketServerBll().GetEquipmentConfig(macid,keys));
        }

    }
}
