/*
 * Runs a paged expiration query for one customer, supplying defaults for an omitted type, page
 * size, page number and plate number. It returns Brand4SServerBll.ExpirationQuery's result as a
 * success response.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Infrastructure;
using System;
namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class Brand4ExpirationQuery : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.Brand4ExpirationQuery; }
        }

        protected override object HandleRequest()
        {
            var begin = GetParameters("beginTime").GetDateTime();
            // AddHours(23) pushes the end bound into the chosen day. If GetDateTime yields
            // midnight, an end date of the 5th becomes 23:00 on the 5th.
            var end = GetParameters("endTime").GetDateTime().AddHours(23);
            var T = string.IsNullOrEmpty(GetParameters("type")) ? 0 : int.Parse(GetParameters("type"));
            var custid = Guid.Parse(GetParameters("custid"));
            // The defaults are 20 rows per page and page 1. A non-empty value still goes through
            // int.Parse and throws if it is not an integer.
            var pPage = string.IsNullOrEmpty(GetParameters("ppage")) ? 20 : int.Parse(GetParameters("ppage"));
            var currentPage = string.IsNullOrEmpty(GetParameters("currentPage")) ? 1 : int.Parse(GetParameters("currentPage"));
            var plateNumber = string.IsNullOrEmpty(GetParameters("plateNumber")) ? "" : GetParameters("plateNumber");
            return Response.Success(new Brand4SServerBll().ExpirationQuery(custid, currentPage, pPage, T, begin, end, plateNumber));
        }
    }
}
