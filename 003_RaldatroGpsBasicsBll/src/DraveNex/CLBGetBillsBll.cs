/*
 * Fetches one page of an account's transaction bills from CoinSystem and turns each entry into a
 * CLBGetBillsDto with a signed amount, the remark and the time.
 */
using Raldatro.GpsBasicsBll.CoinSyatems;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;

using Raldatro.FastTransaction.Data;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class CLBGetBillsBll
    {
        public List<CLBGetBillsDto> CLBGetBills(Guid login_id, int index, int size)
        {
            int count = 0;
            var coin = new CoinSystem();
            var listStr = coin.GetBill(login_id, index, size);
            var reList = listStr.ToObject<BillDto>();

            List<CLBGetBillsDto> relist = new List<CLBGetBillsDto>();
            count = reList.TotalCount;
            foreach (var item in reList.List)
            {
                CLBGetBillsDto dto = new CLBGetBillsDto();
                // Amounts are in hundredths. With the "f" format and a culture that uses two
                // decimals, a PlusMoney entry of 1234 shows as "+12.34" and a MinusMoney entry as
                // "-12.34". Any other direction leaves Amount unset.
                if (item.Direct == TradeDirect.PlusMoney)
                {
                    dto.Amount = string.Format("+{0}", (item.TradeAmount/100.0).ToString("f"));
                }
                else if (item.Direct == TradeDirect.MinusMoney)
                {
                    dto.Amount = string.Format("-{0}", (item.TradeAmount / 100.0).ToString("f"));
                }
                dto.Content = item.Remark;
                dto.Time = item.CreatedTime.GetTime();
                relist.Add(dto);
            }
            return relist;
        }
    }
}
