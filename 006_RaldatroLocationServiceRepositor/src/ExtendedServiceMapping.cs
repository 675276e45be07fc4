/*
 * Registers location document types with the MongoContext base when constructed, giving each
 * type's key property and the fields to index; Add's result takes chained SetIndex calls, so one
 * statement configures one type.
 */
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;
using Raldatro.GpsModel.GpsPOIList;
using Raldatro.GpsModel.RiskPledgePoin;
using Raldatro.GpsModel.RiskPledgePoint;
using System;
using System.Linq.Expressions;

namespace Raldatro.LocationService.Repositories
{
    class ExtendedServiceMapping: MongoContext
    {
        public ExtendedServiceMapping() {
            base.Add<GpsEnclosure, System.Guid>(row => row.Id).SetIndex(row => row.UserId);
            base.Add<GpsFenceEquipmentBinding, System.Guid>(row => row.Id).SetIndex(row => row.FenceId).SetIndex(row => row.Macid);
            base.Add<GpsCityCenter, System.Guid>(row => row.Id).SetIndex(row => row.CityCode).SetIndex(row => row.DistrictCode).SetIndex(row => row.ProvinceCode);
            base.Add<GpsPOIList, System.Guid>(row => row.Id).SetIndex(row => row.UserId);
            base.Add<GpsPledge, System.Guid>(row => row.Id).SetIndex(row => row.UserId).SetIndex(row => row.AddTime);
            // Unlike the Guid keys above, this type is keyed by a string Id.
            base.Add<SystemGpsPledge, System.String>(row => row.Id).SetIndex(row => row.ProvinceCode).SetIndex(row => row.CityCode);
            // Any exception from registering GpsCircular is swallowed, so construction still
            // succeeds with the six registrations above.
            try {
                base.Add<GpsCircular, System.Guid>(row => row.Id).SetIndex(row => row.MacId);
            } catch {
            }
        }
    }
}
