/*
 * Reads the NumberPrivate setting from a user's sort configuration, loaded through
 * GpsUserSortConfigBll.LoadOrDefault, and returns it cast to int.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using ServiceStack.Redis;
using System;
using System.Data.SqlClient;

namespace Raldatro.GpsBasicsBll
{
    public class GetNumberPrivateStatusBll
    {
        public int GetNumberPrivateStatus(System.Guid id)
        {
            GpsUserSortConfigBll gpsUserSortConfigBll = new GpsUserSortConfigBll();
            GpsUserSortConfig gpsUserSortConfig = gpsUserSortConfigBll.LoadOrDefault(id);
            return (int)gpsUserSortConfig.NumberPrivate;
        }
    }
}
