/*
 * Returns recent-vehicle DTOs from GetRecentlyInfoBll for the macids listed in the vehicle
 * parameter, scoped to the session account.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Dtos.UserInfo;
    using Raldatro.LocationService.Infrastructure;
    using System;
    using System.Collections.Generic;
    //获取车辆列表


    [VerifyAuthAttribute(true)]
    public class GetRecentlyInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetRecentlyInfo; }
        }

        protected override object HandleRequest()
        {

            Guid sortId = LogingSession.id;
            var input = GetParameters("vehicle");
            // RemoveEmptyEntries drops blank entries: "a,,b," gives ["a","b"], and an empty input
            // gives an empty array rather than one empty id.
            string[] macids = input.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);


            List<RecentlyVehiclesInfoDto> lst = new GetRecentlyInfoBll().GetRecentlyVehicle(macids, sortId);

            return Response.Success("", lst);

        }
    }
}
