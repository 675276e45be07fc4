/*
 * Saves reminder texts for annual audit, insurance and maintenance for a customer through
 * SaveRemindBll. A true result becomes Response.Success and false becomes Response.Fail with code
 * 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class saveRemind : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.saveRemind; }
        }

        protected override object HandleRequest()
        {
            var save = new SaveRemindDto();
            var saveRemind = new SaveRemindBll();
            save.annualAuditContext = GetParameters("annualAuditContext");
            save.insuranceContext = GetParameters("insuranceContext");
            save.maintainContext = GetParameters("maintainContext");
            // custId is the only parsed field. The three context texts and callback go to
            // SaveRemind as received, so an empty string is not rejected here.
            save.custId = int.Parse(GetParameters("custId"));
            save.callback = GetParameters("callback");
            var result = saveRemind.SaveRemind(save);
            if (result)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
