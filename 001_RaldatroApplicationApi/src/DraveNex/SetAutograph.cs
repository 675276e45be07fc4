/*
 * Saves the autograph text for the logged-in user through AssistApiBll. It answers success on
 * true, and a 500 failure with an empty message on false.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using System;
using Raldatro.LocationService.Dtos.DraveNexDtos;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    ///设置司机助手的个性签名
    /// </summary>
    [VerifyAuth(true)]
    public class SetAutograph : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.SetAutograph;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            string autograph = GetParameters("Autograph");
            Guid id = LogingSession.id;
            // No length or empty check is done here, and the session id decides whose autograph is
            // changed.
            bool result = new AssistApiBll().SetAutograph(autograph,id);

            if (result)
                return Response.Success("");

            return Response.Fail("", 500);
        }

    }
}
