/*
 * Changes the plate number of the device user in macid in two steps. IstGpsUserWherePlatenumber
 * must return true, or the plate is reported as already existing; only then does the update run,
 * and a false result from it is reported as a failed change.
 */
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    public class modifyUserPlatenumber : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.modifyUserPlatenumber; }
        }
        protected override object HandleRequest()
        {
            var gpsUserBll = new GpsUserBll();

            string macid = GetParameters("macid");
            string platenumber = GetParameters("platenumber");

            if (!gpsUserBll.IstGpsUserWherePlatenumber(macid, platenumber))
                return Response.Fail("车牌号已经存在", 500);

            if (!gpsUserBll.UpdateGpsUserWhereMacidSetPlatenumber(macid, platenumber))
                return Response.Fail("车牌号修改失败", 500);

            return Response.Success("车牌号修改成功");
        }
    }
}
