/*
 * Reads one s4MantanceDefine row by id and copies each of its minimum and maximum limits into a
 * GetConditionDataDto. These cover speed, engine, temperatures, air flow, pressure, fuel, load
 * count, oil use, cylinder, mileage, module voltage and others. The lookup uses Single, so an id
 * with no row, or with several, throws instead of returning an empty DTO. Nothing is committed;
 * the method only reads.
 */
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.User4s;
using System;
using System.Linq;
using System.Linq.Expressions;
namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    [Obsolete("使用SQL")]
    public class GetConditionDataBll
    {
        /// <summary>
        /// （根据ID）获取定义数据
        /// </summary>
        public GetConditionDataDto GetConditionInfo(int id)
        {
            var dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var dal = dalFactory.CreateDal<DBAccess.Entity.s4MantanceDefine>();
            var load = dal.Query().Where(o => o.id==id).Single();
            // Each DTO field takes the entity field of the same name. The load-count pair is the
            // exception: it maps from MinLoadCount and MaxLoadCount, which have different casing.
            // Renaming an entity field must therefore be mirrored in this initializer.
            return new GetConditionDataDto()
            {
                id = load.id,
                minSpeed = load.minSpeed,
                maxSpeed = load.maxSpeed,
                minEngine = load.minEngine,
                maxEngine = load.maxEngine,
                minEngineTem = load.minEngineTem,
                maxEngineTem = load.maxEngineTem,
                minAirFlow = load.minAirFlow,
                maxAirFlow = load.maxAirFlow,
                minAirTem = load.minAirTem,
                maxAirTem = load.maxAirTem,
                minUtterPressure = load.minUtterPressure,
                maxUtterPressure = load.maxUtterPressure,
                minFuel = load.minFuel,
                maxFuel = load.maxFuel,
                minConditionTem = load.minConditionTem,
                maxConditionTem = load.maxConditionTem,
                minLoadCount = load.MinLoadCount,
                maxLoadCount = load.MaxLoadCount,
                minUtterLocation = load.minUtterLocation,
                maxUtterLocation = load.maxUtterLocation,
                minConsumeOil = load.minConsumeOil,
                maxConsumeOil = load.maxConsumeOil,
                minCylinder = load.minCylinder,
                maxCylinder = load.maxCylinder,
                minSpeedUpD = load.minSpeedUpD,
                maxSpeedUpD = load.maxSpeedUpD,
                minSpeedUpE = load.minSpeedUpE,
                maxSpeedUpE = load.maxSpeedUpE,
                minSpeedUpF =load.minSpeedUpF,
                maxSpeedUpF = load.maxSpeedUpF,
                minCountConOil = load.minCountConOil,
                maxCountConOil = load.maxCountConOil,
                minMil = load.minMil,
                maxMil = load.maxMil,
                minModuleVol = load.minModuleVol,
                maxModuleVol = load.maxModuleVol,
                
            };
        }
    }
}
