/*
 * Fetches stored hardware state for one or many macids through the repository factory. Any macid
 * with no stored record gets a new CarHardWareState carrying only that Macid, so a missing record
 * becomes a default object instead of an absence.
 */
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.CarHardWare
{
    public class CarHardWareStateBll
    {
        public CarHardWareState LoadOrDefault(string macid)
        {
            // A null or empty macid returns null rather than a default state; only a non-empty id
            // gets a placeholder.
            if (string.IsNullOrEmpty(macid)) return null;

            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var carHardWareStateRepository = repFactory.CreateCarHardWareState();
            CarHardWareState carHardWareState = carHardWareStateRepository.Load(macid);
            CarHardWareState result;
            if (carHardWareState != null) {
                result = carHardWareState;
            }
            else
            {
                result = new CarHardWareState();
                result.Macid = macid;
            }
            return result;
        }

        public List<CarHardWareState> LoadOrDefault(string[] macids)
        {
            // An empty array returns an empty list before any repository is created.
            if (macids.Count() == 0) return new List<CarHardWareState>() ;

            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var carHardWareStateRepository = repFactory.CreateCarHardWareState();
            CarHardWareState[] carHardWareState = carHardWareStateRepository.Load(macids);
            List<CarHardWareState> result = new List<CarHardWareState>();
            // Found states come first in repository order, then defaults for missing ids in
            // request order. A macid that is repeated in the input and absent from storage gets
            // one default per repetition.
            result.AddRange(carHardWareState);
            foreach (var macid in macids) {
                if (carHardWareState.FirstOrDefault(c => c.Macid == macid) == null)
                {
                    result.Add(new CarHardWareState() { Macid = macid });
                }
            }
            return result;
        }
    }
}
