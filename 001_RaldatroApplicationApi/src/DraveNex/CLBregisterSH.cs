/*
 * Registers an owner against a QR code without login. The phone, plate name, QR code id and
 * verification flag go to CLBregisterSHBll. Its string result is the outcome: a non-empty state is
 * returned as success, and an empty one as a failure with the message and code the business layer
 * set.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using System;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// CLB注册（仅限上海）
    /// </summary>
    [VerifyAuth(false)]
    public class CLBregisterSH : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.CLBregisterSH;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            string describe = string.Empty;
            int resultParam = 500;
            string telNumber = GetParameters("telNumber");
            string platename = GetParameters("platename");
            // Guid.Parse throws on a missing or malformed qRcodeId, so this parameter must always
            // be sent.
            Guid id = Guid.Parse(GetParameters("qRcodeId"));
            string isVerification = GetParameters("isVerification"); //验证是否通过, 通过1 false
            string result = new CLBregisterSHBll().Rregister(telNumber, platename, id, isVerification, ref describe, ref resultParam);

            // Only the empty string counts as failure here.
            if (result != "")
                return Response.Success(new { state = result });
            return Response.Fail(describe, resultParam);
        }
    }
}
