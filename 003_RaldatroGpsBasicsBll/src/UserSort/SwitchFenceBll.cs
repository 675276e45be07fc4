/*
 * Turns a user's circular fence on or off: the user's macid finds its fence binding, the circle's
 * Status is set from the flag, and the change is saved through the repository factory's unit of
 * work.
 */
using System;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 开启/关闭电子围栏开关
    /// </summary>
    public class SwitchFenceBll
    {
        /// <summary>
        /// 开启/关闭电子围栏开关
        /// </summary>
        /// <param name="user_id"></param>
        /// <param name="validate_flag"></param>
        /// <returns></returns>
        public bool GetSwitchFence(Guid user_id, string validate_flag)
        {
            // Only a flag that converts to 1 turns the fence on; any other number turns it off,
            // and a non-numeric string throws.
            return switchFence(user_id, Convert.ToInt32(validate_flag));
        }

        /// <summary>
        /// 开启/关闭电子围栏开关
        /// </summary>
        /// <param name="user_id"></param>
        /// <param name="validate_flag"></param>
        /// <returns></returns>
        private bool switchFence(Guid user_id, int validate_flag)
        {
            var _repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var _repositoryFence = _repositoryFactory.CreateGpsEquipmentFenceBinding();
            //设备信息
            var repository = _repositoryFactory.CreateGpsUser();
            var entity = repository.Load(user_id);
            var gpsEquipmentFenceBindingBll = new GpsEquipmentFenceBindingBll();

            var bindingEntity = gpsEquipmentFenceBindingBll.LoadOrDefault(entity.macid);
            // Without a circle there is nothing to switch, so false is returned before any update
            // or commit.
            if (bindingEntity.Circle == null)
                return false;
            bindingEntity.Circle.Status = validate_flag == 1 ? true : false;
            _repositoryFence.Update(bindingEntity);
            // True only when the commit reports at least one changed row.
            return _repositoryFactory.GetUnitOfWork().Commit() > 0 ? true : false;
        }
    }
}
