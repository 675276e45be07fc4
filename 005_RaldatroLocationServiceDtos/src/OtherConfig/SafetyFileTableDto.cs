using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.OtherConfig
{
    /// <summary>
    /// One page of the safety-file list and the count of all matching files.
    /// </summary>
    public class SafetyFileTableDto
    {
        public List<SafetyFileDefaultDto> rows { get; set; }
        public int totalCount { get; set; }
    }
}
