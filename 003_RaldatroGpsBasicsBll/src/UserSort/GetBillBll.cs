/*
 * Gets one page of bill records from CoinSystem and maps each one to a display DTO. The amount is
 * divided by 100 and signed by trade direction, and the creation time goes through GetTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.FastTransaction.Data;
using Raldatro.GpsBasicsBll.CoinSyatems;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Newtonsoft.Json.Linq;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 查询账单
    /// </summary>
    public class GetBillBll
    {
        public List<CLBGetBillsDto> GetBill(Guid login_id, int index, int size)
        {
            int totalCount = 0;
            CoinSystem bll = new CoinSystem();
            List<BillData> listData =
                bll.GetBill(login_id, index, size).ToObject<BillDto>().List.OrderByDescending(c => c.CreatedTime).ToList();
            totalCount = listData.Count;
            List<CLBGetBillsDto> list = new List<CLBGetBillsDto>();
            foreach (BillData rowData in listData)
            {
                CLBGetBillsDto dto = new CLBGetBillsDto();
                // An In trade of 1550 becomes "+15.50" and an Out trade becomes "-15.50". Any
                // other direction leaves Amount unset.
                if (rowData.Direct == TradeDirect.In)
                {
                    dto.Amount = string.Format("+{0}", (rowData.TradeAmount / 100.0).ToString("f"));
                }
                else if (rowData.Direct == TradeDirect.Out)
                {
                    dto.Amount = string.Format("-{0}", (rowData.TradeAmount / 100.0).ToString("f"));
                }
                dto.Content = rowData.Remark;
                dto.Time = rowData.CreatedTime.GetTime();
                list.Add(dto);
            }
            return list;
        }
    }
}
