/*
 * Looks up franchisees around a point. It splits the requested franchisee types, parses the
 * position and search range, and passes them with the session's language and mds to
 * GetFranchiseeBll. It returns the list, or the business layer's message when no list comes back.
 */
using Raldatro.GpsBasicsBll.Franchisee;
using Raldatro.LocationService.Dtos.FranchiseeDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api.Franchisee
{
    /// <summary>
    /// 查询加盟商
    /// </summary>
    [VerifyAuth(true)]
    public class GetFranchisee : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.GetFranchisee; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            string msg = "";
            var str = GetParameters("franchiseeType");
            // Splits a comma-separated list and drops empty pieces, so "1,,3," gives ["1", "3"].
            // If str is null, Split throws.
            string[] franchiseeType = str.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            double lat = double.Parse(GetParameters("lat"));
            double lon = double.Parse(GetParameters("lon"));
            string mapType = GetParameters("mapType");
            // range, lat and lon all use double.Parse, so a missing or malformed value throws
            // before the lookup.
            double range = double.Parse(GetParameters("range"));
            GetFranchiseeBll franchiseeBll = new GetFranchiseeBll();
            // msg is passed by ref and is only sent back when the returned list is null.
            List<GetFranchiseeDto> list = franchiseeBll.GetFranchisee(franchiseeType, mapType, LogingSession.language, lat, lon, ref msg, LogingSession.mds, range);
            if (list != null)
                return Response.Success("", list.ToArray());
            return Response.Fail(msg);
        }
    }
}
