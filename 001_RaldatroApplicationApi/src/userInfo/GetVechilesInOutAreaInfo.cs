/*
 * Splits the vehicle parameter into macids and parses the btime and etime bounds. It queries
 * GetVechilesInOutAreaInfoBll.GetInOutAreaInfo with these and the session account id, and returns
 * the list as a success.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Dtos.UserInfo;
    using System;
    //车辆出入围栏报警信息

    [VerifyAuthAttribute(true)]
    public class GetVechilesInOutAreaInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetVechilesInOutAreaInfo; }
        }

        protected override object HandleRequest()
        {
            Guid sortId = LogingSession.id;
            var input = GetParameters("vehicle");
            string[] macids = input.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // DateTime.Parse uses the server's current culture, and an unparsable btime or etime
            // throws before the query runs.
            var startTime = DateTime.Parse(GetParameters("btime"));
            var endTime = DateTime.Parse(GetParameters("etime"));
            var lst = new GetVechilesInOutAreaInfoBll().GetInOutAreaInfo(macids, startTime, endTime, sortId);

            return Response.Success("", lst);

        }
    }
}
