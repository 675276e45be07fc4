/*
 * Returns the name of the region bound to an account's device, or null when the account is missing
 * or no region is bound: it loads the user, fetches the fence binding by the user's macid, then
 * resolves the region's name.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.AdministrativeFence
{
    public class IsBindingEquipmentBll
    {
        /// <summary>
        ///判断工号是否绑定设备
        /// </summary>
        /// <param name="gpsUserId">账号ID</param>
        public string IsBindingEquipment(Guid gpsUserId)
        {
            IRepositoryFactory factory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var userRepository = factory.CreateGpsUser();
            GpsUser gpsUser = userRepository.Load(gpsUserId);
            if (gpsUser == null)
            {
                return null; //当前账号不存在
            }
            var repository = factory.CreateGpsEquipmentFenceBinding();
            var fenceBinding = new GpsEquipmentFenceBindingBll();
            // The binding is looked up by the user's macid, not by gpsUserId.
            GpsEquipmentFenceBinding gpsFence = fenceBinding.LoadOrAdd(gpsUser.macid);
            //区域ID
            if (gpsFence.Division == null || gpsFence.Division.Id == Guid.Empty)
            {
                // A missing Division and an empty Guid Id both count as unbound.
                return null;     //当前没有绑定设备
            }
            var region = new Raldatro.GpsBasicsBll.UserInfo.GetGpsUserDefenceBll();
            return region.GetRegionName(gpsFence.Division.Id);
        }
    }
}
