/*
 * Returns the account type for the given id as an object with a single field named type. A missing
 * id is sent as Guid.Empty and a malformed one throws. The integer is returned unchecked, so this
 * endpoint has no failure reply.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 获得账户类型
    /// </summary
    [VerifyAuth(true)]
    public class GetAccountType : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.GetAccountType; } }
        protected override object HandleRequest()
        {
            Guid id = string.IsNullOrEmpty(GetParameters("id")) ? Guid.Empty : new Guid(GetParameters("id"));
            GetAccountTypeBll bll = new GetAccountTypeBll();
            int type = bll.GetAccountType(id);
            return Response.Success("", new { type = type });
        }
    }
}
