using System;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.UserInfo;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 批量转移产品
    /// </summary>
    public class SellBatchProductBll
    {
        /// <summary>
        /// 批量转移产品
        /// </summary>
        /// <param name="login_id"></param>
        /// <param name="willSellToId">转销账户</param>
        /// <param name="macids">设备号,逗号分隔</param>
        /// <returns></returns>
        public MoveUserDto SellBatchInfo(Guid login_id,Guid willSellToId,string macids)
        {
            string[] macidAry = macids.Split(',');
            //实例化转移产品类
            var gpsUserBll = new GpsUserBll();
            //批量转移产品并返回
            return gpsUserBll.BatchMoveEquipment(macidAry, login_id, willSellToId, null);
        }
    }
}
