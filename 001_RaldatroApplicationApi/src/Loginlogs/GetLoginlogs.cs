/*
 * Returns one page of login log records for an enterprise between two times to an authenticated
 * session. It passes the paging and time range, with the session's login type and time zone, to
 * the login-log business layer, then wraps the page with its total.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Loginlogs;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.Application.Api.Loginlogs
{
    [VerifyAuth(true)]
    public class GetLoginlogs : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetLoginlogs; }
        }

        protected override object HandleRequest()
        {
            DateTime beginTime = GetParameters("beginTime").GetDateTime();
            DateTime endTime = GetParameters("endTime").GetDateTime();
            Guid enterprise_id = Guid.Parse(GetParameters("enterprise_id"));
            int page = 0, size = 0;
            // A missing or unparsable ppage or currentPage leaves 0 here, so the defaults below
            // apply; with neither sent, the result is page 1 with size 10.
            int.TryParse(GetParameters("ppage"), out size);
            int.TryParse(GetParameters("currentPage"), out page);
            if (page == 0)
                page = 1;
            if (size == 0)
                size = 10;

            LoginlogsBLL logsBll = new LoginlogsBLL();
            var list = logsBll.GetList(enterprise_id, beginTime, endTime, this.LogingSession.LoginType.ToString(), this.LogingSession.timeZone, size, page);
            var infoDto = new
            {
                total = list.Select(o => o.Count).FirstOrDefault(),
                rows = size,
                records = list.ToArray()
            };

            return Response.Success(infoDto);
        }
    }
}
