/*
 * Reads an account's balance from CoinSystem and converts it from hundredths to units, so 2550
 * becomes 25.5.
 */
using Raldatro.GpsBasicsBll.CoinSyatems;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class CLBGetBalancesBll
    {
        public double CLBGetBalances(Guid id)
        {
            var bll = new CoinSystem();
            var re = bll.GetBalance(id) / 100.0;

            return re;
        }
    }
}
