/*
 * Registers GpsAlarm in an override of OnInitBefore rather than a constructor, because the
 * IGetTableName it receives is handed to SetTableName.
 */
using System;
using Raldatro.Framework.Repositories;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.Alarm;
using Raldatro.Framework.Data;

namespace Raldatro.LocationService.Repositories
{
    class AlarmMapping : MongoContext<IGetTableName>
    {
        protected override void OnInitBefore(IGetTableName parameter)
        {
            Add<GpsAlarm, Guid>(row => row.Id).SetTableName(parameter).SetIndex(row => row.Macid).SetIndex(false, row => row.Ptime).SetIndex(false, row => row.AddTime).SetIndex(row => row.Classify);
        }
    }
}
