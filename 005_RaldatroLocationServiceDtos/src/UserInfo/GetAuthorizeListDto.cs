/*
 * Holds total, AuthorizeDto rows and a Page for one paged result.
 */
using Raldatro.LocationService.Dtos.User4Sinfo;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class GetAuthorizeListDto
    {
        public GetAuthorizeListDto()
        {
            // Both start non-null, so callers can add rows directly.
            rows = new List<AuthorizeDto>();
            page = new Page();
        }
        public int total { get; set; }

        public List<AuthorizeDto> rows { get; set; }

        public Page page { get; set; }
    }
}
