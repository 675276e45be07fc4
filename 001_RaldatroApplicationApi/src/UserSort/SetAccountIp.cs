/*
 * Binds an IPv4 address to the account given by id. The ip parameter must match a dotted-quad
 * pattern before SetAccountIpBll stores it.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using System;
using System.Text.RegularExpressions;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    public class SetAccountIp : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetAccountIp; }
        }

        protected override object HandleRequest()
        {
            // The id names the account being changed; a missing id becomes Guid.Empty.
            Guid id = string.IsNullOrEmpty(GetParameters("id")) ? Guid.Empty : new Guid(GetParameters("id"));//被操作账户
            string ip = GetParameters("ip");

            if (!Regex.IsMatch(ip, @"^((?:(?:25[0-5]|2[0-4]\d|((1\d{2})|([1-9]?\d)))\.){3}(?:25[0-5]|2[0-4]\d|((1\d{2})|([1-9]?\d))))$"))
            {
                return Response.Fail("IP格式不正确", 500);
            }

            bool success = new SetAccountIpBll().SetAccountIp(id, ip);
            if (success)
                return Response.Success("");
            else
                return Response.Fail("", 500);


        }
    }
}
