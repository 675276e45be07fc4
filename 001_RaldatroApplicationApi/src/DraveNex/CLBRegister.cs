/*
 * Registers an account without login. The phone, number, password, verification flag and optional
 * type id go to CLBRegisterBll. It reports failure by returning false and writing the message and
 * code into describe and resultParam.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using System;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    ///注册
    /// </summary>
    [VerifyAuth(false)]
    public class CLBRegister : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.CLBRegister;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            string describe = string.Empty;
            // 500 is the fail code unless the business layer overwrites it.
            int resultParam = 500;
            string resConPhone = GetParameters("reg_phone");
            string resNumber = GetParameters("reg_number");
            string resPass = GetParameters("reg_pass");
            string isVerification = GetParameters("isVerification");
            // reg_id is optional and becomes Guid.Empty when absent.
            Guid resTypeId = string.IsNullOrEmpty(GetParameters("reg_id")) ? Guid.Empty : new Guid(GetParameters("reg_id"));
            // isVerification is handed over as the raw string, with no check in this handler.
            bool result = new CLBRegisterBll().CLBRegister(resConPhone, resNumber, resPass, resTypeId, ref describe, ref resultParam, isVerification);
            if(result)
                return Response.Success("");
            else
                return Response.Fail(describe, resultParam);
        }
    }
}
