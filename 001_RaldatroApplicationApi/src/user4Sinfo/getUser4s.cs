/*
 * Handles the getUser4s request by parsing the custid parameter and returning, as an array, the
 * list getUser4sBll.GetListByCustid gives for it.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using System.Linq;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class getUser4s : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getUser4s; }
        }

        protected override object HandleRequest()
        {
            // int.Parse throws on non-numeric text, so a malformed custid fails before any lookup.
            var custid = int.Parse(GetParameters("custid"));
            var allUser = new getUser4sBll();
            var getAllUser = allUser.GetListByCustid(custid);
            return getAllUser.ToArray();
        }
    }
}
