using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using System.Linq;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class getUser4sall : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getUser4sall; }
        }

        protected override object HandleRequest()
        {
            var custid = int.Parse(GetParameters("custid"));
            var allUser = new GetUser4sallBll();
            var getAllUser = allUser.GetUser4sAllById(custid);
            return getAllUser.ToArray();
        }
    }
}
