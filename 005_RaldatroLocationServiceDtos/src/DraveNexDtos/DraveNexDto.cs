/*
 * Declares an empty public class with no members.
 */
using Raldatro.LocationService.Dtos.CarHardWare;

namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    public class DraveNexDto
    {
    }
}
