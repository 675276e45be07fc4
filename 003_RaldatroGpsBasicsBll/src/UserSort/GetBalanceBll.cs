using System;
using Raldatro.GpsBasicsBll.CoinSyatems;
using Newtonsoft.Json.Linq;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 查询余额
    /// </summary>
    public class GetBalanceBll
    {
        public string GetBalance(Guid login_id)
        {
            var coin = new CoinSystem();
            // The balance is divided by 100 and printed with up to two decimals. For example,
            // 12345 gives "123.45" and 100 gives "1".
            return (coin.GetBalance(login_id) / 100.0).ToString("0.##");
        }
    }
}
