/*
 * Looks up the activation code for a macid through ActivationCodeBLL and returns it as a success
 * under the ActivationCode property.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using System.Collections.Concurrent;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 通过macid获取activationcode
    /// </summary>
    [VerifyAuthAttribute(true)]
    public class GetActivationCode : ResponseOutput
    {
        /// <summary>
        /// 枚举
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.GetActivationCode; }
        }
        /// <summary>
        /// 方法
        /// </summary>
        protected override object HandleRequest()
        {
            var macid = GetParameters("macid");
            var result = new ActivationCodeBLL().GetActivationCode(macid);
            // An empty string is treated as a miss and yields a failure with code 500; a null
            // result would throw here when Length is read.
            if (result.Length > 0)
            {
                return Response.Success(new { ActivationCode = result });
            }
            else
                return Response.Fail("", 500);
        }
    }
}
