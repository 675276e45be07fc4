/*
 * Returns the vehicles bound to fence fenceID from GetBindMacBll.GetBindMac as an array, always
 * with status "true".
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using System;
using System.Collections.Concurrent;
using System.Linq;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 获取已绑定的车辆
    /// </summary>
    [VerifyAuthAttribute(true)]
    public class getBindMac : ResponseOutput
    {
        /// <summary>
        /// 枚举
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.getBindMac; }
        }

        protected override object HandleRequest()
        {
            GetBindMacBll bll = new GetBindMacBll();
            // fenceID must be a valid Guid string, or the constructor throws before the lookup.
            Guid fenceID = new Guid(GetParameters("fenceID"));
            var data = bll.GetBindMac(fenceID);
            return new { status = "true", data = data.ToArray() };
        }
    }
}
