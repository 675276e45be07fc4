/*
 * Saves the two security question answers, answer0 and answer1, for the logged-in account through
 * LDWSecurityBll, keyed by session id and login type.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    /// <summary>
    /// 设置密保问题
    /// </summary>
    [VerifyAuth(true)]
    public class LDWSetTheSecurityQuestion : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.LDWSetTheSecurityQuestion; }
        }
        protected override object HandleRequest()
        {
            string answer0 = this.GetParameters("answer0");
            string answer1 = this.GetParameters("answer1");
            bool result = new LDWSecurityBll().SetTheSecurityQuestion(LogingSession.id,LogingSession.LoginType, answer0, answer1);
            // The answers are passed on as read, with no empty check here. A false result maps to
            // 500.
            if (!result) return Raldatro.Application.Api.Response.Fail("", 500);
            else return Raldatro.Application.Api.Response.Success("");
        }
    }
}
