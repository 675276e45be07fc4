/*
 * Registers EquipmentCmd keyed by Guid Id, with AddTime and Macid each passed to SetIndex.
 */
using System;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.Cmd;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.LocationService.Repositories
{
    class EquipmentCmdMapping : MongoContext
    {
        public EquipmentCmdMapping()
        {
            Add<EquipmentCmd, Guid>(row => row.Id).SetIndex(row => row.AddTime).SetIndex(row=>row.Macid);
        }
    }
}
