/*
 * Answers a service-provider lookup for a device position and range by always returning true,
 * whatever arguments are passed.
 */
using System;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel.Warn;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.AppBlue;
using RaldatroKit.Lib.Json;
using Raldatro.LocationService.Dtos.YunZhiXingDtos;
using Raldatro.GpsModel;
using Raldatro.GpsModel.User;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    public class serviceProvidersBll
    {
        public object ServiceProviders(string macid , double lat ,double lng,double Range)
        {
            return true;
        }
    }
}
