/*
 * Lists a failed recharge: Guid Id, WeChatOrderId, operator name, AddTime string, double Count and
 * an int BillType code.
 */
using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    public class RechargeFailListDto
    {
        public Guid Id { set; get; }
        public string WeChatOrderId { set; get; }
        public string OperateName { set; get; }
        public string AddTime { set; get; }
        public double Count { set; get; }
        public int BillType { set; get; }

    }
}
