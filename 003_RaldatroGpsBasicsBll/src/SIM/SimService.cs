/*
 * Chooses the remote card-management IService implementation from a supplier's SupplierType. It
 * passes the supplier's stored account, password, server and gateway settings to that
 * implementation's constructor.
 */
using Raldatro.CardManager.RemoteService;
using Raldatro.GpsModel.SIM;

namespace Raldatro.GpsBasicsBll.SIM
{
    /// <summary>
    /// sim维护服务类
    /// </summary>
    public class SimService
    {
        /// <summary>
        /// 根据供应商类型返回实例对象
        /// </summary>
        /// <param name="supplier"></param>
        /// <returns></returns>
        public IService ReturnService(Supplier supplier)
        {
            IService iservice = null;
            // Only this one SupplierType value gets the gateway-based Service. Every other type,
            // including any added later, falls to the M10086ChinaMobile branch.
            if (supplier.SupplierType == SupplierType.安徽联通)
            {
                iservice = new Raldatro.CardManager.RemoteService.AnHuiChinaMobile.Service(supplier.Account, supplier.Password, supplier.Server, supplier.GatewayIP, supplier.GatewayPort, supplier.GatewayAccount, supplier.GatewayKey, supplier.GatewayCode, supplier.GatewayNumber);
            }
            else
            {
                // int.Parse throws if Account is not numeric. There is no catch here, so the
                // exception reaches the caller.
                iservice = new Raldatro.CardManager.RemoteService.M10086ChinaMobile.Service(supplier.Server, int.Parse(supplier.Account), supplier.Password);
            }
            return iservice;

        }
    }
}
