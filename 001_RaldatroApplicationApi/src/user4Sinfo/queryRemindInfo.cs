/*
 * Queries reminder info for the callback parameter through QueryRemindInfoBll. It returns the
 * result as the rows of a successful OutputRow, or Response.Fail with code 500 when the result is
 * null.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class queryRemindInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.queryRemindInfo; }
        }

        protected override object HandleRequest()
        {
            var remindBll = new QueryRemindInfoBll();
            var callback = GetParameters("callback");
            var notice = remindBll.QueryRemindInfo(callback);
            if (notice != null)
                return new FormatOutput.Data.OutputRow(true, 200, "", notice);
            else
                return Response.Fail("", 500);
        }
    }
}
