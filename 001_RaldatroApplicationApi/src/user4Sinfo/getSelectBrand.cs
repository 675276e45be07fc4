/*
 * Lists brand options from GetSelectBrandBll and returns them materialized as an array.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using System.Linq;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class getSelectBrand : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getSelectBrand; }
        }

        protected override object HandleRequest()
        {
            var callback = GetParameters("callback");
            var brandBll = new GetSelectBrandBll();
            var getSeletc = brandBll.GetSelectBrandInfo();
            // ToArray enumerates the sequence here, so any deferred query runs inside this
            // handler. A null sequence would make it throw ArgumentNullException.
            return getSeletc.ToArray();
        }
    }
}
