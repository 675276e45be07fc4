/*
 * Sets the alarm count for one macid through SetUserNotifyAlarmInfoBll.SetAlarmTimes, returning
 * success only for ApiErrDto.Ok.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserSort;
    using Raldatro.LocationService.Dtos.ErrEnumDto;
    //设置某辆车当天报警限额

   [VerifyAuthAttribute(true)]

    public class SetAlarmTimesForMacid : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetAlarmTimesForMacid; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");

            // count must parse as an int, or the request throws before the setting call.
            int count = int.Parse(GetParameters("count"));

            ApiErrDto result = new SetUserNotifyAlarmInfoBll().SetAlarmTimes(macid, count);

            if (result == ApiErrDto.Ok)
                return Response.Success("");
            // Every other ApiErrDto value collapses to code 500, so the specific error is not
            // passed back.
            return Response.Fail("", 500);
        }
    }
}
