/*
 * Pairs a list of per-system OBD code rows with one time string.
 */
using System.Collections.Generic;
using Raldatro.LocationService.Dtos.CarHardWare;

namespace Raldatro.LocationService.Dtos.DriveringDtos
{
    public class CurCodeDto
    {
        public List<GetCurCodeV3_SysCurDecDto> data { get; set; }
        
        public string time { get; set; }
    }
}
