/*
 * Sets the type of the account with the given id through SetAccountTypeBll. It answers success on
 * true and code 500 on false.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 设置账户类型
    /// </summary
    [VerifyAuth(true)]
    public class SetAccountType : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.SetAccountType; } }
        protected override object HandleRequest()
        {
            // A missing id or type defaults to Guid.Empty or 0. A malformed value throws before
            // the business layer is called.
            Guid id = string.IsNullOrEmpty(GetParameters("id")) ? Guid.Empty : new Guid(GetParameters("id"));
            int type = string.IsNullOrEmpty(GetParameters("type")) ? 0 : int.Parse(GetParameters("type"));
            SetAccountTypeBll bll = new SetAccountTypeBll();
            bool flag = bll.SetAccountType(id, type);
            if (flag)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
