/*
 * Sets a brand name and type for a customer through SetBrandBll and returns the resulting sequence
 * as an array.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using System.Linq;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class setBrand : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.setBrand; }
        }

        protected override object HandleRequest()
        {
            // int.Parse throws on an empty or non-numeric custid before the brand is set.
            var custid = int.Parse(GetParameters("custid"));
            var bname = GetParameters("bname");
            var brandType = GetParameters("brandType");
            var brandInfo = new SetBrandBll();
            var setBrand = brandInfo.SetBrandInfo(custid, bname, brandType);
            return setBrand.ToArray();
        }
    }
}
