/*
 * Passes the macid, objico and userName request values to SetIconNameBll.SetIconName. Its boolean
 * result becomes an empty success response or a 500 failure.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;

    [VerifyAuth(true)]
    public class SetIconName : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetIconName; }
        }

        protected override object HandleRequest()
        {
            SetIconNameBll SetIconNameBll = new SetIconNameBll();
            string macid = GetParameters("macid");
            // objico and userName are forwarded unchecked, exactly as GetParameters returns them.
            string objico = GetParameters("objico");
            string userName = GetParameters("userName");
            if (SetIconNameBll.SetIconName(macid, objico, userName))
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
