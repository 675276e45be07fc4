using System;
using System.Collections.Generic;
using Raldatro.GpsModel.Route;

namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Route bound to a device, with its speed limit and points.
    /// </summary>
    public class GetMacidBingLineDto
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public int Speed { get; set; }
        public List<RoutePoint> Points { get; set; }
    }
}
