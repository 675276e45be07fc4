/*
 * Sets the next annual audit date and unit for a customer through SetAnnualAuditBll and returns
 * its result unwrapped.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.LocationService.Dtos.User4Sinfo;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class setAnnualAudit : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.setAnnualAudit; }
        }

        protected override object HandleRequest()
        {
            // DateTime.Parse follows the server's current culture, so an ambiguous numeric date
            // may be read day-first or month-first. A malformed date throws FormatException.
            var auditDate = DateTime.Parse(GetParameters("nextAnnualAuditDate"));
            var unit = GetParameters("annualAuditUnit");
            // Convert.ToInt32 yields 0 for a null custid instead of throwing.
            var id = Convert.ToInt32(GetParameters("custid"));
            var audit = new SetAnnualAuditBll();
            var getAudit = audit.SetAnnunlInfo(id, unit, auditDate);
            return getAudit;
        }
    }
}
