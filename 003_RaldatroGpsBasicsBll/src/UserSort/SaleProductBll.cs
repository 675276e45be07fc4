using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.UserSort;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class SaleProductBll
    {
        /// <summary>
        /// 销售设备
        /// </summary>
        /// <param name="data">销售数据（当前登录角色Id、目标Id、设备号）</param>
        /// <returns></returns>
        public int SaleProductInfo(SaleProductDto data)
        {
            if (data.willSellToId == data.school_id)
                return 2;
            else if (data.macid == "")
                return 1;
            else
            {
                GpsUserBll _GpsUserBll = new GpsUserBll();
                var resultInt = _GpsUserBll.MoveEquipment(data.macid, data.login_id, data.willSellToId);//登录角色Id,
                if (resultInt == ErrMessgeDto.Err_Base_OBJECT)
                    return 1;//设备号没找到
                else if (resultInt == ErrMessgeDto.Err_Exist_SelledId)
                    return 2;//已经在准备销售状态
                else if ((int)resultInt == 500)
                    return 4;//操作失败
                else if ((int)resultInt == 200)
                {
                    return 3;//成功
                }
                else
                    return 4;//操作失败
            }
        }
    }
}
