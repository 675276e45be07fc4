/*
 * Inserts one networkList row built from the DTO. It converts the incoming map coordinates back to
 * stored coordinates with MarsToLatLong, the reverse of the LatLongToMars call used when reading.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Text;

namespace Raldatro.GpsBasicsBll.NetworkList
{
    [Obsolete("使用的是SQL数据库", false)]
    public class SaveNetworkBll
    {
        public bool SaveNetwork(Raldatro.LocationService.Dtos.NetworkListDtos.SaveNetwork dto, string language)
        {
            var daoFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            System.Text.StringBuilder sbMsg = new StringBuilder();
            double lng = 0;
            double lat = 0;
            var poiRepository = daoFactory.CreateDal<DBAccess.Entity.networkList>();

            var addModel = new DBAccess.Entity.networkList();
            var minxyColl = Revision.MarsToLatLong(dto.lng, dto.lat,dto.mapType,language);
            lng = minxyColl.Longitude;
            lat = minxyColl.Latitude;
            addModel.networkName = dto.networkName;
            addModel.lat = lat;
            addModel.lng = lng;
            // The customer id is stored in SortID.
            addModel.SortID = dto.custid;
            addModel.radius = dto.radius;
            // The add time is recorded in UTC. Readers shift it by the caller's time zone where
            // needed.
            addModel.addTime = DateTime.UtcNow;
            addModel.networkType = dto.networkType;
            poiRepository.Insert(addModel);
            // Returns true only when the commit result is greater than zero.
            if (daoFactory.GetUnitOfWork().Commit() > 0)
                return true;
            return false;
        }

    }
}
