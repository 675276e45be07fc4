/*
 * Answers a problem report with an anonymous object. content, userType and username are read, no
 * authentication call is made, and the message and data depend on whether flag is greater than
 * zero.
 */
using Raldatro.Application.Api.VerifyAttribute;
namespace Raldatro.Application.Api.AppBlue
{
    [VerifyAuth(false)]
    public class gpsProblem : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.gpsProblem; }
        }

        protected override object HandleRequest()
        {
            string content = GetParameters("content");
            string userType = GetParameters("userType");
            string username = GetParameters("username");
        
            // With flag at 0 the else branch is taken: the response has success "true", the
            // userMessage20 text from lang, code "0", and data holding the JSON text
            // {"success":"false"}.
            int flag = 0;
            if (flag > 0)
            {
                return new
                {
                    success = "true",
                    msg = lang("userMessage19"),
                    code = "0",
                    data = "{\"success\":\"true\"}"
                };
            }
            else
            {
                return new
                {
                    success = "true",
                    msg = lang("userMessage20"),
                    code = "0",
                    data = "{\"success\":\"false\"}"
                };
            }
        }
    }
}
