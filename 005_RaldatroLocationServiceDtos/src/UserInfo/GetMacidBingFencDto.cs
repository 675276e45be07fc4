/*
 * Describes one fence by Guid, Name and int Types, with its outline given as a RoutePoint list.
 */
using Raldatro.GpsModel.Route;
using System;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class GetMacidBingFencDto
    {
        public Guid Id { set; get; }

        public string Name { set; get; }

        public int Types { set; get; }

        public List<RoutePoint> Points { set; get; }
    }
}
