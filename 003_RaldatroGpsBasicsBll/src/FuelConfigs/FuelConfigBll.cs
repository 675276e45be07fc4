/*
 * Reads and edits per-device fuel tables and fuel settings held in GpsUserServerConfig. Each
 * user-based method loads the GpsUser by id, then works on the config keyed by that user's macid.
 * A fuelType of 'main' selects IrregularFuels and any other value selects IrregularFuelTwo.
 * Entries are FuelsConfig pairs of Value and Fuel, with Value acting as the key for add and
 * delete. Writes go through the repository's Update and a unit-of-work commit, made only when a
 * list actually changed.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.Framework.ToolKit;
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.AppBlue;
using Raldatro.LocationService.Dtos.FuelConfig;
using Raldatro.LocationService.Infrastructure;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using RaldatroKit.Lib.StrLib;
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Infrastructure;

namespace Raldatro.GpsBasicsBll.FuelConfigs
{
    public class FuelConfigBll
    {
        public IEnumerable<FuelConfigDto> GetFuelConfig(Guid userid, string fuelType)
        {
            GpsUserBll userbasicsbll = new GpsUserBll();
            GpsUser puser = userbasicsbll.LoadById(userid);
            IRepositoryFactory repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            GpsUserServerConfig conservice = repFactory.CreateGpsUserServerConfig().Load(puser.macid);
            List<FuelConfigDto> listdatas = new List<FuelConfigDto>();
            // A user whose device has no config gets an empty list instead of an error.
            if (conservice == null)
            {
                return listdatas;
            }

            // Any fuelType other than exactly 'main', including null or 'Main', reads the second
            // table.
            if (fuelType == "main")
            {
                foreach (var item in conservice.IrregularFuels)
                {
                    listdatas.Add(new FuelConfigDto()
                    {
                        Fuel = item.Fuel,
                        Value = item.Value
                    });
                }
            }
            else
            {
                foreach (var item in conservice.IrregularFuelTwo)
                {
                    listdatas.Add(new FuelConfigDto()
                    {
                        Fuel = item.Fuel,
                        Value = item.Value
                    });
                }
            }

            // Entries come back sorted by Value ascending; OrderBy is lazy, so the sort runs when
            // the caller enumerates the result.
            return listdatas.OrderBy(row => row.Value);
        }

        public bool DeleteFuelConfig(Guid userid, string fuelType, double value)
        {
            GpsUserBll userbasicsbll = new GpsUserBll();
            GpsUser puser = userbasicsbll.LoadById(userid);
            IRepositoryFactory repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repositoryconfig = repFactory.CreateGpsUserServerConfig();
            GpsUserServerConfig conservice = repositoryconfig.Load(puser.macid);
            // No config means nothing to remove, and the method still reports true; it returns
            // true on every path that does not throw.
            if (conservice == null)
            {
                return true;
            }

            if (fuelType == "main")
            {
                // Only the first entry whose Value equals the argument exactly is removed, so 12.5
                // matches 12.5 but not 12.50001.
                FuelsConfig fuel = conservice.IrregularFuels.FirstOrDefault(row => row.Value == value);
                if (fuel != null)
                {
                    conservice.IrregularFuels.Remove(fuel);
                    repositoryconfig.Update(conservice);
                    repFactory.GetUnitOfWork().Commit();
                }
            }
            else
            {
                FuelsConfig fuel = conservice.IrregularFuelTwo.FirstOrDefault(row => row.Value == value);
                if (fuel != null)
                {
                    conservice.IrregularFuelTwo.Remove(fuel);
                    repositoryconfig.Update(conservice);
                    repFactory.GetUnitOfWork().Commit();
                }
            }
            return true;
        }

        public bool AddFuelConfig(Guid userid, string fuelType, double value, double fuelOil)
        {
            GpsUserBll userbasicsbll = new GpsUserBll();
            GpsUser puser = userbasicsbll.LoadById(userid);
            GpsUserServerConfigBll conService = new GpsUserServerConfigBll();
            // The read and delete paths use Load and stop on a null config, but adding goes
            // through LoadOrAdd.
            GpsUserServerConfig conservice = conService.LoadOrAdd(puser.macid);
            IRepositoryFactory repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repositoryconfig = repFactory.CreateGpsUserServerConfig();
            if (fuelType == "main")
            {
                FuelsConfig fuel = conservice.IrregularFuels.FirstOrDefault(row => row.Value == value);
                // A Value already in the list blocks the add without changing that entry's Fuel,
                // so replacing a reading means deleting it first; the method returns true either
                // way.
                if (fuel == null)
                {
                    conservice.IrregularFuels.Add(new FuelsConfig() { Fuel = fuelOil, Value = value });
                    repositoryconfig.Update(conservice);
                    repFactory.GetUnitOfWork().Commit();
                }
            }
            else
            {
                FuelsConfig fuel = conservice.IrregularFuelTwo.FirstOrDefault(row => row.Value == value);
                if (fuel == null)
                {
                    conservice.IrregularFuelTwo.Add(new FuelsConfig() { Fuel = fuelOil, Value = value });
                    repositoryconfig.Update(conservice);
                    repFactory.GetUnitOfWork().Commit();
                }
            }
            return true;
        }

        public fuelDtos GetFuelConfig(string macid)
        {
            GpsUserBll userbasicsbll = new GpsUserBll();
            GpsUser puser = userbasicsbll.LoadByMacid(macid);
            IRepositoryFactory repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            // The user is looked up by macid and the config by that user's macid; no config yields
            // a default fuelDtos, otherwise FuelV and FuelPerHKM are copied from conservice.Fuel.
            GpsUserServerConfig conservice = repFactory.CreateGpsUserServerConfig().Load(puser.macid);
            if (conservice == null)
            {
                return new fuelDtos();
            }
            return new fuelDtos() { FuelV = conservice.Fuel.FuelV, FuelPerHKM = conservice.Fuel.FuelPerHKM };
        }
    }
}
