/*
 * Changes the password of the logged-in account, choosing between two business methods by session.
 * An app login of type USER goes through ModfyUserWord with oldPwd and pwd. Every other login goes
 * through ModfyEnterprisePassWord with pass and pwd. A non-Ok result fails with its numeric code,
 * and only OldPasswordArgumentError is sent with an empty message.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 修改企业密码
    /// </summary>
    [VerifyAuth(true)]
    [VerifyExperience(true)]
    public class modifyEnterprisePwd : ResponseOutput
     { 
        public override MethodEnum Method
        {
            get { return MethodEnum.modifyEnterprisePwd;}
        }

        protected override object HandleRequest()
        {
            
            string passw=GetParameters("pass");
            string pwd = GetParameters("pwd");
            string oldPwd =GetParameters("oldPwd");

            // pwds keeps the raw pwd value, so the USER and APP path never sees the reg_olbpass
            // fallback applied below.
            string pwds = GetParameters("pwd");
            //作废代码
            string reg_pass =GetParameters("reg_pass");
            string reg_olbpass = GetParameters("reg_olbpass");
            // pass falls back to reg_pass and pwd falls back to reg_olbpass only when they arrive
            // empty.
            if (string.IsNullOrEmpty(passw))
            {
                passw = reg_pass;
            }
            if (string.IsNullOrEmpty(pwd))
            {
                pwd = reg_olbpass;
            }
            ModifyEnterprisePwdBll modifybll =new ModifyEnterprisePwdBll();
            ErrMessgeDto num = default(ErrMessgeDto);
            // Both sides are upper-cased, so the check ignores case; an apply of "app" or "App"
            // matches as well.
            if (LogingSession.LoginType.ToString().ToUpper() == "USER" && LogingSession.apply.ToUpper() == "APP")
            {
                num = modifybll.ModfyUserWord(oldPwd, pwds, LogingSession.id);
            }
            else
            {
                 num = modifybll.ModfyEnterprisePassWord(passw, pwd, LogingSession.id);
            }
            // Any result other than Ok fails, with its enum value as the code and its name as the
            // message, for example "OldPasswordArgumentError" aside.
            if(num!=ErrMessgeDto.Ok)
            {
                if (num == ErrMessgeDto.OldPasswordArgumentError)
                    return Response.Fail("",(int)num);
                else
                return Response.Fail(num.ToString(), (int)num);
            }
            else
            return Response.Success("修改成功");
        }
    }
}
