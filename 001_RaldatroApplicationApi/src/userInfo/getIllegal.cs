/*
 * Fetches violation records for a device and returns them in an OutputRow, or a failure message
 * when the lookup gives null.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.User4Sinfo;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    [VerifyAttribute.VerifyAuth]
    public class getIllegal : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getIllegal; }
        }

        protected override object HandleRequest()
        {
            // The macid parameter is passed on as the value named sim.
            var sim = GetParameters("macid");
            User4sConfigBll bll = new User4sConfigBll();

            var data = bll.GetIllegal(sim);

            if (data == null)
                return Response.Fail("取车辆行程报错", 500);

            // Success is an explicit OutputRow with status 200 and an empty message.
            return new OutputRow(true, 200, "", data);
        }
    }
}
