/*
 * Stores an info account and password for a customer through SaveInfoUserBll. A true result
 * becomes Response.Success and false becomes Response.Fail with code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class saveInfoUser : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.saveInfoUser; }
        }

        protected override object HandleRequest()
        {
            var saveInfo = new SaveInfoUserBll();
            var save = new SaveInfoUser();
            save.infoAccount = GetParameters("infoAccount");
            save.infoPassword = GetParameters("infoPassword");
            // custId is the only converted field: int.Parse throws on empty or non-numeric input
            // before saving. The account, password and callback strings are passed through as
            // received.
            save.custId = int.Parse(GetParameters("custId"));
            save.callback = GetParameters("callback");
            var result = saveInfo.SaveInfoUser(save);
            if (result)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
