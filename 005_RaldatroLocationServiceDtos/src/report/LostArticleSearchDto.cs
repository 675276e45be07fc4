using System;

namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Vehicle found near a lost article.
    /// </summary>
    public class LostArticleSearchDto
    {
        public Guid userid { get; set; }
        public string platenumber { get; set; }
    }
}
