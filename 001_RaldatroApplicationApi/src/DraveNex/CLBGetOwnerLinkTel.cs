/*
 * Looks up the phone number linked to a sortId through CLBGetOwnerLinkTelBll without requiring
 * login. A null result becomes a 500 failure.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using System;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// CLB绑定用户电话查询
    /// </summary>
    [VerifyAuth(false)]
    public class CLBGetOwnerLinkTel : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.CLBGetOwnerLinkTel;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // An absent sortId is sent on as Guid.Empty; a malformed one throws in new Guid.
            Guid sortId = string.IsNullOrEmpty(GetParameters("sortId")) ? Guid.Empty : new Guid(GetParameters("sortId"));
            var result = new CLBGetOwnerLinkTelBll().CLBGetOwnerLinkTel(sortId);
            if (result != null)
                return Response.Success("", result);

            return Response.Fail("", 500);
        }
    }
}
