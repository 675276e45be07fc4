/*
 * Returns the lease record for an id from LeaseMangeBll.GetInfo, always as a success response
 * whatever GetInfo returns.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 获取租赁
    /// </summary>
     [VerifyAuth(true)]
    public class GetLeaseMange : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetLeaseMange; }
        }
        protected override object HandleRequest()
        {
            Guid id = Guid.Empty;
            // The TryParse result is not checked: a missing or malformed id leaves id as
            // Guid.Empty and the lookup still runs with it.
            Guid.TryParse(GetParameters("id"), out id);
            var Dto = new LeaseMangeBll().GetInfo(id);
            return Response.Success( Dto);
        }
    }
}
