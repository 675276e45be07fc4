/*
 * Exposes a vehicle violation query entry point that answers with a newly constructed
 * QueryViolationDto.
 */
using System.Web;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Infrastructure;
using System.Security.Cryptography;
using Raldatro.Framework.Http;
using Raldatro.CardManager.RemoteService;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.CardManager.RemoteService.AnHuiChinaMobile;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class QueryViolationBll
    {
        /// <summary>
        /// The returned DTO holds whatever values its constructor sets; nothing is loaded before it
        /// is returned.
        /// </summary>
        public QueryViolationDto QueryViolation(string macid, string carorg, string lsprefix, string lstype, string imgcode)
        {
            QueryViolationDto queryViolationDto = new QueryViolationDto();
            
            return queryViolationDto;
        }



    }

}
