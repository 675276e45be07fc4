/*
 * Saves another company's name, phone, note, address and classification through
 * SetOtherCompanyBll. A true result becomes Response.Success and false becomes Response.Fail with
 * code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;

namespace Raldatro.Application.Api.user4Sinfo
{
    public class setOtherCompany : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.setOtherCompany; }
        }

        protected override object HandleRequest()
        {
            var setOther = new SetOtherCompanyBll();
            var setCompany = new SetOtherCompanyDto();
            // custid falls back to -1 when null or empty, but classify has no fallback. For
            // example, custid= with classify=2 saves under -1, while classify= throws
            // FormatException and nothing is saved.
            setCompany.custid = string.IsNullOrEmpty(GetParameters("custid")) ? -1 : int.Parse(GetParameters("custid"));
            setCompany.comp_name = GetParameters("comp_name");
            setCompany.linktel = GetParameters("linktel");
            setCompany.notea = GetParameters("notea");
            setCompany.addr = GetParameters("addr");
            setCompany.classify = int.Parse(GetParameters("classify"));
            var result = setOther.SetOtherCompany(setCompany);
            if (result)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
