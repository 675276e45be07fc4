/*
 * Looks up maintenance data for one id through the sp_s4GetMantanceItem stored procedure, passing
 * an empty items string, and maps the first returned row's mil and MantanceItem into a
 * GetMantanceInfoDto, or returns null when no rows come back.
 */
using System;
using System.Linq;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Repositories;
using DBAccess.Entity;
using DBAccess.Context;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    [Obsolete("使用SQL", false)]
    public class GetMantanceInfoBll
    {
        public GetMantanceInfoDto GetMantanceMsg(int id, string callback)
        {
            using (DataRaldatroVMSDataContext con = new DataRaldatroVMSDataContext())
            {
                var q = con.sp_s4GetMantanceItem(id, "").ToList();
                foreach (var data in q)
                {
                    // Returning on the first pass of the loop means later rows are ignored, and
                    // the using block still disposes the context on this early return.
                    return new GetMantanceInfoDto()
                    {
                        mil = data.mil,
                        mantanceItem = data.MantanceItem,
                    };
                }
            }   
            return null;
        }
    }
}
