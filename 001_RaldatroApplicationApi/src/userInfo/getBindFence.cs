/*
 * Answers the getBindFence request by looking up the fences bound to the device given by the macid
 * parameter and returning them with a success flag.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.UserInfo;
using System.Collections.Concurrent;
using System.Linq;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 获取已经绑定的围栏
    /// </summary>
    [VerifyAuthAttribute(true)]

    public class getBindFence : ResponseOutput
    {
        /// <summary>
        /// 枚举
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.getBindFence; }
        }
        /// <summary>
        /// 方法
        /// </summary>
        protected override object HandleRequest()
        {
            GetBindFenceBll bll = new GetBindFenceBll();
            // The macid value is passed to the lookup unchecked.
            string macid = GetParameters("macid");
            var temp = bll.GetBindFence(macid);
            // A null lookup result is reported as flag false with an empty array, so data is
            // always an array.
            if (temp != null)
            {
                // ToArray copies the lookup result into an array for the response.
                return new { flag = true, data = temp.ToArray() };
            }
            return new { flag = false, data = new GetBindFenceDto[0] };
        }
    }
}
